using System;
using System.Windows.Forms;

using System.Drawing;

namespace EZPrinterCE
{
    public class PlateTrim_Form : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private IconClickable_UC Done_iconClickable48x48_UC;
        private System.Windows.Forms.Label MilsToTrim_label;
        private PlateStatusIcon48x48_UC Plate_plateStatusIcon48x48_UC;
        private ReadyStatus_48x48_UC readyStatus_48x48_UC1;
        private IconClickable_UC No_iconClickable_UC;
        private IconClickable_UC Yes_iconClickable_UC;
        private System.Windows.Forms.Label PlateTrimName_label;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private IconClickable_UC ActionStop_iconClickable_UC;
        private System.Windows.Forms.Timer UpdatePlateTrim_timer;
        private System.Windows.Forms.Label TopOfFoam_label;
        private Button TrimPlateMinus_button;
        private Button TrimPlatePlus_button;

        private string MilsToTrim_label_template = "Perform a {0}-mil trim of the plate?";

        private EZPstatus m_EZPstatus;

        private bool m_timerTickActive;
        private int m_reenableTimer;

        private uint m_MilsToTrim = 0;
        private uint m_MilsToTrimMin = 0;
        private uint m_MilsToTrimMax = 0;
        private uint m_MilsToTrimIncrement = 0;

        private bool m_ownedBySystemStateForm = false;

        public PlateTrim_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;

            // Initial update from hardwards.
            UpdateAllData();

            // Center this on parent form
            Point mainScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size mainScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            Location = new Point(mainScreenLocation.X + ((mainScreenSize.Width - Width) / 2),
                                 mainScreenLocation.Y + ((mainScreenSize.Height - Height) / 2));


            m_MilsToTrim = m_EZPstatus.GetPlateDevice().GetMilsToTrim();
            m_MilsToTrimMin = m_EZPstatus.GetPlateDevice().GetMilsToTrimMin();
            m_MilsToTrimMax = m_EZPstatus.GetPlateDevice().GetMilsToTrimMax();
            m_MilsToTrimIncrement = m_EZPstatus.GetPlateDevice().GetMilsToTrimIncrement();

            EnableTrimDepthButtons();

            MilsToTrim_label.Text = string.Format(MilsToTrim_label_template, m_MilsToTrim);
            TrimPlateMinus_button.Text = string.Format("-{0}", m_MilsToTrimIncrement);
            TrimPlatePlus_button.Text = string.Format("+{0}", m_MilsToTrimIncrement);
        }

        private void PlateTrim_Form_Load(object sender, EventArgs e)
        {
            // Stop Action button stays in same position as Cover Open
            ActionStop_iconClickable_UC.Location = OpenCover_iconClickable_UC.Location;
            ActionStop_iconClickable_UC.BringToFront();
            // Automatically hide it from view
            ActionStop_iconClickable_UC.Visible = false;

            // Start the screen update
            UpdatePlateTrim_timer.Enabled = true;
        }


        public void CloseOutForm()
        {
            // Stop the update first
            UpdatePlateTrim_timer.Enabled = false;

            Close();
            Dispose();
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        /// <summary>
        /// Handle Plate Trim enable and disable of trim depth adj buttons
        /// 
        /// </summary>
        private void EnableTrimDepthButtons()
        {
            TrimPlateMinus_button.Enabled = !(m_MilsToTrim <= m_MilsToTrimMin);
            TrimPlatePlus_button.Enabled = !(m_MilsToTrim >= m_MilsToTrimMax);
        }


        public void UpdateAllData()
        {
            SuspendLayout();

            PlateDevice plateDevice = m_EZPstatus.GetPlateDevice();
            PlateDevice.PlateState_t plateState = plateDevice.GetPlateState();

            Plate_plateStatusIcon48x48_UC.SetPlateStatus(plateState);

            string label = "Top of Foam (mils): " +
                           m_EZPstatus.GetTableDevice().GetTopOfFoamPosition_mils().ToString();

            if (TopOfFoam_label.Text != label)
                TopOfFoam_label.Text = label;


            bool stopAllActionAllowed;
            bool chamberdoorNotLowered = m_EZPstatus.GetSystemPlateTrimAllowed();

            // Put this near bottom so changes in previous lines could effect these conditions.
            if (m_reenableTimer <= 0)
            {
                Yes_iconClickable_UC.Enabled = chamberdoorNotLowered;
                No_iconClickable_UC.Enabled = chamberdoorNotLowered;
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();

                stopAllActionAllowed = m_EZPstatus.GetSystemStopJetActivityAllowed()
                                       || m_EZPstatus.GetTableDevice().GetTableInMotion()
                                       || m_EZPstatus.GetCutterVacuumDevices().GetCutterInUse()
                                       || (plateDevice.GetPlatePrepActive());

                ActionStop_iconClickable_UC.Enabled = stopAllActionAllowed;
                ActionStop_iconClickable_UC.Visible = ActionStop_iconClickable_UC.Enabled;
            }

            ResumeLayout();
        }

        // Update Screen Timer Tick
        private void UpdatePlateTrim_timer_Tick(object sender, EventArgs e)
        {
            if (IsDisposed)
            {
                // In some case, the dialog disappears and the timer keeps playing
                // without this check - this check cures that problem
                UpdatePlateTrim_timer.Enabled = false;
                return;
            }

            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                if (m_reenableTimer >= 0)
                {
                    m_reenableTimer--;
                }

                UpdateAllData();

                m_timerTickActive = false;
            }
        }


        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void PlateStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // Auto jump over when clicking plate state display
            if (m_EZPstatus.m_plateInfo_Form == null || m_EZPstatus.m_plateInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_plateInfo_Form = new PlateInfo_Form(m_EZPstatus);
                m_EZPstatus.m_plateInfo_Form.TopMost = false;

                m_EZPstatus.m_plateInfo_Form.Owner = this;
                m_EZPstatus.m_plateInfo_Form.OwnedBySystemStateForm = true;

                m_EZPstatus.m_plateInfo_Form.Show();

            }
            
            m_EZPstatus.m_plateInfo_Form.Focus();

            ResumeLayout();


        }

        private void Yes_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdPlateTrimCut(m_MilsToTrim);
            Yes_iconClickable_UC.Enabled = false;
            No_iconClickable_UC.Enabled = false;
            OpenCover_iconClickable_UC.Enabled = false;

            m_reenableTimer = 3;
        }

        private void No_iconClickable_UC_Click(object sender, EventArgs e)
        {
            Done_iconClickable_UC_Click(null, null);
        }

        private void ActionStop_iconClickable_UC_Click(object sender, EventArgs e)
        {
            ActionStop_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdStopAllAction();
            m_reenableTimer = 3;
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
            m_reenableTimer = 3;
        }

        private void TrimPlateMinus_button_Click(object sender, EventArgs e)
        {
            m_MilsToTrim -= m_MilsToTrimIncrement;

            if (m_MilsToTrim < m_MilsToTrimMin)
                m_MilsToTrim = m_MilsToTrimMin;

            EnableTrimDepthButtons();

            MilsToTrim_label.Text = string.Format(MilsToTrim_label_template, m_MilsToTrim);
        }

        private void TrimPlatePlus_button_Click(object sender, EventArgs e)
        {
            m_MilsToTrim += m_MilsToTrimIncrement;

            if (m_MilsToTrim > m_MilsToTrimMax)
                m_MilsToTrim = m_MilsToTrimMax;

            EnableTrimDepthButtons();

            MilsToTrim_label.Text = string.Format(MilsToTrim_label_template, m_MilsToTrim);
        }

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlateTrim_Form));
            MilsToTrim_label = new System.Windows.Forms.Label();
            PlateTrimName_label = new System.Windows.Forms.Label();
            UpdatePlateTrim_timer = new System.Windows.Forms.Timer();
            TopOfFoam_label = new System.Windows.Forms.Label();
            TrimPlateMinus_button = new System.Windows.Forms.Button();
            TrimPlatePlus_button = new System.Windows.Forms.Button();
            OpenCover_iconClickable_UC = new IconClickable_UC();
            ActionStop_iconClickable_UC = new IconClickable_UC();
            No_iconClickable_UC = new IconClickable_UC();
            Yes_iconClickable_UC = new IconClickable_UC();
            readyStatus_48x48_UC1 = new ReadyStatus_48x48_UC();
            Plate_plateStatusIcon48x48_UC = new PlateStatusIcon48x48_UC();
            Done_iconClickable48x48_UC = new IconClickable_UC();
            SuspendLayout();
            // 
            // MilsToTrim_label
            // 
            MilsToTrim_label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            MilsToTrim_label.Location = new Point(83, 129);
            MilsToTrim_label.Name = "MilsToTrim_label";
            MilsToTrim_label.Size = new Size(243, 20);
            MilsToTrim_label.Text = "Perform a 10-mil trim of the plate?";
            MilsToTrim_label.TextAlign = ContentAlignment.TopCenter;
            // 
            // PlateTrimName_label
            // 
            PlateTrimName_label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            PlateTrimName_label.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            PlateTrimName_label.Location = new Point(100, 14);
            PlateTrimName_label.Name = "PlateTrimName_label";
            PlateTrimName_label.Size = new Size(189, 20);
            PlateTrimName_label.Text = "Plate Foam Trim";
            PlateTrimName_label.TextAlign = ContentAlignment.TopCenter;
            // 
            // UpdatePlateTrim_timer
            // 
            UpdatePlateTrim_timer.Interval = 250;
            UpdatePlateTrim_timer.Tick += new EventHandler(UpdatePlateTrim_timer_Tick);
            // 
            // TopOfFoam_label
            // 
            TopOfFoam_label.Location = new Point(199, 88);
            TopOfFoam_label.Name = "TopOfFoam_label";
            TopOfFoam_label.Size = new Size(164, 20);
            TopOfFoam_label.Text = "Foam top (mils):";
            // 
            // TrimPlateMinus_button
            // 
            TrimPlateMinus_button.Location = new Point(332, 140);
            TrimPlateMinus_button.Name = "TrimPlateMinus_button";
            TrimPlateMinus_button.Size = new Size(30, 20);
            TrimPlateMinus_button.Text = "-2";
            TrimPlateMinus_button.Click += new EventHandler(TrimPlateMinus_button_Click);
            // 
            // TrimPlatePlus_button
            // 
            TrimPlatePlus_button.ForeColor = SystemColors.ControlText;
            TrimPlatePlus_button.Location = new Point(332, 111);
            TrimPlatePlus_button.Name = "TrimPlatePlus_button";
            TrimPlatePlus_button.Size = new Size(30, 20);
            TrimPlatePlus_button.Text = "+2";
            TrimPlatePlus_button.Click += new EventHandler(TrimPlatePlus_button_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            OpenCover_iconClickable_UC.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            OpenCover_iconClickable_UC.BackColor = Color.Ivory;
            OpenCover_iconClickable_UC.Enabled = false;
            OpenCover_iconClickable_UC.EnabledImage = (Image)resources.GetObject("OpenCover_iconClickable_UC.EnabledImage");
            OpenCover_iconClickable_UC.IconName = "Open";
            OpenCover_iconClickable_UC.IconNameVisible = true;
            OpenCover_iconClickable_UC.Location = new Point(19, 152);
            OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            OpenCover_iconClickable_UC.Size = new Size(64, 64);
            OpenCover_iconClickable_UC.TransparentColor = Color.White;
            OpenCover_iconClickable_UC.Click += new EventHandler(OpenCover_iconClickable_UC_Click);
            // 
            // ActionStop_iconClickable_UC
            // 
            ActionStop_iconClickable_UC.BackColor = Color.Ivory;
            ActionStop_iconClickable_UC.EnabledImage = (Image)resources.GetObject("ActionStop_iconClickable_UC.EnabledImage");
            ActionStop_iconClickable_UC.IconName = "Stop";
            ActionStop_iconClickable_UC.IconNameVisible = true;
            ActionStop_iconClickable_UC.Location = new Point(12, 124);
            ActionStop_iconClickable_UC.Name = "ActionStop_iconClickable_UC";
            ActionStop_iconClickable_UC.Size = new Size(64, 64);
            ActionStop_iconClickable_UC.TransparentColor = Color.White;
            ActionStop_iconClickable_UC.Visible = false;
            ActionStop_iconClickable_UC.Click += new EventHandler(ActionStop_iconClickable_UC_Click);
            // 
            // No_iconClickable_UC
            // 
            No_iconClickable_UC.Anchor = AnchorStyles.Bottom;
            No_iconClickable_UC.BackColor = Color.Ivory;
            No_iconClickable_UC.EnabledImage = (Image)resources.GetObject("No_iconClickable_UC.EnabledImage");
            No_iconClickable_UC.IconName = "No";
            No_iconClickable_UC.IconNameVisible = true;
            No_iconClickable_UC.Location = new Point(214, 152);
            No_iconClickable_UC.Name = "No_iconClickable_UC";
            No_iconClickable_UC.Size = new Size(64, 64);
            No_iconClickable_UC.TransparentColor = Color.White;
            No_iconClickable_UC.Click += new EventHandler(No_iconClickable_UC_Click);
            // 
            // Yes_iconClickable_UC
            // 
            Yes_iconClickable_UC.Anchor = AnchorStyles.Bottom;
            Yes_iconClickable_UC.BackColor = Color.Ivory;
            Yes_iconClickable_UC.EnabledImage = (Image)resources.GetObject("Yes_iconClickable_UC.EnabledImage");
            Yes_iconClickable_UC.IconName = "Yes";
            Yes_iconClickable_UC.IconNameVisible = true;
            Yes_iconClickable_UC.Location = new Point(128, 152);
            Yes_iconClickable_UC.Name = "Yes_iconClickable_UC";
            Yes_iconClickable_UC.Size = new Size(64, 64);
            Yes_iconClickable_UC.TransparentColor = Color.White;
            Yes_iconClickable_UC.Click += new EventHandler(Yes_iconClickable_UC_Click);
            // 
            // readyStatus_48x48_UC1
            // 
            readyStatus_48x48_UC1.BackColor = Color.Ivory;
            readyStatus_48x48_UC1.Location = new Point(128, 44);
            readyStatus_48x48_UC1.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            readyStatus_48x48_UC1.Name = "readyStatus_48x48_UC1";
            readyStatus_48x48_UC1.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.PlateTrimCutIcon;
            readyStatus_48x48_UC1.SetBackColor = Color.Ivory;
            readyStatus_48x48_UC1.Size = new Size(64, 64);
            readyStatus_48x48_UC1.StatusText = null;
            readyStatus_48x48_UC1.StatusTextAuto = false;
            readyStatus_48x48_UC1.TransparentColor = Color.White;
            // 
            // Plate_plateStatusIcon48x48_UC
            // 
            Plate_plateStatusIcon48x48_UC.BackColor = Color.Ivory;
            Plate_plateStatusIcon48x48_UC.Location = new Point(332, 8);
            Plate_plateStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            Plate_plateStatusIcon48x48_UC.Name = "Plate_plateStatusIcon48x48_UC";
            Plate_plateStatusIcon48x48_UC.PlateStatus = PlateStatusIcon48x48_UC.PlateStatus_t.PlateBRASATECLogo;
            Plate_plateStatusIcon48x48_UC.SetBackColor = Color.Ivory;
            Plate_plateStatusIcon48x48_UC.Size = new Size(48, 48);
            Plate_plateStatusIcon48x48_UC.TransparentColor = Color.White;
            Plate_plateStatusIcon48x48_UC.Click += new EventHandler(PlateStatusIcon48x48_UC_Click);
            // 
            // Done_iconClickable48x48_UC
            // 
            Done_iconClickable48x48_UC.BackColor = Color.Ivory;
            Done_iconClickable48x48_UC.EnabledImage = (Image)resources.GetObject("Done_iconClickable48x48_UC.EnabledImage");
            Done_iconClickable48x48_UC.IconName = "Done";
            Done_iconClickable48x48_UC.IconNameVisible = true;
            Done_iconClickable48x48_UC.Location = new Point(5, 10);
            Done_iconClickable48x48_UC.Name = "Done_iconClickable48x48_UC";
            Done_iconClickable48x48_UC.Size = new Size(64, 64);
            Done_iconClickable48x48_UC.TransparentColor = Color.White;
            Done_iconClickable48x48_UC.Click += new EventHandler(Done_iconClickable_UC_Click);
            // 
            // PlateTrim_Form
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Ivory;
            ClientSize = new Size(387, 231);
            ControlBox = false;
            Controls.Add(TrimPlatePlus_button);
            Controls.Add(TrimPlateMinus_button);
            Controls.Add(TopOfFoam_label);
            Controls.Add(OpenCover_iconClickable_UC);
            Controls.Add(ActionStop_iconClickable_UC);
            Controls.Add(PlateTrimName_label);
            Controls.Add(No_iconClickable_UC);
            Controls.Add(Yes_iconClickable_UC);
            Controls.Add(readyStatus_48x48_UC1);
            Controls.Add(Plate_plateStatusIcon48x48_UC);
            Controls.Add(MilsToTrim_label);
            Controls.Add(Done_iconClickable48x48_UC);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PlateTrim_Form";
            Text = "Plate Trim";
            Load += new EventHandler(PlateTrim_Form_Load);
            ResumeLayout(false);
        }

    }
}
