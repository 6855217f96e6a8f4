/*
 * Draws a 48x48 tile for the foam plate's state. Setting PlateStatus, either directly or through
 * SetPlateStatus from a device state, picks an image index, and SetImageIndex marks the search and
 * trim frames as motion. Each OnIconBlink call then either steps through those frames or moves the
 * blink phase. OnPaint hands the inherited PaintStatusIcon the current image, the corner mark
 * chosen by GetAutomaticMiniStatus and the blink phase. The images are loaded once into a static
 * array that every instance shares.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Status tile of the foam plate: the plate picture for its state (searching and trimming
    /// animate), the logo plate, and the mini status mark in the corner.
    /// </summary>
    public class PlateStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// The tile's display states. Every value except the last has a device state of the same
        /// name, and SetPlateStatus never produces the last one.
        /// </summary>
        public enum PlateStatus_t
        {
            PlateUnknown,
            PlateScanning,
            PlateMissing,
            PlateUnrecognized,
            PlateRejected,
            PlateNew,
            PlateInUse,
            PlateCutting,
            PlateTrimming,
            PlateClean,
            PlateDirty,
            PlateJobFinished,
            PlateLowFoam,
            PlateOutOfFoam,
            PlateBarcodeFailure,
            PlateChangeDuringJob,
            PlateBRASATECLogo
        }

        /// <summary>
        /// PlateSearch..PlateSearchLast and PlateTrim..PlateTrimLast are the motion frames and must
        /// stay contiguous. Count sizes the shared image array.
        /// </summary>
        public enum Images
        {
            PlateGray,
            PlateSearch,
            PlateSearch2,
            PlateSearchLast,
            PlateTrim,
            PlateTrim2,
            PlateTrim3,
            PlateTrimLast,
            PlateMissing,
            PlateQuestion,
            PlateBarcodeQuestion,
            PlateRejected,
            PlateNew,
            PlateOK,
            PlateCut,
            PlateClean,
            PlateDirty,
            PlateFlagLogo,
            PlateThin,
            PlateWornOut,
            Count
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The tile starts unknown with the gray image, so setting PlateStatus to PlateUnknown on a
        /// new tile changes nothing.
        /// </summary>
        private PlateStatus_t m_plateStatus = PlateStatus_t.PlateUnknown;
        private int m_imageIndex = (int)Images.PlateGray;
        /// <summary>
        /// Counts OnIconBlink calls. It resets to 0 when a motion frame advances or a blink cycle
        /// ends.
        /// </summary>
        private int m_blinkCounter;
        /// <summary>
        /// True during the off half of a blink cycle, and passed to PaintStatusIcon on every paint.
        /// </summary>
        private bool m_blinkCycleOff;
        /// <summary>
        /// The first frame of the running animation, used to wrap back after the last frame. It is
        /// 0 when no animation runs.
        /// </summary>
        private int m_motionBaseIconIndex;

        /// <summary>
        /// Indexed by Images, shared by all instances, and filled by the first constructor that
        /// finds it null.
        /// </summary>
        private static Image[] s_images;

        public PlateStatusIcon48x48_UC()
            : base()
        {
            InitializeComponent();

            // Copies the background that InitializeComponent set, ivory, into the inherited
            // background field.
            m_BGcolor = BackColor;

            if (s_images == null)
            {
                // Every slot below Count is assigned, so any index that SetImageIndex accepts
                // finds an image in OnPaint.
                s_images = new Image[(int)Images.Count];
                s_images[(int)Images.PlateGray] = Properties.Resources.FoamPlate_Gray_48X48;
                s_images[(int)Images.PlateSearch] = Properties.Resources.FoamPlate_Search1_48X48;
                s_images[(int)Images.PlateSearch2] = Properties.Resources.FoamPlate_Search2_48X48;
                s_images[(int)Images.PlateSearchLast] = Properties.Resources.FoamPlate_Search3_48X48;
                s_images[(int)Images.PlateTrim] = Properties.Resources.FoamPlate_Trim1_48X48;
                s_images[(int)Images.PlateTrim2] = Properties.Resources.FoamPlate_Trim2_48X48;
                s_images[(int)Images.PlateTrim3] = Properties.Resources.FoamPlate_Trim3_48X48;
                s_images[(int)Images.PlateTrimLast] = Properties.Resources.FoamPlate_Trim4_48X48;
                s_images[(int)Images.PlateMissing] = Properties.Resources.FoamPlate_NOT_48X48;
                s_images[(int)Images.PlateQuestion] = Properties.Resources.FoamPlate_QmarkOrn_48X48;
                s_images[(int)Images.PlateBarcodeQuestion] = Properties.Resources.FoamPlate_QmarkBlu_48X48;
                s_images[(int)Images.PlateRejected] = Properties.Resources.FoamPlate_RedX_48X48;
                s_images[(int)Images.PlateNew] = Properties.Resources.FoamPlate_New_48X48;
                s_images[(int)Images.PlateOK] = Properties.Resources.FoamPlate_48X48;
                s_images[(int)Images.PlateCut] = Properties.Resources.FoamTrimCut_48x48;
                s_images[(int)Images.PlateClean] = Properties.Resources.FoamPlate_GrnChk_48X48;
                s_images[(int)Images.PlateDirty] = Properties.Resources.FoamPlate_Dirty_48X48;
                s_images[(int)Images.PlateFlagLogo] = Properties.Resources.FoamPlate_Flag_Logo_48X48;
                s_images[(int)Images.PlateThin] = Properties.Resources.FoamPlate_Thin_48X48;
                s_images[(int)Images.PlateWornOut] = Properties.Resources.FoamPlate_WornOut_48X48;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the inherited text label in the bottom 15 pixels of the 48-pixel tile and hides
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // m_text
            // 
            this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_text.Location = new System.Drawing.Point(0, 33);
            this.m_text.Size = new System.Drawing.Size(48, 15);
            this.m_text.Visible = false;
            // 
            // PlateStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "PlateStatusIcon48x48_UC";
            this.ResumeLayout(false);
        }

        public PlateStatus_t PlateStatus
        {
            get
            {
                return m_plateStatus;
            }
            set
            {
                // Assigning the current status does nothing, so repeated updates with the same
                // state don't restart a running animation or clear the warning.
                if (m_plateStatus != value)
                {
                    m_plateStatus = value;
                    // A status change clears the warning and the blink; SetImageIndex starts the motion
                    // again on a motion picture.
                    m_warningActive = false;
                    m_iconBlinkEnable = false;

                    // Several statuses share a picture: PlateRejected and PlateChangeDuringJob
                    // both use the rejected image, and PlateJobFinished and the logo status both
                    // use the flag logo. Unknown and unlisted values fall back to gray.
                    switch (value)
                    {
                        case PlateStatus_t.PlateUnknown:
                        default:
                            SetImageIndex((int)Images.PlateGray);
                            break;
                        case PlateStatus_t.PlateScanning:
                            SetImageIndex((int)Images.PlateSearch);
                            break;
                        case PlateStatus_t.PlateMissing:
                            SetImageIndex((int)Images.PlateMissing);
                            break;
                        case PlateStatus_t.PlateUnrecognized:
                            SetImageIndex((int)Images.PlateQuestion);
                            break;
                        case PlateStatus_t.PlateRejected:
                            SetImageIndex((int)Images.PlateRejected);
                            break;
                        case PlateStatus_t.PlateNew:
                            SetImageIndex((int)Images.PlateNew);
                            break;
                        case PlateStatus_t.PlateInUse:
                            SetImageIndex((int)Images.PlateOK);
                            break;
                        case PlateStatus_t.PlateCutting:
                            SetImageIndex((int)Images.PlateCut);
                            break;
                        case PlateStatus_t.PlateTrimming:
                            SetImageIndex((int)Images.PlateTrim);
                            break;
                        case PlateStatus_t.PlateClean:
                            SetImageIndex((int)Images.PlateClean);
                            break;
                        case PlateStatus_t.PlateDirty:
                            SetImageIndex((int)Images.PlateDirty);
                            break;
                        case PlateStatus_t.PlateJobFinished:
                            SetImageIndex((int)Images.PlateFlagLogo);
                            break;
                        case PlateStatus_t.PlateLowFoam:
                            SetImageIndex((int)Images.PlateThin);
                            break;
                        case PlateStatus_t.PlateOutOfFoam:
                            SetImageIndex((int)Images.PlateWornOut);
                            break;
                        case PlateStatus_t.PlateBarcodeFailure:
                            SetImageIndex((int)Images.PlateBarcodeQuestion);
                            break;
                        case PlateStatus_t.PlateChangeDuringJob:
                            SetImageIndex((int)Images.PlateRejected);
                            break;
                        case PlateStatus_t.PlateBRASATECLogo:
                            SetImageIndex((int)Images.PlateFlagLogo);
                            break;
                    }
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Maps one to one.
        /// </summary>
        public void SetPlateStatus(PlateDevice.PlateState_t plateState)
        {
            // A value not listed here falls to the default and becomes PlateUnknown, the same as
            // the device's own PlateUnknown.
            switch (plateState)
            {
                case PlateDevice.PlateState_t.PlateUnknown:
                default:
                    PlateStatus = PlateStatus_t.PlateUnknown;
                    break;
                case PlateDevice.PlateState_t.PlateScanning:
                    PlateStatus = PlateStatus_t.PlateScanning;
                    break;
                case PlateDevice.PlateState_t.PlateMissing:
                    PlateStatus = PlateStatus_t.PlateMissing;
                    break;
                case PlateDevice.PlateState_t.PlateUnrecognized:
                    PlateStatus = PlateStatus_t.PlateUnrecognized;
                    break;
                case PlateDevice.PlateState_t.PlateRejected:
                    PlateStatus = PlateStatus_t.PlateRejected;
                    break;
                case PlateDevice.PlateState_t.PlateNew:
                    PlateStatus = PlateStatus_t.PlateNew;
                    break;
                case PlateDevice.PlateState_t.PlateInUse:
                    PlateStatus = PlateStatus_t.PlateInUse;
                    break;
                case PlateDevice.PlateState_t.PlateCutting:
                    PlateStatus = PlateStatus_t.PlateCutting;
                    break;
                case PlateDevice.PlateState_t.PlateTrimming:
                    PlateStatus = PlateStatus_t.PlateTrimming;
                    break;
                case PlateDevice.PlateState_t.PlateClean:
                    PlateStatus = PlateStatus_t.PlateClean;
                    break;
                case PlateDevice.PlateState_t.PlateDirty:
                    PlateStatus = PlateStatus_t.PlateDirty;
                    break;
                case PlateDevice.PlateState_t.PlateJobFinished:
                    PlateStatus = PlateStatus_t.PlateJobFinished;
                    break;
                case PlateDevice.PlateState_t.PlateLowFoam:
                    PlateStatus = PlateStatus_t.PlateLowFoam;
                    break;
                case PlateDevice.PlateState_t.PlateOutOfFoam:
                    PlateStatus = PlateStatus_t.PlateOutOfFoam;
                    break;
                case PlateDevice.PlateState_t.PlateBarcodeFailure:
                    PlateStatus = PlateStatus_t.PlateBarcodeFailure;
                    break;
                case PlateDevice.PlateState_t.PlateChangeDuringJob:
                    PlateStatus = PlateStatus_t.PlateChangeDuringJob;
                    break;
            }
        }

        /// <summary>
        /// Entering a motion frame starts the animation; any other index stops it.
        /// </summary>
        private void SetImageIndex(int index)
        {
            // Indices outside 0..Count-1, and the index already shown, are ignored. Example:
            // PlateTrim (4) lies in 4..7, so motion starts with base 4 and blinking enabled.
            // PlateMissing (8) lies in neither range, so motion stops and the base returns to 0.
            if (m_imageIndex != index && index >= 0 && index < (int)Images.Count)
            {
                m_imageIndex = index;
                if ((index >= (int)Images.PlateSearch && index <= (int)Images.PlateSearchLast) ||
                    (index >= (int)Images.PlateTrim && index <= (int)Images.PlateTrimLast))
                {
                    m_motionActive = true;
                    m_motionBaseIconIndex = index;
                    m_iconBlinkEnable = true;
                }
                else
                {
                    m_motionActive = false;
                    m_motionBaseIconIndex = 0;
                }
                Invalidate();
            }
        }

        private MiniStatusImages GetAutomaticMiniStatus()
        {
            // Any value not listed shows the question mark. Scanning, cutting, trimming and the
            // logo show no mark, because their picture alone carries the state.
            switch (m_plateStatus)
            {
                case PlateStatus_t.PlateUnknown:
                case PlateStatus_t.PlateUnrecognized:
                case PlateStatus_t.PlateBarcodeFailure:
                default:
                    return MiniStatusImages.QuestionMark;
                case PlateStatus_t.PlateScanning:
                case PlateStatus_t.PlateCutting:
                case PlateStatus_t.PlateTrimming:
                case PlateStatus_t.PlateBRASATECLogo:
                    return MiniStatusImages.None;
                case PlateStatus_t.PlateNew:
                case PlateStatus_t.PlateInUse:
                case PlateStatus_t.PlateClean:
                case PlateStatus_t.PlateJobFinished:
                    return MiniStatusImages.GreenChk;
                case PlateStatus_t.PlateDirty:
                case PlateStatus_t.PlateLowFoam:
                    return MiniStatusImages.YellowChk;
                case PlateStatus_t.PlateMissing:
                case PlateStatus_t.PlateRejected:
                case PlateStatus_t.PlateOutOfFoam:
                case PlateStatus_t.PlateChangeDuringJob:
                    return MiniStatusImages.RedX;
            }
        }

        public override string ToString()
        {
            // PlateUnknown has no case of its own and gets the default text. PlateChangeDuringJob
            // and the logo status read differently from their enum names.
            switch (m_plateStatus)
            {
                case PlateStatus_t.PlateScanning: return "Plate Scanning";
                case PlateStatus_t.PlateMissing: return "Plate Missing";
                case PlateStatus_t.PlateUnrecognized: return "Plate Unrecognized";
                case PlateStatus_t.PlateRejected: return "Plate Rejected";
                case PlateStatus_t.PlateNew: return "Plate New";
                case PlateStatus_t.PlateInUse: return "Plate In Use";
                case PlateStatus_t.PlateCutting: return "Plate Cutting";
                case PlateStatus_t.PlateTrimming: return "Plate Trimming";
                case PlateStatus_t.PlateClean: return "Plate Clean";
                case PlateStatus_t.PlateDirty: return "Plate Dirty";
                case PlateStatus_t.PlateJobFinished: return "Job Finished";
                case PlateStatus_t.PlateLowFoam: return "Low Foam";
                case PlateStatus_t.PlateOutOfFoam: return "Out Of Foam";
                case PlateStatus_t.PlateBarcodeFailure: return "Barcode Failure";
                case PlateStatus_t.PlateChangeDuringJob: return "Plate Changed";
                case PlateStatus_t.PlateBRASATECLogo: return "Plate";
                default: return "Plate Unknown";
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // OnPaint fills the background itself.
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The blink phase is passed twice: once as it is, and once gated so that it is true
            // only when blinking is enabled and no animation runs. During motion the second value
            // is always false.
            PaintStatusIcon(e.Graphics, s_images[m_imageIndex], GetAutomaticMiniStatus(), m_blinkCycleOff,
                            m_iconBlinkEnable && !m_motionActive && m_blinkCycleOff);
        }

        /// <summary>
        /// In motion the frame advances every sixth tick. Otherwise the cycle is off from the 5th
        /// tick and back on at the 11th, where the counter restarts.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            // After disposal the blink is switched off and no other state changes.
            if (IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }

            m_blinkCounter++;
            if (m_motionActive)
            {
                if (m_blinkCounter > 5)
                {
                    m_blinkCounter = 0;
                    // Frames wrap from the last search or trim frame back to the base: scanning
                    // runs 1, 2, 3, 1 and trimming runs 4, 5, 6, 7, 4. The counter may be partway
                    // along when motion starts, so the first step can come sooner than six calls.
                    m_imageIndex = (m_imageIndex == (int)Images.PlateSearchLast || m_imageIndex == (int)Images.PlateTrimLast) ? m_motionBaseIconIndex : m_imageIndex + 1;
                    Invalidate();
                }
            }
            else if (m_blinkCounter > 10)
            {
                // Outside motion the counter runs from 0 to 11. The calls that reach 5 through 10
                // form the off half (six calls). The call that reaches 11 resets the counter to 0
                // and turns the icon on again, so that call plus 1 to 4 form the on half (five
                // calls).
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
    }
}
