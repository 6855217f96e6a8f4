/*
 * Shows the printer's support and build credit counts and lets the user scan a material package
 * tag. Clicking Scan hides the credit display, shows the scan instructions, sends a package scan
 * request through EZPstatus and starts the 500 ms timer. Each tick polls the RFID tag scan device.
 * When a result is available, the form restores its controls, stops polling and opens a
 * UserNotice_Form with either the updated counts or a failure message. Done closes and disposes
 * the form, and it is disabled while a scan is pending.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    public partial class CreditInformation_Form : Form
    {
        private EZPstatus m_EZPstatus;
        private TankDevices m_tankDevices;
        /// <summary>
        /// Gates the tick handler so polling happens only between a scan request and its result. It
        /// is set and cleared together with timer.Enabled.
        /// </summary>
        private bool m_timerActive;
        /// <summary>
        /// Filled by GetScanResult on the tick that finds a result, then read by HandleScanResult.
        /// </summary>
        private EZPDatastore.RfidTagScanResult m_lastScanResult;
        /// <summary>
        /// A new notice form is created and stored here for each scan result.
        /// </summary>
        private UserNotice_Form m_scanResult_Form;
        private bool m_ownedBySystemStateForm;
        // Enumeration of the material types.
        public enum MaterialType
        {
            /// <summary>
            /// HandleScanResult casts the scanned package type to this enum. A value outside 0 to 2
            /// matches no case and leaves the notice text null.
            /// </summary>
            Midas = 0, // CMD_MAT_BUILD
            Melt = 1,   // CMD_MAT_SUPPORT
            Mixed = 2,
        }
        public CreditInformation_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            // The credit label is filled from this object only on load, so later scan counts
            // appear in the notice form instead.
            this.m_tankDevices = m_EZPstatus.GetTankDevices();
            // Polling stays off until a scan is requested.
            timer.Enabled = false;
        }
        //===================================  Event Handlers
        // Initialize this form when it is first loaded.
        private void CreditInformation_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            PrinterCreditsLabel.Text = string.Format("Printer credit values:  {0} Support,  {1} Build", m_tankDevices.GetSupportCredits(), m_tankDevices.GetBuildCredits());
            // Enable the "Scan Package" icon.
            Scan_IconClickable_UC.Enabled = true;
            this.BringToFront();
            this.ResumeLayout();
        }
        public void CloseOutForm()
        {
            // Shutdown the timer, close out this Form, and exit.
            timer.Enabled = false;
            this.Close();
            // Dispose follows Close, so the form cannot be shown again once closed.
            this.Dispose();
        }
        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }
        private void Scan_IconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Both icons stay disabled until the tick handler gets a result, so a second scan or
            // closing the form cannot overlap a pending request.
            Scan_IconClickable_UC.Enabled = false;
            m_timerActive = true;
            CrayonsPictureBox.Visible = false;
            PrinterCreditsLabel.Visible = false;
            ScanPackagePictureBox.Visible = true;
            ScanPackageInstructionLabel.Visible = true;
            Done_iconClickable_UC.Enabled = false;
            this.ResumeLayout();
            // The result arrives later through the tag scan device rather than from this call,
            // which is why the timer polls for it.
            m_EZPstatus.CmdPackageScanRequested(MaterialKind_t.UnspecifiedMaterial);
            timer.Enabled = true;
        }
        private void timer_Tick(object sender, EventArgs e)
        {
            if (m_timerActive)
            {
                // GetScanResult returns true at most once per stored result because it clears the
                // device's valid flag. On false, m_lastScanResult is left unchanged and the next
                // tick tries again.
                if (m_EZPstatus.GetRfidTagScanDevice().GetScanResult(ref m_lastScanResult))
                {
                    HandleScanResult();
                    Scan_IconClickable_UC.Enabled = true;
                    Done_iconClickable_UC.Enabled = true;
                    timer.Enabled = false;
                    m_timerActive = false;

                    ScanPackagePictureBox.Visible = false;
                    ScanPackageInstructionLabel.Visible = false;
                    CrayonsPictureBox.Visible = true;
                    PrinterCreditsLabel.Visible = true;
                }
            }
        }
        private void HandleScanResult()
        {
            // Format a string displaying the material type and counts.  A couldn't-happen material type results if there is a tag read error.
            string countsString = null;
            UserNotice_Form.NoticeKind_t noticeCode = UserNotice_Form.NoticeKind_t.None;
            // Only the valid-result code reaches the material switch, and every other code is
            // reported as a failed scan.
            if (m_lastScanResult.m_resultCode == (int)EZPstatus.TagScanResultCode_t.TagScanValidResults)
            {
                noticeCode = UserNotice_Form.NoticeKind_t.PackageCreditValues;
                // Midas reports the build count, Melt the support count, and Mixed both.
                switch ((MaterialType)m_lastScanResult.m_packType)
                {
                    case MaterialType.Midas:
                        countsString = "Build Credits = " + m_lastScanResult.m_updatedBuildCrayonCount.ToString();
                        break;
                    case MaterialType.Melt:
                        countsString = "Support Credits = " + m_lastScanResult.m_updatedSupportCrayonCount.ToString();
                        break;
                    case MaterialType.Mixed:
                        countsString = "Build Credits = " + m_lastScanResult.m_updatedBuildCrayonCount.ToString() + "   Support Credits = " + m_lastScanResult.m_updatedSupportCrayonCount.ToString();
                        break;
                }
            }
            else
            {
                noticeCode = UserNotice_Form.NoticeKind_t.RfidTagScanFailed;
                switch (m_lastScanResult.m_resultCode)
                {
                    case (int)EZPstatus.TagScanResultCode_t.TagScanRequestTimedOut:
                        countsString = "Scan request has timed out.";
                        break;
                    case (int)EZPstatus.TagScanResultCode_t.TagScanDeviceError: 
                        countsString = "Tag scanner error (is scanner connected to printer?)";
                        break;
                    case (int)EZPstatus.TagScanResultCode_t.BadMaterialPackageTag:
                        countsString = "Crayon package tag error - retry scan operation.";
                        break;
                    // Any result code not listed above, apart from the valid one, ends here.
                    default:
                        countsString = "Unknown error.";
                        break;
                }
            }
            // Set up for posting the result.
            this.m_scanResult_Form = new UserNotice_Form(m_EZPstatus, noticeCode, countsString, 0);
            // The notice becomes a child of the application's MDI container.
            this.m_scanResult_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
            this.m_scanResult_Form.StartPosition = FormStartPosition.Manual;
            this.m_scanResult_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
            // Centers the notice over this form and moves it 15 pixels lower. For example, with
            // this form 443 wide and the notice 300 wide, X is Location.X + 71.
            this.m_scanResult_Form.Location = new System.Drawing.Point(Location.X + (Size.Width - m_scanResult_Form.Size.Width) / 2,
                Location.Y + (Size.Height - m_scanResult_Form.Size.Height) / 2 + 15);
            this.m_scanResult_Form.DoneIconVisible = true;
            // Show does not block, so the tick handler goes on to re-enable the icons at once.
            this.m_scanResult_Form.Show();
        }
    }
}
