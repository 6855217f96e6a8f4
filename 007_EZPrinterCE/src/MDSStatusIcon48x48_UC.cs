/*
 * Shows an MDS device's state as a 48x48 icon, with a small status badge in its lower-right
 * corner, and can blink. SetMDSStatus translates an MDSDevice state into MDSStatus_t. The
 * MDSStatus setter picks an image slot and clears any blink or warning. OnPaint composes the
 * background, icon and badge into an off-screen bitmap and then copies it to the screen.
 * OnIconBlink, called by the inherited blink mechanism, advances a counter that toggles an off
 * phase which hides the icon and stops the warning background colour. The status images are loaded
 * once into a static array that every instance shares.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;


namespace EZPrinterCE
{
    public class MDSStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// Each value indexes m_statusImages. Count is the array length and the upper bound
        /// SetImageIndex checks, not an image.
        /// </summary>
        public enum Images
        {
            MDS_GrayedOut = 0,
            MDS_OKIcon,
            MDS_NotCalibrated,
            MDS_Calibrating,
            MDS_CalibrationFailed,
            MDS_Failure,
            Count
        }

        /// <summary>
        /// Enumeration of statuses that this class handles.  They are mapped to
        /// an icon image.  MDS_InUse and MDS_OK both have the same icon.
        /// </summary>
        public enum MDSStatus_t
        {
            MDS_Unknown,
            MDS_OK,
            MDS_InUse,
            MDS_Calibrating,
            MDS_NotCalibrated,
            MDS_CalibrationFailed,
            MDS_Faulted
        }

        System.ComponentModel.IContainer components;

        ImageAttributes m_imAttrib = new ImageAttributes();


        // member data

        MDSStatus_t m_MDSStatus;
        /// <summary>
        /// Starts at 0 (MDS_GrayedOut), so a new control shows the gray icon. Because m_MDSStatus
        /// also starts at MDS_Unknown, setting MDS_Unknown first changes nothing and the gray icon
        /// stays.
        /// </summary>
        int m_imageIndex;
        /// <summary>
        /// When true, the icon and badge are left out of the frame during the off phase of the
        /// blink.
        /// </summary>
        bool m_blinkActive;
        /// <summary>
        /// Counts OnIconBlink ticks from 0 to 10, then wraps.
        /// </summary>
        int m_blinkCounter;
        /// <summary>
        /// True during the off half of a blink cycle. OnPaint reads it for both the icon blink and
        /// the warning background.
        /// </summary>
        bool m_blinkCycleOff;

        /// <summary>
        /// Image chosen from m_statusImages at the start of each paint.
        /// </summary>
        Image m_iconImage;
        /// <summary>
        /// Off-screen buffer created on the first paint at the control's size, then reused.
        /// </summary>
        Bitmap m_imageBitmap;

        /// <summary>
        /// Static, so it is shared by all instances and is not disposed by any one of them.
        /// </summary>
        private static Image[] m_statusImages;


        // methods

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // m_text
            // 
            this.m_text.BackColor = System.Drawing.Color.Ivory;
            this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_text.Location = new System.Drawing.Point(0, 33);
            this.m_text.Size = new System.Drawing.Size(48, 15);
            this.m_text.Text = "";
            this.m_text.Visible = false;
            // 
            // MDSStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.IconName = "";

            this.Name = "MDSStatusIcon48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);

        }

        public MDSStatusIcon48x48_UC()
            : base()
        {

            InitializeComponent();

            //  added so that the MDS status icon has the same background colour as the rest of the status icons
            //  instead of defaulting to material parent background which is different on CW/FW
            m_BGcolor = this.BackColor;

            // With equal low and high keys, only pixels of exactly the transparent colour are
            // skipped when drawing through m_imAttrib.
            m_imAttrib.SetColorKey(m_transparentColor, m_transparentColor);


            // load the status images
            if (m_statusImages == null)
            {
                // Filled only by the first instance constructed. MDS_CalibrationFailed and
                // MDS_Failure use the same resource.
                m_statusImages = new Image[(int)MDSStatusIcon48x48_UC.Images.Count];
                m_statusImages[(int)MDSStatusIcon48x48_UC.Images.MDS_GrayedOut] = Properties.Resources.MDS_DeviceGray_48x48;
                m_statusImages[(int)MDSStatusIcon48x48_UC.Images.MDS_OKIcon] = Properties.Resources.MDS_Device_48x48;
                m_statusImages[(int)MDSStatusIcon48x48_UC.Images.MDS_NotCalibrated] = Properties.Resources.MDS_CalUnknown_48X48;
                m_statusImages[(int)MDSStatusIcon48x48_UC.Images.MDS_Calibrating] = Properties.Resources.MDS_Cal_48X48;
                m_statusImages[(int)MDSStatusIcon48x48_UC.Images.MDS_CalibrationFailed] = Properties.Resources.MDS_CalFail_48X48;
                m_statusImages[(int)MDSStatusIcon48x48_UC.Images.MDS_Failure] = Properties.Resources.MDS_CalFail_48X48;
            }
        }

        /// <summary>
        /// The GDI objects are released whatever the value of disposing. The shared static images
        /// are left alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_imAttrib != null)
            {
                m_imAttrib.Dispose();
            }
            if (m_imageBitmap != null)
            {
                m_imageBitmap.Dispose();
            }
            if (m_brush != null)
            {
                m_brush.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        public MDSStatus_t MDSStatus
        {
            get
            {
                return m_MDSStatus;
            }

            set
            {
                // Setting the current status again does nothing: the blink state is not reset and
                // no repaint is requested.
                if (m_MDSStatus != value)
                {
                    m_MDSStatus = value;
                    // Any change of status cancels blinking and the warning background.
                    m_blinkActive = false;
                    m_warningActive = false;
                    m_iconBlinkEnable = false;
                    switch (value)
                    {
                        // Unknown and unlisted values show the OK icon. The gray icon appears only
                        // before the first status change.
                        case MDSStatus_t.MDS_Unknown:
                        default:
                            SetImageIndex((int)MDSStatusIcon48x48_UC.Images.MDS_OKIcon);
                            break;

                        case MDSStatus_t.MDS_OK:
                            SetImageIndex((int)MDSStatusIcon48x48_UC.Images.MDS_OKIcon);
                            break;

                        case MDSStatus_t.MDS_InUse:
                            SetImageIndex((int)MDSStatusIcon48x48_UC.Images.MDS_OKIcon);
                            break;

                        case MDSStatus_t.MDS_Calibrating:
                            SetImageIndex((int)MDSStatusIcon48x48_UC.Images.MDS_Calibrating);
                            break;

                        case MDSStatus_t.MDS_NotCalibrated:
                            SetImageIndex((int)MDSStatusIcon48x48_UC.Images.MDS_NotCalibrated);
                            break;

                        case MDSStatus_t.MDS_CalibrationFailed:
                            SetImageIndex((int)MDSStatusIcon48x48_UC.Images.MDS_CalibrationFailed);
                            break;

                        case MDSStatus_t.MDS_Faulted:
                            SetImageIndex((int)MDSStatusIcon48x48_UC.Images.MDS_Failure);
                            break;

                    }
                    // Needed even when SetImageIndex skips its own repaint. For example, OK to
                    // InUse keeps the same icon, but an Automatic badge still has to be redrawn.
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Set MDS status based on MDSMonitor state
        /// </summary>
        /// <param name="MDSState"></param>
        public void SetMDSStatus(MDSDevice.MDSState_t MDSState)
        {
            // Device states not listed here fall back to MDS_Unknown.
            switch (MDSState)
            {
                case MDSDevice.MDSState_t.MDSDeviceUnknown:
                default:
                    MDSStatus = MDSStatus_t.MDS_Unknown;
                    break;

                case MDSDevice.MDSState_t.MDSDeviceOK:
                    MDSStatus = MDSStatus_t.MDS_OK;
                    break;

                case MDSDevice.MDSState_t.MDSDeviceInUse:
                    MDSStatus = MDSStatus_t.MDS_InUse;
                    break;

                case MDSDevice.MDSState_t.MDSDeviceCalibrating:
                    MDSStatus = MDSStatus_t.MDS_Calibrating;
                    break;

                case MDSDevice.MDSState_t.MDSDeviceNotCalibrated:
                    MDSStatus = MDSStatus_t.MDS_NotCalibrated;
                    break;

                case MDSDevice.MDSState_t.MDSDeviceCalibrationFailed:
                    MDSStatus = MDSStatus_t.MDS_CalibrationFailed;
                    break;

                case MDSDevice.MDSState_t.MDSDeviceFaulted:
                    MDSStatus = MDSStatus_t.MDS_Faulted;
                    break;
            }
        }

        private void SetImageIndex(int index)
        {
            // The index is changed, and a repaint requested, only when it differs from the current
            // one and lies within 0 to Count-1.
            if ((m_imageIndex != index) && (index >= 0) && (index < (int)MDSStatusIcon48x48_UC.Images.Count))
            {
                m_imageIndex = index;
                Invalidate();
            }
        }

        /// <summary>
        /// Left empty so the background is not erased before each paint. OnPaint fills the
        /// background itself inside the buffer.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        /// <summary>
        /// Everything is drawn into m_imageBitmap and copied to the screen in a single DrawImage
        /// call.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // configure the status icon
            m_iconImage = m_statusImages[m_imageIndex];

            // configure the paint objects
            if (m_imageBitmap == null)
            {
                // Sized only once, so a later resize of the control keeps the first size.
                m_imageBitmap = new Bitmap(Width, Height);
            }

            Graphics graphics = Graphics.FromImage(m_imageBitmap);
            Rectangle srcRect = new Rectangle(0, 0, m_iconImage.Width, m_iconImage.Height);  // because the icon images are too big, we only want to draw part of the image
            // Centres the icon horizontally. With Width 48 and a 48-pixel icon, x is 0; with a
            // 32-pixel icon, x would be 8.
            Rectangle destRect = new Rectangle(((Width - m_iconImage.Width) / 2), 0, m_iconImage.Width, m_iconImage.Height);

            //  blink the background if we're warning:

            Color newColor = (m_warningActive && !m_blinkCycleOff) ? m_warningColor : m_BGcolor;

            // The brush is created once and given a new colour on every paint.
            if (m_brush == null)
            {
                m_brush = new SolidBrush(newColor);
            }
            m_brush.Color = newColor;
            graphics.FillRectangle(m_brush, srcRect);

            // The icon is hidden only when blinking is active and the off phase is on. Otherwise
            // the icon and its badge are drawn.
            if (!m_blinkActive || !m_blinkCycleOff)
            {
                graphics.DrawImage(m_iconImage, srcRect, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);

                MiniStatusImages indicatorImage = MiniStatusImages.None;
                switch (m_miniStatus)
                {
                    case MiniStatus_UC.MiniStatus_t.StatusUnknown:
                        indicatorImage = MiniStatusImages.QuestionMark;
                        break;

                    case MiniStatus_UC.MiniStatus_t.StatusNone:
                        indicatorImage = MiniStatusImages.None;
                        break;

                    case MiniStatus_UC.MiniStatus_t.StatusOK:
                        indicatorImage = MiniStatusImages.GreenChk;
                        break;

                    case MiniStatus_UC.MiniStatus_t.StatusCaution:
                        indicatorImage = MiniStatusImages.YellowChk;
                        break;

                    case MiniStatus_UC.MiniStatus_t.StatusFault:
                        indicatorImage = MiniStatusImages.RedX;
                        break;

                    // Automatic derives the badge from the current MDS status. For example,
                    // NotCalibrated gives a yellow check and Calibrating gives no badge.
                    case MiniStatus_UC.MiniStatus_t.Automatic:
                        switch (m_MDSStatus)
                        {
                            case MDSStatus_t.MDS_Unknown:
                            default:
                                indicatorImage = MiniStatusImages.QuestionMark;
                                break;

                            case MDSStatus_t.MDS_OK:
                                indicatorImage = MiniStatusImages.GreenChk;
                                break;

                            case MDSStatus_t.MDS_InUse:
                                indicatorImage = MiniStatusImages.GreenChk;
                                break;

                            case MDSStatus_t.MDS_Calibrating:
                                indicatorImage = MiniStatusImages.None;
                                break;

                            case MDSStatus_t.MDS_NotCalibrated:
                                indicatorImage = MiniStatusImages.YellowChk;
                                break;

                            case MDSStatus_t.MDS_CalibrationFailed:
                                indicatorImage = MiniStatusImages.RedX;
                                break;

                            case MDSStatus_t.MDS_Faulted:
                                indicatorImage = MiniStatusImages.RedX;
                                break;

                        }
                        break;
                }

                // The badge is drawn only when the enum value is non-negative and
                // GetMiniStatusImage returns an image.
                if ((int)indicatorImage > -1)
                {
                    Image im = GetMiniStatusImage(indicatorImage);  // get pass, fail, warning or unknown mini icon
                    if (im != null)
                    {
                        // Anchors the badge to the icon's bottom-right corner. A 16x16 badge on a
                        // 48x48 icon lands at (32, 32).
                        Rectangle imRect = new Rectangle(m_iconImage.Width - im.Width,
                                                          m_iconImage.Height - im.Height,
                                                          im.Width,
                                                          im.Height);

                        graphics.DrawImage(im, imRect, 0, 0, im.Width, im.Height, GraphicsUnit.Pixel, m_imAttrib);
                    }
                }
            }

            // Copies the buffer to the screen through the colour key, so pixels of the transparent
            // colour show what is beneath.
            e.Graphics.DrawImage(m_imageBitmap, destRect, 0, 0, Width, Height, GraphicsUnit.Pixel, m_imAttrib);

            graphics.Dispose();
        }
                
        /// <summary>
        /// Tick handler for the blink. Each call moves the cycle forward one step and repaints only
        /// when the phase flips.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            //  blink sequence was started but there is no reason to do it because tabswitch msg was sent out and the display has already switched tabs.
            if (IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }

            // Traced from 0: ticks 1 to 4 stay on, tick 5 turns off, ticks 6 to 10 stay off, and
            // tick 11 resets to 0 and on. That gives an 11-tick period.
            m_blinkCounter++;                           // initial state is on, so first move on counter to off
            if (m_blinkCounter > 10)                    // this defines the overall period of the blink
            {
                m_blinkCounter = 0;
                m_blinkCycleOff = false;                  // on
                Invalidate();
            }
            else if (m_blinkCounter == 5)               // this sets the time that the state is off
            {
                m_blinkCycleOff = true;                   // off
                Invalidate();
            }

            // Processes the queued messages, including the paint that Invalidate requested, before
            // returning.
            Application.DoEvents();
        }

    }

}
