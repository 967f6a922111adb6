using System;

namespace QUAMEDEX.Common
{
    /// <summary>
    /// Application exception that carries an error code. The forms look the code up as a key of
    /// the resource file to show the message.
    /// </summary>
    public class cQUAMEDEXException : Exception
    {
        private string strErrorCode;

        public cQUAMEDEXException(string strCode)
            : base(strCode)
        {
            strErrorCode = strCode;
        }

        public cQUAMEDEXException(string strCode, Exception exInner)
            : base(strCode, exInner)
        {
            strErrorCode = strCode;
        }

        /// <summary>
        /// The error code, e.g. QSDMXER007
        /// </summary>
        public string QUAMEDEXErrorMessage
        {
            get { return strErrorCode; }
        }
    }
}
