/*
 * Draws one icon image centered above an optional caption label, as a base for clickable icon
 * controls. Properties hold the caption, the enabled and disabled bitmaps, a color painted as
 * transparent and a grayscale level, and the caption, visibility, image and level setters repaint
 * on change. OnPaint uses the enabled image while Enabled, else the disabled image, else a gray
 * copy that MakeGrayscaleImage builds from the enabled image for that one paint and then disposes.
 * Dispose also disposes whichever enabled and disabled images the control holds at that moment.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EZPrinterCE
{
    public class Base_UC : UserControl
    {
        /// <summary>
        /// Shared by every instance; OnPaint logs null images and paint exceptions here.
        /// </summary>
        protected static readonly Logger Log = Logger.GetLogger();

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Caption along the bottom edge; OnPaint subtracts its height when centering the image,
        /// even while it is hidden.
        /// </summary>
        protected Label m_text;
        protected Image m_enabledImage;
        protected Image m_disabledImage;
        /// <summary>
        /// Read as the color key on every paint; the setter does not repaint, so a new color shows
        /// at the next paint.
        /// </summary>
        protected Color m_transparentColor = Color.White;
        /// <summary>
        /// Levels 1 and 2 have their own formulas; any other value is treated as level 3.
        /// </summary>
        protected int m_grayscaleLevel = 3;
        /// <summary>
        /// One ImageAttributes reused for every paint; its color key is set again at the start of
        /// each paint.
        /// </summary>
        protected ImageAttributes m_imageAttributes = new ImageAttributes();

        protected Base_UC()
        {
            m_text = new Label();
            this.SuspendLayout();

            m_text.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            // Places the label at the bottom for the initial size; Base_UC_Resize keeps it there
            // afterwards.
            m_text.Location = new System.Drawing.Point(0, this.Height - m_text.Height);
            m_text.Name = "Text";
            // The 15-pixel height stays fixed, and that height is what OnPaint reserves below the
            // image.
            m_text.Size = new System.Drawing.Size(this.Width, 15);
            m_text.Text = "Text";
            m_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            m_text.Visible = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(64F, 64F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(m_text);
            // Index 0 puts the label at the front of the z-order.
            this.Controls.SetChildIndex(m_text, 0);
            this.Name = "Base_UC";
            this.EnabledChanged += new EventHandler(this.Base_UC_EnabledChanged);
            this.Resize += new EventHandler(this.Base_UC_Resize);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The two images are disposed whatever the value of disposing, so images handed to this
        /// control should not be shared with other code that still uses them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_enabledImage != null)
            {
                m_enabledImage.Dispose();
            }

            if (m_disabledImage != null)
            {
                m_disabledImage.Dispose();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Keeps the label full width and flush with the bottom edge after every resize.
        /// </summary>
        private void Base_UC_Resize(object sender, EventArgs e)
        {
            m_text.Left = 0;
            m_text.Width = this.Width;
            m_text.Top = this.Height - m_text.Height;
        }

        /// <summary>
        /// Reads and writes the label's text, not the control's own, and unlike IconName does not
        /// repaint.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string Text
        {
            get
            {
                return m_text.Text;
            }
            set
            {
                m_text.Text = value;
            }
        }

        /// <summary>
        /// Alias of Text that repaints only when the value actually changes.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string IconName
        {
            get
            {
                return Text;
            }
            set
            {
                if (Text != value)
                {
                    Text = value;
                    Invalidate();
                }
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool IconNameVisible
        {
            get
            {
                return m_text.Visible;
            }
            set
            {
                if (m_text.Visible != value)
                {
                    m_text.Visible = value;
                    Invalidate();
                }
            }
        }

        public Color TransparentColor
        {
            get
            {
                return m_transparentColor;
            }
            set
            {
                m_transparentColor = value;
            }
        }

        [System.ComponentModel.DefaultValue(null)]
        public Image EnabledImage
        {
            get
            {
                return m_enabledImage;
            }
            set
            {
                // The value must be a Bitmap or null; any other Image type makes the cast throw
                // InvalidCastException. The comparison is by reference.
                if (m_enabledImage != (Bitmap)value)
                {
                    m_enabledImage = (Bitmap)value;
                    Invalidate(); 
                }
            }
        }

        [System.ComponentModel.DefaultValue(null)]
        public Image DisabledImage
        {
            get
            {
                return m_disabledImage;
            }
            set
            {
                if (m_disabledImage != (Bitmap)value)
                {
                    m_disabledImage = (Bitmap)value;
                    Invalidate();
                }
            }
        }

        [System.ComponentModel.DefaultValue(3)]
        public int GrayscaleLevel
        {
            get
            {
                return m_grayscaleLevel;
            }
            set
            {
                if (m_grayscaleLevel != value)
                {
                    m_grayscaleLevel = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Returns null when src is null or its type is not exactly Bitmap, so a derived type also
        /// gives null. Otherwise it returns a new RGB565 bitmap of the same size that the caller
        /// must dispose, as OnPaint does.
        /// </summary>
        protected Image MakeGrayscaleImage(Image src)
        {
            Image grayscaleImage = null;

            if (src != null && src.GetType() == typeof(Bitmap))
            {
                Bitmap bitmap = src as Bitmap;

                Bitmap dst = new Bitmap(src.Width, src.Height, PixelFormat.Format16bppRgb565);
                if (dst != null)
                {
                    Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                	BitmapData srcBitmapData = null;
                    int bytesPerPixel = 0;
                    int pixelFormat = 0;

                    // Tries to lock the source as 32, 24, 16-bit 565 and then 16-bit 555 pixels,
                    // in that order. The first lock that works sets bytesPerPixel, which the
                    // decoding loop uses to step through the bytes. If all four throw
                    // ArgumentException, pixelFormat stays 0 and the slower per-pixel path below
                    // runs.
                    try
                    {
                        pixelFormat = (int)PixelFormat.Format32bppRgb;
                        bytesPerPixel = 4;
                        srcBitmapData = bitmap.LockBits(rect, ImageLockMode.ReadOnly, (PixelFormat)pixelFormat);
                    }
                    catch (ArgumentException)
                    {
                        try
                        {
                            pixelFormat = (int)PixelFormat.Format24bppRgb;
                            bytesPerPixel = 3;
                            srcBitmapData = bitmap.LockBits(rect, ImageLockMode.ReadOnly, (PixelFormat)pixelFormat);
                        }
                        catch (ArgumentException)
                        {
                            try
                            {
                                pixelFormat = (int)PixelFormat.Format16bppRgb565;
                                bytesPerPixel = 2;
                                srcBitmapData = bitmap.LockBits(rect, ImageLockMode.ReadOnly, (PixelFormat)pixelFormat);
                            }
                            catch (ArgumentException)
                            {
                                try
                                {
                                    pixelFormat = (int)PixelFormat.Format16bppRgb555;
                                    bytesPerPixel = 2;
                                    srcBitmapData = bitmap.LockBits(rect, ImageLockMode.ReadOnly, (PixelFormat)pixelFormat);
                                }
                                catch (ArgumentException)
                                {
                                    pixelFormat = 0;
                                    bytesPerPixel = 0;
                                }
                            }
                        }
                    }

                    if (pixelFormat != 0 && srcBitmapData != null)
                    {
                        int imageSize1 = src.Width * src.Height;
                        IntPtr pSrcBitmap = srcBitmapData.Scan0;
                        int bitmapSize = imageSize1 * bytesPerPixel;
                        byte[] srcBytes = new byte[bitmapSize];
                        // Copies width × height × bytesPerPixel bytes, then unlocks the source
                        // before any processing, so the source is not held locked during the loop.
                        System.Runtime.InteropServices.Marshal.Copy(pSrcBitmap, srcBytes, 0, bitmapSize);
                        bitmap.UnlockBits(srcBitmapData);

                        int imageSize2 = imageSize1 * 2;
                        byte[] dstBytes = new byte[imageSize2];
                        int i1 = 0;
                        int i2 = 0;
                        for (int i = 0; i < imageSize1; i++)
                        {
                            // Starts as white; each format case below overwrites all three
                            // channels.
                            int red = 255;
                            int green = 255;
                            int blue = 255;
                            switch (pixelFormat)
                            {
                                // In both 16-bit cases red and blue come out at most 31, so these
                                // pixels never test as white and all go through the gray branch.
                                case (int)PixelFormat.Format16bppRgb555:
                                    {
                                        byte loByte = srcBytes[i1++];
                                        byte hiByte = srcBytes[i1++];
                                        blue = loByte & 31;
                                        green = (loByte >> 5 & 7) | (hiByte & 3);
                                        red = hiByte >> 2 & 31;
                                        break;
                                    }
                                case (int)PixelFormat.Format16bppRgb565:
                                    {
                                        byte loByte = srcBytes[i1++];
                                        byte hiByte = srcBytes[i1++];
                                        blue = loByte & 31;
                                        green = (loByte >> 5 & 7) | (hiByte & 7);
                                        red = hiByte >> 3 & 31;
                                        break;
                                    }
                                case (int)PixelFormat.Format24bppRgb:
                                    blue = srcBytes[i1++];
                                    green = srcBytes[i1++];
                                    red = srcBytes[i1++];
                                    break;
                                // The fourth byte of each 32-bit pixel is skipped.
                                case (int)PixelFormat.Format32bppRgb:
                                    blue = srcBytes[i1++];
                                    green = srcBytes[i1++];
                                    red = srcBytes[i1++];
                                    i1++;
                                    break;
                            }
                            // Only pure white (255,255,255) is kept, written as 0xFFFF. White
                            // backgrounds therefore stay white and still match a white
                            // TransparentColor.
                            if (red < 255 || green < 255 || blue < 255)
                            {
                            	int grayScale = 0;
                                // Higher levels give lighter, flatter grays. Level 1 weights sum
                                // to 990 with no offset, so black gives 0. Level 2 weights sum to
                                // 495 plus 130000, so black gives 126. Level 3 weights sum to 330
                                // plus 174000, so black gives 169 after the shift below.
                                switch (m_grayscaleLevel)
                                {
                                    case 1:
                                        grayScale = red * 210 + green * 710 + blue * 70;
                                        break;
                                    case 2:
                                        grayScale = red * 105 + green * 355 + blue * 35 + 130000;
                                        break;
                                    case 3:
                                    default:
                                        grayScale = red * 70 + green * 237 + blue * 23 + 174000;
                                        break;
                                }
                                // Dividing by 1024 brings the weighted sum back to one 0 to 255
                                // channel value.
                                grayScale = grayScale >> 10;
                                // Capping keeps every grayed pixel below white. For example,
                                // (254,254,254) at level 3 gives 257820 >> 10 = 251, which is
                                // capped to 240.
                                if (grayScale >= 240)
                                {
                                    grayScale = 240;
                                }
                                // Packs gray g into little-endian RGB565 with R = G = B. The low
                                // byte holds blue (g >> 3) in bits 0 to 4 and the low three bits
                                // of the 6-bit green (g >> 2) in bits 5 to 7. The high byte holds
                                // the top three green bits and red (g & 248).
                                byte loByte = (byte)(((grayScale >> 3) & 31) | ((grayScale << 3) & 224));
                                byte hiByte = (byte)((grayScale >> 5) & 7 | (grayScale & 248));
                                dstBytes[i2++] = loByte;
                                dstBytes[i2++] = hiByte;
                            }
                            else
                            {
                                dstBytes[i2++] = 255;
                                dstBytes[i2++] = 255;
                            }
                        }
                        // Copies one row at a time using Stride because locked rows may be padded.
                        // Row r takes width × 2 bytes starting at offset r × width × 2.
                        BitmapData dstBitmapData = dst.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format16bppRgb565);
                        IntPtr pDstBitmap = dstBitmapData.Scan0;
                        for (int row = 0; row < src.Height; row++)
                        {
                            System.Runtime.InteropServices.Marshal.Copy(dstBytes, row * src.Width * 2, new IntPtr(pDstBitmap.ToInt64() + (long)row * dstBitmapData.Stride), src.Width * 2);
                        }
                        dst.UnlockBits(dstBitmapData);
                    }
                    else
                    {
                        // The fallback ignores GrayscaleLevel and does not keep white. Weights
                        // 306/601/117 sum to 1024, and the extra >> 2 leaves 0 to 63, so white
                        // becomes (63,63,63).
                        for (int y = 0; y < bitmap.Height; y++)
                        {
                            for (int x = 0; x < bitmap.Width; x++)
                            {
                                Color pixel = bitmap.GetPixel(x, y);
                                int grayScale = (pixel.R * 306 + pixel.G * 601 + pixel.B * 117) >> 10;
                                grayScale >>= 2;
                                dst.SetPixel(x, y, Color.FromArgb(grayScale, grayScale, grayScale));
                            }
                        }
                    }
                    grayscaleImage = dst;
                }
            }
            return grayscaleImage;
        }

        /// <summary>
        /// Exceptions are logged and not rethrown. The gray copy is built fresh on each disabled
        /// paint when no disabled image is set.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Image grayImage = null;
            try
            {
                Image image = null;
                if (Enabled)
                {
                    image = m_enabledImage;
                }
                else if (m_disabledImage != null)
                {
                    image = m_disabledImage;
                }
                else
                {
                    image = grayImage = MakeGrayscaleImage(m_enabledImage);
                }

                // Equal low and high bounds make exactly that one color transparent.
                m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);
                if (image == null)
                {
                    Log.Debug("Base_UC.OnPaint image is null");
                }
                else
                {
                    // Centers the image in the area above the label. For example, a 64×64 control
                    // with a 48×48 image gives x = (64−48)/2 = 8 and y = (64−15−48)/2 = 0.
                    Rectangle rect = new Rectangle((this.Width - image.Width) / 2, (this.Height - m_text.Height - image.Height) / 2, image.Width, image.Height);
                    e.Graphics.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);
                }
            }
            catch (Exception exception)
            {
                Log.Error(String.Format("Base_UC.OnPaint exception: \"{0}\"", exception.Message));
            }
            finally
            {
                // The gray copy belongs to this paint only, so it is disposed here even when
                // drawing threw.
                if (grayImage != null)
                {
                    grayImage.Dispose();
                }
            }
        }

        /// <summary>
        /// Repaints so the choice between the enabled, disabled and gray image follows the new
        /// state.
        /// </summary>
        private void Base_UC_EnabledChanged(object sender, EventArgs e)
        {
            Invalidate();
        }
    }
}
