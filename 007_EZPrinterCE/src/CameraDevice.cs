using System;

namespace EZPrinterCE
{
    /// <summary>
    /// Abstraction of the camera (plate scanning), from the controller's server status
    /// </summary>
    public class CameraDevice
    {
        private string m_name;
        private CameraDeviceState_t m_cameraState;
        private uint m_dataPacketCount;
        private bool m_simMode;

        public enum CameraDeviceState_t
        {
            CameraDeviceUninitialized,
            CameraDeviceOK,
            CameraDeviceScanning,
            CameraDeviceFault,
            CameraDeviceImageFault,
            CameraDeviceFocusFault,
            CameraDeviceImageFocusFault,
            CameraDeviceLensDusty,
            CameraDeviceLensDirty,
            CameraDeviceOffsetCalFault
        };

        public enum LightKinds_t
        {
            LightsFull,
            LightsSide,
            LightsChamber
        };

        /// <summary>
        /// sent as the value of the camera lighting command
        /// </summary>
        public enum LightState_t
        {
            LightOff,
            LightOn,
            LightToggle
        };

        /// <summary>
        /// construction
        /// </summary>
        /// <param name="name"></param>
        public CameraDevice(string name)
        {
            m_name = name;
        }

        /// <summary>
        /// returns the camera device state
        /// </summary>
        /// <returns></returns>
        public CameraDeviceState_t GetCameraState()
        {
            return m_cameraState;
        }

        /// <summary>
        /// true while the camera scans
        /// </summary>
        /// <returns></returns>
        public bool GetCameraInUse()
        {
            return (m_cameraState == CameraDeviceState_t.CameraDeviceScanning);
        }

        /// <summary>
        /// faults that stop the camera from scanning a plate
        /// </summary>
        /// <returns></returns>
        public bool GetCameraFaultActive()
        {
            return ((m_cameraState == CameraDeviceState_t.CameraDeviceFault) ||
                (m_cameraState == CameraDeviceState_t.CameraDeviceImageFault) ||
                (m_cameraState == CameraDeviceState_t.CameraDeviceFocusFault) ||
                (m_cameraState == CameraDeviceState_t.CameraDeviceImageFocusFault) ||
                (m_cameraState == CameraDeviceState_t.CameraDeviceLensDirty));
        }

        /// <summary>
        /// high level assessment of the camera for a job; a dusty lens and a failed offset
        /// calibration are advisories only
        /// </summary>
        /// <returns></returns>
        public bool GetCameraReady()
        {
            return ((m_cameraState == CameraDeviceState_t.CameraDeviceOK) ||
                (m_cameraState == CameraDeviceState_t.CameraDeviceLensDusty) ||
                (m_cameraState == CameraDeviceState_t.CameraDeviceOffsetCalFault));
        }

        /// <summary>
        /// returns the current data packet state and
        /// sets the variable to the parameter to that indicator.
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public bool GetDirtyData(ref uint count)
        {
            if (count == m_dataPacketCount)
            {
                return false;
            }
            else
            {
                count = m_dataPacketCount;
                return true;
            }
        }

        /// <summary>
        /// forcibly fakes a dirty indicator
        /// </summary>
        public void ForceDirtyData()
        {
            m_dataPacketCount++;
        }

        /// <summary>
        /// fills the camera variables from the datastore update
        /// </summary>
        /// <param name="data"></param>
        public void SetValuesDataStore(EZPDatastore.ServerStatus data)
        {
            switch ((EZPDatastore.CameraState_t)data.m_cameraState)
            {
                default:
                case EZPDatastore.CameraState_t.CameraUnknown:
                    m_cameraState = CameraDeviceState_t.CameraDeviceUninitialized;
                    break;

                case EZPDatastore.CameraState_t.CameraOK:
                    m_cameraState = CameraDeviceState_t.CameraDeviceOK;
                    // The camera works, but its offsets are not calibrated.
                    if ((EZPDatastore.CameraOffsetCalState_t)data.m_cameraOffsetCalState == EZPDatastore.CameraOffsetCalState_t.CameraOffsetCalFault)
                        m_cameraState = CameraDeviceState_t.CameraDeviceOffsetCalFault;
                    break;

                case EZPDatastore.CameraState_t.CameraScanning:
                    m_cameraState = CameraDeviceState_t.CameraDeviceScanning;
                    break;

                case EZPDatastore.CameraState_t.CameraFault:
                    m_cameraState = CameraDeviceState_t.CameraDeviceFault;
                    break;

                case EZPDatastore.CameraState_t.CameraImageFaulted:
                    m_cameraState = CameraDeviceState_t.CameraDeviceImageFault;
                    break;

                case EZPDatastore.CameraState_t.CameraFocusFaulted:
                    m_cameraState = CameraDeviceState_t.CameraDeviceFocusFault;
                    break;

                case EZPDatastore.CameraState_t.CameraImageFocusFault:
                    m_cameraState = CameraDeviceState_t.CameraDeviceImageFocusFault;
                    break;

                case EZPDatastore.CameraState_t.CameraDustyLens:
                    m_cameraState = CameraDeviceState_t.CameraDeviceLensDusty;
                    break;

                case EZPDatastore.CameraState_t.CameraDirtyLens:
                    m_cameraState = CameraDeviceState_t.CameraDeviceLensDirty;
                    break;
            }

            m_dataPacketCount++;
        }

        /// <summary>
        /// manages simulation mode variables and behaviors
        /// </summary>
        /// <param name="mode"></param>
        public void SetSimMode(bool mode)
        {
            m_simMode = mode;
            if (m_simMode == true)
            {
                m_cameraState = CameraDeviceState_t.CameraDeviceOK;
                m_dataPacketCount++;
            }
        }

        /// <summary>
        /// (simulation call)
        /// </summary>
        /// <param name="state"></param>
        public void SetCameraState_sim(CameraDeviceState_t state)
        {
            m_cameraState = state;
            m_dataPacketCount++;
        }
    }
}
