// Stand-in for the host application's interop contract (CTSoftInterop), which cannot be had here.
// Declarations only: the members that the background views call, nothing more.
using System;

namespace CTSoftInterop
{
    /// <summary>A view that the host shows for one drive.</summary>
    public interface ICTSoftView
    {
        void Initialise(ICTSoftApplication App, ICTSoftDrive Drive, bool Online);
        void OnDrivePropertiesChanged();
        void OnlineStateChange(bool Online);
        string Title { get; }
        event EventHandler CloseView;
    }

    /// <summary>The host application as a view sees it.</summary>
    public interface ICTSoftApplication
    {
        string Name { get; }
        bool ScopeInstalled { get; }
        void LaunchScope();
        void ShowHelp(string topic);
    }

    /// <summary>One drive of the host's project.</summary>
    public interface ICTSoftDrive
    {
        string Name { get; }
        string Model { get; }
        CTSoftDriveInfo Info { get; }
        DriveModes Mode { get; }
        DriveRegion Region { get; }
        bool IsOnline { get; }

        CTSoftOption GetOptionModule(int slot);
        string GetMenuName(int slot, int menu);
        int ReadParameter(int slot, int menu, int parameter, out int value, out ParamResult result);
        void GoOnline(OnlineBehaviour behaviour);
        void GoOffline();
        void TransferDlg(bool upload);
        void ShowEditParameterDialog(int slot, int menu, int parameter);
        void SetPropertyValue(string name, string value, bool save);
        void StartQSWizard();

        void OpenDriveProperties();
        void OpenStatusView();
        void OpenDisplayView();
        void OpenFaultsLog();
        void OpenIOView();
        void OpenLinkingScreen();
        void CompareDefaults();
        void CompareFile();
        void OpenParfile();
        void SaveParfile();
        void OpenBlockDiagram(int diagram);
        void OpenMenuListing(int menu);
        void OpenAffinityMotorView();
        void OpenAffinityTimersView();
        void OpenAffinityBANView();
        void OpenAffinityClockView();
        void OpenAffinityFireModeView();
        void OpenAutotuneView();
        void OpenCurrentLimits();
        void OpenFieldRegulator();
        void OpenSpeedFeedback();
        void OpenSpeedLimits();
        void OpenRampsView();
        void OpenReferences();
        void OpenSelectMotor();
    }

    /// <summary>An option module fitted in one slot of a drive.</summary>
    public class CTSoftOption
    {
        public string Name { get; set; }
    }

    /// <summary>What the host knows of a drive's type.</summary>
    public class CTSoftDriveInfo
    {
        public string Name { get; set; }
    }

    public enum DriveModes
    {
        eOpenLoop,
        eRFC
    }

    public enum DriveRegion
    {
        Europe,
        USA
    }

    public enum ParamResult
    {
        eOK,
        eNotFound
    }

    [Flags]
    public enum OnlineBehaviour
    {
        WaitConnect = 1,
        DriveIsDefault = 2,
        DriveInDatabase = 4
    }
}
