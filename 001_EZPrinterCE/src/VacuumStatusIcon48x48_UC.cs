/*
 * Draws a 48-by-48 vacuum status icon on top of MiniStatus_UC, whose inherited colours, image
 * attributes, blink and warning flags and off-screen bitmap it reads and writes. Callers either
 * set VacuumStatus directly or pass a cutter-vacuum device state through SetVacuumStatus; the
 * setter picks an image slot through SetImageIndex and invalidates. OnPaint composes a background
 * fill, the status image and a corner mini-status badge into a cached bitmap, then copies it to
 * the screen. The OnIconBlink override toggles the blink-off phase, or steps through motion
 * frames, between paints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE {
   public class VacuumStatusIcon48x48_UC : MiniStatus_UC {
      #region Public

      private void InitializeComponent() {
         SuspendLayout();
         // 
         // m_text
         // 
         m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
         m_text.Location = new System.Drawing.Point(0, 26);
         m_text.Size = new System.Drawing.Size(48, 22);
         // 
         // VacuumStatusIcon48x48_UC
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.BackColor = System.Drawing.Color.Ivory;
         this.Name = "VacuumStatusIcon48x48_UC";
         this.Size = new System.Drawing.Size(48, 48);
         this.ResumeLayout(false);
      }

      public VacuumStatusIcon48x48_UC() {
         InitializeComponent();

         m_BGcolor = BackColor;

         // Pixels in the transparent colour are keyed out whenever images are drawn with these
         // attributes.
         m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);

         // The image table is static, so the first instance loads it and every later instance
         // shares it; the two motion slots are not filled here and stay null.
         if (s_vacummImages == null) {
            s_vacummImages = new Image[(int)imageIndex.imageCount];

            s_vacummImages[(int)imageIndex.VacuumGrayedOutIcon] = Properties.Resources.Vacuum_grey_48X48;
            s_vacummImages[(int)imageIndex.VacuumOKIcon] = Properties.Resources.Vacuum_48X48;
            // Low and very-low suction share one bitmap; only the mini-status badge drawn in
            // OnPaint tells them apart.
            s_vacummImages[(int)imageIndex.VacuumLowSuctionIcon] = Properties.Resources.Vacuum_StatusBagWarning_48X48;
            s_vacummImages[(int)imageIndex.VacuumVeryLowSuctionIcon] = Properties.Resources.Vacuum_StatusBagWarning_48X48;
            s_vacummImages[(int)imageIndex.VacuumFailureIcon] = Properties.Resources.Vacuum_Failed_48X48;
         }
      }

      public VacuumStatus_t VacuumStatus {
         get { return m_vacuumStatus; }
         set {
            // Assigning the current value does nothing, so a first assignment of VacuumUnknown,
            // the enum's default, leaves the control unchanged.
            if (m_vacuumStatus != value) {
               m_vacuumStatus = value;
               // Each new status starts steady, with blinking and the warning fill cleared;
               // SetImageIndex may turn blinking back on for a motion frame.
               m_iconBlinkEnable = false;
               m_warningActive = false;

               switch (value) {
                  // Any value outside the enum falls through to the grayed-out icon.
                  default:
                  case VacuumStatus_t.VacuumUnknown: { SetImageIndex((int)imageIndex.VacuumGrayedOutIcon); break; }
                  case VacuumStatus_t.VacuumOK: { SetImageIndex((int)imageIndex.VacuumOKIcon); break; }
                  case VacuumStatus_t.VacuumLowSuction: { SetImageIndex((int)imageIndex.VacuumLowSuctionIcon); break; }
                  case VacuumStatus_t.VacuumVeryLowSuction: { SetImageIndex((int)imageIndex.VacuumVeryLowSuctionIcon); break; }
                  case VacuumStatus_t.VacuumNoSuction: { SetImageIndex((int)imageIndex.VacuumFailureIcon); break; }
                  case VacuumStatus_t.VacuumNoPower: { SetImageIndex((int)imageIndex.VacuumFailureIcon); break; }
                  case VacuumStatus_t.VacuumFailure: { SetImageIndex((int)imageIndex.VacuumFailureIcon); break; }
               }

               Invalidate();
            }
         }
      }

      /// <summary>
      /// A device state that matches no case leaves VacuumStatus unchanged.
      /// </summary>
      public void SetVacuumStatus(CutterVacuumDevices.VacuumState_t vacuumState) {
         switch (vacuumState) {
            case CutterVacuumDevices.VacuumState_t.VacDevUnknown: { VacuumStatus = VacuumStatus_t.VacuumUnknown; break; }
            case CutterVacuumDevices.VacuumState_t.VacDevOK: { VacuumStatus = VacuumStatus_t.VacuumOK; break; }
            case CutterVacuumDevices.VacuumState_t.VacDevLowSuction: { VacuumStatus = VacuumStatus_t.VacuumLowSuction; break; }
            case CutterVacuumDevices.VacuumState_t.VacDevPoorSuction: { VacuumStatus = VacuumStatus_t.VacuumVeryLowSuction; break; }
            case CutterVacuumDevices.VacuumState_t.VacDevNoSuction: { VacuumStatus = VacuumStatus_t.VacuumNoSuction; break; }
            case CutterVacuumDevices.VacuumState_t.VacDevNoPower: { VacuumStatus = VacuumStatus_t.VacuumNoPower; break; }
            case CutterVacuumDevices.VacuumState_t.VacDevFailure: { VacuumStatus = VacuumStatus_t.VacuumFailure; break; }
         }
      }
      #endregion

      #region Privates

      private void SetImageIndex(int index) {
         // An index equal to the current one, or outside 0 to imageCount-1, is ignored and
         // triggers no repaint.
         if (m_imageIndex != index && index >= 0 && index < (int)imageIndex.imageCount) {
            m_imageIndex = index;

            // Reaching the first motion frame starts motion mode, records it as the base of the
            // frame cycle and enables blinking. Moving to any index outside the motion range ends
            // motion mode.
            if (!m_motionActive && index == (int)imageIndex.TBD_FirstMotionIcon) {
               m_motionActive = true;
               m_motionBaseIconIndex = index;
               m_iconBlinkEnable = true;
            } else if (m_motionActive) {
               if (index < (int)imageIndex.TBD_FirstMotionIcon || index > (int)imageIndex.TBD_LastMotionIcon) {
                  m_motionActive = false;
                  m_motionBaseIconIndex = 0;
               } else {
                  m_iconBlinkEnable = true;

                  if (m_motionBaseIconIndex != index) {
                     //  This depends upon all motion icon indices happening sequentially from Base thru index
                     m_motionBaseIconIndex = index;
                  }
               }
            } else
               m_motionActive = false;

            Invalidate();
         }
      }

      /// <summary>
      /// Returns display text for the current status; "oops" is returned only for a value outside
      /// VacuumStatus_t.
      /// </summary>
      public override string ToString() {
         switch (m_vacuumStatus) {
            case VacuumStatus_t.VacuumUnknown: { return "Unknown"; }
            case VacuumStatus_t.VacuumOK: { return "OK"; }
            case VacuumStatus_t.VacuumLowSuction: { return "Low Suction"; }
            case VacuumStatus_t.VacuumVeryLowSuction: { return "Very Low Suction"; }
            case VacuumStatus_t.VacuumNoSuction: { return "No Suction"; }
            case VacuumStatus_t.VacuumNoPower: { return "No Power"; }
            case VacuumStatus_t.VacuumFailure: { return "Failure"; }
            default: { return "oops"; }
         }
      }

      protected override void OnPaintBackground(PaintEventArgs pevent) {
         // No background drawn to prevent flashing of user control image
      }

      protected override void OnPaint(PaintEventArgs e) {
         // Looks up the current slot in the shared table; a null slot paints nothing at all.
         Image enabledImage = s_vacummImages[m_imageIndex];

         if (enabledImage != null) {
            // The off-screen bitmap is created once, from the first image drawn, and reused for
            // every later paint, so it keeps that image's size.
            if (m_memoryBitmap == null) {
               m_memoryBitmap = new Bitmap(enabledImage);
               m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
            }

            Rectangle srcRect = new Rectangle(0, 0, enabledImage.Width, enabledImage.Height);
            Rectangle dstRect = new Rectangle((Width - enabledImage.Width) / 2, 0, enabledImage.Width, enabledImage.Height);

            // The warning colour fills only during the on half of a blink cycle; otherwise the
            // stored background colour is used.
            Color fillColor = m_warningActive && (!m_blinkCycleOff) ? m_warningColor : m_BGcolor;

            if (m_brush == null)
               m_brush = new SolidBrush(fillColor);

            m_brush.Color = fillColor;

            m_memoryGraphics.FillRectangle(m_brush, srcRect);

            // During the off half of a blinking cycle only the fill is drawn, so the icon
            // disappears for that half.
            if (!(m_iconBlinkEnable && m_blinkCycleOff)) {
               m_memoryGraphics.DrawImage(enabledImage, srcRect, 0, 0, enabledImage.Width, enabledImage.Height, GraphicsUnit.Pixel, m_imageAttributes);

               MiniStatusImages miniStatusImageIndex = MiniStatusImages.None;
               switch (m_miniStatus) {
                  case MiniStatus_t.StatusUnknown: { miniStatusImageIndex = MiniStatusImages.QuestionMark; break; }
                  case MiniStatus_t.StatusNone: { miniStatusImageIndex = MiniStatusImages.None; break; }
                  case MiniStatus_t.StatusOK: { miniStatusImageIndex = MiniStatusImages.GreenChk; break; }
                  case MiniStatus_t.StatusCaution: { miniStatusImageIndex = MiniStatusImages.YellowChk; break; }
                  case MiniStatus_t.StatusFault: { miniStatusImageIndex = MiniStatusImages.RedX; break; }
                  // Automatic derives the badge from the vacuum status: OK gives a green check and
                  // low suction a yellow check. Very low suction, no suction, no power and failure
                  // give a red X, and unknown gives a question mark.
                  case MiniStatus_t.Automatic:
                  default: {
                        switch (m_vacuumStatus) {
                           default: miniStatusImageIndex = MiniStatusImages.QuestionMark; break;
                           
                           case VacuumStatus_t.VacuumUnknown: { miniStatusImageIndex = MiniStatusImages.QuestionMark; break; }
                           case VacuumStatus_t.VacuumOK: { miniStatusImageIndex = MiniStatusImages.GreenChk; break; }
                           case VacuumStatus_t.VacuumLowSuction: { miniStatusImageIndex = MiniStatusImages.YellowChk; break; }
                           case VacuumStatus_t.VacuumVeryLowSuction: { miniStatusImageIndex = MiniStatusImages.RedX; break; }
                           case VacuumStatus_t.VacuumNoSuction: { miniStatusImageIndex = MiniStatusImages.RedX; break; }
                           case VacuumStatus_t.VacuumNoPower: { miniStatusImageIndex = MiniStatusImages.RedX; break; }
                           case VacuumStatus_t.VacuumFailure: { miniStatusImageIndex = MiniStatusImages.RedX; break; }
                        }
                        break;
                     }
               }

               // Only badge values ordered after None are drawn; the badge sits in the
               // bottom-right corner of the icon.
               if (miniStatusImageIndex > MiniStatusImages.None) {
                  Image miniStatusIcon = GetMiniStatusImage(miniStatusImageIndex);
                  if (miniStatusIcon != null) {
                     Rectangle miniStatusRect = new Rectangle(
                        enabledImage.Width - miniStatusIcon.Width,
                        enabledImage.Height - miniStatusIcon.Height,
                        miniStatusIcon.Width,
                        miniStatusIcon.Height);

                     m_memoryGraphics.DrawImage(miniStatusIcon, miniStatusRect, 0, 0, miniStatusIcon.Width, miniStatusIcon.Height, GraphicsUnit.Pixel, m_imageAttributes);
                  }
               }
            }

            // Copies the composed bitmap centred horizontally at the top of the control; the
            // colour key leaves pixels in the transparent colour undrawn.
            e.Graphics.DrawImage(m_memoryBitmap, dstRect, 0, 0, enabledImage.Width, enabledImage.Height, GraphicsUnit.Pixel, m_imageAttributes);
         }
      }

      protected override void OnIconBlink(EventArgs e) {
         // A disposed control stops blinking and is not repainted.
         if (IsDisposed) {
            m_iconBlinkEnable = false;
            return;
         }

         ++m_blinkCounter;

         // The normal blink timing is about 1 time/sec (500 msec ON & 500 msec OFF)
         if (m_motionActive) {
            // Little variations for different devices     
            if (m_blinkCounter > 5) {
               // Motion mode advances one frame every sixth tick, wrapping from the last motion
               // frame back to the base frame.
               m_blinkCounter = 0;

               // High speed (200 msec active/motion icon)
               m_imageIndex = (m_imageIndex != (int)imageIndex.TBD_LastMotionIcon) ? ++m_imageIndex : m_motionBaseIconIndex;

               Invalidate();
            }
         } else {
            // Steady blinking: at count 5 the icon turns off and stays off through count 10. Count
            // 11 turns it on and resets to 0, so each cycle lasts 11 ticks, about half of them
            // off.
            if (m_blinkCounter > 10) {
               m_blinkCounter = 0;
               m_blinkCycleOff = false;

               Invalidate();
            } else if (m_blinkCounter == 5) {
               m_blinkCycleOff = true;

               Invalidate();
            }
         }

         // Pumps pending window messages so the invalidated control can repaint during the tick.
         System.Windows.Forms.Application.DoEvents();
      }

      public enum VacuumStatus_t {
         VacuumUnknown,
         VacuumOK,
         VacuumLowSuction,
         VacuumVeryLowSuction,
         VacuumNoSuction,
         VacuumNoPower,
         VacuumFailure
      }
      /// <summary>
      /// Each value is a slot in s_vacummImages; imageCount sizes the table and must stay the last
      /// member.
      /// </summary>
      public enum imageIndex {
         VacuumGrayedOutIcon,
         VacuumOKIcon,
         VacuumLowSuctionIcon,
         VacuumVeryLowSuctionIcon,
         VacuumFailureIcon,
         TBD_FirstMotionIcon,
         TBD_LastMotionIcon,
         imageCount
      }

      private VacuumStatus_t m_vacuumStatus;

      /// <summary>
      /// Current slot in s_vacummImages, starting at 0, the grayed-out icon.
      /// </summary>
      private int m_imageIndex;
      private int m_blinkCounter;
      private bool m_blinkCycleOff;

      /// <summary>
      /// First frame of the motion cycle, which OnIconBlink wraps back to.
      /// </summary>
      private int m_motionBaseIconIndex;

      private static Image[] s_vacummImages;
      #endregion
   }
}
