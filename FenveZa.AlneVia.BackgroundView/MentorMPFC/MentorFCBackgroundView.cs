/*
 * A WinForms user control that acts as a drive's background tab page, showing its name, type, mode
 * and region and offering buttons that pass each request on to the drive or the application.
 * Initialise must run before any button is clicked, because every handler uses the mDrive or mApp
 * it stores. OnDrivePropertiesChanged refills the labels from the drive, and OnlineStateChange
 * sets the only button whose state follows the connection. Upload and download connect for the
 * length of the transfer when the drive is offline.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using FenveZa.AlneVia.BackgroundView.Properties;
using CTSoftInterop;


namespace FenveZa.AlneVia.BackgroundView.MentorMPFC
{
    //implements the MP-FC drive Background View dialog box
    public partial class MentorFCBackgroundView : UserControl, ICTSoftView
    {
        private ICTSoftDrive mDrive;
        private ICTSoftApplication mApp;
        private bool mOnline;
        public event EventHandler CloseView;

        public MentorFCBackgroundView()
        {
            InitializeComponent();
        }


        public void Initialise(ICTSoftApplication App, ICTSoftDrive Drive, bool Online)
        {
            // save handle to the drive and application
            mDrive = Drive;
            mApp = App;
            mOnline = Online;

            // must be called before OnlineStateChange()
            labelTitle.Text = Resources.Welcome + mApp.Name;

            // Set the drive name and view 
            OnDrivePropertiesChanged();

            // Each call to Initialise adds another subscription of the empty handler, so CloseView
            // is not null once Initialise has run.
            CloseView += new EventHandler(MentorFCBackgroundView_CloseView);

            // set up the control on/off state 
            OnlineStateChange(Online);
            // This runs after OnlineStateChange, which only touches btnParameterZero, so the scope
            // button stays disabled for this view's lifetime.
            if (!mApp.ScopeInstalled)
            {
                btnScope.Enabled = false;
            }
        }

        void MentorFCBackgroundView_CloseView(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Called from drive when drive changes
        /// </summary>
        public void OnDrivePropertiesChanged()
        {
            this.lblDrive.Text = mDrive.Name;
            labelType.Text = Resources.DriveType + mDrive.Info.Name;
            int mode;
            ParamResult result;
            String modeStr = "";
            // The switch uses ReadParameter's return value, not the mode or result outputs. For
            // example, a return of 2 shows MIIMode, and any value outside 0 to 4, including a
            // failed read, shows ErrorMode.
            switch (mDrive.ReadParameter(0, 5, 77, out mode, out result))
            {
                case 0 : modeStr = Resources.NoMode;
                    break;
                case 1 : modeStr = Resources.MPMode;
                    break;
                case 2 : modeStr = Resources.MIIMode;
                    break;
                case 3 : modeStr = Resources.SAMode1;
                    break;
                case 4 : modeStr = Resources.SAMode2;
                    break;
                default : modeStr = Resources.ErrorMode;
                    break;
            }
            labelMode.Text = modeStr;
            labelRegion.Text = mDrive.Region.ToString();
        }

        /// <summary>
        /// Called when the drive goes online or offline
        /// </summary>
        public void OnlineStateChange(Boolean Online)
        {
            // Every other button stays enabled whatever the connection state.
            btnParameterZero.Enabled = Online;
        }

        /// <summary>
        /// Returns a title to be use for a tab page for this component.
        /// </summary>
        public string Title
        {
            get { return Resources.MentorFCTitle; }
        }

        private void configureParfile_Click(object sender, EventArgs e)
        {
            mDrive.OpenParfile();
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

        private void btnFaults_Click(object sender, EventArgs e)
        {
            mDrive.OpenFaultsLog();
        }

        /// <summary>
        /// The split button's main part and the menuCompareDefaults drop-down item both use this
        /// handler.
        /// </summary>
        private void btnCompareDefaults_ButtonClick(object sender, EventArgs e)
        {
            mDrive.CompareDefaults();
        }

        private void menuCompareDefaults_Click(object sender, EventArgs e)
        {
            mDrive.CompareDefaults();
        }

        private void menuCompareFile_Click(object sender, EventArgs e)
        {
            mDrive.CompareFile();
        }

        private void BackgroundView_Paint(object sender, PaintEventArgs e)
        {
        }
        
        private void btnParameterZero_Click(object sender, EventArgs e)
        {
            mDrive.ShowEditParameterDialog(0, 0, 0);
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // The state before the click is recorded so that a drive that was already online stays
            // online afterwards. IsOnline is checked again after GoOnline, so if the connection
            // fails the transfer dialog is skipped. GoOffline is still called in that case. For
            // example, an offline drive connects, runs TransferDlg(true), then disconnects.
            bool wasOnline = mDrive.IsOnline;
            if (!wasOnline) mDrive.GoOnline(OnlineBehaviour.WaitConnect | OnlineBehaviour.DriveIsDefault | OnlineBehaviour.DriveInDatabase);
            if (mDrive.IsOnline) mDrive.TransferDlg(true);
            if (!wasOnline) mDrive.GoOffline();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // This follows the same connect, transfer and restore steps as btnUpload_Click, but
            // passes false to TransferDlg.
            bool wasOnline = mDrive.IsOnline;
            if (!wasOnline) mDrive.GoOnline(OnlineBehaviour.WaitConnect | OnlineBehaviour.DriveIsDefault | OnlineBehaviour.DriveInDatabase);
            if (mDrive.IsOnline) mDrive.TransferDlg(false);
            if (!wasOnline) mDrive.GoOffline();
        }
    }
}
