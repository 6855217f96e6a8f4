/*
 * Shows the link to the printer controller as a 48x48 tile. SetCommStatus turns the PrinterStatus
 * link state into PrinterCommStatus, whose setter picks one of four shared pictures and repaints.
 * Each paint also adds a corner mark, worked out from the same status. Only a real change of
 * status does anything: it clears the base class warning and blink flags before choosing the
 * picture. OnIconBlink counts base timer ticks into an on and off phase, which OnPaint hands to
 * PaintStatusIcon together with the picture and the mark.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Status tile of the link to the printer controller: grey while unknown or connecting,
    /// connected, disconnected idle or failed, with the mini status mark in the corner.
    /// </summary>
    public class CommConnectStatusIcon_48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// The tile's own view of the link. Unknown and Connecting share the grey picture and
        /// differ only in the corner mark.
        /// </summary>
        public enum PrinterCommStatus_t
        {
            CommUnknown,
            Connecting,
            ConnectedOK,
            DisconnectedIdle,
            ConnectFailed
        }

        /// <summary>
        /// Count sizes the shared image array.
        /// </summary>
        public enum Images
        {
            CommGray,
            CommOK,
            CommIdle,
            CommFailed,
            Count
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts as CommUnknown to match the grey index below. Because the setter ignores a value
        /// equal to the current one, a first update that maps to CommUnknown leaves both fields as
        /// they are and paints nothing new.
        /// </summary>
        private PrinterCommStatus_t m_printerCommStatus = PrinterCommStatus_t.CommUnknown;
        private int m_imageIndex = (int)Images.CommGray;
        /// <summary>
        /// Counts OnIconBlink ticks from 0 up to 10 and keeps running whether or not blinking is
        /// enabled.
        /// </summary>
        private int m_blinkCounter;
        /// <summary>
        /// True on ticks 5 to 10 of each cycle. OnPaint passes it on both alone and combined with
        /// the base blink enable.
        /// </summary>
        private bool m_blinkCycleOff;

        /// <summary>
        /// Static, so the resource pictures are loaded once by the first tile created and the same
        /// Image objects are shared by every later tile.
        /// </summary>
        private static Image[] s_images;

        public CommConnectStatusIcon_48x48_UC()
            : base()
        {
            InitializeComponent();

            // Read after InitializeComponent so the base class gets the Ivory set there, not the
            // default control colour.
            m_BGcolor = BackColor;

            // Slots are indexed by the Images values, so the enum order and Count must match what
            // is stored here.
            if (s_images == null)
            {
                s_images = new Image[(int)Images.Count];
                s_images[(int)Images.CommGray] = Properties.Resources.Connection_Status_Grey_48X48;
                s_images[(int)Images.CommOK] = Properties.Resources.Connection_Status_48X48;
                s_images[(int)Images.CommIdle] = Properties.Resources.Connection_Status_Network_Disable_48x48;
                s_images[(int)Images.CommFailed] = Properties.Resources.Connection_Status_Network_Fail_48x48;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so the check skips it; the base Dispose
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the base caption label (48 by 15 along the bottom of the 48-pixel tile) and sets
        /// the Ivory background that the constructor copies.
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
            // CommConnectStatusIcon_48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "CommConnectStatusIcon_48x48_UC";
            this.ResumeLayout(false);
        }

        public PrinterCommStatus_t PrinterCommStatus
        {
            get
            {
                return m_printerCommStatus;
            }
            set
            {
                if (m_printerCommStatus != value)
                {
                    m_printerCommStatus = value;
                    // A status change clears the warning and the blink; SetImageIndex starts the motion
                    // again on a motion picture.
                    m_warningActive = false;
                    m_iconBlinkEnable = false;

                    // Unknown, Connecting and any value outside the enum all fall to the grey
                    // picture.
                    switch (value)
                    {
                        case PrinterCommStatus_t.CommUnknown:
                        default:
                            SetImageIndex((int)Images.CommGray);
                            break;
                        case PrinterCommStatus_t.Connecting:
                            SetImageIndex((int)Images.CommGray);
                            break;
                        case PrinterCommStatus_t.ConnectedOK:
                            SetImageIndex((int)Images.CommOK);
                            break;
                        case PrinterCommStatus_t.DisconnectedIdle:
                            SetImageIndex((int)Images.CommIdle);
                            break;
                        case PrinterCommStatus_t.ConnectFailed:
                            SetImageIndex((int)Images.CommFailed);
                            break;
                    }
                    // This call is needed even when SetImageIndex changes nothing. Going from
                    // CommUnknown to Connecting keeps the grey index, yet the corner mark changes
                    // from QuestionMark to None and must be redrawn.
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// WaitingForInput, Unknown and any unlisted link state all show as CommUnknown; the other
        /// states map one to one.
        /// </summary>
        public void SetCommStatus(PrinterStatus.CommState_t commState)
        {
            switch (commState)
            {
                case PrinterStatus.CommState_t.WaitingForInput:
                case PrinterStatus.CommState_t.Unknown:
                default:
                    PrinterCommStatus = PrinterCommStatus_t.CommUnknown;
                    break;
                case PrinterStatus.CommState_t.Connecting:
                    PrinterCommStatus = PrinterCommStatus_t.Connecting;
                    break;
                case PrinterStatus.CommState_t.Connected:
                    PrinterCommStatus = PrinterCommStatus_t.ConnectedOK;
                    break;
                case PrinterStatus.CommState_t.DisconnectedIdle:
                    PrinterCommStatus = PrinterCommStatus_t.DisconnectedIdle;
                    break;
                case PrinterStatus.CommState_t.ConnectFailed:
                    PrinterCommStatus = PrinterCommStatus_t.ConnectFailed;
                    break;
            }
        }

        /// <summary>
        /// Ignores an unchanged index and any index outside 0 to Count-1, so OnPaint never reads
        /// s_images out of range.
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
        /// Worked out again from m_printerCommStatus at every paint, so the mark needs no field of
        /// its own.
        /// </summary>
        private MiniStatusImages GetAutomaticMiniStatus()
        {
            switch (m_printerCommStatus)
            {
                case PrinterCommStatus_t.CommUnknown:
                default:
                    return MiniStatusImages.QuestionMark;
                case PrinterCommStatus_t.Connecting:
                    return MiniStatusImages.None;
                case PrinterCommStatus_t.ConnectedOK:
                    return MiniStatusImages.GreenChk;
                case PrinterCommStatus_t.DisconnectedIdle:
                    return MiniStatusImages.YellowChk;
                case PrinterCommStatus_t.ConnectFailed:
                    return MiniStatusImages.RedX;
            }
        }

        /// <summary>
        /// Gives the status in words. CommUnknown and any value outside the enum read Connection
        /// Unknown.
        /// </summary>
        public override string ToString()
        {
            switch (m_printerCommStatus)
            {
                case PrinterCommStatus_t.Connecting: return "Connecting";
                case PrinterCommStatus_t.ConnectedOK: return "Connected";
                case PrinterCommStatus_t.DisconnectedIdle: return "Disconnected";
                case PrinterCommStatus_t.ConnectFailed: return "Connect Failed";
                default: return "Connection Unknown";
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // OnPaint fills the background itself.
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The fourth argument is the raw blink phase. The fifth is true only in the off half
            // of a cycle while the base class has blinking enabled.
            PaintStatusIcon(e.Graphics, s_images[m_imageIndex], GetAutomaticMiniStatus(), m_blinkCycleOff,
                            m_iconBlinkEnable && m_blinkCycleOff);
        }

        /// <summary>
        /// The cycle is off from the 5th tick and back on at the 11th, where the counter restarts.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            // A disposed control switches its own blinking off and returns before the counter
            // moves, so no Invalidate reaches a disposed window.
            if (IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }

            // A period is 11 ticks: on for 5 (tick 11 and ticks 1 to 4) and off for 6 (ticks 5 to
            // 10). Invalidate runs only at the two changes.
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
