/*
 * Draws a 48x48 paper status tile: a picture chosen from the paper status, a corner mini mark, and
 * either a two-frame animation or an on/off blink. SetPaperStatus turns a device state into a
 * PaperStatus_t, and the PaperStatus setter picks the image through SetImageIndex, which switches
 * animation on or off. OnIconBlink advances the animation or flips the blink phase, and OnPaint
 * passes the current image, mark and phase to the base class's PaintStatusIcon. The images live in
 * a static array filled by the first instance built, and all instances share it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// 48x48 status tile of the paper tape: the roll's fill level, the advancing tape while in use,
    /// the test, fault and jam pictures, with the mini status mark in the corner.
    /// </summary>
    public class PaperStatusIcon48x48_UC : MiniStatus_UC
    {
        public enum PaperStatus_t
        {
            PaperUnknown,
            PaperFull,
            PaperOK,
            PaperLow,
            PaperEmpty,
            PaperInUse,
            PaperInTest,
            PaperFault,
            PaperJammed
        }

        /// <summary>
        /// PaperAdvance..PaperAdvanceLast are the motion frames and must stay contiguous. Count
        /// sizes the shared image array.
        /// </summary>
        public enum Images
        {
            PaperGray,
            PaperFull,
            PaperMedium,
            PaperLow,
            PaperOut,
            PaperAdvance,
            PaperAdvanceLast,
            PaperTest,
            PaperFault,
            PaperJam,
            Count
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Status and image start as a matching pair (unknown and gray), so setting PaperUnknown
        /// first changes nothing.
        /// </summary>
        private PaperStatus_t m_paperStatus = PaperStatus_t.PaperUnknown;
        private int m_imageIndex = (int)Images.PaperGray;
        /// <summary>
        /// Counts OnIconBlink calls and restarts at 0 after each animation frame or blink cycle.
        /// </summary>
        private int m_blinkCounter;
        private bool m_blinkCycleOff;
        /// <summary>
        /// Frame the animation wraps back to after PaperAdvanceLast.
        /// </summary>
        private int m_motionBaseIconIndex;

        /// <summary>
        /// Indexed by Images values. OnPaint indexes it with m_imageIndex without checking, so
        /// every entry up to Count must be filled.
        /// </summary>
        private static Image[] s_images;

        public PaperStatusIcon48x48_UC()
            : base()
        {
            InitializeComponent();

            m_BGcolor = BackColor;

            // Only the first instance loads the resources, and later instances reuse the same
            // Image objects.
            if (s_images == null)
            {
                s_images = new Image[(int)Images.Count];
                s_images[(int)Images.PaperGray] = Properties.Resources.Paper_StatusRollGray_48x48;
                s_images[(int)Images.PaperFull] = Properties.Resources.Paper_StatusRollFull_48X48;
                s_images[(int)Images.PaperMedium] = Properties.Resources.Paper_StatusRollMed_48X48;
                s_images[(int)Images.PaperLow] = Properties.Resources.Paper_StatusRollLow_48X48;
                s_images[(int)Images.PaperOut] = Properties.Resources.Paper_StatusOut_48X48;
                s_images[(int)Images.PaperAdvance] = Properties.Resources.Paper_Advance_48X48;
                s_images[(int)Images.PaperAdvanceLast] = Properties.Resources.Paper_Advance2_48X48;
                s_images[(int)Images.PaperTest] = Properties.Resources.Paper_Test_48x48;
                s_images[(int)Images.PaperFault] = Properties.Resources.Paper_StatusFault_48X48;
                s_images[(int)Images.PaperJam] = Properties.Resources.Paper_StatusJamRedX_48X48;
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
        /// The base class's caption label sits in the bottom 15 pixels (33 + 15 = 48) and is
        /// hidden, so the tile shows no text.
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
            // PaperStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "PaperStatusIcon48x48_UC";
            this.ResumeLayout(false);
        }

        public PaperStatus_t PaperStatus
        {
            get
            {
                return m_paperStatus;
            }
            set
            {
                // Assigning the current status returns at once, leaving the warning, blink and
                // animation state as they are.
                if (m_paperStatus != value)
                {
                    m_paperStatus = value;
                    // Each status change clears warning and blink. Only PaperInUse turns blinking
                    // back on, through SetImageIndex.
                    m_warningActive = false;
                    m_iconBlinkEnable = false;

                    switch (value)
                    {
                        case PaperStatus_t.PaperUnknown:
                        default:
                            SetImageIndex((int)Images.PaperGray);
                            break;
                        case PaperStatus_t.PaperFull:
                            SetImageIndex((int)Images.PaperFull);
                            break;
                        case PaperStatus_t.PaperOK:
                            SetImageIndex((int)Images.PaperMedium);
                            break;
                        case PaperStatus_t.PaperLow:
                            SetImageIndex((int)Images.PaperLow);
                            break;
                        case PaperStatus_t.PaperEmpty:
                            SetImageIndex((int)Images.PaperOut);
                            break;
                        case PaperStatus_t.PaperInUse:
                            SetImageIndex((int)Images.PaperAdvance);
                            break;
                        case PaperStatus_t.PaperInTest:
                            SetImageIndex((int)Images.PaperTest);
                            break;
                        case PaperStatus_t.PaperFault:
                            SetImageIndex((int)Images.PaperFault);
                            break;
                        case PaperStatus_t.PaperJammed:
                            SetImageIndex((int)Images.PaperJam);
                            break;
                    }
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The tape's sensor fault shows as a paper fault.
        /// </summary>
        public void SetPaperStatus(PaperDevice.PaperState_t paperState)
        {
            switch (paperState)
            {
                case PaperDevice.PaperState_t.PaperDeviceUnknown:
                default:
                    PaperStatus = PaperStatus_t.PaperUnknown;
                    break;
                case PaperDevice.PaperState_t.PaperDeviceEmpty:
                    PaperStatus = PaperStatus_t.PaperEmpty;
                    break;
                case PaperDevice.PaperState_t.PaperDeviceLow:
                    PaperStatus = PaperStatus_t.PaperLow;
                    break;
                case PaperDevice.PaperState_t.PaperDeviceOK:
                    PaperStatus = PaperStatus_t.PaperOK;
                    break;
                case PaperDevice.PaperState_t.PaperDeviceFull:
                    PaperStatus = PaperStatus_t.PaperFull;
                    break;
                case PaperDevice.PaperState_t.PaperInUse:
                    PaperStatus = PaperStatus_t.PaperInUse;
                    break;
                case PaperDevice.PaperState_t.PaperInTest:
                    PaperStatus = PaperStatus_t.PaperInTest;
                    break;
                case PaperDevice.PaperState_t.PaperDeviceFault:
                case PaperDevice.PaperState_t.PaperSensorFault:
                    PaperStatus = PaperStatus_t.PaperFault;
                    break;
                case PaperDevice.PaperState_t.PaperDeviceJammed:
                    PaperStatus = PaperStatus_t.PaperJammed;
                    break;
            }
        }

        /// <summary>
        /// Entering the first motion frame starts the animation; any index outside the motion
        /// frames stops it.
        /// </summary>
        private void SetImageIndex(int index)
        {
            // Indices equal to the current one or outside 0..Count-1 are ignored, with no repaint.
            if (m_imageIndex != index && index >= 0 && index < (int)Images.Count)
            {
                m_imageIndex = index;
                // PaperInUse gives index 5 (PaperAdvance), which starts motion with base 5, so the
                // frames cycle 5, 6, 5, 6. Any still picture, such as PaperJam at 9, clears
                // motion.
                if (index >= (int)Images.PaperAdvance && index <= (int)Images.PaperAdvanceLast)
                {
                    m_motionActive = true;
                    m_motionBaseIconIndex = index;
                    // Re-enables blinking, which the status setter cleared just before this call.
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

        /// <summary>
        /// Picks the corner mark from the current status. PaperInTest gets no mark, and unknown or
        /// unlisted values show a question mark.
        /// </summary>
        private MiniStatusImages GetAutomaticMiniStatus()
        {
            switch (m_paperStatus)
            {
                case PaperStatus_t.PaperUnknown:
                default:
                    return MiniStatusImages.QuestionMark;
                case PaperStatus_t.PaperFull:
                case PaperStatus_t.PaperOK:
                case PaperStatus_t.PaperInUse:
                    return MiniStatusImages.GreenChk;
                case PaperStatus_t.PaperInTest:
                    return MiniStatusImages.None;
                case PaperStatus_t.PaperLow:
                    return MiniStatusImages.YellowChk;
                case PaperStatus_t.PaperEmpty:
                case PaperStatus_t.PaperFault:
                case PaperStatus_t.PaperJammed:
                    return MiniStatusImages.RedX;
            }
        }

        public override string ToString()
        {
            switch (m_paperStatus)
            {
                case PaperStatus_t.PaperFull: return "Paper Full";
                case PaperStatus_t.PaperOK: return "Paper OK";
                case PaperStatus_t.PaperLow: return "Paper Low";
                case PaperStatus_t.PaperEmpty: return "Paper Empty";
                case PaperStatus_t.PaperInUse: return "Paper In Use";
                case PaperStatus_t.PaperInTest: return "Paper In Test";
                case PaperStatus_t.PaperFault: return "Paper Fault";
                case PaperStatus_t.PaperJammed: return "Paper Jammed";
                default: return "Paper Unknown";
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // OnPaint fills the background itself.
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The last argument is true only when blinking is on, no animation is running and the
            // cycle is in its off half. During motion it is always false.
            PaintStatusIcon(e.Graphics, s_images[m_imageIndex], GetAutomaticMiniStatus(), m_blinkCycleOff,
                            m_iconBlinkEnable && !m_motionActive && m_blinkCycleOff);
        }

        /// <summary>
        /// In motion the frame advances every sixth tick. Otherwise the cycle is off from the 5th
        /// tick and back on at the 11th, where the counter restarts.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            // A tick after disposal turns blinking off and draws nothing.
            if (IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }

            m_blinkCounter++;
            if (m_motionActive)
            {
                // The counter reaches 6 on every sixth call, which moves to the next frame. Index
                // 5 goes to 6, and 6 (PaperAdvanceLast) wraps to the base.
                if (m_blinkCounter > 5)
                {
                    m_blinkCounter = 0;
                    // Steps the frame directly rather than through SetImageIndex, so motion and
                    // blink flags stay untouched.
                    m_imageIndex = (m_imageIndex == (int)Images.PaperAdvanceLast) ? m_motionBaseIconIndex : m_imageIndex + 1;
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
    }
}
