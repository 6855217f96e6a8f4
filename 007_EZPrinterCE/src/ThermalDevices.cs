/*
 * Holds the state of eight heated devices (jets, lines, tanks and chamber) as descriptor objects,
 * updates them from data-store packets or from a built-in simulator, and reduces them to combined
 * fault, caution, stabilizing and status answers. Incoming packets go through SetValuesDataStore,
 * which picks the descriptor by device number and converts absolute tolerance limits to offsets
 * from the set point before storing them. A shared packet counter is raised on each change so that
 * a poller can ask GetDirtyData whether anything is new. Which tank descriptors count in the
 * combined checks depends on whether the last tank packet was for the shared heater or for the
 * separate build and support tanks. The simulator methods work only after SetSimMode(true) and
 * throw otherwise.
 */
namespace EZPrinterCE
{
    using System;

    //-----------------------------------------------------------------------------
    /// <summary>
    ///     Operations on the thermal device array
    /// </summary>
    public class ThermalDevices
    {
        #region Thermal device array and operations on that array

        /// <summary>
        /// True when the tanks share one heater, so the combined checks use MaterialTanks; false
        /// when they use BuildTank and SupportTank instead. It starts true and is changed only in
        /// SetValuesDataStore, by whichever tank packet arrived last.
        /// </summary>
        public bool IsSingleHeaterForAllTanks => m_isSingleHeaterForAllTanks;
        private bool m_isSingleHeaterForAllTanks = true;

        /// <summary>
        /// Change counter for the whole device set, raised by ForceDirtyData, SetReading_degC,
        /// SetValuesDataStore and the simulator setters; readers compare it with their own copy
        /// through GetDirtyData rather than receiving events.
        /// </summary>
        private uint m_dataPacketCount = 0;

        //-----------------------------------------------------------------------------
        // thermal device array

        /// <summary>
        /// Increment this value to alert the UI to something
        /// </summary>
        public void ForceDirtyData()
        {
            // Raising the counter without changing any device makes every poller see new data on
            // its next GetDirtyData call.
            m_dataPacketCount = m_dataPacketCount + 1;
        }

        /// <summary>
        ///     Get an indication of whether there is new data to be read
        /// </summary>
        /// <param name="count"></param>
        public bool GetDirtyData(ref uint count)
        {
            // The caller keeps its own copy of the counter and passes it in each time. Example:
            // the caller holds 4 and the counter is 6, so this returns true and the caller's copy
            // becomes 6; the next call with 6 returns false until something changes again. Only
            // equality is tested, so any number of increments between polls is reported once.
            if (count == m_dataPacketCount)
                return (false);

            count = m_dataPacketCount;
            return true;
        }

        /// <summary>
        /// Result of GetAnyThermalStatus; when several conditions hold, the order there picks comm
        /// fault first, then over, under, stabilizing, out of range, and OK last.
        /// </summary>
        public enum ThermalStatus_t
        {
            ThermalDeviceOK,
            ThermalStabilizing,
            ThermalOutOfRange,
            ThermalFaultUnder,
            ThermalFaultOver,
            ThermalFaultComm
        }

        /// <summary>
        /// Each descriptor is created with the object and then updated in place through SetValues;
        /// all except Chamber are actively controlled with configurable set points.
        /// </summary>
        public ThermalDeviceDescriptor_t BuildJet =
            new ThermalDeviceDescriptor_t("Build Jet", ThermalKind_t.BuildJet, true, true);

        public ThermalDeviceDescriptor_t BuildLine =
            new ThermalDeviceDescriptor_t("Build Line", ThermalKind_t.BuildLine, true, true);

        public ThermalDeviceDescriptor_t SupportJet =
            new ThermalDeviceDescriptor_t("Support Jet", ThermalKind_t.SupportJet, true, true);

        public ThermalDeviceDescriptor_t SupportLine =
            new ThermalDeviceDescriptor_t("Support Line", ThermalKind_t.SupportLine, true, true);

        public ThermalDeviceDescriptor_t MaterialTanks =
            new ThermalDeviceDescriptor_t("Material Tanks", ThermalKind_t.Tanks, true, true);

        /// <summary>
        /// Chamber is created with control inactive, so GetOutOfTolerance returns false for it
        /// while that flag stays false, which drops it from the tolerance part of
        /// GetAnyThermalFaultActive; the over, under and out-of-range checks do not look at that
        /// flag.
        /// </summary>
        public ThermalDeviceDescriptor_t Chamber =
            new ThermalDeviceDescriptor_t("Chamber", ThermalKind_t.Chamber, false, false);

        /// <summary>
        /// BuildTank and SupportTank count in the combined checks only when the tanks have separate
        /// heaters, and MaterialTanks only when they share one.
        /// </summary>
        public ThermalDeviceDescriptor_t BuildTank =
            new ThermalDeviceDescriptor_t("Build Tank", ThermalKind_t.BuildTank, true, true);

        public ThermalDeviceDescriptor_t SupportTank =
            new ThermalDeviceDescriptor_t("Support Tank", ThermalKind_t.SupportTank, true, true);

        /// <summary>
        /// Holds one device's latest values. The fields marked protected internal are also written
        /// directly by ThermalDevices, for example by SetReading_degC and the simulator, while the
        /// private ones change only through the constructor and SetValues.
        /// </summary>
        public class ThermalDeviceDescriptor_t
        {
            protected internal bool m_setPtConfigurable = true;
            /// <summary>
            /// Stays at -1 until the first SetValues call, which keeps GetTempReady false because
            /// it needs a set point above zero.
            /// </summary>
            protected internal int m_setPt_degC = -1;
            private string m_thermalDeviceName;
            /// <summary>
            /// Per-device count of SetValues calls, separate from the outer counter;
            /// SetReading_degC and the simulator do not raise it.
            /// </summary>
            private uint m_dataPacketCount;
            private ThermalKind_t m_thermalKind;
            protected internal bool m_thermalControlActive;
            protected internal int m_reading_degC;
            /// <summary>
            /// Tolerance limits are stored as signed offsets from the set point, so a lower limit
            /// below the set point gives a negative value; the set-point range limits are stored as
            /// received.
            /// </summary>
            private int m_toleranceUL_degC = 0;
            private int m_toleranceLL_degC = 0;
            private int m_setPtRangeUL_degC = 0;
            private int m_setPtRangeLL_degC = 0;
            private int m_setPtDefault_degC = 0;
            protected internal int m_calOffset_degC = 0;
            protected internal bool m_commFault;
            protected internal bool m_stabilizing;
            /// <summary>
            /// The out-of-tolerance counts are only stored and returned; nothing in this class
            /// increments them.
            /// </summary>
            protected internal int m_outOfToleranceCountUL;
            protected internal int m_outOfToleranceCountLL;

            public ThermalDeviceDescriptor_t(string name, ThermalKind_t thermalKind, bool activelyControlled,
                bool setPtConfigurable)
            {
                m_thermalDeviceName = name;
                m_thermalKind = thermalKind;
                m_thermalControlActive = activelyControlled;
                m_setPtConfigurable = setPtConfigurable;
            }

            public string GetName()
            {
                return (m_thermalDeviceName);
            }

            public uint GetDataPacketCount()
            {
                return (m_dataPacketCount);
            }

            public ThermalKind_t GetThermalKind()
            {
                return (m_thermalKind);
            }

            public int GetSetPt_degC()
            {
                return (m_setPt_degC);
            }

            public bool GetSetPtConfigurable()
            {
                return (m_setPtConfigurable);
            }

            public void SetSetPtConfigurable(bool setPtConfigurable)
            {
                m_setPtConfigurable = setPtConfigurable;
            }

            public bool GetControlActive()
            {
                return (m_thermalControlActive);
            }

            public int GetReading_degC()
            {
                return (m_reading_degC);
            }

            /// <summary>
            /// Ready needs all four conditions: a positive set point, a reading inside the band or
            /// control inactive, not stabilizing, and no comm fault. Example: set point 70, offsets
            /// +3 and -3, reading 72 and no flags gives true; reading 74 gives false.
            /// </summary>
            public bool GetTempReady()
            {
                return (m_setPt_degC > 0 && GetOutOfTolerance() == false && m_stabilizing == false && m_commFault == false);
            }

            public int GetToleranceUL_degC()
            {
                return (m_toleranceUL_degC);
            }


            public int GetToleranceLL_degC()
            {
                return (m_toleranceLL_degC);
            }

            public int GetSetPTRangeUL_degC()
            {
                return (m_setPtRangeUL_degC);
            }

            public int GetSetPtRangeLL_degC()
            {
                return (m_setPtRangeLL_degC);
            }

            public int GetSetPtDefault_degC()
            {
                return (m_setPtDefault_degC);
            }

            public int GetCalOffset_degC()
            {
                return m_calOffset_degC;
            }

            /// <summary>
            /// The band runs from setPt + toleranceLL to setPt + toleranceUL with both ends inside
            /// it. Example: set point 70 with offsets +3 and -3 keeps 73 in range while 74 and 66
            /// are out. Unlike GetOutOfTolerance, this ignores whether control is active.
            /// </summary>
            public bool GetOutOfRange()
            {
                return (m_reading_degC > (m_setPt_degC + m_toleranceUL_degC) ||
                        m_reading_degC < (m_setPt_degC + m_toleranceLL_degC));
            }

            /// <summary>
            /// Same band test as GetOutOfRange, but false whenever control is inactive.
            /// </summary>
            public bool GetOutOfTolerance()
            {
                return (m_thermalControlActive &&
                        (m_reading_degC > (m_setPt_degC + m_toleranceUL_degC) ||
                         m_reading_degC < (m_setPt_degC + m_toleranceLL_degC)));
            }

            /// <summary>
            /// Tests only the upper side of the band, and only when not stabilizing and the set
            /// point is above 25, so a set point of 25 or less never reports over or under
            /// tolerance. The control flag is not checked.
            /// </summary>
            public bool GetOverTolerance()
            {
                return (m_stabilizing == false && m_setPt_degC > 25 && m_reading_degC > (m_setPt_degC + m_toleranceUL_degC));
            }

            /// <summary>
            /// Lower-side counterpart of GetOverTolerance with the same gating.
            /// </summary>
            public bool GetUnderTolerance()
            {
                return (m_stabilizing == false && m_setPt_degC > 25 && m_reading_degC < (m_setPt_degC + m_toleranceLL_degC));
            }

            public bool GetCommFault()
            {
                return (m_commFault);
            }

            public bool GetStabilizing()
            {
                return (m_stabilizing);
            }

            public int GetOutOfToleranceCountUL()
            {
                return (m_outOfToleranceCountUL);
            }

            public int GetOutOfToleranceCountLL()
            {
                return (m_outOfToleranceCountLL);
            }


            /// <summary>
            /// Replaces every received value in one call and raises this descriptor's own packet
            /// count; toleranceUL and toleranceLL must already be offsets from setPt, as
            /// SetValuesDataStore passes them. Name, kind, control flag and set-point
            /// configurability are left unchanged.
            /// </summary>
            public void SetValues(int setPt, int reading, int SPdefault, int calOffset, int toleranceUL, int toleranceLL,
                int setPtRangeUL, int setPtRangeLL, bool commFault, bool stabilizing, int outOfToleranceCountUL,
                int outOfToleranceCountLL)
            {
                m_dataPacketCount++;
                m_setPt_degC = setPt;
                m_reading_degC = reading;
                m_setPtDefault_degC = SPdefault;
                m_calOffset_degC = calOffset;
                m_toleranceUL_degC = toleranceUL; //this is relative to set point
                m_toleranceLL_degC = toleranceLL; //this is relative to set point
                m_setPtRangeUL_degC = setPtRangeUL;
                m_setPtRangeLL_degC = setPtRangeLL;
                m_commFault = commFault;
                m_stabilizing = stabilizing;
                m_outOfToleranceCountUL = outOfToleranceCountUL;
                m_outOfToleranceCountLL = outOfToleranceCountLL;
            }
        }

        /// <summary>
        /// Changes only the reading and raises the outer counter, leaving the descriptor's own
        /// packet count alone; the simulator moves readings through this method.
        /// </summary>
        public void SetReading_degC(ThermalDeviceDescriptor_t whichDesc, int reading)
        {
            whichDesc.m_reading_degC = reading;
            m_dataPacketCount = m_dataPacketCount + 1;
        }

        /// <summary>
        /// Routes one data-store packet to its descriptor. The device number is cast to the
        /// data-store enum; a value with no matching case updates no descriptor, yet the counter at
        /// the end is still raised.
        /// </summary>
        public void SetValuesDataStore(EZPDatastore.ThermalDevice data)
        {
            EZPDatastore.ThermalDevices whichDev = (EZPDatastore.ThermalDevices)data.whichDevice;
            switch (whichDev)
            {
                case EZPDatastore.ThermalDevices.BuildJet:
                    // The packet carries tolerance limits as absolute temperatures, so subtracting
                    // the set point gives the offsets the descriptor expects. Example: set point
                    // 70 with an upper limit of 73 and a lower limit of 67 becomes +3 and -3.
                    // Every case repeats this conversion.
                    BuildJet.SetValues(data.setPt_degC, data.reading_degC, data.setptDefault_degC, data.calOffset_degC,
                        (data.toleranceUL_degC - data.setPt_degC), (data.toleranceLL_degC - data.setPt_degC), data.rangeUL_degC, data.rangeLL_degC,
                        data.commFault, data.stabilizing, data.outOfToleranceCountUL, data.outOfToleranceCountLL);
                    break;
                case EZPDatastore.ThermalDevices.BuildLine:
                    BuildLine.SetValues(data.setPt_degC, data.reading_degC, data.setptDefault_degC, data.calOffset_degC,
                        (data.toleranceUL_degC - data.setPt_degC), (data.toleranceLL_degC - data.setPt_degC), data.rangeUL_degC, data.rangeLL_degC,
                        data.commFault, data.stabilizing, data.outOfToleranceCountUL, data.outOfToleranceCountLL);
                    break;
                case EZPDatastore.ThermalDevices.SupportJet:
                    SupportJet.SetValues(data.setPt_degC, data.reading_degC, data.setptDefault_degC, data.calOffset_degC,
                        (data.toleranceUL_degC - data.setPt_degC), (data.toleranceLL_degC - data.setPt_degC), data.rangeUL_degC, data.rangeLL_degC,
                        data.commFault, data.stabilizing, data.outOfToleranceCountUL, data.outOfToleranceCountLL);
                    break;
                case EZPDatastore.ThermalDevices.SupportLine:
                    SupportLine.SetValues(data.setPt_degC, data.reading_degC, data.setptDefault_degC, data.calOffset_degC,
                        (data.toleranceUL_degC - data.setPt_degC), (data.toleranceLL_degC - data.setPt_degC), data.rangeUL_degC, data.rangeLL_degC,
                        data.commFault, data.stabilizing, data.outOfToleranceCountUL, data.outOfToleranceCountLL);
                    break;
                case EZPDatastore.ThermalDevices.MaterialTanks:
                    // A packet for the shared tank heater switches the combined checks to
                    // MaterialTanks, and a BuildTank or SupportTank packet switches them back, so
                    // the mode follows the last tank packet received.
                    m_isSingleHeaterForAllTanks = true;
                    MaterialTanks.SetValues(data.setPt_degC, data.reading_degC, data.setptDefault_degC, data.calOffset_degC,
                        (data.toleranceUL_degC - data.setPt_degC), (data.toleranceLL_degC - data.setPt_degC), data.rangeUL_degC, data.rangeLL_degC,
                        data.commFault, data.stabilizing, data.outOfToleranceCountUL, data.outOfToleranceCountLL);
                    break;
                case EZPDatastore.ThermalDevices.BuildTank:
                    m_isSingleHeaterForAllTanks = false;
                    BuildTank.SetValues(data.setPt_degC, data.reading_degC, data.setptDefault_degC, data.calOffset_degC,
                        (data.toleranceUL_degC - data.setPt_degC), (data.toleranceLL_degC - data.setPt_degC), data.rangeUL_degC, data.rangeLL_degC,
                        data.commFault, data.stabilizing, data.outOfToleranceCountUL, data.outOfToleranceCountLL);
                    break;
                case EZPDatastore.ThermalDevices.SupportTank:
                    m_isSingleHeaterForAllTanks = false;
                    SupportTank.SetValues(data.setPt_degC, data.reading_degC, data.setptDefault_degC, data.calOffset_degC,
                        (data.toleranceUL_degC - data.setPt_degC), (data.toleranceLL_degC - data.setPt_degC), data.rangeUL_degC, data.rangeLL_degC,
                        data.commFault, data.stabilizing, data.outOfToleranceCountUL, data.outOfToleranceCountLL);
                    break;
                case EZPDatastore.ThermalDevices.Chamber:
                    Chamber.SetValues(data.setPt_degC, data.reading_degC, data.setptDefault_degC, data.calOffset_degC,
                        (data.toleranceUL_degC - data.setPt_degC), (data.toleranceLL_degC - data.setPt_degC), data.rangeUL_degC, data.rangeLL_degC,
                        data.commFault, data.stabilizing, data.outOfToleranceCountUL, data.outOfToleranceCountLL);
                    break;
            }

            // Raised once per packet whichever device it named, so pollers treat any packet as new
            // data.
            m_dataPacketCount = m_dataPacketCount + 1;
        }

        /// <summary>
        /// True when any device in use has a comm fault or is out of tolerance while not
        /// stabilizing. Tank descriptors count only for the current heater mode, so values left on
        /// the unused tank descriptors are ignored. Chamber's tolerance term stays false while its
        /// control flag is false.
        /// </summary>
        public bool GetAnyThermalFaultActive()
        {
            bool faultActive = false;
            if (BuildJet.m_commFault
                || SupportJet.m_commFault
                || BuildLine.m_commFault
                || SupportLine.m_commFault
                || (MaterialTanks.m_commFault && IsSingleHeaterForAllTanks)
                || (BuildTank.m_commFault && !IsSingleHeaterForAllTanks)
                || (SupportTank.m_commFault && !IsSingleHeaterForAllTanks)
                || Chamber.m_commFault
                || (BuildJet.GetOutOfTolerance() && !BuildJet.GetStabilizing())
                || (SupportJet.GetOutOfTolerance() && !SupportJet.GetStabilizing())
                || (BuildLine.GetOutOfTolerance() && !BuildLine.GetStabilizing())
                || (SupportLine.GetOutOfTolerance() && !SupportLine.GetStabilizing())
                || (MaterialTanks.GetOutOfTolerance() && !MaterialTanks.GetStabilizing() && IsSingleHeaterForAllTanks)
                || (BuildTank.GetOutOfTolerance() && !BuildTank.GetStabilizing() && !IsSingleHeaterForAllTanks)
                || (SupportTank.GetOutOfTolerance() && !SupportTank.GetStabilizing() && !IsSingleHeaterForAllTanks)
                || Chamber.GetOutOfTolerance() && !Chamber.GetStabilizing())
            {
                faultActive = true;
            }

            return (faultActive);
        }


        //-----------------------------------------------------------------------------
        public bool GetAnyThermalCautionActive()
        {
            // A caution means a device in use is still stabilizing and its reading is outside the
            // band, with the same tank selection as the fault check. Example: BuildJet with set
            // point 70, offsets +3 and -3, stabilizing, reading 60 gives a caution; once it stops
            // stabilizing, the same reading counts for the fault check instead.
            bool cautionActive = false;
            if ((BuildJet.m_stabilizing && BuildJet.GetOutOfRange())
                || (SupportJet.m_stabilizing && SupportJet.GetOutOfRange())
                || (BuildLine.m_stabilizing && BuildLine.GetOutOfRange())
                || (SupportLine.m_stabilizing && SupportLine.GetOutOfRange())
                || (MaterialTanks.m_stabilizing && MaterialTanks.GetOutOfRange() && IsSingleHeaterForAllTanks)
                || (BuildTank.m_stabilizing && BuildTank.GetOutOfRange() && !IsSingleHeaterForAllTanks)
                || (SupportTank.m_stabilizing && SupportTank.GetOutOfRange() && !IsSingleHeaterForAllTanks)
                || (Chamber.m_stabilizing && Chamber.GetOutOfRange()))
            {
                cautionActive = true;
            }

            return (cautionActive);
        }

        //-----------------------------------------------------------------------------
        public bool GetAnyThermalStabilizing()
        {
            // True if any device in use is stabilizing; the tank descriptors are picked by the
            // heater mode as in the other combined checks.
            bool stabilizing = false;
            if (BuildJet.m_stabilizing)
            {
                stabilizing = true;
            }

            if (SupportJet.m_stabilizing)
            {
                stabilizing = true;
            }

            if (BuildLine.m_stabilizing)
            {
                stabilizing = true;
            }

            if (SupportLine.m_stabilizing)
            {
                stabilizing = true;
            }

            if (MaterialTanks.m_stabilizing && IsSingleHeaterForAllTanks)
            {
                stabilizing = true;
            }

            if (BuildTank.m_stabilizing && !IsSingleHeaterForAllTanks)
            {
                stabilizing = true;
            }

            if (SupportTank.m_stabilizing && !IsSingleHeaterForAllTanks)
            {
                stabilizing = true;
            }

            if (Chamber.m_stabilizing)
            {
                stabilizing = true;
            }

            return (stabilizing);
        }


        //-----------------------------------------------------------------------------
        public ThermalStatus_t GetAnyThermalStatus()
        {
            // Checks run in priority order and the first match wins: comm fault, over tolerance,
            // under tolerance, stabilizing, out of range, then OK. Example: BuildJet over
            // tolerance and SupportLine with a comm fault gives ThermalFaultComm. Over and under
            // ignore the control flag, so Chamber can yield ThermalFaultOver or ThermalFaultUnder
            // here while GetAnyThermalFaultActive skips its tolerance.
            ThermalStatus_t thermalStatus;
            if (BuildJet.m_commFault
                || SupportJet.m_commFault
                || BuildLine.m_commFault
                || SupportLine.m_commFault
                || (MaterialTanks.m_commFault && IsSingleHeaterForAllTanks)
                || (BuildTank.m_commFault && !IsSingleHeaterForAllTanks)
                || (SupportTank.m_commFault && !IsSingleHeaterForAllTanks)
                || Chamber.m_commFault)
            {
                thermalStatus = ThermalStatus_t.ThermalFaultComm;
            }
            else if (BuildJet.GetOverTolerance() && !BuildJet.GetStabilizing()
                                                 || (BuildLine.GetOverTolerance() && !BuildLine.GetStabilizing())
                                                 || (SupportJet.GetOverTolerance() && !SupportJet.GetStabilizing())
                                                 || (SupportLine.GetOverTolerance() && !SupportLine.GetStabilizing())
                                                 || (MaterialTanks.GetOverTolerance() && !MaterialTanks.GetStabilizing() &&
                                                     IsSingleHeaterForAllTanks)
                                                 || (BuildTank.GetOverTolerance() && !BuildTank.GetStabilizing() &&
                                                     !IsSingleHeaterForAllTanks)
                                                 || (SupportTank.GetOverTolerance() && !SupportTank.GetStabilizing() &&
                                                     !IsSingleHeaterForAllTanks)
                                                 || (Chamber.GetOverTolerance() &&
                                                     !Chamber.GetStabilizing()))
            {
                thermalStatus = ThermalStatus_t.ThermalFaultOver;
            }
            else if (BuildJet.GetUnderTolerance() && !BuildJet.GetStabilizing()
                                                  || (BuildLine.GetUnderTolerance() && !BuildLine.GetStabilizing())
                                                  || (SupportJet.GetUnderTolerance() && !SupportJet.GetStabilizing())
                                                  || (SupportLine.GetUnderTolerance() && !SupportLine.GetStabilizing())
                                                  || (MaterialTanks.GetUnderTolerance() && !MaterialTanks.GetStabilizing() &&
                                                      IsSingleHeaterForAllTanks)
                                                  || (BuildTank.GetUnderTolerance() && !BuildTank.GetStabilizing() &&
                                                      !IsSingleHeaterForAllTanks)
                                                  || (SupportTank.GetUnderTolerance() && !SupportTank.GetStabilizing() &&
                                                      !IsSingleHeaterForAllTanks)
                                                  || (Chamber.GetUnderTolerance() &&
                                                      !Chamber.GetStabilizing()))
            {
                thermalStatus = ThermalStatus_t.ThermalFaultUnder;
            }
            else if (BuildJet.GetStabilizing()
                     || (BuildLine.GetStabilizing())
                     || (SupportJet.GetStabilizing())
                     || (SupportLine.GetStabilizing())
                     || (MaterialTanks.GetStabilizing() && IsSingleHeaterForAllTanks)
                     || (BuildTank.GetStabilizing() && !IsSingleHeaterForAllTanks)
                     || (SupportTank.GetStabilizing() && !IsSingleHeaterForAllTanks)
                     || (Chamber.GetStabilizing()))
            {
                thermalStatus = ThermalStatus_t.ThermalStabilizing;
            }
            else if (BuildJet.GetOutOfRange()
                     || SupportJet.GetOutOfRange()
                     || BuildLine.GetOutOfRange()
                     || SupportLine.GetOutOfRange()
                     || (MaterialTanks.GetOutOfRange() && IsSingleHeaterForAllTanks)
                     || (BuildTank.GetOutOfRange() && !IsSingleHeaterForAllTanks)
                     || (SupportTank.GetOutOfRange() && !IsSingleHeaterForAllTanks)
                     || (Chamber.GetOutOfRange()))
            {
                // Reached only when no device in use is stabilizing, over or under tolerance, so
                // the reading outside the band belongs to a device whose set point is 25 or less.
                thermalStatus = ThermalStatus_t.ThermalOutOfRange;
            }
            else
            {
                thermalStatus = ThermalStatus_t.ThermalDeviceOK;
            }
            return (thermalStatus);
        }
        #endregion

        #region Thermal device simulator operations

        /// <summary>
        /// Simulation switch; each _sim method checks it and throws when it is off.
        /// </summary>
        private bool m_simMode;
        /// <summary>
        /// One tick counter per simulated device, indexed 0 to 5 by ThermalSimUpdate_sim; BuildTank
        /// and SupportTank have no slot and are not simulated.
        /// </summary>
        private int[] m_thermalSimTickCount_sim = new int[6];

        public void SetSimMode(bool mode)
        {
            m_simMode = mode;
        }

        /// <summary>
        /// Sets the flag directly and raises the outer counter so the change shows on the next
        /// poll.
        /// </summary>
        public void SetCommFault_sim(ThermalDeviceDescriptor_t whichDesc, bool commFault)
        {
            if (m_simMode)
            {
                whichDesc.m_commFault = commFault;
                m_dataPacketCount = m_dataPacketCount + 1;
            }
            else
            {
                throw new Exception("SetCommFault_sim(), not in simulation mode.");
            }
        }

        public void ResetSetPoint_degC_sim(ThermalDeviceDescriptor_t whichDesc)
        {
            if (m_simMode)
            {
                // The set point returns to the default from the last SetValues call, which is 0 if
                // none has arrived.
                whichDesc.m_setPt_degC = whichDesc.GetSetPtDefault_degC();
                m_dataPacketCount = m_dataPacketCount + 1;
            }
            else
            {
                throw new Exception("ResetSetPoint_degC_sim(), not in simulation mode.");
            }
        }

        //-----------------------------------------------------------------------------
        public void SetSetPoint_degC_sim(ThermalDeviceDescriptor_t whichDesc, int setPt)
        {
            if (m_simMode)
            {
                // The value is stored as given; the range limits and the configurable flag are not
                // consulted here.
                whichDesc.m_setPt_degC = setPt;
                m_dataPacketCount = m_dataPacketCount + 1;
            }
            else
            {
                throw new Exception("SetSetPoint_degC_sim(), not in simulation mode.");
            }
        }

        public void ThermalSimUpdate_sim()
        {
            if (m_simMode)
            {
                // Each call advances all six counters once. ticksPerDeg sets how many calls move a
                // reading one degree: 8 for the jets, 15 for the lines and 25 for the tanks and
                // chamber.
                DoThermalSimUpdate_sim(BuildJet,
                    0, 8);
                DoThermalSimUpdate_sim(BuildLine,
                    1, 15);
                DoThermalSimUpdate_sim(SupportJet,
                    2, 8);
                DoThermalSimUpdate_sim(SupportLine,
                    3, 15);
                DoThermalSimUpdate_sim(MaterialTanks,
                    4, 25);
                DoThermalSimUpdate_sim(Chamber,
                    5, 25);
            }
            else
            {
                throw new Exception("ThermalSimUpdate_sim(), not in simulation mode.");
            }
        }

        //-----------------------------------------------------------------------------
        private void DoThermalSimUpdate_sim(ThermalDeviceDescriptor_t device, int countIndex, int ticksPerDeg)
        {
            // Moves the reading one degree toward the set point every ticksPerDeg calls, then
            // recomputes stabilizing from the band. Example: BuildJet at 60 with set point 70 and
            // ticksPerDeg 8 reaches 61 on the 8th call and 70 after 80 calls.
            if (m_simMode)
            {
                // The pre-increment makes the first step happen on the ticksPerDeg-th call, and
                // resetting to 0 starts the next count.
                if (++m_thermalSimTickCount_sim[countIndex] >= ticksPerDeg)
                {
                    m_thermalSimTickCount_sim[countIndex] = 0;
                    int reading = device.GetReading_degC();
                    int setPt = device.GetSetPt_degC();
                    // When the reading equals the set point, SetReading_degC is not called, so the
                    // outer counter is not raised even if the stabilizing flag below changes.
                    if (reading < setPt)
                    {
                        reading++;
                        SetReading_degC(device, reading);
                    }
                    else if (reading > setPt)
                    {
                        reading--;
                        SetReading_degC(device, reading);
                    }

                    // Re-read after the step so stabilizing reflects the new reading. With zero
                    // offsets, as before any SetValues call, stabilizing clears only when the
                    // reading equals the set point.
                    reading = device.GetReading_degC();
                    // Stabilizing is true while the reading is outside the band.
                    // Example: set point 70 with offsets -3 and +3 sets it below 67 or above 73 and
                    // clears it from 67 to 73.
                    device.m_stabilizing = reading < setPt + device.GetToleranceLL_degC() ||
                                           reading > setPt + device.GetToleranceUL_degC();
                }
            }
            else
            {
                throw new Exception("DoThermalSimUpdate_sim(), not in simulation mode.");
            }
        }
        #endregion
    }
}
