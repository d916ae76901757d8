/*
 * Supports the indexer sequence and its two floating panels. CIndexerDiagramCompilerM borrows the
 * editor of a drive's open sequence view, or loads its own from the drive's .seq file. It then
 * saves, prints and compiles through that editor and disposes only an editor it created. The
 * control panel wraps an online-operation control around the selected drive, and the I/O-used
 * panel lists the sequence's I/O states. Both react to window messages that CLibraApp posts when a
 * drive's status changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CTSoftInterop;
using CTSequencerDiagramControls;
using FenveZa.AlneVia.IOControl;

///////////////////////////////////////////////////////////////////////////////
// class CIndexerDiagramCompilerM

/// <summary>
/// Compiles and saves a drive's indexer sequence, in the drive's open sequence view or in an editor of
/// its own loaded from the drive's sequence file.
/// </summary>
public class CIndexerDiagramCompilerM : IDisposable
{
    private readonly CDrive m_pDrive;
    private CTSequenceEditorControl m_pEditor;
    /// <summary>
    /// True only when the editor was created here rather than taken from a view; Dispose relies on
    /// it to leave a view's editor alone.
    /// </summary>
    private bool m_bOwnsEditor;

    public CIndexerDiagramCompilerM(CDrive pDrive)
    {
        m_pDrive = pDrive;
    }

    /// <summary>
    /// Save, Print and Compile need an attached editor; only IOIdentities calls this on its own.
    /// </summary>
    public void AttachToDiagramViewOrCreate()
    {
        CIndexerSequenceView view = CLibraApp.AppPtr().GetSequenceView(m_pDrive);
        m_bOwnsEditor = view == null;
        if (m_bOwnsEditor)
        {
            m_pEditor = new CTSequenceEditorControl();
            m_pEditor.LoadFile(m_pDrive.GetSequenceFilePath());
        }
        else
        {
            m_pEditor = view.GetEditor();
        }
    }

    public CTSequenceEditorControl GetDiagramControl()
    {
        return m_pEditor;
    }

    /// <summary>
    /// Saves to the drive's sequence file, or when temporary to a file of its own in the temp folder.
    /// </summary>
    public void Save(bool temporary)
    {
        // A temporary save goes to AlneVia-<drive number>.seq in the temp folder and leaves the
        // drive's own sequence file untouched.
        m_pEditor.SaveFile(temporary ? Path.Combine(Path.GetTempPath(), "AlneVia-" + m_pDrive.GetDriveNumber() + ".seq") : m_pDrive.GetSequenceFilePath());
    }

    public void Print()
    {
        m_pEditor.Print();
    }

    /// <summary>
    /// Returns the number of errors.
    /// </summary>
    public int Compile()
    {
        return m_pEditor.Compile();
    }

    /// <summary>
    /// The I/O that the sequence uses, such as "IN 3".
    /// </summary>
    public List<string> IOIdentities
    {
        get
        {
            // Attaches lazily, so reading this on a fresh or disposed compiler first loads or
            // borrows an editor.
            if (m_pEditor == null)
            {
                AttachToDiagramViewOrCreate();
            }
            return m_pEditor.GetIOUsed();
        }
    }

    public void Dispose()
    {
        if (m_bOwnsEditor)
        {
            m_pEditor.Dispose();
        }
        // Cleared either way, so a later IOIdentities read attaches again.
        m_pEditor = null;
    }
}

///////////////////////////////////////////////////////////////////////////////
// class COnlineOperationControlWrapper

/// <summary>
/// Joins the online operation control to the panel's drive.
/// </summary>
public class COnlineOperationControlWrapper
{
    private readonly OnlineOperationControl m_Control;
    public CDrive m_pDrive;

    public COnlineOperationControlWrapper(OnlineOperationControl control)
    {
        m_Control = control;
        // The drive is set later through m_pDrive, so the button acts on whichever drive is set
        // when it is clicked.
        control.GoOnlineClicked += delegate { GoOnline(); };
    }

    public bool IsOnline
    {
        get { return m_pDrive != null && m_pDrive.IsOnline; }
    }

    public void GoOnline()
    {
        if (m_pDrive != null)
        {
            m_pDrive.GoOnline(OnlineBehaviour.WaitConnect);
        }
    }

    public void GoOffline()
    {
        m_pDrive.GoOffline();
    }

    public void Refresh()
    {
        // With no drive, the name is blank and the state reads Offline.
        m_Control.DriveName.Text = m_pDrive != null ? m_pDrive.Name : "";
        m_Control.State.Text = IsOnline ? "Online" : "Offline";
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CDlgIndexerControlPanel

public partial class CDlgIndexerControlPanel : CDialog
{
    private bool m_bInitialized;
    public CDrive m_pDrive;
    public readonly CWinFormsControlEx<OnlineOperationControl> m_ControlHost = new CWinFormsControlEx<OnlineOperationControl>();
    public COnlineOperationControlWrapper m_OnlineOperation;

    public CDlgIndexerControlPanel(CWnd pParent)
        : base(Resource.IDD_INDEXER_CONTROL_PANEL, pParent)
    {
    }

    protected override void OnCreate()
    {
        SetWindowText("Indexer control panel");
        ((Form)m_pWindow).StartPosition = FormStartPosition.Manual;
        m_pWindow.Bounds = new Rectangle(700, 60, 320, 110);
        m_ControlHost.CreateManagedControl(new Rectangle(0, 0, 320, 110), this);
        // m_OnlineOperation exists only from here on, so SetDrive must not run before the window
        // is created.
        m_OnlineOperation = new COnlineOperationControlWrapper(m_ControlHost.GetControl());
        m_ControlHost.GetControl().GoOfflineClicked += delegate { GoOffline(); };
        // The refresh button sends ID_REFRESH_DRIVE as a command, which OnCmdMsg below passes to
        // OnRefreshDrive.
        m_ControlHost.GetControl().RefreshClicked += delegate { SendMessage(WM_COMMAND, Resource.ID_REFRESH_DRIVE, 0); };
    }

    /// <summary>
    /// With refresh, the drive re-reads its file first.
    /// </summary>
    public void SetDrive(CDrive drive, bool refresh)
    {
        if (refresh && drive != null)
        {
            // Refreshing before storing the drive means the views' update hints go out while the
            // panel still holds its old drive.
            drive.Refresh();
        }
        m_pDrive = drive;
        m_OnlineOperation.m_pDrive = drive;
        // Before initialisation the drive is only stored; the panel shows it on a later
        // RefreshPanel.
        if (m_bInitialized)
        {
            RefreshPanel();
        }
    }

    public void RefreshPanel()
    {
        m_OnlineOperation.Refresh();
    }

    protected override int WindowProc(uint message, uint wParam, int lParam)
    {
        if (message == Resource.WM_DRIVE_STATUS)
        {
            // CLibraApp posts this with wParam 1 or 0 for online or offline, and lParam set to the
            // drive number.
            return OnDriveUpdated(wParam, lParam);
        }
        return base.WindowProc(message, wParam, lParam);
    }

    protected override bool OnCmdMsg(uint nID)
    {
        if (nID == Resource.ID_REFRESH_DRIVE)
        {
            OnRefreshDrive();
            return true;
        }
        return base.OnCmdMsg(nID);
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CDlgIOUsedPanel

public partial class CDlgIOUsedPanel : CDialog
{
    public CDrive m_pDrive;
    public CIndexerSequenceView m_pSequenceView;
    public readonly IOUsedControl m_IOUsedControl = new IOUsedControl();

    public CDlgIOUsedPanel(CWnd pParent)
        : base(Resource.IDD_IO_USED_PANEL, pParent)
    {
    }

    protected override void OnCreate()
    {
        SetWindowText("I/O used");
        ((Form)m_pWindow).StartPosition = FormStartPosition.Manual;
        m_pWindow.Bounds = new Rectangle(700, 200, 320, 300);
        m_IOUsedControl.Dock = DockStyle.Fill;
        m_pWindow.Controls.Add(m_IOUsedControl);
    }

    /// <summary>
    /// Shows the I/O of the project's current drive, else of the app's drive.
    /// </summary>
    public override int OnInitDialog()
    {
        base.OnInitDialog();
        CLibraApp app = CLibraApp.AppPtr();
        // Falls back to the project's first drive when no current drive is selected.
        m_pDrive = app.GetProject().GetDrive() ?? app.GetDrive();
        m_pSequenceView = app.GetSequenceView(m_pDrive);
        // Updates the panel as if a drive-changed message had arrived, passing the drive number.
        OnDriveChanged(0, CDrive.ToLParam(m_pDrive));
        if (m_pDrive.IsOnline)
        {
            UpdateIO(m_pDrive.GetInputs(), m_pDrive.GetOutputs());
        }
        return 1;
    }

    public int UpdateIO(uint inputs, int outputs)
    {
        m_IOUsedControl.SetStates(inputs, outputs);
        return 1;
    }

    public void RefreshPanel()
    {
        m_IOUsedControl.RefreshIO();
    }

    protected override int WindowProc(uint message, uint wParam, int lParam)
    {
        switch (message)
        {
            // WM_UPDATE_IO is posted by CLibraApp.OnDriveStatusChanged with the inputs in wParam
            // and the outputs in lParam.
            case Resource.WM_UPDATE_IO:
                return OnUpdateIO(wParam, lParam);
            case Resource.WM_REFRESH_IO:
                return OnRefreshIO(wParam, lParam);
            case Resource.WM_DRIVE_CHANGED:
                return OnDriveChanged(wParam, lParam);
        }
        return base.WindowProc(message, wParam, lParam);
    }
}
