/*
 * Shows the build table's state, picture and position from TableDevice, and offers a button that
 * opens the cover through EZPstatus. Load fills the controls and starts a 250 ms timer. Each tick
 * calls UpdateAllData when the device reports dirty data, or when the three-tick countdown set by
 * the Open button runs out. Done does not close the form but hibernates it, hiding it and stopping
 * the timer, and SetHibernate(false) shows the same instance again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Shows the state and position of the build table. It is hidden and shown through
    /// SetHibernate rather than closed.
    /// </summary>
    public partial class TableInfo_Form : Form
    {
        EZPstatus m_EZPstatus;
        TableDevice m_tableDevice;
        bool m_timerTickActive;
        /// <summary>
        /// Counts ticks that arrived while an earlier tick was still running and were skipped.
        /// </summary>
        uint m_updateTimerMultipleHitCount;
        uint m_tableDirtyDataCount;
        /// <summary>
        /// Ticks left before the Open button's state is recomputed: 3 after a click, 0 forces a
        /// refresh, -1 at rest.
        /// </summary>
        int m_reenableTimer;
        bool m_ownedBySystemStateForm;
        bool m_hibernating;
        /// <summary>
        /// Last explanation shown; the label and picture are written only when it changes.
        /// </summary>
        string m_explanationText;

        public TableInfo_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            m_tableDevice = m_EZPstatus.GetTableDevice();

            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            Location = new Point(screenLocation.X + (screenSize.Width - Width) / 2, screenLocation.Y + (screenSize.Height - Height) / 2);
        }

        private void TableInfo_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            // The icon gets the form's color before the first update, so it paints on the same
            // background.
            Table_tableStatusIcon48x48_UC.SetBackColor = BackColor;
            UpdateAllData();
            ResumeLayout();

            TableInfoUpdate_timer.Enabled = true;
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        public bool GetHibernate()
        {
            return m_hibernating;
        }

        /// <summary>
        /// Hides the form and stops its timer instead of closing it, so the same instance can be
        /// shown again.
        /// </summary>
        public void SetHibernate(bool hibernate)
        {
            m_hibernating = hibernate;
            Visible = !m_hibernating;
            // A hibernating form does no polling; once shown again, the controls keep what they
            // last showed until the next dirty-data report or countdown end triggers a refresh.
            TableInfoUpdate_timer.Enabled = !m_hibernating;
            if (!m_hibernating)
            {
                SendToBack();   // Mono raises an MDI child only when its place in the list changes
                BringToFront();
            }
        }

        public void CloseOutForm()
        {
            SetHibernate(true);
        }

        public void UpdateAllData()
        {
            SuspendLayout();

            // The device state is read once per update and drives the icon, the text and the
            // picture together.
            TableDevice.TableState_t tableState = m_tableDevice.GetTableState();
            Table_tableStatusIcon48x48_UC.SetTableStatus(tableState);
            Table_tableStatusIcon48x48_UC.BlinkActive = m_tableDevice.GetTableInMotion();

            string explanationText;
            Image image;
            // All positioned and moving states share the OK picture, and only the text tells them
            // apart. Faulted gets the fail picture; Unknown and any unlisted state get the unknown
            // one.
            switch (tableState)
            {
                case TableDevice.TableState_t.TableAtHome:
                    explanationText = "Table at home position.";
                    image = Properties.Resources.Table_StatusOK_158x96;
                    break;
                case TableDevice.TableState_t.TableAtTOF:
                    explanationText = "Table at top of foam.";
                    image = Properties.Resources.Table_StatusOK_158x96;
                    break;
                case TableDevice.TableState_t.TableAtTOM:
                    explanationText = "Table at top of model.";
                    image = Properties.Resources.Table_StatusOK_158x96;
                    break;
                case TableDevice.TableState_t.TableAtPos:
                    explanationText = "Table at position.";
                    image = Properties.Resources.Table_StatusOK_158x96;
                    break;
                case TableDevice.TableState_t.TableMovingUp:
                    explanationText = "Table moving up...";
                    image = Properties.Resources.Table_StatusOK_158x96;
                    break;
                case TableDevice.TableState_t.TableMovingDown:
                    explanationText = "Table moving down...";
                    image = Properties.Resources.Table_StatusOK_158x96;
                    break;
                case TableDevice.TableState_t.TableFaulted:
                    explanationText = "Table failure, call for service.";
                    image = Properties.Resources.Table_StatusFail_158x96;
                    break;
                case TableDevice.TableState_t.TableUnknown:
                default:
                    explanationText = "Table status unknown.";
                    image = Properties.Resources.Table_StatusUnknown_158x96;
                    break;
            }

            // Each state has its own text, so comparing texts catches every picture change without
            // reassigning the image on every tick.
            if (m_explanationText != explanationText)
            {
                TableExplanation_label.Text = m_explanationText = explanationText;
                TableInfo_pictureBox.Image = image;
            }

            // F1 gives one decimal, so 1234.56 mils reads "1234.6".
            TablePosition_label.Text = m_tableDevice.GetTableInMotion() ?
                "Position: in motion" :
                String.Format("Position: {0:F1} mils   Top of foam: {1:F1} mils", m_tableDevice.GetTablePosition_mils(), m_tableDevice.GetTopOfFoamPosition_mils());

            // During the countdown the button keeps the disabled state the click gave it; from 0
            // on it follows GetSystemCoverOpenAllowed.
            if (m_reenableTimer <= 0)
            {
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
            }

            ResumeLayout();
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            // Three ticks, about 750 ms at the designer's 250 ms interval, before the forced
            // refresh recomputes the button.
            m_reenableTimer = 3;

            m_EZPstatus.CmdCoverOpen();
        }

        private void TableInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            if (IsDisposed)
            {
                TableInfoUpdate_timer.Enabled = false;
                return;
            }

            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                // After a click the countdown runs 3, 2, 1, 0; at rest it goes from 0 to -1 once
                // and stays.
                if (m_reenableTimer >= 0)
                {
                    m_reenableTimer--;
                }

                // A refresh runs on new device data, or once when the countdown reaches 0, so the
                // cover button is recomputed even if nothing else changed.
                if ((m_reenableTimer == 0) || m_tableDevice.GetDirtyData(ref m_tableDirtyDataCount))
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
