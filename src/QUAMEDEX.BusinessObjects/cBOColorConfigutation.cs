/*
 * Converts, checks and stores the colour table of a project held in a DataSet. The ZoneIntensity
 * table has one row per zone, with three colour components in columns 1 to 3 stored as decimal or
 * hex text, and ProjectDetails row 0 carries the bIsDecimal and bIsRGB flags. Blank tables come
 * from cQUAMEDEX_DB.BuildNew and the defaults from cDAOColorConfiguration. Every number conversion
 * goes through a new cConvertion per call, so the class keeps no state between calls. Most methods
 * pass cQUAMEDEXException on unchanged and wrap other exceptions in one with a method-specific
 * code.
 */
using System;

using QUAMEDEX.Common;
using System.Drawing;
using QUAMEDEX.DataAccessObjects;
using System.Data;
using System.Xml;

namespace QUAMEDEX.BusinessObjects
{
    /// <summary>
    /// Contains the Code and Logic for the Color Configuration
    /// </summary>
    public class cBOColorConfigutation
    {
        /// <summary>
        /// Create a new Project with the default RGB-CMY Valus
        /// </summary>
        /// <returns></returns>
        public DataSet CreateNewFile()
        {
            try
            {
                // The freshly built table is also the baseline that CompareWithActualData measures
                // the current data against, so changes to BuildNew change what counts as edited.
                cQUAMEDEX_DB objDataSet = new cQUAMEDEX_DB();
                return objDataSet.BuildNew();
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // Any failure other than cQUAMEDEXException, for example one raised while building
                // the table, is reported to callers under code QSDMXER001.
                throw new cQUAMEDEXException("QSDMXER001", ex);
            }
        }

        /// <summary>
        /// Converts the Decimal values to Hex based on the values
        /// </summary>
        /// <param name="dsDecimal"></param>
        /// <returns></returns>
        public DataSet DecimalToHex(DataSet dsDecimal)
        {
            try
            {
                // Writing into a copy leaves the caller's DataSet untouched. Rows keep their order
                // in the copy, so the counter k addresses the same row in both sets.
                DataSet dsHex = dsDecimal.Copy();
                cConvertion cConv = new cConvertion();
                string strHEX = string.Empty;
                int iDec = 0;
                int k = 0;
                // Only columns 1 to 3 are converted; column 0 of each row is left as it is.
                foreach (DataRow dr in dsDecimal.Tables["ZoneIntensity"].Rows)
                {
                    for (int i = 1; i < 4; i++)
                    {
                        // Empty cells are skipped, and so is any text containing "x", which is
                        // already treated as hex. Calling this twice therefore leaves those hex
                        // cells as they are, but a hex result without an "x" would be parsed again
                        // on a second call.
                        if (!string.IsNullOrEmpty(dr[i].ToString()) && !dr[i].ToString().Contains("x"))
                        {
                            // int.Parse throws on text that is not a plain decimal integer, and
                            // the catch below reports that as QSDMXER017.
                            iDec = int.Parse(dr[i].ToString());
                            strHEX = cConv.DecimalToBase(iDec, 16);
                            dsHex.Tables["ZoneIntensity"].Rows[k][i] = strHEX;
                        }
                    }

                    k++;
                }

                return dsHex;
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER017", ex);
            }

        }



        /// <summary>
        /// Converts the Hex value to Decimals
        /// </summary>
        /// <param name="dsHex"></param>
        /// <returns></returns>
        public DataSet HexToDec(DataSet dsHex)
        {
            try
            {
                // Unlike DecimalToHex, this method writes into the DataSet it receives and returns
                // that same instance.
                cConvertion cConv = new cConvertion();
                int dec = 0;
                int k = 0;
                foreach (DataRow dr in dsHex.Tables["ZoneIntensity"].Rows)
                {
                    for (int i = 1; i < 4; i++)
                    {
                        // Every non-empty cell in columns 1 to 3 is read as base 16, with no check
                        // for text that is already decimal. A decimal "10" therefore becomes 16.
                        if (!string.IsNullOrEmpty(dr[i].ToString()))
                        {
                            string hex = dr[i].ToString();
                            dec = cConv.BaseToDecimal(hex, 16);
                            // The cell now holds an int instead of the original string, so later
                            // code that calls ToString on it sees decimal digits.
                            dsHex.Tables["ZoneIntensity"].Rows[k][i] = dec;
                        }
                    }

                    k++;
                }
                return dsHex;
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER018", ex);
            }
        }

        /// <summary>
        /// /Function to set the color for the combobox,based on the RGB value
        /// RGB is in Hexadecimal format in string
        /// </summary>
        /// <param name="strColor1"></param>
        /// <param name="strColor2"></param>
        /// <param name="strColor3"></param>
        /// <param name="bIsDecimal"></param>
        /// <param name="bIsRGB"></param>
        /// <returns></returns>
        public Color SetColor(string strColor1, string strColor2, string strColor3, bool bIsDecimal, bool bIsRGB)
        {
            try
            {
                Color col;
                int iC1 = 0;
                int iC2 = 0;
                int iC3 = 0;
                cConvertion cConv = new cConvertion();
                // If any component is missing, the neutral control colour is returned so the
                // combobox shows no colour for an incomplete row.
                if (string.IsNullOrEmpty(strColor1) || string.IsNullOrEmpty(strColor2) || string.IsNullOrEmpty(strColor3))
                {
                    col = Color.FromKnownColor(KnownColor.Control);
                }
                else
                {
                    // Any component containing a minus sign also falls back to the control colour,
                    // which keeps negative text away from the parsing below.
                    if (strColor1.Contains("-") || strColor2.Contains("-") || strColor3.Contains("-"))
                    {
                        col = Color.FromKnownColor(KnownColor.Control);
                    }
                    else
                    {
                        // The two flags pick one of four parsing paths. The decimal paths also
                        // accept text containing "x" and parse all three parts as hex, so a row
                        // may mix formats after a partial conversion.
                        if (bIsDecimal == true && bIsRGB != false)
                        {
                            if (strColor1.Contains("x") || strColor2.Contains("x") || strColor3.Contains("x"))
                            {
                                iC1 = cConv.BaseToDecimal(strColor1, 16);
                                iC2 = cConv.BaseToDecimal(strColor2, 16);
                                iC3 = cConv.BaseToDecimal(strColor3, 16);
                            }
                            else
                            {
                                iC1 = int.Parse(strColor1);
                                iC2 = int.Parse(strColor2);
                                iC3 = int.Parse(strColor3);
                            }
                        }
                        else if (bIsDecimal == false && bIsRGB != false)
                        {

                            iC1 = cConv.BaseToDecimal(strColor1, 16);
                            iC2 = cConv.BaseToDecimal(strColor2, 16);
                            iC3 = cConv.BaseToDecimal(strColor3, 16);

                        }
                        else if (bIsDecimal == true && bIsRGB == false)
                        {
                            // In CMY mode each component is parsed and then passed through
                            // RGBCMYConvertion_Decimal, the same conversion RGBCMYConvert applies
                            // to stored cells, before it is used as a red, green or blue value.
                            if (strColor1.Contains("x") || strColor2.Contains("x") || strColor3.Contains("x"))
                            {
                                iC1 = cConv.RGBCMYConvertion_Decimal(cConv.BaseToDecimal(strColor1, 16));
                                iC2 = cConv.RGBCMYConvertion_Decimal(cConv.BaseToDecimal(strColor2, 16));
                                iC3 = cConv.RGBCMYConvertion_Decimal(cConv.BaseToDecimal(strColor3, 16));
                            }
                            else
                            {
                                iC1 = cConv.RGBCMYConvertion_Decimal(int.Parse(strColor1));
                                iC2 = cConv.RGBCMYConvertion_Decimal(int.Parse(strColor2));
                                iC3 = cConv.RGBCMYConvertion_Decimal(int.Parse(strColor3));
                            }
                        }
                        else if (bIsDecimal == false && bIsRGB == false)
                        {
                            iC1 = cConv.RGBCMYConvertion_Decimal(cConv.BaseToDecimal(strColor1, 16));
                            iC2 = cConv.RGBCMYConvertion_Decimal(cConv.BaseToDecimal(strColor2, 16));
                            iC3 = cConv.RGBCMYConvertion_Decimal(cConv.BaseToDecimal(strColor3, 16));
                        }
                        else
                        {
                            iC1 = 0;
                            iC2 = 0;
                            iC3 = 0;
                        }

                        // Color.FromArgb throws ArgumentException when any component falls outside
                        // 0 to 255. For example, "300" in decimal RGB mode ends up as QSDMXER020
                        // from the catch below.
                        col = Color.FromArgb(iC1, iC2, iC3);
                    }

                }

                return col;
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER020", ex);
            }

        }

        /// <summary>
        /// Function to set the Compliment Color, used to provide the contrast to the label, in the RGB Color Mixer
        /// </summary>
        /// <param name="strColor1"></param>
        /// <param name="strColor2"></param>
        /// <param name="strColor3"></param>
        /// <param name="bIsDecimal"></param>
        /// <param name="bIsRGB"></param>
        /// <returns></returns>
        public Color SetComplimentColor(string strColor1, string strColor2, string strColor3, bool bIsDecimal, bool bIsRGB)
        {
            try
            {
                Color col;
                int iC1 = 0;
                int iC2 = 0;
                int iC3 = 0;
                cConvertion cConv = new cConvertion();
                // An incomplete row gives black here, whereas SetColor gives the control colour,
                // so the label text stays readable on the control-coloured background.
                if (string.IsNullOrEmpty(strColor1) || string.IsNullOrEmpty(strColor2) || string.IsNullOrEmpty(strColor3))
                {
                    col = Color.FromKnownColor(KnownColor.Black);
                }
                else
                {
                    if (strColor1.Contains("-") || strColor2.Contains("-") || strColor3.Contains("-"))
                    {
                        col = Color.FromKnownColor(KnownColor.Control);
                    }
                    else
                    {
                        // In these decimal branches the text goes straight to int.Parse, so a
                        // value containing "x" throws and is reported as QSDMXER021.
                        if (bIsDecimal == true && bIsRGB != false)
                        {
                            iC1 = int.Parse(strColor1);
                            iC2 = int.Parse(strColor2);
                            iC3 = int.Parse(strColor3);

                        }
                        else if (bIsDecimal == false && bIsRGB != false)
                        {

                            iC1 = cConv.BaseToDecimal(strColor1, 16);
                            iC2 = cConv.BaseToDecimal(strColor2, 16);
                            iC3 = cConv.BaseToDecimal(strColor3, 16);

                        }
                        else if (bIsDecimal == true && bIsRGB == false)
                        {
                            iC1 = cConv.RGBCMYConvertion_Decimal(int.Parse(strColor1));
                            iC2 = cConv.RGBCMYConvertion_Decimal(int.Parse(strColor2));
                            iC3 = cConv.RGBCMYConvertion_Decimal(int.Parse(strColor3));
                        }
                        else if (bIsDecimal == false && bIsRGB == false)
                        {
                            iC1 = cConv.RGBCMYConvertion_Decimal(cConv.BaseToDecimal(strColor1, 16));
                            iC2 = cConv.RGBCMYConvertion_Decimal(cConv.BaseToDecimal(strColor2, 16));
                            iC3 = cConv.RGBCMYConvertion_Decimal(cConv.BaseToDecimal(strColor3, 16));
                        }
                        else
                        {
                            iC1 = 0;
                            iC2 = 0;
                            iC3 = 0;
                        }

                        //Default case for the text color
                        if (iC1 == 128 && iC2 == 128 && iC3 == 128)
                        {
                            // Mid grey (128, 128, 128) gets white text as a fixed case, and the
                            // computed contrast colour is used for every other value.
                            col = Color.White;
                        }
                        else
                        {
                            // Each component goes through RGBCMYConvertion_Decimal before
                            // FromArgb. For CMY input that is the second pass, because the
                            // branches above already applied it once.
                            col = Color.FromArgb(cConv.RGBCMYConvertion_Decimal(iC1), cConv.RGBCMYConvertion_Decimal(iC2), cConv.RGBCMYConvertion_Decimal(iC3));
                        }

                    }

                }

                return col;
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;

            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER021", ex);
            }

        }

        /// <summary>
        /// To get the default RGB Color values
        /// </summary>
        /// <returns></returns>
        public DataSet GetDefaultRGBValues()
        {
            try
            {
                DataSet dsNew;
                DataSet dsRGBValues;
                cDAOColorConfiguration objDAO = new cDAOColorConfiguration();
                cQUAMEDEX_DB objDataSet = new cQUAMEDEX_DB();
                // Values read from the defaults source overwrite cells in this blank table. Zones
                // with no default entry keep whatever BuildNew put there.
                dsNew = objDataSet.BuildNew(); //this is used to get the in blank condition, when there is no Default RGB Color are defined in the Defaults file
                dsRGBValues = objDAO.GetDefaultRGBValues();
                // If the defaults hold two rows for the same zone, the later row wins because it
                // is written last.
                foreach (DataRow dr in dsRGBValues.Tables["RGB_DefaultZoneIntensity"].Rows)
                {
                    // The scan is bounded at 256, so a zone number outside 0 to 255 matches no row
                    // and is silently ignored. dsNew must have at least as many rows as the
                    // highest zone number given.
                    for (int i = 0; i < 256; i++)
                    {
                        // Column 0 must hold an integer zone number. Text that is not a number
                        // makes int.Parse throw, and the catch reports it as QSDMXER003.
                        if (i == int.Parse(dr[0].ToString()))
                        {
                            // The components are stored as strings, in whatever format the
                            // defaults source uses. For example, a default row for zone "10" fills
                            // row 10, columns 1 to 3.
                            dsNew.Tables["ZoneIntensity"].Rows[i][1] = dr[1].ToString();
                            dsNew.Tables["ZoneIntensity"].Rows[i][2] = dr[2].ToString();
                            dsNew.Tables["ZoneIntensity"].Rows[i][3] = dr[3].ToString();

                            // Stopping at the first match avoids scanning the rest of the 256
                            // indices once the zone row has been written.
                            break;
                        }
                    }
                }
                return dsNew;
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER003", ex);
            }
        }

        /// <summary>
        /// This is not the controller Output file
        /// This is the file to be saved on the PC
        /// </summary>
        /// <param name="dsData"></param>
        public void SaveData(string FileName, DataSet dsData)
        {

            try
            {
                // WriteSchema embeds the table schema in the file, so OpenFile can rebuild the
                // same tables and column types. Every exception here, including
                // cQUAMEDEXException, is wrapped as QSDMXER005.
                dsData.WriteXml(FileName, XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER005", ex);
            }

        }


        /// <summary>
        /// To Open the Available Files.
        /// </summary>
        public DataSet OpenFile(string sFileName)
        {
            try
            {
                DataSet dsData = new DataSet();
                XmlReaderSettings settings = new XmlReaderSettings();
                // With DTD processing prohibited, a file containing a DOCTYPE makes the reader
                // throw, and the catch reports that as QSDMXER007. A null resolver means no
                // external resource is fetched while reading.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(sFileName, settings))
                {
                    // ReadXml uses the inline schema written by SaveData, so the returned set has
                    // the ZoneIntensity and ProjectDetails tables that the other methods index by
                    // name.
                    dsData.ReadXml(reader);
                }
                return dsData;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER007", ex);
            }

        }

        /// <summary>
        /// To Validate the Decimal value entered in the Input textbox
        /// For both RGB and CMY Color
        /// </summary>
        /// <returns></returns>
        public bool ValidateDecimaltextBox(char cKey)
        {
            try
            {
                // The result is inverted: it is false for digits and backspace and true for every
                // other character, so true means the keystroke is not accepted.
                if ((cKey >= '0' && cKey <= '9') || cKey == '\b')
                    return false;
                else
                    return true;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To Validate the Hex Character Entered By the user
        /// For both RGb and CMY Colors
        /// </summary>
        /// <param name="cKey"></param>
        /// <returns></returns>
        public bool ValidateHextextBox(char cKey)
        {
            try
            {
                // Hex entry also allows 'x' so a prefixed value can be typed. Only a lowercase 'x'
                // is allowed.
                if ((cKey >= '0' && cKey <= '9') ||
                    (cKey == '\b') ||
                    (cKey >= 'A' && cKey <= 'F') ||
                    (cKey >= 'a' && cKey <= 'f') ||
                    (cKey == 'x'))
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// To validate the input value, if its between 0 to 255
        /// for both RGB and CMY Color
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="bIsDecimal"></param>
        /// <returns></returns>
        public bool ValidateValues(string strText, bool bIsDecimal)
        {
            cConvertion objCon = new cConvertion();
            try
            {
                if (bIsDecimal == true)
                {
                    // Values from 0 to 255 inclusive pass. For example, "255" returns true and
                    // "256" returns false.
                    if (int.Parse(strText) > 255 || int.Parse(strText) < 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    // Hex text is checked for the same 0 to 255 range after conversion through
                    // BaseToDecimal in base 16.
                    if (objCon.BaseToDecimal(strText, 16) > 255 || objCon.BaseToDecimal(strText, 16) < 0)
                        return false;
                    else
                        return true;
                }
            }
            catch
            {
                // Any parse failure, including empty or null text, counts as an invalid value
                // rather than an error.
                return false;
            }
        }

        /// <summary>
        /// Part of the GetEnabled Property
        /// Check the current data with the newly created default file. 
        /// </summary>
        /// <param name="dsCurrent"></param>
        /// <returns></returns>
        public bool CompareWithActualData(DataSet dsCurrent)
        {
            try
            {
                bool bIsActive = false;
                // A fresh blank table is built on every call, and row i of the current data is
                // compared with row i of that table. The current table must not have more rows
                // than the blank one, or the row index throws and is reported as QSDMXER100.
                DataSet dsNew = CreateNewFile();
                // Only columns 1 to 3 are compared, and a table with no rows returns false.
                for (int i = 0; i < dsCurrent.Tables["ZoneIntensity"].Rows.Count; i++)
                {
                    // The cell values are compared by value, not by reference.
                    if (!Equals(dsCurrent.Tables["ZoneIntensity"].Rows[i][1], dsNew.Tables["ZoneIntensity"].Rows[i][1]) ||
                        !Equals(dsCurrent.Tables["ZoneIntensity"].Rows[i][2], dsNew.Tables["ZoneIntensity"].Rows[i][2]) ||
                        !Equals(dsCurrent.Tables["ZoneIntensity"].Rows[i][3], dsNew.Tables["ZoneIntensity"].Rows[i][3]))
                    {
                        // True means at least one component differs from the blank project. The
                        // loop stops at the first difference.
                        bIsActive = true;
                        break;
                    }
                    else
                    {
                        bIsActive = false;
                    }
                }

                return bIsActive;
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;

            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER100", ex);
            }
        }


        /// <summary>
        /// Part of the Get Enabled Method to check whether the data is incomplete or not
        /// </summary>
        /// <param name="dsData"></param>
        /// <returns></returns>
        public bool CheckforBlankdata(DataSet dsData)
        {
            try
            {
                bool bFlag = false;
                foreach (DataRow dr in dsData.Tables["ZoneIntensity"].Rows)
                {
                    for (int i = 1; i < 4; i++)
                    {
                        // DBNull.ToString() returns an empty string, so null cells count as blank
                        // as well as empty text.
                        if (string.IsNullOrEmpty(dr[i].ToString()))
                        {
                            bFlag = true;
                            // The method returns true on the first blank component found. A table
                            // with no rows, or with every cell filled, returns false.
                            return bFlag;
                        }
                        else
                        {
                            bFlag = false;
                        }
                    }
                }

                return bFlag;
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;

            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER100", ex);
            }
        }

        /// <summary>
        /// TO Convert the CMY values to RGB and vice versa
        /// </summary>
        /// <param name="dsData"></param>
        /// <returns></returns>
        public DataSet RGBCMYConvert(DataSet dsData)
        {
            try
            {
                cConvertion cConv = new cConvertion();
                int iCount = 0;
                // The decimal or hex format is read from ProjectDetails row 0, so that row must
                // exist and hold a value Convert.ToBoolean accepts, such as true or "True".
                bool bIsDec = Convert.ToBoolean(dsData.Tables["ProjectDetails"].Rows[0]["bIsDecimal"]);

                foreach (DataRow dr in dsData.Tables["ZoneIntensity"].Rows)
                {
                    string strR = dr[1].ToString();
                    string strG = dr[2].ToString();
                    string strB = dr[3].ToString();

                    // The conversion is applied to every row, and the set is changed in place and
                    // returned. The flag only chooses how cell text is parsed and written back.
                    if (bIsDec == true)//decimal
                    {
                        if (!string.IsNullOrEmpty(strR))
                        {
                            // Decimal cells are parsed with int.Parse and replaced by the int
                            // result, so text containing "x" throws and is reported as QSDMXER023.
                            dsData.Tables["ZoneIntensity"].Rows[iCount][1] = cConv.RGBCMYConvertion_Decimal(int.Parse(strR));
                        }

                        if (!string.IsNullOrEmpty(strG))
                        {
                            dsData.Tables["ZoneIntensity"].Rows[iCount][2] = cConv.RGBCMYConvertion_Decimal(int.Parse(strG));
                        }

                        if (!string.IsNullOrEmpty(strB))
                        {
                            dsData.Tables["ZoneIntensity"].Rows[iCount][3] = cConv.RGBCMYConvertion_Decimal(int.Parse(strB));
                        }
                    }
                    else//Hex
                    {
                        if (!string.IsNullOrEmpty(strR))
                        {
                            // Hex cells are parsed in base 16, converted as decimals and written
                            // back as hex, so the cell keeps the project's hex format.
                            dsData.Tables["ZoneIntensity"].Rows[iCount][1] =
                                cConv.DecimalToBase(cConv.RGBCMYConvertion_Decimal(cConv.BaseToDecimal(strR, 16)), 16);
                        }

                        if ((!string.IsNullOrEmpty(strG)))
                        {
                            dsData.Tables["ZoneIntensity"].Rows[iCount][2] =
                                cConv.DecimalToBase(cConv.RGBCMYConvertion_Decimal(cConv.BaseToDecimal(strG, 16)), 16);
                        }

                        if (!string.IsNullOrEmpty(strB))
                        {
                            dsData.Tables["ZoneIntensity"].Rows[iCount][3] =
                                cConv.DecimalToBase(cConv.RGBCMYConvertion_Decimal(cConv.BaseToDecimal(strB, 16)), 16);
                        }
                    }
                    // iCount follows the foreach position, so each write goes to the same row that
                    // was just read.
                    iCount = iCount + 1;
                }

                return dsData;
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;

            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER023", ex);
            }
        }
    }
}
