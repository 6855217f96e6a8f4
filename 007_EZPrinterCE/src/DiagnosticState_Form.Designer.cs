namespace EZPrinterCE
{
    partial class DiagnosticState_Form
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
            this.components = new System.ComponentModel.Container();
            this.DiagStateMainMenu_panel = new System.Windows.Forms.Panel();
            this.Title_label = new System.Windows.Forms.Label();
            this.Explanation_label = new System.Windows.Forms.Label();
            this.ScreenDelimiter1_panel = new System.Windows.Forms.Panel();
            this.Details_label = new System.Windows.Forms.Label();
            this.DiagState_readyStatus_48x48_UC = new EZPrinterCE.ReadyStatus_48x48_UC();
            this.DiagnosticUpdate_timer = new System.Windows.Forms.Timer(this.components);
            this.DiagStateMainMenu_panel.SuspendLayout();
            this.SuspendLayout();
            //
            // DiagStateMainMenu_panel
            //
            this.DiagStateMainMenu_panel.Controls.Add(this.DiagState_readyStatus_48x48_UC);
            this.DiagStateMainMenu_panel.Controls.Add(this.Title_label);
            this.DiagStateMainMenu_panel.Controls.Add(this.Explanation_label);
            this.DiagStateMainMenu_panel.Controls.Add(this.ScreenDelimiter1_panel);
            this.DiagStateMainMenu_panel.Controls.Add(this.Details_label);
            this.DiagStateMainMenu_panel.Location = new System.Drawing.Point(0, 0);
            this.DiagStateMainMenu_panel.Name = "DiagStateMainMenu_panel";
            this.DiagStateMainMenu_panel.Size = new System.Drawing.Size(480, 274);
            //
            // Title_label
            //
            this.Title_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.Title_label.Location = new System.Drawing.Point(10, 8);
            this.Title_label.Name = "Title_label";
            this.Title_label.Size = new System.Drawing.Size(380, 20);
            this.Title_label.Text = "Diagnostic mode";
            //
            // Explanation_label
            //
            this.Explanation_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Explanation_label.Location = new System.Drawing.Point(10, 34);
            this.Explanation_label.Name = "Explanation_label";
            this.Explanation_label.Size = new System.Drawing.Size(380, 32);
            this.Explanation_label.Text = "explanation text";
            //
            // ScreenDelimiter1_panel
            //
            this.ScreenDelimiter1_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ScreenDelimiter1_panel.Location = new System.Drawing.Point(10, 70);
            this.ScreenDelimiter1_panel.Name = "ScreenDelimiter1_panel";
            this.ScreenDelimiter1_panel.Size = new System.Drawing.Size(460, 2);
            //
            // Details_label
            //
            this.Details_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Details_label.Location = new System.Drawing.Point(10, 80);
            this.Details_label.Name = "Details_label";
            this.Details_label.Size = new System.Drawing.Size(380, 60);
            this.Details_label.Text = "details";
            //
            // DiagState_readyStatus_48x48_UC
            //
            this.DiagState_readyStatus_48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.DiagState_readyStatus_48x48_UC.IconBlinkEnable = true;
            this.DiagState_readyStatus_48x48_UC.Location = new System.Drawing.Point(399, 1);
            this.DiagState_readyStatus_48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.DiagState_readyStatus_48x48_UC.MotionActive = true;
            this.DiagState_readyStatus_48x48_UC.Name = "DiagState_readyStatus_48x48_UC";
            this.DiagState_readyStatus_48x48_UC.ReadyStatus = EZPrinterCE.ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;
            this.DiagState_readyStatus_48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.DiagState_readyStatus_48x48_UC.Size = new System.Drawing.Size(80, 64);
            this.DiagState_readyStatus_48x48_UC.StatusText = " ";
            this.DiagState_readyStatus_48x48_UC.StatusTextAuto = true;
            this.DiagState_readyStatus_48x48_UC.TransparentColor = System.Drawing.Color.White;
            //
            // DiagnosticUpdate_timer
            //
            this.DiagnosticUpdate_timer.Interval = 250;
            this.DiagnosticUpdate_timer.Tick += new System.EventHandler(this.DiagnosticUpdate_timer_Tick);
            //
            // DiagnosticState_Form
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(492, 286);
            this.ControlBox = false;
            this.Controls.Add(this.DiagStateMainMenu_panel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::EZPrinterCE.Properties.Resources.ZalbefenRemoteLogo;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiagnosticState_Form";
            this.Text = "Diagnostic";
            this.Load += new System.EventHandler(this.DiagnosticState_Form_Load);
            this.DiagStateMainMenu_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel DiagStateMainMenu_panel;
        private System.Windows.Forms.Label Title_label;
        private System.Windows.Forms.Label Explanation_label;
        private System.Windows.Forms.Panel ScreenDelimiter1_panel;
        private System.Windows.Forms.Label Details_label;
        private ReadyStatus_48x48_UC DiagState_readyStatus_48x48_UC;
        private System.Windows.Forms.Timer DiagnosticUpdate_timer;
    }
}
