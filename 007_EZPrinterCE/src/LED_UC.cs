/*
 * Draws a single status lamp with its caption, and makes it blink with a 500 ms form timer. The
 * properties store a value and request a repaint only when that value changes. On each paint,
 * OnPaint reads Enabled, Blink and the blink phase to decide whether the lamp shows its colour or
 * the dark grey. The timer runs only while Blink is true, and each tick just flips the phase and
 * repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// One of the printer's front panel lamps: a round lamp in the colour of ColorIndex with its
    /// name below. With Blink set it goes dark every other half second; disabled it stays dark.
    /// </summary>
    public class LED_UC : UserControl
    {
        // Colour indexes of the lamp
        public const int RED = 0;
        /// <summary>
        /// Indexes 1 and 5 have no constant and, like any other unknown value, paint as the dark
        /// lamp.
        /// </summary>
        public const int ORANGE = 2;
        public const int GREEN = 3;
        public const int YELLOW = 4;
        public const int LGREY8 = 6;

        /// <summary>
        /// The container owns the blink timer, so disposing the control also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Timer m_blinkTimer;

        private string m_LEDname = "";
        private int m_colorIndex = LGREY8;
        private bool m_blink;
        /// <summary>
        /// True during the dark half of a blink cycle; it only matters while m_blink is set.
        /// </summary>
        private bool m_blinkCycleOff;

        public LED_UC()
        {
            InitializeComponent();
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
            this.components = new System.ComponentModel.Container();
            this.m_blinkTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // m_blinkTimer
            // 
            this.m_blinkTimer.Interval = 500;
            this.m_blinkTimer.Tick += new System.EventHandler(this.BlinkTimer_Tick);
            // 
            // LED_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Name = "LED_UC";
            this.Size = new System.Drawing.Size(100, 50);
            this.EnabledChanged += new System.EventHandler(this.LED_UC_EnabledChanged);
            this.ResumeLayout(false);
        }

        [System.ComponentModel.DefaultValue("")]
        public string LEDname
        {
            get
            {
                return m_LEDname;
            }
            set
            {
                if (m_LEDname != value)
                {
                    m_LEDname = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// RED, ORANGE, GREEN, YELLOW or LGREY8 (dark lamp).
        /// </summary>
        [System.ComponentModel.DefaultValue(LGREY8)]
        public int ColorIndex
        {
            get
            {
                return m_colorIndex;
            }
            set
            {
                if (m_colorIndex != value)
                {
                    m_colorIndex = value;
                    Invalidate();
                }
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool Blink
        {
            get
            {
                return m_blink;
            }
            set
            {
                if (m_blink != value)
                {
                    m_blink = value;
                    // Resetting the phase makes a newly started blink begin lit, and makes a
                    // stopped blink end lit instead of frozen dark.
                    m_blinkCycleOff = false;
                    m_blinkTimer.Enabled = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The lamp colour of a colour index; indexes without a colour are the dark lamp.
        /// </summary>
        private static Color GetLEDColor(int colorIndex)
        {
            switch (colorIndex)
            {
                case RED: return Color.Red;
                case ORANGE: return Color.Orange;
                case GREEN: return Color.LimeGreen;
                case YELLOW: return Color.Yellow;
                case LGREY8:
                default: return Color.LightGray;
            }
        }

        private void BlinkTimer_Tick(object sender, EventArgs e)
        {
            // A tick that arrives after disposal stops the timer instead of invalidating a
            // destroyed control.
            if (IsDisposed)
            {
                m_blinkTimer.Enabled = false;
                return;
            }
            m_blinkCycleOff = !m_blinkCycleOff;
            Invalidate();
        }

        private void LED_UC_EnabledChanged(object sender, EventArgs e)
        {
            // The repaint makes a disabled lamp go dark and its caption grey at once, even when no
            // blink timer is running.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.Clear(BackColor);

            // The lamp is centred at the top, the name below it: a 100x50 control gets a 28-wide
            // lamp at (36, 2).
            int nameHeight = Font.Height + 2;
            // The lamp fills the smaller of the width and the height above the caption, less a
            // 4-pixel margin, and is never below 4. For a 40x40 control with nameHeight 18 it is
            // Min(40, 22) - 4 = 18 wide, at x = 11.
            int diameter = Math.Max(4, Math.Min(Width, Height - nameHeight) - 4);
            Rectangle lampRect = new Rectangle((Width - diameter) / 2, 2, diameter, diameter);

            // Disabled overrides everything: the lamp is dark whenever Enabled is false, and
            // otherwise dark only in the off phase of a blink.
            bool lampOn = Enabled && !(m_blink && m_blinkCycleOff);
            Color lampColor = lampOn ? GetLEDColor(m_colorIndex) : GetLEDColor(LGREY8);
            using (SolidBrush lampBrush = new SolidBrush(lampColor))
            {
                graphics.FillEllipse(lampBrush, lampRect);
            }
            using (Pen rimPen = new Pen(Color.DimGray))
            {
                graphics.DrawEllipse(rimPen, lampRect);
            }

            Color textColor = Enabled ? ForeColor : SystemColors.GrayText;
            using (SolidBrush textBrush = new SolidBrush(textColor))
            {
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                // The caption fills the bottom nameHeight pixels across the full width, centred
                // horizontally.
                graphics.DrawString(m_LEDname, Font, textBrush, new RectangleF(0, Height - nameHeight, Width, nameHeight), format);
                format.Dispose();
            }
        }
    }
}
