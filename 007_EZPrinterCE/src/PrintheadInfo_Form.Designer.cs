namespace EZPrinterCE {
    partial class PrintheadInfo_Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintheadInfo_Form));
            this.UpdatePrintheadInfo_timer = new System.Windows.Forms.Timer();
            this.bigPictureFootprint_panel = new System.Windows.Forms.Panel();
            this.JetExplanation_label = new System.Windows.Forms.Label();
            this.JetRecoverSupport_panel = new System.Windows.Forms.Panel();
            this.FullRecoverSptJet_iconClickable_UC = new IconClickable_UC();
            this.ReplaceSptJet_iconClickable_UC = new IconClickable_UC();
            this.QuickRecoverSptJet_iconClickable_UC = new IconClickable_UC();
            this.PrintheadSetupSpt_iconClickable_UC = new IconClickable_UC();
            this.JetRecoverBuild_panel = new System.Windows.Forms.Panel();
            this.ReplaceBldJet_iconClickable_UC = new IconClickable_UC();
            this.FullRecoverBldJet_iconClickable_UC = new IconClickable_UC();
            this.QuickRecoverBldJet_iconClickable_UC = new IconClickable_UC();
            this.PrintheadSetupBld_iconClickable_UC = new IconClickable_UC();
            this.Separator_panel = new System.Windows.Forms.Panel();
            this.MoreInfo_iconClickable_UC = new IconClickable_UC();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.jet_PrintheadStatusIcon48x48_UC = new PrintheadStatusIcon48x48_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.JetActionStop_iconClickable_UC = new IconClickable_UC();
            this.JetHours_label = new System.Windows.Forms.Label();
            this.JetFailureCounts_label = new System.Windows.Forms.Label();
            this.JetSerialNumber_label = new System.Windows.Forms.Label();
            this.JetModelType_label = new System.Windows.Forms.Label();
            this.CalAttempts_label = new System.Windows.Forms.Label();
            this.PrintheadStatusInfo_panel = new System.Windows.Forms.Panel();
            this.JetFirstUse_label = new System.Windows.Forms.Label();
            this.JetRecoverSupport_panel.SuspendLayout();
            this.JetRecoverBuild_panel.SuspendLayout();
            this.PrintheadStatusInfo_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // UpdatePrintheadInfo_timer
            // 
            this.UpdatePrintheadInfo_timer.Interval = 500;
            this.UpdatePrintheadInfo_timer.Tick += new System.EventHandler(this.UpdatePrintheadInfo_timer_Tick);
            // 
            // bigPictureFootprint_panel
            // 
            this.bigPictureFootprint_panel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.bigPictureFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.bigPictureFootprint_panel.Location = new System.Drawing.Point(147, 14);
            this.bigPictureFootprint_panel.Name = "bigPictureFootprint_panel";
            this.bigPictureFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.bigPictureFootprint_panel.Visible = false;
            // 
            // JetExplanation_label
            // 
            this.JetExplanation_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.JetExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.JetExplanation_label.Location = new System.Drawing.Point(15, 113);
            this.JetExplanation_label.Name = "JetExplanation_label";
            this.JetExplanation_label.Size = new System.Drawing.Size(422, 32);
            this.JetExplanation_label.Text = "Jet Status";
            this.JetExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // JetRecoverSupport_panel
            // 
            this.JetRecoverSupport_panel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.JetRecoverSupport_panel.BackColor = System.Drawing.Color.Ivory;
            this.JetRecoverSupport_panel.Controls.Add(this.FullRecoverSptJet_iconClickable_UC);
            this.JetRecoverSupport_panel.Controls.Add(this.ReplaceSptJet_iconClickable_UC);
            this.JetRecoverSupport_panel.Controls.Add(this.QuickRecoverSptJet_iconClickable_UC);
            this.JetRecoverSupport_panel.Controls.Add(this.PrintheadSetupSpt_iconClickable_UC);
            this.JetRecoverSupport_panel.Location = new System.Drawing.Point(112, 165);
            this.JetRecoverSupport_panel.Name = "JetRecoverSupport_panel";
            this.JetRecoverSupport_panel.Size = new System.Drawing.Size(227, 66);
            this.JetRecoverSupport_panel.Visible = false;
            // 
            // FullRecoverSptJet_iconClickable_UC
            // 
            this.FullRecoverSptJet_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.FullRecoverSptJet_iconClickable_UC.DisabledImage = null;
            this.FullRecoverSptJet_iconClickable_UC.Enabled = false;
            this.FullRecoverSptJet_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("FullRecoverSptJet_iconClickable_UC.EnabledImage")));
            this.FullRecoverSptJet_iconClickable_UC.GrayscaleLevel = 3;
            this.FullRecoverSptJet_iconClickable_UC.IconName = "Recover";
            this.FullRecoverSptJet_iconClickable_UC.IconNameVisible = true;
            this.FullRecoverSptJet_iconClickable_UC.Location = new System.Drawing.Point(5, 1);
            this.FullRecoverSptJet_iconClickable_UC.Name = "FullRecoverSptJet_iconClickable_UC";
            this.FullRecoverSptJet_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.FullRecoverSptJet_iconClickable_UC.TabIndex = 6;
            this.FullRecoverSptJet_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.FullRecoverSptJet_iconClickable_UC.Click += new System.EventHandler(this.FullRecoverSptJet_iconClickable_UC_Click);
            // 
            // ReplaceSptJet_iconClickable_UC
            // 
            this.ReplaceSptJet_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ReplaceSptJet_iconClickable_UC.DisabledImage = null;
            this.ReplaceSptJet_iconClickable_UC.Enabled = false;
            this.ReplaceSptJet_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("ReplaceSptJet_iconClickable_UC.EnabledImage")));
            this.ReplaceSptJet_iconClickable_UC.GrayscaleLevel = 3;
            this.ReplaceSptJet_iconClickable_UC.IconName = "Replace";
            this.ReplaceSptJet_iconClickable_UC.IconNameVisible = true;
            this.ReplaceSptJet_iconClickable_UC.Location = new System.Drawing.Point(83, 1);
            this.ReplaceSptJet_iconClickable_UC.Name = "ReplaceSptJet_iconClickable_UC";
            this.ReplaceSptJet_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ReplaceSptJet_iconClickable_UC.TabIndex = 8;
            this.ReplaceSptJet_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ReplaceSptJet_iconClickable_UC.Click += new System.EventHandler(this.ReplaceSptJet_iconClickable_UC_Click);
            // 
            // QuickRecoverSptJet_iconClickable_UC
            // 
            this.QuickRecoverSptJet_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.QuickRecoverSptJet_iconClickable_UC.DisabledImage = null;
            this.QuickRecoverSptJet_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("QuickRecoverSptJet_iconClickable_UC.EnabledImage")));
            this.QuickRecoverSptJet_iconClickable_UC.GrayscaleLevel = 3;
            this.QuickRecoverSptJet_iconClickable_UC.IconName = "Q-Recover";
            this.QuickRecoverSptJet_iconClickable_UC.IconNameVisible = true;
            this.QuickRecoverSptJet_iconClickable_UC.Location = new System.Drawing.Point(30, 1);
            this.QuickRecoverSptJet_iconClickable_UC.Name = "QuickRecoverSptJet_iconClickable_UC";
            this.QuickRecoverSptJet_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.QuickRecoverSptJet_iconClickable_UC.TabIndex = 5;
            this.QuickRecoverSptJet_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.QuickRecoverSptJet_iconClickable_UC.Visible = false;
            this.QuickRecoverSptJet_iconClickable_UC.Click += new System.EventHandler(this.QuickRecoverSptJet_iconClickable_UC_Click);
            // 
            // PrintheadSetupSpt_iconClickable_UC
            // 
            this.PrintheadSetupSpt_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PrintheadSetupSpt_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PrintheadSetupSpt_iconClickable_UC.DisabledImage = null;
            this.PrintheadSetupSpt_iconClickable_UC.Enabled = false;
            this.PrintheadSetupSpt_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("PrintheadSetupSpt_iconClickable_UC.EnabledImage")));
            this.PrintheadSetupSpt_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.PrintheadSetupSpt_iconClickable_UC.GrayscaleLevel = 3;
            this.PrintheadSetupSpt_iconClickable_UC.IconName = "Setup";
            this.PrintheadSetupSpt_iconClickable_UC.IconNameVisible = true;
            this.PrintheadSetupSpt_iconClickable_UC.Location = new System.Drawing.Point(161, 1);
            this.PrintheadSetupSpt_iconClickable_UC.Name = "PrintheadSetupSpt_iconClickable_UC";
            this.PrintheadSetupSpt_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PrintheadSetupSpt_iconClickable_UC.TabIndex = 9;
            this.PrintheadSetupSpt_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PrintheadSetupSpt_iconClickable_UC.Click += new System.EventHandler(this.PrintheadSetupSpt_iconClickable_UC_Click);
            // 
            // JetRecoverBuild_panel
            // 
            this.JetRecoverBuild_panel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.JetRecoverBuild_panel.BackColor = System.Drawing.Color.Ivory;
            this.JetRecoverBuild_panel.Controls.Add(this.ReplaceBldJet_iconClickable_UC);
            this.JetRecoverBuild_panel.Controls.Add(this.FullRecoverBldJet_iconClickable_UC);
            this.JetRecoverBuild_panel.Controls.Add(this.QuickRecoverBldJet_iconClickable_UC);
            this.JetRecoverBuild_panel.Controls.Add(this.PrintheadSetupBld_iconClickable_UC);
            this.JetRecoverBuild_panel.Location = new System.Drawing.Point(137, 152);
            this.JetRecoverBuild_panel.Name = "JetRecoverBuild_panel";
            this.JetRecoverBuild_panel.Size = new System.Drawing.Size(227, 66);
            this.JetRecoverBuild_panel.Visible = false;
            // 
            // ReplaceBldJet_iconClickable_UC
            // 
            this.ReplaceBldJet_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ReplaceBldJet_iconClickable_UC.DisabledImage = null;
            this.ReplaceBldJet_iconClickable_UC.Enabled = false;
            this.ReplaceBldJet_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("ReplaceBldJet_iconClickable_UC.EnabledImage")));
            this.ReplaceBldJet_iconClickable_UC.GrayscaleLevel = 3;
            this.ReplaceBldJet_iconClickable_UC.IconName = "Replace";
            this.ReplaceBldJet_iconClickable_UC.IconNameVisible = true;
            this.ReplaceBldJet_iconClickable_UC.Location = new System.Drawing.Point(83, 1);
            this.ReplaceBldJet_iconClickable_UC.Name = "ReplaceBldJet_iconClickable_UC";
            this.ReplaceBldJet_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ReplaceBldJet_iconClickable_UC.TabIndex = 7;
            this.ReplaceBldJet_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ReplaceBldJet_iconClickable_UC.Click += new System.EventHandler(this.ReplaceBldJet_iconClickable_UC_Click);
            // 
            // FullRecoverBldJet_iconClickable_UC
            // 
            this.FullRecoverBldJet_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.FullRecoverBldJet_iconClickable_UC.DisabledImage = null;
            this.FullRecoverBldJet_iconClickable_UC.Enabled = false;
            this.FullRecoverBldJet_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("FullRecoverBldJet_iconClickable_UC.EnabledImage")));
            this.FullRecoverBldJet_iconClickable_UC.GrayscaleLevel = 3;
            this.FullRecoverBldJet_iconClickable_UC.IconName = "Recover";
            this.FullRecoverBldJet_iconClickable_UC.IconNameVisible = true;
            this.FullRecoverBldJet_iconClickable_UC.Location = new System.Drawing.Point(5, 1);
            this.FullRecoverBldJet_iconClickable_UC.Name = "FullRecoverBldJet_iconClickable_UC";
            this.FullRecoverBldJet_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.FullRecoverBldJet_iconClickable_UC.TabIndex = 6;
            this.FullRecoverBldJet_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.FullRecoverBldJet_iconClickable_UC.Click += new System.EventHandler(this.FullRecoverBldJet_iconClickable_UC_Click);
            // 
            // QuickRecoverBldJet_iconClickable_UC
            // 
            this.QuickRecoverBldJet_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.QuickRecoverBldJet_iconClickable_UC.DisabledImage = null;
            this.QuickRecoverBldJet_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("QuickRecoverBldJet_iconClickable_UC.EnabledImage")));
            this.QuickRecoverBldJet_iconClickable_UC.GrayscaleLevel = 3;
            this.QuickRecoverBldJet_iconClickable_UC.IconName = "Q-Recover";
            this.QuickRecoverBldJet_iconClickable_UC.IconNameVisible = true;
            this.QuickRecoverBldJet_iconClickable_UC.Location = new System.Drawing.Point(30, 1);
            this.QuickRecoverBldJet_iconClickable_UC.Name = "QuickRecoverBldJet_iconClickable_UC";
            this.QuickRecoverBldJet_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.QuickRecoverBldJet_iconClickable_UC.TabIndex = 5;
            this.QuickRecoverBldJet_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.QuickRecoverBldJet_iconClickable_UC.Visible = false;
            this.QuickRecoverBldJet_iconClickable_UC.Click += new System.EventHandler(this.QuickRecoverBldJet_iconClickable_UC_Click);
            // 
            // PrintheadSetupBld_iconClickable_UC
            // 
            this.PrintheadSetupBld_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PrintheadSetupBld_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.PrintheadSetupBld_iconClickable_UC.DisabledImage = null;
            this.PrintheadSetupBld_iconClickable_UC.Enabled = false;
            this.PrintheadSetupBld_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("PrintheadSetupBld_iconClickable_UC.EnabledImage")));
            this.PrintheadSetupBld_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.PrintheadSetupBld_iconClickable_UC.GrayscaleLevel = 3;
            this.PrintheadSetupBld_iconClickable_UC.IconName = "Setup";
            this.PrintheadSetupBld_iconClickable_UC.IconNameVisible = true;
            this.PrintheadSetupBld_iconClickable_UC.Location = new System.Drawing.Point(161, 1);
            this.PrintheadSetupBld_iconClickable_UC.Name = "PrintheadSetupBld_iconClickable_UC";
            this.PrintheadSetupBld_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PrintheadSetupBld_iconClickable_UC.TabIndex = 8;
            this.PrintheadSetupBld_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PrintheadSetupBld_iconClickable_UC.Click += new System.EventHandler(this.PrintheadSetupBld_iconClickable_UC_Click);
            // 
            // Separator_panel
            // 
            this.Separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Separator_panel.Location = new System.Drawing.Point(18, 149);
            this.Separator_panel.Name = "Separator_panel";
            this.Separator_panel.Size = new System.Drawing.Size(409, 2);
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
            this.MoreInfo_iconClickable_UC.TabIndex = 23;
            this.MoreInfo_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.MoreInfo_iconClickable_UC.Visible = false;
            this.MoreInfo_iconClickable_UC.Click += new System.EventHandler(this.MoreInfo_iconClickable_UC_Click);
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
            this.OpenCover_iconClickable_UC.TabIndex = 17;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // jet_PrintheadStatusIcon48x48_UC
            // 
            this.jet_PrintheadStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.jet_PrintheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.jet_PrintheadStatusIcon48x48_UC.BlinkActive = false;
            this.jet_PrintheadStatusIcon48x48_UC.DisabledImage = null;
            this.jet_PrintheadStatusIcon48x48_UC.EnabledImage = null;
            this.jet_PrintheadStatusIcon48x48_UC.GrayscaleLevel = 3;
            this.jet_PrintheadStatusIcon48x48_UC.IconBlinkEnable = false;
            this.jet_PrintheadStatusIcon48x48_UC.IconName = "";
            this.jet_PrintheadStatusIcon48x48_UC.IconNameVisible = false;
            this.jet_PrintheadStatusIcon48x48_UC.Location = new System.Drawing.Point(385, 10);
            this.jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.UnspecifiedMaterial;
            this.jet_PrintheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.jet_PrintheadStatusIcon48x48_UC.MotionActive = false;
            this.jet_PrintheadStatusIcon48x48_UC.Name = "jet_PrintheadStatusIcon48x48_UC";
            this.jet_PrintheadStatusIcon48x48_UC.PrintheadStatus = PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
            this.jet_PrintheadStatusIcon48x48_UC.PrintheadTest = PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestOK;
            this.jet_PrintheadStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.jet_PrintheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.jet_PrintheadStatusIcon48x48_UC.TabIndex = 9;
            this.jet_PrintheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.jet_PrintheadStatusIcon48x48_UC.WarningActive = false;
            this.jet_PrintheadStatusIcon48x48_UC.Click += new System.EventHandler(this.jet_PrintheadStatusIcon48x48_UC_Click);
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
            this.JetActionStop_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.JetActionStop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.JetActionStop_iconClickable_UC.DisabledImage = null;
            this.JetActionStop_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("JetActionStop_iconClickable_UC.EnabledImage")));
            this.JetActionStop_iconClickable_UC.GrayscaleLevel = 3;
            this.JetActionStop_iconClickable_UC.IconName = "Stop";
            this.JetActionStop_iconClickable_UC.IconNameVisible = true;
            this.JetActionStop_iconClickable_UC.Location = new System.Drawing.Point(3, 157);
            this.JetActionStop_iconClickable_UC.Name = "JetActionStop_iconClickable_UC";
            this.JetActionStop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.JetActionStop_iconClickable_UC.TabIndex = 22;
            this.JetActionStop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.JetActionStop_iconClickable_UC.Visible = false;
            this.JetActionStop_iconClickable_UC.Click += new System.EventHandler(this.JetActionStop_iconClickable_UC_Click);
            // 
            // JetHours_label
            // 
            this.JetHours_label.Location = new System.Drawing.Point(152, 2);
            this.JetHours_label.Name = "JetHours_label";
            this.JetHours_label.Size = new System.Drawing.Size(127, 20);
            this.JetHours_label.Text = "Hours: ";
            // 
            // JetFailureCounts_label
            // 
            this.JetFailureCounts_label.Location = new System.Drawing.Point(13, 62);
            this.JetFailureCounts_label.Name = "JetFailureCounts_label";
            this.JetFailureCounts_label.Size = new System.Drawing.Size(275, 20);
            this.JetFailureCounts_label.Text = "Recoverable failures:";
            // 
            // JetSerialNumber_label
            // 
            this.JetSerialNumber_label.Location = new System.Drawing.Point(13, 2);
            this.JetSerialNumber_label.Name = "JetSerialNumber_label";
            this.JetSerialNumber_label.Size = new System.Drawing.Size(133, 20);
            this.JetSerialNumber_label.Text = "SN: ";
            // 
            // JetModelType_label
            // 
            this.JetModelType_label.Location = new System.Drawing.Point(13, 22);
            this.JetModelType_label.Name = "JetModelType_label";
            this.JetModelType_label.Size = new System.Drawing.Size(275, 20);
            this.JetModelType_label.Text = "Type:";
            // 
            // CalAttempts_label
            // 
            this.CalAttempts_label.Location = new System.Drawing.Point(13, 82);
            this.CalAttempts_label.Name = "CalAttempts_label";
            this.CalAttempts_label.Size = new System.Drawing.Size(275, 20);
            this.CalAttempts_label.Text = "Calibration Attempts:";
            // 
            // PrintheadStatusInfo_panel
            // 
            this.PrintheadStatusInfo_panel.BackColor = System.Drawing.Color.Ivory;
            this.PrintheadStatusInfo_panel.Controls.Add(this.JetFirstUse_label);
            this.PrintheadStatusInfo_panel.Controls.Add(this.CalAttempts_label);
            this.PrintheadStatusInfo_panel.Controls.Add(this.JetModelType_label);
            this.PrintheadStatusInfo_panel.Controls.Add(this.JetSerialNumber_label);
            this.PrintheadStatusInfo_panel.Controls.Add(this.JetFailureCounts_label);
            this.PrintheadStatusInfo_panel.Controls.Add(this.JetHours_label);
            this.PrintheadStatusInfo_panel.Location = new System.Drawing.Point(88, 3);
            this.PrintheadStatusInfo_panel.Name = "PrintheadStatusInfo_panel";
            this.PrintheadStatusInfo_panel.Size = new System.Drawing.Size(291, 107);
            this.PrintheadStatusInfo_panel.Visible = false;
            // 
            // JetFirstUse_label
            // 
            this.JetFirstUse_label.Location = new System.Drawing.Point(13, 42);
            this.JetFirstUse_label.Name = "JetFirstUse_label";
            this.JetFirstUse_label.Size = new System.Drawing.Size(275, 20);
            this.JetFirstUse_label.Text = "First Use:";
            // 
            // PrintheadInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(443, 239);
            this.ControlBox = false;
            this.Controls.Add(this.JetRecoverSupport_panel);
            this.Controls.Add(this.MoreInfo_iconClickable_UC);
            this.Controls.Add(this.Separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.jet_PrintheadStatusIcon48x48_UC);
            this.Controls.Add(this.bigPictureFootprint_panel);
            this.Controls.Add(this.JetExplanation_label);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.JetActionStop_iconClickable_UC);
            this.Controls.Add(this.PrintheadStatusInfo_panel);
            this.Controls.Add(this.JetRecoverBuild_panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintheadInfo_Form";
            this.Text = "Printhead Information";
            this.Load += new System.EventHandler(this.PrintheadInfo_Form_Load);
            this.JetRecoverSupport_panel.ResumeLayout(false);
            this.JetRecoverBuild_panel.ResumeLayout(false);
            this.PrintheadStatusInfo_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer UpdatePrintheadInfo_timer;
        private IconClickable_UC Done_iconClickable_UC;
        private PrintheadStatusIcon48x48_UC jet_PrintheadStatusIcon48x48_UC;
        private System.Windows.Forms.Panel bigPictureFootprint_panel;
        private System.Windows.Forms.Label JetExplanation_label;
        private IconClickable_UC QuickRecoverSptJet_iconClickable_UC;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private System.Windows.Forms.Panel JetRecoverSupport_panel;
        private IconClickable_UC FullRecoverSptJet_iconClickable_UC;
        private System.Windows.Forms.Panel JetRecoverBuild_panel;
        private IconClickable_UC FullRecoverBldJet_iconClickable_UC;
        private IconClickable_UC QuickRecoverBldJet_iconClickable_UC;
        private IconClickable_UC JetActionStop_iconClickable_UC;
        private System.Windows.Forms.Panel Separator_panel;
        private IconClickable_UC MoreInfo_iconClickable_UC;
        private IconClickable_UC ReplaceSptJet_iconClickable_UC;
        private IconClickable_UC ReplaceBldJet_iconClickable_UC;
        private IconClickable_UC PrintheadSetupSpt_iconClickable_UC;
        private IconClickable_UC PrintheadSetupBld_iconClickable_UC;
        private System.Windows.Forms.Label JetHours_label;
        private System.Windows.Forms.Label JetFailureCounts_label;
        private System.Windows.Forms.Label JetSerialNumber_label;
        private System.Windows.Forms.Label JetModelType_label;
        private System.Windows.Forms.Label CalAttempts_label;
        private System.Windows.Forms.Panel PrintheadStatusInfo_panel;
        private System.Windows.Forms.Label JetFirstUse_label;
    }
}
