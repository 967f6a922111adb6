namespace QS_DMX_Color_Programming_Tool
{
    partial class frmTransfer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpTransferDirection = new System.Windows.Forms.GroupBox();
            this.rboWritetoDMX = new System.Windows.Forms.RadioButton();
            this.rboReadfrmDMX = new System.Windows.Forms.RadioButton();
            this.grpProgress = new System.Windows.Forms.GroupBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.prgbarTransferStatus = new System.Windows.Forms.ProgressBar();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.btnFindDMX = new System.Windows.Forms.Button();
            this.btnStartTransfer = new System.Windows.Forms.Button();
            this.lblSelect = new System.Windows.Forms.Label();
            this.cboDeviceID = new System.Windows.Forms.ComboBox();
            this.btnTrClose = new System.Windows.Forms.Button();
            this.tmrDeviceCheck = new System.Windows.Forms.Timer(this.components);
            this.lblConectionStatus = new System.Windows.Forms.Label();
            this.grpTransferDirection.SuspendLayout();
            this.grpProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTransferDirection
            // 
            this.grpTransferDirection.Controls.Add(this.rboWritetoDMX);
            this.grpTransferDirection.Controls.Add(this.rboReadfrmDMX);
            this.grpTransferDirection.Location = new System.Drawing.Point(12, 13);
            this.grpTransferDirection.Name = "grpTransferDirection";
            this.grpTransferDirection.Size = new System.Drawing.Size(388, 59);
            this.grpTransferDirection.TabIndex = 0;
            this.grpTransferDirection.TabStop = false;
            this.grpTransferDirection.Text = "groupBox1";
            // 
            // rboWritetoDMX
            // 
            this.rboWritetoDMX.AutoSize = true;
            this.rboWritetoDMX.Location = new System.Drawing.Point(201, 20);
            this.rboWritetoDMX.Name = "rboWritetoDMX";
            this.rboWritetoDMX.Size = new System.Drawing.Size(85, 17);
            this.rboWritetoDMX.TabIndex = 0;
            this.rboWritetoDMX.Text = "radioButton1";
            this.rboWritetoDMX.UseVisualStyleBackColor = true;
            // 
            // rboReadfrmDMX
            // 
            this.rboReadfrmDMX.AutoSize = true;
            this.rboReadfrmDMX.Checked = true;
            this.rboReadfrmDMX.Location = new System.Drawing.Point(16, 20);
            this.rboReadfrmDMX.Name = "rboReadfrmDMX";
            this.rboReadfrmDMX.Size = new System.Drawing.Size(85, 17);
            this.rboReadfrmDMX.TabIndex = 0;
            this.rboReadfrmDMX.TabStop = true;
            this.rboReadfrmDMX.Text = "radioButton1";
            this.rboReadfrmDMX.UseVisualStyleBackColor = true;
            // 
            // grpProgress
            // 
            this.grpProgress.Controls.Add(this.lblStatus);
            this.grpProgress.Controls.Add(this.prgbarTransferStatus);
            this.grpProgress.Location = new System.Drawing.Point(12, 217);
            this.grpProgress.Name = "grpProgress";
            this.grpProgress.Size = new System.Drawing.Size(388, 83);
            this.grpProgress.TabIndex = 2;
            this.grpProgress.TabStop = false;
            this.grpProgress.Text = "groupBox1";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(16, 64);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 13);
            this.lblStatus.TabIndex = 1;
            // 
            // prgbarTransferStatus
            // 
            this.prgbarTransferStatus.Location = new System.Drawing.Point(16, 33);
            this.prgbarTransferStatus.Name = "prgbarTransferStatus";
            this.prgbarTransferStatus.Size = new System.Drawing.Size(350, 23);
            this.prgbarTransferStatus.TabIndex = 0;
            // 
            // lblStep1
            // 
            this.lblStep1.AutoSize = true;
            this.lblStep1.Location = new System.Drawing.Point(9, 104);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(241, 13);
            this.lblStep1.TabIndex = 3;
            this.lblStep1.Text = "Step 1: Connect USB cable to the Grafik Eye QS ";
            // 
            // lblStep2
            // 
            this.lblStep2.AutoSize = true;
            this.lblStep2.Location = new System.Drawing.Point(9, 139);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(70, 13);
            this.lblStep2.TabIndex = 4;
            this.lblStep2.Text = "Step 2: Click ";
            // 
            // lblStep3
            // 
            this.lblStep3.AutoSize = true;
            this.lblStep3.Location = new System.Drawing.Point(9, 173);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(70, 13);
            this.lblStep3.TabIndex = 4;
            this.lblStep3.Text = "Step 3: Click ";
            // 
            // btnFindDMX
            // 
            this.btnFindDMX.Location = new System.Drawing.Point(85, 134);
            this.btnFindDMX.Name = "btnFindDMX";
            this.btnFindDMX.Size = new System.Drawing.Size(118, 23);
            this.btnFindDMX.TabIndex = 5;
            this.btnFindDMX.Text = "Find QSE-CI-DMX";
            this.btnFindDMX.UseVisualStyleBackColor = true;
            this.btnFindDMX.Click += new System.EventHandler(this.btnFindDMX_Click);
            // 
            // btnStartTransfer
            // 
            this.btnStartTransfer.Enabled = false;
            this.btnStartTransfer.Location = new System.Drawing.Point(85, 168);
            this.btnStartTransfer.Name = "btnStartTransfer";
            this.btnStartTransfer.Size = new System.Drawing.Size(99, 23);
            this.btnStartTransfer.TabIndex = 6;
            this.btnStartTransfer.Text = "Start Transfer";
            this.btnStartTransfer.UseVisualStyleBackColor = true;
            this.btnStartTransfer.Click += new System.EventHandler(this.btnStartTransfer_Click);
            // 
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.Location = new System.Drawing.Point(218, 139);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(56, 13);
            this.lblSelect.TabIndex = 7;
            this.lblSelect.Text = "and select";
            // 
            // cboDeviceID
            // 
            this.cboDeviceID.AllowDrop = true;
            this.cboDeviceID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboDeviceID.Enabled = false;
            this.cboDeviceID.FormattingEnabled = true;
            this.cboDeviceID.Location = new System.Drawing.Point(279, 133);
            this.cboDeviceID.MaxDropDownItems = 20;
            this.cboDeviceID.Name = "cboDeviceID";
            this.cboDeviceID.Size = new System.Drawing.Size(121, 21);
            this.cboDeviceID.TabIndex = 8;
            // 
            // btnTrClose
            // 
            this.btnTrClose.Location = new System.Drawing.Point(324, 317);
            this.btnTrClose.Name = "btnTrClose";
            this.btnTrClose.Size = new System.Drawing.Size(75, 23);
            this.btnTrClose.TabIndex = 9;
            this.btnTrClose.Text = "button1";
            this.btnTrClose.UseVisualStyleBackColor = true;
            this.btnTrClose.Click += new System.EventHandler(this.btnTrClose_Click);
            // 
            // tmrDeviceCheck
            // 
            this.tmrDeviceCheck.Interval = 5000;
            this.tmrDeviceCheck.Tick += new System.EventHandler(this.tmrDeviceCheck_Tick);
            // 
            // lblConectionStatus
            // 
            this.lblConectionStatus.AutoSize = true;
            this.lblConectionStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConectionStatus.Location = new System.Drawing.Point(276, 104);
            this.lblConectionStatus.Name = "lblConectionStatus";
            this.lblConectionStatus.Size = new System.Drawing.Size(0, 13);
            this.lblConectionStatus.TabIndex = 10;
            // 
            // frmTransfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(414, 352);
            this.ControlBox = false;
            this.Controls.Add(this.lblConectionStatus);
            this.Controls.Add(this.btnTrClose);
            this.Controls.Add(this.cboDeviceID);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.btnStartTransfer);
            this.Controls.Add(this.btnFindDMX);
            this.Controls.Add(this.lblStep3);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.lblStep1);
            this.Controls.Add(this.grpProgress);
            this.Controls.Add(this.grpTransferDirection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTransfer";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmTransfer";
            this.Load += new System.EventHandler(this.frmTransfer_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTransfer_FormClosing);
            this.grpTransferDirection.ResumeLayout(false);
            this.grpTransferDirection.PerformLayout();
            this.grpProgress.ResumeLayout(false);
            this.grpProgress.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpTransferDirection;
        private System.Windows.Forms.RadioButton rboWritetoDMX;
        private System.Windows.Forms.RadioButton rboReadfrmDMX;
        private System.Windows.Forms.GroupBox grpProgress;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Button btnFindDMX;
        private System.Windows.Forms.Button btnStartTransfer;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.ComboBox cboDeviceID;
        private System.Windows.Forms.ProgressBar prgbarTransferStatus;
        private System.Windows.Forms.Button btnTrClose;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Timer tmrDeviceCheck;
        private System.Windows.Forms.Label lblConectionStatus;


    }
}
