using System;

namespace EZPrinterCE
{
    //////////////////////////////////////////////////////////////////
    //general printer specs
    //////////////////////////////////////////////////////////////////
    public class MachineSpecs
    {
        //member data
        protected static readonly Logger Log = Logger.GetLogger();
        //class constructor
        public MachineSpecs()
        {
            // The GUI version and protocol version come from the datastore. Everything describing
            // the printer gets placeholder values until SetValuesDataStore fills it.
            EZPDatastore datastore = new EZPDatastore(false);

            //machine type
            m_printerMfgDate = new DateTime(2010, 1, 1);

            //GUI software version
            m_GUIversion = new Version(datastore.m_version.major, datastore.m_version.minor, datastore.m_version.build, datastore.m_version.revision);
            m_guiProtocolVersion = datastore.m_protocolVersion;
            // -1 until the first packet supplies the printer's protocol version.
            m_controlProtocolVersion = -1;
            m_GUIbuildDate = new DateTime(2010, 1, 1);

            //control software version
            m_controlSWVersion = new Version();
            // 1 January 2010 is the date shown until a packet supplies one that passes the checks
            // in SetValuesDataStore.
            m_controlbuildDate = new DateTime(2010, 1, 1);

            //driver software version
            m_driverSWVersion = new Version();
            m_driverbuildDate = new DateTime(2010, 1, 1);

            m_GUIbuildDate = new DateTime(2010, 1, 1);

            m_ctrlBdMfgDate = new DateTime(2010, 1, 1);

            m_backplaneMfgDate = new DateTime(2010, 1, 1);
        }

        //machine kind
        public MachineKind_t GetMachineKind()
        {
            return m_machineKind;
        } //GetMachineKind()

        /// <summary>
        /// Display name for the model. Kinds not listed fall to "unknown", the same text as
        /// UnknownUnit.
        /// </summary>
        public string GetMachineKindString()
        {
            string str;

            switch (m_machineKind)
            {
                    //unknown
                case MachineKind_t.UnknownUnit:
                    str = "unknown";
                    break;

                    //jewelry
                case MachineKind_t.JewelryUnit:
                    str = "Jewelry";
                    break;

                    //dental
                case MachineKind_t.DentalUnit:
                    str = "Dental";
                    break;

                    //3Z Pro
                case MachineKind_t._3ZProUnit:
                    str = "3Z®Pro";
                    break;

                    //3Z Studio
                case MachineKind_t._3ZStudioUnit:
                    str = "3Z®Studio";
                    break;

                    //3Z Dental
                case MachineKind_t._3ZLabUnit:
                    str = "3Z®Lab";
                    break;

                    //3Z Contact 600
                case MachineKind_t._3ZSprayUnit:
                    str = "Contact 600";
                    break;

                    //3Z Max
                case MachineKind_t._3ZMaxUnit:
                    str = "3Z®Max";
                    break;

                    //3Z Max2
                case MachineKind_t._3ZMax2Unit:
                    str = "3Z Max2";
                    break;

                    //epp p66
                case MachineKind_t._EPP_P66:
                    str = "EPP P66";
                    break;


                    //crownworx s50
                case MachineKind_t._SYSS_CrownWorx:
                    str = "CrownWorx";
                    break;

                    //frameworx s70
                case MachineKind_t._SYSS_FrameWorx:
                    str = "FrameWorx";
                    break;



                case MachineKind_t._S500Unit:
                    str = "S500";
                    break;

                case MachineKind_t._S350Unit:
                    str = "S350";
                    break;

                case MachineKind_t._S370Unit:
                    str = "S370";
                    break;

                case MachineKind_t._S390Unit:
                    str = "S390";
                    break;

                    ////////////////s5x0 hw
                case MachineKind_t._SLABUnit:
                    str = "Lab";
                    break;

                case MachineKind_t._SSTUDIOUnit:
                    str = "Studio";
                    break;

                default:
                    str = "unknown";
                    break;
            }

            return str;
        } //GetMachineKindString()

        /// <summary>
        /// Empty only when the kind is unknown and the serial is not positive. Otherwise
        /// JewelryUnit with 1234 gives "Jewelry sn1234". An unknown kind leaves a leading space ("
        /// sn1234"), and a negative serial leaves "sn" with nothing after it.
        /// </summary>
        public string GetMachineKindSNString()
        {
            string snStr = "";

            if (m_machineKind != MachineKind_t.UnknownUnit || m_printerSN > 0)
            {
                snStr = String.Format("{0} sn{1}",
                                      ((m_machineKind == MachineKind_t.UnknownUnit) ? "" : GetMachineKindString()),
                                      ((m_printerSN < 0) ? "" : m_printerSN.ToString()));
            }

            return snStr;
        }

        //is this an AIO missile or a legacy missile
        public bool IsThisPrinterAnAIO()
        {
            //MDS rev is only non-zero with new missiles
            if (m_MDSrev > 0) return true;
            else return false;
        } //IsThisPrinterAnAIO()

        public bool GetMachineIsDentalIcon()
        {
            bool retVal = false;

            switch (m_machineKind)
            {
                case MachineKind_t.DentalUnit:
                case MachineKind_t._3ZLabUnit:
                    retVal = false;
                    break;

                default:
                    retVal = false;
                    break;
            } //switch 

            return retVal;
        } //GetMachineIsDentalIcon()

        /// <summary>
        /// True only for CrownWorx and FrameWorx.
        /// </summary>
        public bool GetMachineIsBrisavia()
        {
            bool retVal;

            switch (m_machineKind)
            {
                case MachineKind_t._SYSS_CrownWorx:
                case MachineKind_t._SYSS_FrameWorx:
                    retVal = true;
                    break;

                default:
                    retVal = false;
                    break;
            } //switch 

            return retVal;
        } //GetMachineIsBrisavia()

        //gui protocol
        public int GetGuiProtocolVersion()
        {
            return m_guiProtocolVersion;
        } //GetGuiProtocolVersion()

        //control protocol
        public int GetControlProtocolVersion()
        {
            return m_controlProtocolVersion;
        } //GetControlProtocolVersion()

        //control software version
        public Version GetControlVersionNumber()
        {
            return m_controlSWVersion;
        } //GetControlVersionNumber()

        //sub-command set this GUI speaks: the revision of its datastore version
        public int GetSubCommandSetVersionNumber()
        {
            return m_GUIversion.Revision;
        } //GetSubCommandSetVersionNumber()

        //GUI version number
        public string GetGUIVersionNumberStr()
        {
            return (String.Format("{0:00}.{1:00}.{2:00}.{3:00}",
                                  m_GUIversion.Major,
                                  m_GUIversion.Minor,
                                  m_GUIversion.Build,
                                  m_GUIversion.Revision));
        } //GetGUIVersionNumberStr()

        //gui build date
        public string GetGUIBuildDateStr()
        {
            // Month/day/year without padding, e.g. 29 August 2011 gives "8/29/2011".
            return (String.Format("{0}/{1}/{2}", m_GUIbuildDate.Month, m_GUIbuildDate.Day,
                                  m_GUIbuildDate.Year));
        } //GetGUIBuildDateStr()

        //control version number
        public string GetControlVersionNumberStr()
        {
            // Before a packet supplies a version, the parameterless Version has Build and Revision
            // of -1, so this yields "00.00.-01.-01".
            return (String.Format("{0:00}.{1:00}.{2:00}.{3:00}",
                                  m_controlSWVersion.Major,
                                  m_controlSWVersion.Minor,
                                  m_controlSWVersion.Build,
                                  m_controlSWVersion.Revision));
        } //GetControlVersionNumberStr()

        //control build date
        public string GetControlBuildDateStr()
        {
            return (String.Format("{0}/{1}/{2}", m_controlbuildDate.Month, m_controlbuildDate.Day,
                                  m_controlbuildDate.Year));
        } //GetControlBuildDateStr()

        //driver version number
        public string GetDriverVersionNumberStr()
        {
            return (String.Format("{0:00}.{1:00}.{2:00}.{3:00}", m_driverSWVersion.Major,
                                  m_driverSWVersion.Minor, m_driverSWVersion.Build,
                                  m_driverSWVersion.Revision));
        } //GetDriverVersionNumberStr()

        //driver build date
        public string GetDriverBuildDateStr()
        {
            return (String.Format("{0}/{1}/{2}", m_driverbuildDate.Month, m_driverbuildDate.Day,
                                  m_driverbuildDate.Year));
        } //GetDriverBuildDateStr()

        public int GetPrinterSN()
        {
            return m_printerSN;
        }

        public string GetPrinterMfgDateStr()
        {
            return (String.Format("{0}/{1}/{2}", m_printerMfgDate.Month, m_printerMfgDate.Day,
                                  m_printerMfgDate.Year));
        }

        public int GetOperatingHours()
        {
            return m_operatingHours;
        }

        //control board info
        public int GetControlBdSN()
        {
            return m_ctrlBdSN;
        }
        public int GetControlBdRev()
        {
            return m_ctrlBdRev;
        }
        public string GetControlBdMfgDateStr()
        {
            return (String.Format("{0}/{1}/{2}", m_ctrlBdMfgDate.Month, m_ctrlBdMfgDate.Day,
                                  m_ctrlBdMfgDate.Year));
        }

        //backplane info
        public int GetBackplaneSN()
        {
            return m_backplaneSN;
        }
        public int GetBackplaneRev()
        {
            return m_backplaneRev;
        }
        public string GetBackplaneMfgDateStr()
        {
            return (String.Format("{0}/{1}/{2}", m_backplaneMfgDate.Month, m_backplaneMfgDate.Day,
                                  m_backplaneMfgDate.Year));
        }

        //heaters micro
        public string GetHeatersRev()
        {
            // The upper byte is the major part and the lower byte the minor, e.g. 0x0203 (515)
            // gives "2.3". Bits above the lower 16 are dropped by the byte casts.
            byte heatersMicroRevMajor = (byte)(m_heatersMicroRev >> 8);
            byte heatersMicroRevMinor = (byte)m_heatersMicroRev;
            return (heatersMicroRevMajor.ToString() + "." + heatersMicroRevMinor.ToString());
        }

        //PLD rev
        public char GetPLDrev()
        {
            // A value of 0 or less shows '-'; any other value is shown as the character with that
            // code.
            if (m_PLDRev <= 0) return '-';
            else return (char)m_PLDRev;
        }
        //MDS
        public int GetMDSrev()
        {
            return m_MDSrev;
        }

        //camerPLDrev
        public int GetCamerRev()
        {
            return m_cameraRev;
        }
        //member data
        /// machine parameters
        private MachineKind_t m_machineKind; //machine type
        /// version numbers
        private Version m_GUIversion; //current gui version number
        private Version m_controlSWVersion; //control software version
        private Version m_driverSWVersion; //driver software version
        private DateTime m_GUIbuildDate; //gui version date
        private DateTime m_controlbuildDate; //control software build date
        private DateTime m_driverbuildDate; //driver build date

        //protocol version
        private int m_guiProtocolVersion;
        private int m_controlProtocolVersion;

        private int m_printerSN;
        private int m_operatingHours;
        private DateTime m_printerMfgDate;

        //control board
        private int m_ctrlBdSN;
        private int m_ctrlBdRev;
        private DateTime m_ctrlBdMfgDate;

        //backplane
        private int m_backplaneSN;
        private int m_backplaneRev;
        private DateTime m_backplaneMfgDate;

        //heaters micro rev
        private int m_heatersMicroRev;

        //PLD rev
        private int m_PLDRev;
        private int m_MDSrev;
        private int m_cameraRev;

        private uint m_systemPacketCount;
        private uint m_dataPacketCount;

        /// <summary>
        /// While set, GetSystemDirtyData returns true on every call.
        /// </summary>
        private bool m_simMode;


        public void SetGUIBuildDate(DateTime buildDate)
        {
            m_GUIbuildDate = buildDate;
        }

        /// <summary>
        /// The system and data counters are independent; only this method advances the system
        /// counter.
        /// </summary>
        public void IncSystemDirtyData()
        {
            m_systemPacketCount++;
        }

        /// <summary>
        /// count is the caller's copy of the system counter. When it differs this returns true and
        /// updates it, so each caller sees a change once; in sim mode it returns true on every
        /// call. Only equality is compared, so wrapping past uint.MaxValue still counts as a
        /// change.
        /// </summary>
        public bool GetSystemDirtyData(ref uint count)
        {
            if ((count != m_systemPacketCount) || (m_simMode))
            {
                count = m_systemPacketCount;
                return true;
            }
            return false;
        }


        public void ForceDirtyData()
        {
            m_dataPacketCount++;
        }

        /// <summary>
        /// Same handshake as GetSystemDirtyData for the data counter, without the sim-mode
        /// override.
        /// </summary>
        public bool GetDirtyData(ref uint count)
        {
            if (count == m_dataPacketCount) return false;
            count = m_dataPacketCount;
            return true;
        }

        /// <summary>
        /// Copies one received specs packet into this object. Serial numbers, operating hours,
        /// control board revision and heaters revision are only overwritten when positive, so a
        /// zero or negative field keeps the last known value instead of blanking it.
        /// </summary>
        public void SetValuesDataStore(EZPDatastore.MachineSpecs data)
        {
            if (data.printerSN > 0)
            {
                m_printerSN = data.printerSN;
            }

            if (data.operatingHours > 0)
            {
                m_operatingHours = data.operatingHours;
            }

            // Every packet sets the machine kind; any code not listed maps to UnknownUnit. No
            // datastore code maps to JewelryUnit or DentalUnit; only SetSimMode sets JewelryUnit.
            switch ((EZPDatastore.MachineKind_t)data.machineKind)
            {
                //unknown
                case EZPDatastore.MachineKind_t.ModelUnknown:
                    m_machineKind = MachineKind_t.UnknownUnit;
                    break;

                    //3Z Pro
                case EZPDatastore.MachineKind_t.Model3ZPro:
                    m_machineKind = MachineKind_t._3ZProUnit;
                    break;

                    //3Z Studio
                case EZPDatastore.MachineKind_t.Model3ZStudio:
                    m_machineKind = MachineKind_t._3ZStudioUnit;
                    break;

                    //3Z Dental
                case EZPDatastore.MachineKind_t.Model3ZLab:
                    m_machineKind = MachineKind_t._3ZLabUnit;
                    break;

                    //3Z Spray
                case EZPDatastore.MachineKind_t.Model3ZSpray:
                    m_machineKind = MachineKind_t._3ZSprayUnit;
                    break;

                    //3Z Max
                case EZPDatastore.MachineKind_t.Model3ZMax:
                    m_machineKind = MachineKind_t._3ZMaxUnit;
                    break;

                    //3Z Max2
                case EZPDatastore.MachineKind_t.Model3ZMax2:
                    m_machineKind = MachineKind_t._3ZMax2Unit;
                    break;


                    //EPP P66
                case EZPDatastore.MachineKind_t.ModelEPP_P66:
                    m_machineKind = MachineKind_t._EPP_P66;
                    break;


                    //crownworx s50
                case EZPDatastore.MachineKind_t.ModelSYSS_CrownWorx:
                    m_machineKind = MachineKind_t._SYSS_CrownWorx;
                    break;

                    //frameworx s70
                case EZPDatastore.MachineKind_t.ModelSYSS_FrameWorx:
                    m_machineKind = MachineKind_t._SYSS_FrameWorx;
                    break;

                case EZPDatastore.MachineKind_t.ModelS500:
                    m_machineKind = MachineKind_t._S500Unit;
                    break;

                case EZPDatastore.MachineKind_t.ModelS350:
                    m_machineKind = MachineKind_t._S350Unit;
                    break;

                case EZPDatastore.MachineKind_t.ModelS370:
                    m_machineKind = MachineKind_t._S370Unit;
                    break;

                case EZPDatastore.MachineKind_t.ModelS390:
                    m_machineKind = MachineKind_t._S390Unit;
                    break;

                    ////////////////s5x0 hw
                case EZPDatastore.MachineKind_t.ModelSLAB:
                    m_machineKind = MachineKind_t._SLABUnit;
                    break;

                case EZPDatastore.MachineKind_t.ModelSSTUDIO:
                    m_machineKind = MachineKind_t._SSTUDIOUnit;
                    break;

                default:
                    m_machineKind = MachineKind_t.UnknownUnit;
                    break;
            }
            // Called after the switch, so it receives the kind from this packet.
            Manufacturer.updateRegistry(m_machineKind);

            try
            {
                // All three parts must be positive. An impossible date such as month 13 or 30
                // February makes DateTime throw, which is logged, and the previous date is kept.
                if (data.machineMfgYear > 0 && data.machineMfgMonth > 0 && data.machineMfgDay > 0)
                {
                    m_printerMfgDate = new DateTime(data.machineMfgYear, data.machineMfgMonth, data.machineMfgDay,
                                                    0, 0, 0);
                }
            }
            catch (Exception err)
            {
                Log.Error(String.Format("manufacture date exception: {0} {1} {2} {3}", data.machineMfgYear.ToString(),
                                        data.machineMfgMonth.ToString(), data.machineMfgDay.ToString(), err.Message));
            }

            //update control software version
            try
            {
                // Any nonzero part is enough to replace the version. A negative part, e.g.
                // 2.0.-1.0, makes the Version constructor throw, which is logged and leaves the
                // previous version in place.
                if (data.controlSWVersionMajor > 0 ||
                    data.controlSWVersionMinor > 0 ||
                    data.controlSWVersionBuild > 0 ||
                    data.controlSWVersionRevision > 0)
                {
                    m_controlSWVersion = new Version(data.controlSWVersionMajor, data.controlSWVersionMinor, data.controlSWVersionBuild,
                                                     data.controlSWVersionRevision);
                }
            }
            catch (Exception err)
            {
                Log.Error(String.Format("control-software version exception: {0} {1} {2} {3} {4}",
                                        data.controlSWVersionMajor.ToString(),
                                        data.controlSWVersionMinor.ToString(), data.controlSWVersionBuild.ToString(),
                                        data.controlSWVersionRevision.ToString(), err.ToString()));
            }

            // Always overwritten, including with 0 or a negative value; it stays -1 only until the
            // first packet arrives.
            m_controlProtocolVersion = data.controlProtocolVersion;

            //update control software date
            try
            {
                // One positive part is enough to try, so a year with a zero month or day throws;
                // the exception is logged and the old build date stays.
                if (data.controlSWDateYear > 0 || data.controlSWDateMonth > 0 ||
                    data.controlSWDateDay > 0)
                {
                    m_controlbuildDate = new DateTime(data.controlSWDateYear, data.controlSWDateMonth, data.controlSWDateDay);
                }
            }
            catch (Exception err)
            {
                Log.Error(String.Format("control-software date exception: {0} {1} {2} {3}",
                                        data.controlSWDateYear.ToString(),
                                        data.controlSWDateMonth.ToString(),
                                        data.controlSWDateDay.ToString(), err.Message));
            }

            //update driver version
            try
            {
                if ((data.driverSWVersionMajor > 0) ||
                    (data.driverSWVersionMinor > 0) ||
                    (data.driverSWVersionBuild > 0) ||
                    (data.driverSWVersionRevision > 0))
                {
                    m_driverSWVersion = new Version(data.driverSWVersionMajor, data.driverSWVersionMinor,
                                                    data.driverSWVersionBuild, data.driverSWVersionRevision);
                }
            }
            catch (Exception err)
            {
                Log.Error(String.Format("driver-software version exception: {0} {1} {2} {3} {4}",
                                        data.driverSWVersionMajor.ToString(),
                                        data.driverSWVersionMinor.ToString(),
                                        data.driverSWVersionBuild.ToString(),
                                        data.driverSWVersionRevision.ToString(), err.Message));
            }

            //update driver date
            try
            {
                if (data.driverSWDateYear > 0 || data.driverSWDateMonth > 0 || data.driverSWDateDay > 0)
                {
                    m_driverbuildDate = new DateTime(data.driverSWDateYear,
                                                     data.driverSWDateMonth, data.driverSWDateDay);
                }
            }
            catch (Exception err)
            {
                Log.Error(String.Format("driver-software date exception: {0} {1} {2} {3}",
                                        data.driverSWDateYear.ToString(),
                                        data.driverSWDateMonth.ToString(), data.driverSWDateDay.ToString(),
                                        err.Message));
            }

            if (data.ctrlBdSN > 0)
            {
                m_ctrlBdSN = data.ctrlBdSN;
            }
            if (data.ctrlBdRev > 0)
            {
                m_ctrlBdRev = data.ctrlBdRev;
            }

            //update control board date
            try
            {
                // A day past the end of a shorter month, e.g. 31 April, or a year outside 1 to
                // 9999 passes these checks but makes DateTime throw; the catch logs it and keeps
                // the old date.
                if (data.ctrlBdMfgYear >= 0 && data.ctrlBdMfgMonth >= 1 && data.ctrlBdMfgMonth <= 12 &&
                    data.ctrlBdMfgDay >= 1 && data.ctrlBdMfgDay <= 31)
                {
                    m_ctrlBdMfgDate = new DateTime(data.ctrlBdMfgYear, data.ctrlBdMfgMonth, data.ctrlBdMfgDay,
                                                   0, 0, 0);
                }
            }
            catch (Exception err)
            {
                Log.Error(String.Format("control-board date exception: {0} {1} {2} {3}",
                                        data.ctrlBdMfgYear.ToString(), data.ctrlBdMfgMonth.ToString(),
                                        data.ctrlBdMfgDay.ToString(), err.Message));
            }

            //update backplane date
            try
            {
                // Same checks and failure handling as the control board date above.
                if (data.backplaneMfgYear >= 0 && data.backplaneMfgMonth >= 1 && data.backplaneMfgMonth <= 12 &&
                    data.backplaneMfgDay >= 1 && data.backplaneMfgDay <= 31)
                {
                    m_backplaneMfgDate = new DateTime(data.backplaneMfgYear, data.backplaneMfgMonth,
                                                      data.backplaneMfgDay, 0, 0, 0);
                }
            }
            catch (Exception err)
            {
                Log.Error(String.Format("backplane date exception: {0} {1} {2} {3}",
                                        data.backplaneMfgYear.ToString(), data.backplaneMfgMonth.ToString(),
                                        data.backplaneMfgDay.ToString(), err.Message));
            }

            //heaters micro
            if (data.heatersMicroRev > 0)
            {
                m_heatersMicroRev = data.heatersMicroRev;
            }

            // Unlike the fields above, these are copied on every packet, so a packet carrying 0
            // replaces a revision or serial number seen earlier.
            m_PLDRev = data.PLDRev;
            m_backplaneRev = data.backplaneRev;
            m_backplaneSN = data.backplaneSN;
            m_MDSrev = data.MDSRev;
            m_cameraRev = data.CameraPLDRev;

            // Bumped once per packet even when no field changed, so GetDirtyData reports every
            // received update.
            m_dataPacketCount++;
        }

        /// <summary>
        /// Turning sim mode on replaces the printer fields with fixed demo values and marks the
        /// data dirty so readers refresh. Turning it off only clears the flag; the demo values
        /// remain until packets overwrite them.
        /// </summary>
        public void SetSimMode(bool mode)
        {
            m_simMode = mode;

            if (m_simMode)
            {
                m_machineKind = MachineKind_t.JewelryUnit;
                m_GUIversion = new Version("0.01.02.03"); 
                m_controlSWVersion = new Version("0.01.02.03");
                m_driverSWVersion = new Version("0.04.05.06");
                m_printerSN = 1234;
                m_printerMfgDate = new DateTime(2011, 8, 29);
                m_ctrlBdSN = 2345;
                m_ctrlBdRev = 23;
                m_ctrlBdMfgDate = new DateTime(2011, 8, 29);
                m_backplaneSN = 5678;
                m_backplaneRev = 34;
                m_backplaneMfgDate = new DateTime(2011, 8, 29);
                m_heatersMicroRev = 72;
                m_PLDRev = 80;
                // Without this bump, readers holding the current count would not be told about the
                // demo values.
                ForceDirtyData();
            }
        }
    } //class MachineSpecs
} //namespace EZPrinterCE
