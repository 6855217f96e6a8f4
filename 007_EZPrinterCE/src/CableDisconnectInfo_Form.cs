/*
 * Shows whether the printer's sensed cables are connected, as a picture, a status icon and a line
 * of text, centred on the primary screen. The constructor takes the cable collection from the
 * status object and loads one picture per index constant. Load does a first refresh and then
 * starts a timer that refreshes the form only when the collection reports new data. UpdateAllData
 * maps the collection's state to a picture index and a text, and OnPaint draws that picture itself
 * over a panel's area. CloseOutForm stops the timer before tearing the form down and then clears
 * the status object's reference to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Info screen for the printer's sensed cables, opened from the ready status screen's cable
    /// icon.
    /// </summary>
    public partial class CableDisconnectInfo_Form : Form
    {
        /// <summary>
        /// White pixels in the pictures are not drawn, because Load makes this color the key for
        /// m_imAttrib, which OnPaint passes to DrawImage.
        /// </summary>
        private System.Drawing.Color c_transparentColor = System.Drawing.Color.White;
        private System.Drawing.Imaging.ImageAttributes m_imAttrib = new System.Drawing.Imaging.ImageAttributes();

        /// <summary>
        /// c_NoImage (-1) keeps OnPaint from drawing anything until UpdateAllData has set a real
        /// index. The other three values index m_images.
        /// </summary>
        private const int c_NoImage = -1;
        private const int c_CablesUnknown = 0;
        private const int c_AllIsWell = 1;
        private const int c_CableDisconnected = 2;

        private const int ImageCount = 3;

        private EZPstatus m_EZPstatus;
        private CableCollection m_cableCollection;
        /// <summary>
        /// The last data count seen from the collection. It is passed by reference to GetDirtyData
        /// on each timer tick.
        /// </summary>
        private uint m_cableDirtyDataCount;
        /// <summary>
        /// Set while a tick's work runs, so a tick arriving meanwhile is only counted in
        /// m_updateTimerMultipleHitCount.
        /// </summary>
        private bool m_timerTickActive;
        private uint m_updateTimerMultipleHitCount;
        /// <summary>
        /// Created on the first paint from the BackColor at that time, then reused.
        /// </summary>
        private System.Drawing.SolidBrush m_brush;
        private System.Drawing.Image[] m_images;
        private string m_exceptionMessage;
        /// <summary>
        /// Only stored and returned here.
        /// </summary>
        private bool m_ownedBySystemStateForm;

        private int m_imageIndex = c_NoImage;
        /// <summary>
        /// The index last asked to repaint. UpdateAllData compares it with m_imageIndex so that it
        /// invalidates only when the picture changes.
        /// </summary>
        private int m_imageIndexLast = c_NoImage;

        private string m_explanationText = "";

        /// <summary>
        /// Centres the form on the primary screen.
        /// </summary>
        public CableDisconnectInfo_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            m_cableCollection = m_EZPstatus.GetCableCollection();

            // The slot order must match the c_* index constants.
            m_images = new System.Drawing.Image[ImageCount];
            m_images[c_CablesUnknown] = global::EZPrinterCE.Properties.Resources.Cable_Disconnected_Gray_48X48;
            m_images[c_AllIsWell] = global::EZPrinterCE.Properties.Resources.CableSenseGenericConnected;
            m_images[c_CableDisconnected] = global::EZPrinterCE.Properties.Resources.CableSenseGenericDisconnected;

            System.Drawing.Point screenLoc = m_EZPstatus.GetPrimaryScreenLocation();
            System.Drawing.Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Example: a screen at (0,0) that is 640 wide, with a form 340 wide, gives X = (640 -
            // 340) / 2 = 150. The same rule applies to Y.
            this.Location = new System.Drawing.Point(screenLoc.X + (screenSize.Width - this.Width) / 2, screenLoc.Y + (screenSize.Height - this.Height) / 2);
        }

        private void CableDisconnectInfo_Form_Load(object sender, System.EventArgs e)
        {
            SuspendLayout();
            cableStatusIcon48x48_UC.SetBackColor = BackColor;
            cableStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            // With the same low and high key, only pure white becomes transparent.
            m_imAttrib.SetColorKey(c_transparentColor, c_transparentColor);
            UpdateAllData();
            ResumeLayout();

            // The timer starts only after the first refresh, so ticks never run before the form
            // has its data.
            CableInfoUpdate_timer.Enabled = true;
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        /// <summary>
        /// The timer is stopped before Close and Dispose so no tick runs against a form being torn
        /// down. The status object's reference is cleared last.
        /// </summary>
        public void CloseOutForm()
        {
            CableInfoUpdate_timer.Enabled = false;
            Close();
            Dispose();

            // Cleared after Dispose, so the status object drops its handle to this form only once
            // the form is gone.
            m_EZPstatus.m_cableInfo_Form = null;
        }

        /// <summary>
        /// Refreshes the picture, status icon and explanation text from the cable collection.
        /// </summary>
        public void UpdateAllData()
        {
            SuspendLayout();

            CableCollection.CableState_t cableState = m_cableCollection.GetCableCollectionState();
            cableStatusIcon48x48_UC.SetCableStatus(cableState);

            string explanationText;
            switch (cableState)
            {
                case CableCollection.CableState_t.CableConnected:
                    m_imageIndex = c_AllIsWell;
                    explanationText = "All sensed cables are connected.";
                    break;
                case CableCollection.CableState_t.CableDisconnected:
                    m_imageIndex = c_CableDisconnected;
                    explanationText = "A cable is disconnected. Turn the printer off, reconnect the cable, or call service.";
                    break;
                case CableCollection.CableState_t.CableConnectNA:
                    m_imageIndex = c_CablesUnknown;
                    explanationText = "This printer does not sense its cables.";
                    break;
                case CableCollection.CableState_t.CableConnectUnknown:
                // A state value not listed here is shown like an unknown state.
                default:
                    m_imageIndex = c_CablesUnknown;
                    explanationText = "Cable state not yet known.";
                    break;
            }

            // Only the picture needs Invalidate, because OnPaint draws it by hand. The label
            // redraws itself when its text is set.
            if (m_imageIndexLast != m_imageIndex)
            {
                m_imageIndexLast = m_imageIndex;
                Invalidate();
            }
            if (m_explanationText != explanationText)
            {
                CableExplanation_label.Text = m_explanationText = explanationText;
            }

            ResumeLayout();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // Nothing is drawn until UpdateAllData has picked a picture.
            if (m_imageIndex >= 0)
            {
                try
                {
                    System.Drawing.Image image = m_images[m_imageIndex];
                    // The picture is centred on the hidden footprint panel.
                    System.Drawing.Rectangle imageRect = new Rectangle((imageFootprint_panel.Width - image.Width) / 2 + imageFootprint_panel.Left,
                                                                       (imageFootprint_panel.Height - image.Height) / 2 + imageFootprint_panel.Top,
                                                                       image.Width, image.Height);
                    // The brush keeps the first BackColor it saw.
                    if (m_brush == null)
                    {
                        m_brush = new System.Drawing.SolidBrush(BackColor);
                    }
                    // The whole panel area is cleared first, so the earlier picture does not show
                    // through the transparent white of a new one.
                    e.Graphics.FillRectangle(m_brush, imageFootprint_panel.Bounds);
                    e.Graphics.DrawImage(image, imageRect, 0, 0, image.Width, image.Height, System.Drawing.GraphicsUnit.Pixel, m_imAttrib);
                }
                catch (System.Exception e1)
                {
                    // Paint errors are kept instead of being thrown out of OnPaint.
                    m_exceptionMessage = e1.ToString();
                }
            }
        }

        private void Done_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            CloseOutForm();
        }

        private void CableInfoUpdate_timer_Tick(object sender, System.EventArgs e)
        {
            // A tick can still arrive after CloseOutForm has disposed the form, so the timer is
            // stopped and nothing is touched.
            if (IsDisposed)
            {
                CableInfoUpdate_timer.Enabled = false;
                return;
            }

            if (!m_timerTickActive)
            {
                m_timerTickActive = true;
                // A true result means the collection changed since the count held here, and only
                // then is the form rebuilt.
                if (m_cableCollection.GetDirtyData(ref m_cableDirtyDataCount))
                {
                    UpdateAllData();
                }
                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }
    }
}
