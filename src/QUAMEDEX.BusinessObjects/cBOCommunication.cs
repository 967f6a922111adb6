using System;
using System.Data;

using QUAMEDEX.Communication;
using QUAMEDEX.Common;


namespace QUAMEDEX.BusinessObjects
{
    /// <summary>
    /// Business-layer wrapper over cDeviceCommunication. Every method passes cQUAMEDEXException on
    /// unchanged and wraps any other exception in one with code QSDMXER002.
    /// </summary>
    public class cBOCommunication
    {
        /// <summary>
        /// One cDeviceCommunication per instance, so all calls made through this object share it.
        /// </summary>
        cDeviceCommunication objComm = new cDeviceCommunication();

        /// <summary>
        /// To Check the Device connectivity using Mod_Bus
        /// </summary>
        public byte CheckDeviceConnectivity(ref int iSerialNumber)
        {
            try
            {
                // iSerialNumber is passed by ref, so the callee can write a value back to the
                // caller.
                return objComm.CheckDeviceConnectivity(ref iSerialNumber);
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER002", ex);
            }

        }

        /// <summary>
        /// To Get the Version of the DLL for the connected device
        /// </summary>
        public byte GetDLLVersion()
        {
            try
            {
                return objComm.GetDLLVersion();
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER002", ex);
            }

        }

        /// <summary>
        /// To Activate Link Sniffer
        /// </summary>
        public byte ActivateLinkSniffer()
        {
            try
            {
                return objComm.ActivateLinkSniffer();
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER002", ex);
            }

        }


        /// <summary>
        /// To DeActive Link Sniffer
        /// </summary>
        public byte DeActivtLinkSniffer()
        {
            try
            {
                return objComm.DeActivtLinkSniffer();
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER002", ex);
            }

        }

        /// <summary>
        /// To get the Connected  DMX Devices
        /// </summary>
        public string[] GetDMXDevices()
        {
            try
            {
                return objComm.GetDMXDevices();

            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER002", ex);
            }

        }

        /// <summary>
        /// To read Flash bytes of the device
        /// </summary>
        public void ReadFlashBytes()
        {
            try
            {
                // This returns nothing. The bytes are read by cDeviceCommunication, and DataTods
                // later takes them from cGlobalVariables.strDevicesRGB.
                objComm.GetFlashBytes();
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER002", ex);
            }

        }


        /// <summary>
        /// To write the Flash Bytes on the device, based on the user Data provided
        /// </summary>
        /// <param name="dsTrans"></param>
        public void WriteFlashBytes(DataSet dsTrans)
        {
            try
            {
                // The DataSet is handed over as is. This layer does not check it for blank or
                // out-of-range values.
                objComm.SetFlashBytes(dsTrans);
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER002", ex);
            }

        }
        /// <summary>
        /// Fills the zone intensities with the RGB values read from the device
        /// </summary>
        /// <param name="dsComm"></param>
        /// <returns></returns>
        public DataSet DataTods(DataSet dsComm)
        {
            try
            {
                // This does not copy. The caller's DataSet is edited in place, and the same
                // reference is returned.
                int i = 0;
                // Expects ZoneIntensity to have at least 256 rows and
                // cGlobalVariables.strDevicesRGB to hold at least 768 entries. Otherwise the index
                // throws, and the exception is wrapped as QSDMXER002.
                for (int j = 0; j <= 255; j++)
                {
                    for (int k = 1; k <= 3; k++)
                    {
                        // Columns 1 to 3 of a row are filled one after another from a flat array,
                        // so zone j takes entries 3j to 3j+2. For example, zone 2 gets entries 6,
                        // 7 and 8.
                        dsComm.Tables["ZoneIntensity"].Rows[j][k] = cGlobalVariables.strDevicesRGB[i];

                        i++;
                    }
                }

                // The values from the device are stored as RGB decimal, so the project flags are
                // forced to match, whatever the project format was before.
                dsComm.Tables["ProjectDetails"].Rows[0]["bIsRGB"] = true;
                dsComm.Tables["ProjectDetails"].Rows[0]["bIsDecimal"] = true;

                return dsComm;
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER002", ex);
            }

        }
    }
}
