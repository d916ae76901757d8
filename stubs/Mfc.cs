// Stand-in for the MFC framework (CWnd, CView, CDialog, CWinApp, doc templates, CWinFormsView), which no
// package serves for managed code. A small one over Windows Forms: every window is a WinForms control,
// messages are queued on the UI thread and handled by the virtual WindowProc (the message map), commands by
// OnCmdMsg. Only the members that the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

public class CObject
{
}

public class CRuntimeClass
{
    private readonly Func<CObject> m_pfnCreateObject;

    public CRuntimeClass(Func<CObject> pfnCreateObject)
    {
        m_pfnCreateObject = pfnCreateObject;
    }

    public CObject CreateObject()
    {
        return m_pfnCreateObject();
    }
}

public class CCmdTarget : CObject
{
    /// <summary>Handles the command nID; false when it is not handled here.</summary>
    protected internal virtual bool OnCmdMsg(uint nID)
    {
        // Always false in this stub, whereas MFC's CCmdTarget::OnCmdMsg looks nID up in the
        // class's message map and calls the handler found there.
        return false;
    }
}

public class CDC
{
    public readonly Graphics m_pGraphics;

    public CDC(Graphics graphics)
    {
        m_pGraphics = graphics;
    }
}

public class CDataExchange
{
}

/// <summary>No COM here, so no window ever has a control site.</summary>
public class COleControlSite
{
    public IntPtr m_pObject;
    public IntPtr m_pInPlaceObject;
    public IntPtr m_pActiveObject;
}

///////////////////////////////////////////////////////////////////////////////
// class CWnd

public class CWnd : CCmdTarget
{
    public const uint WM_CLOSE = 0x0010;
    public const uint WM_COMMAND = 0x0111;
    public const uint IDOK = 1;
    public const uint IDCANCEL = 2;
    public const int SW_HIDE = 0;
    public const int SW_SHOW = 5;

    private static readonly Dictionary<Control, CWnd> s_permanentMap = new Dictionary<Control, CWnd>();

    /// <summary>The window behind this object, a WinForms control.</summary>
    public Control m_pWindow;
    public CWnd m_pParentWnd;
    public COleControlSite m_pCtrlSite;
    private CDC m_pEraseDC;

    public IntPtr m_hWnd
    {
        get { return m_pWindow != null && m_pWindow.IsHandleCreated && !m_pWindow.IsDisposed ? m_pWindow.Handle : IntPtr.Zero; }
    }

    public static CWnd FromHandlePermanent(IntPtr hWnd)
    {
        Control window = Control.FromHandle(hWnd);
        CWnd wnd;
        return window != null && s_permanentMap.TryGetValue(window, out wnd) ? wnd : null;
    }

    public void Attach(Control window)
    {
        m_pWindow = window;
        s_permanentMap[window] = this;
        Form form = window as Form;
        if (form != null)
        {
            // Under Mono an MDI child is disposed before FormClosed, so the windows are destroyed as
            // the form closes.
            form.FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                if (!e.Cancel)
                {
                    SendDestroy(form);
                }
            };
        }
    }

    public CWnd GetParent()
    {
        return m_pParentWnd;
    }

    public void SetWindowText(string text)
    {
        m_pWindow.Text = text;
    }

    public bool IsWindowVisible()
    {
        return m_pWindow != null && m_pWindow.Visible;
    }

    public void ShowWindow(int nCmdShow)
    {
        m_pWindow.Visible = nCmdShow != SW_HIDE;
    }

    public bool PostMessage(uint message, uint wParam, int lParam)
    {
        if (m_pWindow == null || m_pWindow.IsDisposed)
        {
            return false;
        }
        // Reading Handle creates the window, which BeginInvoke needs.
        if (m_pWindow.Handle == IntPtr.Zero)
        {
            return false;
        }
        m_pWindow.BeginInvoke(new MethodInvoker(delegate
        {
            if (!m_pWindow.IsDisposed)
            {
                WindowProc(message, wParam, lParam);
            }
        }));
        return true;
    }

    public int SendMessage(uint message, uint wParam, int lParam)
    {
        return WindowProc(message, wParam, lParam);
    }

    /// <summary>The message map: derived windows handle their own messages, then call this.</summary>
    protected internal virtual int WindowProc(uint message, uint wParam, int lParam)
    {
        if (message == WM_CLOSE)
        {
            DestroyWindow();
        }
        else if (message == WM_COMMAND)
        {
            return OnCmdMsg(wParam) ? 1 : 0;
        }
        return 0;
    }

    /// <summary>Default processing of the message being handled.</summary>
    public int Default()
    {
        // MFC's Default passes the current message to DefWindowProc; this stub only clears the
        // background to BackColor during an OnEraseBkgnd call, returning 1, and otherwise does
        // nothing and returns 0.
        if (m_pEraseDC != null)
        {
            m_pEraseDC.m_pGraphics.Clear(m_pWindow.BackColor);
            return 1;
        }
        return 0;
    }

    internal int EraseBkgnd(Graphics graphics)
    {
        m_pEraseDC = new CDC(graphics);
        try
        {
            return OnEraseBkgnd(m_pEraseDC);
        }
        finally
        {
            m_pEraseDC = null;
        }
    }

    protected internal virtual int OnEraseBkgnd(CDC pDC)
    {
        return Default();
    }

    protected internal virtual void OnSetFocus(CWnd pOldWnd)
    {
    }

    protected virtual void DoDataExchange(CDataExchange pDX)
    {
    }

    /// <summary>Called as the window is destroyed, parents before children.</summary>
    protected internal virtual void OnDestroy()
    {
        s_permanentMap.Remove(m_pWindow);
    }

    public void DestroyWindow()
    {
        if (m_pWindow == null || m_pWindow.IsDisposed)
        {
            return;
        }
        if (m_pWindow is Form)
        {
            ((Form)m_pWindow).Close();
        }
        else
        {
            SendDestroy(m_pWindow);
            m_pWindow.Dispose();
        }
    }

    private static void SendDestroy(Control window)
    {
        CWnd wnd;
        if (s_permanentMap.TryGetValue(window, out wnd))
        {
            wnd.OnDestroy();
        }
        Control[] children = new Control[window.Controls.Count];
        window.Controls.CopyTo(children, 0);
        foreach (Control child in children)
        {
            SendDestroy(child);
        }
    }
}

/// <summary>The form behind frames and dialogs: erasing goes through OnEraseBkgnd, and in a dialog
/// Enter and Escape become IDOK and IDCANCEL.</summary>
internal sealed class CFormWindow : Form
{
    private readonly CWnd m_pOwner;

    internal CFormWindow(CWnd owner)
    {
        m_pOwner = owner;
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        m_pOwner.EraseBkgnd(e.Graphics);
    }

    protected override bool ProcessDialogKey(Keys keyData)
    {
        if (m_pOwner is CDialog && (keyData == Keys.Enter || keyData == Keys.Escape))
        {
            m_pOwner.SendMessage(CWnd.WM_COMMAND, keyData == Keys.Enter ? CWnd.IDOK : CWnd.IDCANCEL, 0);
            return true;
        }
        return base.ProcessDialogKey(keyData);
    }
}

///////////////////////////////////////////////////////////////////////////////
// documents and views

public class CDocument : CCmdTarget
{
    public CMultiDocTemplate m_pDocTemplate;
    public readonly List<CView> m_viewList = new List<CView>();

    public void AddView(CView pView)
    {
        m_viewList.Add(pView);
        pView.m_pDocument = this;
    }

    public void RemoveView(CView pView)
    {
        m_viewList.Remove(pView);
        if (m_viewList.Count == 0 && m_pDocTemplate != null)
        {
            m_pDocTemplate.m_docList.Remove(this);
        }
    }

    public void UpdateAllViews(CView pSender, int lHint, CObject pHint)
    {
        foreach (CView view in m_viewList.ToArray())
        {
            if (view != pSender)
            {
                view.OnUpdate(pSender, lHint, pHint);
            }
        }
    }
}

public class CView : CWnd
{
    public CDocument m_pDocument;

    public CView()
    {
        Attach(new Panel());
    }

    public CDocument GetDocument()
    {
        return m_pDocument;
    }

    public virtual void OnInitialUpdate()
    {
        OnUpdate(null, 0, null);
    }

    /// <summary>
    /// Empty in this stub, whereas MFC's CView::OnUpdate invalidates the whole client area so the
    /// view repaints.
    /// </summary>
    protected internal virtual void OnUpdate(CView pSender, int lHint, CObject pHint)
    {
    }

    protected internal override void OnDestroy()
    {
        base.OnDestroy();
        if (m_pDocument != null)
        {
            m_pDocument.RemoveView(this);
        }
    }
}

public class CWinFormsView : CView
{
    private readonly Control m_pControl;

    public CWinFormsView(Type controlType)
    {
        m_pControl = (Control)Activator.CreateInstance(controlType);
        m_pWindow.Size = m_pControl.Size;
        m_pControl.Dock = DockStyle.Fill;
        m_pWindow.Controls.Add(m_pControl);
        OpenSplitButtonArrows(m_pControl);
    }

    public Control GetControl()
    {
        return m_pControl;
    }

    // Mono tests a split button's arrow against bounds whose top is 0, but in strip coordinates, so the arrow
    // of a split button below the strip's top row never opens its drop-down; open it here when Mono missed it.
    private static void OpenSplitButtonArrows(Control control)
    {
        ToolStrip strip = control as ToolStrip;
        if (strip != null)
        {
            strip.MouseDown += delegate(object sender, MouseEventArgs e)
            {
                ToolStripSplitButton button = strip.GetItemAt(e.Location) as ToolStripSplitButton;
                if (button != null && e.X >= button.DropDownButtonBounds.Left && !button.DropDownButtonBounds.Contains(e.Location))
                {
                    button.ShowDropDown();
                }
            };
        }
        foreach (Control child in control.Controls)
        {
            OpenSplitButtonArrows(child);
        }
    }
}

public class CWinFormsControl<TControl> : CWnd where TControl : Control
{
    public bool CreateManagedControl(Rectangle rect, CWnd pParent)
    {
        TControl control = (TControl)Activator.CreateInstance(typeof(TControl));
        control.Bounds = rect;
        Attach(control);
        m_pParentWnd = pParent;
        pParent.m_pWindow.Controls.Add(control);
        return true;
    }

    public TControl GetControl()
    {
        return (TControl)m_pWindow;
    }
}

///////////////////////////////////////////////////////////////////////////////
// frames

public class CFrameWnd : CWnd
{
    public CView m_pViewActive;

    public CFrameWnd()
    {
        Attach(new CFormWindow(this));
    }

    public CView GetActiveView()
    {
        return m_pViewActive;
    }
}

public class CMDIChildWnd : CFrameWnd
{
    /// <summary>
    /// Only activation is reported, through Form.Activated; unlike MFC, OnMDIActivate is never
    /// called with false when the frame loses activation.
    /// </summary>
    public CMDIChildWnd()
    {
        ((Form)m_pWindow).Activated += delegate { OnMDIActivate(true); };
    }

    /// <summary>Called when this frame becomes the active MDI child.</summary>
    protected internal virtual void OnMDIActivate(bool bActivate)
    {
        if (bActivate && m_pViewActive != null)
        {
            m_pViewActive.OnSetFocus(null);
        }
    }
}

public class CMDIFrameWnd : CFrameWnd
{
    private readonly MenuStrip m_Menu = new MenuStrip();

    public CMDIFrameWnd()
    {
        Form form = (Form)m_pWindow;
        form.IsMdiContainer = true;
        form.MainMenuStrip = m_Menu;
        form.Controls.Add(m_Menu);
        form.Size = new Size(1024, 768);
    }

    public void AppendMenu(string popup, uint nID, string text)
    {
        ToolStripMenuItem popupItem = null;
        foreach (ToolStripMenuItem item in m_Menu.Items)
        {
            if (item.Text == popup)
            {
                popupItem = item;
            }
        }
        if (popupItem == null)
        {
            popupItem = new ToolStripMenuItem(popup);
            m_Menu.Items.Add(popupItem);
        }
        popupItem.DropDownItems.Add(text, null, delegate { SendMessage(WM_COMMAND, nID, 0); });
    }

    public CMDIChildWnd MDIGetActive()
    {
        Form child = ((Form)m_pWindow).ActiveMdiChild;
        return child != null ? FromHandlePermanent(child.Handle) as CMDIChildWnd : null;
    }

    /// <summary>A command goes to the active view, its document, this frame, then the app.</summary>
    protected internal override int WindowProc(uint message, uint wParam, int lParam)
    {
        if (message != WM_COMMAND)
        {
            return base.WindowProc(message, wParam, lParam);
        }
        CMDIChildWnd child = MDIGetActive();
        CView view = child != null ? child.GetActiveView() : null;
        if (view != null && (view.OnCmdMsg(wParam) || view.GetDocument().OnCmdMsg(wParam)))
        {
            return 1;
        }
        return OnCmdMsg(wParam) || CWinApp.AfxGetApp().OnCmdMsg(wParam) ? 1 : 0;
    }
}

///////////////////////////////////////////////////////////////////////////////
// doc templates and the app

public class CMultiDocTemplate : CCmdTarget
{
    public readonly int m_nIDResource;
    public readonly List<CDocument> m_docList = new List<CDocument>();
    private readonly CRuntimeClass m_pDocClass;
    private readonly CRuntimeClass m_pFrameClass;
    private readonly CRuntimeClass m_pViewClass;

    public CMultiDocTemplate(int nIDResource, CRuntimeClass pDocClass, CRuntimeClass pFrameClass, CRuntimeClass pViewClass)
    {
        m_nIDResource = nIDResource;
        m_pDocClass = pDocClass;
        m_pFrameClass = pFrameClass;
        m_pViewClass = pViewClass;
    }

    public CDocument CreateNewDocument()
    {
        CDocument doc = (CDocument)m_pDocClass.CreateObject();
        doc.m_pDocTemplate = this;
        m_docList.Add(doc);
        return doc;
    }

    /// <summary>Creates the frame and its view, the view added to the document.</summary>
    public CFrameWnd CreateNewFrame(CDocument pDoc, CFrameWnd pOther)
    {
        CFrameWnd frame = (CFrameWnd)m_pFrameClass.CreateObject();
        CView view = (CView)m_pViewClass.CreateObject();
        CWnd mainWnd = CWinApp.AfxGetApp().m_pMainWnd;
        if (mainWnd != null)
        {
            ((Form)frame.m_pWindow).MdiParent = (Form)mainWnd.m_pWindow;
            frame.m_pParentWnd = mainWnd;
        }
        frame.m_pWindow.ClientSize = view.m_pWindow.Size;
        view.m_pWindow.Dock = DockStyle.Fill;
        frame.m_pWindow.Controls.Add(view.m_pWindow);
        view.m_pParentWnd = frame;
        frame.m_pViewActive = view;
        pDoc.AddView(view);
        return frame;
    }

    public void InitialUpdateFrame(CFrameWnd pFrame, CDocument pDoc)
    {
        // MFC's InitialUpdateFrame sends WM_INITIALUPDATE to every view in the frame and activates
        // it; this stub shows the frame and initialises only its active view.
        pFrame.ShowWindow(CWnd.SW_SHOW);
        pFrame.GetActiveView().OnInitialUpdate();
    }
}

public class CWinApp : CCmdTarget
{
    private static CWinApp s_pApp;
    public CWnd m_pMainWnd;
    public readonly List<CMultiDocTemplate> m_templateList = new List<CMultiDocTemplate>();

    public CWinApp()
    {
        s_pApp = this;
    }

    public static CWinApp AfxGetApp()
    {
        return s_pApp;
    }

    public void AddDocTemplate(CMultiDocTemplate pTemplate)
    {
        m_templateList.Add(pTemplate);
    }

    /// <summary>The message loop of the main window.</summary>
    public int Run()
    {
        // Always returns 0 once the main form closes, so Main's exit code is 0; MFC's Run returns
        // the value of ExitInstance instead.
        Application.Run((Form)m_pMainWnd.m_pWindow);
        return 0;
    }
}

///////////////////////////////////////////////////////////////////////////////
// class CDialog

public class CDialog : CWnd
{
    public readonly uint m_nIDTemplate;

    public CDialog(uint nIDTemplate, CWnd pParent)
    {
        m_nIDTemplate = nIDTemplate;
        m_pParentWnd = pParent;
        Attach(new CFormWindow(this));
    }

    /// <summary>Creates the modeless dialog, owned by its parent.</summary>
    public bool Create()
    {
        if (m_pParentWnd != null)
        {
            ((Form)m_pWindow).Owner = m_pParentWnd.m_pWindow.FindForm();
        }
        OnCreate();
        OnInitDialog();
        return true;
    }

    protected virtual void OnCreate()
    {
    }

    public virtual int OnInitDialog()
    {
        DoDataExchange(new CDataExchange());
        return 1;
    }

    protected virtual void OnOK()
    {
        // MFC's CDialog::OnOK first calls UpdateData(TRUE) and then ends the dialog with IDOK;
        // this stub skips the data exchange and simply destroys the window.
        DestroyWindow();
    }

    protected virtual void OnCancel()
    {
        DestroyWindow();
    }

    protected internal override bool OnCmdMsg(uint nID)
    {
        if (nID == IDOK)
        {
            OnOK();
            return true;
        }
        if (nID == IDCANCEL)
        {
            OnCancel();
            return true;
        }
        return base.OnCmdMsg(nID);
    }
}
