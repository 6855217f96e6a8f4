/*
 * Shows the printer's current support and build credit values and lets the user scan a tagged
 * crayon package to update them. A Scan click hides the credit display, shows the scan-in-progress
 * picture and instruction, disables both buttons, asks the status object for a package scan and
 * starts a 500 ms timer. Each tick polls the tag scan device; once a result arrives,
 * HandleScanResult pops up a notice form with the new credits or an error, and the tick re-enables
 * the buttons and restores the credit display. CloseOutForm stops the timer before closing and
 * disposing the form.
 */
using System;
using System.Windows.Forms;

namespace EZPrinterCE
{
    public partial class CreditInformation_Form : System.Windows.Forms.Form
    {
        #region Types
        /// <summary>
        /// Scan results carry the pack type as a number that HandleScanResult casts to this enum:
        /// Midas reports build credits, Melt support credits, Mixed both.
        /// </summary>
        public enum MaterialType
        {
            Midas = 0,
            Melt,
            Mixed
        }
        #endregion

        #region Member variables
        private EZPstatus m_EZPstatus;
        private TankDevices m_tankDevices;

        private bool m_timerActive;
        /// <summary>
        /// Filled by reference from the tag scan device on each tick, then read by
        /// HandleScanResult.
        /// </summary>
        private EZPDatastore.RfidTagScanResult m_lastScanResult;
        /// <summary>
        /// Holds the latest notice form; each new scan result replaces it with a new one.
        /// </summary>
        private UserNotice_Form m_scanResult_Form;

        private bool m_ownedBySystemStateForm = false;
        #endregion

        #region Properties
        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }
        #endregion

        #region Constructor/destructor
        public CreditInformation_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            // Fetched once here so that the Load handler can read the credit values from it.
            m_tankDevices = m_EZPstatus.GetTankDevices();

            // Kept off until a Scan click, so no polling happens before a scan is requested.
            this.timer.Enabled = false;
        }
        #endregion

        #region Event Handlers
        // Form's Load event
        private void CreditInformation_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();

            // Credits are read once at load, e.g. support 3 and build 5 give "Printer credit
            // values:  3 Support,  5 Build".
            this.PrinterCreditsLabel.Text = string.Format("Printer credit values:  {0} Support,  {1} Build",
                m_tankDevices.GetSupportCredits(), m_tankDevices.GetBuildCredits());

            this.BringToFront();

            this.ResumeLayout();
        }

        // Done button click handler
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        // Scan button click handler
        private void Scan_IconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();

            // Disable the Scan and Done buttons
            this.Scan_IconClickable_UC.Enabled = false;

            // Set package-scan-in-progress image and text
            m_timerActive = true;
            this.CrayonsPictureBox.Visible = false;
            this.PrinterCreditsLabel.Visible = false;
            this.ScanPackagePictureBox.Visible = true;
            this.ScanPackageInstructionLabel.Visible = true;

            this.Done_iconClickable_UC.Enabled = false;

            this.ResumeLayout();

            // The scan request is sent only after the display has switched, and the timer starts
            // last, so the first poll comes about 500 ms after the request.
            m_EZPstatus.CmdPackageScanRequested(MaterialKind_t.UnspecifiedMaterial);
            this.timer.Enabled = true;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Polling runs only while a scan started by the Scan button is pending.
            if (m_timerActive)
            {
                // A false return leaves everything as it is, so the next tick polls again; true
                // means m_lastScanResult now holds a finished result.
                if (m_EZPstatus.GetRfidTagScanDevice().GetScanResult(ref m_lastScanResult))
                {
                    HandleScanResult();

                    // Enable the Scan and Done buttons
                    this.Scan_IconClickable_UC.Enabled = true;
                    this.Done_iconClickable_UC.Enabled = true;

                    // Both the timer and the flag are cleared so that the same result never
                    // produces a second notice.
                    this.timer.Enabled = false;
                    m_timerActive = false;

                    // Clear scan-in-progress image and text, display the appropriate ones
                    this.ScanPackagePictureBox.Visible = false;
                    this.ScanPackageInstructionLabel.Visible = false;
                    this.CrayonsPictureBox.Visible = true;
                    this.PrinterCreditsLabel.Visible = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Create a UserNoticeForm with the package credit values or scan error message.
        /// </summary>
        private void HandleScanResult()
        {
            string scanResultValueString = null;
            UserNotice_Form.NoticeKind_t noticeKind = UserNotice_Form.NoticeKind_t.None;

            if (m_lastScanResult.m_resultCode == (int)EZPDatastore.RfidTagScanResult.ResultCode_t.Success)
            {
                // Package-scan was successful
                noticeKind = UserNotice_Form.NoticeKind_t.PackageCreditValues;

                // Got updated credit values. Select appropriate string(s).
                switch ((MaterialType)m_lastScanResult.m_packType)
                {
                    // If the pack type matches none of the three cases, the string stays null and
                    // the notice is shown with it.
                    case MaterialType.Midas:
                        scanResultValueString = "Build Credits = " + m_lastScanResult.m_updatedBuildCrayonCount;
                        break;

                    case MaterialType.Melt:
                        scanResultValueString = "Support Credits = " + m_lastScanResult.m_updatedSupportCrayonCount;
                        break;

                    case MaterialType.Mixed:
                        scanResultValueString = "Build Credits = " + m_lastScanResult.m_updatedBuildCrayonCount + "   Support Credits = " + m_lastScanResult.m_updatedSupportCrayonCount;
                        break;
                }
            }
            else
            {
                // Package-scan was unsuccessful
                noticeKind = UserNotice_Form.NoticeKind_t.RfidTagScanFailed;

                // Choose error message string
                switch (m_lastScanResult.m_resultCode) // Specific error cases
                {
                    case (int)(EZPDatastore.RfidTagScanResult.ResultCode_t.TimeoutOccurred):
                        scanResultValueString = "Scan request has timed out.";
                        break;

                    case (int)(EZPDatastore.RfidTagScanResult.ResultCode_t.TagScannerError):
                        scanResultValueString = "Tag scanner error (is scanner connected to printer?)";
                        break;

                    case (int)(EZPDatastore.RfidTagScanResult.ResultCode_t.PackageTagError):
                        scanResultValueString = "Crayon package tag error - retry scan operation.";
                        break;

                    // Unknown and any code not listed above share the same general message.
                    case (int)(EZPDatastore.RfidTagScanResult.ResultCode_t.Unknown): // General error cases
                    default:
                        scanResultValueString = "Unknown error.";
                        break;
                }
            }

            // The notice is shown modelessly, so this form keeps running behind it.
            m_scanResult_Form = new UserNotice_Form(m_EZPstatus, noticeKind, scanResultValueString, 0);
            m_scanResult_Form.DoneIconVisible = true;
            m_scanResult_Form.Show();
        }

        #region Methods
        public void CloseOutForm()
        {
            // The timer is stopped first so that no further tick polls the device once the form is
            // closed and disposed.
            this.timer.Enabled = false;

            this.Close();
            this.Dispose();
        }
        #endregion
    }
}
