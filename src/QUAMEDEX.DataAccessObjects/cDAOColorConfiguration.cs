/*
 * Loads the default RGB color table from XML/DefaultRGBColors.xml under the application startup
 * folder into a DataSet. Any read failure is rethrown as cQUAMEDEXException with code QSDMXER028.
 */
using System;

using System.Data;
using System.Windows.Forms;

using QUAMEDEX.Common;

namespace QUAMEDEX.DataAccessObjects
{
    public class cDAOColorConfiguration
    {
        private DataSet ds = new DataSet();

        public DataSet GetDefaultRGBValues()
        {
            try
            {
                ds.ReadXml(System.Windows.Forms.Application.StartupPath + "\\XML\\DefaultRGBColors.xml");
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER028", ex);
            }
            return ds;
        }
    }
}
