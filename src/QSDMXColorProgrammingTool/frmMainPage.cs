/*
 * Runs the main window of a colour table editor. The project lives in the DataSet dsData: its
 * second table is bound to an editable grid of zone rows, with three colour-channel columns and a
 * swatch column, and the project name, RGB/CMY flag and decimal/hex flag in the first row of the
 * first table are mirrored into the form controls. Menu and tool bar handlers call shared helpers
 * that replace or write dsData through cBOColorConfigutation and then rebuild the grid, fields and
 * title. enState tracks unsaved edits, and paths that discard data offer a Save As first and then
 * read enState to learn whether it happened. bDataLoading must be set while UpdateValues(true)
 * fills the controls, so their change handlers neither write back nor convert the values.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Configuration;
using System.Resources;
using System.Globalization;
using System.IO;
using System.Diagnostics;

using QUAMEDEX.BusinessObjects;
using QUAMEDEX.Common;

namespace QS_DMX_Color_Programming_Tool
{
    public partial class frmMainPage : Form
    {
        #region Private variables

        // Resource Manager
        ResourceManager rm = new ResourceManager("QS_DMX_Color_Programming_Tool.Resource.res", typeof(frmMainPage).Assembly);
        // File Name
        private string strFileName = string.Empty;
        // Code Version Properties From app.config
        private string strCodeVersion = ConfigurationSettings.AppSettings["CodeVersion"];
        //Dataset object for all color format and program value changes.
        public DataSet dsData;
        // Culture 
        public CultureInfo culture;
        //Variable to check Data loading from UI
        private Boolean bDataLoading;

        /// <summary>
        /// File Operation type
        /// </summary>
        private enum State
        {
            /// <summary>
            /// NewProject, Save and Open mean there are no unsaved changes. Edited is set when a
            /// grid cell enters edit mode, or when Delete or a paste changes cells.
            /// </summary>
            NewProject = 0,
            /// <summary>
            /// Set only after SaveData has written a file. FileSaveAs returns nothing, so the exit,
            /// close and new paths read this value right after calling it to tell a completed save
            /// from a cancelled dialog.
            /// </summary>
            Save = 1,
            SaveAs = 2,
            /// <summary>
            /// Set after a file is loaded. Like NewProject and Save, it counts as nothing unsaved,
            /// so a file that is opened and left untouched raises no save prompt on exit.
            /// </summary>
            Open = 3,
            Edited = 4
        }

        // Open file
        private State enState;
        // A close whose Save As was cancelled, for the WM_CLOSE that Mono sends after it
        private Boolean bCloseCancelled;

        #endregion

        #region Constructor

        /// <summary>
        /// initialize Component & Resource files
        /// </summary>
        public frmMainPage()
        {
            try
            {
                InitializeComponent();
                // Every later resource lookup uses this culture, en-us, until the help menu
                // replaces it.
                culture = CultureInfo.CreateSpecificCulture("en-us");
            }
            catch (cQUAMEDEXException qsException)
            {
                // If InitializeComponent threw, culture is still null here, and
                // ResourceManager.GetString with a null culture uses the thread's current UI
                // culture. The custom exception carries a resource key, and the message for that
                // key is shown.
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", e);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        #endregion 

        #region Button Events
        /// <summary>
        /// "New" button event, a new project is created
        /// </summary>
        /// <param name="sender">Parameter type - "object" </param>
        /// <param name="e">Parameter type - "EventArgs" </param>
        private void mnuFileNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Shared with tstNew_Click. FileNew wraps every failure in the custom exception,
                // so the second catch here only sees errors raised outside it.
                FileNew();
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// "Open" button event, a existing project is opened
        /// </summary>
        /// <param name="sender">Parameter type - "object" </param>
        /// <param name="e">Parameter type - "EventArgs" </param>
        private void mnuFileOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // FileOpen reports an unreadable file itself and keeps the current data, so only
                // failures of the dialog or the refresh reach these catches.
                FileOpen();
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// "Default" button event, data gets re-set to default, unsaved data is lost
        /// </summary>
        /// <param name="sender">Parameter type - "object" </param>
        /// <param name="e">Parameter type - "EventArgs" </param>
        private void mnuFileDefault_Click(object sender, EventArgs e)
        {
            try
            {
                string strMessage = rm.GetString("QSDMXMSG04", culture);
                string strMessageTilte = rm.GetString("SaveMsgTitle", culture);
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult dltResult;
                // This save offer depends on grid content, not on enState. IsDSEmpty is false as
                // soon as any zone row has a channel value, whether saved or not. The answer only
                // decides whether Save As runs: the defaults replace the data either way, even
                // when that Save As is cancelled.
                if (!IsDSEmpty())
                {
                    dltResult = MessageBox.Show(this, strMessage, strMessageTilte, buttons, MessageBoxIcon.Question);
                    if (dltResult == DialogResult.Yes)
                    {
                        FileSaveAs();
                    }
                }
                cBOColorConfigutation colorConfigutation = new cBOColorConfigutation();
                // GetDefaultRGBValues returns a DataSet that replaces dsData. The grid is rebound
                // to it before the form fields are loaded from it.
                dsData = colorConfigutation.GetDefaultRGBValues();
                SetDataGrid();
                // With bDataLoading set, checking the radio buttons from the new data neither
                // writes back into dsData nor converts values. For example, if the new data has
                // its RGB and decimal flags set while the form showed CMY, rboRGB becomes checked
                // and only its headers change; RGBCMYConvert is not called.
                bDataLoading = true;
                UpdateValues(true);
                bDataLoading = false;
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// "Save" button event, project is saved to a file
        /// </summary>
        /// <param name="sender">Parameter type - "object" </param>
        /// <param name="e">Parameter type - "EventArgs" </param>
        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            try
            {
                // FileSave wraps every failure in the custom exception, including
                // InvalidOperationException under QSDMXER036, so it always arrives through the
                // first catch.
                FileSave();
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// "Save As" button event used to create a new Project file
        /// </summary>
        /// <param name="sender">Parameter type - "object" </param>
        /// <param name="e">Parameter type - "EventArgs" </param>
        private void mnuFileSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike FileSave, FileSaveAs rethrows InvalidOperationException as that same
                // type, so that case is caught separately below and shown with QSDMXER036.
                FileSaveAs();
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (InvalidOperationException invalidException)
            {
                cWriteLog.WriteErrorLog("QSDMXER036", invalidException);
                cMessageWindow.Show(rm.GetString("QSDMXER036", culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Exit the application
        /// </summary>
        /// <param name="sender">Parameter type - "object" </param>
        /// <param name="e">Parameter type - "EventArgs" </param>
        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            try
            {
                string strMessage = rm.GetString("QSDMXMSG04", culture);
                string strMessageTilte = rm.GetString("SaveMsgTitle", culture);
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                // NewProject, Save and Open count as unchanged. Only Edited leads to the offer to
                // save before exiting. A Save As that is then cancelled keeps the program open.
                if (enState != State.NewProject && enState != State.Save && enState != State.Open)
                {
                    DialogResult dltResult = MessageBox.Show(this, strMessage, strMessageTilte, buttons, MessageBoxIcon.Question);
                    if (dltResult == DialogResult.Yes)
                    {
                        FileSaveAs();
                        // enState is the only result FileSaveAs reports: it becomes Save only
                        // after SaveData succeeded, so any other value means no file was written.
                        if (enState != State.Save)
                            return;
                    }
                }
                // Reached when nothing was unsaved, when the user declined to save, or after a
                // completed save.
                Application.Exit();
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Open's a transfer Window
        /// </summary>
        /// <param name="sender">Parameter type - "object" </param>
        /// <param name="e">Parameter type - "EventArgs" </param>
        private void mnuTransfer_Click(object sender, EventArgs e)
        {
            try
            {
                // OpenTransfer rethrows every error as the custom exception with QSDMXER100, so a
                // failure in the transfer dialog shows here with that generic message.
                OpenTransfer();
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Open's a test window
        /// </summary>
        /// <param name="sender">Parameter type - "object" </param>
        /// <param name="e">Parameter type - "EventArgs" </param>
        private void mnuTest_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog receives the live dsData and the current culture. ShowDialog blocks
                // until it closes, and a form shown modally is hidden, not disposed, on close,
                // hence the explicit Dispose.
                frmTestColor test = new frmTestColor(dsData, culture);
                test.ShowDialog();
                test.Dispose();
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Open's a Interpolate Window
        /// </summary>
        /// <param name="sender">Parameter type - "object" </param>
        /// <param name="e">Parameter type - "EventArgs" </param>
        private void mnuInterpolate_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog gets the same DataSet object the grid shows, not a copy made here, so
                // whatever it changes in that object appears in the grid once the swatches are
                // repainted.
                frmInterpolate interpolate = new frmInterpolate(culture, dsData);
                interpolate.ShowDialog();
                interpolate.Dispose();
                // Mono does not raise Activated when the dialog closes, so the swatches of the
                // interpolated zones are repainted here.
                dgrConfiguration_DataSourceChanged(null, null);
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// "New" button event, a new project is created
        /// </summary>
        /// <param name="sender">Parameter type - "object" </param>
        /// <param name="e">Parameter type - "EventArgs" </param>
        private void tstNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Same path as the File menu's New item, with the same error handling.
                FileNew();
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// "Open" button event, a existing project is opened
        /// </summary>
        /// <param name="sender">Parameter type - "object" </param>
        /// <param name="e">Parameter type - "EventArgs" </param>
        private void tstOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Same path as the File menu's Open item.
                FileOpen();
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// "Save" button event, project is saved to a file
        /// </summary>
        /// <param name="sender">Parameter type - "object" </param>
        /// <param name="e">Parameter type - "EventArgs" </param>
        private void tstSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Same path as the File menu's Save item, so a project with no file name goes to
                // Save As.
                FileSave();
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// "Transfer" button event - opens a Transfer Window.
        /// </summary>
        /// <param name="sender">Parameter type - "object" </param>
        /// <param name="e">Parameter type - "EventArgs" </param>
        private void tstTransfer_Click(object sender, EventArgs e)
        {
            try
            {
                // Same path as the Transfer menu item, including the form refresh after the
                // dialog.
                OpenTransfer();
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }
        #endregion //Button Events

        #region Methods - Supporting Buttons Events 
        /// <summary>
        /// Menu and tool bar Event method, opens a existing project
        /// </summary>
        private void FileOpen()
        {
            try
            {
                //open a file dialogue
                OpenFileDialog openFileDialog = new OpenFileDialog();

                openFileDialog.RestoreDirectory = true;
                // The filter offers .rgb and .cmy files. The second pattern is *.cmy*, so it also
                // matches names that go on after .cmy.
                openFileDialog.Filter = "RGB Files (*.rgb)|*.rgb|CMY Files (*.cmy)|*.cmy*";

                // Unlike FileNew, this prompt depends only on enState: only Edited leads to it.
                // The answer does not stop the open, because the open dialog follows whether the
                // Save As completed or was cancelled.
                if (enState != State.Save && enState != State.NewProject && enState != State.Open)
                {
                    string strMessage = rm.GetString("QSDMXMSG04", culture);
                    string strMessageTilte = rm.GetString("SaveMsgTitle", culture);
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    DialogResult dltResult = MessageBox.Show(this, strMessage, strMessageTilte, buttons, MessageBoxIcon.Question);
                    if (dltResult == DialogResult.Yes)
                    {
                        FileSaveAs();
                    }

                }

                // Cancelling the open dialog leaves dsData, strFileName and enState as they were.
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // strFileName is set before loading. If OpenFile throws, the catch clears it
                    // again, so the title shows no file name while the previous data stays in
                    // dsData.
                    strFileName = openFileDialog.FileName;
                    if (!string.IsNullOrEmpty(openFileDialog.FileName))
                    {
                        try
                        {
                            cBOColorConfigutation colorConfigutation = new cBOColorConfigutation();
                            // OpenFile returns a new DataSet. dsData is replaced, and enState
                            // becomes Open, only when it succeeds.
                            dsData = colorConfigutation.OpenFile(openFileDialog.FileName);
                            enState = State.Open;
                        }
                        catch
                        {
                            // Any load failure is reported here with QSDMXER007 and swallowed, so
                            // the outer catches never see it. The refresh below still runs and
                            // redraws the data already held.
                            cMessageWindow.Show(rm.GetString("QSDMXER007", culture), MessageBoxIcon.Error);
                            strFileName = string.Empty;
                        }
                        // The fields are loaded before the grid is rebound. If the loaded project
                        // is hex while the form showed decimal, rboHexaDecimal becomes checked and
                        // its handler runs DecimalToHex and SetDataGrid despite bDataLoading.
                        // SetDataGrid below then binds the final dsData again.
                        bDataLoading = true;
                        UpdateValues(true);
                        bDataLoading = false;
                        SetDataGrid();
                        SetTitleBar();
                    }
                }
            }
            catch (cQUAMEDEXException cqdmxexe)
            {
                // Errors from the dialog or the refresh are rewrapped: a custom exception gets
                // QSDMXER007 and anything else gets QSDMXER100.
                throw new cQUAMEDEXException("QSDMXER007", cqdmxexe);
            }
            catch (Exception exOpen)
            {
                throw new cQUAMEDEXException("QSDMXER100", exOpen);
            }
        }

        /// <summary>
        /// Menu and tool bar Event Method,  creates a new project file 
        /// </summary>
        private void FileSaveAs()
        {
            try
            {
                //open save dialog box
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.RestoreDirectory = true;
                // The first ProjectDetails row holds the format flags. bIsRGB picks a
                // single-extension filter, so an RGB project is offered only .rgb and a CMY
                // project only .cmy.
                if ((Boolean)dsData.Tables["ProjectDetails"].Rows[0]["bIsRGB"])
                {
                    saveFileDialog.Filter = "RGB Files (*.rgb)|*.rgb";
                }
                else
                {
                    saveFileDialog.Filter = "CMY Files (*.cmy)|*.cmy";
                }
                // The project name stored in ProjectDetails is offered as the file name.
                saveFileDialog.FileName = dsData.Tables["ProjectDetails"].Rows[0]["strProjectName"].ToString();

                // Cancelling leaves strFileName, enState and the title unchanged. Callers detect
                // this because enState is not Save.
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The chosen path becomes the file that later Save commands overwrite without
                    // asking.
                    strFileName = saveFileDialog.FileName;
                    if (!string.IsNullOrEmpty(saveFileDialog.FileName))
                    {
                        cBOColorConfigutation colorConfigutation = new cBOColorConfigutation();
                        // SaveData writes the whole DataSet to the chosen path. If it throws,
                        // enState keeps its old value, so callers treat the save as not done.
                        colorConfigutation.SaveData(saveFileDialog.FileName, dsData);
                        enState = State.Save;
                        SetTitleBar();
                    }
                }
            }
            catch (cQUAMEDEXException cqdmxexe)
            {
                // A custom exception from SaveData is rewrapped with QSDMXER005, the key shown for
                // save failures.
                throw new cQUAMEDEXException("QSDMXER005", cqdmxexe);
            }
            catch (InvalidOperationException invalidException)
            {
                // InvalidOperationException keeps its own type so that mnuFileSaveAs_Click can
                // show QSDMXER036 for it. Other callers handle it through their own catch clauses.
                throw new InvalidOperationException("QSDMXER036", invalidException);
            }
            catch (Exception e)
            {
                throw new cQUAMEDEXException("QSDMXER100", e);
            }
        }

        /// <summary>
        /// Menu and tool bar even method,  creates a new project 
        /// </summary>
        private void FileNew()
        {
            try
            {
                string strMessage = rm.GetString("QSDMXMSG04", culture);
                string strMessageTilte = rm.GetString("SaveMsgTitle", culture);
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult dltResult;
                cBOColorConfigutation colorConfigutation = new cBOColorConfigutation();
                // CompareWithActualData examines the current dsData. The save question comes up
                // only when it returns true and enState is neither Save nor Open, so NewProject
                // with a true result also leads to the question.
                bool bData = colorConfigutation.CompareWithActualData(dsData);
                if (bData && enState != State.Save && enState != State.Open)
                {
                    dltResult = MessageBox.Show(this, strMessage, strMessageTilte, buttons, MessageBoxIcon.Information);
                    if (dltResult == DialogResult.Yes)
                    {
                        // The new project replaces the current one only once Save As has saved
                        // it; a cancelled Save As keeps it.
                        FileSaveAs();
                        if (enState == State.Save)
                            CreateNewProject();
                    }

                    // YesNo allows only these two answers. Every path through the prompt therefore
                    // either keeps the project after a cancelled Save As or calls
                    // CreateNewProject.
                    if (dltResult == DialogResult.No)
                    {
                        CreateNewProject();
                    }
                }
                else
                {
                    // Without the prompt, the current data is discarded at once.
                    CreateNewProject();
                }

            }
            catch (cQUAMEDEXException qsException)
            {
                // Any failure here, including ones already wrapped by FileSaveAs or
                // CreateNewProject, is wrapped once more with QSDMXER001, and the handlers show
                // that key.
                throw new cQUAMEDEXException("QSDMXER001", qsException);
            }
            catch (Exception e)
            {
                throw new cQUAMEDEXException("QSDMXER100", e);
            }
        }

        /// <summary>
        /// Save data from project edit to original project
        /// </summary>
        private void FileSave()
        {
            try
            {
                // With no current file name, as for a new project or after a failed open, Save
                // behaves as Save As.
                if (!string.IsNullOrEmpty(strFileName))
                {
                    // Only the part after the last backslash is examined. For example,
                    // C:\shows\stage.rgb gives stage.rgb.
                    string[] strList = strFileName.Split(new char[] { '\\' });
                    string strLastSegment = strList[strList.Length - 1];
                    bool bRGB = (Boolean)dsData.Tables["ProjectDetails"].Rows[0]["bIsRGB"];
    
                    // The file is overwritten only when its extension matches the project's colour
                    // format. Example: a CMY project last saved as stage.rgb fails this test,
                    // takes the .rgb branch below, shows QSDMXMSG14 and asks for a new name with
                    // the .cmy filter.
                    if ((bRGB && strLastSegment.Contains(".rgb")) || (!bRGB && strLastSegment.Contains(".cmy")))
                    {
                        cBOColorConfigutation colorConfigutation = new cBOColorConfigutation();
                        colorConfigutation.SaveData(strFileName, dsData);
                        enState = State.Save;
                        SetTitleBar();
                    }
                    else
                    {
                        if (strLastSegment.Contains(".rgb"))
                        {
                            cMessageWindow.Show(rm.GetString("QSDMXMSG14", culture), MessageBoxIcon.Information);
                            FileSaveAs();
                        }
                        else if (strLastSegment.Contains(".cmy"))
                        {
                            // The mirror case: an RGB project whose file name contains .cmy. A
                            // name containing neither extension passes both branches by, and
                            // nothing is saved.
                            cMessageWindow.Show(rm.GetString("QSDMXMSG15", culture), MessageBoxIcon.Information);
                            FileSaveAs();
                        }
                    }
                }
                else
                {
                    FileSaveAs();
                }
            }
            catch (cQUAMEDEXException qsException)
            {
                // An InvalidOperationException from FileSaveAs ends as QSDMXER036. Other failures
                // end as QSDMXER005 or QSDMXER100.
                throw new cQUAMEDEXException("QSDMXER005", qsException);
            }
            catch (InvalidOperationException invalidException)
            {
                throw new cQUAMEDEXException("QSDMXER036", invalidException);
            }
            catch (Exception e)
            {
                throw new cQUAMEDEXException("QSDMXER100", e);
            }
        }

        /// <summary>
        /// Creates a new project
        /// </summary>
        private void CreateNewProject()
        {
            // State and file name are reset before the new data is built, so later prompts and
            // saves treat the result as an unsaved new project.
            enState = State.NewProject;
            strFileName = string.Empty;
            cBOColorConfigutation colorConfigutation = new cBOColorConfigutation();
            // CreateNewFile builds a fresh DataSet. It is bound before UpdateValues sets the radio
            // buttons, because their handlers call SetDataGridHeader on the bound grid.
            dsData = colorConfigutation.CreateNewFile();
            SetDataGrid();
            SetTitleBar();
            // Only this part is wrapped here. SetDataGrid and SetTitleBar already raise the custom
            // exception themselves.
            try
            {
                bDataLoading = true;
                UpdateValues(true);
                bDataLoading = false;
            }
            catch (cQUAMEDEXException exc)
            {
                // UpdateValues wraps every failure in the custom exception, so QSDMXER035 is what
                // the user sees when filling the fields fails.
                throw new cQUAMEDEXException("QSDMXER035",exc);
            }
            catch (Exception e)
            {
                throw new cQUAMEDEXException("QSDMXER100", e);
            }
        }

        /// <summary>
        /// Load/Reload data grid values
        /// </summary>
        private void SetDataGrid()
        {
            try
            {
                // The grid is bound to the second table by position. Assigning a different table
                // raises DataSourceChanged, whose handler paints each row's colour swatch.
                dgrConfiguration.DataSource = dsData.Tables[1];
                dgrConfiguration.AllowDrop = false;
                dgrConfiguration.AllowUserToAddRows = false;
                dgrConfiguration.AllowUserToDeleteRows = false;
                dgrConfiguration.AllowUserToOrderColumns = false;
                dgrConfiguration.AllowUserToResizeColumns = false;
                dgrConfiguration.AllowUserToResizeRows = false;
                // Columns are configured only when rows exist. With an empty table the grid keeps
                // its default headers and editability.
                if (dgrConfiguration.RowCount > 0)
                {
                    SetDataGridHeader();

                    // Layout relied on from here on: column 0 holds the zone intensity
                    // (read-only), columns 1 to 3 the three colour channels (editable) and column
                    // 4 the swatch (read-only, filling the remaining width). The Delete, paste and
                    // edit handlers depend on these ReadOnly flags.
                    dgrConfiguration.Columns[0].Visible = true;
                    dgrConfiguration.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgrConfiguration.Columns[0].ReadOnly = true;

                    dgrConfiguration.Columns[1].Visible = true;
                    dgrConfiguration.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                    dgrConfiguration.Columns[2].Visible = true;
                    dgrConfiguration.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

                    dgrConfiguration.Columns[3].Visible = true;
                    dgrConfiguration.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;

                    dgrConfiguration.Columns[4].Visible = true;
                    dgrConfiguration.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgrConfiguration.Columns[4].ReadOnly = true;
                    dgrConfiguration.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
            }
            catch (Exception e)
            {
                // Index errors, for example a table with fewer than five columns, end here as
                // QSDMXER100.
                throw new cQUAMEDEXException("QSDMXER100", e);
            }
        }

        /// <summary>
        /// Load/reload data grid header value
        /// </summary>
        private void SetDataGridHeader()
        {
            try
            {
                // AdjustCulture calls this at load before any data is bound, and the null check
                // skips the update then.
                if (dgrConfiguration.DataSource != null)
                {
                    dgrConfiguration.Columns[0].HeaderText = rm.GetString("txtZoneIntensity", culture);
                    dgrConfiguration.Columns[4].HeaderText = rm.GetString("txtColor", culture);

                    // The RGB flag is read by position as column 1 of the first ProjectDetails
                    // row. UpdateValues writes rboRGB into column 1 of the first table, and both
                    // must be the same cell for the headers to follow the radio buttons.
                    if ((Boolean)dsData.Tables["ProjectDetails"].Rows[0][1])
                    {
                        dgrConfiguration.Columns[1].HeaderText = rm.GetString("txtRed", culture);
                        dgrConfiguration.Columns[2].HeaderText = rm.GetString("txtGreen", culture);
                        dgrConfiguration.Columns[3].HeaderText = rm.GetString("txtBlue", culture);
                    }
                    else
                    {
                        dgrConfiguration.Columns[1].HeaderText = rm.GetString("txtCyan", culture);
                        dgrConfiguration.Columns[2].HeaderText = rm.GetString("txtMagenta", culture);
                        dgrConfiguration.Columns[3].HeaderText = rm.GetString("txtYellow", culture);
                    }
                    // Mono does not redraw a header when its text changes.
                    dgrConfiguration.Invalidate();
                }
            }
            catch (Exception e)
            {
                throw new cQUAMEDEXException("QSDMXER100", e);
            }
        }

        /// <summary>
        /// Update form values to dataset
        /// </summary>
        /// <param name="bLoad">value type - "bool" </param>
        private void UpdateValues(Boolean bLoad)
        {
            try
            {
                // bLoad true copies the first row of the first table into the controls, and false
                // copies the controls back. Columns are used by position: 0 is the project name, 1
                // the RGB flag and 2 the decimal flag.
                if (bLoad)
                {
                    txtProjectName.Text = dsData.Tables[0].Rows[0][0].ToString();
                    // Setting these raises the CheckedChanged handlers. Callers set bDataLoading
                    // around this call so those handlers do not call UpdateValues(false) on
                    // half-updated controls or convert the data.
                    rboRGB.Checked = (Boolean)dsData.Tables[0].Rows[0][1];
                    rboDecimal.Checked = (Boolean)dsData.Tables[0].Rows[0][2];
                }
                else
                {
                    // All three values are written on every call, so after any control change the
                    // row matches the current controls.
                    dsData.Tables[0].Rows[0][0] = txtProjectName.Text;
                    dsData.Tables[0].Rows[0][1] = rboRGB.Checked;
                    dsData.Tables[0].Rows[0][2] = rboDecimal.Checked;
                }
            }
            catch (Exception e)
            {
                throw new cQUAMEDEXException("QSDMXER100", e);
            }
        }

        /// <summary>
        /// Set language for culture
        /// </summary>
        private void AdjustCulture()
        {
            try
            {
                // Every visible text is looked up with the current culture. Calling this again
                // after changing culture relabels the whole form.
                mnuFile.Text = rm.GetString("mnuFileText", culture);
                mnuFileNew.Text = rm.GetString("mnuFileNewText", culture);
                mnuFileOpen.Text = rm.GetString("mnuFileOpenText", culture);
                mnuFileSave.Text = rm.GetString("mnuFileSaveText", culture);
                mnuFileSaveAs.Text = rm.GetString("mnuFileSaveAsText", culture);
                mnuFileDefault.Text = rm.GetString("mnuFileDefaultText", culture);
                mnuFileExit.Text = rm.GetString("mnuFileExitText", culture);
                mnuTest.Text = rm.GetString("mnuTestText", culture);
                mnuTransfer.Text = rm.GetString("mnuTransferText", culture);
                mnuInterpolate.Text = rm.GetString("mnuInterpolateText", culture);
                lblProjectName.Text = rm.GetString("lblProjectName", culture);
                grpColorFormat.Text = rm.GetString("grpColorFormatText", culture);
                grpValueFormat.Text = rm.GetString("grpValueFormatText", culture);
                rboRGB.Text = rm.GetString("rboRGBText", culture);
                rboCMY.Text = rm.GetString("rboCMYText", culture);
                rboDecimal.Text = rm.GetString("rboDecimalText", culture);
                rboHexaDecimal.Text = rm.GetString("rboHexaDecimalText", culture);
                tstLabel.Text = rm.GetString("tstLabelDisclaimer", culture);
                tstDisclaimer.Text = rm.GetString("tstDisclaimer", culture);
                // The revision label appends the CodeVersion application setting, read when the
                // form was constructed.
                tstRevision.Text = rm.GetString("tstRevision", culture) + " " + strCodeVersion;
                lblTechSupportInt.Text = rm.GetString("lblTechSupportInt", culture);
                lblTechSupportUS.Text = rm.GetString("lblTechSupportUS", culture);

                // Headers and title also carry resource text, so they are rebuilt with the current
                // culture.
                SetDataGridHeader();
                SetTitleBar();
            }
            catch (cQUAMEDEXException cqdmxexe)
            {
                // A custom exception passes through with its key intact. Only other errors become
                // QSDMXER100.
                throw cqdmxexe;
            }
            catch (Exception e)
            {
                throw new cQUAMEDEXException("QSDMXER100", e);
            }
        }

        /// <summary>
        /// Set Title Bar
        /// </summary>
        private void SetTitleBar()
        {
            try
            {
                // Example: with strFileName set to C:\shows\stage.rgb, the title is that path and
                // a space, then the frmMainPageText resource, the txtVersion resource and the
                // version setting, separated by spaces. With no file name, the path and its space
                // are left out.
                if (string.IsNullOrEmpty(strFileName))
                {
                    this.Text = rm.GetString("frmMainPageText", culture) + " " + rm.GetString("txtVersion", culture) + " " + strCodeVersion;
                }
                else
                {
                    this.Text = strFileName + " " + rm.GetString("frmMainPageText", culture) + " " + rm.GetString("txtVersion", culture) + " " + strCodeVersion;
                }
            }
            catch (Exception e)
            {
                throw new cQUAMEDEXException("QSDMXER100", e);
            }
        }

        /// <summary>
        /// Open's a transfer Window if the dataset is not empty
        /// </summary>
        private void OpenTransfer()
        {
            try
            {
                string strMessage = rm.GetString("QSDMXMSG13", culture);
                string strMessageTilte = rm.GetString("Information", culture);
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult dltResult;
                cBOColorConfigutation colorConfigutation = new cBOColorConfigutation();
                // CheckforBlankdata decides whether the QSDMXMSG13 question comes first. Answering
                // No skips the transfer dialog. Without that result, the dialog opens directly.
                bool bData = colorConfigutation.CheckforBlankdata(dsData);
                if (bData)
                {
                    dltResult = MessageBox.Show(this, strMessage, strMessageTilte, buttons, MessageBoxIcon.Question);
                    if (dltResult == DialogResult.Yes)
                    {
                        // The dialog gets dsData itself, so any changes it makes to that object
                        // are seen by the refresh below.
                        frmTransfer trans = new frmTransfer(culture, dsData);
                        trans.ShowDialog();
                        trans.Dispose();
                    }
                }
                else
                {
                    frmTransfer trans = new frmTransfer(culture, dsData);
                    trans.ShowDialog();
                    trans.Dispose();
                }
                // Runs whether or not the dialog was shown. The name and format buttons are
                // reloaded from dsData with bDataLoading set, so their handlers do not convert the
                // values again.
                bDataLoading = true;
                UpdateValues(true);
                bDataLoading = false;
                // Mono does not raise Activated when the dialog closes, so the swatches of the
                // values read from the unit are repainted here.
                dgrConfiguration_DataSourceChanged(null, null);
            }
            catch (Exception e)
            {
                throw new cQUAMEDEXException("QSDMXER100", e);
            }
        }

        /// <summary>
        /// Validate Dataset whether have data or not
        /// </summary>
        /// <returns>Return Value - "bool"</returns>
        public bool IsDSEmpty()
        {
            try
            {
                // Returns true when every ZoneIntensity row has empty text in columns 1 to 3; a
                // DBNull also gives an empty string. A table with no rows counts as empty. The
                // first row with any channel value ends the loop with false.
                bool bRtn = true;
                foreach (DataRow dr in dsData.Tables["ZoneIntensity"].Rows)
                {
                    if (dr[1].ToString().Length > 0 || dr[2].ToString().Length > 0 || dr[3].ToString().Length > 0)
                    {
                        bRtn = false;
                        break;
                    }
                }
                return bRtn;

            }
            catch (Exception e)
            {
                throw new cQUAMEDEXException("QSDMXER100", e);
            }
        }

        #endregion

        #region UI Form Events

        /// <summary>
        /// Load Event of Application
        /// </summary>
        /// <param name="sender">Parameter type - "object"</param>
        /// <param name="e">Parameter type - "EventArgs"</param>
        private void frmMainPage_Load(object sender, EventArgs e)
        {
            try
            {
                // AdjustCulture runs first, with no data bound, so only the texts and title
                // change. CreateNewProject then binds a new project, and the headers are set
                // through the radio button handlers.
                AdjustCulture();
                CreateNewProject();
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Value changed event of Project Name text box
        /// </summary>
        /// <param name="sender">Parameter type - "object"</param>
        /// <param name="e">Parameter type - "EventArgs"</param>
        private void txtProjectName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Catches characters that get past the KeyPress filter, such as pasted text, using
                // the platform's list of invalid file name characters. Such a change shows the
                // message and is not written to dsData.
                if (txtProjectName.Text.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
                {
                    cMessageWindow.Show(rm.GetString("QSDMXER036", culture), MessageBoxIcon.Error);
                }
                else
                {
                    // During loading the text came from dsData, so writing it back is skipped.
                    if (!bDataLoading)
                    {
                        UpdateValues(false);
                    }
                }
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// key pressed event validation of Project Name text box
        /// </summary>
        /// <param name="sender">Parameter type - "object"</param>
        /// <param name="e">Parameter type - "KeyPressEventArgs"</param>
        private void txtProjectName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Nine characters are refused as they are typed. Handled true drops the key before
                // it reaches the box, so TextChanged never sees it.
                char[] strInvalidFileNameChars = new char[] { '"', '*', '/', '\\', '<', '>', '|', '?', ':' };
                if (e.KeyChar.ToString().IndexOfAny(strInvalidFileNameChars) != -1)
                {
                    e.Handled = true;
                    cMessageWindow.Show(rm.GetString("QSDMXER036", culture), MessageBoxIcon.Error);
                }
                else
                {
                    // KeyPress comes before the typed character enters the text, so this stores
                    // the text without that character. The TextChanged that follows stores the
                    // full text.
                    if (!bDataLoading)
                    {
                        UpdateValues(false);
                    }
                }
            }
            catch (Exception e1)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", e1);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// RGB checked event
        /// </summary>
        /// <param name="sender">Parameter type - "object"</param>
        /// <param name="e">Parameter type - "EventArgs"</param>
        private void rboRGB_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The controls are written back before acting, so RGBCMYConvert below sees the new
                // colour format flag in dsData.
                if (!bDataLoading)
                {
                    UpdateValues(false);
                }
                // A switch raises this handler and rboCMY's, one for the button losing its check
                // and one for the button gaining it. Only the handler whose button became checked
                // converts, so the values are converted once per switch.
                if (!rboRGB.Checked)
                {
                    // When RGB loses its check without CMY having it, as when UpdateValues(true)
                    // clears rboRGB for a CMY project, this checks CMY so that one format is
                    // always selected.
                    rboCMY.Checked = true;
                }
                else
                {
                    if (!bDataLoading)
                    {
                        RGBCMYConvert();
                    }
                    // Headers are updated even while loading, because the loaded data may be in
                    // the other format.
                    SetDataGridHeader();
                }
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// CMY checked event
        /// </summary>
        /// <param name="sender">Parameter type - "object"</param>
        /// <param name="e">Parameter type - "EventArgs"</param>
        private void rboCMY_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bDataLoading)
                {
                    UpdateValues(false);
                }
                // Mirror of rboRGB_CheckedChanged. This side never re-checks RGB when CMY is
                // cleared, because nothing here sets rboCMY.Checked to false directly; CMY only
                // loses its check when RGB gains it.
                if (rboCMY.Checked)
                {
                    if (!bDataLoading)
                    {
                        RGBCMYConvert();
                    }
                    SetDataGridHeader();
                }
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Convert from RGB to CMY
        /// </summary>
        private void RGBCMYConvert()
        {
            try
            {
                cBOColorConfigutation colorConfigutation = new cBOColorConfigutation();
                // The conversion returns a DataSet that replaces dsData, and the grid is rebound
                // to it so the values and swatches follow. Errors are shown here, not passed to
                // the calling handler.
                if (dsData != null)
                {
                    dsData = colorConfigutation.RGBCMYConvert(dsData);
                    SetDataGrid();
                }
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Decimal value Check changed event
        /// </summary>
        /// <param name="sender">Parameter type - "object"</param>
        /// <param name="e">Parameter type - "EventArgs"</param>
        private void rboDecimal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bDataLoading)
                {
                    UpdateValues(false);
                    // The flag was just written from the controls, so it is true only when decimal
                    // became checked, and HexToDec then runs once. The call for the button losing
                    // its check sees false and skips this.
                    if ((Boolean)dsData.Tables["ProjectDetails"].Rows[0]["bIsDecimal"])
                    {
                        cBOColorConfigutation colorConfigutation = new cBOColorConfigutation();
                        dsData = colorConfigutation.HexToDec(dsData);
                        SetDataGrid();
                    }
                }
                // Keeps one number format checked. When decimal is cleared, for example by
                // UpdateValues(true) loading a hex project, hex gets checked, which runs
                // rboHexaDecimal_CheckedChanged.
                if (!rboDecimal.Checked)
                {
                    rboHexaDecimal.Checked = true;
                }
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Hex decimal value check changed event
        /// </summary>
        /// <param name="sender">Parameter type - "object"</param>
        /// <param name="e">Parameter type - "EventArgs"</param>
        private void rboHexaDecimal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bDataLoading)
                {
                    UpdateValues(false);
                }
                // Unlike the other format handlers, this conversion is not gated by bDataLoading.
                // It runs every time hex becomes checked, including during UpdateValues(true).
                if (rboHexaDecimal.Checked)
                {
                    cBOColorConfigutation colorConfigutation = new cBOColorConfigutation();
                    dsData = colorConfigutation.DecimalToHex(dsData);
                    SetDataGrid();
                }
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Data Grid Cell Value changed event
        /// </summary>
        /// <param name="sender">Parameter type - "object"</param>
        /// <param name="e">Parameter type - "DataGridViewCellEventArgs"</param>
        private void dgrConfiguration_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                cBOColorConfigutation colorConfigutation = new cBOColorConfigutation();
                // Both flags come from the stored project, so validation and swatch colour follow
                // the stored formats.
                Boolean bRGB = (Boolean)dsData.Tables["ProjectDetails"].Rows[0]["bIsRGB"];
                Boolean bDecimal = (Boolean)dsData.Tables["ProjectDetails"].Rows[0]["bIsDecimal"];
                string strCellValue = string.Empty;
                // Header cells report a negative row index and are ignored.
                if (e.RowIndex >= 0)
                {
                    strCellValue = dgrConfiguration.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    // The row's three channel values are read before any rewrite below, so the
                    // swatch uses the text as entered.
                    string strColor1 = dgrConfiguration.Rows[e.RowIndex].Cells["strColor1"].Value.ToString();
                    string strColor2 = dgrConfiguration.Rows[e.RowIndex].Cells["strColor2"].Value.ToString();
                    string strColor3 = dgrConfiguration.Rows[e.RowIndex].Cells["strColor3"].Value.ToString();
                    // Validity is judged on the raw entry against the current number format. The
                    // hex rewrite below does not change that result.
                    bool bFlag = colorConfigutation.ValidateValues(strCellValue, bDecimal);

                    if (!bDecimal && !string.IsNullOrEmpty(strCellValue))
                    {
                        // Hex entries become 0x followed by the upper-case digits, padded to two.
                        // Examples: 5 becomes 0x05, ff becomes 0xFF, 0xa becomes 0x0A, and x5,
                        // with an X not after a 0, becomes 0x00.
                        strCellValue = strCellValue.ToUpper();
                        if (strCellValue.Contains("0X"))
                        {
                            strCellValue = strCellValue.Substring(2);
                        }
                        else if (strCellValue.Contains("X"))
                        {
                            strCellValue = "0";
                        }
                        // Written back only when the text changes: the write raises this event
                        // again, and Mono raises it even for the same text.
                        string strHex = (strCellValue.Length == 1 ? "0x0" : "0x") + strCellValue;
                        // Example: 5 is written back as 0x05, which raises this event again. On
                        // that pass 0x05 becomes 0X05, then 05, then 0x05, which equals the cell,
                        // so the event does not repeat.
                        if (!strHex.Equals(dgrConfiguration.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                        {
                            dgrConfiguration.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = strHex;
                        }
                    }

                    // A valid value paints the swatch from the row's three values only when all
                    // three are present. Otherwise the swatch shows the standard control colour.
                    if (bFlag)
                    {

                        if (!string.IsNullOrEmpty(strColor1) && !string.IsNullOrEmpty(strColor2) && !string.IsNullOrEmpty(strColor3))
                        {
                            dgrConfiguration.Rows[e.RowIndex].Cells[4].Style.BackColor = colorConfigutation.SetColor(strColor1, strColor2, strColor3, bDecimal, bRGB);
                            dgrConfiguration.Rows[e.RowIndex].Cells[4].Style.SelectionBackColor = colorConfigutation.SetColor(strColor1, strColor2, strColor3, bDecimal, bRGB);
                        }
                        else
                        {
                            dgrConfiguration.Rows[e.RowIndex].Cells[4].Style.BackColor = Color.FromKnownColor(KnownColor.Control);
                            dgrConfiguration.Rows[e.RowIndex].Cells[4].Style.SelectionBackColor = Color.FromKnownColor(KnownColor.Control);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(strCellValue))
                        {
                            // An invalid non-empty entry is replaced with 0. That write raises
                            // this event again, where the new value is checked and, in hex mode,
                            // rewritten like any entry.
                            dgrConfiguration.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                        }
                        else
                        {
                            // An empty entry is stored as an empty string and clears the swatch.
                            // Delete, Backspace and blank paste cells end up here.
                            dgrConfiguration.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Empty;
                            dgrConfiguration.Rows[e.RowIndex].Cells[4].Style.BackColor = Color.FromKnownColor(KnownColor.Control);
                            dgrConfiguration.Rows[e.RowIndex].Cells[4].Style.SelectionBackColor = Color.FromKnownColor(KnownColor.Control);
                        }
                    }
                }
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Data Grid source changed event
        /// </summary>
        /// <param name="sender">Parameter type - "object"</param>
        /// <param name="e">Parameter type - "EventArgs"</param>
        private void dgrConfiguration_DataSourceChanged(object sender, EventArgs e)
        {
            try
            {
                int intGrid = 0;
                cBOColorConfigutation colorConfigutation = new cBOColorConfigutation();
                // Also called directly, with null arguments, by Activated, by interpolation and
                // transfer, and by the edit box's MouseLeave to repaint every swatch.
                if (dsData != null)
                {
                    foreach (DataGridViewRow dgr in dgrConfiguration.Rows)
                    {
                        // Each row's three values are passed with the stored format flags to
                        // SetColor. Value.ToString() turns a DBNull into an empty string.
                        string strValue1 = dgr.Cells["strColor1"].Value.ToString();
                        string strValue2 = dgr.Cells["strColor2"].Value.ToString();
                        string strValue3 = dgr.Cells["strColor3"].Value.ToString();
                        Boolean bRGB = (Boolean)dsData.Tables["ProjectDetails"].Rows[0]["bIsRGB"];
                        Boolean bDecimal = (Boolean)dsData.Tables["ProjectDetails"].Rows[0]["bIsDecimal"];
                        dgrConfiguration.Rows[intGrid].Cells[4].Style.BackColor = colorConfigutation.SetColor(strValue1, strValue2, strValue3, bDecimal, bRGB);
                        dgrConfiguration.Rows[intGrid].Cells[4].Style.SelectionBackColor = colorConfigutation.SetColor(strValue1, strValue2, strValue3, bDecimal, bRGB);
                        // intGrid advances with the foreach, so each swatch is set on the row its
                        // values came from.
                        intGrid++;
                    }
                    // Mono does not redraw a cell when its style changes, so the grid is redrawn
                    // once all swatches are set.
                    dgrConfiguration.Invalidate();
                }
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Data grid editing control changed event
        /// </summary>
        /// <param name="sender">Parameter type - "object"</param>
        /// <param name="e">Parameter type - "DataGridViewEditingControlShowingEventArgs"</param>
        private void dgrConfiguration_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Any cell entering edit mode marks the project as edited, even if the value ends
                // unchanged, so exit, close and open then offer to save.
                enState = State.Edited;
                if (dgrConfiguration.CurrentCell.ColumnIndex == 1 || dgrConfiguration.CurrentCell.ColumnIndex == 2 || dgrConfiguration.CurrentCell.ColumnIndex == 3)
                {
                    // The cast expects text box cells in the channel columns. Four characters fit
                    // 0xFF in hex and 255 in decimal.
                    TextBox tb = (TextBox)e.Control;
                    tb.MaxLength = 4;
                    // The grid reuses its edit box, so each handler is attached once.
                    tb.KeyPress -= txtColor_KeyPress;
                    tb.KeyPress += txtColor_KeyPress;
                    tb.MouseLeave -= txtColor_MouseLeave;
                    tb.MouseLeave += txtColor_MouseLeave;
                }
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Data grid keydown event
        /// </summary>
        /// <param name="sender">Parameter type - "object"</param>
        /// <param name="e">Parameter type - "KeyEventArgs"</param>
        private void dgrConfiguration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete or Backspace clears every selected cell that is not read-only, so the
                // Zone Intensity and colour swatch columns are left alone. The key code is used
                // without modifiers (Mono's KeyValue keeps them, e.g. for Ctrl+C).
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                {
                    // Clearing a cell raises CellValueChanged, which stores the empty value and
                    // clears the row's swatch.
                    foreach (DataGridViewCell dgvCell in dgrConfiguration.SelectedCells)
                    {
                        if (!dgvCell.ReadOnly)
                        {
                            dgvCell.Value = string.Empty;
                            enState = State.Edited;
                        }
                    }
                }
                else
                {
                    if (e.Control && e.KeyCode == Keys.C)
                    {
                        // Copies the selection in the grid's clipboard formats, including
                        // tab-separated text. Handled stops the key from being processed further.
                        DataObject dataObj = dgrConfiguration.GetClipboardContent();
                        Clipboard.SetDataObject(dataObj);
                        e.Handled = true;
                    }
                    else if (e.Control && e.KeyCode == Keys.V)
                    {
                        // Paste reads plain text: lines split on newline, cells split on tab,
                        // written rightwards and downwards from the current cell. Example:
                        // 10\t20\t30\r\n40\t50\t60\r\n pasted at row 2, column 1 fills columns 1
                        // to 3 of rows 2 and 3; the carriage returns are stripped, and the final
                        // empty line stops the loop.
                        String strClipboard = Clipboard.GetText();
                        string[] theRow = strClipboard.Split(new char[] { '\n' });
                        int rowInd = dgrConfiguration.CurrentCell.RowIndex;
                        int colInd = dgrConfiguration.CurrentCell.ColumnIndex;
                        foreach (string str in theRow)
                        {
                            // Stops at the last grid row or at the first empty line, and any lines
                            // after it are dropped.
                            if (rowInd >= dgrConfiguration.RowCount || str.Length <= 0)
                                break;
                            string[] theCell = str.Split(new char[] { '\t' });
                            for (int i = 0; i < theCell.GetLength(0); i++)
                            {
                                // Cells beyond the last column are dropped. Read-only cells are
                                // skipped without shifting the rest of the line onto later
                                // columns.
                                if (colInd + i >= dgrConfiguration.ColumnCount)
                                    break;
                                if (!dgrConfiguration[colInd + i, rowInd].ReadOnly)
                                {
                                    string tempvalue;
                                    // Only string-typed columns take pasted text. Any other column
                                    // type gets an empty string. The type is the column's, as Mono
                                    // gives a bound cell the type Object.
                                    if (dgrConfiguration.Columns[colInd + i].ValueType.ToString() == "System.String")
                                    {
                                        tempvalue = Convert.ChangeType(theCell[i], dgrConfiguration.Columns[colInd + i].ValueType).ToString();
                                    }
                                    else
                                    {
                                        tempvalue = string.Empty;
                                    }
                                    // Each write raises CellValueChanged, which validates the
                                    // pasted value and rewrites hex text like a typed entry.
                                    dgrConfiguration[(colInd + i), rowInd].Value = tempvalue.Replace("\r", "");
                                    enState = State.Edited;
                                }
                            }
                            rowInd++;
                        }
                    }
                }
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Overrided ProcessKeyPreview
        /// </summary>
        /// <param name="m">Parameter type - "Message"</param>
        /// <returns>Return Value - "bool"</returns>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // For Mono: its grid opens the current cell's edit box for the keys A to Z, Ctrl held
            // or not, as they go down and as they come up, before it raises KeyDown. So C and V on
            // the grid itself are taken here: Ctrl+C or Ctrl+V going down (WM_KEYDOWN, 0x0100)
            // runs the grid's copy and paste, and C or V coming up (WM_KEYUP, 0x0101, Ctrl often
            // let go first) is dropped. A cell being edited has the focus in its edit box, which
            // keeps its own copy and paste.
            Keys keyCode = (Keys)m.WParam.ToInt32();
            if (dgrConfiguration.Focused && (keyCode == Keys.C || keyCode == Keys.V))
            {
                if (m.Msg == 0x0100 && ModifierKeys == Keys.Control)
                {
                    dgrConfiguration_KeyDown(dgrConfiguration, new KeyEventArgs(Keys.Control | keyCode));
                    // Returning true marks the message as handled, so the grid never receives this
                    // key.
                    return true;
                }
                if (m.Msg == 0x0101)
                {
                    return true;
                }
            }
            // Every other key, and C or V when the grid is not focused, takes the normal route.
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Data grid leave event
        /// </summary>
        /// <param name="sender">Parameter type - "object"</param>
        /// <param name="e">Parameter type - "EventArgs"</param>
        private void dgrConfiguration_Leave(object sender, EventArgs e)
        {
            try
            {
                int intGrid = 0;
                cBOColorConfigutation colorConfigutation = new cBOColorConfigutation();
                // Repaints the swatches like dgrConfiguration_DataSourceChanged, but without the
                // Invalidate call, whenever focus leaves the grid.
                if (dsData != null)
                {
                    foreach (DataGridViewRow dgr in dgrConfiguration.Rows)
                    {
                        string strValue1 = dgr.Cells["strColor1"].Value.ToString();
                        string strValue2 = dgr.Cells["strColor2"].Value.ToString();
                        string strValue3 = dgr.Cells["strColor3"].Value.ToString();
                        Boolean bRGB = (Boolean)dsData.Tables["ProjectDetails"].Rows[0]["bIsRGB"];
                        Boolean bDecimal = (Boolean)dsData.Tables["ProjectDetails"].Rows[0]["bIsDecimal"];
                        dgrConfiguration.Rows[intGrid].Cells[4].Style.BackColor = colorConfigutation.SetColor(strValue1, strValue2, strValue3, bDecimal, bRGB);
                        dgrConfiguration.Rows[intGrid].Cells[4].Style.SelectionBackColor = colorConfigutation.SetColor(strValue1, strValue2, strValue3, bDecimal, bRGB);
                        intGrid++;
                    }
                }
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Data grid Mouse leave event
        /// </summary>
        /// <param name="sender">Parameter type - "object"</param>
        /// <param name="e">Parameter type - "EventArgs"</param>
        private void dgrConfiguration_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Moves the focus to the project name box whenever the pointer leaves the grid. If
                // the grid had the focus, this raises its Leave handler, which repaints the
                // swatches.
                txtProjectName.Focus();
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Data grid Text box key press event
        /// </summary>
        /// <param name="sender">Parameter type - "object"</param>
        /// <param name="e">Parameter type - "KeyPressEventArgs"</param>
        private void txtColor_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                cBOColorConfigutation colorConfigutation = new cBOColorConfigutation();
                // The validator result goes into Handled, so a validator that returns true keeps
                // the key out of the box. Which validator applies follows the stored number
                // format.
                if ((Boolean)dsData.Tables["ProjectDetails"].Rows[0]["bIsDecimal"])
                {
                    e.Handled = colorConfigutation.ValidateDecimaltextBox(e.KeyChar);
                }
                else
                {
                    e.Handled = colorConfigutation.ValidateHextextBox(e.KeyChar);
                }
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Data grid Text Box leave event
        /// </summary>
        /// <param name="sender">Parameter type - "object"</param>
        /// <param name="e">Parameter type - "EventArgs"</param>
        private void txtColor_MouseLeave(object sender, EventArgs e)
        {
            bool bFlag;
            cBOColorConfigutation colorConfigutation = new cBOColorConfigutation();
            // Works on the edit box's own text before it is committed to the cell. It applies the
            // same checks and hex rewrite as dgrConfiguration_CellValueChanged, so ff becomes
            // 0xFF, but an invalid entry becomes plain 0.
            string strCellValue = ((TextBox)sender).Text;
            TextBox txt = (TextBox)sender;
            if (!string.IsNullOrEmpty(strCellValue))
            {
                if ((Boolean)dsData.Tables["ProjectDetails"].Rows[0]["bIsDecimal"])
                {
                    bFlag = colorConfigutation.ValidateValues(strCellValue, true);
                    if (!bFlag)
                    {
                        txt.Text = "0";
                    }
                }
                else
                {
                    bFlag = colorConfigutation.ValidateValues(strCellValue, false);
                    if (!bFlag)
                    {
                        txt.Text = "0";
                    }
                    else
                    {
                        strCellValue = strCellValue.ToUpper();
                        if (strCellValue.Contains("0X"))
                        {
                            strCellValue = strCellValue.Substring(2);
                        }
                        else if (strCellValue.Contains("X"))
                        {
                            strCellValue = "0";
                        }
                        if (strCellValue.Length == 1)
                        {
                            txt.Text = "0x0" + strCellValue;
                        }
                        else
                        {
                            txt.Text = "0x" + strCellValue;
                        }
                    }
                }
            }
            // The repaint reads the cells' committed values, so text typed into the edit box shows
            // in the swatch only after the edit is committed.
            dgrConfiguration_DataSourceChanged(null, null);
        }

        /// <summary>
        /// Help menu event
        /// </summary>
        /// <param name="sender">Parameter type - "object"</param>
        /// <param name="e">Parameter type - "EventArgs"</param>
        private void helpMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Switches the lookup culture to de-de and relabels the whole form through
                // AdjustCulture. No help content is opened.
                culture = CultureInfo.CreateSpecificCulture("de-de");
                AdjustCulture();
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Form activated event
        /// </summary>
        /// <param name="sender">Parameter type - "object"</param>
        /// <param name="e">Parameter type - "EventArgs"</param>
        private void frmMainPage_Activated(object sender, EventArgs e)
        {
            try
            {
                // Repaints every swatch whenever the form becomes active, for example when
                // returning from another window.
                dgrConfiguration_DataSourceChanged(null, null);
            }
            catch (cQUAMEDEXException qsException)
            {
                cMessageWindow.Show(rm.GetString(qsException.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", exception);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Overrided WndProc
        /// </summary>
        /// <param name="m">Parameter type - "Message"</param>
        protected override void WndProc(ref Message m)
        {
            try
            {
                // Mono sends WM_CLOSE after SC_CLOSE whatever became of it; after a cancelled Save
                // As that WM_CLOSE is dropped.
                if (m.Msg == 0x0010 && bCloseCancelled)
                {
                    bCloseCancelled = false;
                    return;
                }
                // A message with SC_CLOSE in WParam, as the system menu and the title bar close
                // button send, is handled here instead of by the base class, so the save question
                // comes first.
                if (m.WParam == (IntPtr)Commands.SC_CLOSE)
                {
                    string strMessage = rm.GetString("QSDMXMSG04", culture);
                    string strMessageTilte = rm.GetString("SaveMsgTitle", culture);
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    // Same rule as the File menu's Exit: only unsaved edits lead to the question,
                    // and answering No exits without saving.
                    if (enState != State.NewProject && enState != State.Save && enState != State.Open)
                    {
                        DialogResult dltResult = MessageBox.Show(this, strMessage, strMessageTilte, buttons, MessageBoxIcon.Question);
                        if (dltResult == DialogResult.Yes)
                        {
                            FileSaveAs();
                            if (enState != State.Save)
                            {
                                // On Unix this makes the next WM_CLOSE be dropped. Elsewhere the
                                // flag stays false, and returning is enough to keep the window
                                // open.
                                bCloseCancelled = Environment.OSVersion.Platform == PlatformID.Unix;
                                return;
                            }
                        }
                    }
                    // Application.Exit closes the window unless a Save As the user asked for was
                    // cancelled. The message goes no further: the form is gone (Mono has disposed
                    // it).
                    Application.Exit();
                    return;
                }

                // All other messages go to the normal window procedure.
                base.WndProc(ref m);
            }
            catch (Exception e)
            {
                // An error here is logged and shown, and the message is not passed on to the base
                // class.
                cWriteLog.WriteErrorLog("QSDMXER100", e);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }
        #endregion

        private void lnkBelridor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link target is read from the "url" application setting and opened with the
            // shell's default handler. Mono does not find that handler for a URL itself, so there
            // it is handed to the desktop's xdg-open.
            string strURL = ConfigurationSettings.AppSettings["url"];
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                System.Diagnostics.Process.Start("xdg-open", strURL);
            }
            else
            {
                System.Diagnostics.Process.Start(strURL);
            }
        }

    }
}
