/*
 * Builds an in-memory DataSet that holds a project's settings in three tables: ProjectDetails,
 * ZoneIntensity and Interpolate. BuildNew is the entry point. It creates the DataSet, fills each
 * table's columns and starting rows through the private builders, and then adds the tables in the
 * order ProjectDetails, ZoneIntensity, Interpolate. Each builder wraps its own failure in
 * cQUAMEDEXException with its own code.
 */
using System;
using System.Data;
using System.Windows.Forms;

using QUAMEDEX.Common;


namespace QUAMEDEX.DataAccessObjects
{
	[Serializable]
    public class cQUAMEDEX_DB
    {
        /// <summary>
        /// Holds the DataSet from the latest BuildNew call and is replaced on each call.
        /// </summary>
        public DataSet dsData;

        /// <summary>
        /// These table fields are created once per instance, and the builders add columns and rows
        /// to them.
        /// </summary>
        private DataTable dtPtojectDetails = new DataTable("ProjectDetails");
        private DataTable dtZoneIntensity = new DataTable("ZoneIntensity");
        private DataTable dtInterpolate = new DataTable("Interpolate");

        /// <summary>
        /// Returns the new DataSet whose Tables collection has ProjectDetails at index 0,
        /// ZoneIntensity at 1 and Interpolate at 2. That order is set by the Add calls below, not
        /// by the order the tables are built.
        /// </summary>
        public DataSet BuildNew()
        {
            try
            {
                dsData = new DataSet();
                
                Build_ZoneIntensity_Table();
                Build_dtPtojectDetails_Table();
                Build_dtInterpolate_Table();
                
                dsData.Tables.Add(dtPtojectDetails);
                dsData.Tables.Add(dtZoneIntensity);
                dsData.Tables.Add(dtInterpolate);
            }
            catch (cQUAMEDEXException exQUAMEDEX)
            {
                // Errors from the builders already carry a specific code (QSDMXER029–031), so they
                // pass through unchanged rather than being rewrapped as QSDMXER033.
                throw exQUAMEDEX;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER033", ex);
            }
            return dsData;
        }

        private void Build_dtPtojectDetails_Table()
        {
            try
            {
                // Columns.Add(name) creates the column, and DataType is set right after, while the
                // table still has no rows.
                dtPtojectDetails.Columns.Add("strProjectName");
                dtPtojectDetails.Columns["strProjectName"].DataType = System.Type.GetType("System.String");

                dtPtojectDetails.Columns.Add("bIsRGB");
                dtPtojectDetails.Columns["bIsRGB"].DataType = System.Type.GetType("System.Boolean");

                dtPtojectDetails.Columns.Add("bIsDecimal");
                dtPtojectDetails.Columns["bIsDecimal"].DataType = System.Type.GetType("System.Boolean");

                // Fields are set by position, so indices 0, 1 and 2 must match the column order
                // above: name, bIsRGB, bIsDecimal.
                DataRow dr = dtPtojectDetails.NewRow();
                dr[0] = "Project Name";
                dr[1] = true;
                dr[2] = true;
                dtPtojectDetails.Rows.Add(dr);
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER029", ex);
            }
        }
        private void Build_ZoneIntensity_Table()
        {
            try
            {
                dtZoneIntensity.Columns.Add("intZoneIntensity");
                dtZoneIntensity.Columns["intZoneIntensity"].DataType = System.Type.GetType("System.Int32");

                dtZoneIntensity.Columns.Add("strColor1");
                dtZoneIntensity.Columns["strColor1"].DataType = System.Type.GetType("System.String");

                dtZoneIntensity.Columns.Add("strColor2");
                dtZoneIntensity.Columns["strColor2"].DataType = System.Type.GetType("System.String");

                dtZoneIntensity.Columns.Add("strColor3");
                dtZoneIntensity.Columns["strColor3"].DataType = System.Type.GetType("System.String");

                dtZoneIntensity.Columns.Add("strColor");
                dtZoneIntensity.Columns["strColor"].DataType = System.Type.GetType("System.String");

                // Adds one row per intensity from 0 to 255, 256 rows in all, so row index equals
                // intensity; the four color columns stay DBNull until filled.
                for (int i = 0; i < 256; i++)
                {
                    DataRow dr = dtZoneIntensity.NewRow();
                    dr[0] = i;
                    dtZoneIntensity.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER030", ex);
            }
        }
        private void Build_dtInterpolate_Table()
        {
            try
            {
                dtInterpolate.Columns.Add("intZoneIntensity");
                dtInterpolate.Columns["intZoneIntensity"].DataType = System.Type.GetType("System.Int32");

                dtInterpolate.Columns.Add("strColor1");
                dtInterpolate.Columns["strColor1"].DataType = System.Type.GetType("System.String");

                dtInterpolate.Columns.Add("strColor2");
                dtInterpolate.Columns["strColor2"].DataType = System.Type.GetType("System.String");

                dtInterpolate.Columns.Add("strColor3");
                dtInterpolate.Columns["strColor3"].DataType = System.Type.GetType("System.String");

                dtInterpolate.Columns.Add("strColor");
                dtInterpolate.Columns["strColor"].DataType = System.Type.GetType("System.String");


                // Adds two rows with every column DBNull, intZoneIntensity included.
                dtInterpolate.Rows.Add();
                dtInterpolate.Rows.Add();
               
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER031", ex);
            }
        }

    }
}
