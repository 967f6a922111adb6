/*
 * Lets the user read the twelve flash blocks of a DMX unit into the shared data set, or write the
 * data set into them, over a USB link. On load and on each timer tick the form checks connectivity
 * and enables the Find button; Find lists the serial numbers found, and Start hands the selected
 * one to a worker thread running StartTransfer. That thread fills cGlobalVariables with serial and
 * address bytes and steps through the blocks with the static intNAddr. It reaches the UI only
 * through Invoke, for progress, the data set and the final control state, carried in the
 * blessthan100, bEnable and bTransferComplete fields.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using QUAMEDEX.BusinessObjects;
using QUAMEDEX.Common;

namespace QS_DMX_Color_Programming_Tool
{
    public partial class frmTransfer : Form
    {
        #region Class Variables
        /// <summary>
        /// All device access goes through this one communication object, created with the form.
        /// </summary>
        cBOCommunication objComm = new cBOCommunication();
        CultureInfo culture;
        /// <summary>
        /// Last value from CheckDeviceConnectivity; SetControls counts 255, the byte maximum, as
        /// connected and anything lower as not connected.
        /// </summary>
        byte bytConnectionInfo = 0;
        /// <summary>
        /// Supplied by the caller: ReadFlash fills it and WriteFlash sends it.
        /// </summary>
        public DataSet dsTrans;
        /// <summary>
        /// The running transfer; FormClosing checks IsAlive on it.
        /// </summary>
        Thread thTransfer;
        private delegate void updateProgress();
        /// <summary>
        /// Set by the worker before each progress Invoke, to choose how UpdateProgressBar moves the
        /// bar.
        /// </summary>
        bool blessthan100;
        /// <summary>
        /// Block number, 1 to 12, of the current transfer. The loops in ReadFlash and WriteFlash
        /// use it as their counter, and getAddrarray and UpdateProgressBar read it. Being static,
        /// one value is shared by every instance of the form.
        /// </summary>
        public static int intNAddr;
        /// <summary>
        /// Target enabled state of the controls, set before EnableControls runs.
        /// </summary>
        bool bEnable;
        /// <summary>
        /// Whether the last transfer finished without an exception; it chooses the status text.
        /// </summary>
        bool bTransferComplete;
        /// <summary>
        /// Serial number chosen in the combo box; getSrlNoarray parses its first 8 characters as
        /// hex.
        /// </summary>
        string strSerialNo = string.Empty ;
        private delegate void updateStatus();
        /// <summary>
        /// Matches objComm.DataTods, so that method can be invoked on the UI thread with dsTrans.
        /// </summary>
        private delegate DataSet updateData(DataSet dsData);

        /// <summary>
        /// Resource set for every caption and message, each looked up in culture.
        /// </summary>
        ResourceManager rm = new ResourceManager("QS_DMX_Color_Programming_Tool.Resource.res", Assembly.GetExecutingAssembly());

        #endregion

        #region Class .Ctor.

        /// <summary>
        /// An error during construction is reported in a message box and does not stop the form
        /// from being created.
        /// </summary>
        public frmTransfer(CultureInfo cultur, DataSet dsData)
        {
            try
            {
                InitializeComponent();
                this.culture = cultur;
                this.dsTrans = dsData;
            }
            catch (cQUAMEDEXException appEx)
            {
                cMessageWindow.Show(this.rm.GetString(appEx.QUAMEDEXErrorMessage, this.culture),
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(this.rm.GetString("QSDMXER100", this.culture),
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Functions

        #region Load Event
        private void frmTransfer_Load(object sender, EventArgs e)
        {
            try
            {

                // Order matters: captions come first, then a connectivity check whose result
                // SetControls applies, then polling starts.
                this.adjustCulture();

                this.CheckDeviceConnectivity();
                this.SetControls();
                // The timer starts on the designer's 5000 ms interval before the configured value
                // is parsed. If TimerIntervel is missing or not a number, int.Parse throws, the
                // error is shown, and polling goes on at 5000 ms.
                tmrDeviceCheck.Start();
                tmrDeviceCheck.Interval = int.Parse(ConfigurationSettings.AppSettings["TimerIntervel"]);
              
            }
            catch (cQUAMEDEXException appEx)
            {
                cMessageWindow.Show(this.rm.GetString(appEx.QUAMEDEXErrorMessage, this.culture),
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(this.rm.GetString("QSDMXER100", this.culture),
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Check Device Connectivity
        /// <summary>
        /// check which device connected USB device id's are 255 and 255 for QSE-CI and other devices are lower then 255
        /// </summary>
        private void CheckDeviceConnectivity()
        {
            try
            {
                int iEmpty = -1;
                // iEmpty is passed by reference, but its returned value is not used here.
                bytConnectionInfo = this.objComm.CheckDeviceConnectivity(ref iEmpty);
            }
            catch (cQUAMEDEXException appEx)
            {
                // Rethrows the form's own exception type and wraps anything else as QSDMXER100, so
                // callers can show a localized message in either case.
                throw appEx;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER100", ex);
            }
        }
        #endregion

        #region Read Flash
        /// <summary>
        /// read from dmx device
        /// </summary>
        public void ReadFlash()
        {
            try
            {
                // FlsAddr holds the first block's start address; getAddrarray derives each block's
                // address from it.
                string strAddress = ConfigurationSettings.AppSettings["FlsAddr"];
                cGlobalVariables.intArrayCnt = 0;
                // The static field itself is the loop counter, so getAddrarray and
                // UpdateProgressBar see the block in progress.
                for (intNAddr = 1; intNAddr <= 12; intNAddr++)
                {
                    this.getAddrarray(strAddress);
                    this.objComm.ReadFlashBytes();
                    // Blocks 1 to 9 give 10 to 90, which is below 100, and set the bar directly;
                    // blocks 10, 11 and 12 take the stepping branch.
                    if (intNAddr * 10 < 100)
                    {
                        blessthan100 = true;
                        // Invoke waits until the UI thread has run UpdateProgressBar, so
                        // blessthan100 still holds this block's value when it is read.
                        prgbarTransferStatus.Invoke(new updateProgress(this.UpdateProgressBar));
                    }
                    else
                    {
                        blessthan100 = false;
                        prgbarTransferStatus.Invoke(new updateProgress(this.UpdateProgressBar));
                    }
                }
                // Converts the bytes into dsTrans only after all 12 blocks are read. A failure
                // partway through leaves dsTrans untouched. dsTrans is bound to the main window's
                // grid, so it is filled on the UI thread.
                this.Invoke(new updateData(this.objComm.DataTods), this.dsTrans);
            }
            catch (cQUAMEDEXException appEx)
            {
                throw appEx;
            }
            catch (Exception ex)
            {
                // Unexpected errors while reading are reported as QSDMXER012 rather than the
                // general QSDMXER100.
                throw new cQUAMEDEXException("QSDMXER012", ex);
            }
        }
        /// <summary>
        /// Runs on the UI thread. Trace: after block 9 the bar is at 90. Block 10 adds 2 to reach
        /// 92 and block 11 adds 2 to reach 94. At block 12, 94 is not below 94, so the bar is set
        /// to Maximum, 100 by default, and a full read or write ends at 100.
        /// </summary>
        private void UpdateProgressBar()
        {
            try
            {
                if (blessthan100)
                {
                    prgbarTransferStatus.Value = intNAddr * 10;

                }
                else
                {
                    if (prgbarTransferStatus.Value < 94)
                    {
                        prgbarTransferStatus.Value = prgbarTransferStatus.Value + 2;

                    }
                    else
                    {
                        prgbarTransferStatus.Value = prgbarTransferStatus.Maximum;
                    }
                }
            }

            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER100", ex);
            }
        }
        #endregion

        #region Write Flash
        /// <summary>
        /// write color settings to physical memory
        /// </summary>
        public void WriteFlash()
        {
            try
            {
                // Before the first block, the column counter starts at 1 and the row and array
                // counters at 0. These counters live in global state shared with objComm.
                cGlobalVariables.intTrnsClmCnt = 1;
                cGlobalVariables.intTrnsRowcnt = 0;
                cGlobalVariables.intArrayCnt = 0;

                for (intNAddr = 1; intNAddr <= 12; intNAddr++)
                {
                    // Unlike ReadFlash, this reads the start address from configuration again on
                    // every block.
                    string strAddress = ConfigurationSettings.AppSettings["FlsAddr"];
                    this.getAddrarray(strAddress);
                    // The whole data set is passed for every block.
                    this.objComm.WriteFlashBytes(this.dsTrans);
                    if (intNAddr * 10 < 100)
                    {
                        blessthan100 = true;
                        prgbarTransferStatus.Invoke(new updateProgress(this.UpdateProgressBar));
                    }
                    else
                    {
                        blessthan100 = false;
                        prgbarTransferStatus.Invoke(new updateProgress(this.UpdateProgressBar));
                    }
                }
            }
            catch (cQUAMEDEXException appEx)
            {
                throw appEx;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER100", ex);
            }
        }
        #endregion

        #region SetControls
        /// <summary>
        /// Enable / Disable Controls AS per connection info
        /// </summary>
        private void SetControls()
        {
            try
            {
                // A byte can't exceed 255, so this holds only at exactly 255.
                if (bytConnectionInfo >= 255)
                {
                    lblConectionStatus.ForeColor = Color.Green;
                    lblConectionStatus.Text = rm.GetString("QSDMXMSG08", this.culture);
                    // When connected, only Find is enabled here; the combo box and Start stay as
                    // they were and are enabled by a successful search.
                    this.btnFindDMX.Enabled = true;
                    
                }
                else
                {
                    lblConectionStatus.ForeColor = Color.Red ;
                    lblConectionStatus.Text = rm.GetString("QSDMXMSG09", this.culture);
                    // When not connected, all three are disabled, so a transfer needs a new search
                    // after the unit comes back.
                    this.btnFindDMX.Enabled = false;
                    this.cboDeviceID.Enabled = false;
                    this.btnStartTransfer.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER100", ex);
            }
        }
        #endregion

        #region AdjustCulture

        private void adjustCulture()
        {
            try
            {
                // Replaces the designer's placeholder texts with localized ones.
                this.Text = this.rm.GetString("frmTransferText", this.culture);
                this.grpTransferDirection.Text = this.rm.GetString("grpTransferDirectionText", this.culture);
                this.rboReadfrmDMX.Text = this.rm.GetString("rdoReadfrmDMXText", this.culture);
                this.rboWritetoDMX.Text = this.rm.GetString("rdoWritetoDMXText", this.culture);
                this.lblStep1.Text = this.rm.GetString("lblStep1Text", this.culture);
                this.lblStep2.Text = this.rm.GetString("lblStep2Text", this.culture);
                this.lblStep3.Text = this.rm.GetString("lblStep3Text", this.culture);                
                this.lblSelect.Text = this.rm.GetString("lblSelectText", this.culture);
                this.btnFindDMX.Text = this.rm.GetString("btnFindDMXText", this.culture);
                this.btnStartTransfer.Text = this.rm.GetString("btnStartTransferText", this.culture);
                this.grpProgress.Text = this.rm.GetString("grpProgressText", this.culture);
                this.btnTrClose.Text = this.rm.GetString("btnTrCloseText", this.culture);
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER100", ex);
            }

        }
        #endregion

        #region Transfer data

        /// <summary>
        /// function call to start Transfer
        /// </summary>
        private void StartTransfer()
        {
            // Runs on the worker thread started by btnStartTransfer_Click. The serial-number bytes
            // are prepared before the link sniffer is activated.
            try
            {
                this.getSrlNoarray();
                this.objComm.ActivateLinkSniffer();
                if (this.rboReadfrmDMX.Checked)
                {
                    ReadFlash();
                }
                else
                {
                    WriteFlash();
                }
                // Reached only when the read or write finished without an exception.
                this.objComm.DeActivtLinkSniffer();
                // bEnable and bTransferComplete are set before the Invoke, so EnableControls on
                // the UI thread reads this outcome.
                this.bEnable = true;
                this.bTransferComplete = true;
                lblStatus.Invoke(new updateStatus(this.EnableControls));
            }
            catch (cQUAMEDEXException appEx)
            {
                // On either kind of error the controls are still re-enabled, and bTransferComplete
                // set to false chooses the failure text.
                cMessageWindow.Show(this.rm.GetString(appEx.QUAMEDEXErrorMessage, this.culture),
                  System.Windows.Forms.MessageBoxIcon.Error);
                this.bEnable = true;
                this.bTransferComplete = false;
                lblStatus.Invoke(new updateStatus(this.EnableControls));
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(this.rm.GetString("QSDMXER100", culture),
                    System.Windows.Forms.MessageBoxIcon.Error);
                this.bEnable = true;
                this.bTransferComplete = false;
                lblStatus.Invoke(new updateStatus(this.EnableControls));
            }


        }
       
        /// <summary>
        /// Turns the 8-character hex serial number into 4 bytes in bytSrlNo.
        /// </summary>
        private void getSrlNoarray()
        {
            try
            {
                cConvertion objConvert = new cConvertion();
                string strtemp;
                int iOutPut;
                int k = 0;
                // i is raised twice per pass, taking 0, 2, 4 and 6, while k takes 0 to 3; for
                // example "0A1B2C3D" yields 10, 27, 44 and 61. A shorter string makes Substring
                // throw, which is reported as QSDMXER100, and characters past the eighth are
                // ignored.
                for (int i = 0; i <= 7; i++)
                {
                    strtemp = this.strSerialNo.Substring(i, 2);
                    iOutPut = objConvert.BaseToDecimal(strtemp, 16);
                    cGlobalVariables.bytSrlNo[k] = Convert.ToByte(iOutPut);
                    i++;
                    k++;

                }
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER100", ex);
            }
        }

        /// <summary>
        /// Builds the 4-byte start address of block intNAddr in bytSrcAddr. The config value is
        /// read from index 2 for 8 hex characters.
        /// </summary>
        private void getAddrarray(string  strStartAddress)
        {
            try
            {
                cConvertion objConvert = new cConvertion();
                strStartAddress = strStartAddress.Substring(2, 8);
                string strtemp;
                int iOutPut;
                int k = 0;
                // Block 1 uses the configured address unchanged, and block n adds 64 times (n -
                // 1). So block 2 starts 64 above it, block 12 starts 704 above it, and the twelve
                // blocks span 768 addresses.
                if (intNAddr != 1)
                {
                    iOutPut = objConvert.BaseToDecimal(strStartAddress, 16);
                    iOutPut = iOutPut + ((64) * (intNAddr - 1));
                    strStartAddress = objConvert.DecimalToBase(iOutPut, 16);
                    // Any "0x" in the converted text becomes "0000" before the pair loop reads 8
                    // characters.
                    strStartAddress = strStartAddress.Replace("0x", "0000");
                }
                // Same pairing as getSrlNoarray: four hex pairs, with the first pair going into
                // bytSrcAddr[0].
                for (int i = 0; i <= 7; i++)
                {
                    strtemp = strStartAddress.Substring(i, 2);
                    iOutPut = objConvert.BaseToDecimal(strtemp, 16);
                    cGlobalVariables.bytSrcAddr[k] = Convert.ToByte(iOutPut);
                    i++;
                    k++;

                }
            }
              catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER100", ex);
            }  
        }
        #endregion

        #endregion

        #region Events
        #region Close Button Click Event

        private void btnTrClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Polling stops before the form closes; FormClosing still cancels the close if a
                // transfer thread is alive.
                tmrDeviceCheck.Stop();
                this.Close();
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(this.rm.GetString("QSDMXER100", culture),
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion
        #region timer event of checking Device connectivity for QSE-DMX box
        /// <summary>
        /// Repeats the load-time check at every timer interval, so unplugging the unit disables
        /// Find, the combo box and Start at the next tick.
        /// </summary>
        private void tmrDeviceCheck_Tick(object sender, EventArgs e)
        {
            try
            {
                this.CheckDeviceConnectivity();
                this.SetControls();

            }
            catch (cQUAMEDEXException appEx)
            {
                cMessageWindow.Show(this.rm.GetString(appEx.QUAMEDEXErrorMessage, this.culture),
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(this.rm.GetString("QSDMXER100", this.culture),
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Find DMX Button Click Event
        private void btnFindDMX_Click(object sender, EventArgs e)
        {
            try
            {
                // Polling is paused during the search; the finally block turns it back on for
                // every path, errors included.
                tmrDeviceCheck.Enabled = false ;
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // The list holds a null for every slot that no unit filled, and the combo box
                // takes no nulls, so only the serial numbers found are listed.
                this.cboDeviceID.DataSource = Array.FindAll(this.objComm.GetDMXDevices(), strDevice => strDevice != null);

                // An empty result disables selection and Start, and shows QSDMXMSG03.
                if (this.cboDeviceID.Items.Count == 0)
                {
                    this.cboDeviceID.Enabled = false;
                    this.btnStartTransfer.Enabled = false;
                    cMessageWindow.Show(this.rm.GetString("QSDMXMSG03", this.culture),
                    System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    this.cboDeviceID.Enabled = true;
                    this.btnStartTransfer.Enabled = true;
                    // The first unit found is preselected, so Start can be pressed at once.
                    this.cboDeviceID.SelectedIndex = 0;
                }
                Cursor.Current = System.Windows.Forms.Cursors.Default ;
                tmrDeviceCheck.Enabled = true ;
            }
            catch (cQUAMEDEXException appEx)
            {
                cMessageWindow.Show(this.rm.GetString(appEx.QUAMEDEXErrorMessage, this.culture),
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(this.rm.GetString("QSDMXER100", this.culture),
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                tmrDeviceCheck.Enabled = true;

            }
        }
        #endregion

        #region Start Transfer Click Event
        private void btnStartTransfer_Click(object sender, EventArgs e)
        {
            try
            {
                // A null SelectedValue means no unit is selected, and nothing starts.
                if (this.cboDeviceID.SelectedValue == null)
                {
                    cMessageWindow.Show(this.rm.GetString("QSDMXMSG06", this.culture),
                    System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    this.strSerialNo = Convert.ToString(this.cboDeviceID.SelectedValue);
                    // The bar is reset to 0, so the new transfer's progress starts from empty.
                    this.prgbarTransferStatus.Value = 0;
                    this.bEnable = false;
                    // Disables the controls and shows the in-progress text, QSDMXMSG05.
                    this.EnableControls();
                    // Must come after EnableControls, which always switches the timer on; this
                    // keeps polling off while the worker uses the link.
                    this.tmrDeviceCheck.Enabled = false;
                    // A foreground thread by default, so the process keeps running until the
                    // transfer ends.
                    this.thTransfer = new Thread(new ThreadStart(this.StartTransfer));
                    this.thTransfer.Start();
                }
            }
            catch (cQUAMEDEXException appEx)
            {
                cMessageWindow.Show(this.rm.GetString(appEx.QUAMEDEXErrorMessage, this.culture),
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(this.rm.GetString("QSDMXER100", this.culture),
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on the UI thread, either directly from the Start click or through Invoke from the
        /// worker. It applies bEnable to the controls that could start or change a transfer.
        /// </summary>
        private void EnableControls()
        {
            try
            {
                this.grpTransferDirection.Enabled = this.bEnable;
                this.btnFindDMX.Enabled = this.bEnable;
                this.cboDeviceID.Enabled = this.bEnable;
                this.btnTrClose.Enabled = this.bEnable;
                this.btnStartTransfer.Enabled = this.bEnable;

                // Polling is turned on whatever bEnable is; the Start click switches it off again
                // afterwards.
                this.tmrDeviceCheck.Enabled = true ;

                if (!this.bEnable)
                {
                    // The status texts are looked up in the culture handed over by the main window.
                    this.lblStatus.Text = this.rm.GetString("QSDMXMSG05", this.culture);
                }
                else
                {
                    // QSDMXMSG07 follows a finished transfer and QSDMXMSG12 a failed one.
                    if (this.bTransferComplete)
                    {
                        this.lblStatus.Text = this.rm.GetString("QSDMXMSG07", this.culture);
                    }
                    else
                    {
                        this.lblStatus.Text = this.rm.GetString("QSDMXMSG12", this.culture);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so none travels back through Invoke to the worker
                // thread.
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
            }
        }
        #endregion
        #region frmTransfer Closing Methods
        private void frmTransfer_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A transfer still running is not cut off halfway through the unit's flash: the
                // form stays open until it ends, as its Close button is disabled until then.
                if ((this.thTransfer != null) && (this.thTransfer.IsAlive))
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and the close goes ahead unless Cancel was already set.
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
            }

        }
        #endregion

        #region Dispose Method

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // tmrDeviceCheck also belongs to components, and is disposed here directly on every
            // call, whatever the value of disposing.
            tmrDeviceCheck.Dispose();
            base.Dispose(disposing);

        }

        #endregion

        #endregion

    }
}
