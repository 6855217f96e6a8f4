namespace EZPrinterCE
{
    partial class BarcodeEntry_Form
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
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button0 = new System.Windows.Forms.Button();
            this.Back_button = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.NumericKeyPad_panel = new System.Windows.Forms.Panel();
            this.UserEnteredValue_label = new System.Windows.Forms.Label();
            this.UserInstruction_EnterValue_TextBox = new System.Windows.Forms.TextBox();
            this.BarcodeReadFailure_pictureBox = new System.Windows.Forms.PictureBox();
            this.Cancel_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Rescan_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.ApplyValue_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.NumericKeyPad_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.LemonChiffon;
            this.button1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button1.Location = new System.Drawing.Point(12, 124);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(32, 32);
            this.button1.TabIndex = 41;
            this.button1.Text = "1";
            this.button1.Click += new System.EventHandler(this.Digit_button_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.LemonChiffon;
            this.button2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button2.Location = new System.Drawing.Point(51, 124);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(32, 32);
            this.button2.TabIndex = 42;
            this.button2.Text = "2";
            this.button2.Click += new System.EventHandler(this.Digit_button_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.LemonChiffon;
            this.button3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button3.Location = new System.Drawing.Point(89, 124);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(32, 32);
            this.button3.TabIndex = 43;
            this.button3.Text = "3";
            this.button3.Click += new System.EventHandler(this.Digit_button_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.LemonChiffon;
            this.button4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button4.Location = new System.Drawing.Point(12, 85);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(32, 32);
            this.button4.TabIndex = 44;
            this.button4.Text = "4";
            this.button4.Click += new System.EventHandler(this.Digit_button_Click);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.LemonChiffon;
            this.button5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button5.Location = new System.Drawing.Point(51, 85);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(32, 32);
            this.button5.TabIndex = 45;
            this.button5.Text = "5";
            this.button5.Click += new System.EventHandler(this.Digit_button_Click);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.LemonChiffon;
            this.button6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button6.Location = new System.Drawing.Point(89, 85);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(32, 32);
            this.button6.TabIndex = 46;
            this.button6.Text = "6";
            this.button6.Click += new System.EventHandler(this.Digit_button_Click);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.LemonChiffon;
            this.button7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button7.Location = new System.Drawing.Point(12, 46);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(32, 32);
            this.button7.TabIndex = 47;
            this.button7.Text = "7";
            this.button7.Click += new System.EventHandler(this.Digit_button_Click);
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.LemonChiffon;
            this.button8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button8.Location = new System.Drawing.Point(51, 46);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(32, 32);
            this.button8.TabIndex = 48;
            this.button8.Text = "8";
            this.button8.Click += new System.EventHandler(this.Digit_button_Click);
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.Color.LemonChiffon;
            this.button9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button9.Location = new System.Drawing.Point(89, 46);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(32, 32);
            this.button9.TabIndex = 49;
            this.button9.Text = "9";
            this.button9.Click += new System.EventHandler(this.Digit_button_Click);
            // 
            // button0
            // 
            this.button0.BackColor = System.Drawing.Color.LemonChiffon;
            this.button0.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button0.Location = new System.Drawing.Point(12, 163);
            this.button0.Name = "button0";
            this.button0.Size = new System.Drawing.Size(32, 32);
            this.button0.TabIndex = 40;
            this.button0.Text = "0";
            this.button0.Click += new System.EventHandler(this.Digit_button_Click);
            // 
            // Back_button
            // 
            this.Back_button.BackColor = System.Drawing.Color.LemonChiffon;
            this.Back_button.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.Back_button.Location = new System.Drawing.Point(128, 163);
            this.Back_button.Name = "Back_button";
            this.Back_button.Size = new System.Drawing.Size(32, 32);
            this.Back_button.TabIndex = 51;
            this.Back_button.Text = "<";
            this.Back_button.Click += new System.EventHandler(this.Back_button_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.BackColor = System.Drawing.Color.LemonChiffon;
            this.buttonClear.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.buttonClear.Location = new System.Drawing.Point(51, 163);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(70, 32);
            this.buttonClear.TabIndex = 52;
            this.buttonClear.Text = "Clear";
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // NumericKeyPad_panel
            // 
            this.NumericKeyPad_panel.BackColor = System.Drawing.Color.Khaki;
            this.NumericKeyPad_panel.Controls.Add(this.button1);
            this.NumericKeyPad_panel.Controls.Add(this.button2);
            this.NumericKeyPad_panel.Controls.Add(this.button3);
            this.NumericKeyPad_panel.Controls.Add(this.button4);
            this.NumericKeyPad_panel.Controls.Add(this.button5);
            this.NumericKeyPad_panel.Controls.Add(this.button6);
            this.NumericKeyPad_panel.Controls.Add(this.button7);
            this.NumericKeyPad_panel.Controls.Add(this.button8);
            this.NumericKeyPad_panel.Controls.Add(this.button9);
            this.NumericKeyPad_panel.Controls.Add(this.button0);
            this.NumericKeyPad_panel.Controls.Add(this.Back_button);
            this.NumericKeyPad_panel.Controls.Add(this.buttonClear);
            this.NumericKeyPad_panel.Controls.Add(this.UserEnteredValue_label);
            this.NumericKeyPad_panel.Location = new System.Drawing.Point(283, 5);
            this.NumericKeyPad_panel.Name = "NumericKeyPad_panel";
            this.NumericKeyPad_panel.Size = new System.Drawing.Size(170, 203);
            // 
            // UserEnteredValue_label
            // 
            this.UserEnteredValue_label.BackColor = System.Drawing.Color.White;
            this.UserEnteredValue_label.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.UserEnteredValue_label.Location = new System.Drawing.Point(11, 8);
            this.UserEnteredValue_label.Name = "UserEnteredValue_label";
            this.UserEnteredValue_label.Size = new System.Drawing.Size(150, 30);
            this.UserEnteredValue_label.Text = "";
            this.UserEnteredValue_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UserInstruction_EnterValue_TextBox
            // 
            this.UserInstruction_EnterValue_TextBox.BackColor = System.Drawing.Color.Ivory;
            this.UserInstruction_EnterValue_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.UserInstruction_EnterValue_TextBox.Location = new System.Drawing.Point(6, 104);
            this.UserInstruction_EnterValue_TextBox.Multiline = true;
            this.UserInstruction_EnterValue_TextBox.Name = "UserInstruction_EnterValue_TextBox";
            this.UserInstruction_EnterValue_TextBox.ReadOnly = true;
            this.UserInstruction_EnterValue_TextBox.Size = new System.Drawing.Size(272, 60);
            this.UserInstruction_EnterValue_TextBox.TabIndex = 56;
            this.UserInstruction_EnterValue_TextBox.TabStop = false;
            this.UserInstruction_EnterValue_TextBox.Text = "The barcode could not be read, please type its number.";
            // 
            // BarcodeReadFailure_pictureBox
            // 
            this.BarcodeReadFailure_pictureBox.Location = new System.Drawing.Point(103, 5);
            this.BarcodeReadFailure_pictureBox.Name = "BarcodeReadFailure_pictureBox";
            this.BarcodeReadFailure_pictureBox.Size = new System.Drawing.Size(158, 96);
            // 
            // Cancel_iconClickable_UC
            // 
            this.Cancel_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Cancel_iconClickable_UC.DisabledImage = null;
            this.Cancel_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.GoPrevious_48x48;
            this.Cancel_iconClickable_UC.GrayscaleLevel = 3;
            this.Cancel_iconClickable_UC.IconName = "Cancel";
            this.Cancel_iconClickable_UC.IconNameVisible = true;
            this.Cancel_iconClickable_UC.Location = new System.Drawing.Point(5, 5);
            this.Cancel_iconClickable_UC.Name = "Cancel_iconClickable_UC";
            this.Cancel_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Cancel_iconClickable_UC.TabIndex = 3;
            this.Cancel_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Cancel_iconClickable_UC.Click += new System.EventHandler(this.Cancel_iconClickable_UC_Click);
            // 
            // Rescan_iconClickable_UC
            // 
            this.Rescan_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Rescan_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Rescan_iconClickable_UC.DisabledImage = null;
            this.Rescan_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.BarcodeRescan_48x48;
            this.Rescan_iconClickable_UC.GrayscaleLevel = 3;
            this.Rescan_iconClickable_UC.IconName = "Rescan";
            this.Rescan_iconClickable_UC.IconNameVisible = true;
            this.Rescan_iconClickable_UC.Location = new System.Drawing.Point(144, 168);
            this.Rescan_iconClickable_UC.Name = "Rescan_iconClickable_UC";
            this.Rescan_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Rescan_iconClickable_UC.TabIndex = 2;
            this.Rescan_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Rescan_iconClickable_UC.Click += new System.EventHandler(this.Rescan_iconClickable_UC_Click);
            // 
            // ApplyValue_iconClickable_UC
            // 
            this.ApplyValue_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ApplyValue_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ApplyValue_iconClickable_UC.DisabledImage = null;
            this.ApplyValue_iconClickable_UC.Enabled = false;
            this.ApplyValue_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.GoNext_48x48;
            this.ApplyValue_iconClickable_UC.GrayscaleLevel = 3;
            this.ApplyValue_iconClickable_UC.IconName = "Apply";
            this.ApplyValue_iconClickable_UC.IconNameVisible = true;
            this.ApplyValue_iconClickable_UC.Location = new System.Drawing.Point(214, 168);
            this.ApplyValue_iconClickable_UC.Name = "ApplyValue_iconClickable_UC";
            this.ApplyValue_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ApplyValue_iconClickable_UC.TabIndex = 1;
            this.ApplyValue_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ApplyValue_iconClickable_UC.Click += new System.EventHandler(this.Apply_iconClickable_UC_Click);
            // 
            // BarcodeEntry_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(460, 235);
            this.ControlBox = false;
            this.Controls.Add(this.UserInstruction_EnterValue_TextBox);
            this.Controls.Add(this.Cancel_iconClickable_UC);
            this.Controls.Add(this.BarcodeReadFailure_pictureBox);
            this.Controls.Add(this.Rescan_iconClickable_UC);
            this.Controls.Add(this.ApplyValue_iconClickable_UC);
            this.Controls.Add(this.NumericKeyPad_panel);
            this.Icon = global::EZPrinterCE.Properties.Resources.ZalbefenRemoteLogo;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BarcodeEntry_Form";
            this.Text = "Barcode Entry";
            this.Load += new System.EventHandler(this.BarcodeEntry_Form_Load);
            this.NumericKeyPad_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button0;
        private System.Windows.Forms.Button Back_button;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Panel NumericKeyPad_panel;
        private System.Windows.Forms.Label UserEnteredValue_label;
        private System.Windows.Forms.TextBox UserInstruction_EnterValue_TextBox;
        private System.Windows.Forms.PictureBox BarcodeReadFailure_pictureBox;
        private IconClickable_UC Cancel_iconClickable_UC;
        private IconClickable_UC Rescan_iconClickable_UC;
        private IconClickable_UC ApplyValue_iconClickable_UC;
    }
}
