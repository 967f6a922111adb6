using System;

namespace QUAMEDEX.Common
{
    /// <summary>
    /// Number base and colour conversions
    /// </summary>
    public class cConvertion
    {
        /// <summary>
        /// Reads a number written in the given base, e.g. "0x0A" or "1f" in base 16. Throws on
        /// any other text.
        /// </summary>
        public int BaseToDecimal(string strValue, int iBase)
        {
            return Convert.ToInt32(strValue, iBase);
        }

        /// <summary>
        /// Writes a number in the given base as "0x" and at least two upper-case digits, e.g. 10
        /// gives "0x0A" and 0x4040 gives "0x4040"
        /// </summary>
        public string DecimalToBase(int iValue, int iBase)
        {
            return "0x" + Convert.ToString(iValue, iBase).ToUpper().PadLeft(2, '0');
        }

        /// <summary>
        /// Turns an RGB value into its CMY value and back
        /// </summary>
        public int RGBCMYConvertion_Decimal(int iValue)
        {
            return 255 - iValue;
        }
    }
}
