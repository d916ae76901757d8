/*
 * Loads one drive's settings from a text file of key=value lines into an in-memory table and
 * answers the views' ICTSoftDrive queries from it. The constructor and Refresh both rebuild the
 * table through ReadConfigFile and ReadPairs. Getters look keys up through GetPropertyValue, so a
 * missing key reads as an empty string and the numeric getters fall back to 0 or -1. Online state
 * is kept apart from the file; only GoOnline and GoOffline change it, and both report to the app.
 * The screen commands either open a drive view through the app or ask Host to show a named screen.
 */
using System.Collections.Generic;
using System.IO;
using CTSoftInterop;

///////////////////////////////////////////////////////////////////////////////
// class CDrive

/// <summary>
/// One drive of the project, read from its config file of key=value lines. The program hands it to
/// the views as their ICTSoftDrive.
/// </summary>
public partial class CDrive : CObject, ICTSoftDrive
{
    /// <summary>
    /// Numbered from 1 by CProject in command-line order, so ToLParam can use 0 for no drive.
    /// </summary>
    public int m_nDriveNumber;
    public string m_szConfigFilePath;
    public CIndexerManager m_pIndexerManager;
    public CQuickSetupProxy m_QuickSetupProxy;
    public CProject m_pProject;
    /// <summary>
    /// The file's keys and values, compared case-sensitively. Edits from SetPropertyValue land here
    /// too, and the next ReadConfigFile drops them.
    /// </summary>
    private readonly Dictionary<string, string> m_Properties = new Dictionary<string, string>();
    private bool m_bOnline;

    public CDrive(CProject pProject, int nDriveNumber, string szConfigFilePath)
    {
        m_pProject = pProject;
        m_nDriveNumber = nDriveNumber;
        m_szConfigFilePath = szConfigFilePath;
        m_pIndexerManager = new CIndexerManager(this);
        m_QuickSetupProxy = new CQuickSetupProxy(this);
        // Reads the file at once, so a missing or unreadable path makes the constructor throw;
        // InitInstance checks that each file exists before the project is built.
        ReadConfigFile();
    }

    /// <summary>
    /// The drive as a message's lParam: its number, 0 for null.
    /// </summary>
    public static int ToLParam(CDrive drive)
    {
        return drive == null ? 0 : drive.m_nDriveNumber;
    }

    /// <summary>
    /// This is an iterator, so the file is read when enumeration starts, not when this is called.
    /// Each line splits at its first '=' and both sides are trimmed, so ' Address = a=b ' gives key
    /// 'Address' and value 'a=b'. Lines without '=', or starting with it, are skipped. CConfig uses
    /// the same parser.
    /// </summary>
    internal static IEnumerable<KeyValuePair<string, string>> ReadPairs(string filePath)
    {
        foreach (string line in File.ReadAllLines(filePath))
        {
            int equals = line.IndexOf('=');
            if (equals > 0)
            {
                yield return new KeyValuePair<string, string>(line.Substring(0, equals).Trim(), line.Substring(equals + 1).Trim());
            }
        }
    }

    private void ReadConfigFile()
    {
        // Clearing first means keys deleted from the file disappear on Refresh; when a key appears
        // twice, the later line wins.
        m_Properties.Clear();
        foreach (KeyValuePair<string, string> property in ReadPairs(m_szConfigFilePath))
        {
            m_Properties[property.Key] = property.Value;
        }
    }

    /// <summary>
    /// Re-reads the config file, then tells all views that the drive's properties and faults changed.
    /// </summary>
    public void Refresh()
    {
        // The table is rebuilt before the hints go out, so views that re-query during the update
        // see the new values. Faults are hinted as well because the trip log comes from the same
        // file.
        ReadConfigFile();
        CLibraApp.AppPtr().UpdateAllViews(null, Resource.HINT_DRIVE_PROPERTIES_CHANGED, this);
        CLibraApp.AppPtr().UpdateAllViews(null, Resource.HINT_FAULTS_CHANGED, this);
    }

    public string GetPropertyValue(string name)
    {
        string value;
        return m_Properties.TryGetValue(name, out value) ? value : "";
    }

    /// <summary>
    /// The property is kept for this session; the drive's file is not written.
    /// </summary>
    public void SetPropertyValue(string name, string value, bool save)
    {
        m_Properties[name] = value;
    }

    public string GetSequenceFilePath()
    {
        // Appends to the full config name, so 'drive1.cfg' gives 'drive1.cfg.seq'.
        return m_szConfigFilePath + ".seq";
    }

    public int GetBackgroundTemplate()
    {
        // Matches the Type property exactly and case-sensitively; any other or missing type gets
        // the generic background.
        switch (Info.Name)
        {
            case "Affinity":
                return Resource.IDR_AFFINITYBACKGROUND;
            case "Mentor MP-FC":
                return Resource.IDR_MENTORFCBACKGROUND;
        }
        return Resource.IDR_BACKGROUND;
    }

    public List<string> GetTripLog()
    {
        List<string> trips = new List<string>();
        // Reads Trip.1, Trip.2, and so on, and stops at the first missing number, so with Trip.1,
        // Trip.2 and Trip.4 only two entries come back.
        for (int i = 1; m_Properties.ContainsKey("Trip." + i); i++)
        {
            trips.Add(m_Properties["Trip." + i]);
        }
        return trips;
    }

    /// <summary>
    /// The input bits, input 1 in bit 0.
    /// </summary>
    public uint GetInputs()
    {
        uint inputs;
        // TryParse leaves 0 when the value is missing or not an unsigned number, so such a drive
        // shows every input off.
        uint.TryParse(GetPropertyValue("Inputs"), out inputs);
        return inputs;
    }

    public int GetOutputs()
    {
        int outputs;
        // A missing or bad value gives 0. A negative value such as -1 parses, and once cast to
        // unsigned in Describe it shows every output on.
        int.TryParse(GetPropertyValue("Outputs"), out outputs);
        return outputs;
    }

    #region ICTSoftDrive

    public string Name
    {
        get { return GetPropertyValue("Name"); }
    }

    public string Model
    {
        get { return GetPropertyValue("Model"); }
    }

    public CTSoftDriveInfo Info
    {
        // Builds a new info object on each read, holding only the Type property as its Name;
        // GetBackgroundTemplate switches on it.
        get { return new CTSoftDriveInfo { Name = GetPropertyValue("Type") }; }
    }

    public DriveModes Mode
    {
        get
        {
            DriveModes mode;
            // Enum.TryParse accepts a member name (case-sensitive) or a number; on failure the
            // result is the enum's zero value. Region below works the same way.
            System.Enum.TryParse(GetPropertyValue("Mode"), out mode);
            return mode;
        }
    }

    public DriveRegion Region
    {
        get
        {
            DriveRegion region;
            System.Enum.TryParse(GetPropertyValue("Region"), out region);
            return region;
        }
    }

    public bool IsOnline
    {
        get { return m_bOnline; }
    }

    public CTSoftOption GetOptionModule(int slot)
    {
        // Looks up Option.<slot>; an empty slot gives an option with an empty Name, not null.
        return new CTSoftOption { Name = GetPropertyValue("Option." + slot) };
    }

    public string GetMenuName(int slot, int menu)
    {
        return GetPropertyValue(string.Format("Menu.{0}.{1}", slot, menu));
    }

    /// <summary>
    /// Returns the value of parameter slot.menu.parameter, -1 when the drive has none.
    /// </summary>
    public int ReadParameter(int slot, int menu, int parameter, out int value, out ParamResult result)
    {
        // The key has the form Param.slot.menu.parameter. With 'Param.1.2.3=150' in the file,
        // ReadParameter(1, 2, 3, ...) sets value to 150 and result to eOK, and returns 150. A
        // missing or non-integer entry gives eNotFound.
        result = int.TryParse(GetPropertyValue(string.Format("Param.{0}.{1}.{2}", slot, menu, parameter)), out value) ? ParamResult.eOK : ParamResult.eNotFound;
        if (result != ParamResult.eOK)
        {
            value = -1;
        }
        return value;
    }

    /// <summary>
    /// Connects through the drive's address; the app is told the status either way.
    /// </summary>
    public void GoOnline(OnlineBehaviour behaviour)
    {
        // The Connect result becomes the online flag, so a failed attempt marks the drive offline
        // even if it was online before.
        m_bOnline = Host.Connect(GetPropertyValue("Address"));
        CLibraApp.AppPtr().OnDriveStatusChanged(this);
    }

    public void GoOffline()
    {
        m_bOnline = false;
        CLibraApp.AppPtr().OnDriveStatusChanged(this);
    }

    public void OpenFaultsLog()
    {
        // OpenDriveView makes a new frame on every call, so repeating the command opens another
        // view rather than reusing one.
        CLibraApp.AppPtr().OpenDriveView(Resource.IDR_FAULTSANDSTATUS, this);
    }

    public void OpenIOView()
    {
        CLibraApp.AppPtr().OpenDriveView(Resource.IDR_IOVIEW, this);
    }

    public void StartQSWizard()
    {
        m_QuickSetupProxy.StartWizard();
    }

    public void TransferDlg(bool upload)
    {
        Host.Show(upload ? "Upload from drive" : "Download to drive", Name);
    }

    public void ShowEditParameterDialog(int slot, int menu, int parameter)
    {
        Host.Show(string.Format("Parameter editor {0}.{1}.{2}", slot, menu, parameter), Name);
    }

    public void OpenBlockDiagram(int diagram)
    {
        Host.Show("Block diagram " + diagram, Name);
    }

    public void OpenMenuListing(int menu)
    {
        Host.Show("Menu listing " + menu, Name);
    }

    /// <summary>
    /// The remaining screens are shown through Host by title, with the drive's Name as the second
    /// argument.
    /// </summary>
    public void OpenDriveProperties() { Host.Show("Drive properties", Name); }
    public void OpenStatusView() { Host.Show("Status", Name); }
    public void OpenDisplayView() { Host.Show("Display", Name); }
    public void OpenLinkingScreen() { Host.Show("Linking", Name); }
    public void CompareDefaults() { Host.Show("Compare to defaults", Name); }
    public void CompareFile() { Host.Show("Compare to file", Name); }
    public void OpenParfile() { Host.Show("Open parameter file", Name); }
    public void SaveParfile() { Host.Show("Save parameter file", Name); }
    public void OpenAffinityMotorView() { Host.Show("Affinity motor", Name); }
    public void OpenAffinityTimersView() { Host.Show("Affinity timers", Name); }
    public void OpenAffinityBANView() { Host.Show("Affinity building automation network", Name); }
    public void OpenAffinityClockView() { Host.Show("Affinity real-time clock", Name); }
    public void OpenAffinityFireModeView() { Host.Show("Affinity fire mode", Name); }
    public void OpenAutotuneView() { Host.Show("Autotune", Name); }
    public void OpenCurrentLimits() { Host.Show("Current limits", Name); }
    public void OpenFieldRegulator() { Host.Show("Field regulator", Name); }
    public void OpenSpeedFeedback() { Host.Show("Speed feedback", Name); }
    public void OpenSpeedLimits() { Host.Show("Speed limits", Name); }
    public void OpenRampsView() { Host.Show("Ramps", Name); }
    public void OpenReferences() { Host.Show("References", Name); }
    public void OpenSelectMotor() { Host.Show("Motor set-up", Name); }

    #endregion
}

///////////////////////////////////////////////////////////////////////////////
// class CQuickSetupProxy

public class CQuickSetupProxy
{
    private readonly CDrive m_pDrive;

    public CQuickSetupProxy(CDrive pDrive)
    {
        m_pDrive = pDrive;
    }

    /// <summary>
    /// Starts the host's quick-set-up wizard, which migrates a saved set-up only when the drive's
    /// MentorQS.DoMigration property is True.
    /// </summary>
    public void StartWizard()
    {
        // This is an exact, case-sensitive match, so 'true' or a missing property starts the plain
        // wizard.
        bool migration = m_pDrive.GetPropertyValue("MentorQS.DoMigration") == "True";
        Host.Show(migration ? "Quick set-up wizard, migration" : "Quick set-up wizard", m_pDrive.Name);
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CDriveStatusHint

public class CDriveStatusHint : CObject
{
    /// <summary>
    /// Passed as the pHint of HINT_DRIVE_STATUS updates by CLibraApp.OnDriveStatusChanged.
    /// </summary>
    public CDrive m_pDrive;
    /// <summary>1 online, 0 offline.</summary>
    public int m_nStatus;

    public CDriveStatusHint(CDrive pDrive, int nStatus)
    {
        m_pDrive = pDrive;
        m_nStatus = nStatus;
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CIndexerManager

public partial class CIndexerManager
{
    public readonly CDrive drive;
    private bool m_bContextReadOnly;

    public CIndexerManager(CDrive pDrive)
    {
        drive = pDrive;
    }

    public bool GetContextReadOnly()
    {
        return m_bContextReadOnly;
    }

    public void SetContextReadOnly(bool bReadOnly)
    {
        m_bContextReadOnly = bReadOnly;
    }
}
