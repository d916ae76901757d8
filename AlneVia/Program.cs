/*
 * Starts the program and holds the numeric IDs that the rest of it shares. Main prepares text
 * rendering, creates the application object and lets it initialise from the command-line
 * arguments. If that fails, Main exits with 1 before any message loop starts. Otherwise it runs
 * the app and returns the app's result as the exit code. Resource gathers the command, template,
 * dialog, hint and message numbers that the menus, frames, views and dialogs match against.
 */
using System;

///////////////////////////////////////////////////////////////////////////////////////////////
// class Program

internal static class Program
{
    /// <summary>
    /// Usage: AlneVia.exe [/lang:CODE] DRIVEFILE...
    /// </summary>
    [STAThread]
    private static int Main(string[] args)
    {
        ManagedSupport.InitializeTextRendering();
        CLibraApp app = new CLibraApp();
        // InitInstance receives the raw arguments unparsed, so the language switch and drive files
        // are read there.
        if (!app.InitInstance(args))
        {
            return 1;
        }
        return app.Run();
    }
}

///////////////////////////////////////////////////////////////////////////////////////////////
// class Resource (the resource.h)

internal static class Resource
{
    // MFC's standard command IDs
    public const uint ID_FILE_SAVE = 0xE103;
    /// <summary>
    /// These travel as the wParam of WM_COMMAND and are matched in the views' OnCmdMsg switches
    /// next to the program's own command IDs.
    /// </summary>
    public const uint ID_FILE_PRINT = 0xE107;
    public const uint ID_EDIT_COPY = 0xE122;
    public const uint ID_EDIT_CUT = 0xE123;
    public const uint ID_EDIT_PASTE = 0xE125;
    public const uint ID_EDIT_UNDO = 0xE12B;
    public const uint ID_EDIT_REDO = 0xE12C;
    public const uint ID_APP_EXIT = 0xE141;

    // Doc templates
    public const int IDR_INDEXERSEQUENCE = 1183;
    /// <summary>
    /// Each of these becomes the m_nIDResource of one CMultiDocTemplate, identifying the kind of
    /// document and view it creates.
    /// </summary>
    public const int IDR_FAULTSANDSTATUS = 2013;
    public const int IDR_AFFINITYBACKGROUND = 2024;
    public const int IDR_BACKGROUND = 2025;
    public const int IDR_IOVIEW = 2026;
    public const int IDR_MENTORFCBACKGROUND = 2027;

    // Dialogs
    public const uint IDD_INDEXER_CONTROL_PANEL = 2100;
    public const uint IDD_IO_USED_PANEL = 2101;

    // The program's own commands
    public const uint ID_EDIT_ALIASES = 32800;
    public const uint ID_VIEW_ZOOMIN = 32801;
    public const uint ID_VIEW_ZOOMOUT = 32802;
    public const uint ID_VIEW_EXTRAWIDTH = 32803;
    public const uint ID_VIEW_SMALL = 32804;
    public const uint ID_VIEW_LARGE = 32805;
    public const uint ID_INDEXER_SEQUENCE = 32806;
    public const uint ID_INDEXER_SAVEANDCOMPILE = 32807;
    public const uint ID_INDEXER_JOGS = 32808;
    public const uint ID_INDEXER_POSITIONLIMITS = 32809;
    public const uint ID_INDEXER_UNIDIRCORRECTIONS = 32810;
    public const uint ID_INDEXER_HOMINGCAM = 32811;
    public const uint ID_INDEXER_CONTROLPANEL = 32812;
    public const uint ID_INDEXER_IOUSED = 32813;
    public const uint ID_HELP_MEMORY = 32814;
    public const uint ID_REFRESH_DRIVE = 32815;

    // Hints, and the drive status message
    public const int HINT_FAULTS_CHANGED = 1313;
    public const int HINT_DRIVE_STATUS = 1314;
    public const int HINT_DRIVE_PROPERTIES_CHANGED = 1334;
    /// <summary>
    /// Shares the value 1314 with HINT_DRIVE_STATUS but is a window message, lying in the WM_USER
    /// range (0x0400 and up) rather than above WM_APP like the messages below.
    /// </summary>
    public const uint WM_DRIVE_STATUS = 1314;

    // Messages (WM_APP and up)
    public const uint WM_CONTROL_READY = 0x8001;
    public const uint WM_COMPILE_REQUEST = 0x8002;
    public const uint WM_SHOW_JOGS = 0x8003;
    public const uint WM_SHOW_POSITION_LIMITS = 0x8004;
    public const uint WM_UPDATE_IO = 0x8005;
    public const uint WM_REFRESH_IO = 0x8006;
    public const uint WM_DRIVE_CHANGED = 0x8007;
}
