using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    public class PrintheadCalibration_Form : Form
    {
        //***************************
        // Optional codes for jet status
        //***************************
        const int c_NoImage = -1;               // No image
        const int c_JetStatusUnknown = 0;       // Unknown
        const int c_AllIsWell = 1;              // All is well!
        const int c_JetTestPassedBld = 2;       // Jet tests passed (the build one)
        const int c_JetTestPassedSpt = 3;       // Jet tests passed (the support one)
        const int c_JetTestFailedBld = 4;       // Jet tests failed (the build one)
        const int c_JetTestFailedSpt = 5;       // Jet tests failed (the support one)
        const int c_JetRecover = 6;             // Need to recover a jet
        const int c_UserReplaceCap = 7;         // User error -- replace cap

        const int c_JetFault = c_NoImage;               // Jet fault
        const int c_UserReplaceJet = c_NoImage;         // Need jet replacement
        const int c_JetPurgeActive = c_NoImage;         // Jet purge active
        const int c_JetFirePurgeActive = c_NoImage;     // Jet fire purge active
        const int c_JetWipeActive = c_NoImage;          // Jet wipe active
        const int c_JetTestActive = c_NoImage;          // Jet test active

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label JetExplanation_label;

        private System.Windows.Forms.Panel separator_panel;

        //---------------------
        // Dynamic dirty bits
        //---------------------

        private EZPstatus m_EZPstatus;
        private JetDevices m_jetDevices;
        private JetKind_t m_selectedJet;
        private bool m_formUsingHibernate;
        private bool m_timerTickActive;                     // Protects from concurrent execution of the UpdateData_timer event
        private UInt32 m_updateTimerMultipleHitCount;       // How many times the timer caused concurrent execution of the UpdateData_timer event
        private UInt32 m_jetDirtyDataCount;                 // Keep track of any changes in the engines
        private UInt32 m_jetCalJetMemoryDirtyDataCount;     // Keep track of any changes in the jet calibration
        private bool m_ownedBySystemStateForm;
        private bool m_hibernating;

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
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintheadCalibration_Form));
            this.JetExplanation_label = new System.Windows.Forms.Label();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.UpdatePrintheadCalibration_timer = new System.Windows.Forms.Timer();
            this.JetActionsBuild_panel = new System.Windows.Forms.Panel();
            this.JetActionsSupport_panel = new System.Windows.Forms.Panel();
            this.JetInfoSupport_panel = new System.Windows.Forms.Panel();
            this.SptJet_pictureBox = new System.Windows.Forms.PictureBox();
            this.SptJetOpHours_label = new System.Windows.Forms.Label();
            this.SptJetLowVolVoltages_label = new System.Windows.Forms.Label();
            this.SptJetSN_label = new System.Windows.Forms.Label();
            this.SptJetHighVolVoltages_label = new System.Windows.Forms.Label();
            this.JetInfoBuild_panel = new System.Windows.Forms.Panel();
            this.BldJetOpHours_label = new System.Windows.Forms.Label();
            this.BldJetLowVolVoltages_label = new System.Windows.Forms.Label();
            this.BldJetSN_label = new System.Windows.Forms.Label();
            this.BldJet_pictureBox = new System.Windows.Forms.PictureBox();
            this.BldJetHighVolVoltages_label = new System.Windows.Forms.Label();
            this.MoreInfo_iconClickable_UC = new IconClickable_UC();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.JetActionStop_iconClickable_UC = new IconClickable_UC();
            this.Jet_PrintheadStatusIcon48x48_UC = new PrintheadStatusIcon48x48_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.SupportJetCSmartCal_iconClickable_UC = new IconClickable_UC();
            this.SupportJetMultiTest_iconClickable_UC = new IconClickable_UC();
            this.SupportJetTest_iconClickable_UC = new IconClickable_UC();
            this.SupportJetCalOffset_iconClickable_UC = new IconClickable_UC();
            this.SupportJetCalHighVol_iconClickable_UC = new IconClickable_UC();
            this.SupportJetCalLowVol_iconClickable_UC = new IconClickable_UC();
            this.BuildJetCSmartCal_iconClickable_UC = new IconClickable_UC();
            this.BuildJetMultiTest_iconClickable_UC = new IconClickable_UC();
            this.BuildJetCalOffset_iconClickable_UC = new IconClickable_UC();
            this.BuildJetTest_iconClickable_UC = new IconClickable_UC();
            this.BuildJetCalHighVol_iconClickable_UC = new IconClickable_UC();
            this.BuildJetCalLowVol_iconClickable_UC = new IconClickable_UC();
            this.JetActionsBuild_panel.SuspendLayout();
            this.JetActionsSupport_panel.SuspendLayout();
            this.JetInfoSupport_panel.SuspendLayout();
            this.JetInfoBuild_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // JetExplanation_label
            // 
            this.JetExplanation_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.JetExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.JetExplanation_label.Location = new System.Drawing.Point(75, 64);
            this.JetExplanation_label.Name = "JetExplanation_label";
            this.JetExplanation_label.Size = new System.Drawing.Size(355, 18);
            this.JetExplanation_label.Text = "printhead status";
            this.JetExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(25, 83);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(395, 2);
            // 
            // UpdatePrintheadCalibration_timer
            // 
            this.UpdatePrintheadCalibration_timer.Interval = 250;
            this.UpdatePrintheadCalibration_timer.Tick += new System.EventHandler(this.UpdatePrintheadCalibration_timer_Tick);
            // 
            // JetActionsBuild_panel
            // 
            this.JetActionsBuild_panel.BackColor = System.Drawing.Color.Ivory;
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetCSmartCal_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetMultiTest_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetCalOffset_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetTest_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetCalHighVol_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetCalLowVol_iconClickable_UC);
            this.JetActionsBuild_panel.Location = new System.Drawing.Point(131, 90);
            this.JetActionsBuild_panel.Name = "JetActionsBuild_panel";
            this.JetActionsBuild_panel.Size = new System.Drawing.Size(265, 143);
            this.JetActionsBuild_panel.Visible = false;
            // 
            // JetActionsSupport_panel
            // 
            this.JetActionsSupport_panel.BackColor = System.Drawing.Color.Ivory;
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetCSmartCal_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetMultiTest_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetTest_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetCalOffset_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetCalHighVol_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetCalLowVol_iconClickable_UC);
            this.JetActionsSupport_panel.Location = new System.Drawing.Point(90, 90);
            this.JetActionsSupport_panel.Name = "JetActionsSupport_panel";
            this.JetActionsSupport_panel.Size = new System.Drawing.Size(265, 143);
            this.JetActionsSupport_panel.Visible = false;
            // 
            // JetInfoSupport_panel
            // 
            this.JetInfoSupport_panel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.JetInfoSupport_panel.BackColor = System.Drawing.Color.Ivory;
            this.JetInfoSupport_panel.Controls.Add(this.SptJet_pictureBox);
            this.JetInfoSupport_panel.Controls.Add(this.SptJetOpHours_label);
            this.JetInfoSupport_panel.Controls.Add(this.SptJetLowVolVoltages_label);
            this.JetInfoSupport_panel.Controls.Add(this.SptJetSN_label);
            this.JetInfoSupport_panel.Controls.Add(this.SptJetHighVolVoltages_label);
            this.JetInfoSupport_panel.Location = new System.Drawing.Point(103, 5);
            this.JetInfoSupport_panel.Name = "JetInfoSupport_panel";
            this.JetInfoSupport_panel.Size = new System.Drawing.Size(260, 52);
            this.JetInfoSupport_panel.Visible = false;
            // 
            // SptJet_pictureBox
            // 
            this.SptJet_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("SptJet_pictureBox.Image")));
            this.SptJet_pictureBox.Location = new System.Drawing.Point(8, 11);
            this.SptJet_pictureBox.Name = "SptJet_pictureBox";
            this.SptJet_pictureBox.Size = new System.Drawing.Size(32, 32);
            // 
            // SptJetOpHours_label
            // 
            this.SptJetOpHours_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SptJetOpHours_label.Location = new System.Drawing.Point(53, 35);
            this.SptJetOpHours_label.Name = "SptJetOpHours_label";
            this.SptJetOpHours_label.Size = new System.Drawing.Size(200, 14);
            this.SptJetOpHours_label.Text = "Op Hrs:";
            // 
            // SptJetLowVolVoltages_label
            // 
            this.SptJetLowVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SptJetLowVolVoltages_label.Location = new System.Drawing.Point(53, 21);
            this.SptJetLowVolVoltages_label.Name = "SptJetLowVolVoltages_label";
            this.SptJetLowVolVoltages_label.Size = new System.Drawing.Size(115, 14);
            this.SptJetLowVolVoltages_label.Text = "L --.-v (--.-/ --.-)";
            this.SptJetLowVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SptJetSN_label
            // 
            this.SptJetSN_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SptJetSN_label.Location = new System.Drawing.Point(170, 7);
            this.SptJetSN_label.Name = "SptJetSN_label";
            this.SptJetSN_label.Size = new System.Drawing.Size(85, 14);
            this.SptJetSN_label.Text = "sn E2#####P";
            this.SptJetSN_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SptJetHighVolVoltages_label
            // 
            this.SptJetHighVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SptJetHighVolVoltages_label.Location = new System.Drawing.Point(53, 7);
            this.SptJetHighVolVoltages_label.Name = "SptJetHighVolVoltages_label";
            this.SptJetHighVolVoltages_label.Size = new System.Drawing.Size(115, 14);
            this.SptJetHighVolVoltages_label.Text = "H --.-v (--.-/ --.-)";
            this.SptJetHighVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // JetInfoBuild_panel
            // 
            this.JetInfoBuild_panel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.JetInfoBuild_panel.BackColor = System.Drawing.Color.Ivory;
            this.JetInfoBuild_panel.Controls.Add(this.BldJetOpHours_label);
            this.JetInfoBuild_panel.Controls.Add(this.BldJetLowVolVoltages_label);
            this.JetInfoBuild_panel.Controls.Add(this.BldJetSN_label);
            this.JetInfoBuild_panel.Controls.Add(this.BldJet_pictureBox);
            this.JetInfoBuild_panel.Controls.Add(this.BldJetHighVolVoltages_label);
            this.JetInfoBuild_panel.Location = new System.Drawing.Point(125, 25);
            this.JetInfoBuild_panel.Name = "JetInfoBuild_panel";
            this.JetInfoBuild_panel.Size = new System.Drawing.Size(260, 52);
            this.JetInfoBuild_panel.Visible = false;
            // 
            // BldJetOpHours_label
            // 
            this.BldJetOpHours_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BldJetOpHours_label.Location = new System.Drawing.Point(53, 35);
            this.BldJetOpHours_label.Name = "BldJetOpHours_label";
            this.BldJetOpHours_label.Size = new System.Drawing.Size(200, 14);
            this.BldJetOpHours_label.Text = "Op Hrs:";
            // 
            // BldJetLowVolVoltages_label
            // 
            this.BldJetLowVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BldJetLowVolVoltages_label.Location = new System.Drawing.Point(53, 21);
            this.BldJetLowVolVoltages_label.Name = "BldJetLowVolVoltages_label";
            this.BldJetLowVolVoltages_label.Size = new System.Drawing.Size(115, 14);
            this.BldJetLowVolVoltages_label.Text = "L --.-v (--.-/ --.-)";
            this.BldJetLowVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BldJetSN_label
            // 
            this.BldJetSN_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BldJetSN_label.Location = new System.Drawing.Point(170, 7);
            this.BldJetSN_label.Name = "BldJetSN_label";
            this.BldJetSN_label.Size = new System.Drawing.Size(85, 14);
            this.BldJetSN_label.Text = "sn E1#####P";
            this.BldJetSN_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BldJet_pictureBox
            // 
            this.BldJet_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("BldJet_pictureBox.Image")));
            this.BldJet_pictureBox.Location = new System.Drawing.Point(8, 11);
            this.BldJet_pictureBox.Name = "BldJet_pictureBox";
            this.BldJet_pictureBox.Size = new System.Drawing.Size(32, 32);
            // 
            // BldJetHighVolVoltages_label
            // 
            this.BldJetHighVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.BldJetHighVolVoltages_label.Location = new System.Drawing.Point(53, 7);
            this.BldJetHighVolVoltages_label.Name = "BldJetHighVolVoltages_label";
            this.BldJetHighVolVoltages_label.Size = new System.Drawing.Size(115, 14);
            this.BldJetHighVolVoltages_label.Text = "H --.-v (--.-/ --.-)";
            this.BldJetHighVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // MoreInfo_iconClickable_UC
            // 
            this.MoreInfo_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.MoreInfo_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.MoreInfo_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("MoreInfo_iconClickable_UC.EnabledImage")));
            this.MoreInfo_iconClickable_UC.IconName = "More";
            this.MoreInfo_iconClickable_UC.IconNameVisible = true;
            this.MoreInfo_iconClickable_UC.Location = new System.Drawing.Point(371, 169);
            this.MoreInfo_iconClickable_UC.Name = "MoreInfo_iconClickable_UC";
            this.MoreInfo_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.MoreInfo_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.MoreInfo_iconClickable_UC.Click += new System.EventHandler(this.MoreInfo_iconClickable_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 163);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // JetActionStop_iconClickable_UC
            // 
            this.JetActionStop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.JetActionStop_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("JetActionStop_iconClickable_UC.EnabledImage")));
            this.JetActionStop_iconClickable_UC.IconName = "Stop";
            this.JetActionStop_iconClickable_UC.IconNameVisible = true;
            this.JetActionStop_iconClickable_UC.Location = new System.Drawing.Point(7, 140);
            this.JetActionStop_iconClickable_UC.Name = "JetActionStop_iconClickable_UC";
            this.JetActionStop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.JetActionStop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.JetActionStop_iconClickable_UC.Visible = false;
            this.JetActionStop_iconClickable_UC.Click += new System.EventHandler(this.JetActionStop_iconClickable_UC_Click);
            // 
            // Jet_PrintheadStatusIcon48x48_UC
            // 
            this.Jet_PrintheadStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.Jet_PrintheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Jet_PrintheadStatusIcon48x48_UC.IconName = "Printhd";
            this.Jet_PrintheadStatusIcon48x48_UC.Location = new System.Drawing.Point(385, 10);
            this.Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.UnspecifiedMaterial;
            this.Jet_PrintheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.Jet_PrintheadStatusIcon48x48_UC.Name = "Jet_PrintheadStatusIcon48x48_UC";
            this.Jet_PrintheadStatusIcon48x48_UC.PrintheadStatus = PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
            this.Jet_PrintheadStatusIcon48x48_UC.PrintheadTest = PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestUnknown;
            this.Jet_PrintheadStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Jet_PrintheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Jet_PrintheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Jet_PrintheadStatusIcon48x48_UC.Click += new System.EventHandler(this.Jet_PrintheadStatusIcon48x48_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // SupportJetCSmartCal_iconClickable_UC
            // 
            this.SupportJetCSmartCal_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetCSmartCal_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetCSmartCal_iconClickable_UC.EnabledImage")));
            this.SupportJetCSmartCal_iconClickable_UC.IconName = "Smart Cal";
            this.SupportJetCSmartCal_iconClickable_UC.IconNameVisible = true;
            this.SupportJetCSmartCal_iconClickable_UC.Location = new System.Drawing.Point(181, 3);
            this.SupportJetCSmartCal_iconClickable_UC.Name = "SupportJetCSmartCal_iconClickable_UC";
            this.SupportJetCSmartCal_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetCSmartCal_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetCSmartCal_iconClickable_UC.Click += new System.EventHandler(this.SupportJetCSmartCal_iconClickable_UC_Click);
            // 
            // SupportJetMultiTest_iconClickable_UC
            // 
            this.SupportJetMultiTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetMultiTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetMultiTest_iconClickable_UC.EnabledImage")));
            this.SupportJetMultiTest_iconClickable_UC.IconName = "Multi-test";
            this.SupportJetMultiTest_iconClickable_UC.IconNameVisible = true;
            this.SupportJetMultiTest_iconClickable_UC.Location = new System.Drawing.Point(109, 3);
            this.SupportJetMultiTest_iconClickable_UC.Name = "SupportJetMultiTest_iconClickable_UC";
            this.SupportJetMultiTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetMultiTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetMultiTest_iconClickable_UC.Click += new System.EventHandler(this.SupportJetMultiTest_iconClickable_UC_Click);
            // 
            // SupportJetTest_iconClickable_UC
            // 
            this.SupportJetTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetTest_iconClickable_UC.EnabledImage")));
            this.SupportJetTest_iconClickable_UC.IconName = "Test";
            this.SupportJetTest_iconClickable_UC.IconNameVisible = true;
            this.SupportJetTest_iconClickable_UC.Location = new System.Drawing.Point(39, 3);
            this.SupportJetTest_iconClickable_UC.Name = "SupportJetTest_iconClickable_UC";
            this.SupportJetTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetTest_iconClickable_UC.Click += new System.EventHandler(this.SupportJetTest_iconClickable_UC_Click);
            // 
            // SupportJetCalOffset_iconClickable_UC
            // 
            this.SupportJetCalOffset_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetCalOffset_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetCalOffset_iconClickable_UC.EnabledImage")));
            this.SupportJetCalOffset_iconClickable_UC.IconName = "Cal Offset";
            this.SupportJetCalOffset_iconClickable_UC.IconNameVisible = true;
            this.SupportJetCalOffset_iconClickable_UC.Location = new System.Drawing.Point(180, 73);
            this.SupportJetCalOffset_iconClickable_UC.Name = "SupportJetCalOffset_iconClickable_UC";
            this.SupportJetCalOffset_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetCalOffset_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetCalOffset_iconClickable_UC.Click += new System.EventHandler(this.SupportJetCalOffset_iconClickable_UC_Click);
            // 
            // SupportJetCalHighVol_iconClickable_UC
            // 
            this.SupportJetCalHighVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetCalHighVol_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetCalHighVol_iconClickable_UC.EnabledImage")));
            this.SupportJetCalHighVol_iconClickable_UC.IconName = "Cal High-Vol";
            this.SupportJetCalHighVol_iconClickable_UC.IconNameVisible = true;
            this.SupportJetCalHighVol_iconClickable_UC.Location = new System.Drawing.Point(108, 73);
            this.SupportJetCalHighVol_iconClickable_UC.Name = "SupportJetCalHighVol_iconClickable_UC";
            this.SupportJetCalHighVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetCalHighVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetCalHighVol_iconClickable_UC.Click += new System.EventHandler(this.SupportJetCalHighVol_iconClickable_UC_Click);
            // 
            // SupportJetCalLowVol_iconClickable_UC
            // 
            this.SupportJetCalLowVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetCalLowVol_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetCalLowVol_iconClickable_UC.EnabledImage")));
            this.SupportJetCalLowVol_iconClickable_UC.IconName = "Cal Low-Vol";
            this.SupportJetCalLowVol_iconClickable_UC.IconNameVisible = true;
            this.SupportJetCalLowVol_iconClickable_UC.Location = new System.Drawing.Point(36, 73);
            this.SupportJetCalLowVol_iconClickable_UC.Name = "SupportJetCalLowVol_iconClickable_UC";
            this.SupportJetCalLowVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetCalLowVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetCalLowVol_iconClickable_UC.Click += new System.EventHandler(this.SupportJetCalLowVol_iconClickable_UC_Click);
            // 
            // BuildJetCSmartCal_iconClickable_UC
            // 
            this.BuildJetCSmartCal_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetCSmartCal_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetCSmartCal_iconClickable_UC.EnabledImage")));
            this.BuildJetCSmartCal_iconClickable_UC.IconName = "Smart Cal";
            this.BuildJetCSmartCal_iconClickable_UC.IconNameVisible = true;
            this.BuildJetCSmartCal_iconClickable_UC.Location = new System.Drawing.Point(182, 4);
            this.BuildJetCSmartCal_iconClickable_UC.Name = "BuildJetCSmartCal_iconClickable_UC";
            this.BuildJetCSmartCal_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetCSmartCal_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetCSmartCal_iconClickable_UC.Click += new System.EventHandler(this.BuildJetCSmartCal_iconClickable_UC_Click);
            // 
            // BuildJetMultiTest_iconClickable_UC
            // 
            this.BuildJetMultiTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetMultiTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetMultiTest_iconClickable_UC.EnabledImage")));
            this.BuildJetMultiTest_iconClickable_UC.IconName = "Multi-Test";
            this.BuildJetMultiTest_iconClickable_UC.IconNameVisible = true;
            this.BuildJetMultiTest_iconClickable_UC.Location = new System.Drawing.Point(109, 3);
            this.BuildJetMultiTest_iconClickable_UC.Name = "BuildJetMultiTest_iconClickable_UC";
            this.BuildJetMultiTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetMultiTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetMultiTest_iconClickable_UC.Click += new System.EventHandler(this.BuildJetMultiTest_iconClickable_UC_Click);
            // 
            // BuildJetCalOffset_iconClickable_UC
            // 
            this.BuildJetCalOffset_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetCalOffset_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetCalOffset_iconClickable_UC.EnabledImage")));
            this.BuildJetCalOffset_iconClickable_UC.IconName = "Cal Offset";
            this.BuildJetCalOffset_iconClickable_UC.IconNameVisible = true;
            this.BuildJetCalOffset_iconClickable_UC.Location = new System.Drawing.Point(180, 73);
            this.BuildJetCalOffset_iconClickable_UC.Name = "BuildJetCalOffset_iconClickable_UC";
            this.BuildJetCalOffset_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetCalOffset_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetCalOffset_iconClickable_UC.Click += new System.EventHandler(this.BuildJetCalOffset_iconClickable_UC_Click);
            // 
            // BuildJetTest_iconClickable_UC
            // 
            this.BuildJetTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetTest_iconClickable_UC.EnabledImage")));
            this.BuildJetTest_iconClickable_UC.IconName = "Test";
            this.BuildJetTest_iconClickable_UC.IconNameVisible = true;
            this.BuildJetTest_iconClickable_UC.Location = new System.Drawing.Point(38, 3);
            this.BuildJetTest_iconClickable_UC.Name = "BuildJetTest_iconClickable_UC";
            this.BuildJetTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetTest_iconClickable_UC.Click += new System.EventHandler(this.BuildJetTest_iconClickable_UC_Click);
            // 
            // BuildJetCalHighVol_iconClickable_UC
            // 
            this.BuildJetCalHighVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetCalHighVol_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetCalHighVol_iconClickable_UC.EnabledImage")));
            this.BuildJetCalHighVol_iconClickable_UC.IconName = "Cal High-Vol";
            this.BuildJetCalHighVol_iconClickable_UC.IconNameVisible = true;
            this.BuildJetCalHighVol_iconClickable_UC.Location = new System.Drawing.Point(108, 73);
            this.BuildJetCalHighVol_iconClickable_UC.Name = "BuildJetCalHighVol_iconClickable_UC";
            this.BuildJetCalHighVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetCalHighVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetCalHighVol_iconClickable_UC.Click += new System.EventHandler(this.BuildJetCalHighVol_iconClickable_UC_Click);
            // 
            // BuildJetCalLowVol_iconClickable_UC
            // 
            this.BuildJetCalLowVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetCalLowVol_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetCalLowVol_iconClickable_UC.EnabledImage")));
            this.BuildJetCalLowVol_iconClickable_UC.IconName = "Cal Low-Vol";
            this.BuildJetCalLowVol_iconClickable_UC.IconNameVisible = true;
            this.BuildJetCalLowVol_iconClickable_UC.Location = new System.Drawing.Point(36, 73);
            this.BuildJetCalLowVol_iconClickable_UC.Name = "BuildJetCalLowVol_iconClickable_UC";
            this.BuildJetCalLowVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetCalLowVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetCalLowVol_iconClickable_UC.Click += new System.EventHandler(this.BuildJetCalLowVol_iconClickable_UC_Click);
            // 
            // PrintheadCalibration_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(443, 239);
            this.ControlBox = false;
            this.Controls.Add(this.JetInfoBuild_panel);
            this.Controls.Add(this.MoreInfo_iconClickable_UC);
            this.Controls.Add(this.JetExplanation_label);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.JetActionStop_iconClickable_UC);
            this.Controls.Add(this.Jet_PrintheadStatusIcon48x48_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.JetInfoSupport_panel);
            this.Controls.Add(this.JetActionsSupport_panel);
            this.Controls.Add(this.JetActionsBuild_panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintheadCalibration_Form";
            this.Text = "Printhead Calibration";
            this.Load += new System.EventHandler(this.PrintheadCalibration_Form_Load);
            this.Closed += new System.EventHandler(this.PrintheadCalibration_Form_Closed);
            this.JetActionsBuild_panel.ResumeLayout(false);
            this.JetActionsSupport_panel.ResumeLayout(false);
            this.JetInfoSupport_panel.ResumeLayout(false);
            this.JetInfoBuild_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Color c_transparentColor = Color.White;
        private System.Drawing.Imaging.ImageAttributes imAttrib = new System.Drawing.Imaging.ImageAttributes();		
        private System.Windows.Forms.Timer UpdatePrintheadCalibration_timer;
        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Panel JetActionsBuild_panel;
        private PrintheadStatusIcon48x48_UC Jet_PrintheadStatusIcon48x48_UC;
        private IconClickable_UC BuildJetCalOffset_iconClickable_UC;
        private IconClickable_UC BuildJetTest_iconClickable_UC;
        private IconClickable_UC BuildJetCalHighVol_iconClickable_UC;
        private IconClickable_UC BuildJetCalLowVol_iconClickable_UC;
        private IconClickable_UC MoreInfo_iconClickable_UC;

        private System.Windows.Forms.Panel JetActionsSupport_panel;
        private IconClickable_UC SupportJetCalOffset_iconClickable_UC;
        private IconClickable_UC SupportJetCalHighVol_iconClickable_UC;
        private IconClickable_UC SupportJetCalLowVol_iconClickable_UC;
        private IconClickable_UC SupportJetTest_iconClickable_UC;
        private IconClickable_UC SupportJetMultiTest_iconClickable_UC;
        private IconClickable_UC BuildJetMultiTest_iconClickable_UC;

        private System.Windows.Forms.Panel JetInfoSupport_panel;
        private System.Windows.Forms.Label SptJetOpHours_label;
        private System.Windows.Forms.Label SptJetLowVolVoltages_label;
        private System.Windows.Forms.Label SptJetSN_label;
        private System.Windows.Forms.Label SptJetHighVolVoltages_label;

        private System.Windows.Forms.Panel JetInfoBuild_panel;
        private System.Windows.Forms.Label BldJetOpHours_label;
        private System.Windows.Forms.Label BldJetLowVolVoltages_label;
        private System.Windows.Forms.Label BldJetSN_label;
        private System.Windows.Forms.PictureBox BldJet_pictureBox;
        private System.Windows.Forms.Label BldJetHighVolVoltages_label;
        private System.Windows.Forms.PictureBox SptJet_pictureBox;

        private IconClickable_UC OpenCover_iconClickable_UC;
        private IconClickable_UC BuildJetCSmartCal_iconClickable_UC;
        private IconClickable_UC SupportJetCSmartCal_iconClickable_UC;
        private IconClickable_UC JetActionStop_iconClickable_UC;

        #region Non-Windows Form Designer code
        public PrintheadCalibration_Form(EZPstatus EZPstatus, JetKind_t whichJet)
        {
            m_EZPstatus = EZPstatus;
            m_selectedJet = whichJet;
            InitializeComponent();

            //************************************************
            // Put the form in approximately the window center
            //************************************************
            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            Location = new Point(primaryScreenLocation.X + (primaryScreenSize.Width - Width) / 2, primaryScreenLocation.Y + (primaryScreenSize.Height - Height) / 2);
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        private void PrintheadCalibration_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();

            //***************************
            // Save internal information
            //***************************
            m_jetDevices = m_EZPstatus.GetJetDevices();

            //**********************
            // Initialize variables
            //**********************
            JetExplanation_label.Text = "";
            m_jetDirtyDataCount = 0;
            m_jetCalJetMemoryDirtyDataCount = 0;

            //***********************
            // Get the selected jet
            //***********************
            if (m_selectedJet == JetKind_t.JetUnknown)
            {
                m_selectedJet = m_jetDevices.GetUserSelectedJet();
            }
            else
            {
                m_jetDevices.SetUserSelectedJet(m_selectedJet);
            }

            //*******************
            // Set up the panels
            //*******************
            JetInfoBuild_panel.Location = JetInfoSupport_panel.Location;
            JetActionsBuild_panel.Location = JetActionsSupport_panel.Location;

            //******************
            // Set up the icons
            //******************
            JetActionStop_iconClickable_UC.Location = OpenCover_iconClickable_UC.Location;
            JetActionStop_iconClickable_UC.BringToFront();
            JetActionStop_iconClickable_UC.Visible = false;
            BuildJetTest_iconClickable_UC.Visible = BuildJetMultiTest_iconClickable_UC.Visible = BuildJetCalLowVol_iconClickable_UC.Visible = BuildJetCalOffset_iconClickable_UC.Visible = (m_jetDevices.GetJetDeliveryType(JetKind_t.JetBld) == JetDevices.JetDeliveryType_t.DeliveryTypeInkJet) || (m_jetDevices.GetJetDeliveryType(JetKind_t.JetBld) == JetDevices.JetDeliveryType_t.DeliveryTypeUnknown);
            SupportJetTest_iconClickable_UC.Visible = SupportJetMultiTest_iconClickable_UC.Visible = SupportJetCalLowVol_iconClickable_UC.Visible = SupportJetCalOffset_iconClickable_UC.Visible = (m_jetDevices.GetJetDeliveryType(JetKind_t.JetSpt) == JetDevices.JetDeliveryType_t.DeliveryTypeInkJet) || (m_jetDevices.GetJetDeliveryType(JetKind_t.JetSpt) == JetDevices.JetDeliveryType_t.DeliveryTypeUnknown);
            SetFormForSelectedJet(m_selectedJet);

            ResumeLayout();

            //**********************
            // Update displayed data
            //**********************
            UpdateAllData(m_selectedJet);

            //************************
            // Initial timer settings
            //************************
            UpdatePrintheadCalibration_timer.Enabled = true;
        }

        public bool GetHibernate()
        {
            return m_hibernating;
        }

        public void SetHibernate(bool hibernate, JetKind_t whichJet)
        {
            m_hibernating = hibernate;
            Visible = !m_hibernating;
            UpdatePrintheadCalibration_timer.Enabled = !m_hibernating;
            if (!m_hibernating)
            {
                SetFormForSelectedJet(whichJet);
                BringToFront();
            }
        }

        private void SetFormForSelectedJet(JetKind_t whichJet)
        {
            if ((whichJet == JetKind_t.JetBld) || (whichJet == JetKind_t.JetSpt))
            {
                m_selectedJet = whichJet;
                m_jetDevices.SetUserSelectedJet(m_selectedJet);
                if (m_selectedJet == JetKind_t.JetBld)
                {
                    Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.BuildMaterial;
                    JetInfoBuild_panel.Visible = true;
                    JetActionsBuild_panel.Visible = true;
                    JetInfoSupport_panel.Visible = false;
                    JetActionsSupport_panel.Visible = false;
                }
                else if (m_selectedJet == JetKind_t.JetSpt)
                {
                    Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.SupportMaterial;
                    JetInfoSupport_panel.Visible = true;
                    JetActionsSupport_panel.Visible = true;
                    JetInfoBuild_panel.Visible = false;
                    JetActionsBuild_panel.Visible = false;
                }
            }
        }

        public void CloseOutForm()
        {
            //*************************************************************************
            // Sometimes the jet verification screen is left active when exiting stuff
            //*************************************************************************
            if ((m_EZPstatus.m_printheadVerification_Form != null) && (!m_EZPstatus.m_printheadVerification_Form.IsDisposed))
            {
                m_EZPstatus.m_printheadVerification_Form.CloseOutForm();
            }

            //*********************
            // Check for hibernate
            //*********************
            if (m_formUsingHibernate)
            {
                SetHibernate(true, m_selectedJet);
            }
            else
            {
                UpdatePrintheadCalibration_timer.Enabled = false;
                this.Close();
                this.Dispose();
            }
        }

        private void UpdateAllData(JetKind_t whichJet)
        {
            bool engineeringMode = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();

            SuspendLayout();

            if (m_jetDevices.GetDirtyDataJetCalJetMemory(ref m_jetCalJetMemoryDirtyDataCount))
            {
                //**************************************************
                // Contact Type will always have both pressure and
                // delta.  Ink Jet type wil always have voltage info.
                //
                // Do not display jet additional information with a
                // printhead error.  This is currently defined as 
                // jet status  "Unknown" 
                //**************************************************
                if (m_jetDevices.BuildJet.GetContactTypeJet())
                {
                    float pressure = m_jetDevices.BuildJet.GetCurrentPressure_PSI();
                    float delta = m_jetDevices.BuildJet.GetTableHeightDelta();

                    this.BldJetHighVolVoltages_label.Text = string.Format("Pressure {0:F1}(PSI)", pressure);
                    this.BldJetLowVolVoltages_label.Text = string.Format("Height Delta {0:F3} ", delta);
                }
                else
                {
                    JetDevices.JetVoltage_s jetVoltages = m_jetDevices.BuildJet.GetCurrentVoltages();

                    this.BldJetHighVolVoltages_label.Text = string.Format("H {0:F1}v ({1:F1}/{2:F1})", (jetVoltages.highVolHoldVoltage - jetVoltages.highVolFireVoltage), jetVoltages.highVolHoldVoltage, jetVoltages.highVolFireVoltage);
                    this.BldJetLowVolVoltages_label.Text = string.Format("L {0:F1}v ({1:F1}/{2:F1})", (jetVoltages.lowVolHoldVoltage - jetVoltages.lowVolFireVoltage), jetVoltages.lowVolHoldVoltage, jetVoltages.lowVolFireVoltage);
                }

                if (m_jetDevices.SupportJet.GetContactTypeJet())
                {
                    float pressure = m_jetDevices.SupportJet.GetCurrentPressure_PSI();
                    float delta = m_jetDevices.SupportJet.GetTableHeightDelta();

                    this.SptJetHighVolVoltages_label.Text = string.Format("Pressure {0:F3} (PSI)", pressure);
                    this.SptJetLowVolVoltages_label.Text = string.Format("Height Delta {0:F3} ", delta);
                }
                else
                {
                    JetDevices.JetVoltage_s jetVoltages = m_jetDevices.SupportJet.GetCurrentVoltages();
                    jetVoltages = m_jetDevices.SupportJet.GetCurrentVoltages();
                    this.SptJetHighVolVoltages_label.Text = string.Format("H {0:F1}v ({1:F1}/{2:F1})", (jetVoltages.highVolHoldVoltage - jetVoltages.highVolFireVoltage), jetVoltages.highVolHoldVoltage, jetVoltages.highVolFireVoltage);
                    this.SptJetLowVolVoltages_label.Text = string.Format("L {0:F1}v ({1:F1}/{2:F1})", (jetVoltages.lowVolHoldVoltage - jetVoltages.lowVolFireVoltage), jetVoltages.lowVolHoldVoltage, jetVoltages.lowVolFireVoltage);
                }

                this.BldJetSN_label.Text = m_jetDevices.BuildJet.GetJetSerialNumber();
                this.SptJetSN_label.Text = m_jetDevices.SupportJet.GetJetSerialNumber();
            }

            //******************************************************
            // The jet data can change that enables/disables icons
            //******************************************************
            MoreInfo_iconClickable_UC.Visible = (m_jetDevices.GetJetDeliveryType(whichJet) == JetDevices.JetDeliveryType_t.DeliveryTypeInkJet) || (m_jetDevices.GetJetDeliveryType(whichJet) == JetDevices.JetDeliveryType_t.DeliveryTypeUnknown);
            OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();

            bool systemJetMaintBldAllowed = m_EZPstatus.GetSystemJetMaintBldAllowed();
            if (JetActionsBuild_panel.Enabled != systemJetMaintBldAllowed)
            {
                JetActionsBuild_panel.Enabled = systemJetMaintBldAllowed;
            }

            bool systemJetMaintSptAllowed = m_EZPstatus.GetSystemJetMaintSptAllowed();
            if (JetActionsSupport_panel.Enabled != systemJetMaintSptAllowed)
            {
                JetActionsSupport_panel.Enabled = systemJetMaintSptAllowed;
            }

            if (JetActionsBuild_panel.Enabled)
            {
                BuildJetTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestSingleAllowed();
                BuildJetMultiTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestMultiAllowed();
                BuildJetCalLowVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetCalLowVolumeAllowed();
                BuildJetCalHighVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetCalHighVolumeAllowed();
                BuildJetCalOffset_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetCalOffsetAllowed();
            }

            if (JetActionsSupport_panel.Enabled)
            {
                SupportJetTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestSingleAllowed();
                SupportJetMultiTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestMultiAllowed();
                SupportJetCalLowVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetCalLowVolumeAllowed();
                SupportJetCalHighVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetCalHighVolumeAllowed();
                SupportJetCalOffset_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetCalOffsetAllowed();
            }
            bool systemStopJetActivityAllowed = m_EZPstatus.GetSystemStopJetActivityAllowed();
            if (JetActionStop_iconClickable_UC.Visible != systemStopJetActivityAllowed)
            {
                JetActionStop_iconClickable_UC.Visible = systemStopJetActivityAllowed;
            }
            if (JetActionStop_iconClickable_UC.Enabled != systemStopJetActivityAllowed)
            {
                JetActionStop_iconClickable_UC.Enabled = systemStopJetActivityAllowed;
            }

            //************************
            // Update requested data
            //************************
            if (m_jetDevices.GetDirtyData(ref m_jetDirtyDataCount))
            {
                JetDevices.JetState_t jetState = m_jetDevices.GetJetState(m_selectedJet);
                JetDevices.JetTestResult_t jetTest = m_jetDevices.GetJetTest(m_selectedJet);

                Jet_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(jetState, jetTest);
                Jet_PrintheadStatusIcon48x48_UC.BlinkActive = (jetState == JetDevices.JetState_t.JetOK) || (jetState == JetDevices.JetState_t.JetUnknown) ? false : true;
                this.JetExplanation_label.Text = m_jetDevices.GetJetText(m_selectedJet, false);

                this.BldJetOpHours_label.Text = string.Format("Calibration Attempts - low: {0}  high: {1}", m_jetDevices.GetCalAttemptsLowVol(JetKind_t.JetBld), m_jetDevices.GetCalAttemptsHighVol(JetKind_t.JetBld));
                this.SptJetOpHours_label.Text = string.Format("Calibration Attempts - low: {0}  high: {1}", m_jetDevices.GetCalAttemptsLowVol(JetKind_t.JetSpt), m_jetDevices.GetCalAttemptsHighVol(JetKind_t.JetSpt));
            }
            ResumeLayout();
        }

        private void UpdatePrintheadCalibration_timer_Tick(object sender, EventArgs e)
        {
            if (IsDisposed)
            {
                UpdatePrintheadCalibration_timer.Enabled = false;
            }
            else
            {
                if (!m_timerTickActive)
                {
                    m_timerTickActive = true;
                    UpdateAllData(m_selectedJet);
                    m_timerTickActive = false;
                }
                else
                {
                    m_updateTimerMultipleHitCount++;
                }
            }
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
        }

        private void JetActionStop_iconClickable_UC_Click(object sender, EventArgs e)
        {
            JetActionStop_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetStop();
        }

        private void Jet_PrintheadStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            ShowPrintheadInfoForm();
        }

        private void ShowPrintheadInfoForm()
        {
            SuspendLayout();

            if ((m_EZPstatus.m_printheadInfoSecondary_Form == null) || (m_EZPstatus.m_printheadInfoSecondary_Form.IsDisposed))
            {
                m_EZPstatus.m_printheadInfoSecondary_Form = new PrintheadInfo_Form(m_EZPstatus, m_selectedJet, true);
                m_EZPstatus.m_printheadInfoSecondary_Form.TopMost = false;
                m_EZPstatus.m_printheadInfoSecondary_Form.OwnedBySystemStateForm = false;
                m_EZPstatus.m_printheadInfoSecondary_Form.Owner = this;
                m_EZPstatus.m_printheadInfoSecondary_Form.Show();
                m_EZPstatus.m_printheadInfoSecondary_Form.Focus();
            }
            else if (m_EZPstatus.m_printheadInfoSecondary_Form.GetHibernate())
            {
                m_EZPstatus.m_printheadInfoSecondary_Form.SetHibernate(false, m_selectedJet, true);
                m_EZPstatus.m_printheadInfoSecondary_Form.UpdateAllData();
                m_EZPstatus.m_printheadInfoSecondary_Form.Focus();
            }

            ResumeLayout();
        }

        private void BuildJetTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            BuildJetTest_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetTestBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void BuildJetMultiTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            BuildJetMultiTest_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetMultiTestBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void BuildJetCalLowVol_iconClickable_UC_Click(object sender, EventArgs e)
        {
            BuildJetCalLowVol_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetCalibrateLowVolumeBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void BuildJetCalHighVol_iconClickable_UC_Click(object sender, EventArgs e)
        {
            BuildJetCalHighVol_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetCalibrateHighVolumeBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void BuildJetCalOffset_iconClickable_UC_Click(object sender, EventArgs e)
        {
            BuildJetCalOffset_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetCalibrateOffsetBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SupportJetTest_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetTestSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetMultiTest_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SupportJetMultiTest_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetMultiTestSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetCalLowVol_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SupportJetCalLowVol_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetCalibrateLowVolumeSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetCalHighVol_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SupportJetCalHighVol_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetCalibrateHighVolumeSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetCalOffset_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SupportJetCalOffset_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetCalibrateOffsetSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void MoreInfo_iconClickable_UC_Click(object sender, EventArgs e)
        {
            ShowPrintheadVerificationForm(m_selectedJet);
        }

        private void ShowPrintheadVerificationForm(JetKind_t whichJet)
        {
            SuspendLayout();

            if ((m_EZPstatus.m_printheadVerification_Form == null) || (m_EZPstatus.m_printheadVerification_Form.IsDisposed))
            {
                m_EZPstatus.m_printheadVerification_Form = new PrintheadVerification_Form(m_EZPstatus, whichJet);
                m_EZPstatus.m_printheadVerification_Form.TopMost = false;
                m_EZPstatus.m_printheadVerification_Form.OwnedBySystemStateForm = true;
                m_EZPstatus.m_printheadVerification_Form.Owner = this;
                m_EZPstatus.m_printheadVerification_Form.Show();
                m_EZPstatus.m_printheadVerification_Form.Focus();
            }
            else if (m_EZPstatus.m_printheadVerification_Form.GetHibernate())
            {
                m_EZPstatus.m_printheadVerification_Form.SetHibernate(false, whichJet);
                m_EZPstatus.m_printheadVerification_Form.Focus();
            }
            ResumeLayout();
        }

        private void PrintheadCalibration_Form_Closed(object sender, EventArgs e)
        {
        }

        private void SupportJetCSmartCal_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            //*******************************************************
            // If the form is new or closed create the settings form
            //*******************************************************
            if ((m_EZPstatus.m_smartCal_Form == null) || (m_EZPstatus.m_smartCal_Form.IsDisposed))
            {
                m_EZPstatus.m_smartCal_Form = new SmartCalibrationSettings_Form(m_EZPstatus);
                m_EZPstatus.m_smartCal_Form.TopMost = false;
                m_EZPstatus.m_smartCal_Form.Location = new Point(this.Location.X + (this.Size.Width - m_EZPstatus.m_smartCal_Form.Size.Width) / 2, this.Location.Y + (this.Size.Height - m_EZPstatus.m_smartCal_Form.Size.Height) / 2);
                m_EZPstatus.m_smartCal_Form.OwnedBySystemStateForm = true;
                try { m_EZPstatus.m_smartCal_Form.Owner = this; }
                catch{}
                m_EZPstatus.m_smartCal_Form.Show();
            }

            //*************************************
            // Start the form and bring to the top
            //*************************************
            m_EZPstatus.m_smartCal_Form.OwnedBySystemStateForm = true;
            try { m_EZPstatus.m_smartCal_Form.Owner = this; }
            catch { }
            m_EZPstatus.m_smartCal_Form.Focus();

            ResumeLayout();
        }

        private void BuildJetCSmartCal_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            //*******************************************************
            // If the form is new or closed create the settings form
            //*******************************************************
            if ((m_EZPstatus.m_smartCal_Form == null) || (m_EZPstatus.m_smartCal_Form.IsDisposed))
            {
                m_EZPstatus.m_smartCal_Form = new SmartCalibrationSettings_Form(m_EZPstatus);
                m_EZPstatus.m_smartCal_Form.TopMost = false;
                m_EZPstatus.m_smartCal_Form.Location = new Point(this.Location.X + (this.Size.Width - m_EZPstatus.m_smartCal_Form.Size.Width) / 2, this.Location.Y + (this.Size.Height - m_EZPstatus.m_smartCal_Form.Size.Height) / 2);
                m_EZPstatus.m_smartCal_Form.OwnedBySystemStateForm = true;
                try { m_EZPstatus.m_smartCal_Form.Owner = this; }
                catch { }
                m_EZPstatus.m_smartCal_Form.Show();
            }

            //*************************************
            // Start the form and bring to the top
            //*************************************
            m_EZPstatus.m_smartCal_Form.OwnedBySystemStateForm = true;
            try { m_EZPstatus.m_smartCal_Form.Owner = this; }
            catch { }
            m_EZPstatus.m_smartCal_Form.Focus();

            ResumeLayout();
        }
        #endregion
    }
}
