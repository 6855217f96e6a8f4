namespace EZPrinterCE
{
    partial class InitState_Form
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
            this.InitStateMainMenu_panel = new System.Windows.Forms.Panel();
            this.Title_label = new System.Windows.Forms.Label();
            this.CurrentTest_label = new System.Windows.Forms.Label();
            this.InitProgress_progressBar = new System.Windows.Forms.ProgressBar();
            this.ScreenDelimiter1_panel = new System.Windows.Forms.Panel();
            this.TestNames_label = new System.Windows.Forms.Label();
            this.TestResults_label = new System.Windows.Forms.Label();
            this.InitState_readyStatus_48x48_UC = new EZPrinterCE.ReadyStatus_48x48_UC();
            this.InitStateMainMenu_panel.SuspendLayout();
            this.SuspendLayout();
            //
            // InitStateMainMenu_panel
            //
            this.InitStateMainMenu_panel.Controls.Add(this.InitState_readyStatus_48x48_UC);
            this.InitStateMainMenu_panel.Controls.Add(this.Title_label);
            this.InitStateMainMenu_panel.Controls.Add(this.CurrentTest_label);
            this.InitStateMainMenu_panel.Controls.Add(this.InitProgress_progressBar);
            this.InitStateMainMenu_panel.Controls.Add(this.ScreenDelimiter1_panel);
            this.InitStateMainMenu_panel.Controls.Add(this.TestNames_label);
            this.InitStateMainMenu_panel.Controls.Add(this.TestResults_label);
            this.InitStateMainMenu_panel.Location = new System.Drawing.Point(0, 0);
            this.InitStateMainMenu_panel.Name = "InitStateMainMenu_panel";
            this.InitStateMainMenu_panel.Size = new System.Drawing.Size(480, 274);
            //
            // Title_label
            //
            this.Title_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.Title_label.Location = new System.Drawing.Point(10, 8);
            this.Title_label.Name = "Title_label";
            this.Title_label.Size = new System.Drawing.Size(380, 20);
            this.Title_label.Text = "Initializing the printer, please wait...";
            //
            // CurrentTest_label
            //
            this.CurrentTest_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.CurrentTest_label.Location = new System.Drawing.Point(10, 32);
            this.CurrentTest_label.Name = "CurrentTest_label";
            this.CurrentTest_label.Size = new System.Drawing.Size(380, 15);
            this.CurrentTest_label.Text = "Initializing";
            //
            // InitProgress_progressBar
            //
            this.InitProgress_progressBar.Location = new System.Drawing.Point(10, 52);
            this.InitProgress_progressBar.Name = "InitProgress_progressBar";
            this.InitProgress_progressBar.Size = new System.Drawing.Size(380, 10);
            //
            // ScreenDelimiter1_panel
            //
            this.ScreenDelimiter1_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ScreenDelimiter1_panel.Location = new System.Drawing.Point(10, 70);
            this.ScreenDelimiter1_panel.Name = "ScreenDelimiter1_panel";
            this.ScreenDelimiter1_panel.Size = new System.Drawing.Size(460, 2);
            //
            // TestNames_label
            //
            this.TestNames_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.TestNames_label.Location = new System.Drawing.Point(60, 78);
            this.TestNames_label.Name = "TestNames_label";
            this.TestNames_label.Size = new System.Drawing.Size(150, 190);
            this.TestNames_label.Text = "test";
            //
            // TestResults_label
            //
            this.TestResults_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.TestResults_label.Location = new System.Drawing.Point(220, 78);
            this.TestResults_label.Name = "TestResults_label";
            this.TestResults_label.Size = new System.Drawing.Size(150, 190);
            this.TestResults_label.Text = "result";
            //
            // InitState_readyStatus_48x48_UC
            //
            this.InitState_readyStatus_48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.InitState_readyStatus_48x48_UC.IconBlinkEnable = true;
            this.InitState_readyStatus_48x48_UC.Location = new System.Drawing.Point(399, 1);
            this.InitState_readyStatus_48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.InitState_readyStatus_48x48_UC.MotionActive = true;
            this.InitState_readyStatus_48x48_UC.Name = "InitState_readyStatus_48x48_UC";
            this.InitState_readyStatus_48x48_UC.ReadyStatus = EZPrinterCE.ReadyStatus_48x48_UC.ReadyStatus_t.BusyIcon;
            this.InitState_readyStatus_48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.InitState_readyStatus_48x48_UC.Size = new System.Drawing.Size(80, 64);
            this.InitState_readyStatus_48x48_UC.StatusText = " ";
            this.InitState_readyStatus_48x48_UC.StatusTextAuto = true;
            this.InitState_readyStatus_48x48_UC.TransparentColor = System.Drawing.Color.White;
            //
            // InitState_Form
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(492, 286);
            this.ControlBox = false;
            this.Controls.Add(this.InitStateMainMenu_panel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::EZPrinterCE.Properties.Resources.ZalbefenRemoteLogo;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InitState_Form";
            this.Text = "Initializing";
            this.Load += new System.EventHandler(this.InitState_Form_Load);
            this.InitStateMainMenu_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel InitStateMainMenu_panel;
        private System.Windows.Forms.Label Title_label;
        private System.Windows.Forms.Label CurrentTest_label;
        private System.Windows.Forms.ProgressBar InitProgress_progressBar;
        private System.Windows.Forms.Panel ScreenDelimiter1_panel;
        private System.Windows.Forms.Label TestNames_label;
        private System.Windows.Forms.Label TestResults_label;
        private ReadyStatus_48x48_UC InitState_readyStatus_48x48_UC;
    }
}
