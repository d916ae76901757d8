/*
 * Starts the program and routes drive events to its windows. InitInstance reads the command line,
 * loads the user's settings, registers the document templates, builds the project from the drive
 * files, shows the main frame and opens one background view per drive, in that order. When a drive
 * goes online or offline, OnDriveStatusChanged hints every view and posts messages to the floating
 * control and I/O-used panels. The main frame creates those panels on demand and keeps them in its
 * fields. CConfig keeps numeric settings in a key=value file, and CProject holds the drives and
 * the current selection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CTSoftInterop;

///////////////////////////////////////////////////////////////////////////////
// class CLibraApp

public partial class CLibraApp : CWinApp, ICTSoftApplication
{
    public CConfig m_Config;
    public CProject m_pProject;

    public static CLibraApp AppPtr()
    {
        return (CLibraApp)AfxGetApp();
    }

    public bool InitInstance(string[] args)
    {
        List<string> driveFiles = new List<string>();
        foreach (string arg in args)
        {
            // Options and drive files may come in any order; every argument not starting with
            // /lang: is taken as a drive file.
            if (arg.StartsWith("/lang:"))
            {
                ManagedSupport.SetUICulture(arg.Substring("/lang:".Length));
            }
            else
            {
                driveFiles.Add(arg);
            }
        }
        if (driveFiles.Count == 0)
        {
            Console.Error.WriteLine("Usage: AlneVia.exe [/lang:CODE] DRIVEFILE...");
            return false;
        }
        // Stops at the first file that does not exist and reports only that one.
        string missing = driveFiles.Find(delegate(string driveFile) { return !File.Exists(driveFile); });
        if (missing != null)
        {
            Console.Error.WriteLine("Cannot open drive file: " + missing);
            return false;
        }
        m_Config = new CConfig(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AlneVia", "AlneVia.cfg"));
        // Templates must be registered before any view opens, because OpenDriveView finds them by
        // resource ID.
        ManagedSupport.RegisterDocTemplates();
        m_pProject = new CProject(driveFiles);
        CMainFrame frame = new CMainFrame();
        // Set before views open, because GetIOUsedPanel and OnDriveStatusChanged cast m_pMainWnd
        // to CMainFrame.
        m_pMainWnd = frame;
        frame.ShowWindow(CWnd.SW_SHOW);
        foreach (CDrive drive in m_pProject.m_Drives)
        {
            // Each drive gets the background that its Type picks in GetBackgroundTemplate.
            OpenDriveView(drive.GetBackgroundTemplate(), drive);
        }
        return true;
    }

    public CProject GetProject()
    {
        return m_pProject;
    }

    /// <summary>
    /// The project's first drive, or null.
    /// </summary>
    public CDrive GetDrive()
    {
        return m_pProject.m_Drives.Count > 0 ? m_pProject.m_Drives[0] : null;
    }

    public void UpdateAllViews(CView pSender, int lHint, CObject pHint)
    {
        foreach (CMultiDocTemplate template in m_templateList)
        {
            // The document list is copied first, so a view that opens or closes a document during
            // the update does not break the loop.
            foreach (CDocument doc in template.m_docList.ToArray())
            {
                doc.UpdateAllViews(pSender, lHint, pHint);
            }
        }
    }

    public CMultiDocTemplate GetDocTemplate(int nIDResource)
    {
        // Returns the first template with that resource ID, or null when none is registered.
        return m_templateList.Find(delegate(CMultiDocTemplate template) { return template.m_nIDResource == nIDResource; });
    }

    /// <summary>
    /// Opens a new frame of the template's view on the drive.
    /// </summary>
    public CFrameWnd OpenDriveView(int nIDResource, CDrive drive)
    {
        CMultiDocTemplate template = GetDocTemplate(nIDResource);
        CBaseDocument doc = (CBaseDocument)template.CreateNewDocument();
        // The drive is set on the document before the frame is created and initially updated, so
        // it is in place when the views are built.
        doc.m_pDrive = drive;
        CFrameWnd frame = template.CreateNewFrame(doc, null);
        template.InitialUpdateFrame(frame, doc);
        return frame;
    }

    /// <summary>
    /// The drive's open sequence view, or null.
    /// </summary>
    public CIndexerSequenceView GetSequenceView(CDrive drive)
    {
        foreach (CDocument doc in GetDocTemplate(Resource.IDR_INDEXERSEQUENCE).m_docList)
        {
            // Documents of another drive, or without a view, are skipped; the first view of the
            // first match is returned.
            if (((CBaseDocument)doc).GetDrive() == drive && doc.m_viewList.Count > 0)
            {
                return (CIndexerSequenceView)doc.m_viewList[0];
            }
        }
        return null;
    }

    /// <summary>
    /// The I/O used panel while it is open, else null.
    /// </summary>
    public CDlgIOUsedPanel GetIOUsedPanel()
    {
        CDialog panel = ((CMainFrame)m_pMainWnd).m_pIOUsedPanel;
        // A closed panel keeps its object but its window is disposed, so that counts as not open;
        // ShowPanel uses the same test.
        return panel != null && !panel.m_pWindow.IsDisposed ? (CDlgIOUsedPanel)panel : null;
    }

    /// <summary>
    /// Called by a drive that went online or offline.
    /// </summary>
    public void OnDriveStatusChanged(CDrive drive)
    {
        // 1 means online and 0 offline, the same values as CDriveStatusHint.m_nStatus and the
        // wParam of WM_DRIVE_STATUS.
        int status = drive.IsOnline ? 1 : 0;
        UpdateAllViews(null, Resource.HINT_DRIVE_STATUS, new CDriveStatusHint(drive, status));
        CDialog controlPanel = ((CMainFrame)m_pMainWnd).m_pIndexerControlPanel;
        if (controlPanel != null)
        {
            // Posted, so the panel handles it after this call returns, whichever drive the panel
            // shows.
            controlPanel.PostMessage(Resource.WM_DRIVE_STATUS, (uint)status, CDrive.ToLParam(drive));
        }
        CDlgIOUsedPanel ioUsedPanel = GetIOUsedPanel();
        // The I/O panel reacts only to its own drive. When that drive is online, the panel is
        // posted the current input and output bits; when it is offline, the panel is told
        // directly.
        if (ioUsedPanel != null && ioUsedPanel.m_pDrive == drive)
        {
            if (drive.IsOnline)
            {
                ioUsedPanel.PostMessage(Resource.WM_UPDATE_IO, drive.GetInputs(), drive.GetOutputs());
            }
            else
            {
                ioUsedPanel.GoOffline();
            }
        }
    }

    #region ICTSoftApplication

    public string Name
    {
        get { return "AlneVia"; }
    }

    public bool ScopeInstalled
    {
        get { return Host.ScopeInstalled; }
    }

    public void LaunchScope()
    {
        Host.Show("Scope", Name);
    }

    public void ShowHelp(string topic)
    {
        Host.Show("Help: " + topic, Name);
    }

    #endregion
}

///////////////////////////////////////////////////////////////////////////////
// class CMainFrame

public partial class CMainFrame : CMDIFrameWnd
{
    public CDialog m_pIndexerControlPanel;
    public CDialog m_pIOUsedPanel;

    public CMainFrame()
    {
        SetWindowText("AlneVia");
        AppendMenu("&File", Resource.ID_FILE_SAVE, "&Save");
        AppendMenu("&File", Resource.ID_FILE_PRINT, "&Print");
        AppendMenu("&File", Resource.ID_APP_EXIT, "E&xit");
        AppendMenu("&Edit", Resource.ID_EDIT_UNDO, "&Undo");
        AppendMenu("&Edit", Resource.ID_EDIT_REDO, "&Redo");
        AppendMenu("&Edit", Resource.ID_EDIT_CUT, "Cu&t");
        AppendMenu("&Edit", Resource.ID_EDIT_COPY, "&Copy");
        AppendMenu("&Edit", Resource.ID_EDIT_PASTE, "&Paste");
        AppendMenu("&Edit", Resource.ID_EDIT_ALIASES, "&Aliases...");
        AppendMenu("&View", Resource.ID_VIEW_ZOOMIN, "Zoom &in");
        AppendMenu("&View", Resource.ID_VIEW_ZOOMOUT, "Zoom &out");
        AppendMenu("&View", Resource.ID_VIEW_EXTRAWIDTH, "&Extra width");
        AppendMenu("&View", Resource.ID_VIEW_SMALL, "&Small");
        AppendMenu("&View", Resource.ID_VIEW_LARGE, "&Large");
        AppendMenu("&Indexer", Resource.ID_INDEXER_SEQUENCE, "&Sequence");
        AppendMenu("&Indexer", Resource.ID_INDEXER_SAVEANDCOMPILE, "Save and &compile");
        AppendMenu("&Indexer", Resource.ID_INDEXER_JOGS, "&Jogs...");
        AppendMenu("&Indexer", Resource.ID_INDEXER_POSITIONLIMITS, "&Position limit switches...");
        AppendMenu("&Indexer", Resource.ID_INDEXER_UNIDIRCORRECTIONS, "&Unidirectional corrections...");
        AppendMenu("&Indexer", Resource.ID_INDEXER_HOMINGCAM, "&Homing cam...");
        AppendMenu("&Indexer", Resource.ID_INDEXER_CONTROLPANEL, "C&ontrol panel");
        AppendMenu("&Indexer", Resource.ID_INDEXER_IOUSED, "&I/O used panel");
        AppendMenu("&Help", Resource.ID_HELP_MEMORY, "&Memory");
    }

    protected override bool OnCmdMsg(uint nID)
    {
        // Indexer commands act on the project's current drive; with none selected, they return
        // false without reaching the base handler.
        CDrive drive = CLibraApp.AppPtr().GetProject().GetDrive();
        CIndexerManager indexer = drive != null ? drive.GetIndexerManager() : null;
        switch (nID)
        {
            case Resource.ID_APP_EXIT:
                DestroyWindow();
                return true;
            case Resource.ID_INDEXER_SEQUENCE:
                return drive != null && OnIndexerSequence(drive);
            case Resource.ID_INDEXER_JOGS:
                return indexer != null && indexer.ShowJogs(1);
            case Resource.ID_INDEXER_POSITIONLIMITS:
                return indexer != null && indexer.ShowPositionLimitSwitches(1);
            case Resource.ID_INDEXER_UNIDIRCORRECTIONS:
                return indexer != null && indexer.ShowUnidirCorrections();
            case Resource.ID_INDEXER_HOMINGCAM:
                return indexer != null && indexer.ShowHomingCam();
            case Resource.ID_INDEXER_CONTROLPANEL:
                ShowPanel(ref m_pIndexerControlPanel, ManagedSupport.CreateIndexerControlPanel);
                return true;
            case Resource.ID_INDEXER_IOUSED:
                ShowPanel(ref m_pIOUsedPanel, ManagedSupport.CreateIOUsedPanel);
                return true;
            case Resource.ID_HELP_MEMORY:
                ManagedSupport.ShowMemory();
                return true;
        }
        return base.OnCmdMsg(nID);
    }

    /// <summary>
    /// Activates the drive's open sequence view, else opens one.
    /// </summary>
    private bool OnIndexerSequence(CDrive drive)
    {
        CIndexerSequenceView view = CLibraApp.AppPtr().GetSequenceView(drive);
        if (view == null)
        {
            CLibraApp.AppPtr().OpenDriveView(Resource.IDR_INDEXERSEQUENCE, drive);
        }
        else
        {
            ((System.Windows.Forms.Form)view.GetParent().m_pWindow).Activate();
        }
        return true;
    }

    /// <summary>
    /// Each panel is made once, and made again only after it was closed.
    /// </summary>
    private void ShowPanel(ref CDialog panel, Func<CWnd, CDialog> create)
    {
        if (panel == null || panel.m_pWindow.IsDisposed)
        {
            // panel refers to the frame's field, so the new dialog is stored there for
            // GetIOUsedPanel and OnDestroy to find.
            panel = create(this);
            panel.Create();
        }
        panel.ShowWindow(SW_SHOW);
    }

    protected override void OnDestroy()
    {
        // The control panel is asked to go offline if it was ever created; the I/O panel only
        // while its window is still open.
        if (m_pIndexerControlPanel != null)
        {
            ((CDlgIndexerControlPanel)m_pIndexerControlPanel).GoOffline();
        }
        CDlgIOUsedPanel ioUsedPanel = CLibraApp.AppPtr().GetIOUsedPanel();
        if (ioUsedPanel != null)
        {
            ioUsedPanel.GoOffline();
        }
        base.OnDestroy();
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CConfig

/// <summary>
/// The program's settings, kept as name=value lines in the user's application-data folder.
/// </summary>
public class CConfig
{
    /// <summary>
    /// Each member's name is its key in the file, such as FaultsLargeSize.
    /// </summary>
    public enum T_ITEMS
    {
        FaultsLargeSize
    }

    private readonly string m_szFilePath;
    private readonly Dictionary<string, uint> m_Items = new Dictionary<string, uint>();

    public CConfig(string filePath)
    {
        m_szFilePath = filePath;
        if (File.Exists(filePath))
        {
            foreach (KeyValuePair<string, string> item in CDrive.ReadPairs(filePath))
            {
                // Every value must be an unsigned integer, because uint.Parse throws on anything
                // else and the constructor fails with it. Keys of any name are kept, not just
                // those in T_ITEMS.
                m_Items[item.Key] = uint.Parse(item.Value);
            }
        }
    }

    public uint GetItem(T_ITEMS item)
    {
        uint value;
        // A setting absent from the file reads as 0.
        m_Items.TryGetValue(item.ToString(), out value);
        return value;
    }

    public void SetItem(T_ITEMS item, uint value)
    {
        m_Items[item.ToString()] = value;
        List<string> lines = new List<string>();
        // Each call rewrites the whole file from the table, so SetItem(FaultsLargeSize, 1) writes
        // the line FaultsLargeSize=1 along with every other stored item.
        foreach (KeyValuePair<string, uint> entry in m_Items)
        {
            lines.Add(entry.Key + "=" + entry.Value);
        }
        // CreateDirectory does nothing when the folder exists and makes it on the first save.
        Directory.CreateDirectory(Path.GetDirectoryName(m_szFilePath));
        File.WriteAllLines(m_szFilePath, lines.ToArray());
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CProject

public class CProject
{
    public readonly List<CDrive> m_Drives = new List<CDrive>();
    private CDrive m_pCurrentDrive;

    public CProject(IEnumerable<string> driveFiles)
    {
        foreach (string driveFile in driveFiles)
        {
            // Drives are numbered 1, 2, and so on in argument order. Each reads its file here, so
            // a read error aborts creation of the project.
            m_Drives.Add(new CDrive(this, m_Drives.Count + 1, driveFile));
        }
    }

    /// <summary>
    /// The current drive, null until one is selected.
    /// </summary>
    public CDrive GetDrive()
    {
        return m_pCurrentDrive;
    }

    public void SetDrive(CDrive drive)
    {
        // Accepts null, which clears the selection.
        m_pCurrentDrive = drive;
    }
}
