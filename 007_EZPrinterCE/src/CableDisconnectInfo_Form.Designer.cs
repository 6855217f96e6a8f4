namespace EZPrinterCE
{
    partial class CableDisconnectInfo_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The images, brush and image attributes are released on both the disposing and finalizer
        /// paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_imAttrib != null)
            {
                m_imAttrib.Dispose();
            }
            if (m_brush != null)
            {
                m_brush.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CableExplanation_label = new System.Windows.Forms.Label();
            this.imageFootprint_panel = new System.Windows.Forms.Panel();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.CableInfoUpdate_timer = new System.Windows.Forms.Timer(this.components);
            this.cableStatusIcon48x48_UC = new EZPrinterCE.CableStatusIcon48x48_UC();
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.SuspendLayout();
            // 
            // CableExplanation_label
            // 
            this.CableExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.CableExplanation_label.Location = new System.Drawing.Point(22, 127);
            this.CableExplanation_label.Name = "CableExplanation_label";
            this.CableExplanation_label.Size = new System.Drawing.Size(323, 32);
            this.CableExplanation_label.Text = "cable explanation text";
            this.CableExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // imageFootprint_panel
            // 
            this.imageFootprint_panel.BackColor = System.Drawing.Color.White;
            this.imageFootprint_panel.Location = new System.Drawing.Point(96, 21);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // separator_panel
            // 
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 160);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(314, 2);
            // 
            // CableInfoUpdate_timer
            // 
            this.CableInfoUpdate_timer.Interval = 250;
            this.CableInfoUpdate_timer.Tick += new System.EventHandler(this.CableInfoUpdate_timer_Tick);
            // 
            // cableStatusIcon48x48_UC
            // 
            this.cableStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.cableStatusIcon48x48_UC.IconName = "Text";
            this.cableStatusIcon48x48_UC.IconNameVisible = false;
            this.cableStatusIcon48x48_UC.Location = new System.Drawing.Point(290, 10);
            this.cableStatusIcon48x48_UC.Name = "cableStatusIcon48x48_UC";
            this.cableStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.cableStatusIcon48x48_UC.TabIndex = 11;
            this.cableStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Done_iconClickable_UC_EnabledImage;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 8;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // CableDisconnectInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 235);
            this.ControlBox = false;
            this.Controls.Add(this.cableStatusIcon48x48_UC);
            this.Controls.Add(this.CableExplanation_label);
            this.Controls.Add(this.imageFootprint_panel);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Icon = global::EZPrinterCE.Properties.Resources.ZalbefenRemoteLogo;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CableDisconnectInfo_Form";
            this.Text = "Cable Information";
            this.Load += new System.EventHandler(this.CableDisconnectInfo_Form_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label CableExplanation_label;
        private System.Windows.Forms.Panel imageFootprint_panel;
        private System.Windows.Forms.Panel separator_panel;
        private System.Windows.Forms.Timer CableInfoUpdate_timer;
        private CableStatusIcon48x48_UC cableStatusIcon48x48_UC;
        private IconClickable_UC Done_iconClickable_UC;
    }
}
