namespace QS_DMX_Color_Programming_Tool
{
    partial class frmTestColor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTestColor));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btn1FwdTransition = new System.Windows.Forms.Button();
            this.btn1BwdTransition = new System.Windows.Forms.Button();
            this.btn10FwdTransition = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btn10BwdTransition = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.lblZoneIntensity = new System.Windows.Forms.Label();
            this.tmrTimer = new System.Windows.Forms.Timer(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnStart = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblNotDefined = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(650, 20);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(22, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnStop
            // 
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.Location = new System.Drawing.Point(179, 3);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(38, 38);
            this.btnStop.TabIndex = 1;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btn1FwdTransition
            // 
            this.btn1FwdTransition.Image = ((System.Drawing.Image)(resources.GetObject("btn1FwdTransition.Image")));
            this.btn1FwdTransition.Location = new System.Drawing.Point(267, 3);
            this.btn1FwdTransition.Name = "btn1FwdTransition";
            this.btn1FwdTransition.Size = new System.Drawing.Size(38, 38);
            this.btn1FwdTransition.TabIndex = 1;
            this.btn1FwdTransition.UseVisualStyleBackColor = true;
            this.btn1FwdTransition.Click += new System.EventHandler(this.btn1FwdTransition_Click);
            // 
            // btn1BwdTransition
            // 
            this.btn1BwdTransition.Image = ((System.Drawing.Image)(resources.GetObject("btn1BwdTransition.Image")));
            this.btn1BwdTransition.Location = new System.Drawing.Point(91, 3);
            this.btn1BwdTransition.Name = "btn1BwdTransition";
            this.btn1BwdTransition.Size = new System.Drawing.Size(38, 38);
            this.btn1BwdTransition.TabIndex = 1;
            this.btn1BwdTransition.UseVisualStyleBackColor = true;
            this.btn1BwdTransition.Click += new System.EventHandler(this.btn1BwdTransition_Click);
            // 
            // btn10FwdTransition
            // 
            this.btn10FwdTransition.Image = ((System.Drawing.Image)(resources.GetObject("btn10FwdTransition.Image")));
            this.btn10FwdTransition.Location = new System.Drawing.Point(311, 3);
            this.btn10FwdTransition.Name = "btn10FwdTransition";
            this.btn10FwdTransition.Size = new System.Drawing.Size(38, 38);
            this.btn10FwdTransition.TabIndex = 1;
            this.btn10FwdTransition.UseVisualStyleBackColor = true;
            this.btn10FwdTransition.Click += new System.EventHandler(this.btn10FwdTransition_Click);
            // 
            // btnNext
            // 
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.Location = new System.Drawing.Point(223, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(38, 38);
            this.btnNext.TabIndex = 1;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btn10BwdTransition
            // 
            this.btn10BwdTransition.Image = ((System.Drawing.Image)(resources.GetObject("btn10BwdTransition.Image")));
            this.btn10BwdTransition.Location = new System.Drawing.Point(47, 3);
            this.btn10BwdTransition.Name = "btn10BwdTransition";
            this.btn10BwdTransition.Size = new System.Drawing.Size(38, 38);
            this.btn10BwdTransition.TabIndex = 1;
            this.btn10BwdTransition.UseVisualStyleBackColor = true;
            this.btn10BwdTransition.Click += new System.EventHandler(this.btn10BwdTransition_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.Image = ((System.Drawing.Image)(resources.GetObject("btnEnd.Image")));
            this.btnEnd.Location = new System.Drawing.Point(355, 3);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(38, 38);
            this.btnEnd.TabIndex = 1;
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevious.Image")));
            this.btnPrevious.Location = new System.Drawing.Point(135, 3);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(38, 38);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // lblZoneIntensity
            // 
            this.lblZoneIntensity.AutoSize = true;
            this.lblZoneIntensity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblZoneIntensity.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoneIntensity.Location = new System.Drawing.Point(3, 0);
            this.lblZoneIntensity.Name = "lblZoneIntensity";
            this.lblZoneIntensity.Size = new System.Drawing.Size(686, 268);
            this.lblZoneIntensity.TabIndex = 2;
            this.lblZoneIntensity.Text = "0";
            this.lblZoneIntensity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrTimer
            // 
            this.tmrTimer.Interval = 1000;
            this.tmrTimer.Tick += new System.EventHandler(this.tmrTimer_Tick);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flowLayoutPanel1.Controls.Add(this.btnStart);
            this.flowLayoutPanel1.Controls.Add(this.btn10BwdTransition);
            this.flowLayoutPanel1.Controls.Add(this.btn1BwdTransition);
            this.flowLayoutPanel1.Controls.Add(this.btnPrevious);
            this.flowLayoutPanel1.Controls.Add(this.btnStop);
            this.flowLayoutPanel1.Controls.Add(this.btnNext);
            this.flowLayoutPanel1.Controls.Add(this.btn1FwdTransition);
            this.flowLayoutPanel1.Controls.Add(this.btn10FwdTransition);
            this.flowLayoutPanel1.Controls.Add(this.btnEnd);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(142, 309);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(408, 53);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // btnStart
            // 
            this.btnStart.Image = ((System.Drawing.Image)(resources.GetObject("btnStart.Image")));
            this.btnStart.Location = new System.Drawing.Point(3, 3);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(38, 38);
            this.btnStart.TabIndex = 2;
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblNotDefined, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblZoneIntensity, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 87.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(692, 366);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // lblNotDefined
            // 
            this.lblNotDefined.AutoSize = true;
            this.lblNotDefined.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotDefined.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotDefined.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblNotDefined.Location = new System.Drawing.Point(3, 268);
            this.lblNotDefined.Name = "lblNotDefined";
            this.lblNotDefined.Size = new System.Drawing.Size(686, 38);
            this.lblNotDefined.TabIndex = 5;
            this.lblNotDefined.Text = "Not Defined";
            this.lblNotDefined.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmTestColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 366);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimizeBox = false;
            this.Name = "frmTestColor";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Test";
            this.Load += new System.EventHandler(this.frmTestColor_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btn1FwdTransition;
        private System.Windows.Forms.Button btn1BwdTransition;
        private System.Windows.Forms.Button btn10FwdTransition;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btn10BwdTransition;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Label lblZoneIntensity;
        private System.Windows.Forms.Timer tmrTimer;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblNotDefined;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
