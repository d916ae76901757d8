/*
 * Connects each drive document to a WinForms control shown in an MDI child frame. CBaseDocument
 * carries the drive, and CWinFormsView2 reaches it through its document, so every derived view can
 * title its frame after the drive in OnInitialUpdate and react to drive hints in OnUpdate. The
 * three background views pass the app object and drive to an ICTSoftView control and relay status
 * and property hints to it. The faults and I/O views fill their controls from the drive and post
 * WM_CONTROL_READY to themselves, so the ready handling runs after initial update returns. The
 * sequence view loads the drive's sequence file into the editor, owns a compiler for it, keeps the
 * last error count and registers with the I/O used panel while open.
 */
using System;
using System.Windows.Forms;
using CTSoftInterop;
using CTSequencerDiagramControls;
using FenveZa.AlneVia.BackgroundView.Affinity;
using FenveZa.AlneVia.BackgroundView.MentorMP;
using FenveZa.AlneVia.BackgroundView.MentorMPFC;
using FenveZa.AlneVia.IOControl;

/// <summary>
/// SaveSequence turns SAVE_TEMPORARY into true and SAVE_TO_FILE into false for the compiler's Save.
/// </summary>
public enum T_SAVE_OPTION
{
    SAVE_TO_FILE,
    SAVE_TEMPORARY
}

/// <summary>
/// With DONT_ASK, SaveSequence saves without looking at the indexer context's read-only state at
/// all.
/// </summary>
public enum T_SAVE_OPTION_ASK_TO_ENABLE
{
    DONT_ASK,
    ASK
}

///////////////////////////////////////////////////////////////////////////////
// class CBaseDocument

public partial class CBaseDocument : CDocument
{
    /// <summary>
    /// The doc templates call this factory through CRuntimeClass.CreateObject to make a new
    /// document; each subclass hides it with its own so the template builds the right type.
    /// </summary>
    public static readonly CRuntimeClass ThisClass = new CRuntimeClass(CreateObject);
    /// <summary>
    /// Every view dereferences it in OnInitialUpdate, so it must be assigned before the template's
    /// InitialUpdateFrame runs.
    /// </summary>
    public CDrive m_pDrive;

    public static CObject CreateObject()
    {
        return new CBaseDocument();
    }

    public CDrive GetDrive()
    {
        return m_pDrive;
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CIndexerSequenceDoc

public partial class CIndexerSequenceDoc : CBaseDocument
{
    /// <summary>
    /// Declared new so that a template built with CIndexerSequenceDoc.ThisClass creates this
    /// subclass rather than a plain CBaseDocument.
    /// </summary>
    public static new readonly CRuntimeClass ThisClass = new CRuntimeClass(CreateObject);

    public static new CObject CreateObject()
    {
        return new CIndexerSequenceDoc();
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CChildFrame

public partial class CChildFrame : CMDIChildWnd
{
    public static readonly CRuntimeClass ThisClass = new CRuntimeClass(CreateObject);

    public static CObject CreateObject()
    {
        return new CChildFrame();
    }

    protected override void OnMDIActivate(bool bActivate)
    {
        // Selecting a drive's frame makes that drive the project's current drive.
        if (bActivate)
        {
            // Relies on the frame having an active view, as CreateNewFrame sets, and on that
            // view's document being a CBaseDocument.
            CLibraApp.AppPtr().GetProject().SetDrive(((CBaseDocument)GetActiveView().GetDocument()).GetDrive());
        }
        base.OnMDIActivate(bActivate);
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CWinFormsView2

public partial class CWinFormsView2 : CWinFormsView
{
    public CWinFormsView2(Type controlType)
        : base(controlType)
    {
    }

    public CDrive GetDrive()
    {
        // GetDocument stays null until the template adds the view to a document, and the cast
        // requires that document to be a CBaseDocument.
        return ((CBaseDocument)GetDocument()).GetDrive();
    }

    /// <summary>
    /// Hands the app and the view's drive to a background view, titles the frame after it, and closes
    /// the frame when the background view closes.
    /// </summary>
    protected void InitialiseBackgroundView(ICTSoftView view, EventHandler onControlClosed)
    {
        CDrive drive = GetDrive();
        // The online state is given once here; every later change arrives through
        // UpdateBackgroundView.
        view.Initialise(CLibraApp.AppPtr(), drive, drive.IsOnline);
        // A view titled Motor on a drive named D1 gives the frame the caption "Motor - D1".
        GetParent().SetWindowText(view.Title + " - " + drive.Name);
        // The handler is attached only after Initialise, so a CloseView raised during Initialise
        // does not reach it.
        view.CloseView += onControlClosed;
    }

    /// <summary>
    /// Status (1314) and property (1334) hints for the view's own drive.
    /// </summary>
    protected void UpdateBackgroundView(ICTSoftView view, int lHint, CObject pHint)
    {
        // The && order means pHint is cast only once lHint is HINT_DRIVE_STATUS, and the drive
        // test is by reference, so status hints for other drives are ignored.
        if (lHint == Resource.HINT_DRIVE_STATUS && ((CDriveStatusHint)pHint).m_pDrive == GetDrive())
        {
            // A status of 1 reports online; every other status value reports offline.
            view.OnlineStateChange(((CDriveStatusHint)pHint).m_nStatus == 1);
        }
        else if (lHint == Resource.HINT_DRIVE_PROPERTIES_CHANGED && pHint == GetDrive())
        {
            view.OnDrivePropertiesChanged();
        }
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CWinFormsControlEx

public partial class CWinFormsControlEx<TControl> : CWinFormsControl<TControl> where TControl : Control
{
    /// <summary>
    /// Its control's site: none here, with no COM.
    /// </summary>
    protected COleControlSite m_pSite
    {
        get { return m_pCtrlSite; }
    }
}

///////////////////////////////////////////////////////////////////////////////
// the background views

public partial class CBackgroundView : CWinFormsView2
{
    public static readonly CRuntimeClass ThisClass = new CRuntimeClass(CreateObject);

    /// <summary>
    /// The three background views differ only in the control type given to the base; their
    /// initialisation and hint handling both go through the shared helpers of CWinFormsView2.
    /// </summary>
    public CBackgroundView()
        : base(typeof(MentorBackgroundView))
    {
    }

    public override void OnInitialUpdate()
    {
        // The base call issues OnUpdate with hint 0, which UpdateBackgroundView ignores, so the
        // control is first touched by the Initialise that follows.
        base.OnInitialUpdate();
        InitialiseBackgroundView(GetBackgroundView(), OnControlClosed);
    }

    protected override void OnUpdate(CView pSender, int lHint, CObject pHint)
    {
        UpdateBackgroundView(GetBackgroundView(), lHint, pHint);
    }
}

public partial class CAffinityBackgroundView : CWinFormsView2
{
    public static readonly CRuntimeClass ThisClass = new CRuntimeClass(CreateObject);

    public CAffinityBackgroundView()
        : base(typeof(AffinityBackgroundView))
    {
    }

    public override void OnInitialUpdate()
    {
        base.OnInitialUpdate();
        InitialiseBackgroundView(GetBackgroundView(), OnControlClosed);
    }

    protected override void OnUpdate(CView pSender, int lHint, CObject pHint)
    {
        UpdateBackgroundView(GetBackgroundView(), lHint, pHint);
    }
}

public partial class CMentorFCBackgroundView : CWinFormsView2
{
    public static readonly CRuntimeClass ThisClass = new CRuntimeClass(CreateObject);

    public CMentorFCBackgroundView()
        : base(typeof(MentorFCBackgroundView))
    {
    }

    public override void OnInitialUpdate()
    {
        base.OnInitialUpdate();
        InitialiseBackgroundView(GetBackgroundView(), OnControlClosed);
    }

    protected override void OnUpdate(CView pSender, int lHint, CObject pHint)
    {
        UpdateBackgroundView(GetBackgroundView(), lHint, pHint);
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CFaultsAndStatusView

public partial class CFaultsAndStatusView : CWinFormsView2
{
    public static readonly CRuntimeClass ThisClass = new CRuntimeClass(CreateObject);
    private string m_strTitle;
    private bool m_bControlReady;

    public CFaultsAndStatusView()
        : base(typeof(CtrlFaults))
    {
    }

    public override void OnInitialUpdate()
    {
        base.OnInitialUpdate();
        CDrive drive = GetDrive();
        // Built once from the drive name, for example "Faults and status - D1", and used for both
        // the caption and the fault list.
        m_strTitle = "Faults and status - " + drive.Name;
        GetParent().SetWindowText(m_strTitle);
        // Only a stored value of exactly 1 selects the large layout; any other value leaves the
        // control small.
        GetFaultsControl().LargeSize = CLibraApp.AppPtr().m_Config.GetItem(CConfig.T_ITEMS.FaultsLargeSize) == 1;
        if (drive.IsOnline)
        {
            GetFaultsControl().Online();
        }
        UpdateFaults(drive, m_strTitle);
        // Posted rather than sent, so the message is queued and handled only after OnInitialUpdate
        // and the frame creation around it have returned.
        PostMessage(Resource.WM_CONTROL_READY, 0, 0);
    }

    /// <summary>
    /// Shows the drive's trip log under the title.
    /// </summary>
    public void UpdateFaults(CDrive drive, string title)
    {
        // Each call hands the control the drive's whole trip log again under the given title.
        GetFaultsControl().SetFaults(title, drive.GetTripLog());
    }

    /// <summary>
    /// Only WM_CONTROL_READY is taken here; every other message, WM_COMMAND included, goes to the
    /// base message map.
    /// </summary>
    protected override int WindowProc(uint message, uint wParam, int lParam)
    {
        if (message == Resource.WM_CONTROL_READY)
        {
            return OnControlReady(wParam, lParam);
        }
        return base.WindowProc(message, wParam, lParam);
    }

    /// <summary>
    /// Returning true for the two size commands stops the frame from routing them on to the
    /// document, the frame and the app.
    /// </summary>
    protected override bool OnCmdMsg(uint nID)
    {
        switch (nID)
        {
            case Resource.ID_VIEW_SMALL:
                OnViewSmall();
                return true;
            case Resource.ID_VIEW_LARGE:
                OnViewLarge();
                return true;
        }
        return base.OnCmdMsg(nID);
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CIOView

public partial class CIOView : CWinFormsView2
{
    public static readonly CRuntimeClass ThisClass = new CRuntimeClass(CreateObject);
    /// <summary>
    /// Gates status hints in OnUpdate, so hints that come in before WM_CONTROL_READY has been
    /// handled leave the display as it is.
    /// </summary>
    private bool m_bControlReady;

    public CIOView()
        : base(typeof(CTIODisplayControl))
    {
    }

    public override void OnInitialUpdate()
    {
        base.OnInitialUpdate();
        GetParent().SetWindowText("I/O - " + GetDrive().Name);
        // The online state at open decides whether the drive's states or all-zero values are shown
        // first.
        ShowStates(GetDrive().IsOnline);
        // Like the faults view, this posts the ready message so it is handled after the initial
        // update returns.
        PostMessage(Resource.WM_CONTROL_READY, 0, 0);
    }

    protected override void OnUpdate(CView pSender, int lHint, CObject pHint)
    {
        // Hints for other drives, and status hints before the control is ready, are dropped; the
        // && order means pHint is cast only for HINT_DRIVE_STATUS.
        if (lHint == Resource.HINT_DRIVE_STATUS && m_bControlReady && ((CDriveStatusHint)pHint).m_pDrive == GetDrive())
        {
            ShowStates(((CDriveStatusHint)pHint).m_nStatus == 1);
        }
    }

    /// <summary>
    /// The drive's I/O states while online, all off while offline.
    /// </summary>
    private void ShowStates(bool online)
    {
        CDrive drive = GetDrive();
        // While offline the drive is not queried at all; both values are simply 0.
        GetIODisplayControl().SetStates(online ? drive.GetInputs() : 0, online ? drive.GetOutputs() : 0);
    }

    protected override int WindowProc(uint message, uint wParam, int lParam)
    {
        if (message == Resource.WM_CONTROL_READY)
        {
            return OnControlReady(wParam, lParam);
        }
        return base.WindowProc(message, wParam, lParam);
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CIndexerSequenceView

public partial class CIndexerSequenceView : CWinFormsView2
{
    public static readonly CRuntimeClass ThisClass = new CRuntimeClass(CreateObject);
    /// <summary>
    /// Created in OnInitialUpdate and disposed in OnDestroy, so SaveSequence and CompileSequence
    /// work only while the view is open.
    /// </summary>
    private CIndexerDiagramCompilerM m_Compiler;
    /// <summary>-1 until the sequence is compiled.</summary>
    private int m_nCompileErrors = -1;

    public CIndexerSequenceView()
        : base(typeof(CTSequenceEditorControl))
    {
    }

    public override void OnInitialUpdate()
    {
        base.OnInitialUpdate();
        CDrive drive = GetDrive();
        GetParent().SetWindowText("Indexer sequence - " + drive.Name);
        GetEditor().LoadFile(drive.GetSequenceFilePath());
        m_Compiler = new CIndexerDiagramCompilerM(drive);
        m_Compiler.AttachToDiagramViewOrCreate();
        // This registers the view only when the app's I/O used panel is open and showing this same
        // drive.
        SetIOUsedPanelView(this);
    }

    protected override void OnDestroy()
    {
        // The view leaves the panel before the compiler is disposed and before the base call
        // detaches it from its document.
        SetIOUsedPanelView(null);
        m_Compiler.Dispose();
        base.OnDestroy();
    }

    /// <summary>
    /// Tells the I/O used panel of this view's drive that the view is open (or closed: null).
    /// </summary>
    private void SetIOUsedPanelView(CIndexerSequenceView view)
    {
        CDlgIOUsedPanel panel = CLibraApp.AppPtr().GetIOUsedPanel();
        // With no panel open, or a panel showing another drive by reference, nothing changes.
        if (panel != null && panel.m_pDrive == GetDrive())
        {
            panel.m_pSequenceView = view;
        }
    }

    /// <summary>
    /// Saves to the drive's sequence file, or temporarily. With ASK, a read-only indexer context is
    /// only saved once the user agrees to enable it.
    /// </summary>
    public bool SaveSequence(T_SAVE_OPTION option, T_SAVE_OPTION_ASK_TO_ENABLE ask)
    {
        CIndexerManager indexer = GetDrive().GetIndexerManager();
        if (ask == T_SAVE_OPTION_ASK_TO_ENABLE.ASK && indexer.GetContextReadOnly())
        {
            // Any answer other than Yes returns false without saving; Yes clears the read-only
            // state and then saves.
            if (MessageBox.Show("The indexer context is read-only. Enable it and save?", "AlneVia", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return false;
            }
            indexer.SetContextReadOnly(false);
        }
        m_Compiler.Save(option == T_SAVE_OPTION.SAVE_TEMPORARY);
        CDlgIOUsedPanel panel = CLibraApp.AppPtr().GetIOUsedPanel();
        // Every open panel is told, whatever drive it shows, with this drive packed into lParam;
        // the post is queued, so the panel refreshes after this save returns.
        if (panel != null)
        {
            panel.PostMessage(Resource.WM_DRIVE_CHANGED, 0, CDrive.ToLParam(GetDrive()));
        }
        return true;
    }

    public void CompileSequence(bool report)
    {
        // The count is stored even when nothing is reported, so IsSequenceValid always reflects
        // the latest compile.
        m_nCompileErrors = m_Compiler.Compile();
        if (report)
        {
            // Three errors, for example, show as "Compiled with 3 error(s)."
            MessageBox.Show(string.Format("Compiled with {0} error(s).", m_nCompileErrors), "AlneVia");
        }
    }

    /// <summary>
    /// Whether the last compile found no more than nAllowedErrors errors; false before any compile.
    /// </summary>
    public bool IsSequenceValid(int nAllowedErrors)
    {
        // With 2 errors, nAllowedErrors 2 passes and 1 fails; before any compile the count is -1,
        // so the first test fails for every allowance.
        return m_nCompileErrors >= 0 && m_nCompileErrors <= nAllowedErrors;
    }

    /// <summary>
    /// Compile, jog and position-limit requests arrive as window messages whose wParam and lParam
    /// go straight to their handlers; all others go to the base.
    /// </summary>
    protected override int WindowProc(uint message, uint wParam, int lParam)
    {
        switch (message)
        {
            case Resource.WM_COMPILE_REQUEST:
                return OnCompileRequest(wParam, lParam);
            case Resource.WM_SHOW_JOGS:
                return OnShowJogs(wParam, lParam);
            case Resource.WM_SHOW_POSITION_LIMITS:
                return OnShowPositionLimits(wParam, lParam);
        }
        return base.WindowProc(message, wParam, lParam);
    }

    /// <summary>
    /// Each handled ID breaks out to return true; only unmatched IDs reach the base, which returns
    /// false so the frame tries the document, then itself, then the app.
    /// </summary>
    protected override bool OnCmdMsg(uint nID)
    {
        switch (nID)
        {
            case Resource.ID_EDIT_CUT: OnEditCut(); break;
            case Resource.ID_EDIT_COPY: OnEditCopy(); break;
            case Resource.ID_EDIT_PASTE: OnEditPaste(); break;
            case Resource.ID_EDIT_UNDO: OnEditUndo(); break;
            case Resource.ID_EDIT_REDO: OnEditRedo(); break;
            case Resource.ID_EDIT_ALIASES: OnEditAliases(); break;
            case Resource.ID_FILE_SAVE: OnFileSave(); break;
            case Resource.ID_FILE_PRINT: OnFilePrint(); break;
            case Resource.ID_VIEW_ZOOMIN: OnZoomIn(); break;
            case Resource.ID_VIEW_ZOOMOUT: OnZoomOut(); break;
            case Resource.ID_VIEW_EXTRAWIDTH: OnToggleExtraWidth(); break;
            case Resource.ID_INDEXER_SAVEANDCOMPILE: OnSaveAndCompile(); break;
            default: return base.OnCmdMsg(nID);
        }
        return true;
    }
}
