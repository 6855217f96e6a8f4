/*
 * Collects a barcode number typed on an on-screen keypad after a scan failed, and reports the
 * result to the printer through EZPstatus. The constructor centres the form on the primary screen,
 * and Load picks the picture and wording for the barcode type. The digit, back and clear buttons
 * edit a running ulong value and its digit count, and every edit refreshes the label and whether
 * Apply is enabled. Cancel, Rescan and Apply each send one CmdBarcodeManual command and then call
 * CloseOutForm, which clears EZPstatus's reference to the form, then closes and disposes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EZPrinterCE.Properties;

namespace EZPrinterCE
{
    /// <summary>
    /// Keypad dialog for a barcode the scanner could not read. The typed number, a cancel or a
    /// rescan request goes to the printer through EZPstatus's manual barcode command, then the
    /// form closes itself.
    /// </summary>
    public partial class BarcodeEntry_Form : Form
    {
        /// <summary>
        /// Only one reason exists, and the switch in Load sends any other value to the same text
        /// through its default case.
        /// </summary>
        public enum BarcodeEntryReason
        {
            BER_CantRead,
        }

        private EZPstatus m_EZPstatus;
        private EZPDatastore.BarcodeType m_barcodeType;
        private BarcodeEntryReason m_reason;
        /// <summary>
        /// The number and its digit count are kept apart because leading zeros do not change the
        /// value: typing 0, 0, 7 gives 7 with 3 digits, which is shown as "007".
        /// </summary>
        private ulong m_userEnteredNumber;
        private int m_userEnteredDigits;
        private bool m_ownedBySystemStateForm;

        public BarcodeEntry_Form(EZPstatus EZPstatus, EZPDatastore.BarcodeType barcodeType, BarcodeEntryReason reason)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            m_barcodeType = barcodeType;
            m_reason = reason;

            // Centres the form on the primary screen: for a screen at X 0 that is 640 wide and a
            // form 460 wide, X is (640 - 460) / 2 = 90.
            Point primaryOffset = m_EZPstatus.GetPrimaryScreenLocation();
            Size primarySize = m_EZPstatus.GetPrimaryScreenSize();
            base.Location = new Point(primaryOffset.X + (primarySize.Width - base.Width) / 2,
                                      primaryOffset.Y + (primarySize.Height - base.Height) / 2);
        }

        private void BarcodeEntry_Form_Load(object sender, EventArgs e)
        {
            base.SuspendLayout();
            string barcodeName;
            // Any type not listed falls through to the build material picture and wording.
            switch (m_barcodeType)
            {
                case EZPDatastore.BarcodeType.BT_MaterialSupport:
                    barcodeName = "support material package";
                    BarcodeReadFailure_pictureBox.Image = Resources.BarcodeReadFailureSupport_158x96;
                    break;
                case EZPDatastore.BarcodeType.BT_Plate:
                    barcodeName = "build plate";
                    BarcodeReadFailure_pictureBox.Image = Resources.BarcodeReadFailurePlate_158X96;
                    break;
                case EZPDatastore.BarcodeType.BT_MaterialBuild:
                default:
                    barcodeName = "build material package";
                    BarcodeReadFailure_pictureBox.Image = Resources.BarcodeReadFailureBuild_158x96;
                    break;
            }

            string dialogMessage;
            switch (m_reason)
            {
                case BarcodeEntryReason.BER_CantRead:
                default:
                    dialogMessage = String.Format("The barcode of the {0} could not be read.", barcodeName);
                    break;
            }
            UserInstruction_EnterValue_TextBox.Text = String.Format("{0}  Please type the number printed under the barcode, then press 'Apply', or press 'Rescan' to scan it again.",
                                                      dialogMessage);

            // Starts the display empty, with Apply disabled, before anything is typed.
            UpdateDisplayForKeyPress();
            base.ResumeLayout();
        }

        /// <summary>
        /// Clears the status's reference to this form before closing. After this the form is
        /// disposed and must not be used.
        /// </summary>
        public void CloseOutForm()
        {
            // The status field is cleared only if it still points to this instance, so a different
            // form stored there is kept.
            if (m_EZPstatus.m_BarcodeEntry_Form == this)
            {
                m_EZPstatus.m_BarcodeEntry_Form = null;
            }
            base.Close();
            base.Dispose();
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        private void AddDigit(uint digit)
        {
            // A digit that would overflow the 64-bit value is ignored.
            if (m_userEnteredNumber > (ulong.MaxValue - digit) / 10)
                return;
            m_userEnteredNumber = m_userEnteredNumber * 10 + digit;
            m_userEnteredDigits++;
            UpdateDisplayForKeyPress();
        }

        private void SubtractDigit()
        {
            // With nothing typed, Back changes nothing and only refreshes the display.
            if (m_userEnteredDigits > 0)
            {
                m_userEnteredNumber /= 10;
                m_userEnteredDigits--;
            }
            UpdateDisplayForKeyPress();
        }

        private void UpdateDisplayForKeyPress()
        {
            // Leading zeros typed by the user are shown, since they are part of the printed code.
            UserEnteredValue_label.Text = (m_userEnteredDigits == 0)
                ? ""
                : m_userEnteredNumber.ToString().PadLeft(m_userEnteredDigits, '0');
            // Nothing typed yet: there is nothing to apply.
            ApplyValue_iconClickable_UC.Enabled = (m_userEnteredDigits > 0);
        }

        private void Digit_button_Click(object sender, EventArgs e)
        {
            // Reads the digit from the clicked button's caption, so each digit button's Text must
            // be a single numeral.
            AddDigit(uint.Parse(((Button)sender).Text));
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            m_userEnteredNumber = 0;
            m_userEnteredDigits = 0;
            UpdateDisplayForKeyPress();
        }

        private void Back_button_Click(object sender, EventArgs e)
        {
            SubtractDigit();
        }

        private void Cancel_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // A cancel sends 0 in place of a barcode.
            m_EZPstatus.CmdBarcodeManual(m_barcodeType, EZPDatastore.BarcodeStatusType.BST_Cancel, 0);
            CloseOutForm();
        }

        private void Rescan_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // A rescan request sends 0 as the number, the same as a cancel.
            m_EZPstatus.CmdBarcodeManual(m_barcodeType, EZPDatastore.BarcodeStatusType.BST_Rescan, 0);
            CloseOutForm();
        }

        private void Apply_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Repeats the rule that disables Apply, so a click with nothing typed sends no command
            // and leaves the form open.
            if (m_userEnteredDigits == 0)
                return;
            m_EZPstatus.CmdBarcodeManual(m_barcodeType, EZPDatastore.BarcodeStatusType.BST_OK, m_userEnteredNumber);
            CloseOutForm();
        }
    }
}
