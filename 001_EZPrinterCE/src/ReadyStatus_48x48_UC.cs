/*
 * Shows a printer status as a one-line caption above a 48x48 icon. The icons come from an image
 * table that all instances share. Setting ReadyStatus translates a ReadyStatus_t value into an
 * Images index through SetImageIndex, and rewrites the caption when StatusTextAuto is on.
 * SetImageIndex decides whether the index starts, continues or ends one of four multi-frame
 * animations. OnIconBlink then steps the frames or toggles a blink phase on each tick it receives.
 * OnPaint composes the background, the icon and the label colour into an off-screen bitmap and
 * copies it to the screen through a colour-key ImageAttributes. All of these methods share
 * m_imageIndex, m_motionBaseIconIndex, m_blinkCounter and m_blinkCycleOff.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EZPrinterCE
{
    public class ReadyStatus_48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// Indexes into m_statusImages, with Count as the array length. The four animations must
        /// stay as contiguous runs, each ending in its *LastIcon entry: SystemBusy 8..11,
        /// CameraBusy 12..15, JobRunning 16..21 and CloseCover 25..28. SetImageIndex range-checks
        /// these runs, and OnIconBlink steps through them with ++ and wraps at the Last value, so
        /// inserting an entry inside a run would change its animation.
        /// </summary>
        public enum Images
        {
            blankIcon           = 0,
            ConnectionDisabledIcon = 1,
            NotConnectedIcon    = 2,
            OKReadyIcon         = 3,
            CautionIcon         = 4,
            NotReadyIcon        = 5,
            UserInteractionRequiredIcon = 6,
            StandbyIcon         = 7,
            SystemBusyIcon      = 8,
            SystemBusy2Icon     = 9,
            SystemBusy3Icon     = 10,
            SystemBusyLastIcon  = 11,
            CameraBusyIcon      = 12,
            CameraBusy2Icon     = 13,
            CameraBusy3Icon     = 14,
            CameraBusyLastIcon  = 15,
            JobRunningIcon      = 16,
            JobRunning2Icon     = 17,
            JobRunning3Icon     = 18,
            JobRunning4Icon     = 19,
            JobRunning5Icon     = 20,
            JobRunningLastIcon  = 21,
            JobPausedIcon       = 22,
            JobFinishedIcon     = 23,
            JobTerminateIcon    = 24,
            CloseCoverIcon      = 25,
            CloseCover2Icon     = 26,
            CloseCover3Icon     = 27,
            CloseCoverLastIcon  = 28,
            CoverOpenFailed     = 29,
            TableMoveDownIcon   = 30,
            TableMoveUpIcon     = 31,
            ThermalWaitIcon     = 32,
            PlateTrimCutIcon    = 33,
            CopyAllFilesInProgressIcon  = 34,
            CopyAllFilesSuccessIcon = 35,
            CopyAllFilesFailedIcon  = 36,
            TooManyTootsIcon    = 37,
            TankTooLowIcon     = 38,
            TankReadFailedIcon      = 39,
            Crayons = 40,
            Count               = 41,
        }

        /// <summary>
        /// The states callers assign to ReadyStatus. Its numbering differs from Images, and the
        /// switch in the ReadyStatus setter is the only translation. Several states share one
        /// image, and TableHomeIcon, PlateCrossUseIcon and any unlisted value fall to the blank
        /// image.
        /// </summary>
        public enum ReadyStatus_t
        {
            NoIcon              = 0,
            NotConnectedIcon    = 1,
            ReadyIcon           = 2,
            CautionIcon         = 3,
            NotReadyIcon        = 4,
            StandbyIcon         = 5,
            AwakenIcon          = 6,
            UserInteractionRequiredIcon = 7,
            CloseCoverIcon      = 8,
            CoverOpenFailedIcon = 9,
            BusyIcon            = 10,
            CameraBusyIcon      = 11,
            PrintingIcon        = 12,
            PrintingEngIcon     = 13,
            TableDownIcon       = 14,
            TableUpIcon         = 15,
            TableHomeIcon       = 16,
            PlateCrossUseIcon   = 17,
            PlateTrimCutIcon    = 18,
            JobPausedIcon       = 19,
            JobPausedEngIcon    = 20,
            JobFinishedIcon     = 21,
            JobTerminateIcon    = 22,
            TerminateIcon       = 23,
            SW_MismatchIcon     = 24,
            ThermalWaitIcon     = 25,
            CopyAllFilesInProgressIcon = 26,
            CopyAllFilesSuccessIcon = 27,
            CopyAllFilesFailedIcon = 28,
            TooManyTootsIcon = 29,
            TankTooLowIcon = 30,
            TankReadFailedIcon = 31,
            Crayons         = 32,
        }

        /// <summary>
        /// The constructor keys this to m_transparentColor. It is used both when drawing the icon
        /// into the buffer and when copying the buffer to the screen.
        /// </summary>
        ImageAttributes m_imAttrib = new ImageAttributes();
        /// <summary>
        /// Starts at NoIcon (0). The setter ignores a value equal to this one, so assigning NoIcon
        /// before any other value leaves the initial smile icon shown.
        /// </summary>
        ReadyStatus_t m_readyStatus;
        /// <summary>
        /// The frame currently shown. It stays within 0..Count-1 because SetImageIndex range-checks
        /// it and OnIconBlink wraps at each Last frame.
        /// </summary>
        int m_imageIndex;
        /// <summary>
        /// When true during the off phase (m_blinkCycleOff), OnPaint leaves the icon out.
        /// </summary>
        bool m_blinkActive;
        /// <summary>
        /// Counts OnIconBlink ticks. It is reset to 0 when an animation frame advances or a blink
        /// cycle ends.
        /// </summary>
        int m_blinkCounter;
        /// <summary>
        /// The off half of the blink cycle. It also switches the background from the warning colour
        /// back to m_BGcolor.
        /// </summary>
        bool m_blinkCycleOff;
        /// <summary>
        /// The first frame of the running animation. OnIconBlink returns to it after the Last frame
        /// and picks the frame period from it; SetImageIndex resets it to blankIcon when an
        /// animation ends.
        /// </summary>
        int m_motionBaseIconIndex;
        Image m_iconImage;
        /// <summary>
        /// Off-screen paint buffer, created on the first paint at the control size of that moment
        /// and reused afterwards.
        /// </summary>
        Bitmap m_imageBitmap;
        string m_statusText;
        /// <summary>
        /// When true, each ReadyStatus change replaces m_statusText with that state's caption.
        /// </summary>
        bool m_statusTextAuto;


        /// <summary>
        /// Static, so one table serves every instance; the first constructor fills it.
        /// </summary>
        static Image[] m_statusImages;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Caption label placed at the top-left, 64x13 and anchored top, left and right, inside a
        /// 64x64 Ivory control; the base m_text widget sits lower at y 51 and stays hidden.
        /// </summary>
        private System.Windows.Forms.Label ReadyStatus_label;

        // ==================== Constructor ====================
        public ReadyStatus_48x48_UC()
        {
            // Must run first, because the lines below read BackColor and hide m_text, which
            // InitializeComponent sets up.
            this.InitializeComponent();
            // Until ReadyStatus is first assigned, the control shows the ready smile face.
            m_imageIndex = (int)Images.OKReadyIcon;
            // Captures the designer BackColor (Ivory) as the normal background that OnPaint uses
            // whenever no warning colour applies.
            m_BGcolor = BackColor;
            // Equal low and high keys make exactly the one colour m_transparentColor transparent.
            m_imAttrib.SetColorKey(m_transparentColor, m_transparentColor);
            m_statusTextAuto = false;
            // hide the base class widget and use instead our own
            m_text.Visible = false;

            // Only the first instance builds the table; later instances reuse it. All 41 slots, 0
            // to 40, are assigned below.
            if (m_statusImages == null)
            {
                m_statusImages = new Image[(int)Images.Count];
                // OnPaint never draws index 0 (it requires m_imageIndex > blankIcon), so this
                // image never appears.
                m_statusImages[(int)Images.blankIcon] = Properties.Resources.RedX_48x48;
                m_statusImages[(int)Images.ConnectionDisabledIcon] = Properties.Resources.Connection_Status_Network_Disable_48x48;
                m_statusImages[(int)Images.NotConnectedIcon] = Properties.Resources.Connection_Status_Network_Fail_48x48;
                m_statusImages[(int)Images.OKReadyIcon] = Properties.Resources.FaceSmile_48x48;
                m_statusImages[(int)Images.CautionIcon] = Properties.Resources.WarningYellow_48x48;
                m_statusImages[(int)Images.NotReadyIcon] = Properties.Resources.WarningRed_48x48;
                m_statusImages[(int)Images.UserInteractionRequiredIcon] = Properties.Resources.User_InterventionGray_48X48;
                m_statusImages[(int)Images.StandbyIcon] = Properties.Resources.Face_Snooze_48x48;
                m_statusImages[(int)Images.SystemBusyIcon] = Properties.Resources.Gears5_1_48X48;
                m_statusImages[(int)Images.SystemBusy2Icon] = Properties.Resources.Gears5_2_48X48;
                m_statusImages[(int)Images.SystemBusy3Icon] = Properties.Resources.Gears5_3_48X48;
                m_statusImages[(int)Images.SystemBusyLastIcon] = Properties.Resources.Gears5_4_48X48;
                // Slots 12 and 14 hold the same image, so the four-frame camera cycle returns to
                // one picture between the two others.
                m_statusImages[(int)Images.CameraBusyIcon] = Properties.Resources.Camera_48X48;
                m_statusImages[(int)Images.CameraBusy2Icon] = Properties.Resources.Camera_L_48X48;
                m_statusImages[(int)Images.CameraBusy3Icon] = Properties.Resources.Camera_48X48;
                m_statusImages[(int)Images.CameraBusyLastIcon] = Properties.Resources.Camera_R_48X48;
                m_statusImages[(int)Images.JobRunningIcon] = Properties.Resources.Logo1_48X48;
                m_statusImages[(int)Images.JobRunning2Icon] = Properties.Resources.Logo2_48X48;
                m_statusImages[(int)Images.JobRunning3Icon] = Properties.Resources.Logo3_48X48;
                m_statusImages[(int)Images.JobRunning4Icon] = Properties.Resources.Logo4_48X48;
                m_statusImages[(int)Images.JobRunning5Icon] = Properties.Resources.Logo5_48X48;
                m_statusImages[(int)Images.JobRunningLastIcon] = Properties.Resources.Logo6_48X48;
                m_statusImages[(int)Images.JobFinishedIcon] = Properties.Resources.Job_CompleteLogo_48X48;
                m_statusImages[(int)Images.JobTerminateIcon] = Properties.Resources.Job_Terminate_48X48;
                m_statusImages[(int)Images.JobPausedIcon] = Properties.Resources.Printer_Pause_48X48;
                m_statusImages[(int)Images.CloseCoverIcon] = Properties.Resources.Cover_OpenBluL3_48X48;
                m_statusImages[(int)Images.CloseCover2Icon] = Properties.Resources.Cover_OpenBluL2_48X48;
                m_statusImages[(int)Images.CloseCover3Icon] = Properties.Resources.Cover_OpenBluL1_48X48;
                m_statusImages[(int)Images.CloseCoverLastIcon] = Properties.Resources.Cover_ClosedBlu_48X48;
                m_statusImages[(int)Images.CoverOpenFailed] = Properties.Resources.Cover_UnableToOpen_48x48;
                m_statusImages[(int)Images.TableMoveDownIcon] = Properties.Resources.TableDown_iconClickable_UC_EnabledImage;
                m_statusImages[(int)Images.TableMoveUpIcon] = Properties.Resources.TableUp_iconClickable_UC_EnabledImage;
                // This image is 30 pixels wide rather than 48. OnPaint centres by actual width, so
                // at a 64-pixel control width it lands at x = (64 - 30) / 2 = 17.
                m_statusImages[(int)Images.ThermalWaitIcon] = Properties.Resources.Thermometer_HourGlass_30X48;
                m_statusImages[(int)Images.PlateTrimCutIcon] = Properties.Resources.FoamTrimCut_48x48;
                m_statusImages[(int)Images.CopyAllFilesInProgressIcon] = Properties.Resources.CopyLogFilesToStorageCard_48X48;
                m_statusImages[(int)Images.CopyAllFilesSuccessIcon] = Properties.Resources.CopyLogFilesToStorageCardSuccess_48X48;
                m_statusImages[(int)Images.CopyAllFilesFailedIcon] = Properties.Resources.CopyLogFilesToStorageCardFailed_48X48;
                // These three states reuse the NotReadyIcon image and differ only in their
                // caption.
                m_statusImages[(int)Images.TooManyTootsIcon] = Properties.Resources.WarningRed_48x48;
                m_statusImages[(int)Images.TankTooLowIcon] = Properties.Resources.WarningRed_48x48;
                m_statusImages[(int)Images.TankReadFailedIcon] = Properties.Resources.WarningRed_48x48;

                m_statusImages[(int)Images.Crayons] = Properties.Resources.Crayons_48x48;
            }
        }

        // ==================== Dispose ====================
        protected override void Dispose(bool disposing)
        {
            // The GDI objects are released whatever the value of disposing. m_brush is the brush
            // OnPaint creates on first use.
            if (m_imAttrib != null)
            {
                m_imAttrib.Dispose();
            }
            if (m_imageBitmap != null)
            {
                m_imageBitmap.Dispose();
            }
            if (m_brush != null)
            {
                m_brush.Dispose();
            }

            // Designer components are released only on the explicit disposing path, before the
            // base class disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // ==================== ReadyStatus ====================
        public ReadyStatus_48x48_UC.ReadyStatus_t ReadyStatus
        {
            // The setter runs only on a real change, so re-assigning the current state neither
            // resets the warning colour nor restarts an animation.
            get { return m_readyStatus; }
            set
            {
                if (m_readyStatus != value)
                {
                    m_readyStatus = value;
                    // Clears blinking, the warning colour and the icon-blink enable before
                    // choosing a new image. SetImageIndex turns m_iconBlinkEnable back on for
                    // animated images.
                    m_blinkActive = false;
                    m_warningActive = false;
                    m_iconBlinkEnable = false;

                    // With StatusTextAuto off, each case changes only the image, and m_statusText
                    // keeps whatever caption was last set.
                    switch (m_readyStatus)
                    {
                        case ReadyStatus_t.NoIcon:
                        case ReadyStatus_t.TableHomeIcon:
                        case ReadyStatus_t.PlateCrossUseIcon:
                        // Catches any value not listed, so unknown states show no icon rather than
                        // throwing.
                        default:
                            SetImageIndex((int)Images.blankIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "";
                            }
                            break;
                        case ReadyStatus_t.NotConnectedIcon:
                            SetImageIndex((int)Images.NotConnectedIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "No Conn";
                            }
                            break;
                        case ReadyStatus_t.ReadyIcon:
                            SetImageIndex((int)Images.OKReadyIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Ready";
                            }
                            break;
                        case ReadyStatus_t.CautionIcon:
                            SetImageIndex((int)Images.CautionIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Caution";
                            }
                            break;
                        case ReadyStatus_t.NotReadyIcon:
                            SetImageIndex((int)Images.NotReadyIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Not Ready";
                            }
                            break;
                        case ReadyStatus_t.BusyIcon:
                            SetImageIndex((int)Images.SystemBusyIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Busy";
                            }
                            break;
                        case ReadyStatus_t.CameraBusyIcon:
                            SetImageIndex((int)Images.CameraBusyIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Scanning";
                            }
                            break;
                        // Suppose a Busy animation is on frame 10 when PrintingIcon arrives.
                        // SetImageIndex(16) differs from 10, so the index and base both move to 16
                        // and the animation continues with the running frames.
                        case ReadyStatus_t.PrintingIcon:
                            SetImageIndex((int)Images.JobRunningIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Running";
                            }
                            break;
                        // PrintingEngIcon shares the running animation and caption with
                        // PrintingIcon.
                        case ReadyStatus_t.PrintingEngIcon:
                            SetImageIndex((int)Images.JobRunningIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Running";
                            }
                            break;
                        case ReadyStatus_t.JobPausedIcon:
                            SetImageIndex((int)Images.JobPausedIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Paused";
                            }
                            break;
                        case ReadyStatus_t.JobPausedEngIcon:
                            SetImageIndex((int)Images.JobPausedIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Paused";
                            }
                            break;
                        case ReadyStatus_t.StandbyIcon:
                            SetImageIndex((int)Images.StandbyIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Standby";
                            }
                            break;
                        // Awaken reuses the ready face and differs only in caption.
                        case ReadyStatus_t.AwakenIcon:
                            SetImageIndex((int)Images.OKReadyIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Awaken";
                            }
                            break;
                        case ReadyStatus_t.UserInteractionRequiredIcon:
                            SetImageIndex((int)Images.UserInteractionRequiredIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "User Action";
                            }
                            break;
                        case ReadyStatus_t.CloseCoverIcon:
                            SetImageIndex((int)Images.CloseCoverIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Close Cover";
                            }
                            break;
                        case ReadyStatus_t.CoverOpenFailedIcon:
                            SetImageIndex((int)Images.CoverOpenFailed);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Open Failed";
                            }
                            break;
                        case ReadyStatus_t.TableDownIcon:
                            SetImageIndex((int)Images.TableMoveDownIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Table Down";
                            }
                            break;
                        case ReadyStatus_t.TableUpIcon:
                            SetImageIndex((int)Images.TableMoveUpIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Table Up";
                            }
                            break;
                        case ReadyStatus_t.PlateTrimCutIcon:
                            SetImageIndex((int)Images.PlateTrimCutIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Plate Trim";
                            }
                            break;
                        case ReadyStatus_t.JobFinishedIcon:
                            SetImageIndex((int)Images.JobFinishedIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Job Finished";
                            }
                            break;
                        case ReadyStatus_t.JobTerminateIcon:
                            SetImageIndex((int)Images.JobTerminateIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Job Terminate";
                            }
                            break;
                        case ReadyStatus_t.TerminateIcon:
                            SetImageIndex((int)Images.JobTerminateIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Terminate";
                            }
                            break;
                        // The software-mismatch state reuses the red NotReady image.
                        case ReadyStatus_t.SW_MismatchIcon:
                            SetImageIndex((int)Images.NotReadyIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Software";
                            }
                            break;
                        case ReadyStatus_t.ThermalWaitIcon:
                            SetImageIndex((int)Images.ThermalWaitIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Thermal Wait";
                            }
                            break;
                        case ReadyStatus_t.CopyAllFilesInProgressIcon:
                            SetImageIndex((int)Images.CopyAllFilesInProgressIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Copying";
                            }
                            break;
                        case ReadyStatus_t.CopyAllFilesSuccessIcon:
                            SetImageIndex((int)Images.CopyAllFilesSuccessIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Copy Success";
                            }
                            break;
                        case ReadyStatus_t.CopyAllFilesFailedIcon:
                            SetImageIndex((int)Images.CopyAllFilesFailedIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Copy Failed";
                            }
                            break;
                        case ReadyStatus_t.TooManyTootsIcon:
                            SetImageIndex((int)Images.TooManyTootsIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Too many TOOTS";
                            }
                            break;
                        case ReadyStatus_t.TankTooLowIcon:
                            SetImageIndex((int)Images.TankTooLowIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Tank too low";
                            }
                            break;
                        case ReadyStatus_t.TankReadFailedIcon:
                            SetImageIndex((int)Images.TankReadFailedIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Tank level read failed";
                            }
                            break;
                        // Crayons clears the caption even though it has its own image.
                        case ReadyStatus_t.Crayons:
                            SetImageIndex((int)Images.Crayons);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "";
                            }
                            break;
                    }
                    // Runs for every state change, so a caption given through StatusText stays on
                    // the label when auto mode is off.
                    ReadyStatus_label.Text = m_statusText;
                    // Matches the label width to the control, in case the control was resized
                    // after the label was laid out.
                    if (ReadyStatus_label.Size.Width != Size.Width)
                    {
                        ReadyStatus_label.Size = new Size(Size.Width, ReadyStatus_label.Height);
                    }
                    m_text.Visible = false;
                }
            }
        }

        /// <summary>
        /// The body is empty, so the kind argument has no effect on this control.
        /// </summary>
        public void SetMachineKind(MachineKind_t kind)
        {
        }

        /// <summary>
        /// Turning this on does not refresh the caption by itself; the state's caption appears at
        /// the next ReadyStatus change.
        /// </summary>
        public bool StatusTextAuto
        {
            get { return m_statusTextAuto; }
            set
            {
                if (m_statusTextAuto != value)
                {
                    m_statusTextAuto = value;
                }
            }
        }

        // ==================== StatusText ====================
        // "ready", "caution", "not ready", ...
        public string StatusText
        {
            // Setting a new value writes the label immediately and turns off StatusTextAuto, so
            // later state changes keep this text. Setting the current value changes nothing, and
            // auto mode stays as it was.
            get { return m_statusText; }
            set
            {
                if (m_statusText != value)
                {
                    m_statusText = ReadyStatus_label.Text = value;
                    m_statusTextAuto = false;
                }
            }
        }

        // ==================== SetImageIndex ====================
        void SetImageIndex(int index)
        {
            // Ignores a request for the index already shown, and any index outside 0..Count-1.
            if (m_imageIndex != index && index >= 0 && index < (int)Images.Count)
            {
                // Resets the blink phase so the new image appears at once, not half-way through an
                // off phase.
                m_blinkActive = false;
                m_blinkCycleOff = false;
                // An animation starts only from the first frame of one of the four sequences, and
                // only when none is running.
                if (!m_motionActive
                    && (index == (int)Images.SystemBusyIcon
                        || index == (int)Images.CameraBusyIcon
                        || index == (int)Images.JobRunningIcon
                        || index == (int)Images.CloseCoverIcon))
                {
                    m_motionActive = true;
                    m_imageIndex = m_motionBaseIconIndex = index;
                    m_iconBlinkEnable = true;
                }
                else if (m_motionActive)
                {
                    // While animating, any frame inside a sequence keeps the animation going. A
                    // different sequence, say 25 while the base is 8, becomes the new base and
                    // current frame; a request inside the current sequence leaves the running
                    // frame alone.
                    if (index >= (int)Images.SystemBusyIcon && index <= (int)Images.SystemBusyLastIcon
                        || index >= (int)Images.CameraBusyIcon && index <= (int)Images.CameraBusyLastIcon
                        || index >= (int)Images.JobRunningIcon && index <= (int)Images.JobRunningLastIcon
                        || index >= (int)Images.CloseCoverIcon && index <= (int)Images.CloseCoverLastIcon)
                    {
                        m_iconBlinkEnable = true;
                        if (index != m_motionBaseIconIndex)
                        {
                            m_imageIndex = m_motionBaseIconIndex = index;
                        }
                    }
                    else
                    {
                        // Any image outside the sequences ends the animation. m_iconBlinkEnable
                        // takes m_blinkActive, which the line above has just cleared, so it ends
                        // false.
                        m_imageIndex = index;
                        m_motionActive = false;
                        m_motionBaseIconIndex = (int)Images.blankIcon;
                        m_iconBlinkEnable = m_blinkActive;
                    }
                }
                else
                {
                    // A non-animated image after a non-animated image: just record the index.
                    m_motionActive = false;
                    m_imageIndex = index;
                }
                // Repaint so the new image shows; frame changes after this point come from
                // OnIconBlink.
                Invalidate();
            }
        }

        // ==================== OnPaintBackground ====================
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        // ==================== OnPaint ====================
        protected override void OnPaint(PaintEventArgs e)
        {
            // Every paint redraws the whole client area itself, which is why OnPaintBackground
            // does no erase.
            m_iconImage = m_statusImages[m_imageIndex];
            // The buffer keeps the size from its first creation; a later resize does not rebuild
            // it.
            if (m_imageBitmap == null)
            {
                m_imageBitmap = new Bitmap(Width, Height);
            }

            Graphics g = Graphics.FromImage(m_imageBitmap);
            // Centres the icon horizontally and puts it one pixel below the label. With a 64x64
            // control and a 13-pixel label, a 48x48 icon goes to x = 8, y = 14, filling rows 14 to
            // 61.
            Rectangle dstRect = new Rectangle((Width - m_iconImage.Width) / 2, ReadyStatus_label.Height + 1, m_iconImage.Width, m_iconImage.Height);
            // The warning colour shows only while m_warningActive is set and the blink cycle is in
            // its on phase.
            Color color = m_warningActive && !m_blinkCycleOff ? m_warningColor : m_BGcolor;
            // Gives the caption strip the same colour as the area behind the icon.
            ReadyStatus_label.BackColor = color;
            if (m_brush == null)
            {
                m_brush = new SolidBrush(color);
            }
            // The brush is created once and then recoloured on each paint.
            m_brush.Color = color;
            g.FillRectangle(m_brush, ClientRectangle);
            // The icon is drawn unless blinking is active and in its off phase.
            if (!m_blinkActive || !m_blinkCycleOff)
            {
                // Index 0 (blankIcon) draws nothing, leaving just the background.
                if (m_imageIndex > (int)Images.blankIcon)
                {
                    g.DrawImage(m_iconImage, dstRect, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);
                }
            }
            // Copies the buffer through the same colour key, so buffer pixels in
            // m_transparentColor are not drawn onto the screen.
            e.Graphics.DrawImage(m_imageBitmap, ClientRectangle, 0, 0, Width, Height, GraphicsUnit.Pixel, m_imAttrib);
            // The Graphics wrapping the buffer is released on every paint; the bitmap itself is
            // kept.
            g.Dispose();
        }

        // ==================== OnIconBlink ====================
        protected override void OnIconBlink(EventArgs e)
        {
            // A frame advances once m_blinkCounter exceeds limit, so the default of 5 moves every
            // 6 ticks. The running logo moves every 3 ticks, so its six frames take 18 ticks, and
            // the cover animation moves every 4 ticks.
            int limit = 5;

            // A tick can still arrive after disposal; clearing the enable flag and returning
            // avoids touching a dead control.
            if (IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }
            ++m_blinkCounter;
            if (m_motionBaseIconIndex == (int)Images.JobRunningIcon)
            {
                limit = 2;
            }
            else if (m_motionBaseIconIndex == (int)Images.CloseCoverIcon)
            {
                limit = 3;
            }
            if (m_motionActive)
            {
                if (m_blinkCounter > limit)
                {
                    m_blinkCounter = 0;
                    // After the Last frame of the sequence, return to its base frame, for example
                    // 8, 9, 10, 11, 8 for the busy gears.
                    if (m_imageIndex == (int)Images.SystemBusyLastIcon || m_imageIndex == (int)Images.CameraBusyLastIcon
                        || m_imageIndex == (int)Images.JobRunningLastIcon || m_imageIndex == (int)Images.CloseCoverLastIcon)
                    {
                        m_imageIndex = m_motionBaseIconIndex;
                    }
                    else
                    {
                        ++m_imageIndex;
                    }
                    Invalidate();
                }
            }
            else if (m_blinkCounter > 10)
            {
                m_blinkCounter = 0;
                m_blinkCycleOff = false;
                Invalidate();
            }
            else if (m_blinkCounter == 5)
            {
                m_blinkCycleOff = true;
                Invalidate();
            }

        }

        // ==================== InitializeComponent ====================
        private void InitializeComponent()
        {
            this.ReadyStatus_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_text
            // 
            this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_text.Location = new System.Drawing.Point(0, 51);
            this.m_text.Size = new System.Drawing.Size(64, 13);
            this.m_text.Visible = false;
            // 
            // ReadyStatus_label
            // 
            this.ReadyStatus_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadyStatus_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.ReadyStatus_label.Location = new System.Drawing.Point(0, 0);
            this.ReadyStatus_label.Name = "ReadyStatus_label";
            this.ReadyStatus_label.Size = new System.Drawing.Size(64, 13);
            this.ReadyStatus_label.Text = "status";
            this.ReadyStatus_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ReadyStatus_48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Controls.Add(this.ReadyStatus_label);
            this.IconNameVisible = true;
            this.Name = "ReadyStatus_48x48_UC";
            this.Size = new System.Drawing.Size(64, 64);
            this.Controls.SetChildIndex(this.ReadyStatus_label, 0);
            this.Controls.SetChildIndex(this.m_text, 0);
            this.ResumeLayout(false);
        }

    }
}
