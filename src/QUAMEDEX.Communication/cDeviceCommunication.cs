/*
 * Wraps a native USB DLL to find units on a packet link and to read and write their flash.
 * Discovery turns on sniffer mode, broadcasts an InfoDump request, waits, collects serial numbers
 * from the replies and turns sniffer mode off again. Flash reads and writes send packets addressed
 * by the serial and address bytes held in cGlobalVariables. Native calls return a status byte:
 * callers treat 255 as success and pass other values to CheckDeviceCommunication, which throws for
 * listed codes. Shared counters in cGlobalVariables advance across calls, so repeated reads append
 * after earlier data and repeated writes continue through the ZoneIntensity table.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Threading;

using QUAMEDEX.Common;

namespace QUAMEDEX.Communication
{
    /// <summary>
    ///Class file to read from and to device
    /// </summary>
    public class cDeviceCommunication
    {
        /// <summary>
        /// Each imported function returns a status byte, and this class reads 255 as success. The
        /// exception is USB_DLL_GetDllVersion, whose byte is returned to the caller unchecked.
        /// </summary>
        [DllImport("QSG_PC_App_DLL.dll")]
        private static extern byte USB_DLL_GetDllVersion();

        [DllImport("QSG_PC_App_DLL.dll")]
        private static extern byte USB_DLL_TestConnection(ref int sSerial);

        [DllImport("QSG_PC_App_DLL.dll")]
        private static extern byte USB_DLL_ActivateLinkSnifferMode();

        /// <summary>
        /// csize carries the packet length; callers pass Convert.ToChar of the array length, which
        /// is 8, 14 or 78 here.
        /// </summary>
        [DllImport("QSG_PC_App_DLL.dll")]
        private static extern byte USB_DLL_TransmitQsPacket([MarshalAs(UnmanagedType.LPArray)]byte[] copyFromHere, char csize);

        /// <summary>
        /// Every caller here supplies a 128-byte array and reuses it on each pass of its receive
        /// loop.
        /// </summary>
        [DllImport("QSG_PC_App_DLL.dll")]
        private static extern byte USB_DLL_ReceiveQsPacket([MarshalAs(UnmanagedType.LPArray)]byte[] placeToStorePacket);

        [DllImport("QSG_PC_App_DLL.dll")]
        private static extern byte USB_DLL_DeactivateLinkSnifferMode();

        /// <summary>
        /// Milliseconds GetDMXDevices waits after the InfoDump broadcast before it starts reading
        /// replies.
        /// </summary>
        private const int iGetDevicesDelay = 2000;
        /// <summary>
        /// Milliseconds waited after a flash read request before GetData reads replies, and after a
        /// flash write before SetFlashBytes returns.
        /// </summary>
        private const int iGetDataDelay = 250;

        /// <summary>
        /// Result of the last discovery. It starts as 100 null entries, and GetDMXDevices returns
        /// it unchanged when ReadQSDevices returns false.
        /// </summary>
        private string[] strDeviceSlNo = new string[100];
        /// <summary>
        /// Set by SetFlashBytes and read by WriteFlashBytes, which needs ProjectDetails and
        /// ZoneIntensity tables in it.
        /// </summary>
        private DataSet dsCommTrns;

        /// <summary>
        /// Last status returned by activating or deactivating sniffer mode.
        /// </summary>
        private byte bytLnikSnifferInfo;

        /// <summary>
        /// CheckDeviceConnectivity writes it as lowercase hex without padding, so 0x12AB34 gives
        /// 12ab34. GetDMXinLink overwrites it with each reply's serial as eight uppercase digits.
        /// </summary>
        private string strSerialNumber;

        /// <summary>
        /// The DLL fills iSerialNumber through the reference. The raw status goes back to the
        /// caller without being checked here, and any exception is wrapped as QSDMXER011.
        /// </summary>
        public byte CheckDeviceConnectivity(ref int iSerialNumber)
        {
            try
            {
                byte bytResult;
                bytResult = USB_DLL_TestConnection(ref iSerialNumber);
                strSerialNumber = iSerialNumber.ToString("x");
                return bytResult;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER011", ex);
            }

        }

        public byte GetDLLVersion()
        {
            try
            {
                return USB_DLL_GetDllVersion();
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER012", ex);
            }
        }

        /// <summary>
        /// A status other than 255 goes through CheckDeviceCommunication first. That call throws
        /// for listed codes, so a non-255 value that reaches the caller is one it did not list.
        /// </summary>
        public byte ActivateLinkSniffer()
        {
            try
            {
                bytLnikSnifferInfo = USB_DLL_ActivateLinkSnifferMode();

                if (bytLnikSnifferInfo != 255)
                {
                    CheckDeviceCommunication(bytLnikSnifferInfo, "ActivateLinkSniffer");
                }

                cWriteLog.WriteErrorLog("ActivateLinkSniffer", bytLnikSnifferInfo.ToString());
                return bytLnikSnifferInfo;
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER013", ex);
            }
        }

        /// <summary>
        /// Passes the same tag as ActivateLinkSniffer, so a 0x03 status raises QSCOMERR03. Because
        /// only Exception is caught, that exception reaches the caller wrapped in QSDMXER014.
        /// </summary>
        public byte DeActivtLinkSniffer()
        {
            try
            {
                bytLnikSnifferInfo = USB_DLL_DeactivateLinkSnifferMode();

                if (bytLnikSnifferInfo != 255)
                {
                    CheckDeviceCommunication(bytLnikSnifferInfo, "ActivateLinkSniffer");
                }

                cWriteLog.WriteErrorLog("DeActivtLinkSniffer", bytLnikSnifferInfo.ToString());
                return bytLnikSnifferInfo;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER014", ex);
            }
        }

        /// <summary>
        /// Steps run in a fixed order: sniffer on, broadcast, a 2 second wait, collect replies,
        /// sniffer off. Sniffer mode is turned off only when no earlier step throws. The returned
        /// array keeps null slots after the last serial found.
        /// </summary>
        public string[] GetDMXDevices()
        {
            try
            {
                ActivateLinkSniffer();
              
                if (ReadQSDevices())
                {
                    Thread.Sleep(iGetDevicesDelay);
                    strDeviceSlNo = GetDMXinLink();
                }

                DeActivtLinkSniffer();
                return strDeviceSlNo;
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER015", ex);
            }
            finally
            {
                // Runs a full collection after every discovery attempt, whether it succeeded or
                // threw.
                GC.Collect();
            }
        }

        /// <summary>
        /// Returns true on status 255 and throws for listed error codes. Any other status returns
        /// false.
        /// </summary>
        public bool ReadQSDevices()
        {
            try
            {
                byte[] bytRead = new byte[8];

                bytRead[0] = 0x00; //SrcAddress
                bytRead[1] = 0xFF; //ScrSN
                bytRead[2] = 0xFF;
                bytRead[3] = 0xFF;
                bytRead[4] = 0xFF; //ScrSN
                bytRead[5] = 0xFF; //DestAddress
                bytRead[6] = 0x01; //Info 
                bytRead[7] = 0x1B; //InfoDump

                cWriteLog.WriteErrorLog("InfoDump Request", GetStringdata(bytRead));
                byte bytResult = USB_DLL_TransmitQsPacket(bytRead, Convert.ToChar(bytRead.Length));

                if (bytResult == 255)
                    return true;
                else
                {
                    CheckDeviceCommunication(bytResult, "TransmitQSPacket");
                    return false;
                }
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER016", ex);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Formats a buffer for the log calls in this class. The whole array is formatted, so a
        /// 128-byte receive buffer logs all 128 bytes however much the latest packet filled.
        /// </summary>
        private string GetStringdata(byte[] bytArr)
        {
            cConvertion objConvert = new cConvertion();

            string strHexBytes = string.Empty;

            foreach (byte b in bytArr)
            {
                // Each byte is logged as base-16 text followed by a space.
                strHexBytes = strHexBytes + objConvert.DecimalToBase(b, 16) + " ";
            }

            return strHexBytes;
        }

        /// <summary>
        /// Collects the serial numbers of DMX units that answered the InfoDump broadcast, one per
        /// received packet. The array starts with 10 entries and grows by 10 when full, and a slot
        /// is filled only when the label and type bytes match. Unused slots stay null.
        /// </summary>
        private string[] GetDMXinLink()
        {
            try
            {
                byte bytResponse = 0xFF;
                byte[] bytArrayInfoPacket = new byte[128];
                int intSerialValue;
                byte bytInfoLbl, bytInfoPacketLenth;

                string[] strDeviceSlNoLocal = new string[10];
                int intArrayCount = 0;

                // Each pass reads one packet, and only status 0xFF keeps the loop going. Status 1
                // ends it quietly. Any other status goes to CheckDeviceCommunication, which throws
                // for listed codes and otherwise lets the loop end.
                while (bytResponse == 0xFF)
                {
                    bytResponse = USB_DLL_ReceiveQsPacket(bytArrayInfoPacket);
                    cWriteLog.WriteErrorLog("InfoDump Response", GetStringdata(bytArrayInfoPacket));

                    int intBytePointer = 0x0000;

                    if (bytResponse == 0xFF)
                    {
                        // The first four bytes are the sender's serial in big-endian order. Bytes
                        // 00 12 AB 34 give 0x0012AB34, which ToString("X") renders as 12AB34 and
                        // padding makes 0012AB34.
                        intSerialValue = (bytArrayInfoPacket[intBytePointer + 0] << 24);
                        intSerialValue = intSerialValue | (bytArrayInfoPacket[intBytePointer + 1] << 16);
                        intSerialValue = intSerialValue | (bytArrayInfoPacket[intBytePointer + 2] << 8);
                        intSerialValue = intSerialValue | (bytArrayInfoPacket[intBytePointer + 3]);

                        // Overwritten for every received packet, including ones that are not
                        // accepted below.
                        strSerialNumber = intSerialValue.ToString("X").PadLeft(8, '0');

                        intBytePointer = intBytePointer + 4;
                        // Offset 4 holds the label and offset 5 a length. A zero length leaves the
                        // loop, so any packets still queued are not read in this call.
                        bytInfoLbl = bytArrayInfoPacket[intBytePointer];
                        bytInfoPacketLenth = bytArrayInfoPacket[intBytePointer + 1];

                        if ((bytInfoPacketLenth == 0) || (intBytePointer >= 128))
                            break;

                        if (bytInfoLbl == 0x21)
                        {
                            // A 0x21 packet is accepted only when packet bytes 12, 13, 18 and 19
                            // hold 01, 1C, 06 and 05. Other 0x21 packets are read and dropped.
                            if ((bytArrayInfoPacket[intBytePointer + 8] == 0x01) &&
                                (bytArrayInfoPacket[intBytePointer + 9] == 0x1C) && (bytArrayInfoPacket[intBytePointer + 14] == 0x06)
                                && (bytArrayInfoPacket[intBytePointer + 15] == 0x05)
                                )
                            {

                                // The array grows by 10 when full, so the 11th accepted serial
                                // resizes it from 10 to 20 entries.
                                if (intArrayCount == strDeviceSlNoLocal.Length)
                                    Array.Resize(ref strDeviceSlNoLocal, intArrayCount + 10);
                                strDeviceSlNoLocal[intArrayCount] = strSerialNumber;
                                intArrayCount++;
                            }
                            intBytePointer = intBytePointer + bytInfoPacketLenth + 2;
                        }

                    }
                    else if (bytResponse != 1)
                    {
                        CheckDeviceCommunication(bytResponse, string.Empty);
                    }
                }

                return strDeviceSlNoLocal;
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {

                throw new cQUAMEDEXException("QSDMXER024", ex);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Sends a 14-byte flash read request to the unit selected in cGlobalVariables.bytSrlNo,
        /// using the address in bytSrcAddr. Byte 13 is the same 0x40 offset that WriteFlashBytes
        /// uses.
        /// </summary>
        public bool ReadFlashBytes()
        {
            try
            {
                byte[] read = new byte[14];

                read[0] = 0x00;
                // bytSrlNo and bytSrcAddr must each hold at least four bytes, or indexing throws
                // and the call fails with QSDMXER025.
                read[1] = cGlobalVariables.bytSrlNo[0];
                read[2] = cGlobalVariables.bytSrlNo[1];
                read[3] = cGlobalVariables.bytSrlNo[2];
                read[4] = cGlobalVariables.bytSrlNo[3];
                read[5] = 0xFE;
                read[6] = 0x01;
                read[7] = 0x01;
                read[8] = 0x06;
                read[9] = cGlobalVariables.bytSrcAddr[0];
                read[10] = cGlobalVariables.bytSrcAddr[1];
                read[11] = cGlobalVariables.bytSrcAddr[2];
                read[12] = cGlobalVariables.bytSrcAddr[3];
                read[13] = 0x40;

                cWriteLog.WriteErrorLog("ReadFlashBytes Request", GetStringdata(read));
                byte bytResult = USB_DLL_TransmitQsPacket(read, Convert.ToChar(read.Length));

                // Returns true on status 255 and throws for listed codes. Any other status returns
                // false, so GetFlashBytes then skips reading.
                if (bytResult == 255)
                    return true;
                else
                {
                    CheckDeviceCommunication(bytResult, "TransmitQSPacket");
                    return false;
                }
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER025", ex);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Sends the request, waits 250 ms, then collects replies. When the request is not sent,
        /// nothing is read and no error is raised.
        /// </summary>
        public void GetFlashBytes()
        {
            try
            {
                if (ReadFlashBytes())
                {
                    Thread.Sleep(iGetDataDelay);
                    GetData();
                }
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Appends data to cGlobalVariables.strDevicesRGB at the shared intArrayCnt, which is never
        /// reset here. Each call continues after earlier data, so the array needs room for 64 more
        /// entries per accepted packet.
        /// </summary>
        private void GetData()
        {
            try
            {
                byte bytResponse = 0xFF;
                int intBytePointer = 0x0000;
                byte bytInfoLbl, bytInfoPacketLenght;
                byte[] bytArrayDataPacket = new byte[128];

                // Same loop rule as discovery: status 0xFF means a packet arrived and reading
                // continues. Any other status ends the loop unless CheckDeviceCommunication
                // throws.
                while (bytResponse == 0xFF)
                {
                    bytResponse = USB_DLL_ReceiveQsPacket(bytArrayDataPacket);
                    cWriteLog.WriteErrorLog("ReadFlashBytes Response", GetStringdata(bytArrayDataPacket));

                    if (bytResponse == 0xFF)
                    {
                        // Each received packet has its label at offset 4. The serial number check
                        // reads the four bytes just before the label.
                        intBytePointer = 0x04;
                        bytInfoLbl = bytArrayDataPacket[intBytePointer];
                        bytInfoPacketLenght = bytArrayDataPacket[intBytePointer + 1];

                        if ((bytInfoPacketLenght == 0) || (intBytePointer >= 128))
                            break;

                        if (bytInfoLbl == 0x21)
                        {
                            // A packet is accepted only if bytes 0 to 3 equal bytSrlNo, bytes 12
                            // and 13 are 01 and 02, and bytes 15 to 18 equal the bytSrcAddr
                            // address sent by ReadFlashBytes.
                            if ((bytArrayDataPacket[intBytePointer - 4] == cGlobalVariables.bytSrlNo[0]) &&
                                (bytArrayDataPacket[intBytePointer - 3] == cGlobalVariables.bytSrlNo[1]) &&
                                (bytArrayDataPacket[intBytePointer - 2] == cGlobalVariables.bytSrlNo[2]) &&
                                (bytArrayDataPacket[intBytePointer - 1] == cGlobalVariables.bytSrlNo[3]) &&
                                (bytArrayDataPacket[intBytePointer + 8] == 0x01) &&
                                (bytArrayDataPacket[intBytePointer + 9] == 0x02) &&
                                (bytArrayDataPacket[intBytePointer + 11] == cGlobalVariables.bytSrcAddr[0]) &&
                                (bytArrayDataPacket[intBytePointer + 12] == cGlobalVariables.bytSrcAddr[1]) &&
                                (bytArrayDataPacket[intBytePointer + 13] == cGlobalVariables.bytSrcAddr[2]) &&
                                (bytArrayDataPacket[intBytePointer + 14] == cGlobalVariables.bytSrcAddr[3])
                                )
                            {

                                // Copies packet bytes 20 to 83, which is 64 values, as decimal
                                // strings; a byte 0xC8 is stored as 200.
                                for (int i = intBytePointer + 16; i <= intBytePointer + 79; i++)

                                {
                                    cGlobalVariables.strDevicesRGB[cGlobalVariables.intArrayCnt] = Convert.ToString(bytArrayDataPacket[i]);
                                    cGlobalVariables.intArrayCnt++;
                                }
                            }

                            // From here on intBytePointer is non-zero, and that is what the
                            // status-1 branch below tests.
                            intBytePointer += (bytInfoPacketLenght + 2);
                        }

                    }
                    else if (bytResponse == 1 && intBytePointer == 0)
                    {
                        // Status 1 before any packet has arrived is reported as code 0x03 for
                        // ReceiveQsPacket, which throws QSCOMERR09. Once a packet has been read,
                        // status 1 just ends the loop.
                        CheckDeviceCommunication(0x03, "ReceiveQsPacket");
                    }
                    else if (bytResponse != 1)
                    {
                        CheckDeviceCommunication(bytResponse, string.Empty);
                    }
                }
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER026", ex);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Each call sends the next 64-value chunk, because the row and column counters live in
        /// cGlobalVariables. The 250 ms wait follows only a packet that was sent.
        /// </summary>
        public void SetFlashBytes(DataSet dsTrans)
        {
            try
            {
                dsCommTrns = dsTrans;

                if (WriteFlashBytes())
                {
                    Thread.Sleep(iGetDataDelay);
                }
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Send data to device
        /// </summary>
        public bool WriteFlashBytes()
        {
            try
            {
                // Header length 14 + 64iteration
                byte[] bytArray = new byte[78];
                byte bytResult;
                // Values are written from index 14, just after the header, filling the 64
                // remaining slots.
                int intArrayCnt = 14;
                int intByteValue;
                cConvertion objConvert = new cConvertion();

                bytArray[0] = 0x00;
                bytArray[1] = cGlobalVariables.bytSrlNo[0];
                bytArray[2] = cGlobalVariables.bytSrlNo[1];
                bytArray[3] = cGlobalVariables.bytSrlNo[2];
                bytArray[4] = cGlobalVariables.bytSrlNo[3];
                bytArray[5] = 0xFE; //DestAddress
                bytArray[6] = 0x01; //Info 
                bytArray[7] = 0x03; //Type-200 WR18
                bytArray[8] = 0x06; //Length
                bytArray[9] = cGlobalVariables.bytSrcAddr[0];
                bytArray[10] = cGlobalVariables.bytSrcAddr[1];
                bytArray[11] = cGlobalVariables.bytSrcAddr[2];
                bytArray[12] = cGlobalVariables.bytSrcAddr[3];
                bytArray[13] = 0x40; //Destination offset
                // Both flags are read from the first ProjectDetails row. If dsCommTrns was never
                // set by SetFlashBytes, this throws and is wrapped as QSDMXER027.
                bool bIsrgb = Convert.ToBoolean(dsCommTrns.Tables["ProjectDetails"].Rows[0]["bIsRGB"]);
                bool bIsDecimal = Convert.ToBoolean(dsCommTrns.Tables["ProjectDetails"].Rows[0]["bIsDecimal"]);

                // Exactly 64 cells, 0x00 to 0x3F, are read whatever the table size. Indexing past
                // the last ZoneIntensity row throws and is wrapped as QSDMXER027.
                for (int i = 0x00; i <= 0x3F; i++)
                {
                    if (string.IsNullOrEmpty(dsCommTrns.Tables["ZoneIntensity"].Rows[cGlobalVariables.intTrnsRowcnt][cGlobalVariables.intTrnsClmCnt].ToString()))
                    {
                        // An empty cell becomes 0 in every mode, rather than being inverted to
                        // 0xFF.
                        intByteValue = 0;
                    }
                    else
                    {
                        // RGB cells are sent as written, parsed as decimal or hex. Other cells are
                        // inverted, so decimal 200 or hex C8 both become 0xFF minus 200, which is
                        // 55.
                        if (bIsrgb && bIsDecimal != false)
                        {
                            intByteValue = Convert.ToInt32(dsCommTrns.Tables["ZoneIntensity"].Rows[cGlobalVariables.intTrnsRowcnt][cGlobalVariables.intTrnsClmCnt].ToString());
                        }
                        else if (bIsrgb && bIsDecimal == false)
                        {
                            intByteValue = objConvert.BaseToDecimal(dsCommTrns.Tables["ZoneIntensity"].Rows[cGlobalVariables.intTrnsRowcnt][cGlobalVariables.intTrnsClmCnt].ToString(), 16);
                        }
                        else if (!bIsrgb && bIsDecimal != false)
                        {
                            intByteValue = 0xFF - Convert.ToInt32(dsCommTrns.Tables["ZoneIntensity"].Rows[cGlobalVariables.intTrnsRowcnt][cGlobalVariables.intTrnsClmCnt].ToString());
                        }
                        else if (!bIsrgb && bIsDecimal == false)
                        {
                            intByteValue = 0xFF - objConvert.BaseToDecimal(dsCommTrns.Tables["ZoneIntensity"].Rows[cGlobalVariables.intTrnsRowcnt][cGlobalVariables.intTrnsClmCnt].ToString(), 16);
                        }
                        else
                        {
                            intByteValue = Convert.ToInt32(dsCommTrns.Tables["ZoneIntensity"].Rows[cGlobalVariables.intTrnsRowcnt][cGlobalVariables.intTrnsClmCnt].ToString());
                        }
                    }

                    // Convert.ToByte throws for results outside 0 to 255; for example, a non-RGB
                    // cell of 300 gives -45. That aborts the packet with QSDMXER027.
                    bytArray[intArrayCnt] = Convert.ToByte(intByteValue);
                    cGlobalVariables.intTrnsClmCnt++;
                    intArrayCnt++;

                    // The column index cycles 1, 2, 3 and then moves to the next row. Starting
                    // from column 1, one packet covers 21 full rows plus the first cell of the
                    // next row.
                    if (cGlobalVariables.intTrnsClmCnt > 3)
                    {
                        cGlobalVariables.intTrnsClmCnt = 0x01;
                        cGlobalVariables.intTrnsRowcnt++;
                    }
                }

                cWriteLog.WriteErrorLog("WriteFlashBytes", GetStringdata(bytArray));
                // The packet length is passed to the native call as a char.
                bytResult = USB_DLL_TransmitQsPacket(bytArray, Convert.ToChar(bytArray.Length));

                if (bytResult == 255)
                    return true;
                else
                {
                    // Any cQUAMEDEXException thrown here is caught below and wrapped in
                    // QSDMXER027, since this method catches only Exception.
                    CheckDeviceCommunication(bytResult, "TransmitQSPacket");
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER027", ex);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Turns a DLL status byte into a cQUAMEDEXException. The meaning of 0x03 depends on which
        /// call produced it. A code that is not listed, or 0x03 with an unknown tag, returns
        /// without throwing, so the caller then goes on to return false or keep looping.
        /// </summary>
        private void CheckDeviceCommunication(byte bytResponse, string strFuntionType)
        {
            try
            {
                switch (bytResponse)
                {
                    case 0x01:
                        throw new cQUAMEDEXException("QSCOMERR01");
                    case 0x02:
                        throw new cQUAMEDEXException("QSCOMERR02");
                    // Tags are compared as exact strings. GetDMXinLink and the last branch of
                    // GetData pass string.Empty, so a 0x03 from them reaches the break and does
                    // not throw.
                    case 0x03:
                        if (strFuntionType == "ActivateLinkSniffer")
                        {
                            throw new cQUAMEDEXException("QSCOMERR03");
                        }
                        else if (strFuntionType == "TransmitQSPacket")
                        {
                            throw new cQUAMEDEXException("QSCOMERR08");
                        }
                        else if (strFuntionType == "ReceiveQsPacket")
                        {
                            throw new cQUAMEDEXException("QSCOMERR09");
                        }
                        break;
                    case 0xC4:
                        throw new cQUAMEDEXException("QSCOMERR04");
                    case 0xC5:
                        throw new cQUAMEDEXException("QSCOMERR05");
                    case 0xC6:
                        throw new cQUAMEDEXException("QSCOMERR06");
                    case 0xC7:
                        throw new cQUAMEDEXException("QSCOMERR07");
                }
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
