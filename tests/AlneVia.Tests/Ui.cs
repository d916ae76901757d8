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
    public static readonly CLibraApp App;
    public static readonly string DriveFolder = Path.Combine(Path.GetTempPath(), "AlneVia.Tests." + Guid.NewGuid().ToString("N"));

    static Ui()
    {
        Directory.CreateDirectory(DriveFolder);
        string samples = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "001_part", "drives");
        foreach (string file in Directory.GetFiles(samples))
        {
            File.Copy(file, Path.Combine(DriveFolder, Path.GetFileName(file)));
        }
        // Read here: the UI thread must not touch this class while its static constructor runs.
        string[] drives = new[] { "winder.drv", "supplyfan.drv", "fieldsupply.drv" }.Select(d => Path.Combine(DriveFolder, d)).ToArray();
        CLibraApp app = null;
        ManualResetEvent ready = new ManualResetEvent(false);
        Thread thread = new Thread(delegate()
        {
            ManagedSupport.InitializeTextRendering();
            app = new CLibraApp();
            app.InitInstance(drives);
            ready.Set();
            app.Run();
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
        ready.WaitOne();
        App = app;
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

    /// <summary>Answers the next modal dialog or message box on the UI thread; call it on that thread.</summary>
    public static void Answer(DialogResult result, Action<Form> read = null)
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += delegate
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (dialog != null)
            {
                timer.Stop();
                if (read != null) read(dialog);
                dialog.DialogResult = result;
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
