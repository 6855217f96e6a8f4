#pragma warning disable

namespace EZPrinterCE
{
    partial class PrintheadMaintenance_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer UpdatePrintheadMaintenance_timer;
        private IconClickable_UC Done_iconClickable_UC;
        private IconClickable_UC SupportJetTest_iconClickable_UC;
        private IconClickable_UC SupportJetWipe_iconClickable_UC;
        private IconClickable_UC SupportJetPurge_iconClickable_UC;
        private IconClickable_UC SupportJetFirePurge_iconClickable_UC;
        private System.Windows.Forms.Panel separator_panel;
        private PrintheadStatusIcon48x48_UC Jet_PrintheadStatusIcon48x48_UC;
        private IconClickable_UC BuildJetFirePurge_iconClickable_UC;
        private IconClickable_UC BuildJetPurge_iconClickable_UC;
        private IconClickable_UC BuildJetWipe_iconClickable_UC;
        private IconClickable_UC BuildJetTest_iconClickable_UC;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private System.Windows.Forms.Panel JetInfoBuild_panel;
        private System.Windows.Forms.Label BldJetHighVolVoltages_label;
        private System.Windows.Forms.PictureBox BldJet_pictureBox;
        private System.Windows.Forms.Label BldJetLowVolVoltages_label;
        private System.Windows.Forms.Label BldJetSN_label;
        private System.Windows.Forms.Label JetExplanation_label;
        private IconClickable_UC JetActionStop_iconClickable_UC;
        private IconClickable_UC BuildJetFire_iconClickable_UC;
        private IconClickable_UC SupportJetFire_iconClickable_UC;
        private System.Windows.Forms.Panel JetInfoSupport_panel;
        private System.Windows.Forms.Label SptJetLowVolVoltages_label;
        private System.Windows.Forms.Label SptJetSN_label;
        private System.Windows.Forms.Label SptJetHighVolVoltages_label;
        private System.Windows.Forms.PictureBox SptJet_pictureBox;
        private IconClickable_UC MoreInfo_iconClickable_UC;
        private System.Windows.Forms.Panel JetActionsBuild_panel;
        private System.Windows.Forms.Panel JetActionsSupport_panel;
        private IconClickable_UC SupportJetMultiTest_iconClickable_UC;
        private IconClickable_UC BuildJetMultiTest_iconClickable_UC;
        private System.Windows.Forms.Label BldJetOpHours_label;
        private System.Windows.Forms.Label SptJetOpHours_label;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintheadMaintenance_Form));
            this.UpdatePrintheadMaintenance_timer = new System.Windows.Forms.Timer();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.JetInfoBuild_panel = new System.Windows.Forms.Panel();
            this.BldJetOpHours_label = new System.Windows.Forms.Label();
            this.BldJetLowVolVoltages_label = new System.Windows.Forms.Label();
            this.BldJetSN_label = new System.Windows.Forms.Label();
            this.BldJet_pictureBox = new System.Windows.Forms.PictureBox();
            this.BldJetHighVolVoltages_label = new System.Windows.Forms.Label();
            this.JetExplanation_label = new System.Windows.Forms.Label();
            this.JetInfoSupport_panel = new System.Windows.Forms.Panel();
            this.SptJetOpHours_label = new System.Windows.Forms.Label();
            this.SptJetLowVolVoltages_label = new System.Windows.Forms.Label();
            this.SptJetSN_label = new System.Windows.Forms.Label();
            this.SptJetHighVolVoltages_label = new System.Windows.Forms.Label();
            this.SptJet_pictureBox = new System.Windows.Forms.PictureBox();
            this.JetActionsBuild_panel = new System.Windows.Forms.Panel();
            this.BuildJetMultiTest_iconClickable_UC = new IconClickable_UC();
            this.BuildJetFire_iconClickable_UC = new IconClickable_UC();
            this.BuildJetWipe_iconClickable_UC = new IconClickable_UC();
            this.BuildJetTest_iconClickable_UC = new IconClickable_UC();
            this.BuildJetFirePurge_iconClickable_UC = new IconClickable_UC();
            this.BuildJetPurge_iconClickable_UC = new IconClickable_UC();
            this.JetActionsSupport_panel = new System.Windows.Forms.Panel();
            this.SupportJetMultiTest_iconClickable_UC = new IconClickable_UC();
            this.SupportJetWipe_iconClickable_UC = new IconClickable_UC();
            this.SupportJetFirePurge_iconClickable_UC = new IconClickable_UC();
            this.SupportJetFire_iconClickable_UC = new IconClickable_UC();
            this.SupportJetPurge_iconClickable_UC = new IconClickable_UC();
            this.SupportJetTest_iconClickable_UC = new IconClickable_UC();
            this.MoreInfo_iconClickable_UC = new IconClickable_UC();
            this.Jet_PrintheadStatusIcon48x48_UC = new PrintheadStatusIcon48x48_UC();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.JetActionStop_iconClickable_UC = new IconClickable_UC();
            this.JetInfoBuild_panel.SuspendLayout();
            this.JetInfoSupport_panel.SuspendLayout();
            this.JetActionsBuild_panel.SuspendLayout();
            this.JetActionsSupport_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // UpdatePrintheadMaintenance_timer
            // 
            this.UpdatePrintheadMaintenance_timer.Interval = 250;
            this.UpdatePrintheadMaintenance_timer.Tick += new System.EventHandler(this.UpdatePrintheadMaintenance_timer_Tick);
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 83);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(409, 2);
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
            this.JetInfoBuild_panel.Location = new System.Drawing.Point(76, 12);
            this.JetInfoBuild_panel.Name = "JetInfoBuild_panel";
            this.JetInfoBuild_panel.Size = new System.Drawing.Size(260, 52);
            this.JetInfoBuild_panel.Visible = false;
            // 
            // BldJetOpHours_label
            // 
            this.BldJetOpHours_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BldJetOpHours_label.Location = new System.Drawing.Point(53, 35);
            this.BldJetOpHours_label.Name = "BldJetOpHours_label";
            this.BldJetOpHours_label.Size = new System.Drawing.Size(200, 14);
            this.BldJetOpHours_label.Text = "Op Hrs:";
            // 
            // BldJetLowVolVoltages_label
            // 
            this.BldJetLowVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BldJetLowVolVoltages_label.Location = new System.Drawing.Point(53, 21);
            this.BldJetLowVolVoltages_label.Name = "BldJetLowVolVoltages_label";
            this.BldJetLowVolVoltages_label.Size = new System.Drawing.Size(115, 14);
            this.BldJetLowVolVoltages_label.Text = "L --.-v (--.-/ --.-)";
            this.BldJetLowVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BldJetSN_label
            // 
            this.BldJetSN_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.BldJetHighVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BldJetHighVolVoltages_label.Location = new System.Drawing.Point(53, 7);
            this.BldJetHighVolVoltages_label.Name = "BldJetHighVolVoltages_label";
            this.BldJetHighVolVoltages_label.Size = new System.Drawing.Size(115, 14);
            this.BldJetHighVolVoltages_label.Text = "H --.-v (--.-/ --.-)";
            this.BldJetHighVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // JetExplanation_label
            // 
            this.JetExplanation_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.JetExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.JetExplanation_label.Location = new System.Drawing.Point(75, 64);
            this.JetExplanation_label.Name = "JetExplanation_label";
            this.JetExplanation_label.Size = new System.Drawing.Size(355, 18);
            this.JetExplanation_label.Text = "printhead status";
            this.JetExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // JetInfoSupport_panel
            // 
            this.JetInfoSupport_panel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.JetInfoSupport_panel.BackColor = System.Drawing.Color.Ivory;
            this.JetInfoSupport_panel.Controls.Add(this.SptJetOpHours_label);
            this.JetInfoSupport_panel.Controls.Add(this.SptJetLowVolVoltages_label);
            this.JetInfoSupport_panel.Controls.Add(this.SptJetSN_label);
            this.JetInfoSupport_panel.Controls.Add(this.SptJetHighVolVoltages_label);
            this.JetInfoSupport_panel.Controls.Add(this.SptJet_pictureBox);
            this.JetInfoSupport_panel.Location = new System.Drawing.Point(103, 5);
            this.JetInfoSupport_panel.Name = "JetInfoSupport_panel";
            this.JetInfoSupport_panel.Size = new System.Drawing.Size(260, 52);
            this.JetInfoSupport_panel.Visible = false;
            // 
            // SptJetOpHours_label
            // 
            this.SptJetOpHours_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SptJetOpHours_label.Location = new System.Drawing.Point(53, 35);
            this.SptJetOpHours_label.Name = "SptJetOpHours_label";
            this.SptJetOpHours_label.Size = new System.Drawing.Size(200, 14);
            this.SptJetOpHours_label.Text = "Op Hrs:";
            // 
            // SptJetLowVolVoltages_label
            // 
            this.SptJetLowVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SptJetLowVolVoltages_label.Location = new System.Drawing.Point(53, 21);
            this.SptJetLowVolVoltages_label.Name = "SptJetLowVolVoltages_label";
            this.SptJetLowVolVoltages_label.Size = new System.Drawing.Size(115, 14);
            this.SptJetLowVolVoltages_label.Text = "L --.-v (--.-/ --.-)";
            this.SptJetLowVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SptJetSN_label
            // 
            this.SptJetSN_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SptJetSN_label.Location = new System.Drawing.Point(170, 7);
            this.SptJetSN_label.Name = "SptJetSN_label";
            this.SptJetSN_label.Size = new System.Drawing.Size(85, 14);
            this.SptJetSN_label.Text = "sn E2#####P";
            this.SptJetSN_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SptJetHighVolVoltages_label
            // 
            this.SptJetHighVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SptJetHighVolVoltages_label.Location = new System.Drawing.Point(53, 7);
            this.SptJetHighVolVoltages_label.Name = "SptJetHighVolVoltages_label";
            this.SptJetHighVolVoltages_label.Size = new System.Drawing.Size(115, 14);
            this.SptJetHighVolVoltages_label.Text = "H --.-v (--.-/ --.-)";
            this.SptJetHighVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SptJet_pictureBox
            // 
            this.SptJet_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("SptJet_pictureBox.Image")));
            this.SptJet_pictureBox.Location = new System.Drawing.Point(8, 11);
            this.SptJet_pictureBox.Name = "SptJet_pictureBox";
            this.SptJet_pictureBox.Size = new System.Drawing.Size(32, 32);
            // 
            // JetActionsBuild_panel
            // 
            this.JetActionsBuild_panel.BackColor = System.Drawing.Color.Ivory;
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetMultiTest_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetFire_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetWipe_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetTest_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetFirePurge_iconClickable_UC);
            this.JetActionsBuild_panel.Controls.Add(this.BuildJetPurge_iconClickable_UC);
            this.JetActionsBuild_panel.Location = new System.Drawing.Point(120, 90);
            this.JetActionsBuild_panel.Name = "JetActionsBuild_panel";
            this.JetActionsBuild_panel.Size = new System.Drawing.Size(282, 143);
            // 
            // BuildJetMultiTest_iconClickable_UC
            // 
            this.BuildJetMultiTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetMultiTest_iconClickable_UC.DisabledImage = null;
            this.BuildJetMultiTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetMultiTest_iconClickable_UC.EnabledImage")));
            this.BuildJetMultiTest_iconClickable_UC.GrayscaleLevel = 3;
            this.BuildJetMultiTest_iconClickable_UC.IconName = "Multi-Test";
            this.BuildJetMultiTest_iconClickable_UC.IconNameVisible = true;
            this.BuildJetMultiTest_iconClickable_UC.Location = new System.Drawing.Point(144, 3);
            this.BuildJetMultiTest_iconClickable_UC.Name = "BuildJetMultiTest_iconClickable_UC";
            this.BuildJetMultiTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetMultiTest_iconClickable_UC.TabIndex = 6;
            this.BuildJetMultiTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetMultiTest_iconClickable_UC.Click += new System.EventHandler(this.BuildJetMultiTest_iconClickable_UC_Click);
            // 
            // BuildJetFire_iconClickable_UC
            // 
            this.BuildJetFire_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BuildJetFire_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetFire_iconClickable_UC.DisabledImage = null;
            this.BuildJetFire_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetFire_iconClickable_UC.EnabledImage")));
            this.BuildJetFire_iconClickable_UC.GrayscaleLevel = 3;
            this.BuildJetFire_iconClickable_UC.IconName = "Fire";
            this.BuildJetFire_iconClickable_UC.IconNameVisible = true;
            this.BuildJetFire_iconClickable_UC.Location = new System.Drawing.Point(215, 3);
            this.BuildJetFire_iconClickable_UC.Name = "BuildJetFire_iconClickable_UC";
            this.BuildJetFire_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetFire_iconClickable_UC.TabIndex = 5;
            this.BuildJetFire_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetFire_iconClickable_UC.Visible = false;
            this.BuildJetFire_iconClickable_UC.Click += new System.EventHandler(this.BuildJetFire_iconClickable_UC_Click);
            // 
            // BuildJetWipe_iconClickable_UC
            // 
            this.BuildJetWipe_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.BuildJetWipe_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetWipe_iconClickable_UC.DisabledImage = null;
            this.BuildJetWipe_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetWipe_iconClickable_UC.EnabledImage")));
            this.BuildJetWipe_iconClickable_UC.GrayscaleLevel = 3;
            this.BuildJetWipe_iconClickable_UC.IconName = "Wipe";
            this.BuildJetWipe_iconClickable_UC.IconNameVisible = true;
            this.BuildJetWipe_iconClickable_UC.Location = new System.Drawing.Point(180, 73);
            this.BuildJetWipe_iconClickable_UC.Name = "BuildJetWipe_iconClickable_UC";
            this.BuildJetWipe_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetWipe_iconClickable_UC.TabIndex = 2;
            this.BuildJetWipe_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetWipe_iconClickable_UC.Click += new System.EventHandler(this.BuildJetWipe_iconClickable_UC_Click);
            // 
            // BuildJetTest_iconClickable_UC
            // 
            this.BuildJetTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetTest_iconClickable_UC.DisabledImage = null;
            this.BuildJetTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetTest_iconClickable_UC.EnabledImage")));
            this.BuildJetTest_iconClickable_UC.GrayscaleLevel = 3;
            this.BuildJetTest_iconClickable_UC.IconName = "Test";
            this.BuildJetTest_iconClickable_UC.IconNameVisible = true;
            this.BuildJetTest_iconClickable_UC.Location = new System.Drawing.Point(72, 3);
            this.BuildJetTest_iconClickable_UC.Name = "BuildJetTest_iconClickable_UC";
            this.BuildJetTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetTest_iconClickable_UC.TabIndex = 1;
            this.BuildJetTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetTest_iconClickable_UC.Click += new System.EventHandler(this.BuildJetTest_iconClickable_UC_Click);
            // 
            // BuildJetFirePurge_iconClickable_UC
            // 
            this.BuildJetFirePurge_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetFirePurge_iconClickable_UC.DisabledImage = null;
            this.BuildJetFirePurge_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetFirePurge_iconClickable_UC.EnabledImage")));
            this.BuildJetFirePurge_iconClickable_UC.GrayscaleLevel = 3;
            this.BuildJetFirePurge_iconClickable_UC.IconName = "Fire/Purge";
            this.BuildJetFirePurge_iconClickable_UC.IconNameVisible = true;
            this.BuildJetFirePurge_iconClickable_UC.Location = new System.Drawing.Point(108, 73);
            this.BuildJetFirePurge_iconClickable_UC.Name = "BuildJetFirePurge_iconClickable_UC";
            this.BuildJetFirePurge_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetFirePurge_iconClickable_UC.TabIndex = 4;
            this.BuildJetFirePurge_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetFirePurge_iconClickable_UC.Click += new System.EventHandler(this.BuildJetFirePurge_iconClickable_UC_Click);
            // 
            // BuildJetPurge_iconClickable_UC
            // 
            this.BuildJetPurge_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.BuildJetPurge_iconClickable_UC.DisabledImage = null;
            this.BuildJetPurge_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetPurge_iconClickable_UC.EnabledImage")));
            this.BuildJetPurge_iconClickable_UC.GrayscaleLevel = 3;
            this.BuildJetPurge_iconClickable_UC.IconName = "Purge";
            this.BuildJetPurge_iconClickable_UC.IconNameVisible = true;
            this.BuildJetPurge_iconClickable_UC.Location = new System.Drawing.Point(36, 73);
            this.BuildJetPurge_iconClickable_UC.Name = "BuildJetPurge_iconClickable_UC";
            this.BuildJetPurge_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.BuildJetPurge_iconClickable_UC.TabIndex = 3;
            this.BuildJetPurge_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.BuildJetPurge_iconClickable_UC.Click += new System.EventHandler(this.BuildJetPurge_iconClickable_UC_Click);
            // 
            // JetActionsSupport_panel
            // 
            this.JetActionsSupport_panel.BackColor = System.Drawing.Color.Ivory;
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetMultiTest_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetWipe_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetFirePurge_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetFire_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetPurge_iconClickable_UC);
            this.JetActionsSupport_panel.Controls.Add(this.SupportJetTest_iconClickable_UC);
            this.JetActionsSupport_panel.Location = new System.Drawing.Point(90, 90);
            this.JetActionsSupport_panel.Name = "JetActionsSupport_panel";
            this.JetActionsSupport_panel.Size = new System.Drawing.Size(282, 143);
            // 
            // SupportJetMultiTest_iconClickable_UC
            // 
            this.SupportJetMultiTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetMultiTest_iconClickable_UC.DisabledImage = null;
            this.SupportJetMultiTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetMultiTest_iconClickable_UC.EnabledImage")));
            this.SupportJetMultiTest_iconClickable_UC.GrayscaleLevel = 3;
            this.SupportJetMultiTest_iconClickable_UC.IconName = "Multi-test";
            this.SupportJetMultiTest_iconClickable_UC.IconNameVisible = true;
            this.SupportJetMultiTest_iconClickable_UC.Location = new System.Drawing.Point(144, 3);
            this.SupportJetMultiTest_iconClickable_UC.Name = "SupportJetMultiTest_iconClickable_UC";
            this.SupportJetMultiTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetMultiTest_iconClickable_UC.TabIndex = 7;
            this.SupportJetMultiTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetMultiTest_iconClickable_UC.Click += new System.EventHandler(this.SupportJetMultiTest_iconClickable_UC_Click);
            // 
            // SupportJetWipe_iconClickable_UC
            // 
            this.SupportJetWipe_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetWipe_iconClickable_UC.DisabledImage = null;
            this.SupportJetWipe_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetWipe_iconClickable_UC.EnabledImage")));
            this.SupportJetWipe_iconClickable_UC.GrayscaleLevel = 3;
            this.SupportJetWipe_iconClickable_UC.IconName = "Wipe";
            this.SupportJetWipe_iconClickable_UC.IconNameVisible = true;
            this.SupportJetWipe_iconClickable_UC.Location = new System.Drawing.Point(180, 73);
            this.SupportJetWipe_iconClickable_UC.Name = "SupportJetWipe_iconClickable_UC";
            this.SupportJetWipe_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetWipe_iconClickable_UC.TabIndex = 2;
            this.SupportJetWipe_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetWipe_iconClickable_UC.Click += new System.EventHandler(this.SupportJetWipe_iconClickable_UC_click);
            // 
            // SupportJetFirePurge_iconClickable_UC
            // 
            this.SupportJetFirePurge_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetFirePurge_iconClickable_UC.DisabledImage = null;
            this.SupportJetFirePurge_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetFirePurge_iconClickable_UC.EnabledImage")));
            this.SupportJetFirePurge_iconClickable_UC.GrayscaleLevel = 3;
            this.SupportJetFirePurge_iconClickable_UC.IconName = "Fire/Purge";
            this.SupportJetFirePurge_iconClickable_UC.IconNameVisible = true;
            this.SupportJetFirePurge_iconClickable_UC.Location = new System.Drawing.Point(108, 73);
            this.SupportJetFirePurge_iconClickable_UC.Name = "SupportJetFirePurge_iconClickable_UC";
            this.SupportJetFirePurge_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetFirePurge_iconClickable_UC.TabIndex = 4;
            this.SupportJetFirePurge_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetFirePurge_iconClickable_UC.Click += new System.EventHandler(this.SupportJetFirePurge_iconClickable_UC_Click);
            // 
            // SupportJetFire_iconClickable_UC
            // 
            this.SupportJetFire_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetFire_iconClickable_UC.DisabledImage = null;
            this.SupportJetFire_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetFire_iconClickable_UC.EnabledImage")));
            this.SupportJetFire_iconClickable_UC.GrayscaleLevel = 3;
            this.SupportJetFire_iconClickable_UC.IconName = "Fire";
            this.SupportJetFire_iconClickable_UC.IconNameVisible = true;
            this.SupportJetFire_iconClickable_UC.Location = new System.Drawing.Point(211, 3);
            this.SupportJetFire_iconClickable_UC.Name = "SupportJetFire_iconClickable_UC";
            this.SupportJetFire_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetFire_iconClickable_UC.TabIndex = 6;
            this.SupportJetFire_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetFire_iconClickable_UC.Visible = false;
            this.SupportJetFire_iconClickable_UC.Click += new System.EventHandler(this.SupportJetFire_iconClickable_UC_Click);
            // 
            // SupportJetPurge_iconClickable_UC
            // 
            this.SupportJetPurge_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetPurge_iconClickable_UC.DisabledImage = null;
            this.SupportJetPurge_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetPurge_iconClickable_UC.EnabledImage")));
            this.SupportJetPurge_iconClickable_UC.GrayscaleLevel = 3;
            this.SupportJetPurge_iconClickable_UC.IconName = "Purge";
            this.SupportJetPurge_iconClickable_UC.IconNameVisible = true;
            this.SupportJetPurge_iconClickable_UC.Location = new System.Drawing.Point(36, 73);
            this.SupportJetPurge_iconClickable_UC.Name = "SupportJetPurge_iconClickable_UC";
            this.SupportJetPurge_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetPurge_iconClickable_UC.TabIndex = 3;
            this.SupportJetPurge_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetPurge_iconClickable_UC.Click += new System.EventHandler(this.SupportJetPurge_iconClickable_UC_Click);
            // 
            // SupportJetTest_iconClickable_UC
            // 
            this.SupportJetTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.SupportJetTest_iconClickable_UC.DisabledImage = null;
            this.SupportJetTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetTest_iconClickable_UC.EnabledImage")));
            this.SupportJetTest_iconClickable_UC.GrayscaleLevel = 3;
            this.SupportJetTest_iconClickable_UC.IconName = "Test";
            this.SupportJetTest_iconClickable_UC.IconNameVisible = true;
            this.SupportJetTest_iconClickable_UC.Location = new System.Drawing.Point(72, 3);
            this.SupportJetTest_iconClickable_UC.Name = "SupportJetTest_iconClickable_UC";
            this.SupportJetTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.SupportJetTest_iconClickable_UC.TabIndex = 1;
            this.SupportJetTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.SupportJetTest_iconClickable_UC.Click += new System.EventHandler(this.SupportJetTest_iconClickable_UC_Click);
            // 
            // MoreInfo_iconClickable_UC
            // 
            this.MoreInfo_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.MoreInfo_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.MoreInfo_iconClickable_UC.DisabledImage = null;
            this.MoreInfo_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("MoreInfo_iconClickable_UC.EnabledImage")));
            this.MoreInfo_iconClickable_UC.GrayscaleLevel = 3;
            this.MoreInfo_iconClickable_UC.IconName = "More";
            this.MoreInfo_iconClickable_UC.IconNameVisible = true;
            this.MoreInfo_iconClickable_UC.Location = new System.Drawing.Point(371, 169);
            this.MoreInfo_iconClickable_UC.Name = "MoreInfo_iconClickable_UC";
            this.MoreInfo_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.MoreInfo_iconClickable_UC.TabIndex = 24;
            this.MoreInfo_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.MoreInfo_iconClickable_UC.Click += new System.EventHandler(this.MoreInfo_iconClickable_UC_Click);
            // 
            // Jet_PrintheadStatusIcon48x48_UC
            // 
            this.Jet_PrintheadStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Jet_PrintheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Jet_PrintheadStatusIcon48x48_UC.BlinkActive = false;
            this.Jet_PrintheadStatusIcon48x48_UC.DisabledImage = null;
            this.Jet_PrintheadStatusIcon48x48_UC.EnabledImage = null;
            this.Jet_PrintheadStatusIcon48x48_UC.GrayscaleLevel = 3;
            this.Jet_PrintheadStatusIcon48x48_UC.IconBlinkEnable = false;
            this.Jet_PrintheadStatusIcon48x48_UC.IconName = "";
            this.Jet_PrintheadStatusIcon48x48_UC.IconNameVisible = false;
            this.Jet_PrintheadStatusIcon48x48_UC.Location = new System.Drawing.Point(385, 10);
            this.Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.UnspecifiedMaterial;
            this.Jet_PrintheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.Jet_PrintheadStatusIcon48x48_UC.MotionActive = false;
            this.Jet_PrintheadStatusIcon48x48_UC.Name = "Jet_PrintheadStatusIcon48x48_UC";
            this.Jet_PrintheadStatusIcon48x48_UC.PrintheadStatus = PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
            this.Jet_PrintheadStatusIcon48x48_UC.PrintheadTest = PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestUnknown;
            this.Jet_PrintheadStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Jet_PrintheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Jet_PrintheadStatusIcon48x48_UC.TabIndex = 9;
            this.Jet_PrintheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Jet_PrintheadStatusIcon48x48_UC.WarningActive = false;
            this.Jet_PrintheadStatusIcon48x48_UC.Click += new System.EventHandler(this.Jet_PrintheadStatusIcon48x48_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
            this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 163);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 16;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 0;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // JetActionStop_iconClickable_UC
            // 
            this.JetActionStop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.JetActionStop_iconClickable_UC.DisabledImage = null;
            this.JetActionStop_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("JetActionStop_iconClickable_UC.EnabledImage")));
            this.JetActionStop_iconClickable_UC.GrayscaleLevel = 3;
            this.JetActionStop_iconClickable_UC.IconName = "Stop";
            this.JetActionStop_iconClickable_UC.IconNameVisible = true;
            this.JetActionStop_iconClickable_UC.Location = new System.Drawing.Point(7, 140);
            this.JetActionStop_iconClickable_UC.Name = "JetActionStop_iconClickable_UC";
            this.JetActionStop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.JetActionStop_iconClickable_UC.TabIndex = 19;
            this.JetActionStop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.JetActionStop_iconClickable_UC.Visible = false;
            this.JetActionStop_iconClickable_UC.Click += new System.EventHandler(this.JetActionStop_iconClickable_UC_Click);
            // 
            // PrintheadMaintenance_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(443, 239);
            this.ControlBox = false;
            this.Controls.Add(this.JetInfoBuild_panel);
            this.Controls.Add(this.JetInfoSupport_panel);
            this.Controls.Add(this.MoreInfo_iconClickable_UC);
            this.Controls.Add(this.JetExplanation_label);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.Jet_PrintheadStatusIcon48x48_UC);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.JetActionStop_iconClickable_UC);
            this.Controls.Add(this.JetActionsSupport_panel);
            this.Controls.Add(this.JetActionsBuild_panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintheadMaintenance_Form";
            this.Text = "Printhead Maintenance";
            this.Load += new System.EventHandler(this.PrintheadMaintenance_Form_Load);
            this.JetInfoBuild_panel.ResumeLayout(false);
            this.JetInfoSupport_panel.ResumeLayout(false);
            this.JetActionsBuild_panel.ResumeLayout(false);
            this.JetActionsSupport_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

#pragma warning restore
