/*
 * Walks the user through replacing one printhead as a 12-page picture guide, each page pairing a
 * resource image with an instruction line. The constructor loads the images and centres the form
 * on the primary screen, Load does a first refresh and starts a 500 ms timer. Clicks and timer
 * ticks both end in UpdateAllData, which re-reads printer state to enable the buttons and swaps
 * the caption when the page changes. OnPaint draws the current page's picture centred in the
 * hidden footprint panel. A shared tick countdown, m_reenableTimer, holds the buttons disabled
 * after Load or a click until it reaches zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    public partial class PrintheadReplaceAiO_Form : Form
    {
        /// <summary>
        /// Page indices. Each value from 0 to 11 picks the same page in both m_images and
        /// m_replaceJetText, and -1 means no page has been shown yet.
        /// </summary>
        private const int c_NoImage = -1;
        private const int c_Intro_PrintheadReplace = 0;
        private const int c_Step1_LiftJetReinforcementBar = 1;
        private const int c_Step2_UnscrewHeatedLine = 2;
        private const int c_Step3_LoosenJetScrews = 3;
        private const int c_Step4_LiftJetOut = 4;
        private const int c_Step5_RemoveJetCovering = 5;
        private const int c_Step6_InsertJetIntoSocket = 6;
        private const int c_Step7_FastenJetWithScrews = 7;
        private const int c_Step8_AttachHeatedLine = 8;
        private const int c_Step9_SecureHeatedLine = 9;
        private const int c_Step10_ReplaceJetReinforcementBar = 10;
        private const int c_Final_ReplacementComplete = 11;
        /// <summary>
        /// Length of m_images. It must match the number of entries in m_replaceJetText.
        /// </summary>
        private const int c_imageCount = 12;

        /// <summary>
        /// Passed by ref to GetSystemDirtyData on every tick, so the printer status can compare it
        /// against its own count and update it.
        /// </summary>
        private uint m_systemDirtyDataCount;
        /// <summary>
        /// The printer status is fetched once in the constructor, and its cover and carriage state
        /// are re-read on each refresh.
        /// </summary>
        private EZPstatus m_EZPstatus;
        private PrinterStatus m_printerStatus;
        private JetKind_t m_whichJet;
        /// <summary>
        /// Countdown in timer ticks. While it is above zero, UpdateAllData leaves the buttons as
        /// they are. It settles at -1 once the countdown is over.
        /// </summary>
        private int m_reenableTimer;
        private int m_imageIndex;
        private Image[] m_images;
        /// <summary>
        /// Starts at -1 so that the first UpdateAllData always differs from page 0, which sets the
        /// caption and repaints.
        /// </summary>
        private int m_imageIndexLast = c_NoImage;
        private string m_exceptionMessage;

        /// <summary>
        /// One caption per page, in page-index order.
        /// </summary>
        private String[] m_replaceJetText =
        {
            "Reference STB-XYZ, \"Procedure for Replacing the 3Z Series Printhead\" for complete instructions.",
            "Step 1) Rotate the purge spout reinforcement bar (red) away from the Build or Support printhead to be replaced.",
            "Step 2) Unscrew the heated line junction from the top of the printhead and lift to separate from printhead.",
            "Step 3) Release the printhead by loosening the three (3) printhead holding screws (red).",
            "Step 4) Grasp the sides of printhead as shown and gently pull the printhead from the socket.",
            "Step 5) Remove the protective covering (red) from the new printhead.",
            "Step 6) Holding the new printhead as shown (yellow), gently insert the printhead into socket.",
            "Step 7) Fasten the printhead, by tightening the three (3) printhead holding screws (red).  Do not over tighten.",
            "Step 8) Attach the heated-line (red) ensuring the inner clear plastic tubing fits tightly onto the printhead spout.",
            "Step 9) Hand tighten the heated-line-connector to the top of the printhead.",
            "Step 10) Rotate the printhead reinforcement bar (red) into position to lock the printheads in place.",
            "Replacement complete.  Close cover and press \"Done\" to exit form.  Run the printhead Setup process to ready the printhead."
        };

        //=================================================================================
        public PrintheadReplaceAiO_Form(EZPstatus EZPstatus, JetKind_t whichJet)
        {
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            // The status is read once here and kept for the life of the form. Later refreshes
            // query this same object rather than fetching a new one.
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_whichJet = whichJet;

            if (m_images == null)
            {
                // Steps 4 and 6 use the same resource image, and so do steps 3 and 7.
                m_images = new Image[c_imageCount];
                m_images[c_Intro_PrintheadReplace] = global::EZPrinterCE.Properties.Resources.CarriageAssemblyAiO_PrintheadReplacementIntro_245x210;
                m_images[c_Step1_LiftJetReinforcementBar] = global::EZPrinterCE.Properties.Resources.CarriageAssemblyAiO_ReinforcementBarRemove_245x184;
                m_images[c_Step2_UnscrewHeatedLine] = global::EZPrinterCE.Properties.Resources.CarriageAssemblyAiO_HeatedLineConnectorRemove_254x175;
                m_images[c_Step3_LoosenJetScrews] = global::EZPrinterCE.Properties.Resources.CarriageAssemblyAiO_PrintheadHoldingScrews_245x190;
                m_images[c_Step4_LiftJetOut] = global::EZPrinterCE.Properties.Resources.CarriageAssemblyAiO_GraspPrintheadToRemove_245x184;
                m_images[c_Step5_RemoveJetCovering] = global::EZPrinterCE.Properties.Resources.CarriageAssemblyAiO_PrintheadCoverRemoval_145x191;
                m_images[c_Step6_InsertJetIntoSocket] = global::EZPrinterCE.Properties.Resources.CarriageAssemblyAiO_GraspPrintheadToRemove_245x184;
                m_images[c_Step7_FastenJetWithScrews] = global::EZPrinterCE.Properties.Resources.CarriageAssemblyAiO_PrintheadHoldingScrews_245x190;
                m_images[c_Step8_AttachHeatedLine] = global::EZPrinterCE.Properties.Resources.CarriageAssemblyAiO_HeatedLineAttach_245x179;
                m_images[c_Step9_SecureHeatedLine] = global::EZPrinterCE.Properties.Resources.CarriageAssemblyAiO_HeatedLineConnectorAttach_254x175;
                m_images[c_Step10_ReplaceJetReinforcementBar] = global::EZPrinterCE.Properties.Resources.CarriageAssemblyAiO_ReinforcementBarAttach_245x189;
                m_images[c_Final_ReplacementComplete] = global::EZPrinterCE.Properties.Resources.AllIsWell_158x96;
            }

            // position where 50% located on primary screen
            Point primScreenPt = m_EZPstatus.GetPrimaryScreenLocation();
            Size primScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centres the form by adding half the spare space to the screen origin. For example, a
            // screen 800 wide at X 0 with a form 440 wide gives X = (800 - 440) / 2 = 180.
            Location = new Point(primScreenPt.X + (primScreenSize.Width - this.Width) / 2,
                                 primScreenPt.Y + (primScreenSize.Height - this.Height) / 2);
        }
        //=================================================================================
        private void MyDispose()
        {
            // Disposes every non-null page image.
            if (m_images != null)
            {
                foreach (Image i in m_images)
                {
                    if (i != null)
                    {
                        i.Dispose();
                    }
                }
            }
        }
        //=================================================================================
        private void PrintheadReplace_Form_Load(Object sender, EventArgs e)
        {
            this.SuspendLayout();

            ImageFootprint_panel.Visible = false;

            // m_reenableTimer is still 0 here, so this first refresh sets every button from
            // printer state and puts up page 0's caption. Done is then forced off, and 10 ticks
            // must pass before the buttons are evaluated again.
            UpdateAllData();
            Done_iconClickable_UC.Enabled = false;
            m_reenableTimer = 10; // ~5 seconds @500msec-tick
            PrintheadReplaceUpdate_timer.Enabled = true;

            this.ResumeLayout();
        }
        //=================================================================================
        private bool m_ownedBySystemStateForm;
        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }
        //=================================================================================
        public void CloseOutForm()
        {
            PrintheadReplaceUpdate_timer.Enabled = false;
            this.Close();
            // The timer is stopped first so that no tick reaches the form after Close.
            base.Dispose();
        }
        //=================================================================================
        public void UpdateAllData()
        {
            this.SuspendLayout();

            // For example, the countdown after Load goes 10, 9, …, 1, 0, and the tick that reaches
            // 0 calls this method, which now enables the buttons.
            if (m_reenableTimer <= 0)
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
                PrintheadSetup_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetSetupAllowed();
                // Previous is enabled on pages 1 to 11, and Next on pages 0 to 10, so the index
                // can't be stepped past either end from here.
                PreviousImage_iconClickable_UC.Enabled = (m_imageIndex > 0);
                NextImage_iconClickable_UC.Enabled = m_imageIndex < c_Final_ReplacementComplete;

                // if Cover Closed & Carriage Idle
                bool doneEnabled = false;
                if (m_printerStatus.GetCoverClosed() && (m_printerStatus.GetCarriageState() == PrinterStatus.CarriageStatus_t.Stopped))
                {
                    // Done is offered only on the intro and final pages, and only while the cover
                    // is closed and the carriage is stopped.
                    if ((m_imageIndex == c_Intro_PrintheadReplace) || (m_imageIndex == c_Final_ReplacementComplete))
                    {
                        doneEnabled = true;
                    }
                }
                Done_iconClickable_UC.Enabled = doneEnabled;
            }

            // The caption and the repaint are redone only when the page has changed since the last
            // call.
            if (m_imageIndexLast != m_imageIndex)
            {
                m_imageIndexLast = m_imageIndex;
                ReplaceJetExplanation_label.Text = m_replaceJetText[m_imageIndex];
                Invalidate();
            }

            this.ResumeLayout();
        }
        //=================================================================================
        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_images != null)
            {
                // Indices outside 0 to 11 draw nothing.
                if ((m_imageIndex >= 0) && (m_imageIndex < c_imageCount))
                {
                    try
                    {
                        if (m_images[m_imageIndex] != null)
                        {
                            // Centres the image inside the footprint panel's bounds. For example,
                            // an image 146 wide in the panel 246 wide at Left 97 goes to X = (246
                            // - 146) / 2 + 97 = 147.
                            Rectangle destRect = new Rectangle((ImageFootprint_panel.Width - m_images[m_imageIndex].Width) / 2 + ImageFootprint_panel.Left,
                                                               (ImageFootprint_panel.Height - m_images[m_imageIndex].Height) / 2 + ImageFootprint_panel.Top,
                                                               m_images[m_imageIndex].Width, m_images[m_imageIndex].Height);
                            e.Graphics.DrawImage(m_images[m_imageIndex], destRect.Left, destRect.Top,
                                                 m_images[m_imageIndex].Width, m_images[m_imageIndex].Height);
                        }
                    }
                    catch (Exception rx)
                    {
                        // Drawing errors are caught and their text is kept in m_exceptionMessage.
                        // Nothing is drawn for that paint.
                        m_exceptionMessage = rx.ToString();
                    }
                }
            }
        }
        //=================================================================================
        private void PrintheadReplaceUpdate_timer_Tick(object sender, EventArgs e)
        {
            // Ticks that arrive after disposal stop the timer and do nothing else.
            if (this.IsDisposed)
            {
                PrintheadReplaceUpdate_timer.Enabled = false;
                return;
            }

            if (m_printerStatus.GetSystemDirtyData(ref m_systemDirtyDataCount))
            {
                // this prevents countdown while updating; updating involves purge, so system states act as if not ready
                m_reenableTimer++;

                UpdateAllData();

                // For example, with the countdown settled at -1, a data change raises it to 0,
                // refreshes the buttons, and drops it back to -1. With a countdown of 3 in
                // progress, the refresh sees 4 and leaves the buttons alone.
                m_reenableTimer--;
            }

            // Once the countdown reaches -1 this branch stops running, so the count stays at -1
            // until a click or a data change raises it again.
            if (m_reenableTimer >= 0)
            {
                m_reenableTimer--;

                if (m_reenableTimer == 0)
                {
                    UpdateAllData();
                }
            }
        }
        //=================================================================================
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Sends the replace command with false for the chosen jet. Any other JetKind_t value
            // sends nothing, and the form closes either way.
            switch (m_whichJet)
            {
                case JetKind_t.JetBld: m_EZPstatus.CmdJetReplaceBuild(false); break;
                case JetKind_t.JetSpt: m_EZPstatus.CmdJetReplaceSupport(false); break;
            }

            CloseOutForm();
        }
        //=================================================================================
        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            // The button stays disabled until the countdown reaches 0 and UpdateAllData re-reads
            // whether opening the cover is allowed.
            m_reenableTimer = 3; // 3 seconds @ 500msec-tick
            m_EZPstatus.CmdCoverOpen();
        }
        //=================================================================================
        private void PreviousImage_iconClickable_UC_Click(object sender, EventArgs e)
        {
            PreviousImage_iconClickable_UC.Enabled = false;
            // Previous stays disabled for 2 ticks. The following UpdateAllData sees the new index,
            // changes the caption and repaints.
            m_reenableTimer = 2; // 2 seconds @ 500msec-tick

            if (m_imageIndex > 0)
            {
                m_imageIndex--;
            }

            UpdateAllData();
        }
        //=================================================================================
        private void NextImage_iconClickable_UC_Click(object sender, EventArgs e)
        {
            NextImage_iconClickable_UC.Enabled = false;
            // Next stays disabled for 2 ticks, and the page caption and image change through the
            // refresh below.
            m_reenableTimer = 2; // 2 seconds @ 500msec-tick

            if (m_imageIndex < c_imageCount)
            {
                m_imageIndex++;
            }

            UpdateAllData();
        }
        //=================================================================================
        private void PrintheadSetup_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Sends the setup command for the chosen jet, then holds the Setup button off for 3
            // ticks.
            PrintheadSetup_iconClickable_UC.Enabled = false;
            m_reenableTimer = 3; // 3 seconds @ 500msec-tick

            switch (m_whichJet)
            {
                case JetKind_t.JetBld: m_EZPstatus.CmdJetSetupBuild(); break;
                case JetKind_t.JetSpt: m_EZPstatus.CmdJetSetupSupport(); break;
            }
        }
    }
}
