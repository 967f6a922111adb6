/*
 * Collects a start row and an end row, each a zone value and three color components, and hands
 * them to an interpolation step in the shared DataSet. On load the form localizes its texts,
 * builds five text columns and two rows, then labels the color columns as red/green/blue or
 * cyan/magenta/yellow from a project flag. While the user edits, keystrokes are filtered per
 * column. Each committed value is normalized and validated: hex formatting, zone ordering and
 * clamping. A read-only fifth column shows the row's color. The Interpolate button needs eight
 * filled cells and a Yes answer. It then copies the grid into the "Interpolate" table, calls
 * InterpoCalc on the data set and closes. Helper methods wrap failures with a resource code, and
 * the event handlers show that code's localized message.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.Reflection;
using QUAMEDEX.Common;
using System.Globalization;
using QUAMEDEX.BusinessObjects;

namespace QS_DMX_Color_Programming_Tool
{
    public class frmInterpolate : Form
    {
        /// <summary>
        /// The caller's DataSet, used by reference. Row 0 of ProjectDetails supplies the mode
        /// flags, and the Interpolate table receives the grid values, so the caller's object holds
        /// them after the button runs.
        /// </summary>
        public DataSet dsintro;
        ResourceManager rm = new ResourceManager("QS_DMX_Color_Programming_Tool.Resource.res", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Texts of the three color cells of the row last edited, set just before its swatch color
        /// is computed.
        /// </summary>
        private string strColor1;
        private string strColor2;
        private string strColor3;
        private CultureInfo culture;
        /// <summary>
        /// ValueEnterCheck clears this flag when an entry is missing. Only the Interpolate button
        /// sets it back to true, after reporting, because the check itself never raises it.
        /// </summary>
        public bool bValEnterchk = true;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgrInterpolate;
        private System.Windows.Forms.Button btnInterpolate;
        private System.Windows.Forms.Button btnCancel;

        public frmInterpolate(CultureInfo cultur, DataSet dsData)
        {
            try
            {
                // A failure while building the controls is rethrown wrapped in code QSDMXER100.
                // The culture and data set are stored after it and are first used in Load.
                InitializeComponent();
                culture = cultur;
                dsintro = dsData;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER100",ex);
            }
        }
        #region"Private methods"

        /// <summary>
        /// Load interpolate form
        /// </summary>
        private void frmInterpolate_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Order matters here. SetDataGridHeader indexes columns 0-4 and rows 0-1, which
                // exist only after createClmn adds them. Reversed, it would throw and the generic
                // error message would be shown instead.
                this.adjustCulture();
                this.createClmn();
                this.SetDataGridHeader();
            }
            catch (cQUAMEDEXException qsEx)
            {
                // Helper failures arrive wrapped with a resource key, whose text is shown. Any
                // other exception is logged and shown with the generic code.
                cMessageWindow.Show(rm.GetString(qsEx.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adjust the culture
        /// </summary>
        private void adjustCulture()
        {
            try
            {
                this.Text = rm.GetString("frmInterpolateText", culture);
                btnInterpolate.Text = rm.GetString("btnInterpolate", culture);
                btnCancel.Text = rm.GetString("btnIncancel", culture);
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER034",ex);
            }
            
        }

        /// <summary>
        /// Form Close
        /// </summary>
        void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Set Datagrid header
        /// </summary>
        private void SetDataGridHeader()
        {
            try
            {
                dgrInterpolate.Columns[0].HeaderText = rm.GetString("txtZoneIntensity", culture);
                dgrInterpolate.Columns[4].HeaderText = rm.GetString("txtColor", culture);

                // The second column of the first ProjectDetails row is read as a bool. True labels
                // the color columns red, green and blue; false labels them cyan, magenta and
                // yellow. A non-bool value throws InvalidCastException, which is wrapped below.
                if(((bool)dsintro.Tables["ProjectDetails"].Rows[0][1]))
                {
                    dgrInterpolate.Columns[1].HeaderText = rm.GetString("txtRed", culture);
                    dgrInterpolate.Columns[2].HeaderText = rm.GetString("txtGreen", culture);
                    dgrInterpolate.Columns[3].HeaderText = rm.GetString("txtBlue", culture);
                }
                else
                {
                    dgrInterpolate.Columns[1].HeaderText = rm.GetString("txtCyan", culture);
                    dgrInterpolate.Columns[2].HeaderText = rm.GetString("txtMagenta", culture);
                    dgrInterpolate.Columns[3].HeaderText = rm.GetString("txtYellow", culture);
                }

                //row header
                dgrInterpolate.Rows[0].HeaderCell.Value = "Start";
                // These row labels are fixed text, not read from resources.
                dgrInterpolate.Rows[1].HeaderCell.Value = "End";

                dgrInterpolate.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgrInterpolate.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgrInterpolate.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgrInterpolate.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgrInterpolate.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                // Column 4 holds no typed data. It is a swatch that CellValueChanged colors, so
                // the user cannot edit it.
                dgrInterpolate.Columns[4].ReadOnly = true;

                dgrInterpolate.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                // The grid gets 34 pixels per row. With the two rows from createClmn it becomes 68
                // pixels high, replacing the designer's 90.
                dgrInterpolate.Height = dgrInterpolate.RowCount * 34;

                // The swatch starts blank by matching the form background. Setting
                // SelectionBackColor too keeps a selected swatch from showing the highlight color.
                dgrInterpolate.Rows[0].Cells[4].Style.BackColor = this.BackColor;
                dgrInterpolate.Rows[1].Cells[4].Style.BackColor = this.BackColor;

                dgrInterpolate.Rows[0].Cells[4].Style.SelectionBackColor = this.BackColor;
                dgrInterpolate.Rows[1].Cells[4].Style.SelectionBackColor = this.BackColor;
                
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER100",ex);
            }
        }

        /// <summary>
        /// Create column and rows
        /// </summary>
        private void createClmn()
        {
            try
            {
                // Five text columns are added, addressed everywhere by index: 0 is the zone, 1-3
                // are the color components and 4 is the swatch.
                DataGridViewTextBoxColumn textColumn1 = new DataGridViewTextBoxColumn();
                this.dgrInterpolate.Columns.Add(textColumn1);

                DataGridViewTextBoxColumn textColumn2 = new DataGridViewTextBoxColumn();
                this.dgrInterpolate.Columns.Add(textColumn2);

                DataGridViewTextBoxColumn textColumn3 = new DataGridViewTextBoxColumn();
                this.dgrInterpolate.Columns.Add(textColumn3);

                DataGridViewTextBoxColumn textColumn4 = new DataGridViewTextBoxColumn();
                this.dgrInterpolate.Columns.Add(textColumn4);

                DataGridViewTextBoxColumn textColumn5 = new DataGridViewTextBoxColumn();
                this.dgrInterpolate.Columns.Add(textColumn5);

                // The grid has exactly two rows, start and end. The designer forbids user adds and
                // deletes, and every loop to 2 in this form relies on that count.
                this.dgrInterpolate.Rows.Add(2);
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER100",ex);
            }
        }

        /// <summary>
        /// Call interpolate busieness logic & close form
        /// </summary>
        void btnInterpolate_Click(object sender, System.EventArgs e)
        {
            try
            {
                // ValueEnterCheck only ever lowers the flag, so the flag must be true before the
                // call. The else branch below restores it.
                this.ValueEnterCheck();
                if (bValEnterchk)
                {
                    DialogResult dRes = MessageBox.Show(rm.GetString("QSDMXMSG01", this.culture), "Interpolate", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dRes == DialogResult.Yes)
                    {
                        // The grid values must reach the Interpolate table before InterpoCalc
                        // reads the data set, so this copy comes first.
                        updateDtable();
                        cBOInterpolate objBOInterpolate = new cBOInterpolate();
                        objBOInterpolate.InterpoCalc(dsintro);
                        this.Close();
                    }
                }
                else
                {
                    cMessageWindow.Show(rm.GetString("QSDMXMSG02", culture), MessageBoxIcon.Information);
                    // Without this reset, every later click would report missing values, even
                    // after the user fills them in.
                    bValEnterchk = true;
                }
            }
            catch (cQUAMEDEXException qsEx)
            {
                cMessageWindow.Show(rm.GetString(qsEx.QUAMEDEXErrorMessage, culture), MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Assign datagrid values to datatable
        /// </summary>
        private void updateDtable()
        {
            try
            {
                // Copies the 2x5 grid cell by cell into the same positions of the Interpolate
                // table. That table must already have at least two rows and five columns, or the
                // indexer throws and the error is wrapped below.
                for (int i = 0; i < 2; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        dsintro.Tables["Interpolate"].Rows[i][j] = dgrInterpolate.Rows[i].Cells[j].Value;
                    }
                }
                // AcceptChanges commits pending changes in every table of the data set, so the
                // rows written here no longer count as modified.
                dsintro.AcceptChanges();
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER100",ex);
            }
        }

        /// <summary>
        /// Value changed event
        /// </summary>
        private void dgrInterpolate_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                cBOColorConfigutation objBOColor = new cBOColorConfigutation();
                // Both flags are read on every change, so the current project settings decide hex
                // handling and the swatch's color model.
                bool bIsRGB = (bool)(dsintro.Tables["ProjectDetails"].Rows[0]["bIsRGB"]);
                bool bIsDecimal = (bool)(dsintro.Tables["ProjectDetails"].Rows[0]["bIsDecimal"]);
                string strvalue = string.Empty;

                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    #region"Zone validation"

                    try
                    {
                        // Zone rules run on every change in any cell. If both zone cells hold
                        // values and start exceeds end, both are cleared, so start 200 with end
                        // 100 leaves two empty cells. Convert.ToInt32 turns null into 0.
                        // Non-numeric text throws, and the empty catch ignores it, leaving the
                        // values as typed.
                        if (dgrInterpolate.Rows[0].Cells[0].Value != null && dgrInterpolate.Rows[1].Cells[0].Value != null)
                        {
                            if (Convert.ToInt32(dgrInterpolate.Rows[0].Cells[0].Value) > Convert.ToInt32(dgrInterpolate.Rows[1].Cells[0].Value))
                            {
                                if (dgrInterpolate.Rows[1].Cells[0].Value != null)
                                {
                                    dgrInterpolate.Rows[0].Cells[0].Value = null;
                                    dgrInterpolate.Rows[1].Cells[0].Value = null;
                                }
                            }
                        }

                        // The zones are clamped: a start above 254 or an end above 255 is
                        // rewritten to "255", so an end of 300 becomes 255. Each rewrite raises
                        // this event again.
                        if (Convert.ToInt32(dgrInterpolate.Rows[0].Cells[0].Value) > 254)
                        {
                            dgrInterpolate.Rows[0].Cells[0].Value = "255";
                        }

                        if (Convert.ToInt32(dgrInterpolate.Rows[1].Cells[0].Value) > 255)
                        {
                            dgrInterpolate.Rows[1].Cells[0].Value = "255";
                        }
                    }
                    catch
                    { }

                    #endregion

                    // Only a non-null change in columns 1 to 4 goes past this test. Cells are
                    // compared by reference, so a zone edit stops here after the checks above.
                    if (dgrInterpolate.Rows[0].Cells.Count >= 0 && dgrInterpolate.Rows[e.RowIndex].Cells[e.ColumnIndex] != dgrInterpolate.Rows[e.RowIndex].Cells[0] && dgrInterpolate.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        strvalue = dgrInterpolate.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        if (!(bIsDecimal) && !string.IsNullOrEmpty(strvalue))
                        {
                            // In hex mode a non-empty entry is normalised to "0x" plus upper-case
                            // digits, padded to two digits; an emptied cell stays empty. For example
                            // "a" becomes "0x0A" and "0x1f" becomes "0x1F". Writing the value back
                            // raises this event again. On that second pass "0x0A" is stripped and
                            // rebuilt to the same text, which is not written again (Mono raises the
                            // event even for the same text), so the loop stops.
                            if (strvalue.Contains("0x") || strvalue.Contains("0X"))
                            {
                                strvalue = strvalue.Substring(2);
                            }

                            strvalue = strvalue.ToUpper();
                            string strHex = (strvalue.Length == 1 ? "0x0" : "0x") + strvalue;
                            if (!strHex.Equals(dgrInterpolate.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                            {
                                dgrInterpolate.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = strHex;
                            }
                        }

                        if (dgrInterpolate.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            bool bval;
                            // In hex mode strvalue holds the stripped upper-case digits, such as
                            // "0A" for a cell showing "0x0A", not the text written to the cell. In
                            // decimal mode it is the cell's text unchanged.
                            bval = objBOColor.ValidateValues(strvalue, bIsDecimal);
                            if (bval)
                            {
                                // The swatch is painted only when all three color cells of the
                                // edited row have text. SetColor receives them with both mode
                                // flags, and its result fills both the normal and the selected
                                // back color.
                                if (dgrInterpolate.Rows[e.RowIndex].Cells[1].Value != null && dgrInterpolate.Rows[e.RowIndex].Cells[2].Value != null && dgrInterpolate.Rows[e.RowIndex].Cells[3].Value != null)
                                {
                                    strColor1 = dgrInterpolate.Rows[e.RowIndex].Cells[1].Value.ToString();
                                    strColor2 = dgrInterpolate.Rows[e.RowIndex].Cells[2].Value.ToString();
                                    strColor3 = dgrInterpolate.Rows[e.RowIndex].Cells[3].Value.ToString();

                                    if (!string.IsNullOrEmpty(strColor1) && !string.IsNullOrEmpty(strColor2) && !string.IsNullOrEmpty(strColor3))
                                    {
                                        dgrInterpolate.Rows[e.RowIndex].Cells[4].Style.BackColor = objBOColor.SetColor(strColor1, strColor2, strColor3, bIsDecimal, bIsRGB);
                                        dgrInterpolate.Rows[e.RowIndex].Cells[4].Style.SelectionBackColor = objBOColor.SetColor(strColor1, strColor2, strColor3, bIsDecimal, bIsRGB);
                                    }
                                }
                            }
                            else
                            {
                                // A rejected value that has text is replaced by "0", which raises
                                // this event again and is validated anew. A rejected empty value
                                // stays empty, and the swatch returns to the control color.
                                if (!string.IsNullOrEmpty(strvalue))
                                    dgrInterpolate.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                                else
                                {
                                    dgrInterpolate.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Empty;
                                    dgrInterpolate.Rows[e.RowIndex].Cells[4].Style.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                                    dgrInterpolate.Rows[e.RowIndex].Cells[4].Style.SelectionBackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                                }
                            }
                        }
                    }
                }
            }
            catch (cQUAMEDEXException ex)
            {
                // This handler shows no message. Errors go up to whatever set the value; for
                // example, the KeyDown handler catches them, logs them and shows the generic
                // message.
                throw ex;
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER100",ex);
            }
        }

        /// <summary>
        /// Editing control showing event
        /// </summary>
        private void dgrInterpolate_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // The filter attached depends on the current cell's column. A limit of four
                // characters fits hex text such as "0xFF" or a three-digit decimal.
                if (dgrInterpolate.CurrentCell.ColumnIndex == 1 || dgrInterpolate.CurrentCell.ColumnIndex == 2 || dgrInterpolate.CurrentCell.ColumnIndex == 3)
                {
                    TextBox txtCell = (TextBox)e.Control;
                    txtCell.MaxLength = 4;
                    // Keystrokes are filtered as they are typed. Setting e.Handled to true in the
                    // handler drops the key. The grid reuses its edit box, so the handler is
                    // attached once.
                    txtCell.KeyPress -= new KeyPressEventHandler(txtColor_KeyPress);
                    txtCell.KeyPress += new KeyPressEventHandler(txtColor_KeyPress);
                }

                if (dgrInterpolate.CurrentCell.ColumnIndex == 0)
                {
                    // The zone column always gets the decimal filter, whatever the project's
                    // number mode.
                    TextBox txtCell = (TextBox)e.Control;
                    txtCell.MaxLength = 4;
                    txtCell.KeyPress -= new KeyPressEventHandler(txtZone_KeyPress);
                    txtCell.KeyPress += new KeyPressEventHandler(txtZone_KeyPress);
                }
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// keydown event : del key pressed
        /// </summary>
        private void dgrInterpolate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if ((e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Delete))
                {
                    // Each selected cell is set to empty text, zone and swatch cells included.
                    // Each assignment raises CellValueChanged, which resets a row's swatch when
                    // validation rejects the empty text.
                    foreach (DataGridViewCell cell in dgrInterpolate.SelectedCells)
                    {
                        cell.Value = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Textbox validation

        /// <summary>
        /// Zone textbox validation
        /// </summary>
        private void txtZone_KeyPress(Object sender, KeyPressEventArgs e)
        {
            try
            {
                cBOColorConfigutation objColor = new cBOColorConfigutation();
                // A true result marks the key handled, so the text box drops the character.
                e.Handled = objColor.ValidateDecimaltextBox(e.KeyChar);
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Color textbox validation 
        /// </summary>
        private void txtColor_KeyPress(Object sender, KeyPressEventArgs e)
        {
            try
            {
                cBOColorConfigutation objColor = new cBOColorConfigutation();
                // The project mode is read on every key and chooses between decimal and
                // hexadecimal character checks for the color cells.
                if ((bool)(dsintro.Tables["ProjectDetails"].Rows[0]["bIsDecimal"]))
                {
                    e.Handled = objColor.ValidateDecimaltextBox(e.KeyChar);
                }
                else
                {
                    e.Handled = objColor.ValidateHextextBox(e.KeyChar);
                }
            }
            catch (Exception ex)
            {
                cWriteLog.WriteErrorLog("QSDMXER100", ex);
                cMessageWindow.Show(rm.GetString("QSDMXER100", culture), MessageBoxIcon.Error);
            }
        }
        #endregion

        public void ValueEnterCheck()
        {
            try
            {
                // Checks rows 0-1 and columns 0-3; the swatch column is not required. The cast
                // expects string or null values, as text box editing produces. The break leaves
                // only the inner loop, but one missing value is enough, because nothing here sets
                // the flag back.
                for (int i = 0; i < 2; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        if (string.IsNullOrEmpty((string)dgrInterpolate.Rows[i].Cells[j].Value))
                        {
                            bValEnterchk = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new cQUAMEDEXException("QSDMXER100",ex);
            }
            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The grid forbids adding, deleting and resizing rows, so it keeps the two rows createClmn
        /// creates. The grid's three events, both button clicks and Load are wired here. Scaling
        /// follows the screen DPI against a 120 dpi design.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgrInterpolate = new System.Windows.Forms.DataGridView();
            this.btnInterpolate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgrInterpolate)).BeginInit();
            this.SuspendLayout();
            // 
            // dgrInterpolate
            // 
            this.dgrInterpolate.AllowUserToAddRows = false;
            this.dgrInterpolate.AllowUserToDeleteRows = false;
            this.dgrInterpolate.AllowUserToResizeColumns = false;
            this.dgrInterpolate.AllowUserToResizeRows = false;
            this.dgrInterpolate.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgrInterpolate.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgrInterpolate.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgrInterpolate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgrInterpolate.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgrInterpolate.Location = new System.Drawing.Point(41, 30);
            this.dgrInterpolate.Margin = new System.Windows.Forms.Padding(4);
            this.dgrInterpolate.Name = "dgrInterpolate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgrInterpolate.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgrInterpolate.RowHeadersWidth = 75;
            this.dgrInterpolate.RowTemplate.Height = 24;
            this.dgrInterpolate.Size = new System.Drawing.Size(829, 90);
            this.dgrInterpolate.TabIndex = 0;
            this.dgrInterpolate.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgrInterpolate_CellValueChanged);
            this.dgrInterpolate.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgrInterpolate_EditingControlShowing);
            this.dgrInterpolate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgrInterpolate_KeyDown);
            // 
            // btnInterpolate
            // 
            this.btnInterpolate.Location = new System.Drawing.Point(649, 148);
            this.btnInterpolate.Margin = new System.Windows.Forms.Padding(4);
            this.btnInterpolate.Name = "btnInterpolate";
            this.btnInterpolate.Size = new System.Drawing.Size(100, 28);
            this.btnInterpolate.TabIndex = 1;
            this.btnInterpolate.Text = "Interpolate";
            this.btnInterpolate.UseVisualStyleBackColor = true;
            this.btnInterpolate.Click += new System.EventHandler(this.btnInterpolate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(771, 148);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmInterpolate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(917, 191);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnInterpolate);
            this.Controls.Add(this.dgrInterpolate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInterpolate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmInterpolate";
            this.Load += new System.EventHandler(this.frmInterpolate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgrInterpolate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        
    }
}
