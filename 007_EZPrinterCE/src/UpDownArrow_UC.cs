/*
 * Draws an up or down arrow picked by ArrowDirection from two images that the first instance loads
 * into a static array shared by every instance. When the control is disabled, OnPaint swaps in a
 * gray copy of the current direction's image. It builds that copy the first time it is needed and
 * rebuilds it only when the direction has changed since. The copy belongs to the instance and is
 * released in Dispose, while the shared images are left in place. Painting goes through the base
 * class's PaintStatusIcon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// 24x24 arrow button, up or down, grayed when disabled. Screens act on its MouseDown and
    /// MouseUp so that holding it repeats.
    /// </summary>
    public class UpDownArrow_UC : MiniStatus_UC
    {
        public enum ArrowDirection_t
        {
            ArrowUp,
            ArrowDown
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The enum's integer value indexes s_images, so ArrowUp uses slot 0 and ArrowDown uses
        /// slot 1.
        /// </summary>
        private ArrowDirection_t m_arrowDirection = ArrowDirection_t.ArrowUp;
        private Image m_grayImage;
        /// <summary>
        /// Records the direction m_grayImage was made for; OnPaint compares it with
        /// m_arrowDirection to tell whether the cached copy is stale.
        /// </summary>
        private ArrowDirection_t m_grayImageDirection;

        private static Image[] s_images;

        public UpDownArrow_UC()
            : base()
        {
            InitializeComponent();

            // Keeps the background color InitializeComponent just set; the fallback path uses it
            // as the background when drawing the disabled image.
            m_BGcolor = BackColor;

            // Only the first construction loads the images; later instances reuse the same two
            // objects.
            if (s_images == null)
            {
                s_images = new Image[2];
                s_images[(int)ArrowDirection_t.ArrowUp] = Properties.Resources.Arrow_up_24X24;
                s_images[(int)ArrowDirection_t.ArrowDown] = Properties.Resources.Arrow_dn_24X24;
            }
        }

        /// <summary>
        /// Only the instance's own gray copy is disposed; s_images is left alone because other
        /// instances still draw from it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_grayImage != null)
            {
                m_grayImage.Dispose();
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
            // UpDownArrow_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "UpDownArrow_UC";
            this.Size = new System.Drawing.Size(24, 24);
            this.ResumeLayout(false);
        }

        public ArrowDirection_t ArrowDirection
        {
            get
            {
                return m_arrowDirection;
            }
            set
            {
                // Setting the same direction again causes no repaint.
                if (m_arrowDirection != value)
                {
                    m_arrowDirection = value;
                    Invalidate();
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // OnPaint fills the background itself.
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = s_images[(int)m_arrowDirection];
            // Enabled controls draw the shared image directly, and the gray path is skipped when
            // no image is loaded for the direction.
            if (!Enabled && image != null)
            {
                // The gray copy is made once per direction.
                if (m_grayImage == null || m_grayImageDirection != m_arrowDirection)
                {
                    // A copy made for the other direction is released before it is replaced, e.g.
                    // when a disabled arrow is switched from up to down.
                    if (m_grayImage != null)
                    {
                        m_grayImage.Dispose();
                    }
                    try
                    {
                        m_grayImage = MakeGrayscaleImage(image);
                    }
                    catch (ArgumentException)
                    {
                        // Where 16-bit bitmaps cannot be locked, the image is grayed by drawing
                        // it disabled.
                        m_grayImage = new Bitmap(image.Width, image.Height);
                        using (Graphics graphics = Graphics.FromImage(m_grayImage))
                        {
                            ControlPaint.DrawImageDisabled(graphics, image, 0, 0, m_BGcolor);
                        }
                    }
                    // Recorded after either path, so later paints in the same direction reuse the
                    // copy.
                    m_grayImageDirection = m_arrowDirection;
                }
                image = m_grayImage;
            }
            // Receives either the shared image or the gray copy, with MiniStatusImages.None.
            PaintStatusIcon(e.Graphics, image, MiniStatusImages.None, false, false);
        }
    }
}
