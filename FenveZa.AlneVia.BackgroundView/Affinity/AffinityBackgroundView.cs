/*
 * A home-page control for one drive inside a host application. The host calls Initialise with its
 * application interface, the drive and the online flag. The control stores these and fills its
 * labels, and the host later calls OnDrivePropertiesChanged and OnlineStateChange as the drive
 * changes. Each toolbar click handler forwards one call to the stored drive or application to open
 * another view. mDrive and mApp are shared by every handler and stay null until Initialise runs,
 * so no click or property callback may come before it.
 */
using System;
using System.Windows.Forms;
using CTSoftInterop;

namespace FenveZa.AlneVia.BackgroundView.Affinity
{
    public partial class AffinityBackgroundView : UserControl, ICTSoftView
    {
        /// <summary>
        /// Drive this page refers to, set by Initialise and read by OnDrivePropertiesChanged and
        /// most click handlers; it is null before Initialise, so those calls would throw.
        /// </summary>
        private ICTSoftDrive mDrive;
        /// <summary>
        /// Host application, used for scope availability, launching the scope and showing help.
        /// </summary>
        private ICTSoftApplication mApp;
        /// <summary>
        /// Online flag passed to Initialise; OnlineStateChange changes the button state without
        /// writing this field.
        /// </summary>
        private bool mOnline;

        /// <summary>
        /// Option module in slot 1, fetched again on each OnDrivePropertiesChanged; its Name fills
        /// labelOption1.
        /// </summary>
        private CTSoftOption mOption1;
        /// <summary>
        /// Option module in slot 2, handled the same way as slot 1 and shown in labelOption2.
        /// </summary>
        private CTSoftOption mOption2;

        public event EventHandler CloseView;
        public AffinityBackgroundView()
        {
            // Builds the controls and attaches the click handlers; it must run before Initialise,
            // which writes label texts and btnScope.Enabled.
            InitializeComponent();
        }

        #region ICTSoftView Members

        /// <summary>
        /// Initialises the view.
        /// </summary>
        /// <param name="App">Provides the interface to the host application that allows the view to
        /// start views and read information.</param>
        /// <param name="Drive">Provides the interface to the drive instance that dictates the drive to
        /// which the view refers.</param>
        /// <param name="Online">Provides the initial state of the online status of the drive.</param>
        public void Initialise(ICTSoftApplication App, ICTSoftDrive Drive, bool Online)
        {
            // The fields are stored first because OnDrivePropertiesChanged, called just below,
            // reads mDrive.
            mDrive = Drive;
            mApp = App;
            mOnline = Online;

            // Each call to Initialise adds one more subscription of the empty handler.
            CloseView += new EventHandler(AffinityBackgroundView_CloseView);
            // Fills the name, slot, model, type and mode labels from the drive.
            OnDrivePropertiesChanged();
            // Sets the clock button for the initial online state.
            OnlineStateChange(Online);
            // A disabled ToolStripButton raises no Click, so btnScope_Click only runs if the host
            // reported the scope installed when this ran.
            btnScope.Enabled = mApp.ScopeInstalled;               
        }

        void AffinityBackgroundView_CloseView(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// Informs the view that the properties of the drive that it is associated with have been
        /// changed.
        /// </summary>
        public void OnDrivePropertiesChanged()
        {
            // Every text is rebuilt from the drive on each call, so stale values from a previous
            // drive are replaced.
            lblDrive.Text = mDrive.Name;
            // GetOptionModule must return a non-null module for both slots, because .Name is read
            // on each.
            mOption1 = mDrive.GetOptionModule(1);
            mOption2 = mDrive.GetOptionModule(2);
            // The label joins the localized Slot text, the slot number and the module name; with
            // Slot "Slot" and module name "X" it reads "Slot 1: X".
            labelOption1.Text = FenveZa.AlneVia.BackgroundView.Properties.Resources.Slot +" 1: " + mOption1.Name;
            labelOption2.Text = FenveZa.AlneVia.BackgroundView.Properties.Resources.Slot + " 2: " + mOption2.Name;
            labelDriveModel.Text = FenveZa.AlneVia.BackgroundView.Properties.Resources.Model +": " + mDrive.Model;
            // DriveType is joined to the info name with no separator, so any spacing must come
            // from the resource text itself.
            labelType.Text = FenveZa.AlneVia.BackgroundView.Properties.Resources.DriveType + mDrive.Info.Name;

            // Only eOpenLoop shows ModeOL; any other mode value falls to ModeRFC.
            if (mDrive.Mode == DriveModes.eOpenLoop)
            {
                labelMode.Text = FenveZa.AlneVia.BackgroundView.Properties.Resources.ModeOL;
            }
            else
            {
                labelMode.Text = FenveZa.AlneVia.BackgroundView.Properties.Resources.ModeRFC;
            }
        }
        /// <summary>
        /// Informs the view that the online state of the drive has changed.
        /// </summary>
        /// <param name="Online">Provides the new online state of the drive, True for Online.</param>
        public void OnlineStateChange(bool Online)
        {
            // The clock button is the only control tied to the online state, and its Enabled value
            // ends up equal to Online.
            if (Online == true)
            {
                btnClock.Enabled = true;
            }
            else
            {
                btnClock.Enabled = false;
            }
        }
        #endregion

        #region ICTSoftView Members

        /// <summary>
        /// Part of ICTSoftView; the host reads this localized title for the view.
        /// </summary>
        public string Title
        {
            get
            {
                return FenveZa.AlneVia.BackgroundView.Properties.Resources.AffintityTitle ;
            }
        }

        #endregion
 

        private void btnProperties_Click(object sender, EventArgs e)
        {
            mDrive.OpenDriveProperties();
        }

        /// <summary>
        /// Starts the scope through the host rather than through the drive.
        /// </summary>
        private void btnScope_Click(object sender, EventArgs e)
        {
            mApp.LaunchScope();
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            mDrive.OpenStatusView();
        }

        private void btnDisplayPanel_Click(object sender, EventArgs e)
        {
            mDrive.OpenDisplayView();
        }

        private void btnFaultsLog_Click(object sender, EventArgs e)
        {
            mDrive.OpenFaultsLog();
        }

        private void btnLinking_Click(object sender, EventArgs e)
        {
            mDrive.OpenLinkingScreen();
        }

        /// <summary>
        /// The designer attaches this handler to the split button's main part and to the "to
        /// defaults" menu item, so both compare against defaults.
        /// </summary>
        private void btnCompare_ButtonClick(object sender, EventArgs e)
        {
            mDrive.CompareDefaults();
        }
        private void btnCompareToDefaults_Click(object sender, EventArgs e)
        {
            mDrive.CompareDefaults();
        }

        /// <summary>
        /// Compares against a file, reached from the compare split button's drop-down.
        /// </summary>
        private void btnCompareToFile_Click(object sender, EventArgs e)
        {
            mDrive.CompareFile();
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            mDrive.OpenParfile();
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            mDrive.SaveParfile();
        }

        /// <summary>
        /// The string is the help topic key passed to the host.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            mApp.ShowHelp("Affinity_Home_Page");
        }

        private void btnMotor_Click(object sender, EventArgs e)
        {
            mDrive.OpenAffinityMotorView();
        }

        private void btnTimers_Click(object sender, EventArgs e)
        {
            mDrive.OpenAffinityTimersView();
        }

        private void btnBAN_Click(object sender, EventArgs e)
        {
            mDrive.OpenAffinityBANView();
        }

        /// <summary>
        /// Reached only while the drive is online, since OnlineStateChange disables the button
        /// otherwise.
        /// </summary>
        private void btnClock_Click(object sender, EventArgs e)
        {
            mDrive.OpenAffinityClockView();
        }

        private void btnFire_Click(object sender, EventArgs e)
        {
            mDrive.OpenAffinityFireModeView();
        }

        #region Block diagram links

        /// <summary>
        /// Each block-diagram handler passes its own index, 0 to 14, to OpenBlockDiagram.
        /// </summary>
        private void blockMenuItem0_Click(object sender, EventArgs e)
        {
            mDrive.OpenBlockDiagram(0);
        }

        private void blockMenuItem1_Click(object sender, EventArgs e)
        {
            mDrive.OpenBlockDiagram(1);
        }

        private void blockMenuItem2_Click(object sender, EventArgs e)
        {
            mDrive.OpenBlockDiagram(2);
        }

        private void blockMenuItem3_Click(object sender, EventArgs e)
        {
            mDrive.OpenBlockDiagram(3);
        }

        private void blockMenuItem4_Click(object sender, EventArgs e)
        {
            mDrive.OpenBlockDiagram(4);
        }

        private void blockMenuItem5_Click(object sender, EventArgs e)
        {
            mDrive.OpenBlockDiagram(5);
        }

        private void blockMenuItem6_Click(object sender, EventArgs e)
        {
            mDrive.OpenBlockDiagram(6);
        }

        private void blockMenuItem7_Click(object sender, EventArgs e)
        {
            mDrive.OpenBlockDiagram(7);
        }

        private void blockMenuItem8_Click(object sender, EventArgs e)
        {
            mDrive.OpenBlockDiagram(8);
        }

        private void blockMenuItem9_Click(object sender, EventArgs e)
        {
            mDrive.OpenBlockDiagram(9);
        }

        private void blockMenuItem10_Click(object sender, EventArgs e)
        {
            mDrive.OpenBlockDiagram(10);
        }

        private void blockMenuItem11_Click(object sender, EventArgs e)
        {
            mDrive.OpenBlockDiagram(11);
        }

        private void blockMenuItem12_Click(object sender, EventArgs e)
        {
            mDrive.OpenBlockDiagram(12);
        }

        private void blockMenuItem13_Click(object sender, EventArgs e)
        {
            mDrive.OpenBlockDiagram(13);
        }

        private void blockMenuItem14_Click(object sender, EventArgs e)
        {
            mDrive.OpenBlockDiagram(14);
        }
        #endregion

        #region Menu Listing links
        /// <summary>
        /// Each menu-listing handler passes its own index, 0 to 14, to OpenMenuListing.
        /// </summary>
        private void listMenuItem0_Click(object sender, EventArgs e)
        {
            mDrive.OpenMenuListing(0);
        }

        private void listMenuItem1_Click(object sender, EventArgs e)
        {
            mDrive.OpenMenuListing(1);
        }

        private void listMenuItem2_Click(object sender, EventArgs e)
        {
            mDrive.OpenMenuListing(2);
        }

        private void listMenuItem3_Click(object sender, EventArgs e)
        {
            mDrive.OpenMenuListing(3);
        }

        private void listMenuItem4_Click(object sender, EventArgs e)
        {
            mDrive.OpenMenuListing(4);
        }

        private void listMenuItem5_Click(object sender, EventArgs e)
        {
            mDrive.OpenMenuListing(5);
        }

        private void listMenuItem6_Click(object sender, EventArgs e)
        {
            mDrive.OpenMenuListing(6);
        }

        private void listMenuItem7_Click(object sender, EventArgs e)
        {
            mDrive.OpenMenuListing(7);
        }

        private void listMenuItem8_Click(object sender, EventArgs e)
        {
            mDrive.OpenMenuListing(8);
        }

        private void listMenuItem9_Click(object sender, EventArgs e)
        {
            mDrive.OpenMenuListing(9);
        }

        private void listMenuItem10_Click(object sender, EventArgs e)
        {
            mDrive.OpenMenuListing(10);
        }

        private void listMenuItem11_Click(object sender, EventArgs e)
        {
            mDrive.OpenMenuListing(11);
        }

        private void listMenuItem12_Click(object sender, EventArgs e)
        {
            mDrive.OpenMenuListing(12);
        }

        private void listMenuItem13_Click(object sender, EventArgs e)
        {
            mDrive.OpenMenuListing(13);
        }

        private void listMenuItem14_Click(object sender, EventArgs e)
        {
            mDrive.OpenMenuListing(14);
        }

        #endregion



        /// <summary>
        /// Opens listing 0, the same as listMenuItem0_Click.
        /// </summary>
        private void btnMenuList_ButtonClick(object sender, EventArgs e)
        {
            mDrive.OpenMenuListing(0);
        }

        /// <summary>
        /// Opens diagram 0, the same as blockMenuItem0_Click.
        /// </summary>
        private void btnBlockDiagrams_ButtonClick(object sender, EventArgs e)
        {
            mDrive.OpenBlockDiagram(0);
        }

        /// <summary>
        /// The designer attaches this handler to btnLinking; it makes the same call as
        /// btnLinking_Click.
        /// </summary>
        private void btnLinking_Click_1(object sender, EventArgs e)
        {
            mDrive.OpenLinkingScreen();
        }

        /// <summary>
        /// The designer attaches this handler to btnFaultsLog; it makes the same call as
        /// btnFaultsLog_Click.
        /// </summary>
        private void btnFaultsLog_Click_1(object sender, EventArgs e)
        {
            mDrive.OpenFaultsLog();
        }
    }
}
