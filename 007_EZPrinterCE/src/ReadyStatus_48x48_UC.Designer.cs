namespace EZPrinterCE
{
    public partial class ReadyStatus_48x48_UC
    {
        private void InitializeComponent()
        {
            this.ReadyStatus_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_Text (progress bar)
            // 
            this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_text.Location = new System.Drawing.Point(0, 51);
            this.m_text.Size = new System.Drawing.Size(64, 13);
            this.m_text.Visible = false;
            // 
            // ReadyStatus_label
            // 
            this.ReadyStatus_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadyStatus_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.ReadyStatus_label.Location = new System.Drawing.Point(0, 0);
            this.ReadyStatus_label.Name = "ReadyStatus_label";
            this.ReadyStatus_label.Size = new System.Drawing.Size(64, 13);
            this.ReadyStatus_label.Text = "status";
            this.ReadyStatus_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ReadyStatus_48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Controls.Add(this.ReadyStatus_label);
            this.IconNameVisible = true;
            this.Name = "ReadyStatus_48x48_UC";
            this.Size = new System.Drawing.Size(64, 64);
            this.Controls.SetChildIndex(this.ReadyStatus_label, 0);
            this.Controls.SetChildIndex(this.m_text, 0);
            this.ResumeLayout(false);
        }
    }
}
