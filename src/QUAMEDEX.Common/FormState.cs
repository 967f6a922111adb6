using System.Drawing;
using System.Windows.Forms;

namespace QUAMEDEX.Common
{
    /// <summary>
    /// Turns a form into a borderless window over the whole screen and back
    /// </summary>
    public class FormState
    {
        private FormWindowState winState;
        private FormBorderStyle brdStyle;
        private Rectangle bounds;
        private bool bIsMaximized;

        /// <summary>
        /// Remembers the form's state and makes it fill the screen it is on
        /// </summary>
        public void Maximize(Form targetForm)
        {
            if (!bIsMaximized)
            {
                bIsMaximized = true;
                winState = targetForm.WindowState;
                brdStyle = targetForm.FormBorderStyle;
                bounds = targetForm.Bounds;
                targetForm.WindowState = FormWindowState.Normal;
                targetForm.FormBorderStyle = FormBorderStyle.None;
                targetForm.Bounds = Screen.FromControl(targetForm).Bounds;
            }
        }

        /// <summary>
        /// Puts the form back as it was before Maximize
        /// </summary>
        public void Restore(Form targetForm)
        {
            targetForm.FormBorderStyle = brdStyle;
            targetForm.Bounds = bounds;
            targetForm.WindowState = winState;
            bIsMaximized = false;
        }
    }
}
