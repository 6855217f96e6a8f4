/*
 * Shows a cutter status dialog with a picture, an explanation label, a status icon and two command
 * buttons. The constructor loads five cutter pictures and centres the form on the primary screen.
 * Load does a first refresh and then starts a 200 ms timer. Each tick calls UpdateAllData when the
 * device reports changed data or when the button countdown reaches zero. UpdateAllData picks the
 * picture index, text and button states, and OnPaint draws the chosen picture. The cover-open and
 * power buttons send commands through EZPstatus and stay disabled for three ticks, and
 * CloseOutForm stops the timer and clears EZPstatus's reference to the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EZPrinterCE;

namespace EZPrinterCE
{
    public class CutterInfo_Form : System.Windows.Forms.Form
    {
        private System.Drawing.Color c_transparentColor     = System.Drawing.Color.White;
        /// <summary>
        /// Created once, passed to both DrawImage calls in OnPaint, and released in Dispose.
        /// </summary>
        private System.Drawing.Imaging.ImageAttributes m_imAttrib = new System.Drawing.Imaging.ImageAttributes();

        /// <summary>
        /// These are indexes into m_images. c_NoImage is never stored in the array; OnPaint draws
        /// nothing while the index is negative.
        /// </summary>
        private const int c_NoImage                = -1;
        private const int c_CutterUnknown          =  0;
        private const int c_AllIsWell              =  1;
        private const int c_CutterInUse            =  2;
        private const int c_CutterFaulted          =  3;
        private const int c_CutterBeltBroken       =  4;

        /// <summary>
        /// This must be one more than the highest index constant (4), or the constructor's last
        /// assignment would fall outside m_images.
        /// </summary>
        private const int ImageCount    = 5;

        private System.ComponentModel.IContainer    components;
        private System.Windows.Forms.Label          CutterExplanation_label;
        private System.Windows.Forms.Panel          imageFootprint_panel;
        private System.Windows.Forms.Panel          separator_panel;
        private CutterStatusIcon48x48_UC            cutterStatusIcon48x48_UC;
        private IconClickable_UC                    CutterPowerToggle_iconClickable_UC;
        private System.Windows.Forms.Timer          CutterInfoUpdate_timer;
        private IconClickable_UC                    OpenCover_iconClickable_UC;
        private IconClickable_UC                    Done_iconClickable_UC;

        private EZPstatus             m_EZPstatus;
        private CutterVacuumDevices   m_cutterDevice;
        /// <summary>
        /// A countdown in timer ticks after a button click, during which UpdateAllData leaves both
        /// buttons disabled. A click sets it to 3, and ticks take it to 2, 1 and then 0. At 0 an
        /// update is forced and the buttons are re-enabled, about 600 ms later. The next tick takes
        /// it to -1, where it stays.
        /// </summary>
        private int                   m_reenableTimer;
        /// <summary>
        /// Passed by reference to GetDirtyData on every tick that is not skipped; this form never
        /// reads it directly.
        /// </summary>
        private uint                  m_cutterDirtyDataCount;
        /// <summary>
        /// Set while a tick's work runs, so an overlapping tick is counted in
        /// m_updateTimerMultipleHitCount instead of running UpdateAllData again.
        /// </summary>
        private bool                  m_timerTickActive;
        private uint                  m_updateTimerMultipleHitCount;
        /// <summary>
        /// Created on first paint from the form's BackColor at that moment, then reused.
        /// </summary>
        private System.Drawing.SolidBrush m_brush;
        private System.Drawing.Image[] m_images;
        /// <summary>
        /// Holds the text of the last exception caught while painting.
        /// </summary>
        private string                m_exceptionMessage;
        private bool                  m_ownedBySystemStateForm;

        /// <summary>
        /// m_imageIndexLast lets UpdateAllData invalidate the form only when the chosen picture
        /// actually changes.
        /// </summary>
        private int                   m_imageIndex       = c_NoImage;
        private int                   m_imageIndexLast   = c_NoImage;

        /// <summary>
        /// Caches the label text so the label is only reassigned when GetCutterText returns
        /// something different.
        /// </summary>
        private string                m_explanationText  = "";

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CutterInfo_Form));
            this.CutterExplanation_label        = new System.Windows.Forms.Label();
            this.imageFootprint_panel           = new System.Windows.Forms.Panel();
            this.separator_panel                = new System.Windows.Forms.Panel();
            this.CutterInfoUpdate_timer         = new System.Windows.Forms.Timer();
            this.CutterPowerToggle_iconClickable_UC  = new EZPrinterCE.IconClickable_UC();
            this.cutterStatusIcon48x48_UC       = new EZPrinterCE.CutterStatusIcon48x48_UC();
            this.OpenCover_iconClickable_UC     = new EZPrinterCE.IconClickable_UC();
            this.Done_iconClickable_UC          = new EZPrinterCE.IconClickable_UC();
            this.SuspendLayout();
            // 
            // CutterExplanation_label
            // 
            this.CutterExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.CutterExplanation_label.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CutterExplanation_label.Location = new System.Drawing.Point(22, 127);
            this.CutterExplanation_label.Name = "CutterExplanation_label";
            this.CutterExplanation_label.Size = new System.Drawing.Size(323, 32);
            this.CutterExplanation_label.Text = "cutter explanation text";
            this.CutterExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // imageFootprint_panel
            // 
            this.imageFootprint_panel.BackColor = System.Drawing.Color.White;
            this.imageFootprint_panel.Location = new System.Drawing.Point(96, 21);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                                           | System.Windows.Forms.AnchorStyles.Right);
            this.separator_panel.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.separator_panel.Location = new System.Drawing.Point(18, 160);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(314, 2);
            // 
            // CutterInfoUpdate_timer
            // 
            this.CutterInfoUpdate_timer.Interval = 200;
            this.CutterInfoUpdate_timer.Tick += new System.EventHandler( this.CutterInfoUpdate_timer_Tick );
            // 
            // CutterPowerToggle_iconClickable_UC
            // 
            this.CutterPowerToggle_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                                                                                | System.Windows.Forms.AnchorStyles.Right)));
            this.CutterPowerToggle_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CutterPowerToggle_iconClickable_UC.DisabledImage = null;
            this.CutterPowerToggle_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.CutterPower_48x48;
            this.CutterPowerToggle_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CutterPowerToggle_iconClickable_UC.IconName = "Power";
            this.CutterPowerToggle_iconClickable_UC.IconNameVisible = true;
            this.CutterPowerToggle_iconClickable_UC.Location = new System.Drawing.Point(189, 168);
            this.CutterPowerToggle_iconClickable_UC.Name = "CutterPowerToggle_iconClickable_UC";
            this.CutterPowerToggle_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CutterPowerToggle_iconClickable_UC.TabIndex = 12;
            this.CutterPowerToggle_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CutterPowerToggle_iconClickable_UC.Click += new System.EventHandler( this.CutterPowerToggle_iconClickable_UC_Click );
            // 
            // cutterStatusIcon48x48_UC
            // 
            this.cutterStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.cutterStatusIcon48x48_UC.BlinkActive = false;
            this.cutterStatusIcon48x48_UC.CutterStatus = EZPrinterCE.CutterStatusIcon48x48_UC.CutterStatus_t.CutterOK;
            this.cutterStatusIcon48x48_UC.DisabledImage = null;
            this.cutterStatusIcon48x48_UC.EnabledImage = null;
            this.cutterStatusIcon48x48_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.cutterStatusIcon48x48_UC.IconBlinkEnable = false;
            this.cutterStatusIcon48x48_UC.IconName = "Text";
            this.cutterStatusIcon48x48_UC.IconNameVisible = false;
            this.cutterStatusIcon48x48_UC.Location = new System.Drawing.Point(290, 10);
            this.cutterStatusIcon48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.cutterStatusIcon48x48_UC.MotionActive = false;
            this.cutterStatusIcon48x48_UC.Name = "cutterStatusIcon48x48_UC";
            this.cutterStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.cutterStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.cutterStatusIcon48x48_UC.TabIndex = 11;
            this.cutterStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.cutterStatusIcon48x48_UC.WarningActive = false;
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.OpenCover_iconClickable_UC_EnabledImage;
            this.OpenCover_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 168);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 10;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler( this.OpenCover_iconClickable_UC_Click );
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = global::EZPrinterCE.Properties.Resources.GoPrevious_48x48;
            this.Done_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 8;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler( this.Done_iconClickable_UC_Click );
            // 
            // CutterInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 235);
            this.ControlBox = false;
            this.Controls.Add( this.CutterPowerToggle_iconClickable_UC );
            this.Controls.Add( this.cutterStatusIcon48x48_UC );
            this.Controls.Add( this.CutterExplanation_label );
            this.Controls.Add( this.imageFootprint_panel );
            this.Controls.Add( this.separator_panel );
            this.Controls.Add( this.OpenCover_iconClickable_UC );
            this.Controls.Add( this.Done_iconClickable_UC );
            this.Icon = ((System.Drawing.Icon)(resources.GetObject( "$this.Icon" )));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CutterInfo_Form";
            this.Text = "Cutter Information";
            this.Load += new System.EventHandler( this.CutterInfo_Form_Load );
            this.ResumeLayout( false );

        }

        public CutterInfo_Form( EZPstatus EZPstatus )
        {
            InitializeComponent();

            m_EZPstatus             = EZPstatus;
            // The device reference is fetched once here and used by every later update.
            m_cutterDevice          = m_EZPstatus.GetCutterVacuumDevices();

            m_images                = new System.Drawing.Image[ ImageCount ];

            m_images[ c_CutterUnknown ]    = global::EZPrinterCE.Properties.Resources.Cutter_Unknown_158X96;
            m_images[ c_AllIsWell ]        = global::EZPrinterCE.Properties.Resources.Cutter_Pass_158X96;
            m_images[ c_CutterInUse ]      = global::EZPrinterCE.Properties.Resources.Cutter_InUse_158X96;
            m_images[ c_CutterFaulted ]    = global::EZPrinterCE.Properties.Resources.Cutter_FailCallService_158x96;
            m_images[ c_CutterBeltBroken ] = global::EZPrinterCE.Properties.Resources.Cutter_AreaArrow_158x96;

            System.Drawing.Point  screenLoc = m_EZPstatus.GetPrimaryScreenLocation();
            System.Drawing.Size   screenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centres the window on the primary screen. For a screen at (0,0) sized 800x480 and a
            // 360x260 window, the location is (220,110).
            this.Location           = new System.Drawing.Point( screenLoc.X + (screenSize.Width - this.Width)/2, screenLoc.Y + (screenSize.Height - this.Height)/2 );
        }
        private void CutterInfo_Form_Load( object sender, System.EventArgs e )
        {
            SuspendLayout();

            cutterStatusIcon48x48_UC.SetBackColor   = BackColor;
            cutterStatusIcon48x48_UC.MiniStatus     = MiniStatus_UC.MiniStatus_t.Automatic;

            CutterExplanation_label.Visible         = true;

            // Fills the label, icon and picture before the timer starts, so the designer's
            // placeholder text is not shown.
            UpdateAllData();

            ResumeLayout();

            CutterInfoUpdate_timer.Enabled          = true;
        }
        protected override void Dispose( bool disposing )
        {
            // The brush, image attributes and pictures are disposed whatever the value of
            // disposing; the designer components are disposed only when disposing is true.
            if( m_imAttrib != null )
            {
                m_imAttrib.Dispose();
            }

            if( m_brush != null )
            {
                m_brush.Dispose();
            }
            if( m_images != null )
            {
                foreach( System.Drawing.Image image in m_images )
                {
                    if( image != null )
                    {
                        image.Dispose();
                    }
                }
            }

            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        public bool OwnedBySystemStateForm
        {
            get
            {
                return m_ownedBySystemStateForm;
            }
            set
            {
                m_ownedBySystemStateForm    = value;
            }
        }

        /// <summary>
        /// The timer is disabled first so no tick runs against the form while it closes. The
        /// EZPstatus reference is cleared last, after Dispose.
        /// </summary>
        public void CloseOutForm()
        {
            CutterInfoUpdate_timer.Enabled  = false;
            Close();
            Dispose();

            m_EZPstatus.m_cutterInfo_Form   = null;
        }

        public void UpdateAllData()
        {
            SuspendLayout();

            // The state is read once per update and drives both the status icon and the picture
            // choice.
            CutterVacuumDevices.CutterState_t   cutterState = m_cutterDevice.GetCutterState();

            cutterStatusIcon48x48_UC.SetCutterStatus( cutterState );

            switch( cutterState )
            {
            // Unrecognised states share the unknown picture. NoPower and Fault both map to the
            // faulted picture.
            case CutterVacuumDevices.CutterState_t.CutterDeviceUnknown:
            default:
                m_imageIndex    = c_CutterUnknown;
                break;

            case CutterVacuumDevices.CutterState_t.CutterDeviceOK:
                m_imageIndex    = c_AllIsWell;
                break;

            case CutterVacuumDevices.CutterState_t.CutterDeviceInUse:
                m_imageIndex    = c_CutterInUse;
                break;

            case CutterVacuumDevices.CutterState_t.CutterDeviceBrokenBelt:
                m_imageIndex    = c_CutterBeltBroken;
                break;

            case CutterVacuumDevices.CutterState_t.CutterDeviceNoPower:
                m_imageIndex    = c_CutterFaulted;
                break;

            case CutterVacuumDevices.CutterState_t.CutterDeviceFault:
                m_imageIndex    = c_CutterFaulted;
                break;
            }

            // Repaints only on a change of picture; the label and buttons are updated separately
            // below.
            if( m_imageIndexLast != m_imageIndex )
            {
                m_imageIndexLast    = m_imageIndex;

                Invalidate();
            }

            string          explanationText = m_cutterDevice.GetCutterText( true );
            if( m_explanationText != explanationText )
            {
                CutterExplanation_label.Text    = m_explanationText = explanationText;
            }

            // While the countdown is positive, the buttons disabled by a click stay disabled.
            // Afterwards the cover button follows GetSystemCoverOpenAllowed on every update.
            if( m_reenableTimer <= 0 )
            {
                OpenCover_iconClickable_UC.Enabled  = m_EZPstatus.GetSystemCoverOpenAllowed();
                CutterPowerToggle_iconClickable_UC.Enabled  = true;
            }

            ResumeLayout();
        }

        protected override void OnPaint( System.Windows.Forms.PaintEventArgs e )
        {
            if( m_imageIndex >= 0 )
            {
                try
                {
                    // The picture is first composed on an off-screen bitmap the size of the
                    // picture: the bitmap is filled with the background, then the picture is drawn
                    // into a rectangle the size of the panel.
                    System.Drawing.Bitmap bm = new System.Drawing.Bitmap( m_images[ m_imageIndex ].Width, m_images[ m_imageIndex ].Height );
                    System.Drawing.Graphics offScreenGraphic    = System.Drawing.Graphics.FromImage( bm );

                    System.Drawing.Rectangle destRect   = new Rectangle( 0, 0, imageFootprint_panel.Width, imageFootprint_panel.Height );             //  clear entire panel
                    // Centres the picture over the hidden footprint panel. For the panel at
                    // (96,21) sized 158x96 and a 120x80 picture: X = (158-120)/2+96 = 115 and Y =
                    // (96-80)/2+21 = 29.
                    System.Drawing.Rectangle imageRect  = new Rectangle( (imageFootprint_panel.Width - m_images[m_imageIndex].Width)/2 + imageFootprint_panel.Left,
                                                                         (imageFootprint_panel.Height - m_images[m_imageIndex].Height)/2 + imageFootprint_panel.Top,
                                                                         m_images[ m_imageIndex ].Width, m_images[ m_imageIndex ].Height );

                    if( m_brush == null )
                    {
                        m_brush     = new System.Drawing.SolidBrush( BackColor );
                    }
                    offScreenGraphic.FillRectangle( m_brush, destRect );
                    offScreenGraphic.DrawImage( m_images[m_imageIndex], destRect, 0, 0, m_images[ m_imageIndex ].Width, m_images[ m_imageIndex ].Height, System.Drawing.GraphicsUnit.Pixel, m_imAttrib );

                    // Copies the composed bitmap onto the form in one draw.
                    e.Graphics.DrawImage( bm, imageRect, 0, 0, m_images[ m_imageIndex ].Width, m_images[ m_imageIndex ].Height, System.Drawing.GraphicsUnit.Pixel, m_imAttrib );

                    offScreenGraphic.Dispose();
                    bm.Dispose();
                }
                catch( System.Exception e1 )
                {
                    // A drawing failure leaves that picture undrawn for this paint; only the
                    // message is kept.
                    m_exceptionMessage  = e1.ToString();
                }

                ResumeLayout();
            }
        }

        private void Done_iconClickable_UC_Click( object sender, System.EventArgs e )
        {
            CloseOutForm();
        }

        private void OpenCover_iconClickable_UC_Click( object sender, System.EventArgs e )
        {
            // Disabled at once so repeated taps send no more commands until the countdown
            // re-enables it.
            OpenCover_iconClickable_UC.Enabled  = false;
            m_EZPstatus.CmdCoverOpen();

            // Three ticks at the 200 ms interval is about 600 ms.
            m_reenableTimer                     = 3;
        }

        private void CutterPowerToggle_iconClickable_UC_Click( object sender, System.EventArgs e )
        {
            m_EZPstatus.CmdCutterPowerToggle();
            CutterPowerToggle_iconClickable_UC.Enabled          = false;

            m_reenableTimer                                     = 3;
        }

        private void CutterInfoUpdate_timer_Tick( object sender, System.EventArgs e )
        {
            // A tick arriving after the form is disposed turns the timer off and does nothing
            // else.
            if( IsDisposed )
            {
                CutterInfoUpdate_timer.Enabled  = false;
                return;
            }

            if( !m_timerTickActive )
            {
                m_timerTickActive       = true;

                // The countdown stops at -1, so the equality test below fires only once per click.
                if( m_reenableTimer >= 0 )
                {
                    m_reenableTimer--;
                }

                // The || short-circuits, so on the tick where the countdown reaches 0 GetDirtyData
                // is not called and the update is forced.
                if( (m_reenableTimer == 0) || m_cutterDevice.GetDirtyData( ref m_cutterDirtyDataCount ) )
                {
                    UpdateAllData();
                }

                m_timerTickActive       = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }
    }
}
