namespace EZPrinterCE
{
    partial class AboutSystem_Form
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutSystem_Form));
            this.ZalbefenAddress_label = new System.Windows.Forms.Label();
            this.About_HeaterRevTitle_label = new System.Windows.Forms.Label();
            this.About_HeatersRev_label = new System.Windows.Forms.Label();
            this.About_ControlBdMfgDate_label = new System.Windows.Forms.Label();
            this.About_ControlBdMfgDateTitle_label = new System.Windows.Forms.Label();
            this.About_PLDrevTitle_label = new System.Windows.Forms.Label();
            this.About_ControlBdRev_label = new System.Windows.Forms.Label();
            this.About_ControlBdRevTitle_label = new System.Windows.Forms.Label();
            this.About_ControlBdSN_label = new System.Windows.Forms.Label();
            this.About_ControlBd1SNtitle_label = new System.Windows.Forms.Label();
            this.Home_BackPlaneSNtitle_label = new System.Windows.Forms.Label();
            this.About_BackplaneSN_label = new System.Windows.Forms.Label();
            this.Home_BackPlaneRev_label = new System.Windows.Forms.Label();
            this.About_BackplaneRev_label = new System.Windows.Forms.Label();
            this.About_BackplaneMfgDate_label = new System.Windows.Forms.Label();
            this.About_BackplaneMfgDateTitle_label = new System.Windows.Forms.Label();
            this.AboutSoftware_panel = new System.Windows.Forms.Panel();
            this.About_GuiProtVer_label = new System.Windows.Forms.Label();
            this.About_CtlProtVer_label = new System.Windows.Forms.Label();
            this.AboutDriverSwVer_label = new System.Windows.Forms.Label();
            this.About_GUIdate_label = new System.Windows.Forms.Label();
            this.AboutControlSwVer_label = new System.Windows.Forms.Label();
            this.AboutGUISwDate_label = new System.Windows.Forms.Label();
            this.About_ControlSWver_label = new System.Windows.Forms.Label();
            this.AboutControlSwDate_label = new System.Windows.Forms.Label();
            this.About_ControlSWdate_label = new System.Windows.Forms.Label();
            this.AboutGUISwVer_label = new System.Windows.Forms.Label();
            this.AboutDriverSwDate_label = new System.Windows.Forms.Label();
            this.About_GUISWver_label = new System.Windows.Forms.Label();
            this.About_DriverSWdate_label = new System.Windows.Forms.Label();
            this.About_DriverSWver_label = new System.Windows.Forms.Label();
            this.AboutMiscellaneous_panel = new System.Windows.Forms.Panel();
            this.About_cameraRev_label = new System.Windows.Forms.Label();
            this.About_cameraRevTitle_label = new System.Windows.Forms.Label();
            this.About_MDSrev_label = new System.Windows.Forms.Label();
            this.About_MDSrevTitle_label = new System.Windows.Forms.Label();
            this.About_PLDrev_label = new System.Windows.Forms.Label();
            this.About_PrinterSN_label = new System.Windows.Forms.Label();
            this.About_PrinterModel_label = new System.Windows.Forms.Label();
            this.AboutModel_label = new System.Windows.Forms.Label();
            this.AboutHardware_panel = new System.Windows.Forms.Panel();
            this.IPAddressValue_label = new System.Windows.Forms.Label();
            this.IPAddressName_label = new System.Windows.Forms.Label();
            this.About_PrinterOpHours_label = new System.Windows.Forms.Label();
            this.About_PrinterOpHoursTitle_label = new System.Windows.Forms.Label();
            this.About_PrinterMfgDate_label = new System.Windows.Forms.Label();
            this.About_PrinterMfgDateTitle_label = new System.Windows.Forms.Label();
            this.AboutSerialNo_label = new System.Windows.Forms.Label();
            this.ZalbefenName_pictureBox = new System.Windows.Forms.PictureBox();
            this.MelraviaLogo_pictureBox = new System.Windows.Forms.PictureBox();
            this.GoBack_iconClickable48x48_UC = new EZPrinterCE.IconClickable_UC();
            this.label4 = new System.Windows.Forms.Label();
            this.AboutSoftware_panel.SuspendLayout();
            this.AboutMiscellaneous_panel.SuspendLayout();
            this.AboutHardware_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ZalbefenAddress_label
            // 
            this.ZalbefenAddress_label.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ZalbefenAddress_label.Location = new System.Drawing.Point(337, -237);
            this.ZalbefenAddress_label.Name = "ZalbefenAddress_label";
            this.ZalbefenAddress_label.Size = new System.Drawing.Size(198, 45);
            this.ZalbefenAddress_label.Text = "Example Printers, Inc.\r\n100 Example Street\r\nSpringfield, XX 00000, USA";
            // 
            // About_HeaterRevTitle_label
            // 
            this.About_HeaterRevTitle_label.BackColor = System.Drawing.Color.Ivory;
            this.About_HeaterRevTitle_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_HeaterRevTitle_label.Location = new System.Drawing.Point(26, 36);
            this.About_HeaterRevTitle_label.Name = "About_HeaterRevTitle_label";
            this.About_HeaterRevTitle_label.Size = new System.Drawing.Size(88, 20);
            this.About_HeaterRevTitle_label.Text = "Htrs rev:";
            // 
            // About_HeatersRev_label
            // 
            this.About_HeatersRev_label.BackColor = System.Drawing.Color.Ivory;
            this.About_HeatersRev_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_HeatersRev_label.Location = new System.Drawing.Point(114, 36);
            this.About_HeatersRev_label.Name = "About_HeatersRev_label";
            this.About_HeatersRev_label.Size = new System.Drawing.Size(30, 20);
            this.About_HeatersRev_label.Text = "##";
            // 
            // About_ControlBdMfgDate_label
            // 
            this.About_ControlBdMfgDate_label.BackColor = System.Drawing.Color.Ivory;
            this.About_ControlBdMfgDate_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_ControlBdMfgDate_label.Location = new System.Drawing.Point(317, 20);
            this.About_ControlBdMfgDate_label.Name = "About_ControlBdMfgDate_label";
            this.About_ControlBdMfgDate_label.Size = new System.Drawing.Size(80, 20);
            this.About_ControlBdMfgDate_label.Text = "6/18/2010";
            // 
            // About_ControlBdMfgDateTitle_label
            // 
            this.About_ControlBdMfgDateTitle_label.BackColor = System.Drawing.Color.Ivory;
            this.About_ControlBdMfgDateTitle_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_ControlBdMfgDateTitle_label.Location = new System.Drawing.Point(254, 20);
            this.About_ControlBdMfgDateTitle_label.Name = "About_ControlBdMfgDateTitle_label";
            this.About_ControlBdMfgDateTitle_label.Size = new System.Drawing.Size(61, 20);
            this.About_ControlBdMfgDateTitle_label.Text = "Mfg date:";
            // 
            // About_PLDrevTitle_label
            // 
            this.About_PLDrevTitle_label.BackColor = System.Drawing.Color.Ivory;
            this.About_PLDrevTitle_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_PLDrevTitle_label.Location = new System.Drawing.Point(156, 36);
            this.About_PLDrevTitle_label.Name = "About_PLDrevTitle_label";
            this.About_PLDrevTitle_label.Size = new System.Drawing.Size(60, 20);
            this.About_PLDrevTitle_label.Text = "PLD rev:";
            // 
            // About_ControlBdRev_label
            // 
            this.About_ControlBdRev_label.BackColor = System.Drawing.Color.Ivory;
            this.About_ControlBdRev_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_ControlBdRev_label.Location = new System.Drawing.Point(210, 20);
            this.About_ControlBdRev_label.Name = "About_ControlBdRev_label";
            this.About_ControlBdRev_label.Size = new System.Drawing.Size(24, 20);
            this.About_ControlBdRev_label.Text = "##";
            this.About_ControlBdRev_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // About_ControlBdRevTitle_label
            // 
            this.About_ControlBdRevTitle_label.BackColor = System.Drawing.Color.Ivory;
            this.About_ControlBdRevTitle_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_ControlBdRevTitle_label.Location = new System.Drawing.Point(156, 20);
            this.About_ControlBdRevTitle_label.Name = "About_ControlBdRevTitle_label";
            this.About_ControlBdRevTitle_label.Size = new System.Drawing.Size(60, 20);
            this.About_ControlBdRevTitle_label.Text = "Board rev:";
            // 
            // About_ControlBdSN_label
            // 
            this.About_ControlBdSN_label.BackColor = System.Drawing.Color.Ivory;
            this.About_ControlBdSN_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_ControlBdSN_label.Location = new System.Drawing.Point(114, 20);
            this.About_ControlBdSN_label.Name = "About_ControlBdSN_label";
            this.About_ControlBdSN_label.Size = new System.Drawing.Size(43, 20);
            this.About_ControlBdSN_label.Text = "5678";
            // 
            // About_ControlBd1SNtitle_label
            // 
            this.About_ControlBd1SNtitle_label.BackColor = System.Drawing.Color.Ivory;
            this.About_ControlBd1SNtitle_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_ControlBd1SNtitle_label.Location = new System.Drawing.Point(26, 20);
            this.About_ControlBd1SNtitle_label.Name = "About_ControlBd1SNtitle_label";
            this.About_ControlBd1SNtitle_label.Size = new System.Drawing.Size(88, 20);
            this.About_ControlBd1SNtitle_label.Text = "Ctrl Board  S/N:";
            // 
            // Home_BackPlaneSNtitle_label
            // 
            this.Home_BackPlaneSNtitle_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Home_BackPlaneSNtitle_label.Location = new System.Drawing.Point(26, 3);
            this.Home_BackPlaneSNtitle_label.Name = "Home_BackPlaneSNtitle_label";
            this.Home_BackPlaneSNtitle_label.Size = new System.Drawing.Size(88, 20);
            this.Home_BackPlaneSNtitle_label.Text = "BackPlane  S/N:";
            // 
            // About_BackplaneSN_label
            // 
            this.About_BackplaneSN_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_BackplaneSN_label.Location = new System.Drawing.Point(114, 3);
            this.About_BackplaneSN_label.Name = "About_BackplaneSN_label";
            this.About_BackplaneSN_label.Size = new System.Drawing.Size(43, 20);
            this.About_BackplaneSN_label.Text = "1234";
            // 
            // Home_BackPlaneRev_label
            // 
            this.Home_BackPlaneRev_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Home_BackPlaneRev_label.Location = new System.Drawing.Point(156, 3);
            this.Home_BackPlaneRev_label.Name = "Home_BackPlaneRev_label";
            this.Home_BackPlaneRev_label.Size = new System.Drawing.Size(60, 20);
            this.Home_BackPlaneRev_label.Text = "Board rev:";
            // 
            // About_BackplaneRev_label
            // 
            this.About_BackplaneRev_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_BackplaneRev_label.Location = new System.Drawing.Point(210, 3);
            this.About_BackplaneRev_label.Name = "About_BackplaneRev_label";
            this.About_BackplaneRev_label.Size = new System.Drawing.Size(24, 20);
            this.About_BackplaneRev_label.Text = "##";
            this.About_BackplaneRev_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // About_BackplaneMfgDate_label
            // 
            this.About_BackplaneMfgDate_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_BackplaneMfgDate_label.Location = new System.Drawing.Point(317, 3);
            this.About_BackplaneMfgDate_label.Name = "About_BackplaneMfgDate_label";
            this.About_BackplaneMfgDate_label.Size = new System.Drawing.Size(80, 20);
            this.About_BackplaneMfgDate_label.Text = "6/18/2010";
            // 
            // About_BackplaneMfgDateTitle_label
            // 
            this.About_BackplaneMfgDateTitle_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_BackplaneMfgDateTitle_label.Location = new System.Drawing.Point(254, 3);
            this.About_BackplaneMfgDateTitle_label.Name = "About_BackplaneMfgDateTitle_label";
            this.About_BackplaneMfgDateTitle_label.Size = new System.Drawing.Size(61, 20);
            this.About_BackplaneMfgDateTitle_label.Text = "Mfg date:";
            // 
            // AboutSoftware_panel
            // 
            this.AboutSoftware_panel.BackColor = System.Drawing.Color.Ivory;
            this.AboutSoftware_panel.Controls.Add(this.About_GuiProtVer_label);
            this.AboutSoftware_panel.Controls.Add(this.About_CtlProtVer_label);
            this.AboutSoftware_panel.Controls.Add(this.AboutDriverSwVer_label);
            this.AboutSoftware_panel.Controls.Add(this.About_GUIdate_label);
            this.AboutSoftware_panel.Controls.Add(this.AboutControlSwVer_label);
            this.AboutSoftware_panel.Controls.Add(this.AboutGUISwDate_label);
            this.AboutSoftware_panel.Controls.Add(this.About_ControlSWver_label);
            this.AboutSoftware_panel.Controls.Add(this.AboutControlSwDate_label);
            this.AboutSoftware_panel.Controls.Add(this.About_ControlSWdate_label);
            this.AboutSoftware_panel.Controls.Add(this.AboutGUISwVer_label);
            this.AboutSoftware_panel.Controls.Add(this.AboutDriverSwDate_label);
            this.AboutSoftware_panel.Controls.Add(this.About_GUISWver_label);
            this.AboutSoftware_panel.Controls.Add(this.About_DriverSWdate_label);
            this.AboutSoftware_panel.Controls.Add(this.About_DriverSWver_label);
            this.AboutSoftware_panel.Location = new System.Drawing.Point(3, 126);
            this.AboutSoftware_panel.Name = "AboutSoftware_panel";
            this.AboutSoftware_panel.Size = new System.Drawing.Size(466, 60);
            // 
            // About_GuiProtVer_label
            // 
            this.About_GuiProtVer_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_GuiProtVer_label.Location = new System.Drawing.Point(380, 20);
            this.About_GuiProtVer_label.Name = "About_GuiProtVer_label";
            this.About_GuiProtVer_label.Size = new System.Drawing.Size(60, 20);
            this.About_GuiProtVer_label.Text = "GCP: 000";
            // 
            // About_CtlProtVer_label
            // 
            this.About_CtlProtVer_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_CtlProtVer_label.Location = new System.Drawing.Point(380, 3);
            this.About_CtlProtVer_label.Name = "About_CtlProtVer_label";
            this.About_CtlProtVer_label.Size = new System.Drawing.Size(60, 20);
            this.About_CtlProtVer_label.Text = "GCP: 000";
            // 
            // AboutDriverSwVer_label
            // 
            this.AboutDriverSwVer_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.AboutDriverSwVer_label.Location = new System.Drawing.Point(29, 37);
            this.AboutDriverSwVer_label.Name = "AboutDriverSwVer_label";
            this.AboutDriverSwVer_label.Size = new System.Drawing.Size(117, 20);
            this.AboutDriverSwVer_label.Text = "Driver Software ver:";
            // 
            // About_GUIdate_label
            // 
            this.About_GUIdate_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_GUIdate_label.Location = new System.Drawing.Point(305, 20);
            this.About_GUIdate_label.Name = "About_GUIdate_label";
            this.About_GUIdate_label.Size = new System.Drawing.Size(65, 20);
            this.About_GUIdate_label.Text = "6/18/2010";
            // 
            // AboutControlSwVer_label
            // 
            this.AboutControlSwVer_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.AboutControlSwVer_label.Location = new System.Drawing.Point(29, 3);
            this.AboutControlSwVer_label.Name = "AboutControlSwVer_label";
            this.AboutControlSwVer_label.Size = new System.Drawing.Size(117, 20);
            this.AboutControlSwVer_label.Text = "Control Software ver:";
            // 
            // AboutGUISwDate_label
            // 
            this.AboutGUISwDate_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.AboutGUISwDate_label.Location = new System.Drawing.Point(258, 20);
            this.AboutGUISwDate_label.Name = "AboutGUISwDate_label";
            this.AboutGUISwDate_label.Size = new System.Drawing.Size(41, 20);
            this.AboutGUISwDate_label.Text = "date:";
            // 
            // About_ControlSWver_label
            // 
            this.About_ControlSWver_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_ControlSWver_label.Location = new System.Drawing.Point(150, 3);
            this.About_ControlSWver_label.Name = "About_ControlSWver_label";
            this.About_ControlSWver_label.Size = new System.Drawing.Size(101, 20);
            this.About_ControlSWver_label.Text = "000.000.000.000";
            // 
            // AboutControlSwDate_label
            // 
            this.AboutControlSwDate_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.AboutControlSwDate_label.Location = new System.Drawing.Point(258, 3);
            this.AboutControlSwDate_label.Name = "AboutControlSwDate_label";
            this.AboutControlSwDate_label.Size = new System.Drawing.Size(41, 20);
            this.AboutControlSwDate_label.Text = "date:";
            // 
            // About_ControlSWdate_label
            // 
            this.About_ControlSWdate_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_ControlSWdate_label.Location = new System.Drawing.Point(305, 2);
            this.About_ControlSWdate_label.Name = "About_ControlSWdate_label";
            this.About_ControlSWdate_label.Size = new System.Drawing.Size(65, 20);
            this.About_ControlSWdate_label.Text = "6/18/2010";
            // 
            // AboutGUISwVer_label
            // 
            this.AboutGUISwVer_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.AboutGUISwVer_label.Location = new System.Drawing.Point(29, 20);
            this.AboutGUISwVer_label.Name = "AboutGUISwVer_label";
            this.AboutGUISwVer_label.Size = new System.Drawing.Size(117, 20);
            this.AboutGUISwVer_label.Text = "GUI Software ver:";
            // 
            // AboutDriverSwDate_label
            // 
            this.AboutDriverSwDate_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.AboutDriverSwDate_label.Location = new System.Drawing.Point(258, 37);
            this.AboutDriverSwDate_label.Name = "AboutDriverSwDate_label";
            this.AboutDriverSwDate_label.Size = new System.Drawing.Size(41, 20);
            this.AboutDriverSwDate_label.Text = "date:";
            // 
            // About_GUISWver_label
            // 
            this.About_GUISWver_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_GUISWver_label.Location = new System.Drawing.Point(150, 20);
            this.About_GUISWver_label.Name = "About_GUISWver_label";
            this.About_GUISWver_label.Size = new System.Drawing.Size(101, 20);
            this.About_GUISWver_label.Text = "000.000.000.000";
            // 
            // About_DriverSWdate_label
            // 
            this.About_DriverSWdate_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_DriverSWdate_label.Location = new System.Drawing.Point(305, 37);
            this.About_DriverSWdate_label.Name = "About_DriverSWdate_label";
            this.About_DriverSWdate_label.Size = new System.Drawing.Size(65, 20);
            this.About_DriverSWdate_label.Text = "6/18/2010";
            // 
            // About_DriverSWver_label
            // 
            this.About_DriverSWver_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_DriverSWver_label.Location = new System.Drawing.Point(150, 37);
            this.About_DriverSWver_label.Name = "About_DriverSWver_label";
            this.About_DriverSWver_label.Size = new System.Drawing.Size(101, 20);
            this.About_DriverSWver_label.Text = "000.000.000.000";
            // 
            // AboutMiscellaneous_panel
            // 
            this.AboutMiscellaneous_panel.BackColor = System.Drawing.Color.Ivory;
            this.AboutMiscellaneous_panel.Controls.Add(this.About_cameraRev_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.About_cameraRevTitle_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.About_MDSrev_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.About_MDSrevTitle_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.About_BackplaneRev_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.About_PLDrev_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.About_PLDrevTitle_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.About_HeatersRev_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.About_HeaterRevTitle_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.Home_BackPlaneSNtitle_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.About_ControlBdMfgDate_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.About_BackplaneSN_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.Home_BackPlaneRev_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.About_ControlBdMfgDateTitle_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.About_BackplaneMfgDate_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.About_ControlBdRev_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.About_BackplaneMfgDateTitle_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.About_ControlBdRevTitle_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.About_ControlBd1SNtitle_label);
            this.AboutMiscellaneous_panel.Controls.Add(this.About_ControlBdSN_label);
            this.AboutMiscellaneous_panel.Location = new System.Drawing.Point(1, 189);
            this.AboutMiscellaneous_panel.Name = "AboutMiscellaneous_panel";
            this.AboutMiscellaneous_panel.Size = new System.Drawing.Size(474, 58);
            // 
            // About_cameraRev_label
            // 
            this.About_cameraRev_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_cameraRev_label.Location = new System.Drawing.Point(426, 36);
            this.About_cameraRev_label.Name = "About_cameraRev_label";
            this.About_cameraRev_label.Size = new System.Drawing.Size(24, 20);
            this.About_cameraRev_label.Text = "##";
            // 
            // About_cameraRevTitle_label
            // 
            this.About_cameraRevTitle_label.BackColor = System.Drawing.Color.Ivory;
            this.About_cameraRevTitle_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_cameraRevTitle_label.Location = new System.Drawing.Point(353, 36);
            this.About_cameraRevTitle_label.Name = "About_cameraRevTitle_label";
            this.About_cameraRevTitle_label.Size = new System.Drawing.Size(67, 20);
            this.About_cameraRevTitle_label.Text = "Camera rev:";
            // 
            // About_MDSrev_label
            // 
            this.About_MDSrev_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_MDSrev_label.Location = new System.Drawing.Point(317, 36);
            this.About_MDSrev_label.Name = "About_MDSrev_label";
            this.About_MDSrev_label.Size = new System.Drawing.Size(30, 20);
            this.About_MDSrev_label.Text = "##";
            // 
            // About_MDSrevTitle_label
            // 
            this.About_MDSrevTitle_label.BackColor = System.Drawing.Color.Ivory;
            this.About_MDSrevTitle_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_MDSrevTitle_label.Location = new System.Drawing.Point(254, 36);
            this.About_MDSrevTitle_label.Name = "About_MDSrevTitle_label";
            this.About_MDSrevTitle_label.Size = new System.Drawing.Size(61, 20);
            this.About_MDSrevTitle_label.Text = "MDS rev:";
            // 
            // About_PLDrev_label
            // 
            this.About_PLDrev_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_PLDrev_label.Location = new System.Drawing.Point(210, 36);
            this.About_PLDrev_label.Name = "About_PLDrev_label";
            this.About_PLDrev_label.Size = new System.Drawing.Size(24, 20);
            this.About_PLDrev_label.Text = "##";
            this.About_PLDrev_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // About_PrinterSN_label
            // 
            this.About_PrinterSN_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_PrinterSN_label.Location = new System.Drawing.Point(225, 5);
            this.About_PrinterSN_label.Name = "About_PrinterSN_label";
            this.About_PrinterSN_label.Size = new System.Drawing.Size(50, 16);
            this.About_PrinterSN_label.Text = "1004";
            // 
            // About_PrinterModel_label
            // 
            this.About_PrinterModel_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_PrinterModel_label.Location = new System.Drawing.Point(63, 5);
            this.About_PrinterModel_label.Name = "About_PrinterModel_label";
            this.About_PrinterModel_label.Size = new System.Drawing.Size(80, 16);
            this.About_PrinterModel_label.Text = "3Ztouch-1";
            // 
            // AboutModel_label
            // 
            this.AboutModel_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.AboutModel_label.Location = new System.Drawing.Point(18, 5);
            this.AboutModel_label.Name = "AboutModel_label";
            this.AboutModel_label.Size = new System.Drawing.Size(45, 16);
            this.AboutModel_label.Text = "Model:";
            // 
            // AboutHardware_panel
            // 
            this.AboutHardware_panel.BackColor = System.Drawing.Color.Ivory;
            this.AboutHardware_panel.Controls.Add(this.IPAddressValue_label);
            this.AboutHardware_panel.Controls.Add(this.IPAddressName_label);
            this.AboutHardware_panel.Controls.Add(this.About_PrinterOpHours_label);
            this.AboutHardware_panel.Controls.Add(this.About_PrinterOpHoursTitle_label);
            this.AboutHardware_panel.Controls.Add(this.About_PrinterMfgDate_label);
            this.AboutHardware_panel.Controls.Add(this.About_PrinterMfgDateTitle_label);
            this.AboutHardware_panel.Controls.Add(this.AboutSerialNo_label);
            this.AboutHardware_panel.Controls.Add(this.AboutModel_label);
            this.AboutHardware_panel.Controls.Add(this.About_PrinterModel_label);
            this.AboutHardware_panel.Controls.Add(this.About_PrinterSN_label);
            this.AboutHardware_panel.Location = new System.Drawing.Point(96, 67);
            this.AboutHardware_panel.Name = "AboutHardware_panel";
            this.AboutHardware_panel.Size = new System.Drawing.Size(283, 58);
            // 
            // IPAddressValue_label
            // 
            this.IPAddressValue_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.IPAddressValue_label.Location = new System.Drawing.Point(105, 38);
            this.IPAddressValue_label.Name = "IPAddressValue_label";
            this.IPAddressValue_label.Size = new System.Drawing.Size(163, 16);
            this.IPAddressValue_label.Text = "192.168.168.104";
            this.IPAddressValue_label.Visible = false;
            // 
            // IPAddressName_label
            // 
            this.IPAddressName_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.IPAddressName_label.Location = new System.Drawing.Point(22, 38);
            this.IPAddressName_label.Name = "IPAddressName_label";
            this.IPAddressName_label.Size = new System.Drawing.Size(77, 16);
            this.IPAddressName_label.Text = "IP Address:";
            this.IPAddressName_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.IPAddressName_label.Visible = false;
            // 
            // About_PrinterOpHours_label
            // 
            this.About_PrinterOpHours_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_PrinterOpHours_label.Location = new System.Drawing.Point(225, 21);
            this.About_PrinterOpHours_label.Name = "About_PrinterOpHours_label";
            this.About_PrinterOpHours_label.Size = new System.Drawing.Size(50, 16);
            this.About_PrinterOpHours_label.Text = "0";
            // 
            // About_PrinterOpHoursTitle_label
            // 
            this.About_PrinterOpHoursTitle_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_PrinterOpHoursTitle_label.Location = new System.Drawing.Point(165, 21);
            this.About_PrinterOpHoursTitle_label.Name = "About_PrinterOpHoursTitle_label";
            this.About_PrinterOpHoursTitle_label.Size = new System.Drawing.Size(55, 16);
            this.About_PrinterOpHoursTitle_label.Text = "Op hours:";
            // 
            // About_PrinterMfgDate_label
            // 
            this.About_PrinterMfgDate_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_PrinterMfgDate_label.Location = new System.Drawing.Point(74, 21);
            this.About_PrinterMfgDate_label.Name = "About_PrinterMfgDate_label";
            this.About_PrinterMfgDate_label.Size = new System.Drawing.Size(70, 16);
            this.About_PrinterMfgDate_label.Text = "12/25/2012";
            // 
            // About_PrinterMfgDateTitle_label
            // 
            this.About_PrinterMfgDateTitle_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.About_PrinterMfgDateTitle_label.Location = new System.Drawing.Point(19, 21);
            this.About_PrinterMfgDateTitle_label.Name = "About_PrinterMfgDateTitle_label";
            this.About_PrinterMfgDateTitle_label.Size = new System.Drawing.Size(55, 16);
            this.About_PrinterMfgDateTitle_label.Text = "Mfg date:";
            // 
            // AboutSerialNo_label
            // 
            this.AboutSerialNo_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.AboutSerialNo_label.Location = new System.Drawing.Point(165, 5);
            this.AboutSerialNo_label.Name = "AboutSerialNo_label";
            this.AboutSerialNo_label.Size = new System.Drawing.Size(60, 16);
            this.AboutSerialNo_label.Text = "Serial No:";
            // 
            // ZalbefenName_pictureBox
            // 
            this.ZalbefenName_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ZalbefenName_pictureBox.Image")));
            this.ZalbefenName_pictureBox.Location = new System.Drawing.Point(154, 11);
            this.ZalbefenName_pictureBox.Name = "ZalbefenName_pictureBox";
            this.ZalbefenName_pictureBox.Size = new System.Drawing.Size(168, 50);
            // 
            // MelraviaLogo_pictureBox
            // 
            this.MelraviaLogo_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("MelraviaLogo_pictureBox.Image")));
            this.MelraviaLogo_pictureBox.Location = new System.Drawing.Point(385, 11);
            this.MelraviaLogo_pictureBox.Name = "MelraviaLogo_pictureBox";
            this.MelraviaLogo_pictureBox.Size = new System.Drawing.Size(67, 56);
            // 
            // GoBack_iconClickable48x48_UC
            // 
            this.GoBack_iconClickable48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.GoBack_iconClickable48x48_UC.DisabledImage = null;
            this.GoBack_iconClickable48x48_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.GoPrevious_48x48;
            this.GoBack_iconClickable48x48_UC.GrayscaleLevel = 3;
            this.GoBack_iconClickable48x48_UC.IconName = "Back";
            this.GoBack_iconClickable48x48_UC.IconNameVisible = true;
            this.GoBack_iconClickable48x48_UC.Location = new System.Drawing.Point(5, 10);
            this.GoBack_iconClickable48x48_UC.Name = "GoBack_iconClickable48x48_UC";
            this.GoBack_iconClickable48x48_UC.Size = new System.Drawing.Size(64, 64);
            this.GoBack_iconClickable48x48_UC.TabIndex = 7;
            this.GoBack_iconClickable48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.GoBack_iconClickable48x48_UC.Click += new System.EventHandler(this.GoBack_iconClickable_UC_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Ivory;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(266, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 20);
            this.label4.Text = "PLD rev:";
            // 
            // AboutSystem_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(474, 249);
            this.ControlBox = false;
            this.Controls.Add(this.MelraviaLogo_pictureBox);
            this.Controls.Add(this.ZalbefenName_pictureBox);
            this.Controls.Add(this.GoBack_iconClickable48x48_UC);
            this.Controls.Add(this.ZalbefenAddress_label);
            this.Controls.Add(this.AboutHardware_panel);
            this.Controls.Add(this.AboutSoftware_panel);
            this.Controls.Add(this.AboutMiscellaneous_panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutSystem_Form";
            this.Text = "About";
            this.Load += new System.EventHandler(this.AboutSystem_Form_Load);
            this.Closed += new System.EventHandler(this.AboutSystem_Form_Closed);
            this.AboutSoftware_panel.ResumeLayout(false);
            this.AboutMiscellaneous_panel.ResumeLayout(false);
            this.AboutHardware_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label ZalbefenAddress_label;
        private System.Windows.Forms.Label About_HeaterRevTitle_label;
        private System.Windows.Forms.Label About_HeatersRev_label;
        private System.Windows.Forms.Label About_ControlBdMfgDate_label;
        private System.Windows.Forms.Label About_ControlBdMfgDateTitle_label;
        private System.Windows.Forms.Label About_PLDrevTitle_label;
        private System.Windows.Forms.Label About_ControlBdRev_label;
        private System.Windows.Forms.Label About_ControlBdRevTitle_label;
        private System.Windows.Forms.Label About_ControlBdSN_label;
        private System.Windows.Forms.Label About_ControlBd1SNtitle_label;
        private System.Windows.Forms.Label Home_BackPlaneSNtitle_label;
        private System.Windows.Forms.Label About_BackplaneSN_label;
        private System.Windows.Forms.Label Home_BackPlaneRev_label;
        private System.Windows.Forms.Label About_BackplaneRev_label;
        private System.Windows.Forms.Label About_BackplaneMfgDate_label;
        private System.Windows.Forms.Label About_BackplaneMfgDateTitle_label;
        private System.Windows.Forms.Panel AboutSoftware_panel;
        private System.Windows.Forms.Label AboutDriverSwVer_label;
        private System.Windows.Forms.Label About_GUIdate_label;
        private System.Windows.Forms.Label AboutControlSwVer_label;
        private System.Windows.Forms.Label AboutGUISwDate_label;
        private System.Windows.Forms.Label About_ControlSWver_label;
        private System.Windows.Forms.Label AboutControlSwDate_label;
        private System.Windows.Forms.Label About_ControlSWdate_label;
        private System.Windows.Forms.Label AboutGUISwVer_label;
        private System.Windows.Forms.Label AboutDriverSwDate_label;
        private System.Windows.Forms.Label About_GUISWver_label;
        private System.Windows.Forms.Label About_DriverSWdate_label;
        private System.Windows.Forms.Label About_DriverSWver_label;
        private System.Windows.Forms.Panel AboutMiscellaneous_panel;
        private System.Windows.Forms.Label About_PrinterSN_label;
        private System.Windows.Forms.Label About_PrinterModel_label;
        private System.Windows.Forms.Label AboutModel_label;
        private System.Windows.Forms.Panel AboutHardware_panel;
        private System.Windows.Forms.Label AboutSerialNo_label;
        private IconClickable_UC GoBack_iconClickable48x48_UC;
        private System.Windows.Forms.PictureBox ZalbefenName_pictureBox;
        private System.Windows.Forms.Label About_PLDrev_label;
        private System.Windows.Forms.PictureBox MelraviaLogo_pictureBox;
        private System.Windows.Forms.Label About_PrinterMfgDate_label;
        private System.Windows.Forms.Label About_PrinterMfgDateTitle_label;
        private System.Windows.Forms.Label About_PrinterOpHoursTitle_label;
        private System.Windows.Forms.Label About_PrinterOpHours_label;
        private System.Windows.Forms.Label IPAddressValue_label;
        private System.Windows.Forms.Label IPAddressName_label;
        private System.Windows.Forms.Label About_cameraRev_label;
        private System.Windows.Forms.Label About_cameraRevTitle_label;
        private System.Windows.Forms.Label About_MDSrev_label;
        private System.Windows.Forms.Label About_MDSrevTitle_label;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label About_CtlProtVer_label;
        private System.Windows.Forms.Label About_GuiProtVer_label;
    }
}
