namespace EZPrinterCE
{
    partial class UserConfirm_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.UserQuestionText_label = new System.Windows.Forms.Label();
            this.No_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Yes_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.SuspendLayout();
            // 
            // UserQuestionText_label
            // 
            this.UserQuestionText_label.Location = new System.Drawing.Point(20, 80);
            this.UserQuestionText_label.Name = "UserQuestionText_label";
            this.UserQuestionText_label.Size = new System.Drawing.Size(258, 36);
            this.UserQuestionText_label.Text = "user question";
            this.UserQuestionText_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // No_iconClickable_UC
            // 
            this.No_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.No_iconClickable_UC.DisabledImage = null;
            this.No_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.GoPrevious_48x48;
            this.No_iconClickable_UC.IconName = "No";
            this.No_iconClickable_UC.IconNameVisible = true;
            this.No_iconClickable_UC.Location = new System.Drawing.Point(40, 122);
            this.No_iconClickable_UC.Name = "No_iconClickable_UC";
            this.No_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.No_iconClickable_UC.TabIndex = 1;
            this.No_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.No_iconClickable_UC.Click += new System.EventHandler(this.No_iconClickable_UC_Click);
            // 
            // Yes_iconClickable_UC
            // 
            this.Yes_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Yes_iconClickable_UC.DisabledImage = null;
            this.Yes_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Stop_Process_48x48;
            this.Yes_iconClickable_UC.IconName = "Yes";
            this.Yes_iconClickable_UC.IconNameVisible = true;
            this.Yes_iconClickable_UC.Location = new System.Drawing.Point(194, 122);
            this.Yes_iconClickable_UC.Name = "Yes_iconClickable_UC";
            this.Yes_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Yes_iconClickable_UC.TabIndex = 2;
            this.Yes_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Yes_iconClickable_UC.Click += new System.EventHandler(this.Yes_iconClickable_UC_Click);
            // 
            // UserConfirm_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(298, 195);
            this.ControlBox = false;
            this.Controls.Add(this.Yes_iconClickable_UC);
            this.Controls.Add(this.No_iconClickable_UC);
            this.Controls.Add(this.UserQuestionText_label);
            this.Icon = global::EZPrinterCE.Properties.Resources.ZalbefenRemoteLogo;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserConfirm_Form";
            this.Text = "Confirm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.UserConfirm_Form_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label UserQuestionText_label;
        private IconClickable_UC No_iconClickable_UC;
        private IconClickable_UC Yes_iconClickable_UC;
    }
}
