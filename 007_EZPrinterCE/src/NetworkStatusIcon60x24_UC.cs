/*
 * Draws a 60x24 network tile: a box image chosen by the network status on the left, and the
 * connection count centred in the space to its right. Setting the status only changes an index
 * into an image array that is static and shared. The array is filled by the first instance built.
 * Painting composes the frame in the base class's off-screen bitmap and copies it to the screen in
 * one call. The background step is suppressed, and setters repaint only when a value actually
 * changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// 60x24 network tile of the job screen: the network box (open, locked by remote GUIs, or a
    /// question mark while unknown) with the number of connected GUIs to its right.
    /// </summary>
    public class NetworkStatusIcon60x24_UC : MiniStatus_UC
    {
        public enum NetworkStatus_t
        {
            NetworkUnknown,
            NetworkOK,
            NetworkLocked
        }

        /// <summary>
        /// Count sizes the shared image array.
        /// </summary>
        public enum Images
        {
            NetworkBoxQuestion,
            NetworkBox,
            NetworkBoxLock,
            Count
        }

        private System.ComponentModel.IContainer components;

        private NetworkStatus_t m_networkStatus = NetworkStatus_t.NetworkUnknown;
        /// <summary>
        /// Starts on the question-mark image, which matches the NetworkUnknown initial status.
        /// </summary>
        private int m_imageIndex = (int)Images.NetworkBoxQuestion;
        private int m_connectionCount;
        /// <summary>
        /// The count font and brush belong to this tile and are released in Dispose.
        /// </summary>
        private Font m_countFont;
        private SolidBrush m_countBrush;

        private static Image[] s_images;

        public NetworkStatusIcon60x24_UC()
            : base()
        {
            InitializeComponent();

            // Taken after InitializeComponent has set BackColor, so OnPaint fills the tile with
            // the designer's control colour.
            m_BGcolor = BackColor;
            m_countFont = new Font("Tahoma", 9F, FontStyle.Bold);
            m_countBrush = new SolidBrush(Color.Black);

            if (s_images == null)
            {
                s_images = new Image[(int)Images.Count];
                s_images[(int)Images.NetworkBoxQuestion] = Properties.Resources.NetworkBoxRedQ_42x24;
                s_images[(int)Images.NetworkBox] = Properties.Resources.NetworkBox_42x24;
                s_images[(int)Images.NetworkBoxLock] = Properties.Resources.NetworkBoxLock_42x24;
            }
        }

        /// <summary>
        /// The font and brush are disposed whatever the disposing flag is. The base class releases
        /// the buffer bitmap, graphics, brush and blink timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_countFont != null)
            {
                m_countFont.Dispose();
            }
            if (m_countBrush != null)
            {
                m_countBrush.Dispose();
            }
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
            this.m_text.Visible = false;
            // 
            // NetworkStatusIcon60x24_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "NetworkStatusIcon60x24_UC";
            this.Size = new System.Drawing.Size(60, 24);
            this.ResumeLayout(false);
        }

        public NetworkStatus_t NetworkStatus
        {
            get
            {
                return m_networkStatus;
            }
            set
            {
                if (m_networkStatus != value)
                {
                    m_networkStatus = value;
                    // Any value outside the enum falls to the question-mark image.
                    switch (value)
                    {
                        case NetworkStatus_t.NetworkUnknown:
                        default:
                            m_imageIndex = (int)Images.NetworkBoxQuestion;
                            break;
                        case NetworkStatus_t.NetworkOK:
                            m_imageIndex = (int)Images.NetworkBox;
                            break;
                        case NetworkStatus_t.NetworkLocked:
                            m_imageIndex = (int)Images.NetworkBoxLock;
                            break;
                    }
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The number of GUIs connected to the printer, drawn right of the box.
        /// </summary>
        public void SetNetworkConnectionCount(int count)
        {
            // Repaints only on a real change, because the caller may set the same count
            // repeatedly.
            if (m_connectionCount != count)
            {
                m_connectionCount = count;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // OnPaint fills the background itself.
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Width <= 0 || Height <= 0)
            {
                return;
            }
            // The buffer is rebuilt whenever the tile's size no longer matches, and the old bitmap
            // and graphics are disposed first.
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

            if (m_brush == null)
            {
                m_brush = new SolidBrush(m_BGcolor);
            }
            m_brush.Color = m_BGcolor;
            m_memoryGraphics.FillRectangle(m_brush, 0, 0, Width, Height);

            Image image = s_images[m_imageIndex];
            // The count area always starts at x = 42, whatever the image width. On a 60-wide tile
            // that leaves 18 pixels for the number.
            int countLeft = 42;
            if (image != null)
            {
                // Pixels in the transparent colour are skipped, so the background fill shows
                // through around the box.
                m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);
                Rectangle destRect = new Rectangle(0, (Height - image.Height) / 2, image.Width, image.Height);
                m_memoryGraphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);
            }

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            // The count is drawn even when it is zero, centred both ways in its area.
            m_memoryGraphics.DrawString(m_connectionCount.ToString(), m_countFont, m_countBrush,
                                        new RectangleF(countLeft, 0, Width - countLeft, Height), format);
            format.Dispose();

            // One copy of the finished frame, so the tile never shows a half-drawn state.
            e.Graphics.DrawImage(m_memoryBitmap, new Rectangle(0, 0, Width, Height), 0, 0, Width, Height, GraphicsUnit.Pixel);
        }
    }
}
