namespace FenveZa.AlneVia.BackgroundView.MentorMP
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class MentorBackgroundView : System.Windows.Forms.UserControl, CTSoftInterop.ICTSoftView
    {
        private CTSoftInterop.ICTSoftDrive mDrive;
        private CTSoftInterop.ICTSoftApplication mApp;
        private bool mOnline;
        private CTSoftInterop.CTSoftOption mOption1;
        private CTSoftInterop.CTSoftOption mOption2;
        private CTSoftInterop.CTSoftOption mOption3;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpConfig;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.PictureBox pictureBoxDrive;
        private System.Windows.Forms.Label lblDrive;
        private System.Windows.Forms.ToolStrip toolHelp;
        private System.Windows.Forms.ToolStripButton btnHelp;
        private System.Windows.Forms.ToolStrip toolStripConfigure;
        private System.Windows.Forms.ToolStripButton btnAutotune;
        private System.Windows.Forms.ToolStripButton btnBackup;
        private System.Windows.Forms.ToolStripButton btnRestore;
        private System.Windows.Forms.Label labelOption2;
        private System.Windows.Forms.Label labelDriveModel;
        private System.Windows.Forms.Label labelOption1;
        private System.Windows.Forms.Label labelOption3;
        private System.Windows.Forms.ToolStripButton btnWizard;
        private System.Windows.Forms.ToolStrip toolScope;
        private System.Windows.Forms.ToolStripButton btnScope;
        private System.Windows.Forms.ToolStripButton btnStatus;
        private System.Windows.Forms.ToolStripButton btnDisplay;
        private System.Windows.Forms.GroupBox grpMonitoring;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.ErrorProvider errorProviderMentor;
        private System.Windows.Forms.ToolStripButton btnParameterZero;
        private System.Windows.Forms.ToolStripSplitButton btnConfigure;
        private System.Windows.Forms.ToolStripMenuItem FullWizardtoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btnManual;
        private System.Windows.Forms.ToolStripMenuItem motorSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btnSpeed;
        private System.Windows.Forms.ToolStripMenuItem btnField;
        private System.Windows.Forms.ToolStripMenuItem btnCurrent;
        private System.Windows.Forms.ToolStripMenuItem btnFeedback;
        private System.Windows.Forms.ToolStripMenuItem btnReferences;
        private System.Windows.Forms.ToolStripMenuItem rampsToolStripMenuItem;
        private System.Windows.Forms.GroupBox grpDiagnostic;
        private System.Windows.Forms.ToolStrip toolFaults;
        private System.Windows.Forms.ToolStripButton btnFaults;
        private System.Windows.Forms.ToolStripButton btnLinking;
        private System.Windows.Forms.ToolStripSplitButton btnCompareDefaults;
        private System.Windows.Forms.ToolStripMenuItem menuCompareDefaults;
        private System.Windows.Forms.ToolStripMenuItem menuCompareFile;
        private System.Windows.Forms.ToolStripSplitButton btnBlockDiagram;
        private System.Windows.Forms.ToolStripMenuItem blockMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem blockMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem blockMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem blockMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem blockMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem blockMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem blockMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem blockMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem blockMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem blockMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem blockMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem blockMenuItem14;
        private System.Windows.Forms.ToolStripButton btnIOView;

        public MentorBackgroundView()
        {
            InitializeComponent();
        }

        public event EventHandler CloseView;
        public void Initialise(CTSoftInterop.ICTSoftApplication App, CTSoftInterop.ICTSoftDrive Drive,
            bool Online)
        {
            // keep a reference to the drive and app
            mDrive = Drive;
            mApp = App;
            mOnline = Online;

            // update the title
            labelTitle.Text = Properties.Resources.Welcome + mApp.Name;
            OnDrivePropertiesChanged();

            // hook up the drive close event
            CloseView += new EventHandler(MentorBackgroundView_CloseView);
            OnlineStateChange(Online);

            blockMenuItem1.Text = Properties.Resources.Menu + " 1 - " + mDrive.GetMenuName(0, 1);
            blockMenuItem2.Text = Properties.Resources.Menu + " 2 - " + mDrive.GetMenuName(0, 2);
            blockMenuItem3.Text = Properties.Resources.Menu + " 3 - " + mDrive.GetMenuName(0, 3);
            blockMenuItem4.Text = Properties.Resources.Menu + " 4 - " + mDrive.GetMenuName(0, 4);
            blockMenuItem5.Text = Properties.Resources.Menu + " 5 - " + mDrive.GetMenuName(0, 5);
            blockMenuItem6.Text = Properties.Resources.Menu + " 6 - " + mDrive.GetMenuName(0, 6);
            blockMenuItem7.Text = Properties.Resources.Menu + " 7 - " + mDrive.GetMenuName(0, 7);
            blockMenuItem8.Text = Properties.Resources.Menu + " 8 - " + mDrive.GetMenuName(0, 8);
            blockMenuItem9.Text = Properties.Resources.Menu + " 9 - " + mDrive.GetMenuName(0, 9);
            blockMenuItem12.Text = Properties.Resources.Menu + " 12 - " + mDrive.GetMenuName(0, 12);
            blockMenuItem13.Text = Properties.Resources.Menu + " 13 - " + mDrive.GetMenuName(0, 13);
            blockMenuItem14.Text = Properties.Resources.Menu + " 14 - " + mDrive.GetMenuName(0, 14);

            if (!mApp.ScopeInstalled)
            {
                btnScope.Enabled = false;
            }
        }

        private void MentorBackgroundView_CloseView(object sender, EventArgs e)
        {
        }

        public void OnDrivePropertiesChanged()
        {
            this.lblDrive.Text = mDrive.Name;

            // Get the Options
            mOption1 = this.mDrive.GetOptionModule(1);
            mOption2 = this.mDrive.GetOptionModule(2);
            mOption3 = this.mDrive.GetOptionModule(3);

            this.labelOption1.Text = Properties.Resources.Slot + " 1: " + mOption1.Name;
            this.labelOption2.Text = Properties.Resources.Slot + " 2: " + mOption2.Name; ;
            this.labelOption3.Text = Properties.Resources.Slot + " 3: " + mOption3.Name; ;

            this.labelDriveModel.Text = Properties.Resources.Model + ": " + mDrive.Model;
            this.labelType.Text = Properties.Resources.DriveType + mDrive.Info.Name;
        }

        public void OnlineStateChange(bool Online)
        {
            if (Online)
            {
                this.btnParameterZero.Enabled = true;
            }
            else
            {
                this.btnParameterZero.Enabled = false;
            }
        }



        public string Title
        {
            get { return Properties.Resources.MentorTitle; }
        }

        private void configureWizard_Click(object sender, EventArgs e)
        {
            mDrive.StartQSWizard();
        }

        private void configureParfile_Click(object sender, EventArgs e)
        {
            mDrive.OpenParfile();
        }

        private void btnWizard_Click(object sender, EventArgs e)
        {
            // The DoMigration has to be set to true otherwise it can
            // open a saved file without the user making any changes
            mDrive.SetPropertyValue("MentorQS.DoMigration", "True", false);
            mDrive.StartQSWizard();
        }

        private void btnConfigureFile_Click(object sender, EventArgs e)
        {
            mDrive.OpenParfile();
        }

        private void btnManual_Click(object sender, EventArgs e)
        {
            mDrive.OpenDriveProperties();
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            mDrive.SaveParfile();
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            mDrive.OpenParfile();
        }

        private void btnScope_Click(object sender, EventArgs e)
        {
            mApp.LaunchScope();
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            mDrive.OpenStatusView();
        }

        private void btnDisplay_Click(object sender, EventArgs e)
        {
            mDrive.OpenDisplayView();
        }

        private void btnIOView_Click(object sender, EventArgs e)
        {
            mDrive.OpenIOView();
        }

        private void btnFaults_Click(object sender, EventArgs e)
        {
            mDrive.OpenFaultsLog();
        }

        private void btnLinking_Click(object sender, EventArgs e)
        {
            mDrive.OpenLinkingScreen();
        }

        private void menuCompareDefaults_Click(object sender, System.EventArgs e)
        {
            mDrive.CompareDefaults();
        }

        private void menuCompareFile_Click(object sender, System.EventArgs e)
        {
            mDrive.CompareFile();
        }

        private void btnAutotune_Click(object sender, EventArgs e)
        {
            mDrive.OpenAutotuneView();
        }

        private void blockMenuItem0_Click(object sender, System.EventArgs e)
        {
        }

        private void blockMenuItem1_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenBlockDiagram(1);
        }

        private void blockMenuItem2_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenBlockDiagram(2);
        }

        private void blockMenuItem3_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenBlockDiagram(3);
        }

        private void blockMenuItem4_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenBlockDiagram(4);
        }

        private void blockMenuItem5_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenBlockDiagram(5);
        }

        private void blockMenuItem6_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenBlockDiagram(6);
        }

        private void blockMenuItem7_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenBlockDiagram(7);
        }

        private void blockMenuItem8_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenBlockDiagram(8);
        }

        private void blockMenuItem9_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenBlockDiagram(9);
        }

        private void blockMenuItem12_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenBlockDiagram(12);
        }

        private void blockMenuItem13_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenBlockDiagram(13);
        }

        private void blockMenuItem14_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenBlockDiagram(14);
        }

        private void btnBlockDiagram_ButtonClick(object sender, System.EventArgs e)
        {
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            mApp.ShowHelp("Mentor_Home_Page");
        }

        private void btnCurrent_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenCurrentLimits();
        }

        private void btnField_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenFieldRegulator();
        }

        private void btnFeedback_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenSpeedFeedback();
        }

        private void btnSpeed_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenSpeedLimits();
        }

        private void rampsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenRampsView();
        }

        private void btnReferences_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenReferences();
        }

        private void motorSetupToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            mDrive.OpenSelectMotor();
        }

        private void BackgroundView_Paint(object sender, PaintEventArgs e)
        {
        }

        private void btnConfigure_ButtonClick(object sender, System.EventArgs e)
        {
            mDrive.SetPropertyValue("MentorQS.DoMigration", "False", false);
            mDrive.StartQSWizard();
        }

        private void FullWizardtoolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            btnConfigure_ButtonClick(sender, e);
        }

        private void btnParameterZero_Click(object sender, EventArgs e)
        {
            this.mDrive.ShowEditParameterDialog(0, 0, 0);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MentorBackgroundView));
            this.grpConfig = new System.Windows.Forms.GroupBox();
            this.labelType = new System.Windows.Forms.Label();
            this.labelOption2 = new System.Windows.Forms.Label();
            this.labelDriveModel = new System.Windows.Forms.Label();
            this.labelOption1 = new System.Windows.Forms.Label();
            this.labelOption3 = new System.Windows.Forms.Label();
            this.toolStripConfigure = new System.Windows.Forms.ToolStrip();
            this.btnConfigure = new System.Windows.Forms.ToolStripSplitButton();
            this.FullWizardtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnManual = new System.Windows.Forms.ToolStripMenuItem();
            this.motorSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSpeed = new System.Windows.Forms.ToolStripMenuItem();
            this.btnField = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCurrent = new System.Windows.Forms.ToolStripMenuItem();
            this.btnFeedback = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReferences = new System.Windows.Forms.ToolStripMenuItem();
            this.rampsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnWizard = new System.Windows.Forms.ToolStripButton();
            this.btnAutotune = new System.Windows.Forms.ToolStripButton();
            this.btnBackup = new System.Windows.Forms.ToolStripButton();
            this.btnRestore = new System.Windows.Forms.ToolStripButton();
            this.btnParameterZero = new System.Windows.Forms.ToolStripButton();
            this.lblDrive = new System.Windows.Forms.Label();
            this.pictureBoxDrive = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.toolHelp = new System.Windows.Forms.ToolStrip();
            this.btnHelp = new System.Windows.Forms.ToolStripButton();
            this.toolScope = new System.Windows.Forms.ToolStrip();
            this.btnScope = new System.Windows.Forms.ToolStripButton();
            this.btnStatus = new System.Windows.Forms.ToolStripButton();
            this.btnDisplay = new System.Windows.Forms.ToolStripButton();
            this.btnIOView = new System.Windows.Forms.ToolStripButton();
            this.grpMonitoring = new System.Windows.Forms.GroupBox();
            this.errorProviderMentor = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpDiagnostic = new System.Windows.Forms.GroupBox();
            this.toolFaults = new System.Windows.Forms.ToolStrip();
            this.btnFaults = new System.Windows.Forms.ToolStripButton();
            this.btnLinking = new System.Windows.Forms.ToolStripButton();
            this.btnCompareDefaults = new System.Windows.Forms.ToolStripSplitButton();
            this.menuCompareDefaults = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCompareFile = new System.Windows.Forms.ToolStripMenuItem();
            this.btnBlockDiagram = new System.Windows.Forms.ToolStripSplitButton();
            this.blockMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.blockMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.blockMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.blockMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.blockMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.blockMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.blockMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.blockMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.blockMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.blockMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.blockMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.blockMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.grpConfig.SuspendLayout();
            this.toolStripConfigure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDrive)).BeginInit();
            this.toolHelp.SuspendLayout();
            this.toolScope.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMentor)).BeginInit();
            this.grpDiagnostic.SuspendLayout();
            this.toolFaults.SuspendLayout();
            this.SuspendLayout();

            // grpConfig
            this.grpConfig.BackColor = System.Drawing.Color.Transparent;
            this.grpConfig.Controls.Add(this.labelType);
            this.grpConfig.Controls.Add(this.labelOption2);
            this.grpConfig.Controls.Add(this.labelDriveModel);
            this.grpConfig.Controls.Add(this.labelOption1);
            this.grpConfig.Controls.Add(this.labelOption3);
            this.grpConfig.Controls.Add(this.toolStripConfigure);
            this.grpConfig.Controls.Add(this.lblDrive);
            this.grpConfig.Controls.Add(this.pictureBoxDrive);
            resources.ApplyResources(this.grpConfig, "grpConfig");
            this.grpConfig.ForeColor = System.Drawing.Color.Black;
            this.grpConfig.Name = "grpConfig";
            this.grpConfig.TabStop = false;

            // labelType
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.Name = "labelType";

            // labelOption2
            resources.ApplyResources(this.labelOption2, "labelOption2");
            this.labelOption2.Name = "labelOption2";

            // labelDriveModel
            resources.ApplyResources(this.labelDriveModel, "labelDriveModel");
            this.labelDriveModel.Name = "labelDriveModel";

            // labelOption1
            resources.ApplyResources(this.labelOption1, "labelOption1");
            this.labelOption1.Name = "labelOption1";

            // labelOption3
            resources.ApplyResources(this.labelOption3, "labelOption3");
            this.labelOption3.Name = "labelOption3";

            // toolStripConfigure
            this.toolStripConfigure.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.toolStripConfigure, "toolStripConfigure");
            this.toolStripConfigure.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripConfigure.ImageScalingSize = new System.Drawing.Size(36, 36);
            this.toolStripConfigure.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnConfigure,
            this.btnWizard,
            this.btnAutotune,
            this.btnBackup,
            this.btnRestore,
            this.btnParameterZero});
            this.toolStripConfigure.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStripConfigure.Name = "toolStripConfigure";
            this.toolStripConfigure.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;

            // btnConfigure
            this.btnConfigure.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnConfigure, "btnConfigure");
            this.btnConfigure.DropDownButtonWidth = 16;
            this.btnConfigure.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FullWizardtoolStripMenuItem,
            this.btnManual,
            this.motorSetupToolStripMenuItem,
            this.btnSpeed,
            this.btnField,
            this.btnCurrent,
            this.btnFeedback,
            this.btnReferences,
            this.rampsToolStripMenuItem});
            this.btnConfigure.ForeColor = System.Drawing.Color.Black;
            this.btnConfigure.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.magic_32;
            this.btnConfigure.Margin = new System.Windows.Forms.Padding(4);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.ButtonClick += btnConfigure_ButtonClick;

            // FullWizardtoolStripMenuItem
            this.FullWizardtoolStripMenuItem.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.magic_32;
            this.FullWizardtoolStripMenuItem.Name = "FullWizardtoolStripMenuItem";
            resources.ApplyResources(this.FullWizardtoolStripMenuItem, "FullWizardtoolStripMenuItem");
            this.FullWizardtoolStripMenuItem.Click += new System.EventHandler(this.FullWizardtoolStripMenuItem_Click);

            // btnManual
            resources.ApplyResources(this.btnManual, "btnManual");
            this.btnManual.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.properties_32;
            this.btnManual.Name = "btnManual";
            this.btnManual.Click += new System.EventHandler(this.btnManual_Click);

            // motorSetupToolStripMenuItem
            this.motorSetupToolStripMenuItem.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.motor;
            resources.ApplyResources(this.motorSetupToolStripMenuItem, "motorSetupToolStripMenuItem");
            this.motorSetupToolStripMenuItem.Name = "motorSetupToolStripMenuItem";
            this.motorSetupToolStripMenuItem.Click += new System.EventHandler(this.motorSetupToolStripMenuItem_Click);

            // btnSpeed
            this.btnSpeed.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.Profile;
            resources.ApplyResources(this.btnSpeed, "btnSpeed");
            this.btnSpeed.Name = "btnSpeed";
            this.btnSpeed.Click += new System.EventHandler(this.btnSpeed_Click);

            // btnField
            this.btnField.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.magnet;
            resources.ApplyResources(this.btnField, "btnField");
            this.btnField.Name = "btnField";
            this.btnField.Click += new System.EventHandler(this.btnField_Click);

            // btnCurrent
            this.btnCurrent.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.electricity_32;
            resources.ApplyResources(this.btnCurrent, "btnCurrent");
            this.btnCurrent.Name = "btnCurrent";
            this.btnCurrent.Click += new System.EventHandler(this.btnCurrent_Click);

            // btnFeedback
            this.btnFeedback.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.encoder;
            resources.ApplyResources(this.btnFeedback, "btnFeedback");
            this.btnFeedback.Name = "btnFeedback";
            this.btnFeedback.Click += new System.EventHandler(this.btnFeedback_Click);

            // btnReferences
            this.btnReferences.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.knob_32;
            resources.ApplyResources(this.btnReferences, "btnReferences");
            this.btnReferences.Name = "btnReferences";
            this.btnReferences.Click += new System.EventHandler(this.btnReferences_Click);

            // rampsToolStripMenuItem
            this.rampsToolStripMenuItem.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.SRamps2;
            resources.ApplyResources(this.rampsToolStripMenuItem, "rampsToolStripMenuItem");
            this.rampsToolStripMenuItem.Name = "rampsToolStripMenuItem";
            this.rampsToolStripMenuItem.Click += new System.EventHandler(this.rampsToolStripMenuItem_Click);

            // btnWizard
            resources.ApplyResources(this.btnWizard, "btnWizard");
            this.btnWizard.ForeColor = System.Drawing.Color.Black;
            this.btnWizard.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.briefcase_32;
            this.btnWizard.Name = "btnWizard";
            this.btnWizard.Click += new System.EventHandler(this.btnWizard_Click);

            // btnAutotune
            resources.ApplyResources(this.btnAutotune, "btnAutotune");
            this.btnAutotune.ForeColor = System.Drawing.Color.Black;
            this.btnAutotune.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.motor;
            this.btnAutotune.Margin = new System.Windows.Forms.Padding(4);
            this.btnAutotune.Name = "btnAutotune";
            this.btnAutotune.Click += new System.EventHandler(this.btnAutotune_Click);

            // btnBackup
            resources.ApplyResources(this.btnBackup, "btnBackup");
            this.btnBackup.ForeColor = System.Drawing.Color.Black;
            this.btnBackup.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.invoice_save_32;
            this.btnBackup.Margin = new System.Windows.Forms.Padding(4);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);

            // btnRestore
            resources.ApplyResources(this.btnRestore, "btnRestore");
            this.btnRestore.ForeColor = System.Drawing.Color.Black;
            this.btnRestore.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.open_parfile_32;
            this.btnRestore.Margin = new System.Windows.Forms.Padding(4);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);

            // btnParameterZero
            resources.ApplyResources(this.btnParameterZero, "btnParameterZero");
            this.btnParameterZero.ForeColor = System.Drawing.Color.Black;
            this.btnParameterZero.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.keypad32;
            this.btnParameterZero.Margin = new System.Windows.Forms.Padding(4);
            this.btnParameterZero.Name = "btnParameterZero";
            this.btnParameterZero.Click += new System.EventHandler(this.btnParameterZero_Click);

            // lblDrive
            resources.ApplyResources(this.lblDrive, "lblDrive");
            this.lblDrive.Name = "lblDrive";

            // pictureBoxDrive
            resources.ApplyResources(this.pictureBoxDrive, "pictureBoxDrive");
            this.pictureBoxDrive.Name = "pictureBoxDrive";
            this.pictureBoxDrive.TabStop = false;

            // labelTitle
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelTitle.Name = "labelTitle";

            // toolHelp
            this.toolHelp.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.toolHelp, "toolHelp");
            this.toolHelp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolHelp.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnHelp});
            this.toolHelp.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolHelp.Name = "toolHelp";
            this.toolHelp.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;

            // btnHelp
            this.btnHelp.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.help_32;
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);

            // toolScope
            this.toolScope.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.toolScope, "toolScope");
            this.toolScope.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolScope.ImageScalingSize = new System.Drawing.Size(36, 36);
            this.toolScope.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnScope,
            this.btnStatus,
            this.btnDisplay,
            this.btnIOView});
            this.toolScope.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolScope.Name = "toolScope";
            this.toolScope.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;

            // btnScope
            resources.ApplyResources(this.btnScope, "btnScope");
            this.btnScope.ForeColor = System.Drawing.Color.Black;
            this.btnScope.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.scope32;
            this.btnScope.Margin = new System.Windows.Forms.Padding(4);
            this.btnScope.Name = "btnScope";
            this.btnScope.Click += new System.EventHandler(this.btnScope_Click);

            // btnStatus
            resources.ApplyResources(this.btnStatus, "btnStatus");
            this.btnStatus.ForeColor = System.Drawing.Color.Black;
            this.btnStatus.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.caution_32;
            this.btnStatus.Margin = new System.Windows.Forms.Padding(4);
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);

            // btnDisplay
            resources.ApplyResources(this.btnDisplay, "btnDisplay");
            this.btnDisplay.ForeColor = System.Drawing.Color.Black;
            this.btnDisplay.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.network_monitor_32;
            this.btnDisplay.Margin = new System.Windows.Forms.Padding(4);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);

            // btnIOView
            resources.ApplyResources(this.btnIOView, "btnIOView");
            this.btnIOView.ForeColor = System.Drawing.Color.Black;
            this.btnIOView.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.switch_32;
            this.btnIOView.Margin = new System.Windows.Forms.Padding(4);
            this.btnIOView.Name = "btnIOView";
            this.btnIOView.Click += new System.EventHandler(this.btnIOView_Click);

            // grpMonitoring
            this.grpMonitoring.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.grpMonitoring, "grpMonitoring");
            this.grpMonitoring.ForeColor = System.Drawing.Color.Black;
            this.grpMonitoring.Name = "grpMonitoring";
            this.grpMonitoring.TabStop = false;

            // errorProviderMentor
            this.errorProviderMentor.ContainerControl = this;

            // grpDiagnostic
            this.grpDiagnostic.BackColor = System.Drawing.Color.Transparent;
            this.grpDiagnostic.Controls.Add(this.toolFaults);
            resources.ApplyResources(this.grpDiagnostic, "grpDiagnostic");
            this.grpDiagnostic.ForeColor = System.Drawing.Color.Black;
            this.grpDiagnostic.Name = "grpDiagnostic";
            this.grpDiagnostic.TabStop = false;

            // toolFaults
            this.toolFaults.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.toolFaults, "toolFaults");
            this.toolFaults.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolFaults.ImageScalingSize = new System.Drawing.Size(36, 36);
            this.toolFaults.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFaults,
            this.btnLinking,
            this.btnCompareDefaults,
            this.btnBlockDiagram});
            this.toolFaults.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolFaults.Name = "toolFaults";
            this.toolFaults.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;

            // btnFaults
            resources.ApplyResources(this.btnFaults, "btnFaults");
            this.btnFaults.ForeColor = System.Drawing.Color.Black;
            this.btnFaults.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.faults_log;
            this.btnFaults.Margin = new System.Windows.Forms.Padding(4);
            this.btnFaults.Name = "btnFaults";
            this.btnFaults.Click += new System.EventHandler(this.btnFaults_Click);

            // btnLinking
            resources.ApplyResources(this.btnLinking, "btnLinking");
            this.btnLinking.ForeColor = System.Drawing.Color.Black;
            this.btnLinking.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.link_32;
            this.btnLinking.Margin = new System.Windows.Forms.Padding(4);
            this.btnLinking.Name = "btnLinking";
            this.btnLinking.Click += new System.EventHandler(this.btnLinking_Click);

            // btnCompareDefaults
            this.btnCompareDefaults.DropDownButtonWidth = 14;
            this.btnCompareDefaults.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCompareDefaults,
            this.menuCompareFile});
            resources.ApplyResources(this.btnCompareDefaults, "btnCompareDefaults");
            this.btnCompareDefaults.ForeColor = System.Drawing.Color.Black;
            this.btnCompareDefaults.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.spread_sheet_zoom_32;
            this.btnCompareDefaults.Margin = new System.Windows.Forms.Padding(4);
            this.btnCompareDefaults.ButtonClick += new System.EventHandler(this.menuCompareDefaults_Click);
            this.btnCompareDefaults.Name = "btnCompareDefaults";

            // menuCompareDefaults
            resources.ApplyResources(this.menuCompareDefaults, "menuCompareDefaults");
            this.menuCompareDefaults.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.spread_sheet_reload_32;
            this.menuCompareDefaults.Name = "menuCompareDefaults";
            this.menuCompareDefaults.Click += new System.EventHandler(this.menuCompareDefaults_Click);

            // menuCompareFile
            resources.ApplyResources(this.menuCompareFile, "menuCompareFile");
            this.menuCompareFile.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.spread_sheet_save_32;
            this.menuCompareFile.Name = "menuCompareFile";
            this.menuCompareFile.Click += new System.EventHandler(this.menuCompareFile_Click);

            // btnBlockDiagram
            resources.ApplyResources(this.btnBlockDiagram, "btnBlockDiagram");
            this.btnBlockDiagram.DropDownButtonWidth = 16;
            this.btnBlockDiagram.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blockMenuItem1,
            this.blockMenuItem2,
            this.blockMenuItem3,
            this.blockMenuItem4,
            this.blockMenuItem5,
            this.blockMenuItem6,
            this.blockMenuItem7,
            this.blockMenuItem8,
            this.blockMenuItem9,
            this.blockMenuItem12,
            this.blockMenuItem13,
            this.blockMenuItem14});
            this.btnBlockDiagram.ForeColor = System.Drawing.Color.Black;
            this.btnBlockDiagram.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.entity_relation_32;
            this.btnBlockDiagram.Margin = new System.Windows.Forms.Padding(4);
            this.btnBlockDiagram.Name = "btnBlockDiagram";
            this.btnBlockDiagram.Click += new System.EventHandler(this.btnBlockDiagram_ButtonClick);

            // blockMenuItem1
            resources.ApplyResources(this.blockMenuItem1, "blockMenuItem1");
            this.blockMenuItem1.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.entity_relation_16;
            this.blockMenuItem1.Name = "blockMenuItem1";
            this.blockMenuItem1.Click += new System.EventHandler(this.blockMenuItem1_Click);

            // blockMenuItem2
            resources.ApplyResources(this.blockMenuItem2, "blockMenuItem2");
            this.blockMenuItem2.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.entity_relation_16;
            this.blockMenuItem2.Name = "blockMenuItem2";
            this.blockMenuItem2.Click += new System.EventHandler(this.blockMenuItem2_Click);

            // blockMenuItem3
            resources.ApplyResources(this.blockMenuItem3, "blockMenuItem3");
            this.blockMenuItem3.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.entity_relation_16;
            this.blockMenuItem3.Name = "blockMenuItem3";
            this.blockMenuItem3.Click += new System.EventHandler(this.blockMenuItem3_Click);

            // blockMenuItem4
            resources.ApplyResources(this.blockMenuItem4, "blockMenuItem4");
            this.blockMenuItem4.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.entity_relation_16;
            this.blockMenuItem4.Name = "blockMenuItem4";
            this.blockMenuItem4.Click += new System.EventHandler(this.blockMenuItem4_Click);

            // blockMenuItem5
            resources.ApplyResources(this.blockMenuItem5, "blockMenuItem5");
            this.blockMenuItem5.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.entity_relation_16;
            this.blockMenuItem5.Name = "blockMenuItem5";
            this.blockMenuItem5.Click += new System.EventHandler(this.blockMenuItem5_Click);

            // blockMenuItem6
            resources.ApplyResources(this.blockMenuItem6, "blockMenuItem6");
            this.blockMenuItem6.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.entity_relation_16;
            this.blockMenuItem6.Name = "blockMenuItem6";
            this.blockMenuItem6.Click += new System.EventHandler(this.blockMenuItem6_Click);

            // blockMenuItem7
            resources.ApplyResources(this.blockMenuItem7, "blockMenuItem7");
            this.blockMenuItem7.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.entity_relation_16;
            this.blockMenuItem7.Name = "blockMenuItem7";
            this.blockMenuItem7.Click += new System.EventHandler(this.blockMenuItem7_Click);

            // blockMenuItem8
            resources.ApplyResources(this.blockMenuItem8, "blockMenuItem8");
            this.blockMenuItem8.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.entity_relation_16;
            this.blockMenuItem8.Name = "blockMenuItem8";
            this.blockMenuItem8.Click += new System.EventHandler(this.blockMenuItem8_Click);

            // blockMenuItem9
            resources.ApplyResources(this.blockMenuItem9, "blockMenuItem9");
            this.blockMenuItem9.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.entity_relation_16;
            this.blockMenuItem9.Name = "blockMenuItem9";
            this.blockMenuItem9.Click += new System.EventHandler(this.blockMenuItem9_Click);

            // blockMenuItem12
            resources.ApplyResources(this.blockMenuItem12, "blockMenuItem12");
            this.blockMenuItem12.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.entity_relation_16;
            this.blockMenuItem12.Name = "blockMenuItem12";
            this.blockMenuItem12.Click += new System.EventHandler(this.blockMenuItem12_Click);

            // blockMenuItem13
            resources.ApplyResources(this.blockMenuItem13, "blockMenuItem13");
            this.blockMenuItem13.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.entity_relation_16;
            this.blockMenuItem13.Name = "blockMenuItem13";
            this.blockMenuItem13.Click += new System.EventHandler(this.blockMenuItem13_Click);

            // blockMenuItem14
            resources.ApplyResources(this.blockMenuItem14, "blockMenuItem14");
            this.blockMenuItem14.Image = global::FenveZa.AlneVia.BackgroundView.Properties.Resources.entity_relation_16;
            this.blockMenuItem14.Name = "blockMenuItem14";
            this.blockMenuItem14.Click += new System.EventHandler(this.blockMenuItem14_Click);

            // MentorBackgroundView
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.toolScope);
            this.Controls.Add(this.grpDiagnostic);
            this.Controls.Add(this.toolHelp);
            this.Controls.Add(this.grpMonitoring);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.grpConfig);
            this.DoubleBuffered = true;
            this.Name = "MentorBackgroundView";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.BackgroundView_Paint);
            this.grpConfig.ResumeLayout(false);
            this.grpConfig.PerformLayout();
            this.toolStripConfigure.ResumeLayout(false);
            this.toolStripConfigure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDrive)).EndInit();
            this.toolHelp.ResumeLayout(false);
            this.toolHelp.PerformLayout();
            this.toolScope.ResumeLayout(false);
            this.toolScope.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMentor)).EndInit();
            this.grpDiagnostic.ResumeLayout(false);
            this.grpDiagnostic.PerformLayout();
            this.toolFaults.ResumeLayout(false);
            this.toolFaults.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
