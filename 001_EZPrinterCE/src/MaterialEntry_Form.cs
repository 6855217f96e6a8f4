/*
 * Asks the operator to key in a hexadecimal material serial number for the build or support tank,
 * and supplies two static helpers: one turns a tracking status byte into a prompt reason, the
 * other decides how long to wait before prompting again. The constructor stores the status object,
 * material kind, reason and expiration time, and picks the matching tank descriptor; the Load
 * handler later builds the message, image and expiration line from those fields. Keypad clicks
 * change m_userEnteredNumber through AddDigit, SubtractDigit or Clear, and each change refreshes
 * the display and whether Apply is enabled. Apply or Cancel reports the result through
 * CmdBarcodeManual, updates the tank descriptor, then calls CloseOutForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EZPrinterCE.Properties;

namespace EZPrinterCE
{
    public class MaterialEntry_Form : Form
    {
        /// <summary>
        /// Shared status object: it supplies screen geometry and the tank devices, receives the
        /// entered value, and has its reference to this form cleared in CloseOutForm.
        /// </summary>
        private EZPstatus m_EZPstatus;
        private MaterialKind_t m_materialKind;
        /// <summary>
        /// Stays null when the material kind is neither build nor support, which is why Apply and
        /// Cancel check it before writing to it.
        /// </summary>
        private TankDevices.TankDeviceDescriptor m_whichTankDescriptor;
        /// <summary>
        /// Value keyed so far, built one hex digit at a time from zero; the display pads it to at
        /// least ten hex digits.
        /// </summary>
        private ulong m_userEnteredNumber;
        private MaterialEntryReason_t m_reason;
        /// <summary>
        /// A year of 2000 or earlier hides the expiration line in the Load handler, so a default
        /// DateTime (year 1) means no expiration is shown.
        /// </summary>
        private DateTime m_printerDisabledTimestamp;
        /// <summary>
        /// Only stored and returned through OwnedBySystemStateForm; nothing in this class acts on
        /// it.
        /// </summary>
        private bool m_ownedBySystemStateForm;

        private System.ComponentModel.IContainer components = null;
        private Label ZalbefenAddress_label;
        private Button button3;
        private Button button4;
        private Button button5;
        private Button button6;
        private Button button7;
        private Button button8;
        private Button button9;
        private Button button0;
        private Button Forward_button;
        private Button button2;
        private Button button1;
        private Panel NumericKeyPad_panel;
        private TextBox UserInstruction_EnterValue_TextBox;
        private Label UserEnteredValue_label;
        private IconClickable_UC ApplyValue_iconClickable_UC;
        private PictureBox InvalidMaterialEntry_pictureBox;
        private IconClickable_UC Cancel_iconClickable_UC;
        private TextBox GracePeriod_textBox;
        private Button buttonClear;
        private Button buttonF;
        private Button buttonE;
        private Button buttonD;
        private Button buttonC;
        private Button buttonB;
        private Button buttonA;

        /// <summary>
        /// InitializeComponent has to run first so the controls exist; the fields set afterwards
        /// are read by the Load handler, which runs later when the form is shown.
        /// </summary>
        public MaterialEntry_Form(EZPstatus EZPstatus, MaterialKind_t materialKind, MaterialEntryReason_t reason, 
            DateTime disabledTimestamp)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            m_materialKind = materialKind;
            m_reason = reason;
            m_printerDisabledTimestamp = disabledTimestamp;

            // UnknownMaterial reaches the default branch and leaves m_whichTankDescriptor null.
            switch (m_materialKind)
            {
                case MaterialKind_t.BuildMaterial:
                    m_whichTankDescriptor = EZPstatus.GetTankDevices().BuildTank;
                    break;
                case MaterialKind_t.SupportMaterial:
                    m_whichTankDescriptor = EZPstatus.GetTankDevices().SupportTank;
                    break;
                default: // would really be an assert
                    break;
            }

            Point primaryOffset = m_EZPstatus.GetPrimaryScreenLocation();
            Size primarySize = m_EZPstatus.GetPrimaryScreenSize();
            // Centers the form on the primary screen in absolute coordinates: with offset (0,0),
            // an 800-pixel-wide screen and a 460-pixel-wide form, X = (800 - 460) / 2 = 170.
            base.Location = new Point(primaryOffset.X + (primarySize.Width - base.Width) / 2,
                                      primaryOffset.Y + (primarySize.Height - base.Height) / 2);
        }

        private void MaterialEntry_Form_Load(object sender, EventArgs e)
        {
            // Layout is suspended while the text, image and visibility change, then resumed at the
            // end.
            base.SuspendLayout();
            string materialName;
            // This name appears only in message text; UnknownMaterial and any other value show
            // "unspecified".
            switch (m_materialKind)
            {
                case MaterialKind_t.BuildMaterial:
                    materialName = "Build";
                    break;
                case MaterialKind_t.SupportMaterial:
                    materialName = "Support";
                    break;
                case MaterialKind_t.UnknownMaterial:
                default:
                    materialName = "unspecified";
                    break;
            }
            string dialogMessage;
            // Each reason chooses a message and an image; the image test checks only for build, so
            // support and unknown kinds both get the support image.
            switch (m_reason)
            {
                case MaterialEntryReason_t.MER_RequestWithTimeRemaining:
                {
                    dialogMessage = "Time is running out; expiration date about to expire!  Printing will be disabled!";
                    this.InvalidMaterialEntry_pictureBox.Image =
                        (m_materialKind == MaterialKind_t.BuildMaterial
                            ? Resources.MaterialTrackingPackageSN_Build_158x96
                            : Resources.MaterialTrackingPackageSN_Support_158x96);
                    break;
                }
                case MaterialEntryReason_t.MER_ReenterBadValue:
                {
                    dialogMessage = "User entered value is not a valid serial number.";
                    this.InvalidMaterialEntry_pictureBox.Image =
                        (m_materialKind == MaterialKind_t.BuildMaterial
                            ? Resources.MaterialTrackingPackageSN_WrongCodeBuild_158x96
                            : Resources.MaterialTrackingPackageSN_WrongCodeSupport_158x96);
                    break;
                }
                case MaterialEntryReason_t.MER_ReenterWrongMaterialType:
                {
                    dialogMessage = string.Format("User entered value is not valid for {0} material.", materialName);
                    this.InvalidMaterialEntry_pictureBox.Image =
                        (m_materialKind == MaterialKind_t.BuildMaterial
                            ? Resources.MaterialTrackingPackageSN_WrongMaterialBuild_158x96
                            : Resources.MaterialTrackingPackageSN_WrongMaterialSupport_158x96);
                    break;
                }
                // The duplicate and printer-disabled cases reuse the wrong-code images rather than
                // having their own.
                case MaterialEntryReason_t.MER_ReenterDuplicateValue:
                {
                    dialogMessage = string.Format("User entered a duplicate serial number, the number can not be reused.");
                    this.InvalidMaterialEntry_pictureBox.Image =
                        (m_materialKind == MaterialKind_t.BuildMaterial
                            ? Resources.MaterialTrackingPackageSN_WrongCodeBuild_158x96
                            : Resources.MaterialTrackingPackageSN_WrongCodeSupport_158x96);
                    break;
                }
                case MaterialEntryReason_t.MER_NoValueEnteredPrinterDisabled:
                {
                    dialogMessage = string.Format("Printing disabled!  A valid serial number is required to restart printing.");
                    this.InvalidMaterialEntry_pictureBox.Image =
                        (m_materialKind == MaterialKind_t.BuildMaterial
                            ? Resources.MaterialTrackingPackageSN_WrongCodeBuild_158x96
                            : Resources.MaterialTrackingPackageSN_WrongCodeSupport_158x96);
                    break;
                }
                // MER_SNisGood and any other unlisted value also land here and show the
                // initial-request text.
                case MaterialEntryReason_t.MER_InitialRequest:
                default:
                {
                    dialogMessage = String.Format("Significant {0} material usage has been detected.",
                                                  materialName);
                    this.InvalidMaterialEntry_pictureBox.Image =
                        (m_materialKind == MaterialKind_t.BuildMaterial
                            ? Resources.MaterialTrackingPackageSN_Build_158x96
                            : Resources.MaterialTrackingPackageSN_Support_158x96);
                    break;
                }
            }

            // The reason message comes first and the generic instruction follows, e.g.
            // "Significant Build material usage has been detected.  Please enter the Build
            // material serial number ...".
            UserInstruction_EnterValue_TextBox.Text = String.Format("{0}  Please enter the {1} material serial number (hex code) provided with the package, then press 'Apply'.",
                                                      dialogMessage, materialName);

            GracePeriod_textBox.Visible = m_printerDisabledTimestamp.Year > 2000;
            // The text is set even when the box is hidden, so it never shows an unused default
            // timestamp.
            GracePeriod_textBox.Text = "Expiration: " + m_printerDisabledTimestamp.ToString();

            UserEnteredValue_label.Text = "0000000000";
            // Formats the label from m_userEnteredNumber and disables Apply while the value is
            // zero.
            UpdateDisplayForKeyPress();
            base.ResumeLayout();
        }

        /// <summary>
        /// Clears the status object's reference to this form and resets its pending count to zero,
        /// then closes and disposes the form; the instance must not be used after this call.
        /// </summary>
        public void CloseOutForm()
        {
            m_EZPstatus.m_MaterialEntry_Form = null;
            m_EZPstatus.m_NeedMaterialSNCount = 0;
            base.Close();
            base.Dispose();
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        /// <summary>
        /// Returns MER_SNisGood when the need-serial-number bit is clear. When it is set, the
        /// machine-disabled bit takes precedence; otherwise the last request result selects the
        /// reason, and unrecognised results fall back to MER_InitialRequest.
        /// </summary>
        public static MaterialEntryReason_t IntepretRequestType(byte materialTrackingData)
        {
            MaterialEntryReason_t intepretion = MaterialEntryReason_t.MER_SNisGood;

            if ((materialTrackingData & (byte)EZPDatastore.MaterialSN_t.needSerialNumber_e) != 0)
            {
                if ((materialTrackingData & (byte)EZPDatastore.MaterialSN_t.machineDisabled_e) != 0)
                {
                    intepretion = MaterialEntryReason_t.MER_NoValueEnteredPrinterDisabled;
                }
                else
                {
                    // Masking with 0x3F keeps only the low six bits, so bits 6 and 7 are left out
                    // of the comparison; the compound assignment changes only this by-value
                    // parameter.
                    EZPDatastore.MaterialSN_t lastSNrequestResult = (EZPDatastore.MaterialSN_t)(materialTrackingData &= 0x3F);
                    switch (lastSNrequestResult)
                    {
                        case EZPDatastore.MaterialSN_t.serialNumberOk_e:
                        {
                            intepretion = MaterialEntryReason_t.MER_InitialRequest;
                            break;
                        }
                        case EZPDatastore.MaterialSN_t.wrongTypeSerialNumber_e:
                            intepretion = MaterialEntryReason_t.MER_ReenterWrongMaterialType;
                            break;
                        case EZPDatastore.MaterialSN_t.duplicateSerialNumber_e:
                        {
                            intepretion = MaterialEntryReason_t.MER_ReenterDuplicateValue;
                            break;
                        }
                        case EZPDatastore.MaterialSN_t.invalidSerialNumber_e:
                        {
                            intepretion = MaterialEntryReason_t.MER_ReenterBadValue;
                            break;
                        }
                        default:
                        {
                            intepretion = MaterialEntryReason_t.MER_InitialRequest;
                            break;
                        }
                    }
                }
            }
            return intepretion;
        }

        /// <summary>
        /// Returns the delay in seconds before prompting again. The short 2-second delay applies
        /// unless both the current and the last request type are MER_InitialRequest.
        /// </summary>
        public static int GetNagPostponeDelay_Sec (TankDevices.TankDeviceDescriptor tankDesc)
        {
            int postponeDelay_Sec = 2; // short anti-fibrilation delay

            if (tankDesc.materialTrackingRequestType == MaterialEntryReason_t.MER_InitialRequest &&
                tankDesc.materialTrackingRequestTypeLast == MaterialEntryReason_t.MER_InitialRequest)
            {
                // A timestamp year before 2000 counts as no expiration and gives 14400 seconds.
                if (tankDesc.materialTrackingDisableTimeStamp.Year < 2000)
                {
                    postponeDelay_Sec = 4*60*60;// For no expiration, nag every four hours
                }
                else
                {
                    // Negative when the expiration has already passed, and that case falls through
                    // to the 60-second tier.
                    TimeSpan timeUntilExpiration = tankDesc.materialTrackingDisableTimeStamp - DateTime.Now;
                    // The cast truncates fractional minutes, so 60.9 minutes becomes 60, which is
                    // not above 60 and gives a 60-second delay.
                    int expirationInMins = (int) timeUntilExpiration.TotalMinutes;

                    // Tiers are tested from the largest down: 30 hours left is 1800 minutes, above
                    // 1440 but not 5760, so the delay is 3600 seconds; 240*60 equals the 4*60*60
                    // used above.
                    if (expirationInMins > 96*60)
                       postponeDelay_Sec = 240*60; // Nag once every four hours (for expirations over 4 days away)
                    else if (expirationInMins > 24*60)
                        postponeDelay_Sec =  60 * 60; // Nag once per hour  (for expirations over 24 hrs away)
                    else if (expirationInMins > 4*60)
                        postponeDelay_Sec = 30 * 60; // Nag once every half hour
                    else if (expirationInMins > 60 )
                        postponeDelay_Sec = 10 * 60; // Nag once every ten minutes
                    else
                        postponeDelay_Sec = 60; // less than an hour to go, nag after every minute
                }
            }
            return postponeDelay_Sec;
        }

        /// <summary>
        /// Shifts the value one hex digit left and adds the new digit: 0x1A followed by B gives
        /// 0x1A * 16 + 11 = 0x1AB.
        /// </summary>
        private void AddDigit(uint digit)
        {
            m_userEnteredNumber = m_userEnteredNumber * 16 + digit;
            UpdateDisplayForKeyPress();
        }

        /// <summary>
        /// Integer division drops the last hex digit: 0x1AB becomes 0x1A, and zero stays zero.
        /// </summary>
        private void SubtractDigit()
        {
            m_userEnteredNumber /= 16;
            UpdateDisplayForKeyPress();
        }

        /// <summary>
        /// Apply is enabled only for values above 999 decimal: keying 3E7 (999) leaves it disabled,
        /// and 3E8 (1000) enables it.
        /// </summary>
        private void UpdateDisplayForKeyPress()
        {
            UserEnteredValue_label.Text = String.Format("{0:X10}", m_userEnteredNumber);
            // The zero branch only disables Apply and does not change its Visible property; the
            // nonzero branch sets Visible to true.
            if (m_userEnteredNumber == 0)
            {
                ApplyValue_iconClickable_UC.Enabled = false;
            }
            else // (m_userEnteredNumber != 0)
            {
                ApplyValue_iconClickable_UC.Visible = true;
                if (m_userEnteredNumber > 999)
                {
                    ApplyValue_iconClickable_UC.Enabled = true;
                }
                else // m_userEnteredNumber <= 999
                {
                    ApplyValue_iconClickable_UC.Enabled = false;
                }
            }
        }

        private void button0_Click(object sender, EventArgs e)
        {
            AddDigit(0);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            AddDigit(1);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            AddDigit(2);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            AddDigit(3);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            AddDigit(4);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            AddDigit(5);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            AddDigit(6);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            AddDigit(7);
        }

        private void button8_Click(object sender, EventArgs e)
        {
            AddDigit(8);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            AddDigit(9);
        }

        /// <summary>
        /// Letter keys A to F supply hex digit values 10 to 15.
        /// </summary>
        private void buttonA_Click(object sender, EventArgs e)
        {
            AddDigit(10);
        }

        private void buttonB_Click(object sender, EventArgs e)
        {
            AddDigit(11);
        }

        private void buttonC_Click(object sender, EventArgs e)
        {
            AddDigit(12);
        }

        private void buttonD_Click(object sender, EventArgs e)
        {
            AddDigit(13);
        }

        private void buttonE_Click(object sender, EventArgs e)
        {
            AddDigit(14);
        }

        private void buttonF_Click(object sender, EventArgs e)
        {
            AddDigit(15);
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            m_userEnteredNumber = 0;
            UpdateDisplayForKeyPress();
        }

        /// <summary>
        /// The "&gt;" button deletes the last digit; it does not move a cursor.
        /// </summary>
        private void Forward_button_Click(object sender, EventArgs e)
        {
            SubtractDigit();
        }

        /// <summary>
        /// Reports a cancel with value 0. Any kind other than support, including unknown, is
        /// reported as build material.
        /// </summary>
        private void Cancel_iconClickable_UC_Click(object sender, EventArgs e)
        {
            EZPDatastore.BarcodeType barcodeType;
            switch (m_materialKind)
            {
                case MaterialKind_t.SupportMaterial:
                     barcodeType = EZPDatastore.BarcodeType.BT_MaterialSupport;
                    break;
                case MaterialKind_t.BuildMaterial:
                default:
                     barcodeType = EZPDatastore.BarcodeType.BT_MaterialBuild;
                    break;
            }

            m_EZPstatus.CmdBarcodeManual(barcodeType,
                         EZPDatastore.BarcodeStatusType.BST_Cancel,
                         0);

            // Setting the last request type to MER_InitialRequest means that, if the current type
            // is also MER_InitialRequest, GetNagPostponeDelay_Sec uses the expiration tiers
            // instead of the 2-second delay.
            if (m_whichTankDescriptor != null)
            {
                m_whichTankDescriptor.materialTrackingRequestTypeLast = MaterialEntryReason_t.MER_InitialRequest;
            }
            CloseOutForm();
        }

        /// <summary>
        /// Sends the keyed value with OK status under the same barcode-type mapping as Cancel.
        /// </summary>
        private void Apply_iconClickable_UC_Click(object sender, EventArgs e)
        {
            EZPDatastore.BarcodeType barcodeType;
            switch (m_materialKind)
            {
                case MaterialKind_t.SupportMaterial:
                    barcodeType = EZPDatastore.BarcodeType.BT_MaterialSupport;
                    break;
                case MaterialKind_t.BuildMaterial:
                default:
                    barcodeType = EZPDatastore.BarcodeType.BT_MaterialBuild;
                    break;
            }
            m_EZPstatus.CmdBarcodeManual(barcodeType,
                         EZPDatastore.BarcodeStatusType.BST_OK,
                         m_userEnteredNumber);
            // The descriptor is marked MER_SNisGood as soon as the value is sent; this code does
            // not wait for a result.
            if (m_whichTankDescriptor != null)
            {
                m_whichTankDescriptor.materialTrackingRequestType = MaterialEntryReason_t.MER_SNisGood;
            }
            CloseOutForm();
        }

        /// <summary>
        /// Disposes the designer component container only for an explicit dispose, then lets the
        /// base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the keypad buttons sit inside NumericKeyPad_panel and are wired to the
        /// digit handlers, and Apply starts disabled to match the initial zero value.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialEntry_Form));
            this.ZalbefenAddress_label = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button0 = new System.Windows.Forms.Button();
            this.Forward_button = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.NumericKeyPad_panel = new System.Windows.Forms.Panel();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonF = new System.Windows.Forms.Button();
            this.buttonE = new System.Windows.Forms.Button();
            this.buttonD = new System.Windows.Forms.Button();
            this.buttonC = new System.Windows.Forms.Button();
            this.buttonB = new System.Windows.Forms.Button();
            this.buttonA = new System.Windows.Forms.Button();
            this.UserEnteredValue_label = new System.Windows.Forms.Label();
            this.UserInstruction_EnterValue_TextBox = new System.Windows.Forms.TextBox();
            this.InvalidMaterialEntry_pictureBox = new System.Windows.Forms.PictureBox();
            this.GracePeriod_textBox = new System.Windows.Forms.TextBox();
            this.Cancel_iconClickable_UC = new IconClickable_UC();
            this.ApplyValue_iconClickable_UC = new IconClickable_UC();
            this.NumericKeyPad_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ZalbefenAddress_label
            // 
            this.ZalbefenAddress_label.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ZalbefenAddress_label.Location = new System.Drawing.Point(330, -235);
            this.ZalbefenAddress_label.Name = "ZalbefenAddress_label";
            this.ZalbefenAddress_label.Size = new System.Drawing.Size(198, 45);
            this.ZalbefenAddress_label.Text = "Zalbefen, Inc.\r\n100 Example Street\r\nSampletown, ST 00000, USA";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.LemonChiffon;
            this.button3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button3.Location = new System.Drawing.Point(89, 163);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(32, 32);
            this.button3.TabIndex = 9;
            this.button3.Text = "3";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.LemonChiffon;
            this.button4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button4.Location = new System.Drawing.Point(12, 124);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(32, 32);
            this.button4.TabIndex = 0;
            this.button4.Text = "4";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.LemonChiffon;
            this.button5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button5.Location = new System.Drawing.Point(51, 124);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(32, 32);
            this.button5.TabIndex = 45;
            this.button5.Text = "5";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.LemonChiffon;
            this.button6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button6.Location = new System.Drawing.Point(89, 124);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(32, 32);
            this.button6.TabIndex = 46;
            this.button6.Text = "6";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.LemonChiffon;
            this.button7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button7.Location = new System.Drawing.Point(12, 85);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(32, 32);
            this.button7.TabIndex = 47;
            this.button7.Text = "7";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.LemonChiffon;
            this.button8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button8.Location = new System.Drawing.Point(51, 85);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(32, 32);
            this.button8.TabIndex = 48;
            this.button8.Text = "8";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.Color.LemonChiffon;
            this.button9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button9.Location = new System.Drawing.Point(89, 85);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(32, 32);
            this.button9.TabIndex = 49;
            this.button9.Text = "9";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button0
            // 
            this.button0.BackColor = System.Drawing.Color.LemonChiffon;
            this.button0.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button0.Location = new System.Drawing.Point(12, 202);
            this.button0.Name = "button0";
            this.button0.Size = new System.Drawing.Size(32, 32);
            this.button0.TabIndex = 50;
            this.button0.Text = "0";
            this.button0.Click += new System.EventHandler(this.button0_Click);
            // 
            // Forward_button
            // 
            this.Forward_button.BackColor = System.Drawing.Color.LemonChiffon;
            this.Forward_button.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.Forward_button.Location = new System.Drawing.Point(128, 202);
            this.Forward_button.Name = "Forward_button";
            this.Forward_button.Size = new System.Drawing.Size(32, 32);
            this.Forward_button.TabIndex = 52;
            this.Forward_button.Text = ">";
            this.Forward_button.Click += new System.EventHandler(this.Forward_button_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.LemonChiffon;
            this.button2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button2.Location = new System.Drawing.Point(51, 163);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(32, 32);
            this.button2.TabIndex = 8;
            this.button2.Text = "2";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.LemonChiffon;
            this.button1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button1.Location = new System.Drawing.Point(12, 163);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(32, 32);
            this.button1.TabIndex = 7;
            this.button1.Text = "1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // NumericKeyPad_panel
            // 
            this.NumericKeyPad_panel.BackColor = System.Drawing.Color.Khaki;
            this.NumericKeyPad_panel.Controls.Add(this.buttonClear);
            this.NumericKeyPad_panel.Controls.Add(this.buttonF);
            this.NumericKeyPad_panel.Controls.Add(this.buttonE);
            this.NumericKeyPad_panel.Controls.Add(this.buttonD);
            this.NumericKeyPad_panel.Controls.Add(this.buttonC);
            this.NumericKeyPad_panel.Controls.Add(this.buttonB);
            this.NumericKeyPad_panel.Controls.Add(this.buttonA);
            this.NumericKeyPad_panel.Controls.Add(this.Forward_button);
            this.NumericKeyPad_panel.Controls.Add(this.button1);
            this.NumericKeyPad_panel.Controls.Add(this.button2);
            this.NumericKeyPad_panel.Controls.Add(this.button3);
            this.NumericKeyPad_panel.Controls.Add(this.UserEnteredValue_label);
            this.NumericKeyPad_panel.Controls.Add(this.button4);
            this.NumericKeyPad_panel.Controls.Add(this.button0);
            this.NumericKeyPad_panel.Controls.Add(this.button5);
            this.NumericKeyPad_panel.Controls.Add(this.button9);
            this.NumericKeyPad_panel.Controls.Add(this.button6);
            this.NumericKeyPad_panel.Controls.Add(this.button8);
            this.NumericKeyPad_panel.Controls.Add(this.button7);
            this.NumericKeyPad_panel.Location = new System.Drawing.Point(283, 5);
            this.NumericKeyPad_panel.Name = "NumericKeyPad_panel";
            this.NumericKeyPad_panel.Size = new System.Drawing.Size(170, 240);
            // 
            // buttonClear
            // 
            this.buttonClear.BackColor = System.Drawing.Color.LemonChiffon;
            this.buttonClear.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.buttonClear.Location = new System.Drawing.Point(64, 202);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(57, 32);
            this.buttonClear.TabIndex = 60;
            this.buttonClear.Text = "Clear";
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonF
            // 
            this.buttonF.BackColor = System.Drawing.Color.LemonChiffon;
            this.buttonF.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.buttonF.Location = new System.Drawing.Point(128, 124);
            this.buttonF.Name = "buttonF";
            this.buttonF.Size = new System.Drawing.Size(32, 32);
            this.buttonF.TabIndex = 59;
            this.buttonF.Text = "F";
            this.buttonF.Click += new System.EventHandler(this.buttonF_Click);
            // 
            // buttonE
            // 
            this.buttonE.BackColor = System.Drawing.Color.LemonChiffon;
            this.buttonE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.buttonE.Location = new System.Drawing.Point(128, 85);
            this.buttonE.Name = "buttonE";
            this.buttonE.Size = new System.Drawing.Size(32, 32);
            this.buttonE.TabIndex = 58;
            this.buttonE.Text = "E";
            this.buttonE.Click += new System.EventHandler(this.buttonE_Click);
            // 
            // buttonD
            // 
            this.buttonD.BackColor = System.Drawing.Color.LemonChiffon;
            this.buttonD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.buttonD.Location = new System.Drawing.Point(128, 46);
            this.buttonD.Name = "buttonD";
            this.buttonD.Size = new System.Drawing.Size(32, 32);
            this.buttonD.TabIndex = 57;
            this.buttonD.Text = "D";
            this.buttonD.Click += new System.EventHandler(this.buttonD_Click);
            // 
            // buttonC
            // 
            this.buttonC.BackColor = System.Drawing.Color.LemonChiffon;
            this.buttonC.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.buttonC.Location = new System.Drawing.Point(89, 46);
            this.buttonC.Name = "buttonC";
            this.buttonC.Size = new System.Drawing.Size(32, 32);
            this.buttonC.TabIndex = 56;
            this.buttonC.Text = "C";
            this.buttonC.Click += new System.EventHandler(this.buttonC_Click);
            // 
            // buttonB
            // 
            this.buttonB.BackColor = System.Drawing.Color.LemonChiffon;
            this.buttonB.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.buttonB.Location = new System.Drawing.Point(51, 46);
            this.buttonB.Name = "buttonB";
            this.buttonB.Size = new System.Drawing.Size(32, 32);
            this.buttonB.TabIndex = 55;
            this.buttonB.Text = "B";
            this.buttonB.Click += new System.EventHandler(this.buttonB_Click);
            // 
            // buttonA
            // 
            this.buttonA.BackColor = System.Drawing.Color.LemonChiffon;
            this.buttonA.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.buttonA.Location = new System.Drawing.Point(12, 46);
            this.buttonA.Name = "buttonA";
            this.buttonA.Size = new System.Drawing.Size(32, 32);
            this.buttonA.TabIndex = 54;
            this.buttonA.Text = "A";
            this.buttonA.Click += new System.EventHandler(this.buttonA_Click);
            // 
            // UserEnteredValue_label
            // 
            this.UserEnteredValue_label.BackColor = System.Drawing.Color.White;
            this.UserEnteredValue_label.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.UserEnteredValue_label.Location = new System.Drawing.Point(11, 8);
            this.UserEnteredValue_label.Name = "UserEnteredValue_label";
            this.UserEnteredValue_label.Size = new System.Drawing.Size(150, 30);
            this.UserEnteredValue_label.Text = "0000000000";
            this.UserEnteredValue_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // UserInstruction_EnterValue_TextBox
            // 
            this.UserInstruction_EnterValue_TextBox.BackColor = System.Drawing.Color.Ivory;
            this.UserInstruction_EnterValue_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.UserInstruction_EnterValue_TextBox.Location = new System.Drawing.Point(6, 138);
            this.UserInstruction_EnterValue_TextBox.Multiline = true;
            this.UserInstruction_EnterValue_TextBox.Name = "UserInstruction_EnterValue_TextBox";
            this.UserInstruction_EnterValue_TextBox.ReadOnly = true;
            this.UserInstruction_EnterValue_TextBox.Size = new System.Drawing.Size(204, 110);
            this.UserInstruction_EnterValue_TextBox.TabIndex = 56;
            this.UserInstruction_EnterValue_TextBox.TabStop = false;
            this.UserInstruction_EnterValue_TextBox.Text = "Significant material usage has been detected, please provide a material serial number from the package as shown.";
            // 
            // InvalidMaterialEntry_pictureBox
            // 
            this.InvalidMaterialEntry_pictureBox.Location = new System.Drawing.Point(103, 11);
            this.InvalidMaterialEntry_pictureBox.Name = "InvalidMaterialEntry_pictureBox";
            this.InvalidMaterialEntry_pictureBox.Size = new System.Drawing.Size(158, 96);
            // 
            // GracePeriod_textBox
            // 
            this.GracePeriod_textBox.BackColor = System.Drawing.Color.Ivory;
            this.GracePeriod_textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GracePeriod_textBox.Location = new System.Drawing.Point(19, 114);
            this.GracePeriod_textBox.Name = "GracePeriod_textBox";
            this.GracePeriod_textBox.ReadOnly = true;
            this.GracePeriod_textBox.Size = new System.Drawing.Size(219, 23);
            this.GracePeriod_textBox.TabIndex = 57;
            this.GracePeriod_textBox.Text = "(grace period)";
            // 
            // Cancel_iconClickable_UC
            // 
            this.Cancel_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Cancel_iconClickable_UC.DisabledImage = null;
            this.Cancel_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Cancel_iconClickable_UC.EnabledImage")));
            this.Cancel_iconClickable_UC.GrayscaleLevel = 3;
            this.Cancel_iconClickable_UC.IconName = "Cancel";
            this.Cancel_iconClickable_UC.IconNameVisible = true;
            this.Cancel_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Cancel_iconClickable_UC.Name = "Cancel_iconClickable_UC";
            this.Cancel_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Cancel_iconClickable_UC.TabIndex = 3;
            this.Cancel_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Cancel_iconClickable_UC.Click += new System.EventHandler(this.Cancel_iconClickable_UC_Click);
            // 
            // ApplyValue_iconClickable_UC
            // 
            this.ApplyValue_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ApplyValue_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ApplyValue_iconClickable_UC.DisabledImage = ((System.Drawing.Image)(resources.GetObject("ApplyValue_iconClickable_UC.DisabledImage")));
            this.ApplyValue_iconClickable_UC.Enabled = false;
            this.ApplyValue_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("ApplyValue_iconClickable_UC.EnabledImage")));
            this.ApplyValue_iconClickable_UC.GrayscaleLevel = 3;
            this.ApplyValue_iconClickable_UC.IconName = "Apply";
            this.ApplyValue_iconClickable_UC.IconNameVisible = true;
            this.ApplyValue_iconClickable_UC.Location = new System.Drawing.Point(214, 151);
            this.ApplyValue_iconClickable_UC.Name = "ApplyValue_iconClickable_UC";
            this.ApplyValue_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ApplyValue_iconClickable_UC.TabIndex = 1;
            this.ApplyValue_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ApplyValue_iconClickable_UC.Click += new System.EventHandler(this.Apply_iconClickable_UC_Click);
            // 
            // MaterialEntry_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(460, 251);
            this.ControlBox = false;
            this.Controls.Add(this.UserInstruction_EnterValue_TextBox);
            this.Controls.Add(this.GracePeriod_textBox);
            this.Controls.Add(this.Cancel_iconClickable_UC);
            this.Controls.Add(this.InvalidMaterialEntry_pictureBox);
            this.Controls.Add(this.ApplyValue_iconClickable_UC);
            this.Controls.Add(this.NumericKeyPad_panel);
            this.Controls.Add(this.ZalbefenAddress_label);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MaterialEntry_Form";
            this.Text = "Material Entry";
            this.Load += new System.EventHandler(this.MaterialEntry_Form_Load);
            this.NumericKeyPad_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Reasons for showing the prompt, where MER_SNisGood means no prompt is needed;
        /// IntepretRequestType can return every member except MER_RequestWithTimeRemaining.
        /// </summary>
        public enum MaterialEntryReason_t
        {
            MER_SNisGood,
            MER_InitialRequest,
            MER_RequestWithTimeRemaining,
            MER_ReenterBadValue,
            MER_ReenterWrongMaterialType,
            MER_ReenterDuplicateValue,
            MER_NoValueEnteredPrinterDisabled,
        };


    }
}
