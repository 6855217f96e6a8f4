using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Shown by Program before the MDI container starts; the container closes it once the main
    /// screen is up. It shows the same intro image as EZPrinter_Form's first intro panel.
    /// </summary>
    public class SplashScreen_Form : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox  Intro_pictureBox;
        private System.Windows.Forms.Label       Starting_label;

        public SplashScreen_Form()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Intro_pictureBox = new System.Windows.Forms.PictureBox();
            this.Starting_label   = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Intro_pictureBox
            // 
            this.Intro_pictureBox.BackColor = System.Drawing.Color.White;
            this.Intro_pictureBox.Image = global::EZPrinterCE.Properties.Resources.Intro1_pictureBox_Image;
            this.Intro_pictureBox.Location = new System.Drawing.Point(0, 2);
            this.Intro_pictureBox.Name = "Intro_pictureBox";
            this.Intro_pictureBox.Size = new System.Drawing.Size(480, 250);
            this.Intro_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // Starting_label
            // 
            this.Starting_label.BackColor = System.Drawing.Color.White;
            this.Starting_label.Location = new System.Drawing.Point(0, 252);
            this.Starting_label.Name = "Starting_label";
            this.Starting_label.Size = new System.Drawing.Size(480, 22);
            this.Starting_label.Text = "Starting...";
            this.Starting_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SplashScreen_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 274);
            this.Controls.Add(this.Starting_label);
            this.Controls.Add(this.Intro_pictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen_Form";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen_Form";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows the splash and paints it at once, since no message loop runs yet (the window is
        /// mapped by the events DoEvents handles).
        /// </summary>
        public void ShowSplash()
        {
            Show();
            Application.DoEvents();
            Refresh();
        }
    }
}
