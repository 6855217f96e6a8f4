namespace EZPrinterCE
{
    partial class UserNotice_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserNotice_Form));
            this.UserNotificationText_label = new System.Windows.Forms.Label();
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.TimeOut_timer = new System.Windows.Forms.Timer();
            this.OptionalMessageText_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // UserNotificationText_label
            // 
            this.UserNotificationText_label.Location = new System.Drawing.Point(50, 94);
            this.UserNotificationText_label.Name = "UserNotificationText_label";
            this.UserNotificationText_label.Size = new System.Drawing.Size(200, 40);
            this.UserNotificationText_label.Text = "user notification";
            this.UserNotificationText_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 24;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // TimeOut_timer
            // 
            this.TimeOut_timer.Tick += new System.EventHandler(this.TimeOut_timer_Tick);
            // 
            // OptionalMessageText_label
            // 
            this.OptionalMessageText_label.Location = new System.Drawing.Point(50, 134);
            this.OptionalMessageText_label.Name = "OptionalMessageText_label";
            this.OptionalMessageText_label.Size = new System.Drawing.Size(200, 40);
            this.OptionalMessageText_label.Text = "optional message";
            // 
            // UserNotice_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(298, 175);
            this.ControlBox = false;
            this.Controls.Add(this.OptionalMessageText_label);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.UserNotificationText_label);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserNotice_Form";
            this.Text = "Notice";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.UserNotice_Form_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label UserNotificationText_label;
        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Timer TimeOut_timer;
        private System.Windows.Forms.Label OptionalMessageText_label;



    }
}
