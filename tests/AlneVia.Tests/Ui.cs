using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program, started once on a UI thread of its own with copies of the sample drive files; tests run
/// their steps on that thread.
/// </summary>
internal static class Ui
{
    private static readonly object s_Lock = new object();
    private static CLibraApp s_App;
    private static string s_DriveFolder;

    public static CLibraApp App
    {
        get { Start(); return s_App; }
    }

    public static string DriveFolder
    {
        get { Start(); return s_DriveFolder; }
    }

    /// <summary>
    /// Started here, not in a static constructor: under Mono the UI thread can block on a type that is
    /// still being initialised while the constructor waits for it.
    /// </summary>
    private static void Start()
    {
        lock (s_Lock)
        {
            if (s_App != null)
            {
                return;
            }
            string folder = Path.Combine(Path.GetTempPath(), "AlneVia.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string samples = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "AlneVia", "drives");
            foreach (string file in Directory.GetFiles(samples))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            string[] drives = new[] { "winder.drv", "supplyfan.drv", "fieldsupply.drv" }.Select(d => Path.Combine(folder, d)).ToArray();
            CLibraApp app = null;
            Exception failure = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(delegate()
            {
                try
                {
                    ManagedSupport.InitializeTextRendering();
                    app = new CLibraApp();
                    app.InitInstance(drives);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                ready.Set();
                if (failure == null)
                {
                    app.Run();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!ready.WaitOne(TimeSpan.FromMinutes(2)) || failure != null)
            {
                throw new InvalidOperationException("The program did not start.", failure);
            }
            s_DriveFolder = folder;
            s_App = app;
        }
    }

    public static CMainFrame Frame
    {
        get { return (CMainFrame)App.m_pMainWnd; }
    }

    /// <summary>Runs the step on the UI thread, then lets the messages it posted be handled.</summary>
    public static T Run<T>(Func<T> step)
    {
        T result = (T)Frame.m_pWindow.Invoke(step);
        Frame.m_pWindow.Invoke(new MethodInvoker(delegate { }));
        return result;
    }

    public static void Run(Action step)
    {
        Run(delegate { step(); return 0; });
    }

    /// <summary>A menu command, routed by the main frame.</summary>
    public static int Command(uint nID)
    {
        return Run(() => Frame.SendMessage(CWnd.WM_COMMAND, nID, 0));
    }

    public static CDrive Drive(int number)
    {
        return App.GetProject().m_Drives[number - 1];
    }

    /// <summary>The first view of the template's document for the drive.</summary>
    public static T View<T>(int nIDResource, CDrive drive) where T : CView
    {
        return App.GetDocTemplate(nIDResource).m_docList.Where(d => ((CBaseDocument)d).GetDrive() == drive).Select(d => (T)d.m_viewList[0]).LastOrDefault();
    }

    public static Control Find(Control parent, string name)
    {
        return parent.Controls.Find(name, true)[0];
    }

    public static ToolStripItem Item(Control parent, string toolStrip, string item)
    {
        return ((ToolStrip)Find(parent, toolStrip)).Items[item];
    }

    /// <summary>Answers the next modal dialog or message box on the UI thread; call it on that thread.
    /// The answer is given again on each tick until that dialog has closed.</summary>
    public static void Answer(DialogResult result, Action<Form> read = null)
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        Form dialog = null;
        timer.Tick += delegate
        {
            if (dialog == null)
            {
                dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog != null && read != null)
                {
                    read(dialog);
                }
            }
            if (dialog != null && dialog.Visible)
            {
                dialog.DialogResult = result;
            }
            else if (dialog != null)
            {
                timer.Dispose();
            }
        };
        timer.Start();
    }

    /// <summary>What the step wrote to standard output.</summary>
    public static string Output(Action step)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Run(step);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
