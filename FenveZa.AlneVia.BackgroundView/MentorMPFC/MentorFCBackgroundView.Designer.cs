namespace FenveZa.AlneVia.BackgroundView.MentorMPFC
{
    partial class MentorFCBackgroundView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpConfig;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.PictureBox pictureBoxDrive;
        private System.Windows.Forms.GroupBox grpDiagnostic;
        private System.Windows.Forms.ToolStrip toolFaults;
        private System.Windows.Forms.ToolStripButton btnFaults;
        private System.Windows.Forms.Label lblDrive;
        private System.Windows.Forms.ToolStripSplitButton btnCompareDefaults;
        private System.Windows.Forms.ToolStripMenuItem menuCompareDefaults;
        private System.Windows.Forms.ToolStripMenuItem menuCompareFile;
        
        private System.Windows.Forms.ToolStrip toolStripConfigure;
        private System.Windows.Forms.ToolStripButton btnBackup;
        private System.Windows.Forms.ToolStripButton btnRestore;
        
        private System.Windows.Forms.ToolStrip toolScope;
        private System.Windows.Forms.ToolStripButton btnScope;
        private System.Windows.Forms.ToolStripButton btnStatus;
        private System.Windows.Forms.ToolStripButton btnDisplay;
        
        private System.Windows.Forms.GroupBox grpMonitoring;

        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.ErrorProvider errorProviderMentor;
        private System.Windows.Forms.ToolStripButton btnDownload;
        private System.Windows.Forms.Label labelRegion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton btnParameterZero;
        private System.Windows.Forms.ToolStripButton btnUpload;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MentorFCBackgroundView));
            this.grpConfig = new System.Windows.Forms.GroupBox();
            this.labelRegion = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelMode = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.toolStripConfigure = new System.Windows.Forms.ToolStrip();
            this.btnUpload = new System.Windows.Forms.ToolStripButton();
            this.btnDownload = new System.Windows.Forms.ToolStripButton();
            this.btnBackup = new System.Windows.Forms.ToolStripButton();
            this.btnRestore = new System.Windows.Forms.ToolStripButton();
            this.btnParameterZero = new System.Windows.Forms.ToolStripButton();
            this.lblDrive = new System.Windows.Forms.Label();
            this.pictureBoxDrive = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.toolFaults = new System.Windows.Forms.ToolStrip();
            this.btnFaults = new System.Windows.Forms.ToolStripButton();
            this.btnCompareDefaults = new System.Windows.Forms.ToolStripSplitButton();
            this.menuCompareDefaults = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCompareFile = new System.Windows.Forms.ToolStripMenuItem();
            this.grpDiagnostic = new System.Windows.Forms.GroupBox();
            this.toolScope = new System.Windows.Forms.ToolStrip();
            this.btnScope = new System.Windows.Forms.ToolStripButton();
            this.btnStatus = new System.Windows.Forms.ToolStripButton();
            this.btnDisplay = new System.Windows.Forms.ToolStripButton();
            this.grpMonitoring = new System.Windows.Forms.GroupBox();
            this.errorProviderMentor = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpConfig.SuspendLayout();
            this.toolStripConfigure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDrive)).BeginInit();
            this.toolFaults.SuspendLayout();
            this.grpDiagnostic.SuspendLayout();
            this.toolScope.SuspendLayout();
            this.grpMonitoring.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMentor)).BeginInit();
            this.SuspendLayout();
            //
            // grpConfig
            //
            this.grpConfig.BackColor = System.Drawing.Color.Transparent;
            this.grpConfig.Controls.Add(this.labelRegion);
            this.grpConfig.Controls.Add(this.label3);
            this.grpConfig.Controls.Add(this.labelMode);
            this.grpConfig.Controls.Add(this.label1);
            this.grpConfig.Controls.Add(this.labelType);
            this.grpConfig.Controls.Add(this.toolStripConfigure);
            this.grpConfig.Controls.Add(this.lblDrive);
            this.grpConfig.Controls.Add(this.pictureBoxDrive);
            resources.ApplyResources(this.grpConfig, "grpConfig");
            this.grpConfig.ForeColor = System.Drawing.Color.Black;
            this.grpConfig.Name = "grpConfig";
            this.grpConfig.TabStop = false;
            //
            // labelRegion
            //
            resources.ApplyResources(this.labelRegion, "labelRegion");
            this.labelRegion.Name = "labelRegion";
            //
            // label3
            //
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            //
            // labelMode
            //
            resources.ApplyResources(this.labelMode, "labelMode");
            this.labelMode.Name = "labelMode";
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // labelType
            //
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.Name = "labelType";
            //
            // toolStripConfigure
            //
            this.toolStripConfigure.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.toolStripConfigure, "toolStripConfigure");
            this.toolStripConfigure.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripConfigure.ImageScalingSize = new System.Drawing.Size(36, 36);
            this.toolStripConfigure.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnUpload,
            this.btnDownload,
            this.btnBackup,
            this.btnRestore,
            this.btnParameterZero});
            this.toolStripConfigure.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStripConfigure.Name = "toolStripConfigure";
            this.toolStripConfigure.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            //
            // btnUpload
            //
            resources.ApplyResources(this.btnUpload, "btnUpload");
            this.btnUpload.ForeColor = System.Drawing.Color.Black;
            this.btnUpload.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.driveUpload;
            this.btnUpload.Margin = new System.Windows.Forms.Padding(4);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            //
            // btnDownload
            //
            resources.ApplyResources(this.btnDownload, "btnDownload");
            this.btnDownload.ForeColor = System.Drawing.Color.Black;
            this.btnDownload.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.driveDownload;
            this.btnDownload.Margin = new System.Windows.Forms.Padding(4);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            //
            // btnBackup
            //
            resources.ApplyResources(this.btnBackup, "btnBackup");
            this.btnBackup.ForeColor = System.Drawing.Color.Black;
            this.btnBackup.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.invoice_save_32;
            this.btnBackup.Margin = new System.Windows.Forms.Padding(4);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            //
            // btnRestore
            //
            resources.ApplyResources(this.btnRestore, "btnRestore");
            this.btnRestore.ForeColor = System.Drawing.Color.Black;
            this.btnRestore.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.open_parfile_32;
            this.btnRestore.Margin = new System.Windows.Forms.Padding(4);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            //
            // btnParameterZero
            //
            resources.ApplyResources(this.btnParameterZero, "btnParameterZero");
            this.btnParameterZero.ForeColor = System.Drawing.Color.Black;
            this.btnParameterZero.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.keypad32;
            this.btnParameterZero.Margin = new System.Windows.Forms.Padding(4);
            this.btnParameterZero.Name = "btnParameterZero";
            this.btnParameterZero.Click += new System.EventHandler(this.btnParameterZero_Click);
            //
            // lblDrive
            //
            resources.ApplyResources(this.lblDrive, "lblDrive");
            this.lblDrive.Name = "lblDrive";
            //
            // pictureBoxDrive
            //
            resources.ApplyResources(this.pictureBoxDrive, "pictureBoxDrive");
            this.pictureBoxDrive.Name = "pictureBoxDrive";
            this.pictureBoxDrive.TabStop = false;
            //
            // labelTitle
            //
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelTitle.Name = "labelTitle";
            //
            // toolFaults
            //
            this.toolFaults.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.toolFaults, "toolFaults");
            this.toolFaults.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolFaults.ImageScalingSize = new System.Drawing.Size(36, 36);
            this.toolFaults.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFaults,
            this.btnCompareDefaults});
            this.toolFaults.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolFaults.Name = "toolFaults";
            this.toolFaults.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            //
            // btnFaults
            //
            resources.ApplyResources(this.btnFaults, "btnFaults");
            this.btnFaults.ForeColor = System.Drawing.Color.Black;
            this.btnFaults.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.faults_log;
            this.btnFaults.Margin = new System.Windows.Forms.Padding(4);
            this.btnFaults.Name = "btnFaults";
            this.btnFaults.Click += new System.EventHandler(this.btnFaults_Click);
            //
            // btnCompareDefaults
            //
            this.btnCompareDefaults.DropDownButtonWidth = 14;
            this.btnCompareDefaults.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCompareDefaults,
            this.menuCompareFile});
            resources.ApplyResources(this.btnCompareDefaults, "btnCompareDefaults");
            this.btnCompareDefaults.ForeColor = System.Drawing.Color.Black;
            this.btnCompareDefaults.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.spread_sheet_zoom_32;
            this.btnCompareDefaults.Margin = new System.Windows.Forms.Padding(4);
            this.btnCompareDefaults.Name = "btnCompareDefaults";
            this.btnCompareDefaults.ButtonClick += new System.EventHandler(this.btnCompareDefaults_ButtonClick);
            //
            // menuCompareDefaults
            //
            resources.ApplyResources(this.menuCompareDefaults, "menuCompareDefaults");
            this.menuCompareDefaults.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.spread_sheet_reload_32;
            this.menuCompareDefaults.Name = "menuCompareDefaults";
            this.menuCompareDefaults.Click += new System.EventHandler(this.btnCompareDefaults_ButtonClick);
            //
            // menuCompareFile
            //
            resources.ApplyResources(this.menuCompareFile, "menuCompareFile");
            this.menuCompareFile.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.spread_sheet_save_32;
            this.menuCompareFile.Name = "menuCompareFile";
            this.menuCompareFile.Click += new System.EventHandler(this.menuCompareFile_Click);
            //
            // grpDiagnostic
            //
            this.grpDiagnostic.BackColor = System.Drawing.Color.Transparent;
            this.grpDiagnostic.Controls.Add(this.toolFaults);
            resources.ApplyResources(this.grpDiagnostic, "grpDiagnostic");
            this.grpDiagnostic.ForeColor = System.Drawing.Color.Black;
            this.grpDiagnostic.Name = "grpDiagnostic";
            this.grpDiagnostic.TabStop = false;
            //
            // toolScope
            //
            this.toolScope.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.toolScope, "toolScope");
            this.toolScope.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolScope.ImageScalingSize = new System.Drawing.Size(36, 36);
            this.toolScope.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnScope,
            this.btnStatus,
            this.btnDisplay});
            this.toolScope.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolScope.Name = "toolScope";
            this.toolScope.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            //
            // btnScope
            //
            resources.ApplyResources(this.btnScope, "btnScope");
            this.btnScope.ForeColor = System.Drawing.Color.Black;
            this.btnScope.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.scope32;
            this.btnScope.Margin = new System.Windows.Forms.Padding(4);
            this.btnScope.Name = "btnScope";
            this.btnScope.Click += new System.EventHandler(this.btnScope_Click);
            //
            // btnStatus
            //
            resources.ApplyResources(this.btnStatus, "btnStatus");
            this.btnStatus.ForeColor = System.Drawing.Color.Black;
            this.btnStatus.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.caution_32;
            this.btnStatus.Margin = new System.Windows.Forms.Padding(4);
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            //
            // btnDisplay
            //
            resources.ApplyResources(this.btnDisplay, "btnDisplay");
            this.btnDisplay.ForeColor = System.Drawing.Color.Black;
            this.btnDisplay.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.network_monitor_32;
            this.btnDisplay.Margin = new System.Windows.Forms.Padding(4);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            //
            // grpMonitoring
            //
            this.grpMonitoring.BackColor = System.Drawing.Color.Transparent;
            this.grpMonitoring.Controls.Add(this.toolScope);
            resources.ApplyResources(this.grpMonitoring, "grpMonitoring");
            this.grpMonitoring.ForeColor = System.Drawing.Color.Black;
            this.grpMonitoring.Name = "grpMonitoring";
            this.grpMonitoring.TabStop = false;
            //
            // errorProviderMentor
            //
            this.errorProviderMentor.ContainerControl = this;
            //
            // MentorFCBackgroundView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.grpDiagnostic);
            this.Controls.Add(this.grpMonitoring);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.grpConfig);
            this.DoubleBuffered = true;
            this.Name = "MentorFCBackgroundView";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.BackgroundView_Paint);
            this.grpConfig.ResumeLayout(false);
            this.grpConfig.PerformLayout();
            this.toolStripConfigure.ResumeLayout(false);
            this.toolStripConfigure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDrive)).EndInit();
            this.toolFaults.ResumeLayout(false);
            this.toolFaults.PerformLayout();
            this.grpDiagnostic.ResumeLayout(false);
            this.grpDiagnostic.PerformLayout();
            this.toolScope.ResumeLayout(false);
            this.toolScope.PerformLayout();
            this.grpMonitoring.ResumeLayout(false);
            this.grpMonitoring.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMentor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
