using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// The touch button of the screens: Base_UC's image (grayed when disabled) with its name
    /// below. A tap on the name counts as a tap on the icon.
    /// </summary>
    public class IconClickable_UC : Base_UC
    {
        private System.ComponentModel.IContainer components;

        public IconClickable_UC()
            : base()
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
            this.SuspendLayout();
            // 
            // m_text
            // 
            this.m_text.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_text.Click += new System.EventHandler(this.Text_Click);
            // 
            // IconClickable_UC
            // 
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "IconClickable_UC";
            this.Size = new System.Drawing.Size(64, 64);
            this.ResumeLayout(false);
        }

        private void Text_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }
    }
}
