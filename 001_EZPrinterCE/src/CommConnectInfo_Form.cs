/*
 * Shows a dialog with the printer's communication connection state: a status image, an explanation
 * line, a status icon and an Open cover button. After Load fills the controls once through
 * UpdateAllData, a 200 ms timer calls UpdateAllData again whenever PrinterStatus reports dirty
 * data or the cover-button wait ends. UpdateAllData picks an image index and invalidates only when
 * it changes. OnPaint then draws that image through a reused off-screen bitmap at the hidden
 * footprint panel's position. CloseOutForm stops the timer, then closes and disposes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EZPrinterCE {
  public class CommConnectInfo_Form : System.Windows.Forms.Form {
    private EZPstatus m_EZPstatus;
    private PrinterStatus m_printerStatus;
    /// <summary>
    /// Tick countdown that the cover button sets to 3. While it is above 0, UpdateAllData leaves
    /// the button disabled; once it reaches 0 or below, the enable state comes from
    /// GetSystemCoverOpenAllowed again.
    /// </summary>
    private int m_reenableTimer;  // delay time for the work around
    /// <summary>
    /// Counter handed by reference to GetDirtyData on every timer tick; a true result from that
    /// call triggers a refresh.
    /// </summary>
    private uint m_connectDirtyDataCount;
    /// <summary>
    /// Indexed by the c_ slot constants below; the unknown and connecting slots both get the grey
    /// image.
    /// </summary>
    private Image[] m_images;
    private System.ComponentModel.IContainer components;
    public CommConnectInfo_Form(EZPstatus EZPstatus) {
      InitializeComponent();
      m_images = new Image[ImageCount];
      m_images[c_ConnectUnknown] = Properties.Resources.Connection_Status_Grey_158x96;
      m_images[c_Connecting] = Properties.Resources.Connection_Status_Grey_158x96;
      m_images[c_AllIsWell] = Properties.Resources.Connection_Status_158x96;
      m_images[c_ConnectIdle] = Properties.Resources.Connection_Status_Network_Disable_158x96;
      m_images[c_ConnectFailed] = Properties.Resources.Connection_Status_Network_Fail_158x96;

      m_EZPstatus = EZPstatus;
      m_printerStatus = m_EZPstatus.GetPrinterStatus();
      // set the window location to the same screen being used as the main form
      Point PrinterFormPosition = m_EZPstatus.GetPrimaryScreenLocation();
      Size PrinterFormSize = m_EZPstatus.GetPrimaryScreenSize();
      // Centers the form on the primary screen: with the screen at X 0 and 800 wide, a 348-wide
      // form gets X = 0 + (800 - 348) / 2 = 226; Y is worked out the same way.
      this.Location = new Point(PrinterFormPosition.X + (PrinterFormSize.Width - this.Width)/2, PrinterFormPosition.Y + (PrinterFormSize.Height - this.Height)/2);
    }
    private void CommConnectInfo_Form_Load(object sender, System.EventArgs e) {
      this.SuspendLayout();
      CommConnectStatusIcon_48x48_UC.SetBackColor = BackColor;
      CommConnectStatusIcon_48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
      ConnectExplanation_label.Visible = true;
      // Fills the controls before the timer starts, so the form opens with current data instead of
      // waiting for the first dirty tick.
      UpdateAllData();
      this.ResumeLayout();
      ConnectInfoUpdate_timer.Enabled = true;
    }
    protected override void Dispose(bool disposing) {
      // Disposes the GDI objects that OnPaint creates lazily, then the designer components and
      // every image loaded in the constructor.
      if (m_imAttrib!=null)
        m_imAttrib.Dispose();
      if (null != m_imageBitmap) {
        m_imageBitmap.Dispose();
      }
      if (null != m_brush) {
        m_brush.Dispose();
      }
      if (null != m_memoryBitmap) {
        m_memoryBitmap.Dispose();
      }
      if (null != m_memoryGraphics) {
        m_memoryGraphics .Dispose();
      }
      if(disposing && (components != null)) {
        components.Dispose();
      }
      //dispose of Image and Icon Resources
      if (m_images != null) {
        foreach (Image curimage in m_images) {
          if (curimage != null) curimage.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    private bool m_ownedBySystemStateForm;
    public bool OwnedBySystemStateForm {
      get {return(m_ownedBySystemStateForm);}
      set {m_ownedBySystemStateForm = value;}
    }
    public void CloseOutForm() {
      // clean up
      ConnectInfoUpdate_timer.Enabled=false;  // disable this timers
      this.Close();  // internal close out
      this.Dispose(); // get rid of it
    }
    /// <summary>
    /// Slot numbers into m_images. c_NoImage (-1) means nothing is painted, and ImageCount sizes
    /// the array.
    /// </summary>
    private const int c_NoImage = -1;
    private const int c_ConnectUnknown = 0;
    private const int c_Connecting = 1;
    private const int c_AllIsWell = 2;
    private const int c_ConnectIdle = 3;
    private const int c_ConnectFailed = 4;
    private const int ImageCount = 5;
    private Color c_transparentColor = Color.White;
    private System.Drawing.Imaging.ImageAttributes m_imAttrib = new System.Drawing.Imaging.ImageAttributes();
    /// <summary>
    /// Image chosen by the latest UpdateAllData; m_imageIndexLast keeps the value that last caused
    /// a repaint.
    /// </summary>
    private int m_imageIndex = c_NoImage;
    private int m_imageIndexLast = c_NoImage;
    private string m_explanationText = ""; // text should be formatted by communication status routine - keeping a copy here to prevent excessive updates
    public void UpdateAllData() {
      this.SuspendLayout();
      PrinterStatus.CommState_t commState = m_printerStatus.GetSSIctrlCommState();
      CommConnectStatusIcon_48x48_UC.SetCommStatus(commState);

      // set the graph icon
      switch (commState) {
        case PrinterStatus.CommState_t.Connecting: m_imageIndex = c_Connecting; break;
        case PrinterStatus.CommState_t.Connected: m_imageIndex = c_AllIsWell; break;
        case PrinterStatus.CommState_t.DisconnectedIdle: m_imageIndex = c_ConnectIdle; break;
        case PrinterStatus.CommState_t.ConnectFailed: m_imageIndex = c_ConnectFailed; break;
        // Any comm state not listed above falls back to the grey unknown image.
        default: m_imageIndex = c_ConnectUnknown;break;
      }
      // Invalidate only on a change, so the 200 ms refresh does not repaint an unchanged image.
      if (m_imageIndexLast != m_imageIndex) {
        m_imageIndexLast = m_imageIndex;
        Invalidate();
      }
      // set the text explanation next to the image
      string explanationStr = m_printerStatus.GetSSIctrlCommText();
      if (m_explanationText != explanationStr) {  // only change the control if it is necessary
        ConnectExplanation_label.Text = m_explanationText = explanationStr;
      }

      if (m_reenableTimer <= 0) {  // if the wait period is complete set the enable state of the cover open button
        OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
      }
      this.ResumeLayout();
    }
    /// <summary>
    /// Reentrancy guard for the timer tick: it is 1 while a tick runs, and ticks arriving then are
    /// only counted in m_updateTimerMultipleHitCount.
    /// </summary>
    private int m_timerTickActive;
    private uint m_updateTimerMultipleHitCount;
    private Bitmap m_imageBitmap;
    private SolidBrush m_brush;
    private string m_exceptionMessage;
    private Bitmap m_memoryBitmap;
    private Graphics m_memoryGraphics;
    protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
      if (m_imageIndex > c_NoImage) {
        // draw image with background
        try {
          if (m_images[m_imageIndex] != null) {
            // The off-screen bitmap is created once, sized from whichever image is drawn first,
            // and reused for every later image and paint.
            if (m_memoryBitmap == null) {// build memory graphics that will stay alive
              m_memoryBitmap = new Bitmap(m_images[m_imageIndex]);
              m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
            }
            // imageFootprint_panel is hidden; it only supplies the 158 x 96 area and its position
            // on the form.
            Rectangle footprintRectangle = new Rectangle(0, 0, imageFootprint_panel.Width, imageFootprint_panel.Height); // capture sizes and locations of the test area panel
            Rectangle targetRectangle = new Rectangle(imageFootprint_panel.Left, imageFootprint_panel.Top, imageFootprint_panel.Width, imageFootprint_panel.Height);

            if (m_brush == null) {// shouldn't change and we can be reused
              m_brush = new SolidBrush(BackColor);
            }
            // Clears the previous image out of the memory bitmap before the new one is drawn into
            // it.
            m_memoryGraphics.FillRectangle(m_brush, footprintRectangle);
            m_memoryGraphics.DrawImage(m_images[m_imageIndex], footprintRectangle, 0, 0, imageFootprint_panel.Width, imageFootprint_panel.Height, GraphicsUnit.Pixel, m_imAttrib);
            e.Graphics.DrawImage(m_memoryBitmap, targetRectangle, 0, 0, m_images[m_imageIndex].Width, m_images[m_imageIndex].Height, GraphicsUnit.Pixel, m_imAttrib); // apply the rectangle found in the image do not set the clip area - that is for when one needs to edit the bitmap
          }
        }
        catch (Exception ex) {m_exceptionMessage = ex.ToString();}
      }
    }
    private Label ConnectExplanation_label;
    private Panel imageFootprint_panel;
    private Panel separator_panel;
    private IconClickable_UC OpenCover_iconClickable_UC;
    private IconClickable_UC Done_iconClickable_UC;
    private void Done_iconClickable_UC_Click(object sender, EventArgs e) {
      CloseOutForm();
    }
    private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e) {
      OpenCover_iconClickable_UC.Enabled = false;  // don't allow more than one attempt to press this cover open button - purge the anomaly if the system is busy and doesn't receive all message events
      m_EZPstatus.CmdCoverOpen();
      // Three 200 ms ticks, about 600 ms: ticks take it 3, 2, 1, 0, and at 0 the tick handler
      // forces UpdateAllData, which re-enables the button if GetSystemCoverOpenAllowed permits.
      m_reenableTimer = 3;
    }
    private CommConnectStatusIcon_48x48_UC CommConnectStatusIcon_48x48_UC;
    private Timer ConnectInfoUpdate_timer;
    private void ConnectInfoUpdate_timer_Tick(object sender, EventArgs e) {
      if (this.IsDisposed) { // stop the timer if the window is closing down or done
        ConnectInfoUpdate_timer.Enabled = false;
        return;
      }
      if (m_timerTickActive == 0) {
        m_timerTickActive = 1; //set a flag to prevent multiple timer hits and one thread switch interrupting and working with the screen
        // Decrements only while non-negative, so the countdown settles at -1 and the forced update
        // at 0 happens once per press. The initial 0 goes straight to -1 with no forced update.
        if (m_reenableTimer >= 0) m_reenableTimer--;
        if (m_reenableTimer == 0 || m_printerStatus.GetDirtyData(ref m_connectDirtyDataCount)) {
          UpdateAllData();
        }
        m_timerTickActive = 0;
      }
      else
        m_updateTimerMultipleHitCount++;
    }
    #region Windows Form Designer generated code
    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent() {
      ConnectExplanation_label = new System.Windows.Forms.Label();
      imageFootprint_panel = new System.Windows.Forms.Panel();
      separator_panel = new System.Windows.Forms.Panel();
      OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
      Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
      CommConnectStatusIcon_48x48_UC = new EZPrinterCE.CommConnectStatusIcon_48x48_UC();
      ConnectInfoUpdate_timer = new System.Windows.Forms.Timer();
      SuspendLayout();
      // 
      // ConnectExplanation_label
      // 
      ConnectExplanation_label.BackColor = System.Drawing.Color.Ivory;
      ConnectExplanation_label.Location = new System.Drawing.Point(22, 127);
      ConnectExplanation_label.Name = "ConnectExplanation_label";
      ConnectExplanation_label.Size = new System.Drawing.Size(323, 32);
      ConnectExplanation_label.Text = "communication connection text";
      ConnectExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // imageFootprint_panel
      // 
      imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
      imageFootprint_panel.Location = new System.Drawing.Point(96, 21);
      imageFootprint_panel.Name = "imageFootprint_panel";
      imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
      imageFootprint_panel.Visible = false;
      // 
      // separator_panel
      // 
      separator_panel.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
      separator_panel.Location = new System.Drawing.Point(18, 160);
      separator_panel.Name = "separator_panel";
      separator_panel.Size = new System.Drawing.Size(314, 2);
      // 
      // OpenCover_iconClickable_UC
      // 
      OpenCover_iconClickable_UC.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
      OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      OpenCover_iconClickable_UC.DisabledImage = null;
      OpenCover_iconClickable_UC.EnabledImage = Properties.Resources.OpenCover_iconClickable_UC_EnabledImage;
      OpenCover_iconClickable_UC.IconName = "Open";
      OpenCover_iconClickable_UC.IconNameVisible = true;
      OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 168);
      OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
      OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      OpenCover_iconClickable_UC.TabIndex = 17;
      OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
      // 
      // Done_iconClickable_UC
      // 
      Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      Done_iconClickable_UC.DisabledImage = null;
      Done_iconClickable_UC.EnabledImage = Properties.Resources.GoPrevious_48x48;
      Done_iconClickable_UC.IconName = "Done";
      Done_iconClickable_UC.IconNameVisible = true;
      Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
      Done_iconClickable_UC.Name = "Done_iconClickable_UC";
      Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      Done_iconClickable_UC.TabIndex = 16;
      Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
      // 
      // CommConnectStatusIcon_48x48_UC
      // 
      CommConnectStatusIcon_48x48_UC.BackColor = System.Drawing.Color.Ivory;
      CommConnectStatusIcon_48x48_UC.BlinkActive = false;
      CommConnectStatusIcon_48x48_UC.DisabledImage = null;
      CommConnectStatusIcon_48x48_UC.EnabledImage = null;
      CommConnectStatusIcon_48x48_UC.IconBlinkEnable = false;
      CommConnectStatusIcon_48x48_UC.IconName = "Text";
      CommConnectStatusIcon_48x48_UC.IconNameVisible = false;
      CommConnectStatusIcon_48x48_UC.Location = new System.Drawing.Point(290, 10);
      CommConnectStatusIcon_48x48_UC.MiniStatus = EZPrinterCE.MiniStatus_UC.MiniStatus_t.StatusNone;
      CommConnectStatusIcon_48x48_UC.MotionActive = false;
      CommConnectStatusIcon_48x48_UC.Name = "CommConnectStatusIcon_48x48_UC";
      CommConnectStatusIcon_48x48_UC.PrinterCommStatus = EZPrinterCE.CommConnectStatusIcon_48x48_UC.PrinterCommStatus_t.ConnectedOK;
      CommConnectStatusIcon_48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
      CommConnectStatusIcon_48x48_UC.Size = new System.Drawing.Size(48, 48);
      CommConnectStatusIcon_48x48_UC.TabIndex = 23;
      CommConnectStatusIcon_48x48_UC.TransparentColor = System.Drawing.Color.White;
      CommConnectStatusIcon_48x48_UC.WarningActive = false;
      // 
      // ConnectInfoUpdate_timer
      // 
      ConnectInfoUpdate_timer.Interval = 200;
      ConnectInfoUpdate_timer.Tick += new System.EventHandler(this.ConnectInfoUpdate_timer_Tick);
      // 
      // CommConnectInfo_Form
      // 
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      BackColor = System.Drawing.Color.Ivory;
      ClientSize = new System.Drawing.Size(348, 235);
      ControlBox = false;
      Controls.Add(CommConnectStatusIcon_48x48_UC);
      Controls.Add(ConnectExplanation_label);
      Controls.Add(imageFootprint_panel);
      Controls.Add(separator_panel);
      Controls.Add(OpenCover_iconClickable_UC);
      Controls.Add(Done_iconClickable_UC);
      Icon = Properties.Resources.net_icon;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "CommConnectInfo_Form";
      Text = "Connection Information";
      Load += new System.EventHandler(this.CommConnectInfo_Form_Load);
      ResumeLayout(false);
    }
    #endregion
  }
}
