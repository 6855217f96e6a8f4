/*
 * Draws a 48x48 job status icon: a picture picked from a static image table shared by every
 * instance, a background fill and a small status badge in the corner. SetJobStatus turns a
 * JobModel state into a JobStatus_t value. The JobStatus setter turns that into an image index
 * through SetImageIndex, and Invalidate then leads to OnPaint. For loading and checking images,
 * SetImageIndex enables the icon-blink timer, and OnIconBlink steps m_imageIndex through a
 * contiguous frame range or toggles a blink half-cycle. LoadIconImages fills the shared table and
 * disposes the previous images when the machine kind changes, so one instance's call changes what
 * all instances draw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EZPrinterCE.Properties;

namespace EZPrinterCE
{
    /// <summary>
    /// Works on fields and members of MiniStatus_UC as well as its own, such as m_text, m_BGcolor,
    /// m_warningActive, m_motionActive, m_memoryBitmap and IconBlinkEnable.
    /// </summary>
    public class JobStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// These are the states the control can show, and several of them share one image.
        /// JobPausedLowTank and JobPausedTankReadFailed have no case in the JobStatus setter, so
        /// they fall through to its default and show the JobGray image.
        /// </summary>
        public enum JobStatus_t
        {
            JobUnknown,                 // No job file present
            JobNone,                    // No job on printer
            JobLoading,                 // Job is being uploaded to printer
            JobLoaded,                  // Job has been loaded to printer
            JobChecking,                // Job is being checked by printer
            JobOK,                      // Job check passed
            JobExtraCooling,            // 3Z Studio: Job check passed, only when Extra Cooling is on
            JobLoadFailed,              // Job load did not succeed
            JobCheckFailed,             // Job check did not succeed
            JobPausedTooManyToots,      // Job paused, aborted - printer is not safe for more laser printing
            JobPausedLowTank,
            JobPausedTankReadFailed,
        };

        /// <summary>
        /// Values index s_images, and Count sizes that array. The order matters:
        /// JobLoading..JobLoadingLast (3..4) and JobChecking..JobCheckingLast (6..8) are the frame
        /// ranges that SetImageIndex and OnIconBlink step through, so inserting a value inside a
        /// range changes the animation.
        /// </summary>
        public enum Images
        {
            JobGray,
            JobOK,
            JobFailed,
            JobLoading,
            JobLoadingLast,
            JobLoadingFailed,
            JobChecking,
            JobChecking2,
            JobCheckingLast,
            JobCheckingFailed,
            JobDelayed,
            JobTooManyThermalToots,
            Count
        };

        #region local data

        private IContainer components;

        /// <summary>
        /// The setter acts only on a change, so assigning JobUnknown to a new control does nothing.
        /// </summary>
        private JobStatus_t m_jobStatus = JobStatus_t.JobUnknown;
        /// <summary>
        /// OnPaint reads this index. OnIconBlink advances it directly during animation without
        /// going through SetImageIndex.
        /// </summary>
        private int m_imageIndex = (int) Images.JobGray;

        /// <summary>
        /// When true, OnPaint skips drawing the image during the off half of each blink cycle.
        /// </summary>
        private bool m_blinkActive = false;
        /// <summary>
        /// Counts OnIconBlink ticks. An animation frame advances after 6 ticks, and a full blink
        /// cycle takes 11 ticks.
        /// </summary>
        private int m_blinkCounter = 0;
        /// <summary>
        /// Set at blink tick 5 and cleared at tick 11. While set, it hides the image if blinking
        /// and drops the warning colour back to the background.
        /// </summary>
        private bool m_blinkCycleOff = false;

        /// <summary>
        /// Holds the first frame of the range being animated, which is where OnIconBlink wraps back
        /// to after the last frame.
        /// </summary>
        private int m_motionBaseIconIndex = 0;

		/// <summary>
		/// Shared by all instances, so loading a new machine kind disposes and replaces the images
		/// that every instance paints.
		/// </summary>
		private static Image[] s_images = null;
        /// <summary>
        /// Holds the kind the table was loaded for. It starts as JewelryUnit, so the first load is
        /// triggered by the empty JobGray slot rather than by a kind change.
        /// </summary>
        private static MachineKind_t s_MachineKind = MachineKind_t.JewelryUnit;

        #endregion // local data

        #region Initialization / cleanup

        /// <summary>
        /// Fixes the control at 48x48 with DPI auto-scaling from 96 DPI, and places the base
        /// class's m_text label hidden at y=33 across the full width.
        /// </summary>
        private void InitializeComponent()
        {
            // This is only done once, create parent UserControl
            this.SuspendLayout();

            this.BackColor = Color.Ivory;

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "JobStatusIcon48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);

            this.ResumeLayout(false);

            // Add label controls
            m_text.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            m_text.Size = new Size(this.Width, 15);
            m_text.Location = new Point(0, 33);
            m_text.Visible = false;
        }

        public JobStatusIcon48x48_UC()
        {
            InitializeComponent();
            JobStatusIcon48x48_UC_Init(MachineKind_t.JewelryUnit);
        }

        public JobStatusIcon48x48_UC(bool isDentalUnit)
        {
            InitializeComponent();

            if (isDentalUnit)
                JobStatusIcon48x48_UC_Init(MachineKind_t.JewelryUnit);
            else
                JobStatusIcon48x48_UC_Init(MachineKind_t.JewelryUnit);
        }

        /// <summary>
        /// Starts m_imageIndex at JobOK, so a new control shows the JobOK image even though
        /// m_jobStatus is JobUnknown. It must run after InitializeComponent because it copies the
        /// Ivory BackColor set there into m_BGcolor, which OnPaint uses as the fill colour.
        /// </summary>
        private void JobStatusIcon48x48_UC_Init(MachineKind_t machineKind)
        {
            m_imageIndex = (int) Images.JobOK;

            m_BGcolor = BackColor;
            LoadIconImages(machineKind);
        }

        /// <summary>
        /// Releases only the components container; the static images stay alive because other
        /// instances share them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Changes the shared table for every instance, but reloads only when the kind differs from
        /// the one already loaded.
        /// </summary>
        public void SetMachineKind(MachineKind_t kind)
        {
            LoadIconImages(kind);
        }

        /// <summary>
        /// Allocates the array on first use, then disposes and reloads every slot when the kind
        /// changes or the JobGray slot is empty.
        /// </summary>
        private void LoadIconImages(MachineKind_t kind)
        {
            if (s_images == null)
                s_images = new Image[(int) Images.Count];

            // If we have a new kind, or no images yet, (re)load the images
            if ((kind != s_MachineKind) || (s_images[(int) Images.JobGray] == null))
			{
                s_MachineKind = kind;

				// Erase old images
				for (int ii = 0 ; ii < (int) Images.Count ; ii++)
				{
					if (s_images[ii] != null)
					{
						s_images[ii].Dispose();
						s_images[ii] = null;
					}
				}

				// Load the icons
                switch(s_MachineKind)
                {
				case MachineKind_t.JewelryUnit:
                    break;
				case MachineKind_t.DentalUnit:
                    break;
                case MachineKind_t._3ZProUnit:
                    break;
                case MachineKind_t._3ZStudioUnit:
                    break;
                case MachineKind_t._3ZLabUnit:
                    break;
                case MachineKind_t._3ZSprayUnit:
                    break;
                case MachineKind_t._3ZMaxUnit:
                    break;
                case MachineKind_t._3ZMax2Unit:
                    break;
                case MachineKind_t._EPP_P66:
                    break;
                case MachineKind_t._SYSS_CrownWorx:
                    break;
                case MachineKind_t._SYSS_FrameWorx:
                    break;
                }
                // Each machine kind receives these same resources. Several slots share one
                // picture: JobGray, JobOK, JobFailed and JobTooManyThermalToots all use
                // JobOK_48x48.
                s_images[(int) Images.JobGray] = Resources.JobOK_48x48;
                s_images[(int) Images.JobOK] = Resources.JobOK_48x48;
                s_images[(int) Images.JobFailed] = Resources.JobOK_48x48;
                s_images[(int) Images.JobLoading] = Resources.JobLoading_48x48;
                s_images[(int) Images.JobLoadingLast] = Resources.JobLoadingLast_48x48;
                s_images[(int) Images.JobLoadingFailed] = Resources.JobLoading_48x48;
                s_images[(int) Images.JobChecking] = Resources.JobChecking_48x48;
                s_images[(int) Images.JobChecking2] = Resources.JobChecking2_48x48;
                s_images[(int) Images.JobCheckingLast] = Resources.JobCheckingLast_48x48;
                s_images[(int) Images.JobCheckingFailed] = Resources.JobChecking_48x48;
                s_images[(int) Images.JobDelayed] = Resources.JobDelayed_48x48;
                s_images[(int) Images.JobTooManyThermalToots] = Resources.JobOK_48x48;

                // Repaints only this instance; other instances pick up the new images on their
                // next paint.
                Invalidate();
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Setting a new value clears blink and warning state, picks the base image and repaints.
        /// </summary>
        public JobStatus_t JobStatus
        {
            get { return m_jobStatus; }
            set
            {
                // Assigning the current value is ignored, so it does not clear an active warning.
                if (m_jobStatus != value)
                {
                    m_jobStatus = value;
                    // Blinking and the timer are stopped before the new image is chosen;
                    // SetImageIndex turns the timer back on for the loading or checking images.
                    m_blinkActive = false;
                    m_warningActive = false;
                    IconBlinkEnable = false;
                    switch (value)
                    {
                        case JobStatus_t.JobUnknown:
                        // The default catches JobPausedLowTank, JobPausedTankReadFailed and any
                        // undefined value, all of which show JobGray.
                        default:
                            SetImageIndex((int) Images.JobGray);
                            break;
                        case JobStatus_t.JobNone:
                            SetImageIndex((int) Images.JobOK);
                            break;
                        case JobStatus_t.JobOK:
                            SetImageIndex((int) Images.JobOK);
                            break;
                        case JobStatus_t.JobLoadFailed:
                            SetImageIndex((int) Images.JobFailed);
                            break;
                        case JobStatus_t.JobCheckFailed:
                            SetImageIndex((int) Images.JobFailed);
                            break;
                        case JobStatus_t.JobLoading:
                            SetImageIndex((int) Images.JobLoading);
                            break;
                        case JobStatus_t.JobLoaded:
                            SetImageIndex((int) Images.JobOK);
                            break;
                        case JobStatus_t.JobChecking:
                            SetImageIndex((int) Images.JobChecking);
                            break;
                        case JobStatus_t.JobExtraCooling:
                            SetImageIndex((int) Images.JobDelayed);
                            break;
                        case JobStatus_t.JobPausedTooManyToots:
                            SetImageIndex((int) Images.JobTooManyThermalToots);
                            break;
                    }
                    // Repaints even when SetImageIndex ignored an unchanged index, for example
                    // JobNone to JobOK, both of which use the JobOK image, because the badge
                    // depends on m_jobStatus.
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Maps the model state one to one where a matching state exists. JobReady, JobRunning and
        /// JobComplete all become JobOK, and unlisted values become JobUnknown.
        /// </summary>
        public void SetJobStatus(JobModel.JobModelState_t jobState)
        {
            switch (jobState)
            {
                case JobModel.JobModelState_t.JobUnknown:
                default:
                    JobStatus = JobStatus_t.JobUnknown;
                    break;
                case JobModel.JobModelState_t.JobNone:
                    JobStatus = JobStatus_t.JobNone;
                    break;
                case JobModel.JobModelState_t.JobModelLoading:
                    JobStatus = JobStatus_t.JobLoading;
                    break;
                case JobModel.JobModelState_t.JobModelLoaded:
                    JobStatus = JobStatus_t.JobLoaded;
                    break;
                case JobModel.JobModelState_t.JobModelChecking:
                    JobStatus = JobStatus_t.JobChecking;
                    break;
                case JobModel.JobModelState_t.JobIntegrityFailed:
                    JobStatus = JobStatus_t.JobCheckFailed;
                    break;
                case JobModel.JobModelState_t.JobReady:
                    JobStatus = JobStatus_t.JobOK;
                    break;
                case JobModel.JobModelState_t.JobRunning:
                    JobStatus = JobStatus_t.JobOK;
                    break;
                case JobModel.JobModelState_t.JobComplete:
                    JobStatus = JobStatus_t.JobOK;
                    break;

                case JobModel.JobModelState_t.JobPausedMaxThermalFaults:
                    JobStatus = JobStatus_t.JobPausedTooManyToots;
                    break;
                case JobModel.JobModelState_t.JobPausedLowTank:
                    JobStatus = JobStatus_t.JobPausedLowTank;
                    break;
                case JobModel.JobModelState_t.JobPausedTankReadFailed:
                    JobStatus = JobStatus_t.JobPausedTankReadFailed;
                    break;
            }
        }
        #endregion // Public methods

        #region Private methods

        /// <summary>
        /// Ignores an index equal to the current one or outside 0..Count-1.
        /// </summary>
        private void SetImageIndex(int index)
        {
            if ((m_imageIndex != index) &&
                (index >= 0) && (index < (int) Images.Count))
            {
                m_imageIndex = index;
                // Motion starts only at a range's base index. For example, index 6 (JobChecking)
                // stores base 6 and enables the timer, while index 4 alone starts nothing.
                if (!m_motionActive)
                {
                    if ((index == (int) Images.JobLoading) ||
                        (index == (int) Images.JobChecking))
                    {
                        m_motionActive = true;
                        m_motionBaseIconIndex = index;
                        IconBlinkEnable = true;
                        m_blinkActive = false;
                    }
                }
                // Motion ends at any index outside 3..4 and 6..8. For example, moving to JobOK (1)
                // stops it and sets the timer to m_blinkActive, which the JobStatus setter has
                // just made false.
                if (m_motionActive)
                {
                    // Check for indices outside the motion icon ranges indicating end of motion
                    if (((index < (int) Images.JobLoading) ||
                         (index > (int) Images.JobLoadingLast)) &&
                        ((index < (int) Images.JobChecking) ||
                         (index > (int) Images.JobCheckingLast)))
                    {
                        m_motionActive = false;
                        m_motionBaseIconIndex = 0;
                        IconBlinkEnable = m_blinkActive;
                    }
                    else
                    {
                        // Still within a range: switching from loading to checking while animating
                        // moves the base to 6, so later wraps cycle the checking frames.
                        IconBlinkEnable = true;
                        if (m_motionBaseIconIndex != index)
                        {
                            m_motionBaseIconIndex = index;
                        }
                    }
                }
                else
                {
                    m_motionActive = false;
                }

                Invalidate();
            }
        }

        /// <summary>
        /// Method to paint the background of the control.  For this control
        /// we will be painting it ourselfs.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        /// <summary>
        /// Method to handle Paint events.  Draws the appropriate image based upon the
        /// current job state.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Paint errors are logged and swallowed, so a failure leaves the icon undrawn instead
            // of propagating out of OnPaint.
            try
            {
                Image image = s_images[m_imageIndex];
                if (image != null)
                {
                    // The buffer is created once from the first image painted and reused, so its
                    // size stays that of that first image.
                    if (m_memoryBitmap == null)
                    {
                        m_memoryBitmap = new Bitmap(image);
                        m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                    }

                    Rectangle rectSrc = new Rectangle(0, 0, image.Width, image.Height);
                    // Centred horizontally and drawn from the top; a 48-wide image in the 48-wide
                    // control lands at x=0.
                    Rectangle rectDest = new Rectangle((this.Width - image.Width) / 2, 0, image.Width, image.Height);

                    // The warning colour shows only in the on half of a blink cycle, so while the
                    // timer runs the warning background flashes.
                    Color tempColor = (m_warningActive && !m_blinkCycleOff) ? m_warningColor : m_BGcolor;
                    if (m_brush == null)
                    {
                        m_brush = new SolidBrush(tempColor);
                    }
                    m_brush.Color = tempColor;
                    // Filling the whole buffer first erases the previous frame and badge.
                    m_memoryGraphics.FillRectangle(m_brush, rectSrc);

                    // Pixels of m_transparentColor are skipped when drawing, letting the fill
                    // colour show through.
                    m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);
                    // Equivalent to !m_blinkActive || !m_blinkCycleOff: the image and badge are
                    // hidden only while blinking and in the off half of the cycle.
                    if (!m_blinkActive ||
                        ((m_blinkActive) &&
                        !m_blinkCycleOff))
                    {
                        m_memoryGraphics.DrawImage(image, rectSrc, 0, 0, image.Width, image.Height,
                                                   GraphicsUnit.Pixel, m_imageAttributes);

                        MiniStatusImages eMiniIndex = MiniStatusImages.None;
                        // An explicit mini status picks the badge directly. Automatic shows a red
                        // X while a warning is active, and otherwise derives the badge from
                        // m_jobStatus.
                        switch (m_miniStatus)
                        {
                            case MiniStatus_t.StatusUnknown:
                                eMiniIndex = MiniStatusImages.QuestionMark;
                                break;
                            case MiniStatus_t.StatusNone:
                                eMiniIndex = MiniStatusImages.None;
                                break;
                            case MiniStatus_t.StatusOK:
                                eMiniIndex = MiniStatusImages.GreenChk;
                                break;
                            case MiniStatus_t.StatusCaution:
                                eMiniIndex = MiniStatusImages.YellowChk;
                                break;
                            case MiniStatus_t.StatusFault:
                                eMiniIndex = MiniStatusImages.RedX;
                                break;
                            case MiniStatus_t.Automatic:
                            default:
                                if (m_warningActive)
                                    eMiniIndex = MiniStatusImages.RedX;
                                else
                                {
                                    switch (m_jobStatus)
                                    {
                                        case JobStatus_t.JobUnknown:
                                            eMiniIndex = MiniStatusImages.QuestionMark;
                                            break;
                                        case JobStatus_t.JobLoading:
                                        case JobStatus_t.JobChecking:
                                            eMiniIndex = MiniStatusImages.None;
                                            break;
                                        case JobStatus_t.JobOK:
                                            eMiniIndex = MiniStatusImages.GreenChk;
                                            break;
                                        case JobStatus_t.JobExtraCooling:
                                        case JobStatus_t.JobLoaded:
                                            eMiniIndex = MiniStatusImages.YellowChk;
                                            break;
                                        case JobStatus_t.JobNone:
                                        case JobStatus_t.JobLoadFailed:
                                        case JobStatus_t.JobCheckFailed:
                                        case JobStatus_t.JobPausedTooManyToots:
                                            eMiniIndex = MiniStatusImages.RedX;
                                            break;
                                        case JobStatus_t.JobPausedLowTank:
                                        case JobStatus_t.JobPausedTankReadFailed:
                                        default:
                                            eMiniIndex = MiniStatusImages.QuestionMark;
                                            break;
                                    }
                                }
                                break;
                        }
                        // A badge is drawn only when the enum value is non-negative and
                        // GetMiniStatusImage returns an image.
                        if ((int) eMiniIndex > -1)
                        {
                            Image image2 = GetMiniStatusImage(eMiniIndex);
                            if (image2 != null)
                            {
                                // Anchors the badge to the image's bottom-right corner; for
                                // example, a 16x16 badge on a 48x48 image would be drawn at
                                // (32,32).
                                Rectangle rectDest2 = new Rectangle(image.Width - image2.Width, image.Height - image2.Height,
                                                                    image2.Width, image2.Height);
                                m_memoryGraphics.DrawImage(image2, rectDest2, 0, 0, image2.Width, image2.Height,
                                                           GraphicsUnit.Pixel, m_imageAttributes);
                            }
                        }
                    }

                    // Post the image
                    e.Graphics.DrawImage(m_memoryBitmap, rectDest, 0, 0, image.Width, image.Height,
                                         GraphicsUnit.Pixel, m_imageAttributes);
                }
            }
            catch (Exception Exc)
            {
                // Only the message is logged; the stack trace is dropped.
                Base_UC.Log.Error("JobStatusIcon48x48_UC.OnPaint exception: " + Exc.Message);
            }
        }

        /// <summary>
        /// Runs on each icon-blink tick and stops the timer itself if the control has been
        /// disposed.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            if (IsDisposed)
            {
                // Control appears to be disposed, disable icon blinking
                IconBlinkEnable = false;
            }
            else
            {
                m_blinkCounter += 1;
                if (m_motionActive)
                {
                    // Every sixth tick advances one frame, then resets the counter. Checking
                    // cycles 6, 7, 8, 6 and loading cycles 3, 4, 3, wrapping to
                    // m_motionBaseIconIndex after a Last frame.
                    if (m_blinkCounter > 5)
                    {
                        m_blinkCounter = 0;

                        if ((m_imageIndex == ((int) Images.JobLoadingLast)) ||
                            (m_imageIndex == ((int) Images.JobCheckingLast)))
                        {
                            // Repeat motion icon animation
                            m_imageIndex = m_motionBaseIconIndex;
                        }
                        else
                        {
                            // Next motion icon animation
                            m_imageIndex = m_imageIndex + 1;
                        }

                        Invalidate();
                    }
                }
                else
                {
                    // Ticks 1 to 4 are on, tick 5 turns the cycle off, and tick 11 turns it back
                    // on and restarts the count at 0, so each cycle is off for 6 of 11 ticks.
                    if (m_blinkCounter > 10)
                    {
                        m_blinkCounter = 0;
                        m_blinkCycleOff = false;
                        Invalidate();
                    }
                    else if (m_blinkCounter == 5)
                    {
                        m_blinkCycleOff = true;
                        Invalidate();
                    }
                }
                // Pumps pending window messages so the paint queued by Invalidate can be handled
                // during the tick.
                System.Windows.Forms.Application.DoEvents();
            }
        }

        #endregion // Private methods
    }
}
