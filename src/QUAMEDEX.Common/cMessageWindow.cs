using System.Windows.Forms;

namespace QUAMEDEX.Common
{
    /// <summary>
    /// Shows the program's messages
    /// </summary>
    public static class cMessageWindow
    {
        /// <summary>
        /// A message box with an OK button and the given icon
        /// </summary>
        public static void Show(string strMessage, MessageBoxIcon icon)
        {
            MessageBox.Show(strMessage, Application.ProductName, MessageBoxButtons.OK, icon);
        }
    }
}
