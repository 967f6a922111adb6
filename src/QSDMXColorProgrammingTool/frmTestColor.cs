using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QUAMEDEX.Common;
using System.Resources;
using QUAMEDEX.BusinessObjects; 

namespace QS_DMX_Color_Programming_Tool
{
    /// <summary>
    /// Form to show the output of the programmed colors
    /// </summary>
    public partial class frmTestColor : Form
    {
        #region Global declareations
        FormState formState = new FormState();
        int iZoneIntensity;
        bool bMaximized;
        bool bCoveredScreen;
        string strTransition = string.Empty;
        DataSet dsData;
        ResourceManager rm = new ResourceManager("QS_DMX_Color_Programming_Tool.Resource.res", typeof(frmTestColor).Assembly);
        System.Globalization.CultureInfo culture = null; 
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ds">Input dataset</param>
        public frmTestColor(DataSet ds,System.Globalization.CultureInfo cltr)
        {
            try
            {
                InitializeComponent();
                culture = cltr;
                dsData = ds;
                // Shows level 0 on opening. Any failure is reported through the message window
                // instead of stopping the constructor.
                ChangeBackColor(iZoneIntensity);
                // The restore button is needed only while the form is in the full-screen state.
                btnCancel.Visible =  false;
                lblNotDefined.Text =  rm.GetString("QSDMXMSG10",culture);
                // No run is active when the form opens, so Stop starts disabled.
                btnStop.Enabled = false; 
            }
            catch (cQUAMEDEXException oException)
            {
                cMessageWindow.Show(rm.GetString(oException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), System.Windows.Forms.MessageBoxIcon.Error);
            }
        } 
        #endregion

        #region Event Handlers

        /// <summary>
        /// Form Load
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Instance containing the event data</param>
        private void frmTestColor_Load(object sender, System.EventArgs e)
        {
            try
            {
                //Setting Text property
                this.Text = rm.GetString("frmTestPageText",culture); 

                toolTip.SetToolTip(btnNext, rm.GetString("btnNexttt",culture));
                toolTip.SetToolTip(btnPrevious, rm.GetString("btnPrevioustt", culture));
                toolTip.SetToolTip(btnStart, rm.GetString("btnStarttt", culture));
                toolTip.SetToolTip(btnEnd, rm.GetString("btnEndtt", culture));
                toolTip.SetToolTip(btnStop, rm.GetString("btnStoptt", culture));
                toolTip.SetToolTip(btn1FwdTransition, rm.GetString("btn1FwdTransitiontt", culture));
                toolTip.SetToolTip(btn1BwdTransition, rm.GetString("btn1BwdTransitiontt", culture));
                toolTip.SetToolTip(btn10BwdTransition, rm.GetString("btn10BwdTransitiontt", culture));
                toolTip.SetToolTip(btn10FwdTransition, rm.GetString("btn10FwdTransitiontt", culture));
                toolTip.SetToolTip(btnCancel, rm.GetString("btnRestorett", culture));
            }
            catch (cQUAMEDEXException oException)
            {
                cMessageWindow.Show(rm.GetString(oException.QUAMEDEXErrorMessage,culture), MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100",culture), System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event called when esc key is pressed
        /// </summary>
        /// <param name="msg">Message flobally handled by windows</param>
        /// <param name="keyData">Keys pressed</param>
        /// <returns> A value indicating if the processing was success/failure </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Escape is taken here only while the form is in the full-screen state set up in
                // WndProc. Any other key, or Escape in the normal state, goes on to the base
                // handler.
                if (keyData == Keys.Escape && bMaximized == true)
                {
                    formState.Restore(this);
                    bMaximized = false;
                    btnCancel.Visible = false;
                    // Returning true marks the key as handled, so Escape does nothing else on this
                    // form.
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100",culture), MessageBoxIcon.Error);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Event called when Windows message is sent to the form
        /// </summary>
        /// <param name="m">Message send to the form by Windows</param>
        protected override void WndProc(ref Message m)
        {
            try
            {
                // 0x0112 is the Win32 WM_SYSCOMMAND message, sent for title-bar and system-menu
                // commands such as maximize and close.
                if (m.Msg == 0x0112)
                {
                    // 0xF030 is SC_MAXIMIZE; the low four bits of a system command are the
                    // system's own. Returning without calling the base handler stops the normal
                    // maximize, so formState.Maximize alone decides the full-screen layout, and
                    // btnCancel is shown as the way back.
                    if ((m.WParam.ToInt32() & 0xFFF0) == 0xF030)	// Check if maximised
                    {
                        btnCancel.Visible = true;
                        bMaximized = true;
                        formState.Maximize(this);
                        return;
                    }
                    else
                    {
                        // The timer is stopped before the close goes on, so no Tick runs on a
                        // form that is closing. The message still reaches the base handler below.
                        if ((m.WParam.ToInt32() & 0xFFF0) == Commands.SC_CLOSE)
                        {
                            tmrTimer.Stop();
                        }
                    }
                }
                // Every other system command, and every other message, goes through the normal
                // Windows handling.
                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100",culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event called when the form is resized
        /// </summary>
        /// <param name="e">Instance containing the event data</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // For Mono: it sends no SC_MAXIMIZE when the window manager maximises the form, so
            // the form growing to the size of the screen's working area is handed to WndProc as
            // that message. Only the change counts: after Restore the window manager still holds
            // the form maximised, and its late resizes must not bring back the full-screen state.
            Size workArea = Screen.FromControl(this).WorkingArea.Size;
            bool bCovers = Width >= workArea.Width && Height >= workArea.Height;
            if (Environment.OSVersion.Platform == PlatformID.Unix && bCovers && !bCoveredScreen && !bMaximized)
            {
                Message msg = Message.Create(Handle, 0x0112, (IntPtr)0xF030, IntPtr.Zero);
                WndProc(ref msg);
            }
            bCoveredScreen = bCovers;
        }

        /// <summary>
        /// This method changes the backcolor of the form
        /// </summary>
        /// <param name="iPosition">Position of the Zone Intensity</param>
        private void ChangeBackColor(int iPosition)
        {
            try
            {
                // Levels outside 0 to 255 are ignored: no row is read and the display stays as it
                // was. This guard keeps Rows[iPosition] within the 256 rows the table is expected
                // to hold.
                if (iPosition >= 0 && iPosition < 256)
                {
                    // Button states are set first, so the buttons that lead off either end are
                    // already disabled even if reading the row fails below.
                    CheckButtonStatus(iPosition);

                    cBOColorConfigutation oColorConfig = new cBOColorConfigutation();
                    string s1 = dsData.Tables["ZoneIntensity"].Rows[iPosition]["strColor1"].ToString();
                    string s2 = dsData.Tables["ZoneIntensity"].Rows[iPosition]["strColor2"].ToString();
                    string s3 = dsData.Tables["ZoneIntensity"].Rows[iPosition]["strColor3"].ToString();
                    Boolean bIsRGB = (Boolean)(dsData.Tables["ProjectDetails"].Rows[0]["bIsRGB"]);
                    Boolean bIsDecimal = (Boolean)(dsData.Tables["ProjectDetails"].Rows[0]["bIsDecimal"]);
                    // The label shows the field iZoneIntensity, not the parameter. Every caller
                    // passes that field, so the two values are the same.
                    lblZoneIntensity.Text = iZoneIntensity.ToString();

                    // A level counts as defined only when all three colour strings are present. If
                    // any one is empty or DBNull, which ToString turns into an empty string, the
                    // level is shown in the system control colour with the "not defined" text.
                    if (string.IsNullOrEmpty(s1) || string.IsNullOrEmpty(s2) || string.IsNullOrEmpty(s3))
                    {
                        lblZoneIntensity.ForeColor = Color.FromKnownColor(KnownColor.Black);
                        //Setting the default color to BUTTON FACE if ZONE VALUE is not defined
                        this.BackColor = Color.FromKnownColor(KnownColor.Control);
                        lblNotDefined.Visible = true;
                    }
                    else
                    {
                        lblNotDefined.Visible = false;
                        //Setting the background color
                        this.BackColor = oColorConfig.SetColor(s1, s2, s3, bIsDecimal, bIsRGB);
                        //Setting the fore color
                        lblZoneIntensity.ForeColor = oColorConfig.SetComplimentColor(s1, s2, s3, bIsDecimal, bIsRGB); 
                    }
                }
            }
            catch (Exception ex)
            {
                //Throwing an exception
                throw new cQUAMEDEXException("QSDMXER100", ex);
            }
        }

        /// <summary>
        /// Sets the value of the button sends as a parameters
        /// </summary>
        /// <param name="bStart">Value to set the Start Point Button</param>
        /// <param name="bEnd">Value to set the End Point button</param>
        /// <param name="bNext">Value to set the Next Button</param>
        /// <param name="bPrev">Value to set the Prev Button</param>
        /// <param name="b1Fwd">Value to set the +1 Button</param>
        /// <param name="b1Bwd">Value to set the -1 button</param>
        /// <param name="b10Fwd">Value to set the +10 Button</param>
        /// <param name="b10Bwd">Value to set the -10 Button</param>
        private void SetButtonStatus(bool bStart, bool bEnd, bool bNext, bool bPrev, bool b1Fwd, bool b1Bwd, bool b10Fwd, bool b10Bwd)
        {
            try
            {
                btnStart.Enabled = bStart;
                btnEnd.Enabled = bEnd;
                btnNext.Enabled = bNext;
                btnPrevious.Enabled = bPrev;
                btn1FwdTransition.Enabled = b1Fwd;
                btn1BwdTransition.Enabled = b1Bwd;
                btn10BwdTransition.Enabled = b10Bwd;
                btn10FwdTransition.Enabled = b10Fwd;
            }
            catch (Exception ex)
            {
                //Throwing an exception
                throw new cQUAMEDEXException("QSDMXER100", ex);
            }
        }

        /// <summary>
        /// Checks the status of the buttons
        /// </summary>
        /// <param name="iPosition">Position of the ZoneIntensity</param>
        private void CheckButtonStatus(int iPosition)
        {
            try
            {
                // At 0 the buttons that move backwards are disabled. Between 1 and 9 only -10 is
                // disabled, and near 255 +10 is disabled in the same way, so a single press stays
                // inside 0 to 255.
                if (iPosition == 0)
                {
                    SetButtonStatus(false, true, true, false, true, false, true, false);
                }
                else
                {
                    if (iPosition > 0 && iPosition < 10)
                    {
                        SetButtonStatus(true, true, true, true, true, true, true, false); 
                    }
                    else
                    {
                        if (iPosition >=10 && iPosition <= 245)
                        {
                            SetButtonStatus(true, true, true, true, true, true, true, true);
                        }
                        else
                        {
                            if (iPosition > 255)
                            {   
                                SetButtonStatus(true, false, false, true, false, true, false, true);
                            }
                            else
                            {
                                if (iPosition > 245 && iPosition < 255)
                                {
                                    SetButtonStatus(true, true, true, true, true, true, false, true);
                                }
                                else
                                {
                                    // At 255 the forward and End buttons are disabled, mirroring
                                    // the state at 0.
                                    if (iPosition == 255)
                                    {
                                        SetButtonStatus(true, false, false, true, false, true, false, true);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //Throwing an exception
                throw new cQUAMEDEXException("QSDMXER100", ex);
            }            
        }

        /// <summary>
        /// Event called on Next Button click
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Instance containing the event data</param>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Any manual step cancels a running transition first, so the timer cannot move the
                // level away from the one just chosen.
                tmrTimer.Stop();
                btnStop.Enabled = false;
                iZoneIntensity = iZoneIntensity + 1;
                ChangeBackColor(iZoneIntensity);
                // At the end of the range the Next button is disabled by CheckButtonStatus. Moving
                // focus to the label keeps keyboard focus off the disabled button.
                if (iZoneIntensity == 255)
                {
                    lblZoneIntensity.Focus();
                }
            }
            catch (cQUAMEDEXException oException)
            {
                cMessageWindow.Show(rm.GetString(oException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100",culture), System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event called on Previous button click
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Instance containing the event data</param>
        private void btnPrevious_Click(object sender, System.EventArgs e)
        {
            try
            {
                tmrTimer.Stop();
                btnStop.Enabled = false;
                iZoneIntensity = iZoneIntensity - 1;
                ChangeBackColor(iZoneIntensity);
                // At 0 the Previous button is disabled, so focus is moved to the label for the
                // same reason.
                if (iZoneIntensity == 0)
                {
                    lblZoneIntensity.Focus();
                }
            }
            catch (cQUAMEDEXException oException)
            {
                cMessageWindow.Show(rm.GetString(oException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100",culture), System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event called when the transition +1 Button is clicked
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Instance containing the event data</param>
        private void btn1FwdTransition_Click(object sender, EventArgs e)
        {
            try
            {
                // Stopping before setting the new direction means a tick already queued for the
                // old direction cannot run with the new one. Starting again restarts the interval
                // from zero.
                tmrTimer.Stop();
                strTransition = "+1";
                tmrTimer.Start();
                btnStop.Enabled = true;
            }
            catch (cQUAMEDEXException oException)
            {
                cMessageWindow.Show(rm.GetString(oException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100",culture), System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event called when the transition -1 Button is clicked
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Instance containing the event data</param>
        private void btn1BwdTransition_Click(object sender, EventArgs e)
        {
            try
            {
                tmrTimer.Stop();
                strTransition = "-1";
                tmrTimer.Start();
                btnStop.Enabled = true;
            }
            catch (cQUAMEDEXException oException)
            {
                cMessageWindow.Show(rm.GetString(oException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100",culture), System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event called when the transition -10 Button is clicked 
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Instance containing the event data</param>
        private void btn10BwdTransition_Click(object sender, EventArgs e)
        {
            try
            {
                tmrTimer.Stop();
                strTransition = "-10";
                tmrTimer.Start();
                btnStop.Enabled = true;
            }
            catch (cQUAMEDEXException oException)
            {
                cMessageWindow.Show(rm.GetString(oException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100",culture), System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event called when the transition +10 Button is clicked
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Instance containing the event data</param>
        private void btn10FwdTransition_Click(object sender, EventArgs e)
        {
            try
            {
                tmrTimer.Stop();
                strTransition = "+10";
                tmrTimer.Start();
                btnStop.Enabled = true;
            }
            catch (cQUAMEDEXException oException)
            {
                cMessageWindow.Show(rm.GetString(oException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100",culture), System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event called when End Point Button is clicked
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Instance containing the event data</param>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            try
            {
                tmrTimer.Stop();
                btnStop.Enabled = false;
                iZoneIntensity = 255;
                ChangeBackColor(iZoneIntensity);
            }
            catch (cQUAMEDEXException oException)
            {
                cMessageWindow.Show(rm.GetString(oException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100",culture), System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event called when the Start point button is clicked
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Instance containing the event data</param>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                tmrTimer.Stop();
                btnStop.Enabled = false;
                iZoneIntensity = 0;
                ChangeBackColor(iZoneIntensity);
            }
            catch (cQUAMEDEXException oException)
            {
                cMessageWindow.Show(rm.GetString(oException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100",culture), System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event called when the Stop button is clicked
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Instance containing the event data</param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                tmrTimer.Stop();
                btnStop.Enabled = false;
            }
            catch (cQUAMEDEXException oException)
            {
                cMessageWindow.Show(rm.GetString(oException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100",culture), System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event called when timer is incremented
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Instance containing the event data</param>
        private void tmrTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped while this tick runs and started again at the end only if
                // the run should go on. The new Interval takes effect on the next start.
                tmrTimer.Stop();
                int iTempValue;

                // strTransition is set by the four transition buttons. An empty or unknown value
                // moves nothing but still redraws the current level.
                switch (strTransition)
                {
                    case "+1":
                        // The one-step runs move one level per second. For example, going from 0
                        // to 255 takes about 255 seconds.
                        tmrTimer.Interval = 1000; 
                        iTempValue = iZoneIntensity;
                        iZoneIntensity = iZoneIntensity + 1;
                        // At the top end the value is put back to 255 and btnStop is disabled.
                        // That disabled button is what ends the run in the check after the switch.
                        if (iZoneIntensity > 255)
                        {
                            iZoneIntensity = iTempValue;
                            tmrTimer.Stop();
                            btnStop.Enabled = false;
                        }
                        break;

                    case "-1":
                        tmrTimer.Interval = 1000; 
                        iTempValue = iZoneIntensity;
                        iZoneIntensity = iZoneIntensity - 1;
                        // At the bottom end the value is put back to 0, and the run ends the same
                        // way as at the top.
                        if (iZoneIntensity < 0)
                        {
                            iZoneIntensity = iTempValue;
                            btnStop.Enabled = false;
                            tmrTimer.Stop();
                        }
                        break;

                    case "+10":
                        // The "+10" and "-10" runs also move one level per tick. They differ from
                        // "+1" and "-1" only in the 100 ms interval, which is ten times faster: 0
                        // to 255 takes about 25.5 seconds.
                        tmrTimer.Interval = 100; 
                        iTempValue = iZoneIntensity;
                        iZoneIntensity = iZoneIntensity + 1;
                        if (iZoneIntensity > 255)
                        {
                            iZoneIntensity = iTempValue;
                            tmrTimer.Stop();
                            btnStop.Enabled = false;
                        }
                        break;

                    case "-10":
                        tmrTimer.Interval = 100; 
                        iTempValue = iZoneIntensity;
                        iZoneIntensity = iZoneIntensity - 1;
                        if (iZoneIntensity < 0)
                        {
                            iZoneIntensity = iTempValue;
                            tmrTimer.Stop();
                            btnStop.Enabled = false;
                        }
                        break;
                    default:
                        break;
                }

                ChangeBackColor(iZoneIntensity);
                CheckButtonStatus(iZoneIntensity);
                // btnStop.Enabled is used as the "still running" flag. The Stop, Start, End, Next
                // and Previous handlers clear it, and so do the limit checks above.
                if (iZoneIntensity < 256 && btnStop.Enabled)
                {
                    tmrTimer.Enabled = true;
                }
                else
                {
                    tmrTimer.Enabled = false;
                    // When the run ends, the level is read back from the label. The label was just
                    // set by ChangeBackColor, so the field and the displayed number stay the same.
                    iZoneIntensity = int.Parse(lblZoneIntensity.Text);
                }
            }
            catch (cQUAMEDEXException oException)
            {
                cMessageWindow.Show(rm.GetString(oException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100",culture), System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event called on Cancel Button Click
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Instance containing the event data</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Has the same effect as pressing Escape while the form fills the screen.
                btnCancel.Visible = false;
                formState.Restore(this);
                bMaximized = false;
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100",culture), System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);

            // The timer is already in components, so it is disposed above. Calling Dispose on it
            // again is allowed by the Dispose contract.
            this.tmrTimer.Dispose();
        }
        #endregion        
    }
} 
