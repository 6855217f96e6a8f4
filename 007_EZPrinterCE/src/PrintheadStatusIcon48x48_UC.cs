/*
 * Shows one printhead's state as a 48x48 icon chosen by material kind, with a small status badge
 * in the icon's lower-right corner and optional blinking. Callers push device state through
 * SetPrintheadStatus or the PrintheadStatus, PrintheadTest and MaterialKind properties. Status and
 * material changes go through SetImageIndex, which picks an index into a static icon table shared
 * by every instance and invalidates the control when that index changes. OnPaint builds the fill,
 * icon and badge in an off-screen bitmap and copies it to the screen. OnIconBlink, driven by the
 * base class, toggles the blink phase or steps a motion sequence and requests repaints.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

using System.Drawing;
using EZPrinterCE.Properties;


namespace EZPrinterCE
{
    /// <summary>
    /// Fields and members read here but not declared here, such as m_BGcolor, m_warningActive,
    /// m_iconBlinkEnable, m_motionActive, m_brush, m_miniStatus and GetMiniStatusImage, come from
    /// MiniStatus_UC. This class adds the printhead-specific mapping and drawing.
    /// </summary>
    public class PrintheadStatusIcon48x48_UC : MiniStatus_UC
    {


        #region Events
        #endregion
        //----------------------------------------------------------------------
        #region Constants
        #endregion
        //----------------------------------------------------------------------
        #region Member Variables
        //-------------------------------
        private System.ComponentModel.IContainer components;    // required by Windows Forms Designer

       //-------------------------------
        private int m_imageIndex = (int)Images.JetGrayedOutIcon;

        /// <summary>
        /// Positions in m_statusImages. Six material-neutral entries come first, then a Build block
        /// and a Support block in the same order, so one status has matching positions in both
        /// blocks.
        /// </summary>
        public enum Images : int
        {
          
            JetOKIcon = 0,
            JetGrayedOutIcon,
            JetFailIcon,
            JetWipeIcon,
            JetE5Icon,
            JetSetupIcon,
                 
            /// <summary>
            /// Build block, selected by SetImageIndex when m_materialKind is BuildMaterial.
            /// </summary>
            BuildJetIcon,
            BuildJetTestIcon,
            BuildJetFailIcon,
            BuildJetInCalIcon,
            BuildJetCalFailedIcon,
            BuildJetCalLowIcon,
            BuildJetCalHighIcon,
            BuildJetCalOffsetIcon,
            BuildJetChipLowIcon,
            BuildJetChipHighIcon,
            BuildJetFireIcon,
            BuildJetPurgeIcon,
            BuildJetBubbleIcon,
            BuildJetWipeIcon,
            BuildJetRecoverQuickIcon,
            BuildJetRecoverFullIcon,
            BuildJetReplaceIcon,
                        
            /// <summary>
            /// Support block, selected for any specified material kind other than BuildMaterial.
            /// </summary>
            SupportJetIcon,
            SupportJetTestIcon,
            SupportJetFailIcon,
            SupportJetInCalIcon,
            SupportJetCalFailedIcon,
            SupportJetCalLowIcon,
            SupportJetCalHighIcon,
            SupportJetCalOffsetIcon,
            SupportJetChipLowIcon,
            SupportJetChipHighIcon,
            SupportJetFireIcon,
            SupportJetPurgeIcon,
            SupportJetBubbleIcon,
            SupportJetWipeIcon,
            SupportJetRecoverQuickIcon,
            SupportJetRecoverFullIcon,
            SupportJetReplaceIcon,
            

            /// <summary>
            /// Count is the array length used in the constructor. An entry added before it needs a
            /// matching load there, or its slot stays null and OnPaint reads that null image's
            /// Width.
            /// </summary>
            Count   // must always be last
        }
        //-------------------------------
        private const int TBD_FirstMotionIcon = 41;
        /// <summary>
        /// Together with TBD_FirstMotionIcon, bounds the inclusive index range of the motion
        /// sequence. SetImageIndex starts motion when the chosen index equals the first bound, and
        /// OnIconBlink steps forward to the last bound, then returns to m_motionBaseIconIndex.
        /// </summary>
        private const int TBD_LastMotionIcon = 42;
        //-------------------------------
        private System.Drawing.Imaging.ImageAttributes  m_imAttrib = new System.Drawing.Imaging.ImageAttributes();
        /// <summary>
        /// Kept as fields and rewritten on each paint: m_destRect places the badge and
        /// m_iconDestRect the main icon.
        /// </summary>
        private  System.Drawing.Rectangle m_destRect = new System.Drawing.Rectangle();
        private  System.Drawing.Rectangle m_iconDestRect = new System.Drawing.Rectangle();
        //-------------------------------

        private PrnthdStatus_t m_printheadStatus;
        /// <summary>
        /// Display status as this control understands it. SetPrintheadStatus folds the device's
        /// JetState_t values into these, and several device states share one value.
        /// </summary>
        public enum PrnthdStatus_t
        {
            /// <summary>
            /// Starting value set by the constructor, also used for device states with no closer
            /// match.
            /// </summary>
            JetUnknown,
            JetOK,
            JetDisabled,
            JetTest,
            JetFail,
            JetFire,
            JetPurge,
            JetFirePurge,
            JetBubble,
            JetWipe,
            JetInCalibration,
            JetCalLowVol,
            JetCalHighVol,
            JetCalOffset,
            JetCalFailed,
            JetRecoverQuick,
            JetRecoverFull,
            JetReplace,
            JetVerifyChipWeightLow,
            JetVerifyChipWeightHigh,
            JetVerifyE5,
            JetSetupRequired
        }
        //-------------------------------
        private PrnthdTest_t m_printheadTest;
        /// <summary>
        /// Test outcome, read only by OnPaint's automatic badge choice while status is JetOK.
        /// </summary>
        public enum PrnthdTest_t
        {
            /// <summary>
            /// Starting value. With status JetOK it shows as a question-mark badge.
            /// </summary>
            JetTestUnknown,
            JetTestOK,
            JetTestFailSoft,
            JetFault
        }
        //-------------------------------
        private MaterialKind_t m_materialKind;
        //-------------------------------
        private bool m_blinkActive;
        /// <summary>
        /// Tick count within the current blink or motion step. OnIconBlink advances it and resets
        /// it to 0 when a step completes.
        /// </summary>
        private int m_blinkCounter;
        /// <summary>
        /// True during the off half of a blink. OnPaint then fills with the background colour
        /// instead of the warning colour, and also hides the icon and badge when m_blinkActive is
        /// set.
        /// </summary>
        private bool m_blinkCycleOff;
        //-------------------------------
        private int m_motionBaseIconIndex;        
        //-------------------------------
        private Image m_iconImage;
        /// <summary>
        /// Off-screen buffer, created at first paint with the control's size at that time and
        /// reused by later paints. It is released in Dispose.
        /// </summary>
        private Bitmap m_imageBitmap;
        /// <summary>
        /// Static, so the icon table is loaded by the first constructor and shared by every
        /// instance. Dispose does not release these images.
        /// </summary>
        private static Image [] m_statusImages;
        //----------------------------------------------------------------------

        #endregion
        //----------------------------------------------------------------------
        #region PrintheadStatusIcon_UC CODE
        //----------------------------------------------------------------------
        public PrintheadStatusIcon48x48_UC()
        {
            // Runs first so BackColor is already set when it is copied into m_BGcolor below.
            InitializeComponent();

            // The status field is set directly, bypassing the property. SetImageIndex does not run
            // here, so the icon stays at the grayed-out index that m_imageIndex starts with.
            m_printheadStatus = PrnthdStatus_t.JetUnknown;
            m_printheadTest = PrnthdTest_t.JetTestUnknown;
            m_materialKind =  MaterialKind_t.UnspecifiedMaterial;

            m_BGcolor = this.BackColor;

            // Giving the same low and high colour makes exactly m_transparentColor transparent in
            // every DrawImage call that passes m_imAttrib, which is all of OnPaint's draws.
            m_imAttrib.SetColorKey(m_transparentColor, m_transparentColor);

            // Only the first instance fills the table; later instances find it non-null and reuse
            // it.
            if (m_statusImages == null)
            {
                // Sized by Count so the array length follows the enum.
                m_statusImages = new Image [(int)Images.Count];
                // Each slot is assigned by its enum value, so the order of the assignments does
                // not matter, as long as no index from 0 to Count-1 is left out.
                m_statusImages[(int) Images.JetOKIcon] = Resources.Printhead_48X48;
                m_statusImages[(int) Images.JetGrayedOutIcon] = Resources.Printhead_Gray_48X48;
                m_statusImages[(int) Images.JetFailIcon] = Resources.Printhead_StatusFailExcl_48x48;
                m_statusImages[(int) Images.JetWipeIcon] = Resources.Printhead_StatusWipe_48X48;
                m_statusImages[(int) Images.JetE5Icon] = Resources.Printhead_E5_48X48;
                m_statusImages[(int) Images.JetSetupIcon] = Resources.PrintheadSetup_48x48;


                m_statusImages[(int) Images.BuildJetIcon] = Resources.Printhead_Blu_48X48;
                m_statusImages[(int) Images.BuildJetTestIcon] = Resources.Printhead_BluStatusJetChk_48X48;
                m_statusImages[(int) Images.BuildJetFailIcon] = Resources.Printhead_BluStatusFail_48X48;
                // CalFailed is loaded before InCal although the enum lists InCal first; indexing
                // by name still puts each image in its own slot.
                m_statusImages[(int) Images.BuildJetCalFailedIcon] = Resources.Printhead_BluCalFail_48X48;
                m_statusImages[(int) Images.BuildJetInCalIcon] = Resources.Printhead_Blu_Calibrate_48X48;
                m_statusImages[(int) Images.BuildJetCalLowIcon] = Resources.Printhead_BluCalChickletLo_48X48;
                m_statusImages[(int) Images.BuildJetCalHighIcon] = Resources.Printhead_BluCalChickletHi_48X48;
                m_statusImages[(int) Images.BuildJetCalOffsetIcon] = Resources.Printhead_BluCalOffset_48X48;
                m_statusImages[(int) Images.BuildJetChipLowIcon] = Resources.Printhead_BluCalChipLow_48X48;
                m_statusImages[(int) Images.BuildJetChipHighIcon] = Resources.Printhead_BluCalChipHi_48X48;
                m_statusImages[(int) Images.BuildJetFireIcon] = Resources.Printhead_BluStatusFirePurge_48X48;  
                m_statusImages[(int) Images.BuildJetPurgeIcon] = Resources.Printhead_BluStatusPurge_48X48;      
                m_statusImages[(int) Images.BuildJetBubbleIcon] = Resources.Printhead_BluStatusWetFace_48X48;
                m_statusImages[(int) Images.BuildJetWipeIcon] = Resources.Printhead_BluStatusWipe_48X48;
                m_statusImages[(int)Images.BuildJetRecoverQuickIcon] = Resources.Printhead_BluStatusRecoverQuick_48X48;
                m_statusImages[(int)Images.BuildJetRecoverFullIcon] = Resources.Printhead_BluStatusRecoverFull_48X48;
                m_statusImages[(int)Images.BuildJetReplaceIcon] = Resources.Printhead_Blu_Replace_48X48;


                m_statusImages[(int) Images.SupportJetIcon] = Resources.Printhead_Red_48X48;
                m_statusImages[(int) Images.SupportJetTestIcon] = Resources.Printhead_RedStatusJetChk_48X48;
                m_statusImages[(int) Images.SupportJetFailIcon] = Resources.Printhead_RedStatusFail_48X48;
                m_statusImages[(int) Images.SupportJetCalFailedIcon] = Resources.Printhead_RedCalFail_48X48;
                m_statusImages[(int) Images.SupportJetInCalIcon] = Resources.Printhead_Red_Calibrate_48X48;
                m_statusImages[(int) Images.SupportJetCalLowIcon] = Resources.Printhead_RedCalChickletLo_48X48;
                m_statusImages[(int) Images.SupportJetCalHighIcon] = Resources.Printhead_RedCalChickletHi_48X48;
                m_statusImages[(int) Images.SupportJetCalOffsetIcon] = Resources.Printhead_RedCalOffset_48X48;
                m_statusImages[(int) Images.SupportJetChipLowIcon] = Resources.Printhead_RedCalChipLow_48X48;
                m_statusImages[(int) Images.SupportJetChipHighIcon] = Resources.Printhead_RedCalChipHi_48X48;
                m_statusImages[(int) Images.SupportJetFireIcon] = Resources.Printhead_RedStatusFirePurge_48X48_ico; 
                m_statusImages[(int) Images.SupportJetPurgeIcon] = Resources.Printhead_RedPurge_48X48;      
                m_statusImages[(int) Images.SupportJetBubbleIcon] = Resources.Printhead_RedStatusWetFace_48X48_ico;
                m_statusImages[(int) Images.SupportJetWipeIcon] = Resources.Printhead_StatusWipe_48X48;
                m_statusImages[(int)Images.SupportJetRecoverQuickIcon] = Resources.Printhead_Red_RecoverQuick_48X48;
                m_statusImages[(int)Images.SupportJetRecoverFullIcon] = Resources.Printhead_Red_RecoverFull_48X48;
                m_statusImages[(int)Images.SupportJetReplaceIcon] = Resources.Printhead_Red_Replace_48X48;
            }
        }
        //----------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // The image attributes, buffer and brush are released whether or not disposing is
            // true. Only the designer container is released just when disposing is true.
            if(m_imAttrib != null)
            {
                m_imAttrib.Dispose();
            }

            if (m_imageBitmap != null)
            {
                m_imageBitmap.Dispose();
            }

            if (m_brush != null)
            {
                m_brush.Dispose();
            }

           if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //----------------------------------------------------------------------
        public PrnthdStatus_t PrintheadStatus
        {
            get { return m_printheadStatus; }
            // Any status change cancels blink and warning state before the icon is recomputed. The
            // new status therefore starts without blinking unless SetImageIndex re-enables
            // blinking for motion.
            set
            {
                // Setting the same status again does nothing: blink state is left alone and no
                // repaint is requested.
                if (m_printheadStatus != value)
                {
                    m_printheadStatus = value;
                    // reset blink variables so we do start blinking while blink is active
                    m_blinkActive = false;
                    m_warningActive = false;
                    m_iconBlinkEnable = false;
                    // Recomputes the icon index. It invalidates only if the index actually
                    // changes.
                    SetImageIndex();
                }
            }
        }
        //----------------------------------------------------------------------
        public void SetPrintheadStatus(JetDevices.JetState_t jetState, JetDevices.JetTestResult_t jetTest)
        {
            // Device state and test result go through their property setters, so the icon
            // selection and repaint logic run as for direct assignment.
            switch (jetState)
            {
                // Unknown and any unlisted device state map to JetUnknown. With a material set,
                // that shows the grayed-out icon; with UnspecifiedMaterial, SetImageIndex's
                // default shows the OK icon.
                case JetDevices.JetState_t.JetUnknown:
                default:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetUnknown;
                        break;
                    }

                case JetDevices.JetState_t.JetOK:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetOK;
                        break;
                    }

                case JetDevices.JetState_t.JetFire:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetFire;
                        break;
                    }

                case JetDevices.JetState_t.JetPurge:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetPurge;
                        break;
                    }

                case JetDevices.JetState_t.JetFirePurge:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetFirePurge;
                        break;
                    }

                case JetDevices.JetState_t.JetWipe:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetWipe;
                        break;
                    }

                case JetDevices.JetState_t.JetTest:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetTest;
                        break;
                    }

                // A multi-jet test is shown the same as a single test.
                case JetDevices.JetState_t.JetMultiTest:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetTest;
                        break;
                    }

                case JetDevices.JetState_t.JetInCalibration:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetInCalibration;
                        // Cleared again after the setter, because the setter resets blinking only
                        // when the status changes. This stops blinking even when the device
                        // repeats the calibration state.
                        m_iconBlinkEnable = false;
                        break;
                    }

                case JetDevices.JetState_t.JetCalLowVol:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetCalLowVol;
                        m_iconBlinkEnable = false;
                        break;
                    }

                case JetDevices.JetState_t.JetCalHighVol:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetCalHighVol;
                        m_iconBlinkEnable = false;
                        break;
                    }

                case JetDevices.JetState_t.JetCalOffset:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetCalOffset;
                        m_iconBlinkEnable = false;
                        break;
                    }

                // Manual calibration checks map to verify statuses. These get the chip-weight
                // icons, or the shared E5 icon for JetCalManualE5.
                case JetDevices.JetState_t.JetCalManualChipLow:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetVerifyChipWeightLow;
                        break;
                    }

                case JetDevices.JetState_t.JetCalManualChipHigh:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetVerifyChipWeightHigh;
                        break;
                    }

                case JetDevices.JetState_t.JetCalManualE5:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetVerifyE5;
                        break;
                    }


                case JetDevices.JetState_t.JetQuickRecovery:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetRecoverQuick;
                        break;
                    }

                case JetDevices.JetState_t.JetFullRecovery:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetRecoverFull;
                        break;
                    }

                // Cap dislodged, cap stuck, test failed, faulted, multi-fail, wrong type and wrong
                // location all become JetFail. The icon and ToString cannot tell them apart.
                case JetDevices.JetState_t.JetCapDislodged:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetFail;
                        break;
                    }

                case JetDevices.JetState_t.JetCapStuck:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetFail;
                        break;
                    }

                case JetDevices.JetState_t.JetCalFailed:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetCalFailed;
                        break;
                    }

                case JetDevices.JetState_t.JetTestFailed:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetFail;
                        break;
                    }

                // Aborted and wrong-format states show as unknown rather than failed.
                case JetDevices.JetState_t.JetAborted:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetUnknown;
                        break;
                    }

                case JetDevices.JetState_t.JetFaulted:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetFail;
                        break;
                    }

                case JetDevices.JetState_t.JetMultiFailRecover:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetFail;
                        break;
                    }

                case JetDevices.JetState_t.JetUserReplace:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetReplace;
                        break;
                    }

                case JetDevices.JetState_t.JetWrongType:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetFail;
                        break;
                    }

                case JetDevices.JetState_t.JetWrongLocation:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetFail;
                        break;
                    }

                case JetDevices.JetState_t.JetWrongFormat:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetUnknown;
                        break;
                    }

                case JetDevices.JetState_t.JetSetupNeeded:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetSetupRequired;
                        break;
                    }

                // A failed recovery is shown as a replace request, the same as JetUserReplace.
                case JetDevices.JetState_t.JetRecoverFailed:
                    {
                        PrintheadStatus = PrnthdStatus_t.JetReplace;
                        break;
                    }

            }


            // Test results not listed here leave PrintheadTest unchanged. This method does not
            // produce JetFault, so that value reaches the control through the PrintheadTest
            // property.
            switch (jetTest)
            {
                case JetDevices.JetTestResult_t.JetTestUnknown:
                    {
                        PrintheadTest = PrnthdTest_t.JetTestUnknown;
                        break;
                    }

                case JetDevices.JetTestResult_t.JetTestOK:
                    {
                        PrintheadTest = PrnthdTest_t.JetTestOK;
                        break;
                    }

                case JetDevices.JetTestResult_t.JetTestFail:
                    {
                        // A device test failure is shown as a soft failure. With status JetOK that
                        // gives a yellow badge rather than a red one.
                        PrintheadTest = PrnthdTest_t.JetTestFailSoft;
                        break;
                    }
            }
        }
        //----------------------------------------------------------------------
        public PrnthdTest_t PrintheadTest
        {
            get { return m_printheadTest; }
            set
            {
                // The test result does not affect the main icon, so SetImageIndex is not needed.
                // The repaint refreshes the badge.
                if (m_printheadTest != value)
                {
                    m_printheadTest = value;
                    Invalidate();
                }
            }
        }
        //----------------------------------------------------------------------
        private void SetImageIndex()
        {
            // Both switches below assign indx on every path, so this starting value is replaced in
            // all cases.
            int indx = (int)Images.JetGrayedOutIcon; // Unknown

            // Without a known material, only two icons are possible: grayed-out for JetDisabled,
            // and the neutral OK icon for every other status, including JetFail and JetUnknown.
            if (m_materialKind == MaterialKind_t.UnspecifiedMaterial)
            {
                switch (m_printheadStatus)
                {
                    default:
                    case PrnthdStatus_t.JetOK:
                        {
                            indx = (int)Images.JetOKIcon;
                            break;
                        }
                    case PrnthdStatus_t.JetDisabled:
                        {
                            indx = (int)Images.JetGrayedOutIcon;
                            break;
                        }
                }
            }

            else
            {
                switch (m_printheadStatus)
                {
                    case PrnthdStatus_t.JetOK:
                        {
                            // Each case here picks the Build icon for BuildMaterial and the
                            // Support icon for any other specified kind.
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetIcon : (int)Images.SupportJetIcon;
                            break;
                        }

                    case PrnthdStatus_t.JetTest:
                        {
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetTestIcon : (int)Images.SupportJetTestIcon;
                            break;
                        }

                    case PrnthdStatus_t.JetFail:
                        {
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetFailIcon : (int)Images.SupportJetFailIcon;
                            break;
                        }

                    case PrnthdStatus_t.JetInCalibration:
                        {
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetInCalIcon : (int)Images.SupportJetInCalIcon;
                            break;
                        }

                    case PrnthdStatus_t.JetCalLowVol:
                        {
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetCalLowIcon : (int)Images.SupportJetCalLowIcon;
                            break;
                        }

                    case PrnthdStatus_t.JetCalHighVol:
                        {
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetCalHighIcon : (int)Images.SupportJetCalHighIcon;
                            break;
                        }

                    case PrnthdStatus_t.JetCalOffset:
                        {
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetCalOffsetIcon : (int)Images.SupportJetCalOffsetIcon;
                            break;
                        }

                    case PrnthdStatus_t.JetFire:
                        {
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetFireIcon : (int)Images.SupportJetFireIcon;
                            break;
                        }

                    case PrnthdStatus_t.JetPurge:
                        {
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetPurgeIcon : (int)Images.SupportJetPurgeIcon;
                            break;
                        }

                    // Fire-and-purge reuses the fire icon; JetPurge alone has its own icon.
                    case PrnthdStatus_t.JetFirePurge:
                        {
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetFireIcon : (int)Images.SupportJetFireIcon;
                            break;
                        }

                    case PrnthdStatus_t.JetBubble:
                        {
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetBubbleIcon : (int)Images.SupportJetBubbleIcon;
                            break;
                        }

                    case PrnthdStatus_t.JetWipe:
                        {
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetWipeIcon : (int)Images.SupportJetWipeIcon;
                            break;
                        }

                    case PrnthdStatus_t.JetRecoverQuick:
                        {
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetRecoverQuickIcon : (int)Images.SupportJetRecoverQuickIcon;
                            break;
                        }

                    case PrnthdStatus_t.JetRecoverFull:
                        {
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetRecoverFullIcon : (int)Images.SupportJetRecoverFullIcon;
                            break;
                        }

                    case PrnthdStatus_t.JetCalFailed:
                        {
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetCalFailedIcon : (int)Images.SupportJetCalFailedIcon;
                            break;
                        }

                    case PrnthdStatus_t.JetReplace:
                        {
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetReplaceIcon : (int)Images.SupportJetReplaceIcon;
                            break;
                        }

                    case PrnthdStatus_t.JetVerifyChipWeightLow:
                        {
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetChipLowIcon : (int)Images.SupportJetChipLowIcon;
                            break;
                        }

                    case PrnthdStatus_t.JetVerifyChipWeightHigh:
                        {
                            indx = (m_materialKind == MaterialKind_t.BuildMaterial) ? (int)Images.BuildJetChipHighIcon : (int)Images.SupportJetChipHighIcon;
                            break;
                        }

                    // E5 verify and setup-required use material-neutral icons even when a material
                    // is set.
                    case PrnthdStatus_t.JetVerifyE5:
                        {
                            indx = (int)Images.JetE5Icon;
                            break;
                        }

                    case PrnthdStatus_t.JetSetupRequired:
                        {
                            indx = (int)Images.JetSetupIcon;
                            break;
                        }

                    // JetUnknown lands here, so with a material set an unknown head is grayed out.
                    default:
                    case PrnthdStatus_t.JetDisabled:
                        {
                            indx = (int)Images.JetGrayedOutIcon;
                            break;
                        }
                }
            }


            // An unchanged index skips everything below, including the motion bookkeeping and the
            // repaint.
            if (m_imageIndex != indx)
            {
                // The range guard keeps m_imageIndex a valid position in m_statusImages, which
                // OnPaint indexes without checking.
                if((indx >= 0) && (indx < (int)Images.Count))
                {
                    m_imageIndex = indx;


                    // Motion starts only when the new index is exactly the first motion icon. The
                    // base index records where the sequence began, blinking is enabled so
                    // OnIconBlink drives the frames, and m_blinkActive is cleared so OnPaint keeps
                    // drawing the icon while frames change.
                    if (!m_motionActive && (indx == TBD_FirstMotionIcon))
                    {
                        // motion image is starting
                        m_motionActive = true;
                        m_motionBaseIconIndex = indx;
                        m_iconBlinkEnable = true;
                        m_blinkActive = false;
                    }

                    else
                        if (m_motionActive)
                        {
                            // are we ending the sequence?
                            if ((indx < TBD_FirstMotionIcon) || (indx > TBD_LastMotionIcon))
                            {
                                // Leaving the motion range clears the base index. Blinking
                                // continues only if plain blinking was active.
                                m_motionActive = false;
                                m_motionBaseIconIndex = 0;
                                m_iconBlinkEnable = m_blinkActive;  // plain old blinking control
                            }

                            else
                            {
                                // still in the sequence
                                m_iconBlinkEnable = true; // will stop blinking after end of motion
                                // Within the range, the latest index given becomes the frame
                                // OnIconBlink returns to after the last motion icon.
                                if (m_motionBaseIconIndex != indx)
                                {
                                    m_motionBaseIconIndex = indx;        // end sequence with last icon we were given
                                }
                            }
                        }

                        else
                        {
                            // motion was not active and is not starting
                            m_motionActive = false; // redundant assignment
                        }


                    // A repaint is requested for any in-range index change, whether or not the
                    // motion state changed.
                    Invalidate();
                }
            }
        }
        //----------------------------------------------------------------------
        public MaterialKind_t MaterialKind
        {
            get
            {
                return m_materialKind;
            }

            set
            {
                // Changing material can change the icon for the current status, so the index is
                // recomputed. Assigning the same value does nothing.
                if (m_materialKind != value)
                {
                    m_materialKind = value;
                    SetImageIndex();
                }
            }
        }
        //----------------------------------------------------------------------
        public override string ToString()
        {
            string strPrnthdStatus;

            // Returns a readable status label; material affects only the JetOK text.
            switch (m_printheadStatus)
            {
                case PrnthdStatus_t.JetOK:
                    {
                        if (m_materialKind != MaterialKind_t.UnspecifiedMaterial)
                        {
                            // SupportMaterial gives the support label; BuildMaterial and any other
                            // specified kind give the build label.
                            strPrnthdStatus = (m_materialKind == MaterialKind_t.SupportMaterial) ? "Support Printhead" : "Build Printhead";
                        }

                        else
                        {
                            strPrnthdStatus = "Printhead OK";
                        }

                        break;
                    }

                case PrnthdStatus_t.JetDisabled: 
                    {
                        strPrnthdStatus = "Printhead Disabled";
                        break;
                    }

                case PrnthdStatus_t.JetTest:
                    {
                        strPrnthdStatus = "Printhead Test";
                        break;
                    }

                case PrnthdStatus_t.JetFail:
                    {
                        strPrnthdStatus = "Printhead Fail";
                        break;
                    }

                case PrnthdStatus_t.JetInCalibration:
                    {
                        strPrnthdStatus = "Printhead in Calibration";
                        break;
                    }

                case PrnthdStatus_t.JetCalLowVol:
                    {
                        strPrnthdStatus = "Printhead Low-Volume Calibration";
                        break;
                    }

                case PrnthdStatus_t.JetCalHighVol:
                    {
                        strPrnthdStatus = "Printhead High-Volume Calibration";
                        break;
                    }

                case PrnthdStatus_t.JetCalOffset:
                    {
                        strPrnthdStatus = "Printhead Offset Calibration";
                        break;
                    }

                case PrnthdStatus_t.JetFire:
                    {
                        strPrnthdStatus = "Printhead Fire";
                        break;
                    }


                case PrnthdStatus_t.JetPurge:
                    {
                        strPrnthdStatus = "Printhead Purge";
                        break;
                    }

                case PrnthdStatus_t.JetFirePurge:
                    {
                        strPrnthdStatus = "Printhead Fire and Purge";
                        break;
                    }

                case PrnthdStatus_t.JetBubble:
                    {
                        strPrnthdStatus = "Printhead Bubble";
                        break;
                    }

                case PrnthdStatus_t.JetWipe:
                    {
                        strPrnthdStatus = "Printhead Wipe";
                        break;
                    }

                case PrnthdStatus_t.JetRecoverQuick:
                    {
                        strPrnthdStatus = "Printhead Quick Recover";
                        break;
                    }

                case PrnthdStatus_t.JetRecoverFull:
                    {
                        strPrnthdStatus = "Printhead Full Recover";
                        break;
                    }


                case PrnthdStatus_t.JetCalFailed:
                    {
                        strPrnthdStatus = "Printhead Calibration Failed";
                        break;
                    }

                case PrnthdStatus_t.JetReplace:
                    {
                        strPrnthdStatus = "Printhead Replace";
                        break;
                    }

                // Low and high chip-weight checks share one label, unlike their icons.
                case PrnthdStatus_t.JetVerifyChipWeightLow:
                case PrnthdStatus_t.JetVerifyChipWeightHigh:
                    {
                        strPrnthdStatus = "Printhead Chip Weight Verify";
                        break;
                    }

                case PrnthdStatus_t.JetVerifyE5:
                    {
                        strPrnthdStatus = "Printhead E5 Verify";
                        break;
                    }

                case PrnthdStatus_t.JetSetupRequired:
                    {
                        strPrnthdStatus = "Printhead setup required";
                        break;
                    }

                case PrnthdStatus_t.JetUnknown:
                    {
                        strPrnthdStatus = "Printhead Unknown";
                        break;
                    }

                // Reached only for values outside the declared enum, since every PrnthdStatus_t
                // member has a case above.
                default:
                    {
                        strPrnthdStatus = "oops";
                        break;
                    }
            }

            return strPrnthdStatus;
        }
        //----------------------------------------------------------------------
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // do nothing
        }
        //----------------------------------------------------------------------
        protected override void OnPaint(PaintEventArgs e)
        {
            // The icon is looked up at paint time, so the blink and motion code can change
            // m_imageIndex and simply invalidate.
            m_iconImage = m_statusImages[m_imageIndex];

            // The buffer is created once, at the size the control has at its first paint, and
            // reused afterwards.
            if (m_imageBitmap == null)
            {
                m_imageBitmap = new Bitmap(this.Width, this.Height);
            }

            // Everything is drawn into the buffer first and then copied to the screen in one
            // DrawImage, so a partly drawn frame is not shown. Together with the empty
            // OnPaintBackground, this avoids flicker.
            Graphics memoryGraphics = Graphics.FromImage(m_imageBitmap);

            // Centres the icon horizontally and pins it to the top. For example, a 48-pixel icon
            // in a 48-pixel-wide control gives X = (48 - 48) / 2 = 0; in a 60-pixel-wide control,
            // X = 6.
            m_iconDestRect.X = (this.Width - m_iconImage.Width) / 2;
            m_iconDestRect.Y = 0;
            m_iconDestRect.Width = m_iconImage.Width;
            m_iconDestRect.Height = m_iconImage.Height;

            // The warning colour shows only while a warning is active and the blink is in its on
            // phase. Otherwise the background colour captured in the constructor is used.
            Color fillColor = ((m_warningActive == true) && (m_blinkCycleOff == false)) ? m_warningColor : m_BGcolor;

            // The brush is created once and recoloured on each paint rather than reallocated.
            if (m_brush == null)
            {
                m_brush = new SolidBrush(fillColor);
            }

            m_brush.Color = fillColor;

            // Filling the whole client area clears the previous frame from the reused buffer.
            memoryGraphics.FillRectangle(m_brush, ClientRectangle);

            // The icon and badge are hidden only in the off phase of a blink while m_blinkActive
            // is set. Warning-only blinking changes just the fill.
            if (!m_blinkActive || (m_blinkCycleOff == false))
            {
                memoryGraphics.DrawImage(m_iconImage, m_iconDestRect, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);

                // Starts at None so the value is defined before the switch. An explicit badge mode
                // from the base class takes precedence over the automatic choice from printhead
                // status.
                MiniStatusImages mstsImage = MiniStatusImages.None;

                switch (m_miniStatus)
                {
                    case MiniStatus_t.StatusUnknown:
                        {
                            mstsImage = MiniStatusImages.QuestionMark;
                            break;
                        }

                    case MiniStatus_t.StatusNone:
                        {
                            mstsImage = MiniStatusImages.None;
                            break;
                        }

                    case MiniStatus_t.StatusOK:
                        {
                            mstsImage = MiniStatusImages.GreenChk;
                            break;
                        }

                    case MiniStatus_t.StatusCaution:
                        {
                            mstsImage = MiniStatusImages.YellowChk;
                            break;
                        }

                    case MiniStatus_t.StatusFault:
                        {
                            mstsImage = MiniStatusImages.RedX;
                            break;
                        }

                    // Automatic and any unlisted mode derive the badge from the status and, for
                    // JetOK, from the test result.
                    case MiniStatus_t.Automatic:
                    default:
                        {
                            switch (m_printheadStatus)
                            {
                                case PrnthdStatus_t.JetOK:
                                    {
                                        // For a healthy head the badge reports the last test:
                                        // green for OK, yellow for a soft failure, red for a
                                        // fault, and a question mark when unknown.
                                        switch (m_printheadTest)
                                        {
                                            case PrnthdTest_t.JetTestOK:
                                                {
                                                    mstsImage = MiniStatusImages.GreenChk;
                                                    break;
                                                }

                                            case PrnthdTest_t.JetTestFailSoft:
                                                {
                                                    mstsImage = MiniStatusImages.YellowChk;
                                                    break;
                                                }

                                            case PrnthdTest_t.JetFault:
                                                {
                                                    mstsImage = MiniStatusImages.RedX;
                                                    break;
                                                }

                                            default:
                                                {
                                                    mstsImage = MiniStatusImages.QuestionMark;
                                                    break;
                                                }
                                        }

                                        break;
                                    }

                                case PrnthdStatus_t.JetDisabled:
                                    {
                                        mstsImage = MiniStatusImages.None;
                                        break;
                                    }

                                case PrnthdStatus_t.JetTest:
                                    {
                                        mstsImage = MiniStatusImages.None;
                                        break;
                                    }

                                case PrnthdStatus_t.JetFail:
                                    {
                                        mstsImage = MiniStatusImages.RedX;
                                        break;
                                    }

                                // Activity and calibration-in-progress states show no badge,
                                // leaving the icon to show the state.
                                case PrnthdStatus_t.JetFire:
                                case PrnthdStatus_t.JetPurge:
                                case PrnthdStatus_t.JetFirePurge:
                                case PrnthdStatus_t.JetBubble:
                                case PrnthdStatus_t.JetWipe:
                                case PrnthdStatus_t.JetInCalibration:
                                case PrnthdStatus_t.JetCalLowVol:
                                case PrnthdStatus_t.JetCalHighVol:
                                case PrnthdStatus_t.JetCalOffset:
                                    {
                                        mstsImage = MiniStatusImages.None;
                                        break;
                                    }

                                // Quick and full recovery in progress are both flagged yellow.
                                case PrnthdStatus_t.JetRecoverQuick:
                                    {
                                        mstsImage = MiniStatusImages.YellowChk;
                                        break;
                                    }


                                case PrnthdStatus_t.JetRecoverFull:
                                    {
                                        mstsImage = MiniStatusImages.YellowChk;
                                        break;
                                    }

                                case PrnthdStatus_t.JetCalFailed:
                                    {
                                        mstsImage = MiniStatusImages.RedX;
                                        break;
                                    }

                                // Manual verification steps show no badge.
                                case PrnthdStatus_t.JetVerifyChipWeightLow:
                                case PrnthdStatus_t.JetVerifyChipWeightHigh:
                                case PrnthdStatus_t.JetVerifyE5:
                                    {
                                        mstsImage = MiniStatusImages.None;
                                        break;
                                    }

                                // Setup required shows a red badge, like a failure.
                                case PrnthdStatus_t.JetSetupRequired:
                                    {
                                        mstsImage = MiniStatusImages.RedX;
                                        break;
                                    }

                                default:
                                    {
                                        mstsImage = MiniStatusImages.QuestionMark;
                                        break;
                                    }
                            }

                            break;
                        }
                }

                // A badge is drawn only when the chosen value is non-negative as an int, so a
                // negative-valued entry means no badge.
                if ((int)mstsImage > -1)
                {
                    Image image = GetMiniStatusImage(mstsImage);
                    // The badge is aligned to the bottom-right of the icon's own size, not the
                    // control's. For example, a 16x16 badge on a 48x48 icon is placed at (32, 32).
                    m_destRect.X = m_iconImage.Width - image.Width;
                    m_destRect.Y = m_iconImage.Height - image.Height;
                    m_destRect.Width = image.Width;
                    m_destRect.Height = image.Height;

                    memoryGraphics.DrawImage(image, m_destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imAttrib);
                }
            }

            // Copies the finished buffer to the screen. m_imAttrib applies here too, so buffer
            // pixels in the transparent colour are not drawn.
            e.Graphics.DrawImage(m_imageBitmap, ClientRectangle, 0, 0, Width, Height, GraphicsUnit.Pixel, m_imAttrib);

            // The Graphics over the buffer is released after each paint; the buffer itself is
            // kept.
            memoryGraphics.Dispose();
        }
        //----------------------------------------------------------------------
       protected override void OnIconBlink(EventArgs e)
        {
            // A disposed control clears its blink enable flag instead of advancing counters and
            // invalidating.
            if(IsDisposed)
            {
                m_iconBlinkEnable = false;
            }
            else
            {
                // The counter advances on every tick; the branches below decide when it wraps.
                m_blinkCounter++;
                // In motion the counter must exceed 5 before wrapping, so each frame lasts 6
                // ticks.
                if(m_motionActive)
                {
                    // motion icons blink (all icons, greenchk, status ex etc)
                    if (m_blinkCounter > 5)
                    {
                        // The counter is reset before stepping so the next frame also waits 6
                        // ticks.
                        m_blinkCounter = 0; 
                        // cycle icon through the blinking icon sequence 
                        // at end of sequence return to a regular icon
                        // should blink stop and m_motionActive is set to false
                        m_imageIndex = (m_imageIndex != TBD_LastMotionIcon) ? ++m_imageIndex : m_motionBaseIconIndex;
                        // Only the index changes here; OnPaint looks the image up again.
                        Invalidate();
                    }
                }

                else
                {
                    // icons not in motion blink with warning color
                    if (m_blinkCounter > 10)
                    {
                        // A full blink cycle is 11 ticks. When the counter reaches 5 the off phase
                        // begins and lasts through 10; the tick that takes it to 11 resets it to 0
                        // and turns the on phase back on. That gives 5 on ticks and 6 off ticks.
                        m_blinkCounter = 0;
                        m_blinkCycleOff = false;
                        Invalidate();
                    }

                    else
                        if (m_blinkCounter == 5)
                        {
                            // Entering the off phase hides the warning fill, and also the icon
                            // when m_blinkActive is set.
                            m_blinkCycleOff = true;
                            Invalidate();
                        }
                }
            }

            // Pumps pending window messages, so the paints queued by Invalidate are handled before
            // this handler returns. It runs on every tick, disposed or not.
            Application.DoEvents();
        }
        
        //----------------------------------------------------------------------
        #endregion
        //----------------------------------------------------------------------
        #region Windows Form Designer generated code
        //----------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PrintheadStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "PrintheadStatusIcon48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);

        }
        //----------------------------------------------------------------------
        #endregion
    }
}
