using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    public class TankInfo_Form : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TankDevice_UC Build_TankDevice_UC;
        private TankDevice_UC Support_TankDevice_UC;
        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Timer TankInfoUpdate_timer;
        private Label LastAddedDateBuild_label;
        private Label LastAddedCodeBuild_label;
        private Label LastAddedCodeSupport_label;
        private Label LastAddedDateSupport_label;
        private Panel separator_panel;
        private Label LastAddedBrandSupport_label;
        private Label LastAddedBrandBuild_label;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private System.Windows.Forms.PictureBox TankInfo_pictureBox;
        private FilterDevice_UC FilterInfo_UC;

        /// <summary>
        /// The EZPstatus, use only in core functions and GUI
        /// </summary>
        private EZPstatus m_EZPstatus;

        /// <summary>
        /// The Tank Devices
        /// </summary>
        private TankDevices m_tankDevices;


        private bool m_timerTickActive;
        private int m_updateTimerMultipleHitCount;

        private uint m_tankDirtyDataCount;



        private bool m_ownedBySystemStateForm;
        private TankMaintenance_Form m_tankMaintenance_Form;
        private TankFilterInfo_Form m_filterInfoForm;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TankInfo_Form));
            this.TankInfoUpdate_timer = new System.Windows.Forms.Timer();
            this.LastAddedDateBuild_label = new System.Windows.Forms.Label();
            this.LastAddedCodeBuild_label = new System.Windows.Forms.Label();
            this.LastAddedCodeSupport_label = new System.Windows.Forms.Label();
            this.LastAddedDateSupport_label = new System.Windows.Forms.Label();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.LastAddedBrandSupport_label = new System.Windows.Forms.Label();
            this.LastAddedBrandBuild_label = new System.Windows.Forms.Label();
            this.TankInfo_pictureBox = new System.Windows.Forms.PictureBox();
            this.FilterInfo_UC = new EZPrinterCE.FilterDevice_UC();
            this.OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Support_TankDevice_UC = new EZPrinterCE.TankDevice_UC();
            this.Build_TankDevice_UC = new EZPrinterCE.TankDevice_UC();
            this.SuspendLayout();
            // 
            // TankInfoUpdate_timer
            // 
            this.TankInfoUpdate_timer.Interval = 5000;
            this.TankInfoUpdate_timer.Tick += new System.EventHandler(this.TankInfoUpdate_timer_Tick);
            // 
            // LastAddedDateBuild_label
            // 
            this.LastAddedDateBuild_label.Location = new System.Drawing.Point(315, 70);
            this.LastAddedDateBuild_label.Name = "LastAddedDateBuild_label";
            this.LastAddedDateBuild_label.Size = new System.Drawing.Size(70, 20);
            this.LastAddedDateBuild_label.Text = "10-06-18";
            this.LastAddedDateBuild_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LastAddedCodeBuild_label
            // 
            this.LastAddedCodeBuild_label.Location = new System.Drawing.Point(303, 116);
            this.LastAddedCodeBuild_label.Name = "LastAddedCodeBuild_label";
            this.LastAddedCodeBuild_label.Size = new System.Drawing.Size(90, 20);
            this.LastAddedCodeBuild_label.Text = "123-456-789";
            this.LastAddedCodeBuild_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LastAddedCodeSupport_label
            // 
            this.LastAddedCodeSupport_label.Location = new System.Drawing.Point(47, 116);
            this.LastAddedCodeSupport_label.Name = "LastAddedCodeSupport_label";
            this.LastAddedCodeSupport_label.Size = new System.Drawing.Size(90, 20);
            this.LastAddedCodeSupport_label.Text = "123-456-789";
            this.LastAddedCodeSupport_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LastAddedDateSupport_label
            // 
            this.LastAddedDateSupport_label.Location = new System.Drawing.Point(69, 70);
            this.LastAddedDateSupport_label.Name = "LastAddedDateSupport_label";
            this.LastAddedDateSupport_label.Size = new System.Drawing.Size(70, 20);
            this.LastAddedDateSupport_label.Text = "10-06-18";
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 155);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(364, 2);
            // 
            // LastAddedBrandSupport_label
            // 
            this.LastAddedBrandSupport_label.Location = new System.Drawing.Point(47, 93);
            this.LastAddedBrandSupport_label.Name = "LastAddedBrandSupport_label";
            this.LastAddedBrandSupport_label.Size = new System.Drawing.Size(90, 20);
            this.LastAddedBrandSupport_label.Text = "3Z-Support";
            this.LastAddedBrandSupport_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LastAddedBrandBuild_label
            // 
            this.LastAddedBrandBuild_label.Location = new System.Drawing.Point(303, 93);
            this.LastAddedBrandBuild_label.Name = "LastAddedBrandBuild_label";
            this.LastAddedBrandBuild_label.Size = new System.Drawing.Size(90, 20);
            this.LastAddedBrandBuild_label.Text = "3Z-Model";
            this.LastAddedBrandBuild_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TankInfo_pictureBox
            // 
            this.TankInfo_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("TankInfo_pictureBox.Image")));
            this.TankInfo_pictureBox.Location = new System.Drawing.Point(141, 22);
            this.TankInfo_pictureBox.Name = "TankInfo_pictureBox";
            this.TankInfo_pictureBox.Size = new System.Drawing.Size(158, 96);
            // 
            // FilterInfo_UC
            // 
            this.FilterInfo_UC.BackColor = System.Drawing.Color.Ivory;
            this.FilterInfo_UC.Location = new System.Drawing.Point(296, 158);
            this.FilterInfo_UC.Name = "FilterInfo_UC";
            this.FilterInfo_UC.Size = new System.Drawing.Size(68, 84);
            this.FilterInfo_UC.TabIndex = 22;
            this.FilterInfo_UC.Click += new System.EventHandler(this.FilterInfo_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
            this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 178);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 3;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 10;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // Support_TankDevice_UC
            // 
            this.Support_TankDevice_UC.BackColor = System.Drawing.Color.Ivory;
            this.Support_TankDevice_UC.DeviceName = "Support";
            this.Support_TankDevice_UC.DeviceNameVisible = true;
            this.Support_TankDevice_UC.Location = new System.Drawing.Point(110, 162);
            this.Support_TankDevice_UC.MaterialKind = EZPrinterCE.MaterialKind_t.SupportMaterial;
            this.Support_TankDevice_UC.Name = "Support_TankDevice_UC";
            this.Support_TankDevice_UC.Size = new System.Drawing.Size(72, 80);
            this.Support_TankDevice_UC.StatusIcon = EZPrinterCE.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.Support_TankDevice_UC.TabIndex = 11;
            this.Support_TankDevice_UC.TankLevel = EZPrinterCE.TankDevices.MaterialLevel_t.LevelOK;
            this.Support_TankDevice_UC.Click += new System.EventHandler(this.Support_TankDevice_UC_Click);
            // 
            // Build_TankDevice_UC
            // 
            this.Build_TankDevice_UC.BackColor = System.Drawing.Color.Ivory;
            this.Build_TankDevice_UC.DeviceName = "Build";
            this.Build_TankDevice_UC.DeviceNameVisible = true;
            this.Build_TankDevice_UC.Location = new System.Drawing.Point(199, 162);
            this.Build_TankDevice_UC.MaterialKind = EZPrinterCE.MaterialKind_t.BuildMaterial;
            this.Build_TankDevice_UC.Name = "Build_TankDevice_UC";
            this.Build_TankDevice_UC.Size = new System.Drawing.Size(72, 80);
            this.Build_TankDevice_UC.StatusIcon = EZPrinterCE.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.Build_TankDevice_UC.TabIndex = 12;
            this.Build_TankDevice_UC.TankLevel = EZPrinterCE.TankDevices.MaterialLevel_t.LevelOK;
            this.Build_TankDevice_UC.Click += new System.EventHandler(this.Build_TankDevice_UC_Click);
            // 
            // TankInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(398, 245);
            this.ControlBox = false;
            this.Controls.Add(this.FilterInfo_UC);
            this.Controls.Add(this.TankInfo_pictureBox);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.LastAddedBrandSupport_label);
            this.Controls.Add(this.LastAddedBrandBuild_label);
            this.Controls.Add(this.LastAddedCodeSupport_label);
            this.Controls.Add(this.LastAddedDateSupport_label);
            this.Controls.Add(this.LastAddedCodeBuild_label);
            this.Controls.Add(this.LastAddedDateBuild_label);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.Support_TankDevice_UC);
            this.Controls.Add(this.Build_TankDevice_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TankInfo_Form";
            this.Text = "Tank Material Information";
            this.Load += new System.EventHandler(this.TankInfo_Form_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public TankInfo_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            Point LTloc = m_EZPstatus.GetPrimaryScreenLocation();
            Size LTsize = m_EZPstatus.GetPrimaryScreenSize();

            // centering
            Location = new Point(LTloc.X + (LTsize.Width - this.Width)/2, LTloc.Y + (LTsize.Height - this.Height)/2);
        }




        private void TankInfo_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();

            m_tankDevices = m_EZPstatus.GetTankDevices();

            Build_TankDevice_UC.StatusIcon = MiniStatus_UC.MiniStatus_t.StatusNone;
            Support_TankDevice_UC.StatusIcon = MiniStatus_UC.MiniStatus_t.StatusNone;

            this.BringToFront();

            LastAddedDateBuild_label.Visible = LastAddedDateSupport_label.Visible
                    =  LastAddedBrandBuild_label.Visible = LastAddedBrandSupport_label.Visible
                    = LastAddedCodeBuild_label.Visible = LastAddedCodeSupport_label.Visible
                    = m_tankDevices.GetMaterialBarcodesSupported();

            UpdateAllData();
            TankInfoUpdate_timer.Enabled = true;
            this.ResumeLayout();
        }


        public bool OwnedBySystemStateForm { get { return m_ownedBySystemStateForm; } set { m_ownedBySystemStateForm = value; } }


        private void CloseOutForm()
        {
            TankInfoUpdate_timer.Enabled = false;
            this.Close();
            base.Dispose();
        }

        private void UpdateAllData()
        {            
            Build_TankDevice_UC.DeviceSetBGcolor();
            Build_TankDevice_UC.TankLevel = m_tankDevices.BuildTank.GetMaterialLevel();

            Support_TankDevice_UC.DeviceSetBGcolor();
            Support_TankDevice_UC.TankLevel = m_tankDevices.SupportTank.GetMaterialLevel();

            // Material ID bar codes supported
            if (m_tankDevices.GetMaterialBarcodesSupported())
            {
                LastAddedDateBuild_label.Text = m_tankDevices.BuildTank.GetMaterialAddedDate();
                LastAddedDateSupport_label.Text = m_tankDevices.SupportTank.GetMaterialAddedDate();

                LastAddedBrandBuild_label.Text = m_tankDevices.BuildTank.GetMaterialAddedBrandStr();
                LastAddedBrandSupport_label.Text = m_tankDevices.SupportTank.GetMaterialAddedBrandStr();

                LastAddedCodeBuild_label.Text = m_tankDevices.BuildTank.GetMaterialAddedBarcode();
                LastAddedCodeSupport_label.Text = m_tankDevices.SupportTank.GetMaterialAddedBarcode();
            }
            OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();

            FilterInfo_UC.StatusIcon = m_tankDevices.GetFilterReplacementDue() ? MiniStatus_UC.MiniStatus_t.StatusError : MiniStatus_UC.MiniStatus_t.StatusOK;

        }


        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void TankInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            if (this.IsDisposed)
            {
                TankInfoUpdate_timer.Enabled = false;
                return;
            }

            if (m_timerTickActive == false)
            {
                m_timerTickActive = true;

                if (m_tankDevices.GetDirtyData(ref m_tankDirtyDataCount) == true)
                {
                    UpdateAllData();
                }

                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount += 1;
            }
        }

        private void ShowTankMaintenanceForm(TankDevices.TankDeviceDescriptor whichTankDevice)
        {
            this.SuspendLayout();
            if (m_tankMaintenance_Form == null || m_tankMaintenance_Form.IsDisposed)
            {
                m_tankMaintenance_Form = new TankMaintenance_Form(m_EZPstatus, whichTankDevice);
                m_tankMaintenance_Form.TopMost = false; // by default MDIchild forms are topmost -> can't deactivate them 
                m_tankMaintenance_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();

                m_tankMaintenance_Form.StartPosition = FormStartPosition.Manual;
                m_tankMaintenance_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_tankMaintenance_Form.Location = new System.Drawing.Point(Location.X + (Size.Width -  m_tankMaintenance_Form.Size.Width) / 2 + 0, Location.Y + (Size.Height -  m_tankMaintenance_Form.Size.Height) / 2 + 15);

                m_tankMaintenance_Form.Show();
            }

            m_tankMaintenance_Form.Focus();
            this.ResumeLayout();
        }

        private void Support_TankDevice_UC_Click(object sender, EventArgs e)
        {
            ShowTankMaintenanceForm(m_tankDevices.SupportTank);
        }

        private void Build_TankDevice_UC_Click(object sender, EventArgs e)
        {
            ShowTankMaintenanceForm(m_tankDevices.BuildTank);
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false; // so that the system has the chance to pick it up
            m_EZPstatus.CmdCoverOpen();
        }

        private void FilterInfo_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (m_filterInfoForm == null || m_filterInfoForm.IsDisposed)
            {
                m_filterInfoForm = new TankFilterInfo_Form(m_EZPstatus);
                m_filterInfoForm.TopMost = false; // by default MDIchild forms are topmost -> can't deactivate them 
                m_filterInfoForm.MdiParent = EZPGUI_MDIContainer.GetMdiParent();

                m_filterInfoForm.StartPosition = FormStartPosition.Manual;
                m_filterInfoForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_filterInfoForm.Location = new System.Drawing.Point(Location.X + (Size.Width - m_filterInfoForm.Size.Width) / 2 + 0, Location.Y + (Size.Height - m_filterInfoForm.Size.Height) / 2 + 15);

                m_filterInfoForm.Show();
            }

            m_filterInfoForm.Focus();
            this.ResumeLayout();

        }

    }
}
