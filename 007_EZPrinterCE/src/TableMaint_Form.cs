/*
 * A maintenance dialog for the printer table. An operator can move the table in fixed steps or to
 * preset positions, start a foam cut or a cover open, and watch the table's position and status.
 * Every command goes through the shared EZPstatus object, which also supplies the device objects
 * the form polls. Load stacks two command panels of the same size, and the More and Done icons
 * switch between them. A 250 ms timer refreshes the display through UpdateAllData whenever the
 * table device reports dirty data or simulation mode is on. Each command icon locks itself for a
 * few ticks after a click, and closing only hides the form and stops its timer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Built once with the shared EZPstatus and kept between uses. Owners show and hide it through
    /// SetHibernate, and CloseOutForm and the Done icon only hibernate it, so the instance, its
    /// panel level and its device references stay alive after the user leaves.
    /// </summary>
    public class TableMaint_Form : Form
    {
        /// <summary>
        /// Shared printer status object. Every command the icons issue goes through it, and it
        /// supplies the device objects below, the primary screen geometry, the permission checks
        /// that enable icons, and the shared TableInfo_Form reference.
        /// </summary>
        EZPstatus m_EZPstatus;
        /// <summary>
        /// Source of the table position, state, top-of-foam position and in-motion flag, and of the
        /// dirty-data check that decides whether a timer tick refreshes the display.
        /// </summary>
        TableDevice m_tableDevice;
        /// <summary>
        /// Asked only whether the cutter is in use, which is one of the three conditions that make
        /// the Stop icon appear.
        /// </summary>
        CutterVacuumDevices m_cutterVacDevice;
        /// <summary>
        /// Read for the foam-out and foam-low flags, which drive the status icon's warning and
        /// blink, and for the plate-prep flag, which shows Stop.
        /// </summary>
        PlateDevice m_plateDevice;
        /// <summary>
        /// The build and support jets must both report compatibility before the Foam Top+ icon is
        /// enabled.
        /// </summary>
        JetDevices m_jetDevices;
        /// <summary>
        /// Passed by reference to GetDirtyData on every tick, so its value is whatever the table
        /// device leaves there. The form does not otherwise read or set it.
        /// </summary>
        uint m_tableDirtyDataCount;
        /// <summary>
        /// Re-entry guard for the timer handler. It is true only while a tick is doing its work, so
        /// a tick that arrives during that time just increments the hit count.
        /// </summary>
        bool m_timerTickActive;
        /// <summary>
        /// Number of ticks that found the handler already busy. It is only ever incremented.
        /// </summary>
        uint m_updateTimerMultipleHitCount;
        /// <summary>
        /// 0 while the step and foam panel is shown and 1 while the position and preset panel is
        /// shown. More and Done move it only between these two values.
        /// </summary>
        int m_moreInfoLevel;
        /// <summary>
        /// Countdown in timer ticks, set to 3 by every command click and shared by all icons. While
        /// it is above zero, UpdateAllData leaves icon enable states alone, so a clicked icon stays
        /// disabled. It starts at 0, and the tick handler stops decrementing it once it reaches -1.
        /// </summary>
        int m_iconReenableTimer;
        /// <summary>
        /// Backing field for OwnedBySystemStateForm. Nothing in this form changes behaviour based
        /// on it.
        /// </summary>
        bool m_ownedBySystemStateForm;
        /// <summary>
        /// True while the form is hidden with its timer stopped. Only SetHibernate writes it.
        /// </summary>
        bool m_hibernating;

        /// <summary>
        /// Designer component container. Dispose releases it only when it is non-null.
        /// </summary>
        IContainer components = null;

        IconClickable_UC OpenCover_iconClickable_UC;
        IconClickable_UC Done_iconClickable_UC;
        /// <summary>
        /// Polling timer. InitializeComponent leaves it disabled, and it starts only after Load's
        /// first UpdateAllData or through SetHibernate(false).
        /// </summary>
        private System.Windows.Forms.Timer TableMaintenance_timer;
        /// <summary>
        /// Its status, warning and blink are pushed from UpdateAllData. Clicking it opens or wakes
        /// the shared TableInfo_Form.
        /// </summary>
        TableStatusIcon48x48_UC Table_tableStatusIcon48x48_UC;
        private IconClickable_UC tableUp1mil_iconClickable_UC;
        private IconClickable_UC tableUp5mil_iconClickable_UC;
        private IconClickable_UC tableUp10mil_iconClickable_UC;
        private IconClickable_UC tableUp25mil_iconClickable_UC;
        private IconClickable_UC tableDown1mil_iconClickable_UC;
        private IconClickable_UC tableDown5mil_iconClickable_UC;
        private IconClickable_UC tableDown10mil_iconClickable_UC;
        private IconClickable_UC tableDown25mil_iconClickable_UC;
        private IconClickable_UC FoamCut_iconClickable_UC;
        /// <summary>
        /// Level 0 panel: Foam Top+, Foam Cut, and the four up and four down step icons. It is in
        /// front when the form first shows.
        /// </summary>
        private System.Windows.Forms.Panel tableCommandsLevel_0_panel;
        private IconClickable_UC TableTopOfFoam_iconClickable_UC;
        /// <summary>
        /// Level 1 panel: the position and top-of-foam readouts plus the Home, Top, Bottom and
        /// Midway icons. It sits hidden behind level 0 until More is clicked.
        /// </summary>
        private System.Windows.Forms.Panel tableCommandsLevel_1_panel;
        private IconClickable_UC TableTop_iconClickable_UC;
        private IconClickable_UC TableBottom_iconClickable_UC;
        private IconClickable_UC MoreInfo_iconClickable_UC;
        private Label tablePositionValue_label;
        private Label tablePositionTitle_label;
        private Label tableTopOfFoamValue_label;
        private Label tableTopOfFoamTitle_label;
        private IconClickable_UC TableHome_iconClickable_UC;
        /// <summary>
        /// Lies outside both panels, so it is visible at either level. UpdateAllData shows it only
        /// in engineering mode.
        /// </summary>
        private Label tablePosition_label;
        /// <summary>
        /// Hidden by default. Load moves it onto the Open icon's spot, so while an action runs it
        /// covers that icon.
        /// </summary>
        private IconClickable_UC TableActionStop_iconClickable_UC;
        private IconClickable_UC TableMidway_iconClickable_UC;

        /// <summary>
        /// Standard form disposal. The container is disposed only on an explicit Dispose(true),
        /// then the base Form disposes its handle and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: it creates every control, fills the two panels and the form,
        /// and wires each Click to its handler further down. Layout is suspended on the form and
        /// both panels until all properties are set, so the controls are laid out once. The timer's
        /// Tick is wired here but the timer is not enabled.
        /// </summary>
        void InitializeComponent ()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableMaint_Form));
            this.TableMaintenance_timer = new System.Windows.Forms.Timer();
            this.tableCommandsLevel_0_panel = new System.Windows.Forms.Panel();
            this.TableTopOfFoam_iconClickable_UC = new IconClickable_UC();
            this.FoamCut_iconClickable_UC = new IconClickable_UC();
            this.tableDown25mil_iconClickable_UC = new IconClickable_UC();
            this.tableDown10mil_iconClickable_UC = new IconClickable_UC();
            this.tableDown5mil_iconClickable_UC = new IconClickable_UC();
            this.tableDown1mil_iconClickable_UC = new IconClickable_UC();
            this.tableUp25mil_iconClickable_UC = new IconClickable_UC();
            this.tableUp10mil_iconClickable_UC = new IconClickable_UC();
            this.tableUp5mil_iconClickable_UC = new IconClickable_UC();
            this.tableUp1mil_iconClickable_UC = new IconClickable_UC();
            this.tableCommandsLevel_1_panel = new System.Windows.Forms.Panel();
            this.TableMidway_iconClickable_UC = new IconClickable_UC();
            this.TableHome_iconClickable_UC = new IconClickable_UC();
            this.TableTop_iconClickable_UC = new IconClickable_UC();
            this.TableBottom_iconClickable_UC = new IconClickable_UC();
            this.tableTopOfFoamTitle_label = new System.Windows.Forms.Label();
            this.tablePositionValue_label = new System.Windows.Forms.Label();
            this.tablePositionTitle_label = new System.Windows.Forms.Label();
            this.tableTopOfFoamValue_label = new System.Windows.Forms.Label();
            this.tablePosition_label = new System.Windows.Forms.Label();
            this.MoreInfo_iconClickable_UC = new IconClickable_UC();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.Table_tableStatusIcon48x48_UC = new EZPrinterCE.TableStatusIcon48x48_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.TableActionStop_iconClickable_UC = new IconClickable_UC();
            this.tableCommandsLevel_0_panel.SuspendLayout();
            this.tableCommandsLevel_1_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableMaintenance_timer
            // 
            this.TableMaintenance_timer.Interval = 250;
            this.TableMaintenance_timer.Tick += new System.EventHandler(this.TableMaintenance_timer_Tick);
            // 
            // tableCommandsLevel_0_panel
            // 
            this.tableCommandsLevel_0_panel.BackColor = System.Drawing.Color.Ivory;
            this.tableCommandsLevel_0_panel.Controls.Add(this.TableTopOfFoam_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.FoamCut_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.tableDown25mil_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.tableDown10mil_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.tableDown5mil_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.tableDown1mil_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.tableUp25mil_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.tableUp10mil_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.tableUp5mil_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.tableUp1mil_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Location = new System.Drawing.Point(90, 9);
            this.tableCommandsLevel_0_panel.Name = "tableCommandsLevel_0_panel";
            this.tableCommandsLevel_0_panel.Size = new System.Drawing.Size(290, 213);
            // 
            // TableTopOfFoam_iconClickable_UC
            // 
            this.TableTopOfFoam_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TableTopOfFoam_iconClickable_UC.DisabledImage = null;
            // The icon draws only this enabled image with white treated as transparent. No
            // disabled image is set, and the same holds for every icon below.
            this.TableTopOfFoam_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Table_PositionTopOfFoam_48x48;
            this.TableTopOfFoam_iconClickable_UC.IconName = "Foam Top+";
            this.TableTopOfFoam_iconClickable_UC.IconNameVisible = true;
            this.TableTopOfFoam_iconClickable_UC.Location = new System.Drawing.Point(62, 6);
            this.TableTopOfFoam_iconClickable_UC.Name = "TableTopOfFoam_iconClickable_UC";
            this.TableTopOfFoam_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TableTopOfFoam_iconClickable_UC.TabIndex = 30;
            this.TableTopOfFoam_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TableTopOfFoam_iconClickable_UC.Click += new System.EventHandler(this.TableTopOfFoam_iconClickable_UC_Click);
            // 
            // FoamCut_iconClickable_UC
            // 
            this.FoamCut_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.FoamCut_iconClickable_UC.DisabledImage = null;
            this.FoamCut_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.FoamTrimCut_48x48;
            this.FoamCut_iconClickable_UC.IconName = "Foam Cut";
            this.FoamCut_iconClickable_UC.IconNameVisible = true;
            this.FoamCut_iconClickable_UC.Location = new System.Drawing.Point(170, 6);
            this.FoamCut_iconClickable_UC.Name = "FoamCut_iconClickable_UC";
            this.FoamCut_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.FoamCut_iconClickable_UC.TabIndex = 28;
            this.FoamCut_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.FoamCut_iconClickable_UC.Click += new System.EventHandler(this.FoamCut_iconClickable_UC_Click);
            // 
            // tableDown25mil_iconClickable_UC
            // 
            this.tableDown25mil_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.tableDown25mil_iconClickable_UC.DisabledImage = null;
            this.tableDown25mil_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Table_MovingDown_48x48;
            this.tableDown25mil_iconClickable_UC.IconName = "25-mil";
            this.tableDown25mil_iconClickable_UC.IconNameVisible = true;
            this.tableDown25mil_iconClickable_UC.Location = new System.Drawing.Point(219, 148);
            this.tableDown25mil_iconClickable_UC.Name = "tableDown25mil_iconClickable_UC";
            this.tableDown25mil_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.tableDown25mil_iconClickable_UC.TabIndex = 27;
            this.tableDown25mil_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.tableDown25mil_iconClickable_UC.Click += new System.EventHandler(this.tableDown25mil_iconClickable_UC_Click);
            // 
            // tableDown10mil_iconClickable_UC
            // 
            this.tableDown10mil_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.tableDown10mil_iconClickable_UC.DisabledImage = null;
            this.tableDown10mil_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Table_MovingDown_48x48;
            this.tableDown10mil_iconClickable_UC.IconName = "10-mil";
            this.tableDown10mil_iconClickable_UC.IconNameVisible = true;
            this.tableDown10mil_iconClickable_UC.Location = new System.Drawing.Point(151, 148);
            this.tableDown10mil_iconClickable_UC.Name = "tableDown10mil_iconClickable_UC";
            this.tableDown10mil_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.tableDown10mil_iconClickable_UC.TabIndex = 26;
            this.tableDown10mil_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.tableDown10mil_iconClickable_UC.Click += new System.EventHandler(this.tableDown10mil_iconClickable_UC_Click);
            // 
            // tableDown5mil_iconClickable_UC
            // 
            this.tableDown5mil_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.tableDown5mil_iconClickable_UC.DisabledImage = null;
            this.tableDown5mil_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Table_MovingDown_48x48;
            this.tableDown5mil_iconClickable_UC.IconName = "5-mil";
            this.tableDown5mil_iconClickable_UC.IconNameVisible = true;
            this.tableDown5mil_iconClickable_UC.Location = new System.Drawing.Point(83, 148);
            this.tableDown5mil_iconClickable_UC.Name = "tableDown5mil_iconClickable_UC";
            this.tableDown5mil_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.tableDown5mil_iconClickable_UC.TabIndex = 25;
            this.tableDown5mil_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.tableDown5mil_iconClickable_UC.Click += new System.EventHandler(this.tableDown5mil_iconClickable_UC_Click);
            // 
            // tableDown1mil_iconClickable_UC
            // 
            this.tableDown1mil_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.tableDown1mil_iconClickable_UC.DisabledImage = null;
            this.tableDown1mil_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Table_MovingDown_48x48;
            this.tableDown1mil_iconClickable_UC.IconName = "1-mil";
            this.tableDown1mil_iconClickable_UC.IconNameVisible = true;
            this.tableDown1mil_iconClickable_UC.Location = new System.Drawing.Point(15, 148);
            this.tableDown1mil_iconClickable_UC.Name = "tableDown1mil_iconClickable_UC";
            this.tableDown1mil_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.tableDown1mil_iconClickable_UC.TabIndex = 24;
            this.tableDown1mil_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.tableDown1mil_iconClickable_UC.Click += new System.EventHandler(this.tableDown1mil_iconClickable_UC_Click);
            // 
            // tableUp25mil_iconClickable_UC
            // 
            this.tableUp25mil_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.tableUp25mil_iconClickable_UC.DisabledImage = null;
            this.tableUp25mil_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Table_MovingUp_48x48;
            this.tableUp25mil_iconClickable_UC.IconName = "25-mil";
            this.tableUp25mil_iconClickable_UC.IconNameVisible = true;
            this.tableUp25mil_iconClickable_UC.Location = new System.Drawing.Point(219, 76);
            this.tableUp25mil_iconClickable_UC.Name = "tableUp25mil_iconClickable_UC";
            this.tableUp25mil_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.tableUp25mil_iconClickable_UC.TabIndex = 23;
            this.tableUp25mil_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.tableUp25mil_iconClickable_UC.Click += new System.EventHandler(this.tableUp25mil_iconClickable_UC_Click);
            // 
            // tableUp10mil_iconClickable_UC
            // 
            this.tableUp10mil_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.tableUp10mil_iconClickable_UC.DisabledImage = null;
            this.tableUp10mil_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Table_MovingUp_48x48;
            this.tableUp10mil_iconClickable_UC.IconName = "10-mil";
            this.tableUp10mil_iconClickable_UC.IconNameVisible = true;
            this.tableUp10mil_iconClickable_UC.Location = new System.Drawing.Point(151, 76);
            this.tableUp10mil_iconClickable_UC.Name = "tableUp10mil_iconClickable_UC";
            this.tableUp10mil_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.tableUp10mil_iconClickable_UC.TabIndex = 22;
            this.tableUp10mil_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.tableUp10mil_iconClickable_UC.Click += new System.EventHandler(this.tableUp10mil_iconClickable_UC_Click);
            // 
            // tableUp5mil_iconClickable_UC
            // 
            this.tableUp5mil_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.tableUp5mil_iconClickable_UC.DisabledImage = null;
            this.tableUp5mil_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Table_MovingUp_48x48;
            this.tableUp5mil_iconClickable_UC.IconName = "5-mil";
            this.tableUp5mil_iconClickable_UC.IconNameVisible = true;
            this.tableUp5mil_iconClickable_UC.Location = new System.Drawing.Point(83, 76);
            this.tableUp5mil_iconClickable_UC.Name = "tableUp5mil_iconClickable_UC";
            this.tableUp5mil_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.tableUp5mil_iconClickable_UC.TabIndex = 21;
            this.tableUp5mil_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.tableUp5mil_iconClickable_UC.Click += new System.EventHandler(this.tableUp5mil_iconClickable_UC_Click);
            // 
            // tableUp1mil_iconClickable_UC
            // 
            this.tableUp1mil_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.tableUp1mil_iconClickable_UC.DisabledImage = null;
            this.tableUp1mil_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Table_MovingUp_48x48;
            this.tableUp1mil_iconClickable_UC.IconName = "1-mil";
            this.tableUp1mil_iconClickable_UC.IconNameVisible = true;
            this.tableUp1mil_iconClickable_UC.Location = new System.Drawing.Point(15, 76);
            this.tableUp1mil_iconClickable_UC.Name = "tableUp1mil_iconClickable_UC";
            this.tableUp1mil_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.tableUp1mil_iconClickable_UC.TabIndex = 20;
            this.tableUp1mil_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.tableUp1mil_iconClickable_UC.Click += new System.EventHandler(this.tableUp1mil_iconClickable_UC_Click);
            // 
            // tableCommandsLevel_1_panel
            // 
            this.tableCommandsLevel_1_panel.BackColor = System.Drawing.Color.Ivory;
            this.tableCommandsLevel_1_panel.Controls.Add(this.TableMidway_iconClickable_UC);
            this.tableCommandsLevel_1_panel.Controls.Add(this.TableHome_iconClickable_UC);
            this.tableCommandsLevel_1_panel.Controls.Add(this.TableTop_iconClickable_UC);
            this.tableCommandsLevel_1_panel.Controls.Add(this.TableBottom_iconClickable_UC);
            this.tableCommandsLevel_1_panel.Controls.Add(this.tableTopOfFoamTitle_label);
            this.tableCommandsLevel_1_panel.Controls.Add(this.tablePositionValue_label);
            this.tableCommandsLevel_1_panel.Controls.Add(this.tablePositionTitle_label);
            this.tableCommandsLevel_1_panel.Controls.Add(this.tableTopOfFoamValue_label);
            // Starts at a different point from level 0, but Load moves it to level 0's location
            // before the form shows.
            this.tableCommandsLevel_1_panel.Location = new System.Drawing.Point(104, 17);
            this.tableCommandsLevel_1_panel.Name = "tableCommandsLevel_1_panel";
            this.tableCommandsLevel_1_panel.Size = new System.Drawing.Size(290, 213);
            // 
            // TableMidway_iconClickable_UC
            // 
            this.TableMidway_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TableMidway_iconClickable_UC.DisabledImage = null;
            this.TableMidway_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Table_PositionMiddle_48X48;
            this.TableMidway_iconClickable_UC.IconName = "Midway";
            this.TableMidway_iconClickable_UC.IconNameVisible = true;
            this.TableMidway_iconClickable_UC.Location = new System.Drawing.Point(63, 148);
            this.TableMidway_iconClickable_UC.Name = "TableMidway_iconClickable_UC";
            this.TableMidway_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TableMidway_iconClickable_UC.TabIndex = 35;
            this.TableMidway_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TableMidway_iconClickable_UC.Click += new System.EventHandler(this.TableMidway_iconClickable_UC_Click);
            // 
            // TableHome_iconClickable_UC
            // 
            this.TableHome_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TableHome_iconClickable_UC.DisabledImage = null;
            // Home Op reuses the top-of-foam image, but its handler sends the home operation, not
            // the top-of-foam command.
            this.TableHome_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Table_PositionTopOfFoam_48x48;
            this.TableHome_iconClickable_UC.IconName = "Home Op";
            this.TableHome_iconClickable_UC.IconNameVisible = true;
            this.TableHome_iconClickable_UC.Location = new System.Drawing.Point(63, 76);
            this.TableHome_iconClickable_UC.Name = "TableHome_iconClickable_UC";
            this.TableHome_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TableHome_iconClickable_UC.TabIndex = 30;
            this.TableHome_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TableHome_iconClickable_UC.Click += new System.EventHandler(this.TableHome_iconClickable_UC_Click);
            // 
            // TableTop_iconClickable_UC
            // 
            this.TableTop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TableTop_iconClickable_UC.DisabledImage = null;
            this.TableTop_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Table_PositionTop_48x48;
            this.TableTop_iconClickable_UC.IconName = "Top";
            this.TableTop_iconClickable_UC.IconNameVisible = true;
            this.TableTop_iconClickable_UC.Location = new System.Drawing.Point(161, 76);
            this.TableTop_iconClickable_UC.Name = "TableTop_iconClickable_UC";
            this.TableTop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TableTop_iconClickable_UC.TabIndex = 22;
            this.TableTop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TableTop_iconClickable_UC.Click += new System.EventHandler(this.TableTop_iconClickable_UC_Click);
            // 
            // TableBottom_iconClickable_UC
            // 
            this.TableBottom_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TableBottom_iconClickable_UC.DisabledImage = null;
            this.TableBottom_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Table_PositionBottom_48x48;
            this.TableBottom_iconClickable_UC.IconName = "Bottom";
            this.TableBottom_iconClickable_UC.IconNameVisible = true;
            this.TableBottom_iconClickable_UC.Location = new System.Drawing.Point(161, 148);
            this.TableBottom_iconClickable_UC.Name = "TableBottom_iconClickable_UC";
            this.TableBottom_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TableBottom_iconClickable_UC.TabIndex = 26;
            this.TableBottom_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TableBottom_iconClickable_UC.Click += new System.EventHandler(this.TableBottom_iconClickable_UC_Click);
            // 
            // tableTopOfFoamTitle_label
            // 
            this.tableTopOfFoamTitle_label.Location = new System.Drawing.Point(18, 35);
            this.tableTopOfFoamTitle_label.Name = "tableTopOfFoamTitle_label";
            this.tableTopOfFoamTitle_label.Size = new System.Drawing.Size(143, 20);
            this.tableTopOfFoamTitle_label.Text = "Top of Foam  (mils):";
            this.tableTopOfFoamTitle_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tablePositionValue_label
            // 
            this.tablePositionValue_label.Location = new System.Drawing.Point(161, 15);
            this.tablePositionValue_label.Name = "tablePositionValue_label";
            this.tablePositionValue_label.Size = new System.Drawing.Size(100, 20);
            // 
            // tablePositionTitle_label
            // 
            this.tablePositionTitle_label.Location = new System.Drawing.Point(18, 15);
            this.tablePositionTitle_label.Name = "tablePositionTitle_label";
            this.tablePositionTitle_label.Size = new System.Drawing.Size(143, 20);
            this.tablePositionTitle_label.Text = "Position (mils):";
            this.tablePositionTitle_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tableTopOfFoamValue_label
            // 
            this.tableTopOfFoamValue_label.Location = new System.Drawing.Point(161, 35);
            this.tableTopOfFoamValue_label.Name = "tableTopOfFoamValue_label";
            this.tableTopOfFoamValue_label.Size = new System.Drawing.Size(100, 20);
            // 
            // tablePosition_label
            // 
            this.tablePosition_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tablePosition_label.Location = new System.Drawing.Point(386, 66);
            this.tablePosition_label.Name = "tablePosition_label";
            this.tablePosition_label.Size = new System.Drawing.Size(72, 20);
            this.tablePosition_label.Text = "0.0 mils";
            this.tablePosition_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // MoreInfo_iconClickable_UC
            // 
            this.MoreInfo_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.MoreInfo_iconClickable_UC.DisabledImage = null;
            this.MoreInfo_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.GoNext_48x48;
            this.MoreInfo_iconClickable_UC.IconName = "More";
            this.MoreInfo_iconClickable_UC.IconNameVisible = true;
            this.MoreInfo_iconClickable_UC.Location = new System.Drawing.Point(386, 162);
            this.MoreInfo_iconClickable_UC.Name = "MoreInfo_iconClickable_UC";
            this.MoreInfo_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.MoreInfo_iconClickable_UC.TabIndex = 22;
            this.MoreInfo_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.MoreInfo_iconClickable_UC.Click += new System.EventHandler(this.MoreInfo_iconClickable_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.OpenCover_iconClickable_UC_EnabledImage;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 162);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 18;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // Table_tableStatusIcon48x48_UC
            // 
            this.Table_tableStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Table_tableStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Table_tableStatusIcon48x48_UC.BlinkActive = false;
            this.Table_tableStatusIcon48x48_UC.DisabledImage = null;
            this.Table_tableStatusIcon48x48_UC.EnabledImage = null;
            this.Table_tableStatusIcon48x48_UC.IconBlinkEnable = false;
            this.Table_tableStatusIcon48x48_UC.IconName = "Table";
            this.Table_tableStatusIcon48x48_UC.IconNameVisible = false;
            this.Table_tableStatusIcon48x48_UC.Location = new System.Drawing.Point(402, 10);
            this.Table_tableStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.Automatic;
            this.Table_tableStatusIcon48x48_UC.MotionActive = false;
            this.Table_tableStatusIcon48x48_UC.Name = "Table_tableStatusIcon48x48_UC";
            this.Table_tableStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Table_tableStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Table_tableStatusIcon48x48_UC.TabIndex = 19;
            // Starts as unknown. The real table state replaces it on every UpdateAllData.
            this.Table_tableStatusIcon48x48_UC.TableStatus = EZPrinterCE.TableStatusIcon48x48_UC.TableStatus_t.TableUnknown;
            this.Table_tableStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Table_tableStatusIcon48x48_UC.WarningActive = false;
            this.Table_tableStatusIcon48x48_UC.Click += new System.EventHandler(this.Table_tableStatusIcon48x48_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.GoPrevious_48x48;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 17;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // TableActionStop_iconClickable_UC
            // 
            this.TableActionStop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TableActionStop_iconClickable_UC.DisabledImage = null;
            this.TableActionStop_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.Stop_Process_48x48;
            this.TableActionStop_iconClickable_UC.IconName = "Stop";
            this.TableActionStop_iconClickable_UC.IconNameVisible = true;
            this.TableActionStop_iconClickable_UC.Location = new System.Drawing.Point(12, 140);
            this.TableActionStop_iconClickable_UC.Name = "TableActionStop_iconClickable_UC";
            this.TableActionStop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TableActionStop_iconClickable_UC.TabIndex = 23;
            this.TableActionStop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            // Hidden at start. UpdateAllData shows it only while a table, cutter or plate action
            // is active.
            this.TableActionStop_iconClickable_UC.Visible = false;
            this.TableActionStop_iconClickable_UC.Click += new System.EventHandler(this.TableActionStop_iconClickable_UC_Click);
            // 
            // TableMaint_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(458, 233);
            // With no control box the title bar has no close button. The Done icon is the way out,
            // and it only hibernates the form.
            this.ControlBox = false;
            this.Controls.Add(this.tableCommandsLevel_0_panel);
            this.Controls.Add(this.tablePosition_label);
            this.Controls.Add(this.MoreInfo_iconClickable_UC);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Table_tableStatusIcon48x48_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.TableActionStop_iconClickable_UC);
            // Load sets the final z-order of the two panels and the Stop icon, so the order of
            // these Add calls does not decide which panel is in front.
            this.Controls.Add(this.tableCommandsLevel_1_panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TableMaint_Form";
            this.Text = "Table Maintenance";
            this.Load += new System.EventHandler(this.TableMaint_Form_Load);
            this.tableCommandsLevel_0_panel.ResumeLayout(false);
            this.tableCommandsLevel_1_panel.ResumeLayout(false);
            this.ResumeLayout(false);
            // Set after ResumeLayout. With ControlBox false, neither box is shown in any case.
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }

        /// <summary>
        /// Device objects are fetched before InitializeComponent, but nothing reads them until
        /// Load. The form is then centred on the primary display using integer division. For a
        /// screen at (0, 0) sized 800 by 480 and a form 464 by 260, Location becomes (168, 110).
        /// </summary>
        public TableMaint_Form (EZPstatus EZPstatus)
        {
            m_EZPstatus = EZPstatus;
            m_tableDevice = m_EZPstatus.GetTableDevice();
            m_plateDevice = m_EZPstatus.GetPlateDevice();
            m_cutterVacDevice = m_EZPstatus.GetCutterVacuumDevices();
            m_jetDevices = m_EZPstatus.GetJetDevices();

            InitializeComponent();

            // Ensure that the form is displayed in the center of the primary display
            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            Location = new Point(primaryScreenLocation.X + (primaryScreenSize.Width - this.Width) / 2, primaryScreenLocation.Y + (primaryScreenSize.Height - this.Height) / 2);
        }

        private void TableMaint_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Brings level 1 forward first and then level 0 over it, so level 0 ends up in front.
            // Level 1 then moves to level 0's spot and is fully covered. Both stay Visible, so the
            // first More click works by hiding level 0.
            tableCommandsLevel_1_panel.BringToFront();
            tableCommandsLevel_0_panel.BringToFront();
            tableCommandsLevel_1_panel.Location = tableCommandsLevel_0_panel.Location;
            // Stop takes the Open icon's place and is brought in front of it, so while Stop is
            // visible it covers Open. Visible is forced false again after the move.
            TableActionStop_iconClickable_UC.Location = OpenCover_iconClickable_UC.Location;
            TableActionStop_iconClickable_UC.BringToFront();
            TableActionStop_iconClickable_UC.Visible = false;
            this.ResumeLayout();

            // Runs once before the timer starts, so labels and icon states are correct on first
            // display even if the table reports no dirty data.
            UpdateAllData();

            // Enable the timer after the internal state has been updated.
            TableMaintenance_timer.Enabled = true;
        }

        /// <summary>
        /// A plain flag stored for the owner. Reading or writing it has no other effect on this
        /// form.
        /// </summary>
        public bool OwnedBySystemStateForm { set { m_ownedBySystemStateForm = value; } get { return m_ownedBySystemStateForm; } }

        /// <summary>
        /// Get latest hibernate state of this specific form.
        /// </summary>
        public bool GetHibernate()
        {
            return m_hibernating;
        }

        /// <summary>
        /// Set a hibernate state of this specific form.
        /// In the hibernate state, the update timer is disabled and this form is hidden.
        /// This function must be also called with false, when this form is first used, from a parent control which created this form.
        /// This function provides general purpose.
        /// </summary>
        /// <param name="hibernate">True if caller sets this form to hibernate</param>
        public void SetHibernate(bool hibernate)
        {
            // Visibility and the timer always follow the flag together, so a hidden form does no
            // polling. Waking only brings the form forward and does not refresh it. The next tick
            // refreshes only on dirty data or in simulation mode, so callers that need fresh
            // values right away call UpdateAllData after waking, as the status-icon handler does
            // for its info form.
            m_hibernating = hibernate;
            this.Visible = !m_hibernating;
            TableMaintenance_timer.Enabled = !m_hibernating;
            if (!m_hibernating)
            {
                this.BringToFront();
            }
        }

        /// <summary>
        /// Clean up and close out this form.
        /// </summary>
        public void CloseOutForm()
        {
            // Hides the form and stops polling, but neither closes nor disposes it. The form, its
            // current panel level and its device references all survive until the next
            // SetHibernate(false).
            SetHibernate(true);
        }

        // This function must be called after initializing components
        public void UpdateAllData()
        {
            // Reads every displayed value from the devices and EZPstatus and applies them in one
            // suspended-layout pass. Load calls it once, the timer calls it on dirty data or in
            // simulation mode, and owners may call it directly. Labels, the status icon and the
            // Stop icon update on every call. Icon enable states are recomputed only when the
            // click lockout is at or below zero.
            float position_mils = m_tableDevice.GetTablePosition_mils();

            this.SuspendLayout();

            TableDevice.TableState_t tableState = m_tableDevice.GetTableState();
            float topOfFoamPosition_mils = m_tableDevice.GetTopOfFoamPosition_mils();

            // MiniStatus shows Warning when the foam is out or low, and Ready otherwise. The icon
            // blinks while the table moves up or down or the foam is out, so low foam alone shows
            // a warning without blinking.
            Table_tableStatusIcon48x48_UC.SetTableStatus(tableState);
            Table_tableStatusIcon48x48_UC.MiniStatus = (m_plateDevice.GetFoamIsOut() || m_plateDevice.GetFoamIsLow() ? 
                MiniStatus_UC.MiniStatus_t.Warning : MiniStatus_UC.MiniStatus_t.Ready);
            Table_tableStatusIcon48x48_UC.BlinkActive = (
                    (tableState == TableDevice.TableState_t.TableMovingUp) ||
                    (tableState == TableDevice.TableState_t.TableMovingDown) ||
                    (m_plateDevice.GetFoamIsOut()));

            // Enable or disable the table position for engineering mode only
            tablePosition_label.Visible = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();
            // While the table moves, both labels show "in motion" instead of a number. Otherwise
            // the engineering label formats one decimal (12.345 becomes "12.3 mils") and the panel
            // label uses the float's default ToString (12.345 stays "12.345").
            tablePosition_label.Text = m_tableDevice.GetTableInMotion() ?
                "in motion" : string.Format("{0:F1} mils", position_mils);
            tablePositionValue_label.Text = m_tableDevice.GetTableInMotion() ?
                "in motion" : position_mils.ToString();
            tableTopOfFoamValue_label.Text = topOfFoamPosition_mils.ToString();

            // Skipped while a click's lockout is still counting down, so the clicked icon stays
            // disabled and all others keep their last states. Once the count is at 0 or below, the
            // next refresh enables whatever the system allows, including the icon that was
            // clicked.
            if (m_iconReenableTimer <= 0)
            {
                // Open follows the system's cover-open permission alone. While an action runs,
                // Stop covers Open whatever its enable state.
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();

                // Foam Top+ needs move-up permission and both jets compatible. Foam Cut depends
                // only on the plate-surface-cut permission.
                TableTopOfFoam_iconClickable_UC.Enabled = m_EZPstatus.GetSystemTableMoveUpAllowed() && m_jetDevices.BuildJet.GetCompatibility() && m_jetDevices.SupportJet.GetCompatibility();
                FoamCut_iconClickable_UC.Enabled = m_EZPstatus.GetSystemPlateSurfaceCutAllowed();
                // Up steps need move-up permission and a position at least as large as the step.
                // At 7.5 mils the 1 and 5 mil up icons are enabled and the 10 and 25 mil ones are
                // not. Down steps depend only on move-down permission.
                tableUp1mil_iconClickable_UC.Enabled = m_EZPstatus.GetSystemTableMoveUpAllowed() && position_mils >= 1.0f;
                tableUp5mil_iconClickable_UC.Enabled = m_EZPstatus.GetSystemTableMoveUpAllowed() && position_mils >= 5.0f;
                tableUp10mil_iconClickable_UC.Enabled = m_EZPstatus.GetSystemTableMoveUpAllowed() && position_mils >= 10.0f;
                tableUp25mil_iconClickable_UC.Enabled = m_EZPstatus.GetSystemTableMoveUpAllowed() && position_mils >= 25.0f;
                tableDown1mil_iconClickable_UC.Enabled =
                    tableDown5mil_iconClickable_UC.Enabled =
                    tableDown10mil_iconClickable_UC.Enabled =
                    tableDown25mil_iconClickable_UC.Enabled = m_EZPstatus.GetSystemTableMoveDownAllowed();
                // Home and Top need move-up permission, Bottom needs move-down permission, and
                // Midway is enabled when either direction is allowed.
                TableHome_iconClickable_UC.Enabled = m_EZPstatus.GetSystemTableMoveUpAllowed();
                TableTop_iconClickable_UC.Enabled = m_EZPstatus.GetSystemTableMoveUpAllowed();
                TableBottom_iconClickable_UC.Enabled = m_EZPstatus.GetSystemTableMoveDownAllowed();
                TableMidway_iconClickable_UC.Enabled = m_EZPstatus.GetSystemTableMoveUpAllowed() || m_EZPstatus.GetSystemTableMoveDownAllowed();
            }

            PlateDevice.PlateState_t plateState = m_plateDevice.GetPlateState();

            // Table motion, cutter use or plate prep each count as an action in progress, and any
            // of them brings up Stop over the Open icon.
            bool actionActiveNow = m_tableDevice.GetTableInMotion() || m_cutterVacDevice.GetCutterInUse() || m_plateDevice.GetPlatePrepActive();
            // Visible is written only when it differs from the current value.
            if (TableActionStop_iconClickable_UC.Visible != actionActiveNow)
            {
                TableActionStop_iconClickable_UC.Visible = actionActiveNow;
            }

            // Enabled is reset on every refresh regardless of the lockout. This is what re-enables
            // Stop after its own click disabled it, as long as an action is still active.
            TableActionStop_iconClickable_UC.Enabled = actionActiveNow;
            this.ResumeLayout();
        }

        /// <summary>
        /// Runs on each 250 ms tick while enabled. It first counts down the click lockout, then
        /// refreshes only when the table device reports dirty data or simulation mode is on, so a
        /// table with nothing new costs one dirty check per tick.
        /// </summary>
        private void TableMaintenance_timer_Tick(object sender, EventArgs e)
        {
            // Timer won't stop even after calling Dispose().
            if (this.IsDisposed)
            {
                TableMaintenance_timer.Enabled = false;
                return;
            }

            // The guard is set before the work and cleared after it, so a tick that starts while
            // another is mid-update does no work and only counts a hit.
            if (false == m_timerTickActive)
            {
                m_timerTickActive = true;
                // Counts 3 down to 0 over three ticks, and one more tick takes it to -1, where it
                // stays. A count of 0 already lets UpdateAllData re-enable icons, so a refresh in
                // the third tick after a click can restore them.
                if (m_iconReenableTimer >= 0)
                {
                    m_iconReenableTimer--;
                }
                // GetDirtyData is evaluated first, so it runs on every tick even in simulation
                // mode. In simulation mode the refresh happens on every tick whatever it returns.
                if (m_tableDevice.GetDirtyData(ref m_tableDirtyDataCount) ||
                    m_EZPstatus.GetSimulationMode())
                {
                    UpdateAllData();
                }
                m_timerTickActive = false;
            }
            else
            {
                // Since we're blocking multiple entry to this timer function
                // let's count the number of times that we hit a busy mode.
                m_updateTimerMultipleHitCount++;
            }
        }
        /// <summary>
        /// Each command handler follows the same pattern: disable the clicked icon, start the
        /// three-tick lockout, then send the command through EZPstatus. The lockout delays only
        /// when icons get their enable states back; the command itself is sent at once.
        /// </summary>
        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Keep the icon disabled for a couple of seconds
            // so the user can't hit the icon multiple times waiting for a change
            OpenCover_iconClickable_UC.Enabled = false;
            // The counter is shared, so clicking any other command icon during the lockout
            // restarts the count at 3 for every icon.
            m_iconReenableTimer = 3;

            m_EZPstatus.CmdCoverOpen();
        }

        private void tableUp1mil_iconClickable_UC_Click(object sender, EventArgs e)
        {
            tableUp1mil_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;

            // Up icons send a negative relative move and down icons a positive one. Up icons are
            // enabled only when the position is at least the step, here 1 mil.
            m_EZPstatus.CmdTableMoveRelative(-1);
        }

        private void tableUp5mil_iconClickable_UC_Click(object sender, EventArgs e)
        {
            tableUp5mil_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;

            m_EZPstatus.CmdTableMoveRelative(-5);
        }

        private void tableUp10mil_iconClickable_UC_Click(object sender, EventArgs e)
        {
            tableUp10mil_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;

            m_EZPstatus.CmdTableMoveRelative(-10);
        }

        private void tableUp25mil_iconClickable_UC_Click(object sender, EventArgs e)
        {
            tableUp25mil_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;

            m_EZPstatus.CmdTableMoveRelative(-25);
        }

        private void tableDown1mil_iconClickable_UC_Click(object sender, EventArgs e)
        {
            tableDown1mil_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;

            // Down icons send positive amounts of the same four sizes as the up icons, gated only
            // by move-down permission.
            m_EZPstatus.CmdTableMoveRelative(1);
        }

        private void tableDown5mil_iconClickable_UC_Click(object sender, EventArgs e)
        {
            tableDown5mil_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;

            m_EZPstatus.CmdTableMoveRelative(5);
        }

        private void tableDown10mil_iconClickable_UC_Click(object sender, EventArgs e)
        {
            tableDown10mil_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;

            m_EZPstatus.CmdTableMoveRelative(10);
        }

        private void tableDown25mil_iconClickable_UC_Click(object sender, EventArgs e)
        {
            tableDown25mil_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;

            m_EZPstatus.CmdTableMoveRelative(25);
        }

        private void FoamCut_iconClickable_UC_Click(object sender, EventArgs e)
        {
            FoamCut_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;

            // Uses the same lockout as the table moves, although it sends the foam cut command.
            m_EZPstatus.CmdFoamCut();
        }

        private void TableHome_iconClickable_UC_Click(object sender, EventArgs e)
        {
            TableHome_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;

            // Sends the home operation. The icon shares Foam Top+'s image but not its command.
            m_EZPstatus.CmdTableHomeOperation();
        }

        private void TableTop_iconClickable_UC_Click(object sender, EventArgs e)
        {
            TableTop_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;

            // Top, Midway and Bottom send preset-position commands with no amount. Their enable
            // rules are set in UpdateAllData.
            m_EZPstatus.CmdTableTop();
        }

        private void TableMidway_iconClickable_UC_Click(object sender, EventArgs e)
        {
            TableMidway_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;

            m_EZPstatus.CmdTableMidway();
        }

        private void TableBottom_iconClickable_UC_Click(object sender, EventArgs e)
        {
            TableBottom_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;

            m_EZPstatus.CmdTableBottom();
        }

        private void TableTopOfFoam_iconClickable_UC_Click(object sender, EventArgs e)
        {
            TableTopOfFoam_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;

            // Sends the top-of-foam command. After the lockout, the icon is re-enabled only if
            // both jets still report compatibility.
            m_EZPstatus.CmdTableTopOfFoam();
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // At level 1, Done returns to level 0 and shows More again. At level 0, it hibernates
            // the form. Returning hides level 1, so from then on the panels switch by Visible
            // alone rather than by the z-order set in Load.
            if (m_moreInfoLevel == 1)
            {
                m_moreInfoLevel--;
                tableCommandsLevel_0_panel.Visible = true;
                tableCommandsLevel_1_panel.Visible = false;
                MoreInfo_iconClickable_UC.Visible = true;
            }
            else
            {
                CloseOutForm();
            }
        }

        private void MoreInfo_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Acts only at level 0, where it swaps panels and hides itself. That leaves Done as
            // the only way back to level 0.
            if (m_moreInfoLevel == 0)
            {
                m_moreInfoLevel++;
                tableCommandsLevel_0_panel.Visible = false;
                tableCommandsLevel_1_panel.Visible = true;
                MoreInfo_iconClickable_UC.Visible = false;
            }
        }

        private void Table_tableStatusIcon48x48_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();

            // Keeps a single TableInfo_Form on EZPstatus. A missing or disposed one is rebuilt as
            // an MDI child placed by hand. A hibernating one is woken, refreshed and focused. One
            // that is already showing is left alone without taking focus.
            if (null == m_EZPstatus.m_tableInfo_Form || m_EZPstatus.m_tableInfo_Form.IsDisposed)
            {
                m_EZPstatus.m_tableInfo_Form = new TableInfo_Form(m_EZPstatus);
                m_EZPstatus.m_tableInfo_Form.TopMost = false;
                m_EZPstatus.m_tableInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_tableInfo_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_tableInfo_Form.FormBorderStyle = FormBorderStyle.FixedDialog;

                // Display this new form in a position right below this form
                m_EZPstatus.m_tableInfo_Form.Location = new Point(Location.X + (Size.Width - m_EZPstatus.m_tableInfo_Form.Size.Width) / 2, Location.Y + (Size.Height - m_EZPstatus.m_tableInfo_Form.Size.Height) / 2 + 15);
                m_EZPstatus.m_tableInfo_Form.Show();
                m_EZPstatus.m_tableInfo_Form.Focus();
            }
            else
            {
                if (m_EZPstatus.m_tableInfo_Form.GetHibernate())
                {
                    m_EZPstatus.m_tableInfo_Form.SetHibernate(false);
                    m_EZPstatus.m_tableInfo_Form.UpdateAllData();
                    m_EZPstatus.m_tableInfo_Form.Focus();
                }
            }
            this.ResumeLayout();
        }
        private void TableActionStop_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disables Stop and sends the stop command without starting the lockout. Stop comes
            // back on the next refresh that still sees an action active, and no other icon is held
            // disabled.
            TableActionStop_iconClickable_UC.Enabled = false;

            // Stop the action that's in progress.
            m_EZPstatus.CmdTableStop();
        }
    }
}
