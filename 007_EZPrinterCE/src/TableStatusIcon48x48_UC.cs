/*
 * Draws a 48x48 tile for the build table: one of seven pictures picked from the table's status, a
 * mini status mark chosen from that status, and a blink phase, all handed to the base class's
 * PaintStatusIcon. Callers pass a TableDevice state to SetTableStatus, which maps it to
 * TableStatus_t. The TableStatus setter then picks the picture through SetImageIndex and
 * invalidates the tile. The pictures live in a static array filled by the first instance and
 * shared by every later one. OnIconBlink advances an eleven-tick counter that flips the off phase
 * used in painting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Status tile of the build table: its position (home, top of foam, top of model or another
    /// position), the direction while it moves, or its fault, with the mini status mark in the
    /// corner.
    /// </summary>
    public class TableStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// Tile states, one for each TableDevice state that SetTableStatus maps.
        /// </summary>
        public enum TableStatus_t
        {
            TableUnknown,
            TableHome,
            TableTopOfFoam,
            TableTopOfModel,
            TablePosition,
            TableMovingUp,
            TableMovingDown,
            TableFault
        }

        /// <summary>
        /// Count sizes the shared image array.
        /// </summary>
        public enum Images
        {
            TableGray,
            TableTop,
            TableTopOfFoam,
            TableMiddle,
            TableMovingUp,
            TableMovingDown,
            TableFault,
            Count
        }

        private System.ComponentModel.IContainer components;

        private TableStatus_t m_tableStatus = TableStatus_t.TableUnknown;
        /// <summary>
        /// Starts on the gray picture to match the initial TableUnknown status, so a new tile shows
        /// gray with a question mark.
        /// </summary>
        private int m_imageIndex = (int)Images.TableGray;
        /// <summary>
        /// Counts blink ticks from 0 to 10; OnIconBlink resets it after 10.
        /// </summary>
        private int m_blinkCounter;
        private bool m_blinkCycleOff;

        /// <summary>
        /// Shared by all tiles and loaded once; indexed by Images values.
        /// </summary>
        private static Image[] s_images;

        public TableStatusIcon48x48_UC()
            : base()
        {
            InitializeComponent();

            // Read after InitializeComponent, so it holds the Ivory set there.
            m_BGcolor = BackColor;

            // Only the first tile built fills the array. Every slot below Count gets an image, so
            // any index SetImageIndex accepts has one.
            if (s_images == null)
            {
                s_images = new Image[(int)Images.Count];
                s_images[(int)Images.TableGray] = Properties.Resources.Table_MiddlePos_Gray_48X48;
                s_images[(int)Images.TableTop] = Properties.Resources.Table_PositionTop_48x48;
                s_images[(int)Images.TableTopOfFoam] = Properties.Resources.Table_PositionTopOfFoam_48x48;
                s_images[(int)Images.TableMiddle] = Properties.Resources.Table_PositionMiddle_48X48;
                s_images[(int)Images.TableMovingUp] = Properties.Resources.Table_MovingUp_48x48;
                s_images[(int)Images.TableMovingDown] = Properties.Resources.Table_MovingDown_48x48;
                s_images[(int)Images.TableFault] = Properties.Resources.Table_Fault_48X48;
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

        /// <summary>
        /// Hides the base label m_text, so the tile shows no name under its picture.
        /// </summary>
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
            // TableStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "TableStatusIcon48x48_UC";
            this.ResumeLayout(false);
        }

        public TableStatus_t TableStatus
        {
            get
            {
                return m_tableStatus;
            }
            set
            {
                // Setting the status it already has does nothing, so callers that set it on every
                // update do not clear the warning or the blink each time.
                if (m_tableStatus != value)
                {
                    m_tableStatus = value;
                    // A status change clears the warning and the blink; SetImageIndex starts the motion
                    // again on a motion picture.
                    m_warningActive = false;
                    m_iconBlinkEnable = false;

                    // TopOfModel and Position share the middle picture; Unknown and unlisted
                    // values get the gray one.
                    switch (value)
                    {
                        case TableStatus_t.TableUnknown:
                        default:
                            SetImageIndex((int)Images.TableGray);
                            break;
                        case TableStatus_t.TableHome:
                            SetImageIndex((int)Images.TableTop);
                            break;
                        case TableStatus_t.TableTopOfFoam:
                            SetImageIndex((int)Images.TableTopOfFoam);
                            break;
                        case TableStatus_t.TableTopOfModel:
                            SetImageIndex((int)Images.TableMiddle);
                            break;
                        case TableStatus_t.TablePosition:
                            SetImageIndex((int)Images.TableMiddle);
                            break;
                        case TableStatus_t.TableMovingUp:
                            SetImageIndex((int)Images.TableMovingUp);
                            break;
                        case TableStatus_t.TableMovingDown:
                            SetImageIndex((int)Images.TableMovingDown);
                            break;
                        case TableStatus_t.TableFault:
                            SetImageIndex((int)Images.TableFault);
                            break;
                    }
                    // Repaints on every status change, even when the picture stays the same, as
                    // between TopOfModel and Position.
                    Invalidate();
                }
            }
        }

        public void SetTableStatus(TableDevice.TableState_t tableState)
        {
            // Maps one to one; unlisted device states become TableUnknown.
            switch (tableState)
            {
                case TableDevice.TableState_t.TableUnknown:
                default:
                    TableStatus = TableStatus_t.TableUnknown;
                    break;
                case TableDevice.TableState_t.TableAtHome:
                    TableStatus = TableStatus_t.TableHome;
                    break;
                case TableDevice.TableState_t.TableAtTOF:
                    TableStatus = TableStatus_t.TableTopOfFoam;
                    break;
                case TableDevice.TableState_t.TableAtTOM:
                    TableStatus = TableStatus_t.TableTopOfModel;
                    break;
                case TableDevice.TableState_t.TableAtPos:
                    TableStatus = TableStatus_t.TablePosition;
                    break;
                case TableDevice.TableState_t.TableMovingUp:
                    TableStatus = TableStatus_t.TableMovingUp;
                    break;
                case TableDevice.TableState_t.TableMovingDown:
                    TableStatus = TableStatus_t.TableMovingDown;
                    break;
                case TableDevice.TableState_t.TableFaulted:
                    TableStatus = TableStatus_t.TableFault;
                    break;
            }
        }

        private void SetImageIndex(int index)
        {
            // Out-of-range indexes are ignored, so the lookup in s_images during painting stays
            // within the array; setting the current index does nothing.
            if (m_imageIndex != index && index >= 0 && index < (int)Images.Count)
            {
                m_imageIndex = index;
                Invalidate();
            }
        }

        private MiniStatusImages GetAutomaticMiniStatus()
        {
            // Unknown shows a question mark, moving shows no mark, any resting position a green
            // check and a fault a red X; unlisted values fall to the question mark.
            switch (m_tableStatus)
            {
                case TableStatus_t.TableUnknown:
                default:
                    return MiniStatusImages.QuestionMark;
                case TableStatus_t.TableMovingUp:
                case TableStatus_t.TableMovingDown:
                    return MiniStatusImages.None;
                case TableStatus_t.TableHome:
                case TableStatus_t.TableTopOfFoam:
                case TableStatus_t.TableTopOfModel:
                case TableStatus_t.TablePosition:
                    return MiniStatusImages.GreenChk;
                case TableStatus_t.TableFault:
                    return MiniStatusImages.RedX;
            }
        }

        public override string ToString()
        {
            // Text for the current status; Unknown and any unlisted value read "Table Unknown".
            switch (m_tableStatus)
            {
                case TableStatus_t.TableHome: return "Table Home";
                case TableStatus_t.TableTopOfFoam: return "Table At Top Of Foam";
                case TableStatus_t.TableTopOfModel: return "Table At Top Of Model";
                case TableStatus_t.TablePosition: return "Table At Position";
                case TableStatus_t.TableMovingUp: return "Table Moving Up";
                case TableStatus_t.TableMovingDown: return "Table Moving Down";
                case TableStatus_t.TableFault: return "Table Fault";
                default: return "Table Unknown";
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // OnPaint fills the background itself.
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The off phase is passed on its own and again combined with m_iconBlinkEnable, so the
            // last argument is true only while blinking is enabled and in its off phase.
            PaintStatusIcon(e.Graphics, s_images[m_imageIndex], GetAutomaticMiniStatus(), m_blinkCycleOff,
                            m_iconBlinkEnable && m_blinkCycleOff);
        }

        /// <summary>
        /// The cycle is off from the 5th tick and back on at the 11th, where the counter restarts.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            // A disposed tile turns its blink off and skips the counter.
            if (IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }

            m_blinkCounter++;
            // Ticks 1 to 4 keep the on phase, tick 5 switches off, ticks 6 to 10 stay off, and
            // tick 11 resets to 0 and switches on. An 11-tick cycle is thus 5 on and 6 off, with a
            // repaint only at the two switches.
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
