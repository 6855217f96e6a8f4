/*
 * Shows the printer cover as a 48x48 tile with two states. Closed shows the blue closed picture
 * with a green corner mark; a failed opening shows the unable-to-open picture with a yellow mark.
 * Setting CoverStatus to a new value clears the base warning and blink flags, picks the picture
 * from a static array shared by every tile and repaints. OnIconBlink runs the same 11-tick on and
 * off cycle as the other status tiles, and OnPaint hands the phase to the base painter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Status tile of the printer cover: closed, or failed to open, with the mini status mark in
    /// the corner.
    /// </summary>
    public class CoverStatusIcon48x48_UC : MiniStatus_UC
    {
        public enum CoverStatus_t
        {
            CoverClosed,
            CoverOpenFailed
        }

        /// <summary>
        /// Count sizes the shared image array.
        /// </summary>
        public enum Images
        {
            CoverClosed,
            CoverUnableToOpen,
            Count
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts closed to match index 0 below, so a tile shows the closed picture before any
        /// status is set.
        /// </summary>
        private CoverStatus_t m_coverStatus = CoverStatus_t.CoverClosed;
        private int m_imageIndex = (int)Images.CoverClosed;
        /// <summary>
        /// Counts blink ticks from 0 to 10 even while blinking is disabled.
        /// </summary>
        private int m_blinkCounter;
        private bool m_blinkCycleOff;

        /// <summary>
        /// Shared by all cover tiles. The first one constructed loads both pictures.
        /// </summary>
        private static Image[] s_images;

        public CoverStatusIcon48x48_UC()
            : base()
        {
            InitializeComponent();

            m_BGcolor = BackColor;

            if (s_images == null)
            {
                // Slots follow the Images order, so the enum and this array must stay in step.
                s_images = new Image[(int)Images.Count];
                s_images[(int)Images.CoverClosed] = Properties.Resources.Cover_ClosedBlu_48X48;
                s_images[(int)Images.CoverUnableToOpen] = Properties.Resources.Cover_UnableToOpen_48x48;
            }
        }

        protected override void Dispose(bool disposing)
        {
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
            this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_text.Location = new System.Drawing.Point(0, 33);
            this.m_text.Size = new System.Drawing.Size(48, 15);
            this.m_text.Visible = false;
            // 
            // CoverStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "CoverStatusIcon48x48_UC";
            this.ResumeLayout(false);
        }

        public CoverStatus_t CoverStatus
        {
            get
            {
                return m_coverStatus;
            }
            set
            {
                // Setting the current value again is ignored and leaves the warning and blink
                // flags as they are.
                if (m_coverStatus != value)
                {
                    m_coverStatus = value;
                    // A status change clears the warning and the blink; SetImageIndex starts the motion
                    // again on a motion picture.
                    m_warningActive = false;
                    m_iconBlinkEnable = false;

                    // Any value outside the two known ones falls back to the closed picture.
                    switch (value)
                    {
                        case CoverStatus_t.CoverClosed:
                        default:
                            SetImageIndex((int)Images.CoverClosed);
                            break;
                        case CoverStatus_t.CoverOpenFailed:
                            SetImageIndex((int)Images.CoverUnableToOpen);
                            break;
                    }
                    // Repaints even when the index is unchanged, so the corner mark always follows
                    // the new status.
                    Invalidate();
                }
            }
        }

        private void SetImageIndex(int index)
        {
            if (m_imageIndex != index && index >= 0 && index < (int)Images.Count)
            {
                m_imageIndex = index;
                Invalidate();
            }
        }

        /// <summary>
        /// A failed opening is only a yellow caution, not a red cross. An unknown value reads as
        /// closed, with a green mark.
        /// </summary>
        private MiniStatusImages GetAutomaticMiniStatus()
        {
            switch (m_coverStatus)
            {
                case CoverStatus_t.CoverClosed:
                default:
                    return MiniStatusImages.GreenChk;
                case CoverStatus_t.CoverOpenFailed:
                    return MiniStatusImages.YellowChk;
            }
        }

        public override string ToString()
        {
            switch (m_coverStatus)
            {
                // CoverClosed and any unknown value share the Cover Closed text.
                case CoverStatus_t.CoverOpenFailed: return "Cover Failed To Open";
                default: return "Cover Closed";
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // OnPaint fills the background itself.
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            PaintStatusIcon(e.Graphics, s_images[m_imageIndex], GetAutomaticMiniStatus(), m_blinkCycleOff,
                            m_iconBlinkEnable && m_blinkCycleOff);
        }

        /// <summary>
        /// The cycle is off from the 5th tick and back on at the 11th, where the counter restarts.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            // Once disposed, the tile stops its own blinking and skips the repaint.
            if (IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }

            // Off on ticks 5 to 10 and on again at tick 11, when the counter returns to 0: 6 ticks
            // off in every 11.
            m_blinkCounter++;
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
    }
}
