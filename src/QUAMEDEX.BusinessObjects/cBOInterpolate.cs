using System;
using System.Data;
using QUAMEDEX.Common;

namespace QUAMEDEX.BusinessObjects
{
    /// <summary>
    /// Fills zone intensities linearly between two key points. The first two rows of the
    /// Interpolate table give start and end zone indices in column 0 and R, G, B values in columns
    /// 1 to 3.
    /// </summary>
    public class cBOInterpolate
    {

        DataSet dsInterBo;
        #region UPDATE
        /// <summary>
        /// It  updates the grid with the input values specfied by the user
        /// </summary>
        /// <param name="dsintro"></param>
        /// <returns></returns>
        public DataSet InterpoCalc(DataSet dsintro)
        {
            try
            {
                // This does not copy. The caller's DataSet is changed in place, and the same
                // reference is returned.
                dsInterBo = dsintro;
                InterpolateZones();

                return dsInterBo;
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER004", ex);
            }
        }
        /// <summary>
        /// It  updates the grid with the input values specfied by the user
        /// </summary>
        private void InterpolateZones()
        {
            try
            {
                //if the data is in hex format, convert it to decimal before interpolating
                if (System.Convert.ToString(dsInterBo.Tables["ProjectDetails"].Rows[0][2]) == "False")
                {
                    HexToDecInter();
                }
                //converts the string value in the Interpolate table rows in to integer
                int iStartZone = System.Convert.ToInt16(dsInterBo.Tables["Interpolate"].Rows[0][0]);
                int iEndZone = System.Convert.ToInt16(dsInterBo.Tables["Interpolate"].Rows[1][0]);
                float fRedStart = System.Convert.ToInt16(dsInterBo.Tables["Interpolate"].Rows[0][1]);
                float fRedEnd = System.Convert.ToInt16(dsInterBo.Tables["Interpolate"].Rows[1][1]);
                // The step per zone is (end - start) / (end zone - start zone). For example, going
                // from 0 to 100 over zones 10 to 14 adds 25 per zone. If the zones are equal, float
                // division gives infinity or NaN, and the loop below writes nothing.
                float fRedStep = (fRedEnd - fRedStart) / (iEndZone - iStartZone);

                float fGreenStart, fGreenEnd;
                fGreenStart = System.Convert.ToInt16(dsInterBo.Tables["Interpolate"].Rows[0][2]);
                fGreenEnd = System.Convert.ToInt16(dsInterBo.Tables["Interpolate"].Rows[1][2]);
                float fGreenStep = (fGreenEnd - fGreenStart) / (iEndZone - iStartZone);

                float fBlueStart, fBlueEnd;
                fBlueStart = System.Convert.ToInt16(dsInterBo.Tables["Interpolate"].Rows[0][3]);
                fBlueEnd = System.Convert.ToInt16(dsInterBo.Tables["Interpolate"].Rows[1][3]);
                float fBlueStep = (fBlueEnd - fBlueStart) / (iEndZone - iStartZone);
                //updates the start and end values in the table
                dsInterBo.Tables["ZoneIntensity"].Rows[iStartZone][0] = iStartZone;
                dsInterBo.Tables["ZoneIntensity"].Rows[iStartZone][1] = fRedStart;
                dsInterBo.Tables["ZoneIntensity"].Rows[iStartZone][2] = fGreenStart;
                dsInterBo.Tables["ZoneIntensity"].Rows[iStartZone][3] = fBlueStart;

                int iZone = iStartZone;
                float fRed = fRedStart;
                float fGreen = fGreenStart;
                float fBlue = fBlueStart;

                // The loop runs iEndZone - iStartZone times and writes the rows after the start
                // zone up to the end zone. If the end zone is less than the start zone, nothing is
                // filled. If the end zone is 256 or more, the row index throws.
                for (int iterate = iStartZone; iterate < iEndZone; iterate++)
                {
                    //it calculates the iterate values until it reaches the endindex specified by the user 
                    fRed = fRed + fRedStep;
                    fGreen = fGreen + fGreenStep;
                    fBlue = fBlue + fBlueStep;
                    iZone = iZone + 1;
                    // Math.Round uses banker's rounding, so a halfway value such as 12.5 becomes
                    // 12.
                    dsInterBo.Tables["ZoneIntensity"].Rows[iZone][1] = Math.Round(fRed);
                    dsInterBo.Tables["ZoneIntensity"].Rows[iZone][2] = Math.Round(fGreen);
                    dsInterBo.Tables["ZoneIntensity"].Rows[iZone][3] = Math.Round(fBlue);

                }
                if (System.Convert.ToString(dsInterBo.Tables["ProjectDetails"].Rows[0][2]) == "False")
                {
                    // Converts the whole ZoneIntensity table back to hex, not only the
                    // interpolated range.
                    DecimalToHexInter();
                }
            }
            catch (cQUAMEDEXException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER006", ex);
            }

        }

        #region Conversion methods

        public void HexToDecInter()
        {
            try
            {
                cConvertion cconvert = new cConvertion();

                int dec = 0;
                int k = 0;

                //goes through each row and converts the hex value to decimal
                foreach (DataRow dr in dsInterBo.Tables["Interpolate"].Rows)
                {
                    for (int i = 1; i < 4; i++)
                    {
                        //retuns the hex value as decimal and replaces them with the helf values
                        //condition check is to select field value if it is not null else it is skipped.
                        if (!string.IsNullOrEmpty(dr[i].ToString()))
                        {
                            string hex = dr[i].ToString();
                            dec = cconvert.BaseToDecimal(hex, 16);
                            dsInterBo.Tables["Interpolate"].Rows[k][i] = dec;
                        }
                    }
                    k = k + 1;
                }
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
        /// Function to convert the decimal value to hex string.
        /// </summary>
        public void DecimalToHexInter()
        {
            try
            {
                cConvertion cconvert = new cConvertion();
                string hex = "";
                int k = 0;

                //goes through each row and converts the decimal value to hex
                foreach (DataRow dr in dsInterBo.Tables["ZoneIntensity"].Rows)
                {
                    for (int i = 1; i < 4; i++)
                    {
                        //retuns the decimal value as hex and replaces them with the held values
                        //condition check is to select field value if it is not null else it is skipped.
                        if (!string.IsNullOrEmpty(dr[i].ToString()) &&
                            !dr[i].ToString().Contains("0x"))
                        {
                            // Cells without "0x" must be integer text. Hex text without that
                            // prefix fails int.Parse and is reported as QSDMXER017.
                            int dec = int.Parse(dr[i].ToString());
                            hex = cconvert.DecimalToBase(dec, 16);
                            dsInterBo.Tables["ZoneIntensity"].Rows[k][i] = hex;
                        }
                    }
                    k = k + 1;
                }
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
        #endregion

        #endregion
    }
}
