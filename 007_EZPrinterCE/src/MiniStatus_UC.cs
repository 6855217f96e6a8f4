using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Base of the status icons. It keeps the background and warning colours, the small status
    /// overlay (question mark, green or yellow check, red X) and the blink tick: every 100 ms an
    /// icon that blinks, warns or animates gets OnIconBlink.
    /// </summary>
    public class MiniStatus_UC : Base_UC
    {
        /// <summary>
        /// Automatic lets each icon derive its overlay from its own status. The later names are
        /// the same values under the names some screens use.
        /// </summary>
        public enum MiniStatus_t
        {
            StatusUnknown,
            StatusNone,
            StatusOK,
            StatusCaution,
            StatusFault,
            Automatic,
            Ready = StatusOK,
            Active = StatusOK,
            Warning = StatusCaution,
            StatusError = StatusFault
        }

        /// <summary>
        /// Values at or above zero index the overlay images; None draws no overlay.
        /// </summary>
        public enum MiniStatusImages
        {
            None = -1,
            QuestionMark,
            GreenChk,
            YellowChk,
            RedX,
            Count
        }

        protected Color m_BGcolor = Color.Ivory;
        protected Color m_warningColor = Color.Yellow;
        protected SolidBrush m_brush;
        protected Bitmap m_memoryBitmap;
        protected Graphics m_memoryGraphics;
        protected MiniStatus_t m_miniStatus = MiniStatus_t.Automatic;
        protected bool m_motionActive;
        protected bool m_warningActive;
        protected bool m_iconBlinkEnable;

        private bool m_blinkActive;
        private Timer m_blinkTimer;

        private static Image[] s_miniStatusImages;

        protected MiniStatus_UC()
            : base()
        {
            Size = new Size(48, 48);    // the status icons' size; an icon of another size sets its own
            m_blinkTimer = new Timer();
            m_blinkTimer.Interval = 100;
            m_blinkTimer.Tick += new EventHandler(BlinkTimer_Tick);
            m_blinkTimer.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (m_blinkTimer != null)
            {
                m_blinkTimer.Enabled = false;
                m_blinkTimer.Dispose();
                m_blinkTimer = null;
            }
            if (m_memoryGraphics != null)
            {
                m_memoryGraphics.Dispose();
                m_memoryGraphics = null;
            }
            if (m_memoryBitmap != null)
            {
                m_memoryBitmap.Dispose();
                m_memoryBitmap = null;
            }
            if (m_brush != null)
            {
                m_brush.Dispose();
                m_brush = null;
            }
            base.Dispose(disposing);
        }

        [System.ComponentModel.DefaultValue(MiniStatus_t.Automatic)]
        public MiniStatus_t MiniStatus
        {
            get
            {
                return m_miniStatus;
            }
            set
            {
                if (m_miniStatus != value)
                {
                    m_miniStatus = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Blinks the icon (IconBlinkEnable): it is drawn in the on half of each blink cycle only.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool BlinkActive
        {
            get
            {
                return m_blinkActive;
            }
            set
            {
                // A status change clears IconBlinkEnable, so it is set again on every call.
                m_iconBlinkEnable = value;
                if (m_blinkActive != value)
                {
                    m_blinkActive = value;
                    Invalidate();
                }
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool IconBlinkEnable
        {
            get
            {
                return m_iconBlinkEnable;
            }
            set
            {
                m_iconBlinkEnable = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool MotionActive
        {
            get
            {
                return m_motionActive;
            }
            set
            {
                m_motionActive = value;
            }
        }

        /// <summary>
        /// Flashes the background in the warning colour.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool WarningActive
        {
            get
            {
                return m_warningActive;
            }
            set
            {
                if (m_warningActive != value)
                {
                    m_warningActive = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The colour the icon paints behind its image, usually the colour of the screen it sits
        /// on.
        /// </summary>
        public Color SetBackColor
        {
            get
            {
                return m_BGcolor;
            }
            set
            {
                m_BGcolor = value;
                BackColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The overlay images are loaded by the first call and shared by every icon. None and
        /// values out of range give null.
        /// </summary>
        protected Image GetMiniStatusImage(MiniStatusImages which)
        {
            if (which <= MiniStatusImages.None || which >= MiniStatusImages.Count)
            {
                return null;
            }
            if (s_miniStatusImages == null)
            {
                s_miniStatusImages = new Image[(int)MiniStatusImages.Count];
                s_miniStatusImages[(int)MiniStatusImages.QuestionMark] = Properties.Resources.MiniStatus_QuestionMark_16X16;
                s_miniStatusImages[(int)MiniStatusImages.GreenChk] = Properties.Resources.MiniStatus_GreenChk_16x16;
                s_miniStatusImages[(int)MiniStatusImages.YellowChk] = Properties.Resources.MiniStatus_YellowChk_16x16;
                s_miniStatusImages[(int)MiniStatusImages.RedX] = Properties.Resources.MiniStatus_RedX_16x16;
            }
            return s_miniStatusImages[(int)which];
        }

        /// <summary>
        /// Composes one frame off screen and copies it in one call, so the icon does not flicker:
        /// the background (the warning colour while warning, outside the off half of the blink),
        /// then unless iconOff the image centred at the top and the overlay in the bottom-right
        /// corner. The overlay follows MiniStatus, or automaticImage when it is Automatic.
        /// </summary>
        protected void PaintStatusIcon(Graphics graphics, Image image, MiniStatusImages automaticImage, bool blinkCycleOff, bool iconOff)
        {
            if (Width <= 0 || Height <= 0)
            {
                return;
            }
            if (m_memoryBitmap == null || m_memoryBitmap.Width != Width || m_memoryBitmap.Height != Height)
            {
                if (m_memoryGraphics != null)
                {
                    m_memoryGraphics.Dispose();
                }
                if (m_memoryBitmap != null)
                {
                    m_memoryBitmap.Dispose();
                }
                m_memoryBitmap = new Bitmap(Width, Height);
                m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
            }

            Color fillColor = (m_warningActive && !blinkCycleOff) ? m_warningColor : m_BGcolor;
            if (m_brush == null)
            {
                m_brush = new SolidBrush(fillColor);
            }
            m_brush.Color = fillColor;
            m_memoryGraphics.FillRectangle(m_brush, 0, 0, Width, Height);

            m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);
            if (!iconOff && image != null)
            {
                Rectangle destRect = new Rectangle((Width - image.Width) / 2, 0, image.Width, image.Height);
                m_memoryGraphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);

                MiniStatusImages miniStatusImage;
                switch (m_miniStatus)
                {
                    case MiniStatus_t.StatusUnknown: miniStatusImage = MiniStatusImages.QuestionMark; break;
                    case MiniStatus_t.StatusNone: miniStatusImage = MiniStatusImages.None; break;
                    case MiniStatus_t.StatusOK: miniStatusImage = MiniStatusImages.GreenChk; break;
                    case MiniStatus_t.StatusCaution: miniStatusImage = MiniStatusImages.YellowChk; break;
                    case MiniStatus_t.StatusFault: miniStatusImage = MiniStatusImages.RedX; break;
                    case MiniStatus_t.Automatic:
                    default: miniStatusImage = automaticImage; break;
                }

                Image miniStatusIcon = GetMiniStatusImage(miniStatusImage);
                if (miniStatusIcon != null)
                {
                    // A 16x16 mark on a 48x48 icon lands at (32, 32).
                    Rectangle miniStatusRect = new Rectangle(Width - miniStatusIcon.Width, Height - miniStatusIcon.Height, miniStatusIcon.Width, miniStatusIcon.Height);
                    m_memoryGraphics.DrawImage(miniStatusIcon, miniStatusRect, 0, 0, miniStatusIcon.Width, miniStatusIcon.Height, GraphicsUnit.Pixel, m_imageAttributes);
                }
            }

            graphics.DrawImage(m_memoryBitmap, new Rectangle(0, 0, Width, Height), 0, 0, Width, Height, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// One call per 100 ms tick while the icon blinks, warns or animates. Icons override it to
        /// step their blink cycle or motion frames.
        /// </summary>
        protected virtual void OnIconBlink(EventArgs e)
        {
        }

        private void BlinkTimer_Tick(object sender, EventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            if (m_iconBlinkEnable || m_blinkActive || m_warningActive || m_motionActive)
            {
                OnIconBlink(e);
            }
        }
    }
}
