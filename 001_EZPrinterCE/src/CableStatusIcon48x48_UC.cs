using System;
using System.ComponentModel;
using System.Drawing;
#if !PocketConsole
using System.Drawing.Drawing2D;
#endif
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Status icon that shows the state of a cable connection.
    /// </summary>
    public class CableStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// The images for the cable status icon.
        /// </summary>
        public enum Images
        {
            CableGrayedOut = 0,
            CableOK = 1,
            CableDisconnect = 2,
            CableDisconExcl = 3,
            Count = 4
        }

        public enum CableStatus_t
        {
            CableUnknown = 0,
            CableOK,
            CableDisabled,
            CableDisconnect,
            CableFault
        };

        private System.ComponentModel.IContainer components;

        public CableStatusIcon48x48_UC()
            : base()
        {
            InitializeComponent();

            m_text.Location = new Point(0, this.Height - m_text.Height);
            m_text.Size = new Size(this.Width, 15);

            m_BGcolor = this.BackColor;

            if (s_images == null)
            {
                s_images = new Image[(int)Images.Count];
                s_images[(int)Images.CableGrayedOut] = Properties.Resources.Cable_Disconnected_Gray_48X48;
                s_images[(int)Images.CableOK] = Properties.Resources.Cable_Connected_48X48;
                s_images[(int)Images.CableDisconnect] = Properties.Resources.Cable_Disconnected_48X48;
                s_images[(int)Images.CableDisconExcl] = Properties.Resources.Cable_Disconnected2_48x48;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            // CableStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "CableStatusIcon48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);
        }


        public CableStatus_t CableStatus
        {
            get
            {
                return m_cableStatus;
            }

            set
            {
                if (m_cableStatus != value)
                {
                    // new state - update control
                    m_cableStatus = value;


                    m_blinkActive = false;
                    m_warningActive = false;

                    IconBlinkEnable = false;

                    switch (value)
                    {
                        case CableStatus_t.CableUnknown:
                            {
                                SetImageIndex((int)Images.CableGrayedOut);
                                break;
                            }
                        case CableStatus_t.CableOK:
                            {
                                SetImageIndex((int)Images.CableOK);
                                break;
                            }
                        case CableStatus_t.CableDisabled:
                            {
                                SetImageIndex((int)Images.CableGrayedOut);
                                break;
                            }
                        case CableStatus_t.CableDisconnect:
                            {
                                SetImageIndex((int)Images.CableDisconnect);
                                break;
                            }
                        case CableStatus_t.CableFault:
                            {
                                SetImageIndex((int)Images.CableDisconExcl);
                                break;
                            }
                        default:
                            {
                                SetImageIndex((int)Images.CableGrayedOut);
                                break;
                            }
                    }
                }
            }
        }
        public void SetCableStatus(CableCollection.CableState_t cableState)
        {
            switch (cableState)
            {
                case CableCollection.CableState_t.CableConnectUnknown:
                case CableCollection.CableState_t.CableConnectNA:
                    {
                        CableStatus = CableStatus_t.CableUnknown;
                        break;
                    }
                case CableCollection.CableState_t.CableDisconnected:
                    {
                        CableStatus = CableStatus_t.CableDisconnect;
                        break;
                    }
                case CableCollection.CableState_t.CableConnected:
                    {
                        CableStatus = CableStatus_t.CableOK;
                        break;
                    }
                default:
                    {
                        CableStatus = CableStatus_t.CableFault;
                        break;
                    }
            }

        }

        void SetImageIndex(int index)
        {
            if (m_imageIndex != index
                && index >= 0 && index < (int)Images.Count)
            {
                m_imageIndex = index;

                if (!m_motionActive)
                {
                    if (index == c_TBD_FirstMotionIcon)
                    {
                        m_motionActive = true;
                        m_motionBaseIconIndex = index;
                        this.IconBlinkEnable = true;
                        m_blinkActive = false;
                    }
                }
                else
                {
                    if (index >= c_TBD_FirstMotionIcon &&
                        index <= c_TBD_LastMotionIcon)
                    {
                        this.IconBlinkEnable = true;
                        if (m_motionBaseIconIndex != index)
                        {
                            m_motionBaseIconIndex = index;
                        }
                    }
                    else
                    {
                        m_motionActive = false;
                        m_motionBaseIconIndex = 0;
                        this.IconBlinkEnable = m_blinkActive;
                    }
                }

                Invalidate();
            }
        }



        public override string ToString()
        {
            string str;

            switch (m_cableStatus)
            {
                case CableStatus_t.CableOK:
                    {
                        str = "Cable OK";
                        break;
                    }
                case CableStatus_t.CableDisabled:
                    {
                        str = "Cable Disabled";
                        break;
                    }
                case CableStatus_t.CableDisconnect:
                    {
                        str = "Cable Disconnect";
                        break;
                    }
                case CableStatus_t.CableFault:
                    {
                        str = "Cable Fault";
                        break;
                    }
                default:
                    {
                        str = "oops";
                        break;
                    }
            }

            return str;
        }


        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // I will do all the drawing so do nothing here.
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image mainImage = s_images[m_imageIndex];

            if (mainImage != null)
            {
                if (m_memoryBitmap == null)
                {
                    m_memoryBitmap = new Bitmap(mainImage);
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }

                Rectangle destRect = new Rectangle(
                    (Width - mainImage.Width) / 2,
                    0,
                    mainImage.Width,
                    mainImage.Height);

                Color bgColor;
                if (m_warningActive
                    && !m_blinkCycleOff)
                {
                    bgColor = m_warningColor;

                }
                else
                {
                    bgColor = m_BGcolor;
                }

                if (m_brush == null)
                {
                    m_brush = new SolidBrush(bgColor);
                }
                m_brush.Color = bgColor;
                m_memoryGraphics.FillRectangle(m_brush, ClientRectangle);


                m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);

                if (!m_blinkActive
                    || !m_blinkCycleOff)
                {
                    m_memoryGraphics.DrawImage(mainImage, destRect, 0, 0, mainImage.Width, mainImage.Height, GraphicsUnit.Pixel, m_imageAttributes);

                    MiniStatusImages overlayImageIndex = MiniStatusImages.None;

                    switch (m_miniStatus)
                    {
                        case MiniStatus_t.StatusUnknown:
                            {
                                overlayImageIndex = MiniStatusImages.QuestionMark;
                                break;
                            }
                        case MiniStatus_t.StatusNone:
                            {
                                overlayImageIndex = MiniStatusImages.None;
                                break;
                            }
                        case MiniStatus_t.StatusOK:
                            {
                                overlayImageIndex = MiniStatusImages.GreenChk;
                                break;
                            }
                        case MiniStatus_t.StatusCaution:
                            {
                                overlayImageIndex = MiniStatusImages.YellowChk;
                                break;
                            }
                        case MiniStatus_t.StatusFault:
                            {
                                overlayImageIndex = MiniStatusImages.RedX;
                                break;
                            }
                        case MiniStatus_t.Automatic:
                            {
                                // default image
                                switch (m_cableStatus)
                                {
                                    case CableStatus_t.CableUnknown:
                                        {
                                            overlayImageIndex = MiniStatusImages.QuestionMark;
                                            break;
                                        }
                                    case CableStatus_t.CableOK:
                                        {
                                            overlayImageIndex = MiniStatusImages.GreenChk;
                                            break;
                                        }
                                    case CableStatus_t.CableDisabled:
                                        {
                                            overlayImageIndex = MiniStatusImages.None;
                                            break;
                                        }
                                    case CableStatus_t.CableDisconnect:
                                        {
                                            overlayImageIndex = MiniStatusImages.RedX;
                                            break;
                                        }
                                    case CableStatus_t.CableFault:
                                    default:
                                        {
                                            overlayImageIndex = MiniStatusImages.YellowChk;
                                            break;
                                        }
                                }
                                break;
                            }
                    }

                    if ((int)overlayImageIndex > -1)
                    {
                        Image overlayImage = GetMiniStatusImage(overlayImageIndex);
                        if (overlayImage != null)
                        {
                            Rectangle miniDestRect = new Rectangle(
                                mainImage.Width - overlayImage.Width,
                                mainImage.Height - overlayImage.Height,
                                overlayImage.Width,
                                overlayImage.Height);

                            m_memoryGraphics.DrawImage(overlayImage, miniDestRect, 0, 0, overlayImage.Width, overlayImage.Height, GraphicsUnit.Pixel, m_imageAttributes);
                        }
                    }
                }   // if (!m_blinkActive...)

                e.Graphics.DrawImage(m_memoryBitmap, ClientRectangle, 0, 0, Width, Height, GraphicsUnit.Pixel, m_imageAttributes);
            }
        }




        protected override void OnIconBlink(EventArgs e)
        {
            if (this.IsDisposed)
            {
                IconBlinkEnable = false;
                return;
            }


            m_blinkCounter++;

            if (m_motionActive)
            {
                if (m_blinkCounter > 5)
                {   // advance printer status ani counter
                    m_blinkCounter = 0;
                    m_imageIndex = (m_imageIndex == c_TBD_LastMotionIcon) ? m_motionBaseIconIndex : ++m_imageIndex;

                    Invalidate();
                }
            }
            else
            {
                if (m_blinkCounter > 10)
                {
                    m_blinkCounter = 0;
                    m_blinkCycleOff = false;
                    Invalidate();
                }
                else
                {
                    if (m_blinkCounter == 5)
                    {
                        m_blinkCycleOff = true;
                        Invalidate();
                    }
                }
            }
            Application.DoEvents();
        }
        const int c_TBD_FirstMotionIcon = 5;
        const int c_TBD_LastMotionIcon = 6;

        private CableStatus_t m_cableStatus;
        private int m_imageIndex;

        int m_blinkCounter;
        bool m_blinkActive;
        bool m_blinkCycleOff;
        int m_motionBaseIconIndex;
        private static Image[] s_images;
    }
}
