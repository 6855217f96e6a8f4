/*
 * Draws a 48x48 tank icon for one material tank, choosing a picture from the material kind and the
 * tank level, and can blink it, tint its background and add a small status badge and a refill
 * label. Callers set TankLevel, TankMaterial, CrayonsAllowed and ShowAddMaterial, either directly
 * or through SetTankLevel and SetTankMaterial, which translate the shared TankDevices and
 * MaterialKind_t values. Each setter only invalidates when the value really changes. OnPaint then
 * composes the frame in an off-screen bitmap inherited from MiniStatus_UC and copies it to the
 * screen in one step. OnIconBlink flips a shared off-phase flag that OnPaint reads for both the
 * background color and whether the tank is drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Tank icon control built on MiniStatus_UC, whose inherited fields (m_memoryBitmap, m_brush,
    /// m_miniStatus, m_warningActive and the rest) hold the drawing buffers and warning state used
    /// here.
    /// </summary>
    public class TankStatusIcon48x48_UC : MiniStatus_UC
    {
        #region Definitions

        /// <summary>
        /// Order matters: OnPaint only draws the refill label for values from LevelEmpty through
        /// LevelFull, so inserting a member inside that range changes which levels show it.
        /// </summary>
        public enum TankLevel_t
        {
            LevelUnknown = 0,
            LevelEmpty,
            LevelVeryLow,
            LevelLow,
            LevelMedium,
            LevelOK,
            LevelFull,
            UserIntervention,
            LevelSystemBusy,
            PressureFaultPumpOrValve,
            PressureFaultCapOrTank,
            MeasuringLevel
        }
        /// <summary>
        /// Each member is an index into s_images, and Count must stay last because it sizes that
        /// array.
        /// </summary>
        public enum Images
        {
            tankUnspecified = 0,
            tankFullBuild,
            tankOKBuild,
            tankMediumBuild,
            tankLowBuild,
            tankVeryLowExclBuild,
            tankEmptyExclBuild,
            tankUnknownBuild,
            tankFullSupport,
            tankOKSupport,
            tankMediumSupport,
            tankLowSupport,
            tankVeryLowExclSupport,
            tankEmptyExclSupport,
            tankUnknownSupport,
            tankEmptyNeutral,
            tankEmptyExclNeutral,
            userIntervention,
            tankSystemBusy,
            pressureFaultPumpValve,
            pressureFaultCapTank,
            measuringLevels,
            Count
        }

        #endregion

        #region Member Variables

        private System.ComponentModel.IContainer components = null;
        TankLevel_t m_tankLevel;
        MaterialKind_t m_materialKind;
        /// <summary>
        /// Refill amount shown on the icon, as "N%" or "+N" depending on
        /// m_tankPressureSystemSupported; nothing is drawn when it is zero or negative.
        /// </summary>
        int m_crayonsAllowed = 0;
        /// <summary>
        /// Blinking only hides the tank picture while this is true and m_blinkCycleOff is set.
        /// </summary>
        bool m_blinkActive = false;
        /// <summary>
        /// Counts OnIconBlink ticks; it runs from 0 to 11 and then wraps back to 0.
        /// </summary>
        int m_blinkCounter = 0;
        /// <summary>
        /// True during the second half of a blink cycle; it drops the warning tint and, with
        /// m_blinkActive, hides the tank picture.
        /// </summary>
        bool m_blinkCycleOff = false;
        /// <summary>
        /// Together with CrayonsAllowed above zero and a level from Empty to Full, turns on the
        /// refill label.
        /// </summary>
        bool m_showAddMaterial = false;
        /// <summary>
        /// Static, so every instance shares one table that the first constructor fills; later
        /// instances reuse it.
        /// </summary>
        static Image[] s_images;

        /// <summary>
        /// Chooses the refill label format in OnPaint; changing it does not trigger a repaint by
        /// itself.
        /// </summary>
        bool m_tankPressureSystemSupported;

        #endregion
        #region Exposed Class Methods

        /// <summary>
        /// Releases the designer container, if there is one, before handing off to the base class.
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
        /// Sets the label font and DPI scaling at 96 DPI; BackColor is set here so the constructor
        /// can capture it as the normal background.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            m_text.Font = new Font("Tahoma", 8F, FontStyle.Regular);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = Color.Ivory;
            this.Name = "TankStatusIcon48x48_UC";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Takes effect on the next repaint, because nothing here calls Invalidate.
        /// </summary>
        public void SetTankPressureSystemSupported(bool supported)
        {
            m_tankPressureSystemSupported = supported;
        }
        /// <summary>
        /// Loads the shared image table on the first instance only; a level or material without its
        /// own picture falls back to a shared one.
        /// </summary>
        public TankStatusIcon48x48_UC()
        {
            InitializeComponent();
            // Must run after InitializeComponent so the saved normal background is the Ivory set
            // there; OnPaint uses it whenever no warning tint applies.
            m_BGcolor = BackColor;
            m_text.Visible = false; //Turning this off by default...

            // The null check makes this run once per process; if two controls were built at the
            // same moment on different threads, both could fill it.
            if (s_images == null)
            {
                s_images = new System.Drawing.Image[(int)Images.Count];
                s_images[(int)Images.tankUnspecified] = EZPrinterCE.Properties.Resources.TankNeutral_48X48;
                s_images[(int)Images.tankFullBuild] = EZPrinterCE.Properties.Resources.TankBlu_Full_48X48;
                s_images[(int)Images.tankOKBuild] = EZPrinterCE.Properties.Resources.TankBlu_OK_48X48;
                s_images[(int)Images.tankMediumBuild] = EZPrinterCE.Properties.Resources.TankBlu_Med_48X48;
                s_images[(int)Images.tankLowBuild] = EZPrinterCE.Properties.Resources.TankBlu_Low_48X48;
                s_images[(int)Images.tankVeryLowExclBuild] = EZPrinterCE.Properties.Resources.TankBlu_VeryLow_Excl_48X48;
                s_images[(int)Images.tankEmptyExclBuild] = EZPrinterCE.Properties.Resources.TankBlu_Empty_Excl_48X48;
                s_images[(int)Images.tankUnknownBuild] = EZPrinterCE.Properties.Resources.TankBlu_Gray_48X48;
                s_images[(int)Images.tankFullSupport] = EZPrinterCE.Properties.Resources.TankRed_Full_48X48;
                s_images[(int)Images.tankOKSupport] = EZPrinterCE.Properties.Resources.TankRed_OK_48X48;
                s_images[(int)Images.tankMediumSupport] = EZPrinterCE.Properties.Resources.TankRed_Med_48X48;
                s_images[(int)Images.tankLowSupport] = EZPrinterCE.Properties.Resources.TankRed_Low_48X48;
                s_images[(int)Images.tankVeryLowExclSupport] = EZPrinterCE.Properties.Resources.TankRed_VeryLow_Excl_48X48;
                s_images[(int)Images.tankEmptyExclSupport] = EZPrinterCE.Properties.Resources.TankRed_Empty_Excl_48X48;
                s_images[(int)Images.tankUnknownSupport] = EZPrinterCE.Properties.Resources.TankRed_Gray_48X48;
                s_images[(int)Images.tankEmptyNeutral] = EZPrinterCE.Properties.Resources.TankNeutral_Empty_48X48;
                s_images[(int)Images.tankEmptyExclNeutral] = EZPrinterCE.Properties.Resources.TankNeutral_Empty_Excl_48X48;
                s_images[(int)Images.userIntervention] = EZPrinterCE.Properties.Resources.TankNeutral_UserIntervention_48X48;
                // The busy state reuses the neutral tank picture, and both pressure faults below
                // reuse the user-intervention picture.
                s_images[(int)Images.tankSystemBusy] = EZPrinterCE.Properties.Resources.TankNeutral_48X48;
                s_images[(int)Images.pressureFaultPumpValve] = EZPrinterCE.Properties.Resources.TankNeutral_UserIntervention_48X48;
                s_images[(int)Images.pressureFaultCapTank] = EZPrinterCE.Properties.Resources.TankNeutral_UserIntervention_48X48;

                s_images[(int)Images.measuringLevels] = EZPrinterCE.Properties.Resources.TankLevelCalibration_icon2Clickable_UC_EnabledImage;
            }
        }

        /// <summary>
        /// Repaints only on a real change, so setting the same level each poll does not cause
        /// flicker.
        /// </summary>
        public TankLevel_t TankLevel
        {
            get
            {
                return m_tankLevel;
            }
            set
            {
                if (m_tankLevel != value)
                {
                    m_tankLevel = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The value is stored as given; UnknownMaterial set here draws with the neutral set of
        /// pictures, while SetTankMaterial turns it into UnspecifiedMaterial first.
        /// </summary>
        public MaterialKind_t TankMaterial
        {
            get
            {
                return m_materialKind;
            }
            set
            {
                if (m_materialKind != value)
                {
                    m_materialKind = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Repaints only on change; the value is drawn as text in OnPaint.
        /// </summary>
        public int CrayonsAllowed
        {
            get
            {
                return m_crayonsAllowed;
            }
            set
            {
                if (m_crayonsAllowed != value)
                {
                    m_crayonsAllowed = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Repaints only on change; this only matters when CrayonsAllowed is above zero and the
        /// level is between Empty and Full.
        /// </summary>
        public bool ShowAddMaterial
        {
            get
            {
                return m_showAddMaterial;
            }
            set
            {
                if (m_showAddMaterial != value)
                {
                    m_showAddMaterial = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Converts the local level back to the TankDevices enum; LevelMedium has no match there
        /// and comes back as LevelOK.
        /// </summary>
        public TankDevices.MaterialLevel_t GetTankLevel()
        {
            switch (TankLevel)
            {
                case TankLevel_t.LevelUnknown:
                    return TankDevices.MaterialLevel_t.LevelUnknown;
                case TankLevel_t.LevelEmpty:
                    return TankDevices.MaterialLevel_t.LevelEmpty;
                case TankLevel_t.LevelVeryLow:
                    return TankDevices.MaterialLevel_t.LevelVeryLow;
                case TankLevel_t.LevelLow:
                    return TankDevices.MaterialLevel_t.LevelLow;
                // LevelMedium and any unlisted value fall into the same branch as LevelOK, so a
                // round trip through SetTankLevel turns Medium into OK.
                case TankLevel_t.LevelOK:
                case TankLevel_t.LevelMedium:
                default:
                    return TankDevices.MaterialLevel_t.LevelOK;
                case TankLevel_t.LevelFull:
                    return TankDevices.MaterialLevel_t.LevelFull;
                case TankLevel_t.UserIntervention:
                    return TankDevices.MaterialLevel_t.UserIntervention;
                case TankLevel_t.LevelSystemBusy:
                    return TankDevices.MaterialLevel_t.LevelSystemBusy;
                case TankLevel_t.PressureFaultPumpOrValve:
                    return TankDevices.MaterialLevel_t.PressurePumpOrValveFault;
                case TankLevel_t.PressureFaultCapOrTank:
                    return TankDevices.MaterialLevel_t.PressureCapOrTankFault;
                case TankLevel_t.MeasuringLevel:
                    return TankDevices.MaterialLevel_t.MeasuringLevels;
            }
        }

        /// <summary>
        /// Converts a device level into the local enum through the TankLevel setter, so a repaint
        /// happens only on change; values not listed become LevelUnknown.
        /// </summary>
        public void SetTankLevel(TankDevices.MaterialLevel_t tankLevel)
        {
            switch (tankLevel)
            {
                case TankDevices.MaterialLevel_t.LevelUnknown:
                default:
                    TankLevel = TankLevel_t.LevelUnknown;
                    break;
                case TankDevices.MaterialLevel_t.LevelEmpty:
                    TankLevel = TankLevel_t.LevelEmpty;
                    break;
                case TankDevices.MaterialLevel_t.LevelVeryLow:
                    TankLevel = TankLevel_t.LevelVeryLow;
                    break;
                case TankDevices.MaterialLevel_t.LevelLow:
                    TankLevel = TankLevel_t.LevelLow;
                    break;
                case TankDevices.MaterialLevel_t.LevelOK:
                    TankLevel = TankLevel_t.LevelOK;
                    break;
                case TankDevices.MaterialLevel_t.LevelFull:
                    TankLevel = TankLevel_t.LevelFull;
                    break;
                // A level fault has no picture of its own and is drawn as an unknown level, with a
                // question-mark badge in automatic mode.
                case TankDevices.MaterialLevel_t.LevelFault:
                    TankLevel = TankLevel_t.LevelUnknown;
                    break;
                case TankDevices.MaterialLevel_t.UserIntervention:
                    TankLevel = TankLevel_t.UserIntervention;
                    break;
                case TankDevices.MaterialLevel_t.LevelSystemBusy:
                    TankLevel = TankLevel_t.LevelSystemBusy;
                    break;
                case TankDevices.MaterialLevel_t.PressurePumpOrValveFault:
                    TankLevel = TankLevel_t.PressureFaultPumpOrValve;
                    break;
                case TankDevices.MaterialLevel_t.PressureCapOrTankFault:
                    TankLevel = TankLevel_t.PressureFaultCapOrTank;
                    break;
                case TankDevices.MaterialLevel_t.MeasuringLevels:
                    TankLevel = TankLevel_t.MeasuringLevel;
                    break;
            }
        }

        /// <summary>
        /// Returns BuildMaterial or SupportMaterial unchanged and collapses every other value to
        /// UnspecifiedMaterial.
        /// </summary>
        public MaterialKind_t GetMaterialKind()
        {
            switch (m_materialKind)
            {
                case MaterialKind_t.UnspecifiedMaterial:
                default:
                    return MaterialKind_t.UnspecifiedMaterial;
                case MaterialKind_t.BuildMaterial:
                    return MaterialKind_t.BuildMaterial;
                case MaterialKind_t.SupportMaterial:
                    return MaterialKind_t.SupportMaterial;
            }
        }

        /// <summary>
        /// Normalizes the kind before storing it: UnknownMaterial and any unlisted value become
        /// UnspecifiedMaterial, so OnPaint gets the neutral pictures for them.
        /// </summary>
        public void SetTankMaterial(MaterialKind_t kind)
        {
            switch (kind)
            {
                case MaterialKind_t.UnknownMaterial:
                default:
                    TankMaterial = MaterialKind_t.UnspecifiedMaterial;
                    break;
                case MaterialKind_t.UnspecifiedMaterial:
                    TankMaterial = MaterialKind_t.UnspecifiedMaterial;
                    break;
                case MaterialKind_t.BuildMaterial:
                    TankMaterial = MaterialKind_t.BuildMaterial;
                    break;
                case MaterialKind_t.SupportMaterial:
                    TankMaterial = MaterialKind_t.SupportMaterial;
                    break;
            }
        }
        #endregion

        #region Internal Class Methods
        /// <summary>
        /// Left empty so the panel is not cleared before OnPaint copies the full buffered frame
        /// over it.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // don't call base version because it erases the background

            //do nothing:
        }

        /// <summary>
        /// Picks a picture index from material and level, fills the buffer with the normal or
        /// warning color, draws the tank and its badge unless blinked off, adds the refill label,
        /// and then copies the buffer to the screen.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            int index;
            // Build and support branches differ only in image color; both show the
            // user-intervention picture for LevelSystemBusy, and unlisted levels fall back to the
            // OK picture.
            if (m_materialKind == MaterialKind_t.BuildMaterial)
            {
                switch (m_tankLevel)
                {
                    case TankLevel_t.LevelFull:
                        index = (int)Images.tankFullBuild;
                        break;
                    case TankLevel_t.LevelOK:
                    default:
                        index = (int)Images.tankOKBuild;
                        break;
                    case TankLevel_t.LevelMedium:
                        index = (int)Images.tankMediumBuild;
                        break;
                    case TankLevel_t.LevelLow:
                        index = (int)Images.tankLowBuild;
                        break;
                    case TankLevel_t.LevelVeryLow:
                        index = (int)Images.tankVeryLowExclBuild;
                        break;
                    case TankLevel_t.LevelEmpty:
                        index = (int)Images.tankEmptyExclBuild;
                        break;
                    case TankLevel_t.LevelUnknown:
                        index = (int)Images.tankUnknownBuild;
                        break;
                    case TankLevel_t.UserIntervention:
                        index = (int)Images.userIntervention;
                        break;
                    case TankLevel_t.LevelSystemBusy:
                        index = (int)Images.userIntervention;
                        break;
                    case TankLevel_t.PressureFaultPumpOrValve:
                        index = (int)Images.pressureFaultCapTank; //STR80963-87 This has been deemed a material tank issue, so its not really the pump issue
                        break;
                    case TankLevel_t.PressureFaultCapOrTank:
                        index = (int)Images.pressureFaultPumpValve; //STR80963-87 See above for swap
                        break;
                    case TankLevel_t.MeasuringLevel:
                        index = (int)Images.measuringLevels;
                        break;
                }
            }
            else if (m_materialKind == MaterialKind_t.SupportMaterial)
            {
                switch (m_tankLevel)
                {
                    case TankLevel_t.LevelFull:
                        index = (int)Images.tankFullSupport;
                        break;
                    case TankLevel_t.LevelOK:
                    default:
                        index = (int)Images.tankOKSupport;
                        break;
                    case TankLevel_t.LevelMedium:
                        index = (int)Images.tankMediumSupport;
                        break;
                    case TankLevel_t.LevelLow:
                        index = (int)Images.tankLowSupport;
                        break;
                    case TankLevel_t.LevelVeryLow:
                        index = (int)Images.tankVeryLowExclSupport;
                        break;
                    case TankLevel_t.LevelEmpty:
                        index = (int)Images.tankEmptyExclSupport;
                        break;
                    case TankLevel_t.LevelUnknown:
                        index = (int)Images.tankUnknownSupport;
                        break;
                    case TankLevel_t.UserIntervention:
                        index = (int)Images.userIntervention;
                        break;
                    case TankLevel_t.LevelSystemBusy:
                        index = (int)Images.userIntervention;
                        break;
                    case TankLevel_t.PressureFaultPumpOrValve:
                        index = (int)Images.pressureFaultPumpValve;
                        break;
                    case TankLevel_t.PressureFaultCapOrTank:
                        index = (int)Images.pressureFaultCapTank;
                        break;
                    case TankLevel_t.MeasuringLevel:
                        index = (int)Images.measuringLevels;
                        break;
                }
            }
            else
            {
                // Neutral pictures for unspecified or other material; only Unknown, Empty and the
                // fault or busy states have their own pictures here.
                switch(m_tankLevel)
                {
                    case TankLevel_t.LevelUnknown:
                        index = (int)Images.tankUnspecified;
                        break;
                    case TankLevel_t.LevelEmpty:
                        index = (int)Images.tankEmptyNeutral;
                        break;
                    case TankLevel_t.LevelVeryLow:
                    case TankLevel_t.LevelLow:
                    case TankLevel_t.LevelMedium:
                    case TankLevel_t.LevelOK:
                    case TankLevel_t.LevelFull:
                        index = (int)Images.tankUnspecified; //Technically this should never happen.
                        break;
                    case TankLevel_t.UserIntervention:
                        index = (int)Images.userIntervention;
                        break;
                    case TankLevel_t.LevelSystemBusy:
                        index = (int)Images.tankSystemBusy;
                        break;
                    case TankLevel_t.PressureFaultPumpOrValve:
                       index = (int)Images.pressureFaultPumpValve;
                        break;
                    case TankLevel_t.PressureFaultCapOrTank:
                        index = (int)Images.pressureFaultCapTank;
                        break;
                    case TankLevel_t.MeasuringLevel:
                        index = (int)Images.measuringLevels;
                        break;
                    default:
                        index = (int)Images.tankUnspecified;
                        break;
                }
            }
            // Nothing, not even the background, is painted if the table or the chosen picture is
            // missing.
            if(s_images != null)
            {
                Image image = s_images[index];
                if(image != null)
                {
                    // The buffer is made once, from the first picture drawn, so it keeps that
                    // picture's size for the life of the control.
                    if (m_memoryBitmap == null)
                    {
                        m_memoryBitmap  = new Bitmap(image);
                        m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                    }
                    // Centers the picture horizontally at the top; for example, a 48-pixel picture
                    // in a 60-pixel-wide control starts at x = (60 - 48) / 2 = 6.
                    Rectangle Destination = new Rectangle((Width - image.Width)/2, 0, image.Width, image.Height);
                    // The warning tint shows only in the on half of a blink cycle, so an active
                    // warning flashes between m_warningColor and the normal background.
                    Color backgroundColor = ((m_warningActive) && (!m_blinkCycleOff)) ? m_warningColor : m_BGcolor;
                    if(m_brush == null)
                    {
                        m_brush = new SolidBrush(backgroundColor);
                    }
                    // The brush is kept between paints and only recolored, so one brush serves
                    // every frame.
                    m_brush.Color = backgroundColor;
                    m_memoryGraphics.FillRectangle(m_brush , this.ClientRectangle);
                    // Pixels of m_transparentColor in the pictures are skipped, letting the filled
                    // background show through.
                    m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);
                    // Skipped only when blinking is active and the cycle is in its off half,
                    // leaving a blank background frame.
                    if((!m_blinkActive) || (!m_blinkCycleOff))
                    {
                        m_memoryGraphics.DrawImage(image, Destination, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);

                        // Tank with mini status icon over it:
                        MiniStatusImages miniStatusIcon = MiniStatusImages.None;
                        // An explicit status chooses the badge directly; Automatic, or any other
                        // value, derives it from the tank level.
                        switch (m_miniStatus)
                        {
                            case MiniStatus_t.StatusUnknown:
                                miniStatusIcon = MiniStatusImages.QuestionMark;
                                break;
                            case MiniStatus_t.StatusNone:
                                miniStatusIcon = MiniStatusImages.None;
                                break;
                            case MiniStatus_t.StatusOK:
                                miniStatusIcon = MiniStatusImages.GreenChk;
                                break;
                            case MiniStatus_t.StatusCaution:
                                miniStatusIcon = MiniStatusImages.YellowChk;
                                break;
                            case MiniStatus_t.StatusFault:
                                miniStatusIcon = MiniStatusImages.RedX;
                                break;
                            // In automatic mode, empty, pressure-fault and intervention levels get
                            // a red X, very low and low get a yellow check, unknown gets a
                            // question mark, and the rest get a green check.
                            case MiniStatus_t.Automatic:
                            default:
                                switch (m_tankLevel)
                                {
                                    case TankLevel_t.LevelUnknown:
                                        miniStatusIcon = MiniStatusImages.QuestionMark;
                                        break;
                                    case TankLevel_t.LevelEmpty:
                                    case TankLevel_t.PressureFaultPumpOrValve:
                                    case TankLevel_t.PressureFaultCapOrTank:
                                        miniStatusIcon = MiniStatusImages.RedX;
                                        break;
                                    case TankLevel_t.LevelVeryLow:
                                    case TankLevel_t.LevelLow:
                                        miniStatusIcon = MiniStatusImages.YellowChk;
                                        break;
                                    case TankLevel_t.UserIntervention:
                                        miniStatusIcon = MiniStatusImages.RedX;
                                        break;
                                    case TankLevel_t.LevelSystemBusy:
                                        miniStatusIcon = MiniStatusImages.GreenChk;
                                        break;
                                    case TankLevel_t.LevelMedium:
                                    case TankLevel_t.LevelOK:
                                    case TankLevel_t.LevelFull:
                                    default:
                                        miniStatusIcon = MiniStatusImages.GreenChk;
                                        break;
                                }
                                break;
                        }

                        // Only non-negative enum values count as a drawable badge;
                        // GetMiniStatusImage may still return null, in which case no badge is
                        // drawn.
                        if (miniStatusIcon >= 0) // a valid image
                        {
                            Image ministatusIcon = GetMiniStatusImage(miniStatusIcon);
                            if (ministatusIcon != null)
                            {
                                // Anchors the badge to the bottom-right corner of the picture's
                                // own size measured from the buffer origin, not to the centered
                                // Destination rectangle.
                                Rectangle miniStatusIconDestination = new Rectangle(image.Width - ministatusIcon.Width, image.Height - ministatusIcon.Height, ministatusIcon.Width, ministatusIcon.Height);
                                m_memoryGraphics.DrawImage(ministatusIcon, miniStatusIconDestination, 0, 0, ministatusIcon.Width, ministatusIcon.Height, GraphicsUnit.Pixel, m_imageAttributes);
                            }
                        }
                    }

                    //On top of the other images allow for notification of crayon usage:
                    if ((m_tankLevel >= TankLevel_t.LevelEmpty) &&   //Don't do this in the 'don't know' case.
                        (m_tankLevel <= TankLevel_t.LevelFull) &&
                        (m_showAddMaterial) &&
                        (m_crayonsAllowed > 0))
                    {
                        // The label is drawn even in a blink-off frame, because it is outside the
                        // tank-drawing block; both formats draw black text in the same 40x40 box
                        // at (10, 10).
                        if(m_tankPressureSystemSupported)
                        {
                            // With pressure support the value reads as a percentage, for example
                            // 25 shows as "25%".
                            string displayString = string.Format("{0}%", m_crayonsAllowed);
                            var displayFont = new System.Drawing.Font("Arial Black", 10, FontStyle.Regular);
                            m_memoryGraphics.DrawString(displayString,
                                        displayFont,
                                        new SolidBrush(Color.Black),
                                        new RectangleF(10, 10, 40, 40));
                        }
                        else
                        {
                            // Without pressure support the value reads as an added count, for
                            // example 3 shows as "+3" in a slightly larger font.
                            string displayString = string.Format("+{0}", m_crayonsAllowed);
                            var displayFont = new System.Drawing.Font("Arial Black", 11, FontStyle.Regular);
                            m_memoryGraphics.DrawString(displayString,
                                        displayFont,
                                        new SolidBrush(Color.Black),
                                        new RectangleF(10, 10, 40, 40));
                        }

                        
                    }

                    // Copies the whole composed buffer to the screen in one call, which is why
                    // OnPaintBackground does nothing.
                    e.Graphics.DrawImage(m_memoryBitmap, ClientRectangle, 0, 0, Width, Height, GraphicsUnit.Pixel, m_imageAttributes);
                }
            }
        }

        /// <summary>
        /// Runs on each blink tick from the base class: the icon is repainted in its off state at
        /// tick 5 and back on after tick 10, giving about five on ticks and six off ticks per
        /// cycle.
        /// </summary>
        protected override void OnIconBlink(System.EventArgs e)
        {
            m_blinkCounter++;
            // A tick arriving after disposal turns blinking off instead of invalidating a disposed
            // control.
            if(IsDisposed)
            {
                IconBlinkEnable = false;
            }
            else
            {
                // When the counter passes 10 it resets to 0, and the repaint turns the picture and
                // warning tint back on.
                if(m_blinkCounter > 10)
                {
                    m_blinkCounter = 0;
                    m_blinkCycleOff = false;
                    Invalidate();
                }
                else if(m_blinkCounter == 5)
                {
                    // Ticks 5 through 10 are the off half of the cycle; only the change at tick 5
                    // needs a repaint.
                    m_blinkCycleOff = true;
                    Invalidate();
                }
            }
        }

        #endregion

    }
}
