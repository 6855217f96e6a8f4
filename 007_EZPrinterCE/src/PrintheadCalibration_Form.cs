/*
 * Shows test and calibration controls for one of two printheads, build or support, and keeps them
 * in step with the printer's status. The constructor stores the shared EZPstatus object and the
 * requested head, then centres the form on the primary screen. Load gets the JetDevices object
 * from that status, settles which head to show, hides the actions meant only for ink-jet heads and
 * starts a 250 ms timer. Each tick calls UpdateAllData, which rereads jet data only when the dirty
 * counters report a change, and asks the status again which actions are allowed. Button handlers
 * disable their own button, send a command through EZPstatus and enable Stop. Secondary forms are
 * kept as single instances in fields of EZPstatus.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using Valririo.HardwareCommon.MDC;
using Valririo.HardwareCommon.Messaging2;
using EZPrinterCE;

namespace EZPrinterCE
{
    /// <summary>
    /// Summary description for PrintheadCalibration_Form.
    /// </summary>
    ///
    public class PrintheadCalibration_Form : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Drawing.Color c_transparentColor = Color.White;
        #region Variables

        // status value for preload of picture icons

        private const int c_NoImage = -1;     // indicates to not place an image in the image list location
        /// <summary>
        /// Icon status codes. The values from c_JetFault on all share -1, the value of c_NoImage,
        /// so none of those states gets an image of its own.
        /// </summary>
        private const int c_JetStatusUnknown = 0;
        private const int c_AllIsWell = 1;
        private const int c_JetTestPassedBld = 2;
        private const int c_JetTestPassedSpt = 3;
        private const int c_JetTestFailedBld = 4;
        private const int c_JetTestFailedSpt = 5;
        private const int c_JetRecover = 6;
        private const int c_UserReplaceCap = 7;
        private const int c_JetFault = -1;
        private const int c_UserReplaceJet = -1;
        private const int c_JetPurgeActive = -1;
        private const int c_JetFirePurgeActive = -1;
        private const int c_JetWipeActive = -1;
        private const int c_JetTestActive = -1;


        /// <summary>
        /// Child controls, created and laid out in InitializeComponent. The Build and Support
        /// action sets mirror each other button for button.
        /// </summary>
        private IconClickable_UC Done_iconClickable_UC;
        private PrintheadStatusIcon48x48_UC Jet_PrintheadStatusIcon48x48_UC;
        private IconClickable_UC MoreInfo_iconClickable_UC;
        private System.Windows.Forms.Label JetExplanation_label;
        private System.Windows.Forms.Panel separator_panel;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private IconClickable_UC JetActionStop_iconClickable_UC;
        private System.Windows.Forms.Timer UpdatePrintheadCalibration_timer;
        private System.Windows.Forms.Panel JetActionsBuild_panel;
        private IconClickable_UC BuildJetCalOffset_iconClickable_UC;
        private IconClickable_UC BuildJetTest_iconClickable_UC;
        private IconClickable_UC BuildJetCalHighVol_iconClickable_UC;
        private IconClickable_UC BuildJetCalLowVol_iconClickable_UC;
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
        private IconClickable_UC BuildJetCSmartCal_iconClickable_UC;
        private IconClickable_UC SupportJetCSmartCal_iconClickable_UC;
        private ImageAttributes imAttrib = new ImageAttributes();

        /// <summary>
        /// Shared status object. It supplies the jet devices, the per-action permission queries and
        /// the Cmd* methods, and it holds the single-instance secondary forms this form opens.
        /// </summary>
        private EZPstatus m_EZPstatus;
        /// <summary>
        /// Assigned only in Load. SetFormForSelectedJet and UpdateAllData dereference it, so
        /// neither may run before Load, and that includes SetHibernate(false, ...).
        /// </summary>
        private JetDevices m_jetDevices;
        /// <summary>
        /// The head this form shows. It can still be JetNone between the constructor and Load,
        /// where Load settles it.
        /// </summary>
        private JetKind_t m_selectedJet;
        /// <summary>
        /// Decides what CloseOutForm does: when true the form is hidden and kept, when false it is
        /// closed and disposed.
        /// </summary>
        private bool m_formUsingHibernate;
        /// <summary>
        /// Guard that stops a timer tick from running UpdateAllData while an earlier update is
        /// still marked active.
        /// </summary>
        private bool m_timerTickActive;
        /// <summary>
        /// Counts the ticks dropped by that guard. It is only ever incremented.
        /// </summary>
        private uint m_updateTimerMultipleHitCount;
        /// <summary>
        /// Passed by reference to GetDirtyData so JetDevices can tell whether jet state changed
        /// since the last call. Load resets it to 0, and so does waking from hibernation.
        /// </summary>
        private uint m_jetDirtyDataCount;
        /// <summary>
        /// Same role as m_jetDirtyDataCount, but for the calibration and jet-memory data read by
        /// GetDirtyDataJetCalJetMemory. Load resets it to 0.
        /// </summary>
        private uint m_jetCalJetMemoryDirtyDataCount;
        /// <summary>
        /// Ownership flag. This class only stores it and reads it back through
        /// OwnedBySystemStateForm.
        /// </summary>
        private bool m_ownedBySystemStateForm;
        /// <summary>
        /// True while the form is hidden with its timer stopped rather than closed. SetHibernate
        /// sets it and GetHibernate reads it.
        /// </summary>
        private bool m_hibernating;

        #endregion

        #region core

        /// <summary>
        /// Standard dispose. On an explicit dispose it also releases the designer container before
        /// the base Form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Build info and action panels are placed at positions of their own,
        /// but Load moves them onto the Support panels' positions, so the two sets swap in place.
        /// All four panels and the Stop icon start hidden. The timer is set to 250 ms but left
        /// disabled until Load.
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
            this.MoreInfo_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.JetActionStop_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Jet_PrintheadStatusIcon48x48_UC = new EZPrinterCE.PrintheadStatusIcon48x48_UC();
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.SupportJetCSmartCal_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.SupportJetMultiTest_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.SupportJetTest_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.SupportJetCalOffset_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.SupportJetCalHighVol_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.SupportJetCalLowVol_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.BuildJetCSmartCal_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.BuildJetMultiTest_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.BuildJetCalOffset_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.BuildJetTest_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.BuildJetCalHighVol_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.BuildJetCalLowVol_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.JetActionsBuild_panel.SuspendLayout();
            this.JetActionsSupport_panel.SuspendLayout();
            this.JetInfoSupport_panel.SuspendLayout();
            this.JetInfoBuild_panel.SuspendLayout();
            this.SuspendLayout();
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
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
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
            this.MoreInfo_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.Jet_PrintheadStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Jet_PrintheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Jet_PrintheadStatusIcon48x48_UC.IconName = "Printhd";
            this.Jet_PrintheadStatusIcon48x48_UC.Location = new System.Drawing.Point(385, 10);
            this.Jet_PrintheadStatusIcon48x48_UC.MaterialKind = EZPrinterCE.MaterialKind_t.UnspecifiedMaterial;
            this.Jet_PrintheadStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.Jet_PrintheadStatusIcon48x48_UC.Name = "Jet_PrintheadStatusIcon48x48_UC";
            this.Jet_PrintheadStatusIcon48x48_UC.PrintheadStatus = EZPrinterCE.PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
            this.Jet_PrintheadStatusIcon48x48_UC.PrintheadTest = EZPrinterCE.PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestUnknown;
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

        // Constructor called from (external) EZPGUI_SystemState_Form
        //   (though there are other internal calls)
        public PrintheadCalibration_Form(EZPstatus EZPstatus, JetKind_t whichJet)
        {
            // Both fields are stored before InitializeComponent. The centring below needs
            // m_EZPstatus.
            m_EZPstatus = EZPstatus;
            m_selectedJet = whichJet;

            InitializeComponent();

            // The form is centred on the primary screen. For example, with the screen at (0,0), a
            // size of 800x480 and a form of 450x260, the location is ((800-450)/2, (480-260)/2) =
            // (175, 110).
            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            this.Location = new Point(screenLocation.X + (screenSize.Width - this.Width) / 2, screenLocation.Y + (screenSize.Height - this.Height) / 2);
        }

        /// <summary>
        /// A plain flag the caller sets. It has no effect on this form's behaviour.
        /// </summary>
        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        /// <summary>
        /// Runs once, when the form is first shown. Every step that touches m_jetDevices must come
        /// after it is fetched on the next line.
        /// </summary>
        private void PrintheadCalibration_Form_Load(object sender, System.EventArgs e)
        {
            this.SuspendLayout();

            m_jetDevices = m_EZPstatus.GetJetDevices();
            // The explanation stays blank until the first dirty-data refresh fills it in.
            JetExplanation_label.Text = "";

            m_jetDirtyDataCount = 0;
            m_jetCalJetMemoryDirtyDataCount = 0;

            // JetNone means the caller left the choice open, so the head already selected in
            // JetDevices is used. Any other value overrides that stored selection.
            if (m_selectedJet == JetKind_t.JetNone)
            {
                m_selectedJet = m_jetDevices.GetUserSelectedJet();  // should be default set by system state form
            }
            else
            {
                m_jetDevices.SetUserSelectedJet(m_selectedJet);
            }

            // The Build panels are laid over the Support panels' positions. Only one set is
            // visible at a time, so switching heads swaps them in place.
            JetInfoBuild_panel.Location = JetInfoSupport_panel.Location;
            JetActionsBuild_panel.Location = JetActionsSupport_panel.Location;

            // Stop takes the Open icon's place and sits in front of it. When UpdateAllData shows
            // Stop, it covers Open.
            JetActionStop_iconClickable_UC.Location = OpenCover_iconClickable_UC.Location;
            JetActionStop_iconClickable_UC.BringToFront();
            JetActionStop_iconClickable_UC.Visible = false;

            // Test, Multi-test, Cal Low-Vol and Cal Offset are shown only when the head's delivery
            // type is ink-jet or unknown. Cal High-Vol and Smart Cal stay visible for every
            // delivery type. The support block below follows the same rule.
            BuildJetTest_iconClickable_UC.Visible =
                BuildJetMultiTest_iconClickable_UC.Visible =
                    BuildJetCalLowVol_iconClickable_UC.Visible =
                        BuildJetCalOffset_iconClickable_UC.Visible =
                            (m_jetDevices.GetJetDeliveryType(JetKind_t.JetBld) == JetDevices.JetDeliveryType_t.DeliveryTypeInkJet || m_jetDevices.GetJetDeliveryType(JetKind_t.JetBld) == JetDevices.JetDeliveryType_t.DeliveryTypeUnknown);

            SupportJetTest_iconClickable_UC.Visible =
                SupportJetMultiTest_iconClickable_UC.Visible =
                    SupportJetCalLowVol_iconClickable_UC.Visible =
                        SupportJetCalOffset_iconClickable_UC.Visible =
                            (m_jetDevices.GetJetDeliveryType(JetKind_t.JetSpt) == JetDevices.JetDeliveryType_t.DeliveryTypeInkJet || m_jetDevices.GetJetDeliveryType(JetKind_t.JetSpt) == JetDevices.JetDeliveryType_t.DeliveryTypeUnknown);

            // Called inside the suspended layout, so the panel visibility changes take effect in
            // one layout pass.
            SetFormForSelectedJet(m_selectedJet);


            this.ResumeLayout();

            // Fills the form at once instead of waiting up to 250 ms for the first tick.
            UpdateAllData(m_selectedJet);

            // The timer starts only after the first full update, so periodic refreshes never run
            // ahead of it.
            UpdatePrintheadCalibration_timer.Enabled = true;

        }

        public bool GetHibernate()
        {
            return m_hibernating;
        }

        /// <summary>
        /// Hibernating hides the form and stops the timer together. Waking selects the given head
        /// again and resets the jet dirty counter to the same 0 that Load starts from. It does not
        /// refresh on the spot; the next tick does, within 250 ms.
        /// </summary>
        public void SetHibernate(bool hibernate, JetKind_t whichJet)
        {
            m_hibernating = hibernate;
            this.Visible = !m_hibernating;

            UpdatePrintheadCalibration_timer.Enabled = !m_hibernating;

            if (!m_hibernating)
            {
                SetFormForSelectedJet(whichJet);
                m_jetDirtyDataCount = 0;
                this.BringToFront();
            }
        }

        /// <summary>
        /// Only JetBld and JetSpt are acted on. Any other value, such as JetNone, leaves the
        /// selection and panels unchanged. A valid choice is also written back to JetDevices so
        /// other users of it see the same head. It shows the chosen head's info and action panels
        /// and hides the other pair.
        /// </summary>
        private void SetFormForSelectedJet(JetKind_t whichJet)
        {
            if (whichJet == JetKind_t.JetBld || whichJet == JetKind_t.JetSpt)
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

        /// <summary>
        /// The verification form this form may have opened is closed first, but only while it still
        /// exists and is not disposed. The timer is stopped before Close and Dispose so no tick
        /// runs against a disposed form; the tick handler also checks IsDisposed as a second guard.
        /// </summary>
        public void CloseOutForm()
        {
            if (m_EZPstatus.m_printheadVerification_Form != null && !m_EZPstatus.m_printheadVerification_Form.IsDisposed)
            {
                m_EZPstatus.m_printheadVerification_Form.CloseOutForm();
            }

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

        #endregion
        // *****************************************************************
        #region GenericPrinterStuffToBeMoved


        // *****************************************************************

        private void UpdateAllData(JetKind_t whichJet)
        {
            // if any changes were made to the print heads try not to draw them piecemeal
            this.SuspendLayout();

            // three (and maybe in the future four) tier of data refresh
            // tier 1a - values that never or rarely change: contact detect height threshold, jet serial numbers
            if (m_jetDevices.GetDirtyDataJetCalJetMemory(ref m_jetCalJetMemoryDirtyDataCount))
            {
                // Only runs when the calibration or jet-memory data has changed. A contact-type
                // head reuses the two voltage labels to show pressure and table height delta. An
                // ink-jet head shows its high- and low-volume voltages there.
                if (m_jetDevices.BuildJet.GetContactTypeJet())
                {
                    // contact jet
                    float buildPressure = m_jetDevices.BuildJet.GetCurrentPressure_PSI();
                    float buildHeightDelta = m_jetDevices.BuildJet.GetTableHeightDelta();

                    BldJetHighVolVoltages_label.Text =  string.Format("Pressure {0:F1}(PSI)", buildPressure);
                    BldJetLowVolVoltages_label.Text = string.Format("Height Delta {0:F3} ", buildHeightDelta);
                }
                else
                {
                    //inkjet
                    JetDevices.JetVoltage_s buildVoltages = m_jetDevices.BuildJet.GetCurrentVoltages ();
                    // The first figure is hold minus fire, followed by the two raw values. For
                    // example, hold 30.0 and fire 12.5 give "H 17.5v (30.0/12.5)".
                    BldJetHighVolVoltages_label.Text = string.Format ("H {0:F1}v ({1:F1}/{2:F1})", (buildVoltages.highVolHoldVoltage - buildVoltages.highVolFireVoltage), buildVoltages.highVolHoldVoltage, buildVoltages.highVolFireVoltage);
                    BldJetLowVolVoltages_label.Text = string.Format ("L {0:F1}v ({1:F1}/{2:F1})", (buildVoltages.lowVolHoldVoltage - buildVoltages.lowVolFireVoltage), buildVoltages.lowVolHoldVoltage, buildVoltages.lowVolFireVoltage);

                }

                if (m_jetDevices.SupportJet.GetContactTypeJet())
                {
                    // contact jet
                    float supportPressure = m_jetDevices.SupportJet.GetCurrentPressure_PSI();
                    float supportHeightDelta = m_jetDevices.SupportJet.GetTableHeightDelta();

                    SptJetHighVolVoltages_label.Text = string.Format("Pressure {0:F3} (PSI)", supportPressure);
                    SptJetLowVolVoltages_label.Text = string.Format("Height Delta {0:F3} ", supportHeightDelta);
                    
                }
                else
                {
                    //inkjet
                    JetDevices.JetVoltage_s supVoltages = m_jetDevices.SupportJet.GetCurrentVoltages();
                    supVoltages = m_jetDevices.SupportJet.GetCurrentVoltages();
                    SptJetHighVolVoltages_label.Text = string.Format("H {0:F1}v ({1:F1}/{2:F1})", (supVoltages.highVolHoldVoltage - supVoltages.highVolFireVoltage), supVoltages.highVolHoldVoltage, supVoltages.highVolFireVoltage);
                    SptJetLowVolVoltages_label.Text = string.Format("L {0:F1}v ({1:F1}/{2:F1})", (supVoltages.lowVolHoldVoltage - supVoltages.lowVolFireVoltage), supVoltages.lowVolHoldVoltage, supVoltages.lowVolFireVoltage);
                                                    
                }
                //Jet serial numbers
                BldJetSN_label.Text = m_jetDevices.BuildJet.GetJetSerialNumber();
                // The serial numbers are refreshed only under the calibration/memory dirty check,
                // not on every tick.
                SptJetSN_label.Text = m_jetDevices.SupportJet.GetJetSerialNumber();
            }

            // Worked out again on every tick for the head passed in, using the same
            // ink-jet-or-unknown rule as the action buttons.
            MoreInfo_iconClickable_UC.Visible = (m_jetDevices.GetJetDeliveryType(whichJet) == JetDevices.JetDeliveryType_t.DeliveryTypeInkJet || m_jetDevices.GetJetDeliveryType (whichJet) == JetDevices.JetDeliveryType_t.DeliveryTypeUnknown);

            // start pushing actions into corral
            OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();


            // The panel's Enabled is assigned only when the permission changes, so an unchanged
            // value is not set again every 250 ms.
            bool jetMaintBldActionsAllowed = m_EZPstatus.GetSystemJetMaintBldAllowed();
            if (JetActionsBuild_panel.Enabled != jetMaintBldActionsAllowed)
            {
                JetActionsBuild_panel.Enabled = jetMaintBldActionsAllowed;
            }

            bool jetMaintSptActionsAllowed = m_EZPstatus.GetSystemJetMaintSptAllowed();
            if (JetActionsSupport_panel.Enabled != jetMaintSptActionsAllowed)
            {
                JetActionsSupport_panel.Enabled = jetMaintSptActionsAllowed;
            }

            // Per-button permissions are applied only while the panel is enabled; a disabled panel
            // leaves its buttons' own Enabled as they were. This is also where a button that its
            // click handler disabled is re-enabled, on the next tick, once the status allows that
            // action. The Smart Cal buttons are not touched here and follow only their panel.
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

            // Establish the (stop) status that we are originally seeing
            bool stopJetActivityAllowed = m_EZPstatus.GetSystemStopJetActivityAllowed();

            // Stop's visibility and enabled state both follow the permission. So the Enabled =
            // true set by an action handler holds only until the next tick, and Stop stays hidden
            // until the status allows stopping.
            if (JetActionStop_iconClickable_UC.Visible != stopJetActivityAllowed)
            {
                JetActionStop_iconClickable_UC.Visible = stopJetActivityAllowed;
            }
            if (JetActionStop_iconClickable_UC.Enabled != stopJetActivityAllowed)
            {
                JetActionStop_iconClickable_UC.Enabled = stopJetActivityAllowed;
            }
            // end pushing actions into corral

            // Jet status changes can result in a new jet status image and possibly splash. ( 'Deriding' may be the better term here. )
            //
            if (m_jetDevices.GetDirtyData(ref m_jetDirtyDataCount))
            {
                // Runs only when jet state changed. It sets the status icon, its blinking, the
                // explanation text and the calibration attempt counts, all for m_selectedJet; both
                // callers pass that same value as whichJet.
                JetDevices.JetState_t jetState = m_jetDevices.GetJetState(m_selectedJet);
                JetDevices.JetTestResult_t jetTest = m_jetDevices.GetJetTest(m_selectedJet);

                Jet_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(jetState, jetTest);

                // The icon blinks for every state except JetOK and JetUnknown.
                Jet_PrintheadStatusIcon48x48_UC.BlinkActive = (jetState != JetDevices.JetState_t.JetOK) && (jetState != JetDevices.JetState_t.JetUnknown);

                JetExplanation_label.Text = m_jetDevices.GetJetText(m_selectedJet, false);

                // The labels named for operating hours show calibration attempt counts, for both
                // heads, whichever head is selected.
                BldJetOpHours_label.Text = string.Format("Calibration Attempts - low: {0}  high: {1}", m_jetDevices.GetCalAttemptsLowVol(JetKind_t.JetBld), m_jetDevices.GetCalAttemptsHighVol(JetKind_t.JetBld));
                SptJetOpHours_label.Text = string.Format("Calibration Attempts - low: {0}  high: {1}", m_jetDevices.GetCalAttemptsLowVol(JetKind_t.JetSpt), m_jetDevices.GetCalAttemptsHighVol(JetKind_t.JetSpt));
            }

            this.ResumeLayout();
        }       // void UpdateAllData(JetKind_t whichJet)

        #endregion

        #region eventHandlers

        /// <summary>
        /// Runs on each 250 ms tick. It refreshes the form unless the form is disposed, or an
        /// earlier update is still marked active, in which case the tick is only counted.
        /// </summary>
        private void UpdatePrintheadCalibration_timer_Tick(object sender, System.EventArgs e)
        {
            // A disposed form can still receive a tick, so the timer is switched off here instead
            // of touching disposed controls.
            if (this.IsDisposed)
            {
                // turn off, somehow did not get turned off
                UpdatePrintheadCalibration_timer.Enabled = false;
            }
            else if (!m_timerTickActive)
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


        /// <summary>
        /// Done either hibernates or closes this form, depending on m_formUsingHibernate.
        /// </summary>
        private void Done_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            CloseOutForm();
        }

        /// <summary>
        /// The button is disabled so a second tap cannot send the command twice. The next tick
        /// re-enables it from GetSystemCoverOpenAllowed.
        /// </summary>
        private void OpenCover_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
        }

        /// <summary>
        /// Disabled at once to avoid repeated stop commands. UpdateAllData later sets its
        /// visibility and Enabled from GetSystemStopJetActivityAllowed.
        /// </summary>
        private void JetActionStop_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            JetActionStop_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetStop();
        }

        /// <summary>
        /// Tapping the status icon opens the printhead info form, or wakes it if it is hibernating.
        /// </summary>
        private void Jet_PrintheadStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
        {
            ShowPrintheadInfoForm();
        }

        #endregion




        /// <summary>
        /// Keeps a single info form in m_EZPstatus. A missing or disposed instance is created and
        /// centred over this form, 15 px lower. For example, this form at (175,110) sized 450x260
        /// and a 400x200 child give (175+25, 110+30+15) = (200, 155). An existing instance is woken
        /// and refreshed only if it is hibernating; a visible one is left as it is, without focus.
        /// </summary>
        private void ShowPrintheadInfoForm()
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_printheadInfoSecondary_Form == null || m_EZPstatus.m_printheadInfoSecondary_Form.IsDisposed)
            {
                m_EZPstatus.m_printheadInfoSecondary_Form = new PrintheadInfo_Form(m_EZPstatus, m_selectedJet, true);
                m_EZPstatus.m_printheadInfoSecondary_Form.TopMost = false;
                m_EZPstatus.m_printheadInfoSecondary_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_printheadInfoSecondary_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_printheadInfoSecondary_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_printheadInfoSecondary_Form.Location = new Point(this.Location.X + ((this.Size.Width - m_EZPstatus.m_printheadInfoSecondary_Form.Size.Width) / 2), this.Location.Y + ((this.Size.Height - m_EZPstatus.m_printheadInfoSecondary_Form.Size.Height) / 2) + 15);
                m_EZPstatus.m_printheadInfoSecondary_Form.Show();
                m_EZPstatus.m_printheadInfoSecondary_Form.Focus();
            }
            else
            {
                if (m_EZPstatus.m_printheadInfoSecondary_Form.GetHibernate())
                {
                    m_EZPstatus.m_printheadInfoSecondary_Form.SetHibernate(false, m_selectedJet, true);
                    m_EZPstatus.m_printheadInfoSecondary_Form.UpdateAllData();
                    m_EZPstatus.m_printheadInfoSecondary_Form.Focus();
                }
            }

            this.ResumeLayout();

        }

        /// <summary>
        /// All ten action handlers below follow the same pattern: disable their own button, send
        /// the command, then enable Stop. The tick after that resets every one of these from the
        /// status permissions.
        /// </summary>
        private void BuildJetTest_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            BuildJetTest_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetTestBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void BuildJetMultiTest_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            BuildJetMultiTest_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetMultiTestBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void BuildJetCalLowVol_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            BuildJetCalLowVol_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetCalibrateLowVolumeBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void BuildJetCalHighVol_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            BuildJetCalHighVol_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetCalibrateHighVolumeBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void BuildJetCalOffset_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            BuildJetCalOffset_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetCalibrateOffsetBuild();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetTest_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            SupportJetTest_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetTestSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetMultiTest_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            SupportJetMultiTest_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetMultiTestSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetCalLowVol_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            SupportJetCalLowVol_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetCalibrateLowVolumeSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetCalHighVol_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            SupportJetCalHighVol_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetCalibrateHighVolumeSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        private void SupportJetCalOffset_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            SupportJetCalOffset_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdJetCalibrateOffsetSupport();
            JetActionStop_iconClickable_UC.Enabled = true;
        }

        /// <summary>
        /// Opens verification for the head currently shown.
        /// </summary>
        private void MoreInfo_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            ShowPrintheadVerificationForm (m_selectedJet);

        }

        /// <summary>
        /// Same single-instance pattern as ShowPrintheadInfoForm, stored in
        /// m_printheadVerification_Form, which CloseOutForm also closes. whichJet is used only when
        /// the form is created or woken from hibernation.
        /// </summary>
        private void ShowPrintheadVerificationForm(JetKind_t whichJet)
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_printheadVerification_Form == null || m_EZPstatus.m_printheadVerification_Form.IsDisposed)
            {
                m_EZPstatus.m_printheadVerification_Form = new PrintheadVerification_Form(m_EZPstatus, whichJet);
                m_EZPstatus.m_printheadVerification_Form.TopMost = false;
                m_EZPstatus.m_printheadVerification_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_printheadVerification_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_printheadVerification_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_printheadVerification_Form.Location = new Point(this.Location.X + ((this.Size.Width - m_EZPstatus.m_printheadVerification_Form.Size.Width) / 2), this.Location.Y + ((this.Size.Height - m_EZPstatus.m_printheadVerification_Form.Size.Height) / 2) + 15);
                m_EZPstatus.m_printheadVerification_Form.Show();
                m_EZPstatus.m_printheadVerification_Form.Focus();
            }
            else
            {
                if (m_EZPstatus.m_printheadVerification_Form.GetHibernate())
                {
                    m_EZPstatus.m_printheadVerification_Form.SetHibernate(false, whichJet);
                    m_EZPstatus.m_printheadVerification_Form.Focus();
                }
            }

            this.ResumeLayout();
        }

        private void PrintheadCalibration_Form_Closed(object sender, System.EventArgs e)
        {

        }


        /// <summary>
        /// Unlike the info and verification forms, an existing Smart Cal form gets focus whether or
        /// not it is hibernating. No head is passed in, so both the Build and Support buttons open
        /// the same shared instance.
        /// </summary>
        private void SupportJetCSmartCal_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_smartCal_Form == null || m_EZPstatus.m_smartCal_Form.IsDisposed)
            {
                m_EZPstatus.m_smartCal_Form = new SmartCalibrationSettings_Form(m_EZPstatus);   // default whichCal is smartCal
                m_EZPstatus.m_smartCal_Form.TopMost = false;
                m_EZPstatus.m_smartCal_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_smartCal_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_smartCal_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_smartCal_Form.Location = new Point(this.Location.X + ((this.Size.Width - m_EZPstatus.m_smartCal_Form.Size.Width) / 2), this.Location.Y + ((this.Size.Height - m_EZPstatus.m_smartCal_Form.Size.Height) / 2) + 15);
                m_EZPstatus.m_smartCal_Form.Show();
            }
            m_EZPstatus.m_smartCal_Form.Focus();
            this.ResumeLayout();

        }

        /// <summary>
        /// Same behaviour as the Support Smart Cal handler. Both buttons share m_smartCal_Form in
        /// EZPstatus.
        /// </summary>
        private void BuildJetCSmartCal_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            if (m_EZPstatus.m_smartCal_Form == null || m_EZPstatus.m_smartCal_Form.IsDisposed)
            {
                m_EZPstatus.m_smartCal_Form = new SmartCalibrationSettings_Form(m_EZPstatus);   // default whichCal is smartCal
                m_EZPstatus.m_smartCal_Form.TopMost = false;
                m_EZPstatus.m_smartCal_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_smartCal_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_smartCal_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                m_EZPstatus.m_smartCal_Form.Location = new Point(this.Location.X + ((this.Size.Width - m_EZPstatus.m_smartCal_Form.Size.Width) / 2), this.Location.Y + ((this.Size.Height - m_EZPstatus.m_smartCal_Form.Size.Height) / 2) + 15);
                m_EZPstatus.m_smartCal_Form.Show();
            }
            m_EZPstatus.m_smartCal_Form.Focus();
            this.ResumeLayout();

        }
    }

}
