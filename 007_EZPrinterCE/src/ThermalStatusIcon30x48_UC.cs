/*
 * Draws a 30x48 thermometer picture for a thermal status, with a small mark chosen from the same
 * status, through the base class's PaintStatusIcon. Callers set the status directly through
 * ThermalStatus or through SetThermalStatus, which translates a ThermalDevices status. The setter
 * picks one of six pictures, which the first instance loads into a static array shared by every
 * instance. OnIconBlink advances a counter that flips m_blinkCycleOff, and OnPaint passes that
 * phase to the base painter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Thermometer tile of the heaters: green when at temperature, an hour glass while stabilizing,
    /// red high or low for a fault over or under the tolerance band, and a comm fault picture, with
    /// the mini status mark in the corner.
    /// </summary>
    public class ThermalStatusIcon30x48_UC : MiniStatus_UC
    {
        public enum ThermalStatus_t
        {
            /// <summary>
            /// This is the initial status; SetThermalStatus never produces it.
            /// </summary>
            ThermalUnknown,
            ThermalNormal,
            ThermalStablization,
            ThermalBeyondRange,
            ThermalFaultUnder,
            ThermalFaultOver,
            ThermalFaultComm
        }

        /// <summary>
        /// Count sizes the shared image array.
        /// </summary>
        public enum Images
        {
            /// <summary>
            /// These index s_images. A new picture needs a member before Count and a load in the
            /// constructor, or its slot stays null.
            /// </summary>
            ThermometerGray,
            ThermometerGreen,
            ThermometerHourGlass,
            ThermometerLow,
            ThermometerHigh,
            ThermometerCommFault,
            Count
        }

        private System.ComponentModel.IContainer components;

        private ThermalStatus_t m_thermalStatus = ThermalStatus_t.ThermalUnknown;
        /// <summary>
        /// The gray picture matches the initial ThermalUnknown. Because the setter acts only on a
        /// change, setting ThermalUnknown first does nothing.
        /// </summary>
        private int m_imageIndex = (int)Images.ThermometerGray;
        private int m_blinkCounter;
        private bool m_blinkCycleOff;

        private static Image[] s_images;

        public ThermalStatusIcon30x48_UC()
            : base()
        {
            InitializeComponent();

            // Read after InitializeComponent, so it takes the Ivory set there.
            m_BGcolor = BackColor;

            // Only the first instance loads the pictures; later instances reuse the same array.
            if (s_images == null)
            {
                s_images = new Image[(int)Images.Count];
                s_images[(int)Images.ThermometerGray] = Properties.Resources.Thermometer_Gray_30X48;
                s_images[(int)Images.ThermometerGreen] = Properties.Resources.Thermometer_Green_30X48;
                s_images[(int)Images.ThermometerHourGlass] = Properties.Resources.Thermometer_HourGlass_30X48;
                s_images[(int)Images.ThermometerLow] = Properties.Resources.Thermometer_Red_Low_30X48;
                s_images[(int)Images.ThermometerHigh] = Properties.Resources.Thermometer_Red_High_30X48;
                s_images[(int)Images.ThermometerCommFault] = Properties.Resources.Thermometer_CommFault_30X48;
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
            this.m_text.Size = new System.Drawing.Size(30, 15);
            this.m_text.Visible = false;
            // 
            // ThermalStatusIcon30x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "ThermalStatusIcon30x48_UC";
            this.Size = new System.Drawing.Size(30, 48);
            this.ResumeLayout(false);
        }

        public ThermalStatus_t ThermalStatus
        {
            get
            {
                return m_thermalStatus;
            }
            set
            {
                // Setting the same status again does nothing, so the warning and blink flags are
                // kept.
                if (m_thermalStatus != value)
                {
                    m_thermalStatus = value;
                    // A status change clears the warning and the blink; SetImageIndex starts the motion
                    // again on a motion picture.
                    m_warningActive = false;
                    m_iconBlinkEnable = false;

                    switch (value)
                    {
                        case ThermalStatus_t.ThermalUnknown:
                        default:
                            SetImageIndex((int)Images.ThermometerGray);
                            break;
                        case ThermalStatus_t.ThermalNormal:
                            SetImageIndex((int)Images.ThermometerGreen);
                            break;
                        case ThermalStatus_t.ThermalStablization:
                            SetImageIndex((int)Images.ThermometerHourGlass);
                            break;
                        // Out of range shares the green picture with normal, and only the yellow
                        // check mark from GetAutomaticMiniStatus tells the two apart.
                        case ThermalStatus_t.ThermalBeyondRange:
                            SetImageIndex((int)Images.ThermometerGreen);
                            break;
                        case ThermalStatus_t.ThermalFaultUnder:
                            SetImageIndex((int)Images.ThermometerLow);
                            break;
                        case ThermalStatus_t.ThermalFaultOver:
                            SetImageIndex((int)Images.ThermometerHigh);
                            break;
                        case ThermalStatus_t.ThermalFaultComm:
                            SetImageIndex((int)Images.ThermometerCommFault);
                            break;
                    }
                    // The redraw happens even when the picture is unchanged, e.g. Normal to
                    // BeyondRange keeps the green image but the mark changes.
                    Invalidate();
                }
            }
        }

        public void SetThermalStatus(ThermalDevices.ThermalStatus_t thermalStatus)
        {
            switch (thermalStatus)
            {
                case ThermalDevices.ThermalStatus_t.ThermalDeviceOK:
                // Any ThermalDevices status not listed falls through to Normal and shows green.
                default:
                    ThermalStatus = ThermalStatus_t.ThermalNormal;
                    break;
                case ThermalDevices.ThermalStatus_t.ThermalStabilizing:
                    ThermalStatus = ThermalStatus_t.ThermalStablization;
                    break;
                case ThermalDevices.ThermalStatus_t.ThermalOutOfRange:
                    ThermalStatus = ThermalStatus_t.ThermalBeyondRange;
                    break;
                case ThermalDevices.ThermalStatus_t.ThermalFaultUnder:
                    ThermalStatus = ThermalStatus_t.ThermalFaultUnder;
                    break;
                case ThermalDevices.ThermalStatus_t.ThermalFaultOver:
                    ThermalStatus = ThermalStatus_t.ThermalFaultOver;
                    break;
                case ThermalDevices.ThermalStatus_t.ThermalFaultComm:
                    ThermalStatus = ThermalStatus_t.ThermalFaultComm;
                    break;
            }
        }

        private void SetImageIndex(int index)
        {
            // An unchanged index or one outside 0 to Count-1, such as -1 or 6, is ignored and the
            // previous picture is kept.
            if (m_imageIndex != index && index >= 0 && index < (int)Images.Count)
            {
                m_imageIndex = index;
                Invalidate();
            }
        }

        private MiniStatusImages GetAutomaticMiniStatus()
        {
            switch (m_thermalStatus)
            {
                case ThermalStatus_t.ThermalUnknown:
                default:
                    return MiniStatusImages.QuestionMark;
                case ThermalStatus_t.ThermalStablization:
                    // Stabilizing shows no mark, so the hour glass is the only cue.
                    return MiniStatusImages.None;
                case ThermalStatus_t.ThermalNormal:
                    return MiniStatusImages.GreenChk;
                case ThermalStatus_t.ThermalBeyondRange:
                    return MiniStatusImages.YellowChk;
                case ThermalStatus_t.ThermalFaultUnder:
                case ThermalStatus_t.ThermalFaultOver:
                case ThermalStatus_t.ThermalFaultComm:
                    return MiniStatusImages.RedX;
            }
        }

        public override string ToString()
        {
            // ThermalUnknown and any unlisted value give "Thermal Unknown".
            switch (m_thermalStatus)
            {
                case ThermalStatus_t.ThermalNormal: return "Thermal OK";
                case ThermalStatus_t.ThermalStablization: return "Thermal Stabilizing";
                case ThermalStatus_t.ThermalBeyondRange: return "Thermal Out Of Range";
                case ThermalStatus_t.ThermalFaultUnder: return "Thermal Fault Under";
                case ThermalStatus_t.ThermalFaultOver: return "Thermal Fault Over";
                case ThermalStatus_t.ThermalFaultComm: return "Thermal Comm Fault";
                default: return "Thermal Unknown";
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // OnPaint fills the background itself.
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The last argument is true only when blinking is enabled and the cycle is in its off
            // phase; the phase itself is passed in either case.
            PaintStatusIcon(e.Graphics, s_images[m_imageIndex], GetAutomaticMiniStatus(), m_blinkCycleOff,
                            m_iconBlinkEnable && m_blinkCycleOff);
        }

        /// <summary>
        /// The cycle is off from the 5th tick and back on at the 11th, where the counter restarts.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            // A disposed control turns its blinking off and stops counting.
            if (IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }

            // The counter runs whether or not blinking is enabled. Tracing from 0, the phase is
            // off for counter values 5 to 10 (six ticks) and on for 0 to 4 (five ticks), an
            // 11-tick period with redraws only at the two changes.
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
