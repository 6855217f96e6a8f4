/*
 * Draws a 48-pixel camera status tile from a CameraDevice state. SetCameraStatus maps the device
 * state to CameraStatus_t, and the CameraStatus setter picks a picture through SetImageIndex.
 * OnPaint passes that picture and a mini status mark to the base class's PaintStatusIcon. The
 * pictures sit in one static array that the first instance fills and every instance shares.
 * Scanning runs a two-frame left/right animation driven by OnIconBlink, and other states can use
 * the on/off blink cycle from the same callback.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Status tile of the plate camera: grey until initialized, scanning left and right, a dusty or
    /// dirty lens, a calibration warning or a fault, with the mini status mark in the corner.
    /// </summary>
    public class CameraStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// Display state of the tile; several device fault states collapse into CameraFault.
        /// </summary>
        public enum CameraStatus_t
        {
            CameraUnknown,
            CameraOK,
            CameraScanning,
            CameraLensDusty,
            CameraLensDirty,
            CameraCalWarning,
            CameraFault
        }

        /// <summary>
        /// CameraScanLeft..CameraScanRight are the motion frames and must stay contiguous. Count sizes
        /// the shared image array.
        /// </summary>
        public enum Images
        {
            CameraGray,
            CameraOK,
            CameraScanLeft,
            CameraScanRight,
            CameraDustyLens,
            CameraDirtyLens,
            CameraCalWarning,
            CameraFault,
            Count
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts as Unknown, matching the grey start picture, so a first assignment of Unknown
        /// changes nothing.
        /// </summary>
        private CameraStatus_t m_cameraStatus = CameraStatus_t.CameraUnknown;
        private int m_imageIndex = (int)Images.CameraGray;
        private int m_blinkCounter;
        private bool m_blinkCycleOff;
        /// <summary>
        /// The frame the animation wraps back to after CameraScanRight; it is CameraScanLeft while
        /// scanning and 0 otherwise.
        /// </summary>
        private int m_motionBaseIconIndex;

        /// <summary>
        /// Indexed by Images and shared by all tiles; only the first constructor loads the
        /// resources.
        /// </summary>
        private static Image[] s_images;

        public CameraStatusIcon48x48_UC()
            : base()
        {
            InitializeComponent();

            // Copies the designer background colour into the base class field.
            m_BGcolor = BackColor;

            if (s_images == null)
            {
                s_images = new Image[(int)Images.Count];
                s_images[(int)Images.CameraGray] = Properties.Resources.Camera_Gray_48X48;
                s_images[(int)Images.CameraOK] = Properties.Resources.Camera_48X48;
                s_images[(int)Images.CameraScanLeft] = Properties.Resources.Camera_L_48X48;
                s_images[(int)Images.CameraScanRight] = Properties.Resources.Camera_R_48X48;
                s_images[(int)Images.CameraDustyLens] = Properties.Resources.Camera_DustyLens_48X48;
                s_images[(int)Images.CameraDirtyLens] = Properties.Resources.Camera_DirtyLens_48X48;
                s_images[(int)Images.CameraCalWarning] = Properties.Resources.Camera_CalibrateWarning_48X48;
                s_images[(int)Images.CameraFault] = Properties.Resources.Camera_Fault_48X48;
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
            // CameraStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "CameraStatusIcon48x48_UC";
            this.ResumeLayout(false);
        }

        public CameraStatus_t CameraStatus
        {
            get
            {
                return m_cameraStatus;
            }
            set
            {
                // Assigning the same status again does nothing, so a caller that repeats it on
                // every refresh does not restart the motion or reset the warning.
                if (m_cameraStatus != value)
                {
                    m_cameraStatus = value;
                    // A status change clears the warning and the blink; SetImageIndex starts the motion
                    // again on a motion picture.
                    m_warningActive = false;
                    m_iconBlinkEnable = false;

                    switch (value)
                    {
                        case CameraStatus_t.CameraUnknown:
                        // Any value not listed falls back to the grey picture.
                        default:
                            SetImageIndex((int)Images.CameraGray);
                            break;
                        case CameraStatus_t.CameraOK:
                            SetImageIndex((int)Images.CameraOK);
                            break;
                        case CameraStatus_t.CameraScanning:
                            // Scanning always starts on the left frame, which SetImageIndex treats
                            // as a motion frame.
                            SetImageIndex((int)Images.CameraScanLeft);
                            break;
                        case CameraStatus_t.CameraLensDusty:
                            SetImageIndex((int)Images.CameraDustyLens);
                            break;
                        case CameraStatus_t.CameraLensDirty:
                            SetImageIndex((int)Images.CameraDirtyLens);
                            break;
                        case CameraStatus_t.CameraCalWarning:
                            SetImageIndex((int)Images.CameraCalWarning);
                            break;
                        case CameraStatus_t.CameraFault:
                            SetImageIndex((int)Images.CameraFault);
                            break;
                    }
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The focus and image faults show as a camera fault; an offset calibration fault as a
        /// calibration warning.
        /// </summary>
        public void SetCameraStatus(CameraDevice.CameraDeviceState_t cameraState)
        {
            switch (cameraState)
            {
                // Uninitialized and any state not listed here become CameraUnknown.
                case CameraDevice.CameraDeviceState_t.CameraDeviceUninitialized:
                default:
                    CameraStatus = CameraStatus_t.CameraUnknown;
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceOK:
                    CameraStatus = CameraStatus_t.CameraOK;
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceScanning:
                    CameraStatus = CameraStatus_t.CameraScanning;
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceLensDusty:
                    CameraStatus = CameraStatus_t.CameraLensDusty;
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceLensDirty:
                    CameraStatus = CameraStatus_t.CameraLensDirty;
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceOffsetCalFault:
                    CameraStatus = CameraStatus_t.CameraCalWarning;
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceFault:
                case CameraDevice.CameraDeviceState_t.CameraDeviceFocusFault:
                case CameraDevice.CameraDeviceState_t.CameraDeviceImageFault:
                case CameraDevice.CameraDeviceState_t.CameraDeviceImageFocusFault:
                    CameraStatus = CameraStatus_t.CameraFault;
                    break;
            }
        }

        /// <summary>
        /// Entering a motion frame starts the animation; any other index stops it.
        /// </summary>
        private void SetImageIndex(int index)
        {
            // An unchanged or out-of-range index is ignored, and the motion flags stay as they
            // were; with Count at 8, the valid indexes are 0 to 7.
            if (m_imageIndex != index && index >= 0 && index < (int)Images.Count)
            {
                m_imageIndex = index;
                if ((index >= (int)Images.CameraScanLeft && index <= (int)Images.CameraScanRight))
                {
                    m_motionActive = true;
                    m_motionBaseIconIndex = index;
                    // Turns the blink flag back on after the CameraStatus setter cleared it, so
                    // the animation can run.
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
            // Unknown and any other value get a question mark; scanning gets no mark, dusty lens
            // and calibration warnings get yellow, and dirty lens and faults get red.
            switch (m_cameraStatus)
            {
                case CameraStatus_t.CameraUnknown:
                default:
                    return MiniStatusImages.QuestionMark;
                case CameraStatus_t.CameraScanning:
                    return MiniStatusImages.None;
                case CameraStatus_t.CameraOK:
                    return MiniStatusImages.GreenChk;
                case CameraStatus_t.CameraLensDusty:
                case CameraStatus_t.CameraCalWarning:
                    return MiniStatusImages.YellowChk;
                case CameraStatus_t.CameraLensDirty:
                case CameraStatus_t.CameraFault:
                    return MiniStatusImages.RedX;
            }
        }

        public override string ToString()
        {
            switch (m_cameraStatus)
            {
                case CameraStatus_t.CameraOK: return "Camera OK";
                case CameraStatus_t.CameraScanning: return "Camera Scanning";
                case CameraStatus_t.CameraLensDusty: return "Camera Lens Dusty";
                case CameraStatus_t.CameraLensDirty: return "Camera Lens Dirty";
                case CameraStatus_t.CameraCalWarning: return "Camera Calibration Warning";
                case CameraStatus_t.CameraFault: return "Camera Fault";
                default: return "Camera Unknown";
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // OnPaint fills the background itself.
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The last argument is true only in the off phase of a plain blink; during the scan
            // animation it is always false.
            PaintStatusIcon(e.Graphics, s_images[m_imageIndex], GetAutomaticMiniStatus(), m_blinkCycleOff,
                            m_iconBlinkEnable && !m_motionActive && m_blinkCycleOff);
        }

        /// <summary>
        /// In motion the frame advances every sixth tick. Otherwise the cycle is off from the 5th
        /// tick and back on at the 11th, where the counter restarts.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            // A blink that arrives after disposal turns blinking off and paints nothing.
            if (IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }

            // One counter serves both modes and is not reset when motion starts, so if it already
            // stands above 5, the first frame change comes on the next tick.
            m_blinkCounter++;
            if (m_motionActive)
            {
                if (m_blinkCounter > 5)
                {
                    m_blinkCounter = 0;
                    // From CameraScanLeft (2) the frame moves to 3, CameraScanRight; from 3 it
                    // wraps to m_motionBaseIconIndex, so the picture goes left, right, left.
                    m_imageIndex = (m_imageIndex == (int)Images.CameraScanRight) ? m_motionBaseIconIndex : m_imageIndex + 1;
                    Invalidate();
                }
            }
            else if (m_blinkCounter > 10)
            {
                // Reached on the eleventh tick: ticks 1 to 4 and this one show the on phase, and
                // ticks 5 to 10 show the off phase.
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
