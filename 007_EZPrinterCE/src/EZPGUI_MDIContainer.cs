using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// The remote GUI's main window. Every screen is an MDI child of it (GetMdiParent); it shows
    /// EZPrinter_Form, which runs the display timer, the connection and the state screens.
    /// </summary>
    public class EZPGUI_MDIContainer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by Program before the container runs; closed once the main screen is up.
        /// </summary>
        public static SplashScreen_Form g_SplashScreenForm;
        private static EZPGUI_MDIContainer s_mdiParent;

        private System.ComponentModel.IContainer components = null;
        private EZPrinter_Form m_EZPrinter_Form;

        public EZPGUI_MDIContainer()
        {
            s_mdiParent = this;
            InitializeComponent();
            foreach (Control control in Controls)
            {
                if (control is MdiClient)
                {
                    control.ControlAdded += new ControlEventHandler(this.MdiClient_ControlAdded);
                }
            }
        }

        public static EZPGUI_MDIContainer GetMdiParent()
        {
            return s_mdiParent;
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
            // EZPGUI_MDIContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.Icon = global::EZPrinterCE.Properties.Resources.brasatec_icon;
            this.IsMdiContainer = true;
            this.Name = "EZPGUI_MDIContainer";
            this.Location = new System.Drawing.Point(0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "EZPrinter";
            this.Load += new System.EventHandler(this.EZPGUI_MDIContainer_Load);
            this.Shown += new System.EventHandler(this.EZPGUI_MDIContainer_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EZPGUI_MDIContainer_FormClosing);
            this.ResumeLayout(false);
        }

        private void EZPGUI_MDIContainer_Load(object sender, EventArgs e)
        {
            m_EZPrinter_Form = new EZPrinter_Form();
            m_EZPrinter_Form.MdiParent = this;
            // QuitGUI disposes the main screen; the container then closes with it.
            m_EZPrinter_Form.Disposed += new EventHandler(this.EZPrinter_Form_Disposed);
            m_EZPrinter_Form.Show();
        }

        private void EZPGUI_MDIContainer_Shown(object sender, EventArgs e)
        {
            if (g_SplashScreenForm != null)
            {
                g_SplashScreenForm.Close();
                g_SplashScreenForm.Dispose();
                g_SplashScreenForm = null;
            }
        }

        private void EZPGUI_MDIContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_EZPrinter_Form != null && !m_EZPrinter_Form.IsDisposed)
            {
                m_EZPrinter_Form.QuitGUI();
            }
        }

        /// <summary>
        /// The screens bring a covered screen back by giving it the focus; under Mono the focus
        /// alone does not raise an MDI child, so each child is raised when it gets the focus.
        /// </summary>
        private void MdiClient_ControlAdded(object sender, ControlEventArgs e)
        {
            e.Control.GotFocus += new EventHandler(this.MdiChild_GotFocus);
        }

        private void MdiChild_GotFocus(object sender, EventArgs e)
        {
            ((Control)sender).BringToFront();
        }

        private void EZPrinter_Form_Disposed(object sender, EventArgs e)
        {
            m_EZPrinter_Form = null;
            if (!IsDisposed)
            {
                Close();
            }
        }
    }
}
