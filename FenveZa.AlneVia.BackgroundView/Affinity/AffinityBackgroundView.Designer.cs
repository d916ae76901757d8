namespace FenveZa.AlneVia.BackgroundView.Affinity
{
    public partial class AffinityBackgroundView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AffinityBackgroundView));
            this.lblTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpConfigure = new System.Windows.Forms.GroupBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.lblDrive = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.labelOption2 = new System.Windows.Forms.Label();
            this.labelDriveModel = new System.Windows.Forms.Label();
            this.labelOption1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.AffinityQSTool = new System.Windows.Forms.ToolStrip();
            this.btnProperties = new System.Windows.Forms.ToolStripButton();
            this.btnMotor = new System.Windows.Forms.ToolStripButton();
            this.btnTimers = new System.Windows.Forms.ToolStripButton();
            this.btnBAN = new System.Windows.Forms.ToolStripButton();
            this.btnClock = new System.Windows.Forms.ToolStripButton();
            this.btnFire = new System.Windows.Forms.ToolStripButton();
            this.grpMonitoring = new System.Windows.Forms.GroupBox();
            this.MonitoringTool = new System.Windows.Forms.ToolStrip();
            this.btnScope = new System.Windows.Forms.ToolStripButton();
            this.btnDisplayPanel = new System.Windows.Forms.ToolStripButton();
            this.btnStatus = new System.Windows.Forms.ToolStripButton();
            this.btnFaultsLog = new System.Windows.Forms.ToolStripButton();
            this.btnLinking = new System.Windows.Forms.ToolStripButton();
            this.btnCompare = new System.Windows.Forms.ToolStripSplitButton();
            this.btnCompareToDefaults = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCompareToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpTool = new System.Windows.Forms.ToolStrip();
            this.btnHelp = new System.Windows.Forms.ToolStripButton();

            this.grpConfigure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.AffinityQSTool.SuspendLayout();
            this.grpMonitoring.SuspendLayout();
            this.MonitoringTool.SuspendLayout();
            this.HelpTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblTitle.Name = "lblTitle";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Name = "label1";
            // 
            // grpConfigure
            // 
            this.grpConfigure.BackColor = System.Drawing.Color.Transparent;
            this.grpConfigure.Controls.Add(this.labelMode);
            this.grpConfigure.Controls.Add(this.lblDrive);
            this.grpConfigure.Controls.Add(this.labelType);
            this.grpConfigure.Controls.Add(this.labelOption2);
            this.grpConfigure.Controls.Add(this.labelDriveModel);
            this.grpConfigure.Controls.Add(this.labelOption1);
            this.grpConfigure.Controls.Add(this.pictureBox1);
            this.grpConfigure.Controls.Add(this.AffinityQSTool);
            resources.ApplyResources(this.grpConfigure, "grpConfigure");
            this.grpConfigure.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grpConfigure.Name = "grpConfigure";
            this.grpConfigure.TabStop = false;
            // 
            // labelMode
            // 
            resources.ApplyResources(this.labelMode, "labelMode");
            this.labelMode.Name = "labelMode";
            // 
            // lblDrive
            // 
            resources.ApplyResources(this.lblDrive, "lblDrive");
            this.lblDrive.Name = "lblDrive";
            // 
            // labelType
            // 
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.Name = "labelType";
            // 
            // labelOption2
            // 
            resources.ApplyResources(this.labelOption2, "labelOption2");
            this.labelOption2.Name = "labelOption2";
            // 
            // labelDriveModel
            // 
            resources.ApplyResources(this.labelDriveModel, "labelDriveModel");
            this.labelDriveModel.Name = "labelDriveModel";
            // 
            // labelOption1
            // 
            resources.ApplyResources(this.labelOption1, "labelOption1");
            this.labelOption1.Name = "labelOption1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.affinity64;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // AffinityQSTool
            // 
            this.AffinityQSTool.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.AffinityQSTool, "AffinityQSTool");
            this.AffinityQSTool.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.AffinityQSTool.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.AffinityQSTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnProperties,
            this.btnMotor,
            this.btnTimers,
            this.btnBAN,
            this.btnClock,
            this.btnFire});
            this.AffinityQSTool.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.AffinityQSTool.Name = "AffinityQSTool";
            this.AffinityQSTool.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // btnProperties
            // 
            resources.ApplyResources(this.btnProperties, "btnProperties");
            this.btnProperties.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnProperties.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.affinityProps;
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // btnMotor
            // 
            resources.ApplyResources(this.btnMotor, "btnMotor");
            this.btnMotor.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnMotor.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.motor;
            this.btnMotor.Name = "btnMotor";
            this.btnMotor.Click += new System.EventHandler(this.btnMotor_Click);
            // 
            // btnTimers
            // 
            resources.ApplyResources(this.btnTimers, "btnTimers");
            this.btnTimers.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnTimers.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.time_frame_32;
            this.btnTimers.Name = "btnTimers";
            this.btnTimers.Click += new System.EventHandler(this.btnTimers_Click);
            // 
            // btnBAN
            // 
            resources.ApplyResources(this.btnBAN, "btnBAN");
            this.btnBAN.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnBAN.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.storehouse_32;
            this.btnBAN.Name = "btnBAN";
            this.btnBAN.Click += new System.EventHandler(this.btnBAN_Click);
            // 
            // btnClock
            // 
            resources.ApplyResources(this.btnClock, "btnClock");
            this.btnClock.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnClock.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.clock_32;
            this.btnClock.Name = "btnClock";
            this.btnClock.Click += new System.EventHandler(this.btnClock_Click);
            // 
            // btnFire
            // 
            resources.ApplyResources(this.btnFire, "btnFire");
            this.btnFire.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFire.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.alarm_32;
            this.btnFire.Name = "btnFire";
            this.btnFire.Click += new System.EventHandler(this.btnFire_Click);
            // 
            // grpMonitoring
            // 
            this.grpMonitoring.Controls.Add(this.MonitoringTool);
            resources.ApplyResources(this.grpMonitoring, "grpMonitoring");
            this.grpMonitoring.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grpMonitoring.Name = "grpMonitoring";
            this.grpMonitoring.TabStop = false;
            // 
            // MonitoringTool
            // 
            this.MonitoringTool.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MonitoringTool, "MonitoringTool");
            this.MonitoringTool.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MonitoringTool.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.MonitoringTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnScope,
            this.btnDisplayPanel,
            this.btnStatus,
            this.btnFaultsLog,
            this.btnLinking,
            this.btnCompare});
            this.MonitoringTool.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.MonitoringTool.Name = "MonitoringTool";
            this.MonitoringTool.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // btnScope
            // 
            resources.ApplyResources(this.btnScope, "btnScope");
            this.btnScope.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnScope.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.scope32;
            this.btnScope.Name = "btnScope";
            this.btnScope.Click += new System.EventHandler(this.btnScope_Click);
            // 
            // btnDisplayPanel
            // 
            resources.ApplyResources(this.btnDisplayPanel, "btnDisplayPanel");
            this.btnDisplayPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnDisplayPanel.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.network_monitor_32;
            this.btnDisplayPanel.Name = "btnDisplayPanel";
            this.btnDisplayPanel.Click += new System.EventHandler(this.btnDisplayPanel_Click);
            // 
            // btnStatus
            // 
            resources.ApplyResources(this.btnStatus, "btnStatus");
            this.btnStatus.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnStatus.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.caution_32;
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            // 
            // btnFaultsLog
            // 
            resources.ApplyResources(this.btnFaultsLog, "btnFaultsLog");
            this.btnFaultsLog.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFaultsLog.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.faults_log;
            this.btnFaultsLog.Name = "btnFaultsLog";
            this.btnFaultsLog.Click += new System.EventHandler(this.btnFaultsLog_Click_1);
            // 
            // btnLinking
            // 
            resources.ApplyResources(this.btnLinking, "btnLinking");
            this.btnLinking.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnLinking.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.link_32;
            this.btnLinking.Name = "btnLinking";
            this.btnLinking.Click += new System.EventHandler(this.btnLinking_Click_1);
            // 
            // btnCompare
            // 
            this.btnCompare.DropDownButtonWidth = 14;
            this.btnCompare.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCompareToDefaults,
            this.btnCompareToFile});
            resources.ApplyResources(this.btnCompare, "btnCompare");
            this.btnCompare.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnCompare.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.spread_sheet_zoom_32;
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.ButtonClick += new System.EventHandler(this.btnCompare_ButtonClick);
            // 
            // btnCompareToDefaults
            // 
            this.btnCompareToDefaults.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.spread_sheet_reload_32;
            resources.ApplyResources(this.btnCompareToDefaults, "btnCompareToDefaults");
            this.btnCompareToDefaults.Name = "btnCompareToDefaults";
            this.btnCompareToDefaults.Click += new System.EventHandler(this.btnCompare_ButtonClick);
            // 
            // btnCompareToFile
            // 
            this.btnCompareToFile.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.spread_sheet_save_32;
            resources.ApplyResources(this.btnCompareToFile, "btnCompareToFile");
            this.btnCompareToFile.Name = "btnCompareToFile";
            this.btnCompareToFile.Click += new System.EventHandler(this.btnCompareToFile_Click);
            // 
            // HelpTool
            // 
            this.HelpTool.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.HelpTool, "HelpTool");
            this.HelpTool.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.HelpTool.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.HelpTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnHelp});
            this.HelpTool.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.HelpTool.Name = "HelpTool";
            this.HelpTool.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnHelp.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.help_32;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // AffinityBackgroundView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.HelpTool);
            this.Controls.Add(this.grpMonitoring);
            this.Controls.Add(this.grpConfigure);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTitle);
            this.DoubleBuffered = true;
            this.Name = "AffinityBackgroundView";
            this.grpConfigure.ResumeLayout(false);
            this.grpConfigure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.AffinityQSTool.ResumeLayout(false);
            this.AffinityQSTool.PerformLayout();
            this.grpMonitoring.ResumeLayout(false);
            this.grpMonitoring.PerformLayout();
            this.MonitoringTool.ResumeLayout(false);
            this.MonitoringTool.PerformLayout();
            this.HelpTool.ResumeLayout(false);
            this.HelpTool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpConfigure;
        private System.Windows.Forms.ToolStrip AffinityQSTool;
        private System.Windows.Forms.ToolStripButton btnMotor;
        private System.Windows.Forms.ToolStripButton btnTimers;
        private System.Windows.Forms.ToolStripButton btnBAN;
        private System.Windows.Forms.ToolStripButton btnClock;
        private System.Windows.Forms.ToolStripButton btnFire;
        private System.Windows.Forms.GroupBox grpMonitoring;
        private System.Windows.Forms.ToolStrip MonitoringTool;
        private System.Windows.Forms.ToolStripButton btnDisplayPanel;
        private System.Windows.Forms.ToolStripButton btnStatus;
        private System.Windows.Forms.ToolStrip HelpTool;
        private System.Windows.Forms.ToolStripButton btnHelp;
        private System.Windows.Forms.ToolStripButton btnProperties;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Label labelOption2;
        private System.Windows.Forms.Label labelDriveModel;
        private System.Windows.Forms.Label labelOption1;
        private System.Windows.Forms.Label lblDrive;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.ToolStripButton btnScope;
        private System.Windows.Forms.ToolStripButton btnFaultsLog;
        private System.Windows.Forms.ToolStripButton btnLinking;
        private System.Windows.Forms.ToolStripSplitButton btnCompare;
        private System.Windows.Forms.ToolStripMenuItem btnCompareToDefaults;
        private System.Windows.Forms.ToolStripMenuItem btnCompareToFile;
    }
}
