/*
 * Opens the heater port when the form loads. It reads a board revision byte from the port and a
 * module revision through get_data. These are shown with HeaterIO's timeout and mismatch counters
 * in four labels, and the port is closed when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Heater
{
    public class MainForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label BoardRev;
        private System.Windows.Forms.Label ModuleRev;
        private System.Windows.Forms.Label Timeouts;
        private System.Windows.Forms.Label Mismatch;

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            if (!HeaterIO.Open())
            {
                MessageBox.Show("The heater port cannot be opened.", "Heater");
                // On failure the four labels keep their empty designer text and nothing else is
                // read.
                return;
            }
            HeaterIO.chk_flt();

            byte rev = HeaterIO.inp(HeaterIO.Htr_F_Res_Port);
            ushort hmRev = HeaterIO.get_data(0, 'V', 5, rev, 0);

            // Two uppercase hex digits; for example, rev 10 shows as 0x0A.
            BoardRev.Text = String.Format("Board revision: 0x{0:X2}", rev);
            ModuleRev.Text = "Module revision: " + HeaterIO.FormatHMRev(hmRev);
            // The counters are read after the port calls above, so they include any change those
            // calls made.
            Timeouts.Text = "Timeouts: " + HeaterIO.timeouts;
            Mismatch.Text = "Mismatches: " + HeaterIO.mismatch;
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            HeaterIO.Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.BoardRev = new System.Windows.Forms.Label();
            this.ModuleRev = new System.Windows.Forms.Label();
            this.Timeouts = new System.Windows.Forms.Label();
            this.Mismatch = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BoardRev
            // 
            this.BoardRev.Location = new System.Drawing.Point(12, 12);
            this.BoardRev.Name = "BoardRev";
            this.BoardRev.Size = new System.Drawing.Size(216, 20);
            // 
            // ModuleRev
            // 
            this.ModuleRev.Location = new System.Drawing.Point(12, 40);
            this.ModuleRev.Name = "ModuleRev";
            this.ModuleRev.Size = new System.Drawing.Size(216, 20);
            // 
            // Timeouts
            // 
            this.Timeouts.Location = new System.Drawing.Point(12, 68);
            this.Timeouts.Name = "Timeouts";
            this.Timeouts.Size = new System.Drawing.Size(216, 20);
            // 
            // Mismatch
            // 
            this.Mismatch.Location = new System.Drawing.Point(12, 96);
            this.Mismatch.Name = "Mismatch";
            this.Mismatch.Size = new System.Drawing.Size(216, 20);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(240, 128);
            this.Controls.Add(this.BoardRev);
            this.Controls.Add(this.ModuleRev);
            this.Controls.Add(this.Timeouts);
            this.Controls.Add(this.Mismatch);
            this.Name = "MainForm";
            this.Text = "Heater";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
