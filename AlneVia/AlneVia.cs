/*
 * Managed code behind an MFC-style application that hosts WinForms controls. Static helpers set up
 * text rendering and UI culture, create panels and register document templates that pair each
 * resource ID with a document, frame and view class. The views and panels mostly forward menu
 * commands and window messages to their hosted control, and react to drive notifications
 * identified by an encoded drive value. Indexer dialogs work through a short-lived diagram
 * compiler for the drive: they save only when the user confirms and then switch the context to
 * read-only. When the window is destroyed, the COM interface pointers held by a control site are
 * released before base teardown runs.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using FenveZa.AlneVia.BackgroundView.Affinity;
using FenveZa.AlneVia.BackgroundView.MentorMP;
using FenveZa.AlneVia.BackgroundView.MentorMPFC;
using FenveZa.AlneVia.IOControl;
using CTSequencerDiagramControls;

///////////////////////////////////////////////////////////////////////////////////////////////
// GLOBAL FUNCTION DEFINITIONS

internal static class ManagedSupport
{
    internal static void InitializeTextRendering()
    {
        // WinForms accepts this setting only before the application creates its first window, so
        // it belongs early in startup.
        Application.SetCompatibleTextRenderingDefault(false);
    }

    /// <summary>
    /// CreateSpecificCulture maps a neutral code to a specific culture, for example "de" to a
    /// German culture with a region. An unknown code throws, and the exception is caught and
    /// logged. In that case the thread keeps its previous UI culture. Only the calling thread's UI
    /// culture changes.
    /// </summary>
    internal static void SetUICulture(string langCode)
    {
        try
        {
            CultureInfo culture = CultureInfo.CreateSpecificCulture(langCode);
            Thread.CurrentThread.CurrentUICulture = culture;
        }
        catch (Exception)
        {
            Debug.WriteLine("Unable to set culture info to: " + langCode);
        }
    }

    internal static CDialog CreateIndexerControlPanel(CWnd parent)
    {
        return new CDlgIndexerControlPanel(parent);
    }

    internal static void ShowMemory()
    {
        // The explicit collection, plus the true argument (which forces another collection before
        // measuring), makes the reported figure close to live managed bytes. This blocks the
        // caller and is costly.
        GC.Collect();
        MessageBox.Show(string.Format("Total managed memory: {0}", GC.GetTotalMemory(true)));
    }

    internal static CDialog CreateIOUsedPanel(CWnd parent)
    {
        return new CDlgIOUsedPanel(parent);
    }

    /// <summary>
    /// Only the indexer sequence template has its own document class. The other five share
    /// CBaseDocument and differ only in the view they create.
    /// </summary>
    internal static void RegisterDocTemplates()
    {
        CWinApp app = CLibraApp.AppPtr();
        app.AddDocTemplate(new CMultiDocTemplate(Resource.IDR_INDEXERSEQUENCE, CIndexerSequenceDoc.ThisClass, CChildFrame.ThisClass, CIndexerSequenceView.ThisClass));
        app.AddDocTemplate(new CMultiDocTemplate(Resource.IDR_FAULTSANDSTATUS, CBaseDocument.ThisClass, CChildFrame.ThisClass, CFaultsAndStatusView.ThisClass));
        app.AddDocTemplate(new CMultiDocTemplate(Resource.IDR_IOVIEW, CBaseDocument.ThisClass, CChildFrame.ThisClass, CIOView.ThisClass));
        app.AddDocTemplate(new CMultiDocTemplate(Resource.IDR_BACKGROUND, CBaseDocument.ThisClass, CChildFrame.ThisClass, CBackgroundView.ThisClass));
        app.AddDocTemplate(new CMultiDocTemplate(Resource.IDR_AFFINITYBACKGROUND, CBaseDocument.ThisClass, CChildFrame.ThisClass, CAffinityBackgroundView.ThisClass));
        app.AddDocTemplate(new CMultiDocTemplate(Resource.IDR_MENTORFCBACKGROUND, CBaseDocument.ThisClass, CChildFrame.ThisClass, CMentorFCBackgroundView.ThisClass));
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CDrive

public partial class CDrive
{
    /// <summary>
    /// Plain accessors for fields that are set elsewhere in the partial class. They do no
    /// validation and can return null if a field was never assigned.
    /// </summary>
    public int GetDriveNumber()
    {
        return m_nDriveNumber;
    }

    public string GetConfigFilePath()
    {
        return m_szConfigFilePath;
    }

    public CIndexerManager GetIndexerManager()
    {
        return m_pIndexerManager;
    }

    public CQuickSetupProxy GetQuickSetupProxy()
    {
        return m_QuickSetupProxy;
    }

    public CProject GetProject()
    {
        return m_pProject;
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CIndexerManager

public partial class CIndexerManager
{
    /// <summary>
    /// Opens the jog dialog on the diagram control of a temporary compiler for this drive. The
    /// using block disposes the compiler on every exit path. On OK the diagram is saved; on any
    /// other result nothing is saved or changed. Either way the method returns true, so callers
    /// cannot tell whether the user cancelled.
    /// </summary>
    public bool ShowJogs(int jogNumber)
    {
        using (CIndexerDiagramCompilerM compiler = new CIndexerDiagramCompilerM(drive))
        {
            // Each Show method attaches to an open diagram view, or creates one, before it asks
            // for the diagram control.
            compiler.AttachToDiagramViewOrCreate();
            if (compiler.GetDiagramControl().ShowJogs(jogNumber) == DialogResult.OK)
            {
                compiler.Save(false);
                // The read-only switch is one-way: this path sets it but never clears it, so
                // repeated OKs leave it set.
                if (!GetContextReadOnly())
                {
                    SetContextReadOnly(true);
                }
            }
        }
        return true;
    }

    /// <summary>
    /// plsNumber selects which position limit switch the dialog shows. UnidirCorrections and
    /// HomingCam pass 0 in the same slot.
    /// </summary>
    public bool ShowPositionLimitSwitches(int plsNumber)
    {
        using (CIndexerDiagramCompilerM compiler = new CIndexerDiagramCompilerM(drive))
        {
            compiler.AttachToDiagramViewOrCreate();
            if (compiler.GetDiagramControl().ShowGlobalFeatures(T_GLOBALS_CONTEXT.PositionLimitSwitches, plsNumber) == DialogResult.OK)
            {
                compiler.Save(false);
                if (!GetContextReadOnly())
                {
                    SetContextReadOnly(true);
                }
            }
        }
        return true;
    }

    public bool ShowUnidirCorrections()
    {
        using (CIndexerDiagramCompilerM compiler = new CIndexerDiagramCompilerM(drive))
        {
            compiler.AttachToDiagramViewOrCreate();
            if (compiler.GetDiagramControl().ShowGlobalFeatures(T_GLOBALS_CONTEXT.UnidirCorrections, 0) == DialogResult.OK)
            {
                compiler.Save(false);
                if (!GetContextReadOnly())
                {
                    SetContextReadOnly(true);
                }
                // Only this dialog broadcasts a drive-properties hint to every view after saving,
                // passing the drive so views can filter on it.
                CLibraApp.AppPtr().UpdateAllViews(null, Resource.HINT_DRIVE_PROPERTIES_CHANGED, drive);
            }
        }
        return true;
    }

    public bool ShowHomingCam()
    {
        using (CIndexerDiagramCompilerM compiler = new CIndexerDiagramCompilerM(drive))
        {
            compiler.AttachToDiagramViewOrCreate();
            if (compiler.GetDiagramControl().ShowGlobalFeatures(T_GLOBALS_CONTEXT.HomingCam, 0) == DialogResult.OK)
            {
                compiler.Save(false);
                if (!GetContextReadOnly())
                {
                    SetContextReadOnly(true);
                }
            }
        }
        return true;
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CWinFormsView2

public partial class CWinFormsView2
{
    /// <summary>
    /// FromHandlePermanent returns only a CWnd already in the permanent handle map and never a
    /// temporary wrapper. If the control's handle has no such CWnd, the result is null and no site
    /// is returned.
    /// </summary>
    public COleControlSite GetControlSite()
    {
        COleControlSite site = null;
        CWnd wnd = CWnd.FromHandlePermanent(GetControl().Handle);
        if (wnd != null)
        {
            site = wnd.m_pCtrlSite;
        }
        return site;
    }

    /// <summary>
    /// The object, in-place and active-object pointers are each released independently; a zero
    /// pointer is skipped. Each is wrapped with GetObjectForIUnknown and released with
    /// FinalReleaseComObject, which drops all references that wrapper holds. This happens before
    /// base.OnDestroy so the site is still reachable.
    /// </summary>
    protected override void OnDestroy()
    {
        COleControlSite site = GetControlSite();
        if (site != null)
        {
            if (site.m_pObject != IntPtr.Zero)
            {
                Marshal.FinalReleaseComObject(Marshal.GetObjectForIUnknown(site.m_pObject));
            }
            if (site.m_pInPlaceObject != IntPtr.Zero)
            {
                Marshal.FinalReleaseComObject(Marshal.GetObjectForIUnknown(site.m_pInPlaceObject));
            }
            if (site.m_pActiveObject != IntPtr.Zero)
            {
                Marshal.FinalReleaseComObject(Marshal.GetObjectForIUnknown(site.m_pActiveObject));
            }
        }
        base.OnDestroy();
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CWinFormsControlEx

public partial class CWinFormsControlEx<TControl> where TControl : Control
{
    /// <summary>
    /// Same release sequence as CWinFormsView2.OnDestroy, but the site comes from m_pSite rather
    /// than being looked up through the control's handle.
    /// </summary>
    protected override void OnDestroy()
    {
        COleControlSite site = m_pSite;
        if (site != null)
        {
            if (site.m_pObject != IntPtr.Zero)
            {
                Marshal.FinalReleaseComObject(Marshal.GetObjectForIUnknown(site.m_pObject));
            }
            if (site.m_pInPlaceObject != IntPtr.Zero)
            {
                Marshal.FinalReleaseComObject(Marshal.GetObjectForIUnknown(site.m_pInPlaceObject));
            }
            if (site.m_pActiveObject != IntPtr.Zero)
            {
                Marshal.FinalReleaseComObject(Marshal.GetObjectForIUnknown(site.m_pActiveObject));
            }
        }
        base.OnDestroy();
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CAffinityBackgroundView

public partial class CAffinityBackgroundView
{
    /// <summary>
    /// Factory used for dynamic creation when a document template needs a new view of this class.
    /// </summary>
    public static CObject CreateObject()
    {
        return new CAffinityBackgroundView();
    }

    /// <summary>
    /// Empty because the view has no dialog controls bound by data exchange.
    /// </summary>
    protected override void DoDataExchange(CDataExchange pDX)
    {
    }

    public AffinityBackgroundView GetBackgroundView()
    {
        // The cast throws if the hosted control is of a different type.
        return (AffinityBackgroundView)GetControl();
    }

    internal void OnControlClosed(object sender, EventArgs e)
    {
        // Posting queues WM_CLOSE instead of sending it. The parent frame therefore closes after
        // this event handler returns, not while the control is still raising its event.
        GetParent().PostMessage(WM_CLOSE, 0, 0);
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CBackgroundView

public partial class CBackgroundView
{
    public static CObject CreateObject()
    {
        return new CBackgroundView();
    }

    protected override void DoDataExchange(CDataExchange pDX)
    {
    }

    public MentorBackgroundView GetBackgroundView()
    {
        return (MentorBackgroundView)GetControl();
    }

    internal void OnControlClosed(object sender, EventArgs e)
    {
        GetParent().PostMessage(WM_CLOSE, 0, 0);
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CMentorFCBackgroundView

public partial class CMentorFCBackgroundView
{
    public static CObject CreateObject()
    {
        return new CMentorFCBackgroundView();
    }

    protected override void DoDataExchange(CDataExchange pDX)
    {
    }

    public MentorFCBackgroundView GetBackgroundView()
    {
        return (MentorFCBackgroundView)GetControl();
    }

    internal void OnControlClosed(object sender, EventArgs e)
    {
        GetParent().PostMessage(WM_CLOSE, 0, 0);
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CIOView

public partial class CIOView
{
    public static CObject CreateObject()
    {
        return new CIOView();
    }

    protected override void DoDataExchange(CDataExchange pDX)
    {
    }

    public CTIODisplayControl GetIODisplayControl()
    {
        return (CTIODisplayControl)GetControl();
    }

    internal void OnControlClosed(object sender, EventArgs e)
    {
        GetParent().PostMessage(WM_CLOSE, 0, 0);
    }

    protected int OnControlReady(uint wParam, int lParam)
    {
        // Records that the hosted control has signalled readiness. The message result is 0.
        m_bControlReady = true;
        return 0;
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CFaultsAndStatusView

public partial class CFaultsAndStatusView
{
    public static CObject CreateObject()
    {
        return new CFaultsAndStatusView();
    }

    protected override void DoDataExchange(CDataExchange pDX)
    {
    }

    public CtrlFaults GetFaultsControl()
    {
        return (CtrlFaults)GetControl();
    }

    protected override void OnDestroy()
    {
        CLibraApp app = CLibraApp.AppPtr();
        // Saves the small/large choice as 1 or 0 while the control still exists, before base
        // teardown destroys it.
        app.m_Config.SetItem(CConfig.T_ITEMS.FaultsLargeSize, GetFaultsControl().LargeSize ? 1u : 0u);
        base.OnDestroy();
    }

    /// <summary>
    /// A faults hint with a null pHint refreshes every faults view; a non-null pHint refreshes only
    /// the view whose document holds that drive. Status hints are ignored until the control is
    /// ready. m_bControlReady is tested before pHint is cast, so early hints never reach the cast.
    /// </summary>
    protected override void OnUpdate(CView pSender, int lHint, CObject pHint)
    {
        CBaseDocument doc = (CBaseDocument)GetDocument();
        if (lHint == Resource.HINT_FAULTS_CHANGED)
        {
            if (pHint == null || pHint == doc.GetDrive())
            {
                UpdateFaults(doc.GetDrive(), m_strTitle);
            }
        }
        else if (lHint == Resource.HINT_DRIVE_STATUS && m_bControlReady && ((CDriveStatusHint)pHint).m_pDrive == doc.GetDrive())
        {
            // A status of 1 puts the control online; any other value puts it offline. The fault
            // list is refreshed in both cases.
            if (((CDriveStatusHint)pHint).m_nStatus == 1)
            {
                GetFaultsControl().Online();
            }
            else
            {
                GetFaultsControl().Offline();
            }
            UpdateFaults(doc.GetDrive(), m_strTitle);
        }
    }

    /// <summary>
    /// The size change is persisted only when the view is destroyed, in OnDestroy.
    /// </summary>
    protected void OnViewSmall()
    {
        GetFaultsControl().LargeSize = false;
    }

    protected void OnViewLarge()
    {
        GetFaultsControl().LargeSize = true;
    }

    protected int OnControlReady(uint wParam, int lParam)
    {
        m_bControlReady = true;
        return 0;
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CIndexerSequenceView

public partial class CIndexerSequenceView
{
    public static CObject CreateObject()
    {
        return new CIndexerSequenceView();
    }

    protected override void DoDataExchange(CDataExchange pDX)
    {
    }

    public CTSequenceEditorControl GetEditor()
    {
        return (CTSequenceEditorControl)GetControl();
    }

    /// <summary>
    /// Focus is forwarded to the editor control; the base handler is not called.
    /// </summary>
    protected override void OnSetFocus(CWnd pOldWnd)
    {
        GetEditor().GotFocus();
    }

    internal void OnControlClosed(object sender, EventArgs e)
    {
        GetParent().PostMessage(WM_CLOSE, 0, 0);
    }

    protected void OnEditCut()
    {
        GetEditor().Cut();
    }

    protected void OnEditCopy()
    {
        GetEditor().Copy();
    }

    protected void OnEditPaste()
    {
        GetEditor().Paste();
    }

    protected void OnEditUndo()
    {
        GetEditor().Undo();
    }

    protected void OnEditRedo()
    {
        GetEditor().Redo();
    }

    protected void OnFileSave()
    {
        SaveSequence(T_SAVE_OPTION.SAVE_TO_FILE, T_SAVE_OPTION_ASK_TO_ENABLE.DONT_ASK);
    }

    /// <summary>
    /// The sequence is saved to a temporary target first (asking whether to enable), so the print
    /// reflects unsaved edits without writing the sequence file.
    /// </summary>
    protected void OnFilePrint()
    {
        SaveSequence(T_SAVE_OPTION.SAVE_TEMPORARY, T_SAVE_OPTION_ASK_TO_ENABLE.ASK);
        m_Compiler.Print();
    }

    protected void OnZoomOut()
    {
        GetEditor().ZoomOut();
    }

    protected void OnZoomIn()
    {
        GetEditor().ZoomIn();
    }

    /// <summary>
    /// The width is increased by one; if reading it back shows no change, the editor rejected the
    /// value and the width wraps to 0. For example, if the editor caps it at 2 and the width is 2,
    /// setting 3 reads back 2, so it is reset to 0; from 0 the next toggle gives 1.
    /// </summary>
    protected void OnToggleExtraWidth()
    {
        CTSequenceEditorControl editor = GetEditor();
        int width = editor.ExtraWidth;
        editor.ExtraWidth = width + 1;
        if (editor.ExtraWidth == width)
        {
            editor.ExtraWidth = 0;
        }
    }

    protected void OnSaveAndCompile()
    {
        // The save comes before the compile so the compiler works on the file just written.
        SaveSequence(T_SAVE_OPTION.SAVE_TO_FILE, T_SAVE_OPTION_ASK_TO_ENABLE.DONT_ASK);
        CompileSequence(true);
    }

    protected void OnEditAliases()
    {
        GetEditor().EditAliases();
    }

    /// <summary>
    /// wParam 0 only checks validity and compiles nothing. Any other value runs a full compile.
    /// Either way the return value is 1 for success (valid, or zero compile errors) and 0
    /// otherwise. lParam is ignored.
    /// </summary>
    protected int OnCompileRequest(uint wParam, int lParam)
    {
        if (wParam == 0)
        {
            return IsSequenceValid(0) ? 1 : 0;
        }
        CompileSequence(false);
        return m_nCompileErrors == 0 ? 1 : 0;
    }

    protected int OnShowJogs(uint wParam, int lParam)
    {
        // wParam carries the jog or switch number and is cast to int. These handlers always return
        // 1.
        GetEditor().ShowJogs((int)wParam);
        return 1;
    }

    protected int OnShowPositionLimits(uint wParam, int lParam)
    {
        GetEditor().ShowPositionLimitSwitches((int)wParam);
        return 1;
    }

    /// <summary>
    /// CDlgIOUsedPanel.OnDriveChanged reads these settings to configure its IO control.
    /// </summary>
    public CIndexerSettings GetSettings()
    {
        return GetEditor().Settings;
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CDlgIndexerControlPanel

public partial class CDlgIndexerControlPanel
{
    protected override void DoDataExchange(CDataExchange pDX)
    {
    }

    public override int OnInitDialog()
    {
        // The base call runs first so the dialog's controls exist before SetDrive uses them.
        base.OnInitDialog();
        m_bInitialized = true;
        CLibraApp app = CLibraApp.AppPtr();
        CDrive drive = app.GetProject().GetDrive();
        // The project's drive is used when it has one; otherwise the application's drive is used.
        // The status message is posted only in the project branch and only if SetDrive left
        // m_pDrive non-null.
        if (drive == null)
        {
            SetDrive(app.GetDrive(), false);
        }
        else
        {
            SetDrive(drive, false);
            if (m_pDrive != null)
            {
                PostMessage(Resource.WM_DRIVE_STATUS, 1, CDrive.ToLParam(m_pDrive));
            }
        }
        // Returning nonzero lets the system place focus on the first control.
        return 1;
    }

    protected override int OnEraseBkgnd(CDC pDC)
    {
        // Default erasing happens only while the hosted control window exists and is visible.
        // Otherwise 1 reports the background as erased without painting it.
        if (m_ControlHost.m_hWnd != IntPtr.Zero && m_ControlHost.IsWindowVisible())
        {
            return Default();
        }
        return 1;
    }

    public void GoOffline()
    {
        if (m_OnlineOperation.IsOnline)
        {
            m_OnlineOperation.GoOffline();
        }
    }

    /// <summary>
    /// The empty overrides stop Enter and Esc from ending this embedded panel as a dialog. OnCancel
    /// below does the same.
    /// </summary>
    protected override void OnOK()
    {
    }

    protected override void OnCancel()
    {
    }

    /// <summary>
    /// lParam carries an encoded drive. Only updates for the panel's current drive refresh it; all
    /// others are ignored.
    /// </summary>
    protected int OnDriveUpdated(uint wParam, int lParam)
    {
        if (lParam == CDrive.ToLParam(m_pDrive))
        {
            RefreshPanel();
        }
        return 1;
    }

    protected void OnRefreshDrive()
    {
        // true tells SetDrive to refresh, unlike the false passed at init. A status of 1 is then
        // posted so it is handled after this command returns.
        SetDrive(m_pDrive, true);
        PostMessage(Resource.WM_DRIVE_STATUS, 1, CDrive.ToLParam(m_pDrive));
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CDlgIOUsedPanel

public partial class CDlgIOUsedPanel
{
    protected override void DoDataExchange(CDataExchange pDX)
    {
    }

    protected override int OnEraseBkgnd(CDC pDC)
    {
        // This is the reverse of the indexer panel: default erasing happens only while the IO
        // control is hidden, and 1 is returned while it is visible.
        if (!m_IOUsedControl.Visible)
        {
            return Default();
        }
        return 1;
    }

    public void GoOffline()
    {
        m_IOUsedControl.GoOffline();
    }

    protected override void OnOK()
    {
    }

    protected override void OnCancel()
    {
    }

    protected int OnUpdateIO(uint wParam, int lParam)
    {
        return UpdateIO(wParam, lParam);
    }

    protected int OnRefreshIO(uint wParam, int lParam)
    {
        // Zeros for both parameters refresh through the same path used for IO update messages.
        return UpdateIO(0, 0);
    }

    /// <summary>
    /// A new compiler is built for the current drive to read its IO identities. Settings are copied
    /// only when a sequence view is attached; otherwise the control keeps its previous settings.
    /// The panel refreshes inside the using block, before the compiler is disposed.
    /// </summary>
    protected int OnDriveChanged(uint wParam, int lParam)
    {
        if (lParam == CDrive.ToLParam(m_pDrive))
        {
            using (CIndexerDiagramCompilerM compiler = new CIndexerDiagramCompilerM(m_pDrive))
            {
                m_IOUsedControl.IOIdentities = compiler.IOIdentities;
                if (m_pSequenceView != null)
                {
                    m_IOUsedControl.Settings = m_pSequenceView.GetSettings();
                }
                RefreshPanel();
            }
        }
        return 1;
    }
}
