/*
 * Turns the cutter state reported by CutterVacuumDevices into one of eight tile statuses, and each
 * status into one of four pictures plus a corner mark. SetCutterStatus does the first mapping and
 * sets CutterStatus. The setter acts only on a change: it clears the base warning and blink flags,
 * selects the picture and repaints. GetAutomaticMiniStatus derives the mark from the same status
 * at every paint, so picture and mark together tell apart statuses that share a picture. The
 * pictures are static and loaded once by the first tile created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Status tile of the foam cutter: its profile, grey without power, spinning in use, or failed,
    /// with the mini status mark in the corner (yellow for a dull blade or a high current).
    /// </summary>
    public class CutterStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// Eight statuses share four pictures. Unknown and NoPower are both grey, OK and Caution
        /// use the profile, InUse and InUseCaution the spin picture, and BrokenBelt and Fault the
        /// fail picture; the corner mark separates each pair.
        /// </summary>
        public enum CutterStatus_t
        {
            CutterUnknown,
            CutterOK,
            CutterCaution,
            CutterInUse,
            CutterInUseCaution,
            CutterNoPower,
            CutterBrokenBelt,
            CutterFault
        }

        /// <summary>
        /// Count sizes the shared image array.
        /// </summary>
        public enum Images
        {
            CutterGray,
            CutterOK,
            CutterSpin,
            CutterFail,
            Count
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts Unknown with the grey index, so the first paint is consistent before any update.
        /// </summary>
        private CutterStatus_t m_cutterStatus = CutterStatus_t.CutterUnknown;
        private int m_imageIndex = (int)Images.CutterGray;
        /// <summary>
        /// Runs from 0 to 10 on every blink tick, whether or not blinking is enabled.
        /// </summary>
        private int m_blinkCounter;
        /// <summary>
        /// True during ticks 5 to 10 of each blink cycle.
        /// </summary>
        private bool m_blinkCycleOff;

        /// <summary>
        /// Static, so every cutter tile draws from the same four Image objects.
        /// </summary>
        private static Image[] s_images;

        public CutterStatusIcon48x48_UC()
            : base()
        {
            InitializeComponent();

            m_BGcolor = BackColor;

            // Only the first tile finds the array null. Slots follow the Images order, so the enum
            // and this array must stay in step.
            if (s_images == null)
            {
                s_images = new Image[(int)Images.Count];
                s_images[(int)Images.CutterGray] = Properties.Resources.Cutter_Profile_Gray_48X48;
                s_images[(int)Images.CutterOK] = Properties.Resources.Cutter_Profile_48X48;
                s_images[(int)Images.CutterSpin] = Properties.Resources.Cutter_Spin_48X48;
                s_images[(int)Images.CutterFail] = Properties.Resources.Cutter_Fail_48X48;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only the base Dispose does any work.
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
            // CutterStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "CutterStatusIcon48x48_UC";
            this.ResumeLayout(false);
        }

        public CutterStatus_t CutterStatus
        {
            get
            {
                return m_cutterStatus;
            }
            set
            {
                // Setting the current value again is ignored, so repeated identical states leave
                // the warning and blink flags untouched.
                if (m_cutterStatus != value)
                {
                    m_cutterStatus = value;
                    // A status change clears the warning and the blink; SetImageIndex starts the motion
                    // again on a motion picture.
                    m_warningActive = false;
                    m_iconBlinkEnable = false;

                    // Unknown and any value outside the enum fall to the grey picture.
                    switch (value)
                    {
                        case CutterStatus_t.CutterUnknown:
                        default:
                            SetImageIndex((int)Images.CutterGray);
                            break;
                        case CutterStatus_t.CutterOK:
                            SetImageIndex((int)Images.CutterOK);
                            break;
                        case CutterStatus_t.CutterCaution:
                            SetImageIndex((int)Images.CutterOK);
                            break;
                        case CutterStatus_t.CutterInUse:
                            SetImageIndex((int)Images.CutterSpin);
                            break;
                        case CutterStatus_t.CutterInUseCaution:
                            SetImageIndex((int)Images.CutterSpin);
                            break;
                        case CutterStatus_t.CutterNoPower:
                            SetImageIndex((int)Images.CutterGray);
                            break;
                        case CutterStatus_t.CutterBrokenBelt:
                            SetImageIndex((int)Images.CutterFail);
                            break;
                        case CutterStatus_t.CutterFault:
                            SetImageIndex((int)Images.CutterFail);
                            break;
                    }
                    // Worked case: going from CutterOK to CutterCaution keeps picture index 1, so
                    // SetImageIndex does nothing, and only this call redraws the mark from green
                    // to yellow.
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// A dull blade and a high current are cautions, in use or not.
        /// </summary>
        public void SetCutterStatus(CutterVacuumDevices.CutterState_t cutterState)
        {
            // Any unlisted device state shows as CutterUnknown. DullBlade and HighCurrent both end
            // as CutterCaution, so after the mapping the tile cannot tell which one it was.
            switch (cutterState)
            {
                case CutterVacuumDevices.CutterState_t.CutterDeviceUnknown:
                default:
                    CutterStatus = CutterStatus_t.CutterUnknown;
                    break;
                case CutterVacuumDevices.CutterState_t.CutterDeviceOK:
                    CutterStatus = CutterStatus_t.CutterOK;
                    break;
                case CutterVacuumDevices.CutterState_t.CutterDeviceDullBlade:
                case CutterVacuumDevices.CutterState_t.CutterDeviceHighCurrent:
                    CutterStatus = CutterStatus_t.CutterCaution;
                    break;
                case CutterVacuumDevices.CutterState_t.CutterDeviceInUse:
                    CutterStatus = CutterStatus_t.CutterInUse;
                    break;
                // Only a high current has an in-use variant in this mapping. A dull blade always
                // maps to the idle caution.
                case CutterVacuumDevices.CutterState_t.CutterDeviceInUseHighCurrent:
                    CutterStatus = CutterStatus_t.CutterInUseCaution;
                    break;
                case CutterVacuumDevices.CutterState_t.CutterDeviceNoPower:
                    CutterStatus = CutterStatus_t.CutterNoPower;
                    break;
                case CutterVacuumDevices.CutterState_t.CutterDeviceBrokenBelt:
                    CutterStatus = CutterStatus_t.CutterBrokenBelt;
                    break;
                case CutterVacuumDevices.CutterState_t.CutterDeviceFault:
                    CutterStatus = CutterStatus_t.CutterFault;
                    break;
            }
        }

        /// <summary>
        /// Skips an unchanged index and any index outside 0 to Count-1, so OnPaint never reads past
        /// the array.
        /// </summary>
        private void SetImageIndex(int index)
        {
            if (m_imageIndex != index && index >= 0 && index < (int)Images.Count)
            {
                m_imageIndex = index;
                Invalidate();
            }
        }

        /// <summary>
        /// Worked from the status at each paint. NoPower shows a red cross even though its picture
        /// is the same grey as Unknown, which shows a question mark.
        /// </summary>
        private MiniStatusImages GetAutomaticMiniStatus()
        {
            switch (m_cutterStatus)
            {
                case CutterStatus_t.CutterUnknown:
                default:
                    return MiniStatusImages.QuestionMark;
                case CutterStatus_t.CutterOK:
                case CutterStatus_t.CutterInUse:
                    return MiniStatusImages.GreenChk;
                case CutterStatus_t.CutterCaution:
                case CutterStatus_t.CutterInUseCaution:
                    return MiniStatusImages.YellowChk;
                case CutterStatus_t.CutterNoPower:
                case CutterStatus_t.CutterBrokenBelt:
                case CutterStatus_t.CutterFault:
                    return MiniStatusImages.RedX;
            }
        }

        /// <summary>
        /// Gives the status in words. CutterCaution reads only Needs Attention, because dull blade
        /// and high current were merged before this point.
        /// </summary>
        public override string ToString()
        {
            switch (m_cutterStatus)
            {
                case CutterStatus_t.CutterOK: return "Cutter OK";
                case CutterStatus_t.CutterCaution: return "Cutter Needs Attention";
                case CutterStatus_t.CutterInUse: return "Cutter In Use";
                case CutterStatus_t.CutterInUseCaution: return "Cutter In Use, High Current";
                case CutterStatus_t.CutterNoPower: return "Cutter No Power";
                case CutterStatus_t.CutterBrokenBelt: return "Cutter Broken Belt";
                case CutterStatus_t.CutterFault: return "Cutter Fault";
                default: return "Cutter Unknown";
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // OnPaint fills the background itself.
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The last argument is true only in the off half of a cycle while the base class has
            // blinking enabled. The raw phase goes in alone before it.
            PaintStatusIcon(e.Graphics, s_images[m_imageIndex], GetAutomaticMiniStatus(), m_blinkCycleOff,
                            m_iconBlinkEnable && m_blinkCycleOff);
        }

        /// <summary>
        /// The cycle is off from the 5th tick and back on at the 11th, where the counter restarts.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            // A disposed tile turns its blinking off and returns without counting or invalidating.
            if (IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }

            // Trace: ticks 1 to 4 change nothing, tick 5 sets the off phase, ticks 6 to 10 change
            // nothing, and tick 11 resets the counter to 0 and the phase to on.
            m_blinkCounter++;
            if (m_blinkCounter > 10)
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
