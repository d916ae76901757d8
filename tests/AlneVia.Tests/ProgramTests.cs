/*
 * Integration tests for the program that Ui starts once on its own UI thread from copies of the
 * sample drive files. Each step runs on that thread through Ui.Run, which also lets posted
 * messages be handled before the assertions. Views are found by template resource ID and drive.
 * Every test shares the same program, its drives and its configuration, and test parallelization
 * is off. So tests undo what they change by going offline, calling Refresh, closing views or
 * restoring the culture. The missing-file test starts a separate process and leaves the shared
 * program alone.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CTSoftInterop;
using FenveZa.AlneVia.IOControl;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartOpensTheMainWindowWithEachDrivesBackgroundView()
    {
        // The form and menu are read inside Ui.Run because window properties belong to the UI
        // thread.
        Ui.Run(delegate
        {
            Form main = (Form)Ui.Frame.m_pWindow;
            Assert.Equal("AlneVia", main.Text);
            Assert.True(main.IsMdiContainer);
            Assert.Equal(new[] { "&File", "&Edit", "&View", "&Indexer", "&Help" }, main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
            // The template IDs are compared in registration order, so adding or reordering
            // templates breaks this assertion.
            Assert.Equal(new[] { 1183, 2013, 2026, 2025, 2024, 2027 }, Ui.App.m_templateList.Select(t => t.m_nIDResource));
            Assert.NotNull(Ui.View<CBackgroundView>(Resource.IDR_BACKGROUND, Ui.Drive(1)));
            Assert.NotNull(Ui.View<CAffinityBackgroundView>(Resource.IDR_AFFINITYBACKGROUND, Ui.Drive(2)));
            Assert.NotNull(Ui.View<CMentorFCBackgroundView>(Resource.IDR_MENTORFCBACKGROUND, Ui.Drive(3)));
            // After start the first drive is the current one.
            Assert.Same(Ui.Drive(1), Ui.App.GetDrive());
        });
    }

    [Fact]
    public void StartWithAMissingDriveFileSaysSoAndExits()
    {
        // A separate mono process gives a real exit code and standard error. The shared program is
        // never asked to open a missing file. The executable path is quoted so folders with spaces
        // still work.
        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlneVia.exe") + "\" nosuch.drv") { UseShellExecute = false, RedirectStandardError = true };
        using (Process process = Process.Start(start))
        {
            // Standard error is read to the end before WaitForExit, so a full pipe buffer cannot
            // block the child while the test waits.
            string error = process.StandardError.ReadToEnd();
            process.WaitForExit();
            Assert.Equal(1, process.ExitCode);
            Assert.Equal("Cannot open drive file: nosuch.drv", error.Trim());
        }
    }

    [Fact]
    public void SelectingADrivesFrameMakesItTheCurrentDrive()
    {
        // Drive 2's frame is activated first and drive 1's last. This leaves drive 1 current, as
        // it is right after start.
        foreach (CView view in new CView[] { Ui.View<CAffinityBackgroundView>(Resource.IDR_AFFINITYBACKGROUND, Ui.Drive(2)), Ui.View<CBackgroundView>(Resource.IDR_BACKGROUND, Ui.Drive(1)) })
        {
            // Activate is passed as the step. Run then handles the messages activation posts
            // before the current drive is compared.
            Ui.Run(((Form)view.GetParent().m_pWindow).Activate);
            Assert.Same(((CBaseDocument)view.GetDocument()).GetDrive(), Ui.App.GetProject().GetDrive());
        }
    }

    [Fact]
    public void SetUICultureTakesAKnownCodeAndLeavesTheCultureForAnUnknownOne()
    {
        CultureInfo before = Thread.CurrentThread.CurrentUICulture;
        // An unknown code such as "xx" leaves the culture as it was, while "de" resolves to de-DE.
        ManagedSupport.SetUICulture("xx");
        Assert.Equal(before, Thread.CurrentThread.CurrentUICulture);
        ManagedSupport.SetUICulture("de");
        Assert.Equal("de-DE", Thread.CurrentThread.CurrentUICulture.Name);
        // The culture is restored so later tests on this thread format text as before.
        Thread.CurrentThread.CurrentUICulture = before;
    }

    [Fact]
    public void ADriveIsItsNumberAsAnLParamAndNullIsZero()
    {
        // A drive's lParam is its number: null gives 0 and drive 3 gives 3.
        Assert.Equal(0, CDrive.ToLParam(null));
        Assert.Equal(3, CDrive.ToLParam(Ui.Drive(3)));
    }

    [Fact]
    public void ADriveWithNoAddressStaysOffline()
    {
        // Even when asked to wait for a connection, drive 3 is still offline once the step
        // returns.
        Ui.Run(() => Ui.Drive(3).GoOnline(OnlineBehaviour.WaitConnect));
        Assert.False(Ui.Drive(3).IsOnline);
    }
}

public class DriveViewTests
{
    /// <summary>
    /// Sends WM_CLOSE to the view's frame, the same path as closing the window by hand.
    /// </summary>
    private static void Close(CView view)
    {
        Ui.Run(() => view.GetParent().SendMessage(CWnd.WM_CLOSE, 0, 0));
    }

    [Fact]
    public void BackgroundViewButtonsOpenTheProgramsViewsOrTheHostsScreens()
    {
        ToolStripItem faults = Ui.Run(() => Ui.Item(Ui.View<CBackgroundView>(Resource.IDR_BACKGROUND, Ui.Drive(1)).GetBackgroundView(), "toolFaults", "btnFaults"));
        ToolStripItem status = Ui.Run(() => Ui.Item(Ui.View<CBackgroundView>(Resource.IDR_BACKGROUND, Ui.Drive(1)).GetBackgroundView(), "toolScope", "btnStatus"));
        Ui.Run(faults.PerformClick);
        CFaultsAndStatusView view = Ui.View<CFaultsAndStatusView>(Resource.IDR_FAULTSANDSTATUS, Ui.Drive(1));
        Assert.NotNull(view);
        Close(view);
        Assert.Null(Ui.View<CFaultsAndStatusView>(Resource.IDR_FAULTSANDSTATUS, Ui.Drive(1)));
        // The Status button only writes a host line to standard output, which Ui.Output captures.
        Assert.Equal("host: Status (Winder)", Ui.Output(status.PerformClick).Trim());
    }

    [Fact]
    public void BackgroundViewFollowsStatusAndPropertyHintsForItsOwnDrive()
    {
        CDrive drive = Ui.Drive(1);
        CBackgroundView view = Ui.View<CBackgroundView>(Resource.IDR_BACKGROUND, drive);
        // The button state is read fresh on each call, not kept from the first read.
        Func<bool> editable = () => Ui.Run(() => Ui.Item(view.GetBackgroundView(), "toolStripConfigure", "btnParameterZero").Enabled);
        // Bringing drive 2 online must not enable drive 1's parameter button, because the view
        // follows only its own drive.
        Ui.Run(() => Ui.Drive(2).GoOnline(OnlineBehaviour.WaitConnect));
        Assert.False(editable());
        Ui.Run(() => drive.GoOnline(OnlineBehaviour.WaitConnect));
        Assert.True(editable());
        Ui.Run(drive.GoOffline);
        Ui.Run(Ui.Drive(2).GoOffline);
        Assert.False(editable());

        drive.SetPropertyValue("Name", "Winder 2", false);
        // A properties hint for drive 2 leaves the label as "Winder" even though drive 1's name
        // has changed.
        Ui.Run(() => Ui.App.UpdateAllViews(null, Resource.HINT_DRIVE_PROPERTIES_CHANGED, Ui.Drive(2)));
        Assert.Equal("Winder", Ui.Run(() => Ui.Find(view.GetBackgroundView(), "lblDrive").Text));
        Ui.Run(() => Ui.App.UpdateAllViews(null, Resource.HINT_DRIVE_PROPERTIES_CHANGED, drive));
        Assert.Equal("Winder 2", Ui.Run(() => Ui.Find(view.GetBackgroundView(), "lblDrive").Text));
        // Refresh drops the changed name, so later tests see "Winder" again.
        Ui.Run(drive.Refresh);
    }

    [Fact]
    public void ClosingTheBackgroundControlClosesItsFrame()
    {
        // Start already opened one affinity document for drive 2, so this second one makes the
        // count 2.
        CFrameWnd frame = Ui.Run(() => Ui.App.OpenDriveView(Resource.IDR_AFFINITYBACKGROUND, Ui.Drive(2)));
        Assert.Equal(2, Ui.App.GetDocTemplate(Resource.IDR_AFFINITYBACKGROUND).m_docList.Count);
        Ui.Run(() => ((CAffinityBackgroundView)frame.GetActiveView()).OnControlClosed(null, EventArgs.Empty));
        Assert.True(frame.m_pWindow.IsDisposed);
        // Closing the control disposed its frame and removed its document, leaving only the one
        // from start.
        Assert.Single(Ui.App.GetDocTemplate(Resource.IDR_AFFINITYBACKGROUND).m_docList);
    }

    [Fact]
    public void FaultsViewShowsTheTripLogAndRefreshesForItsDriveOrAll()
    {
        CDrive drive = Ui.Drive(1);
        Ui.Run(drive.OpenFaultsLog);
        CFaultsAndStatusView view = Ui.View<CFaultsAndStatusView>(Resource.IDR_FAULTSANDSTATUS, drive);
        CtrlFaults faults = view.GetFaultsControl();
        Func<string[]> trips = () => Ui.Run(() => faults.m_Trips.Items.Cast<string>().ToArray());
        Assert.Equal("Faults and status - Winder", faults.m_Title.Text);
        Assert.Equal(new[] { "th Motor thermistor", "Oh1 Power stage over-temperature" }, trips());

        drive.SetPropertyValue("Trip.3", "OV Over-voltage", false);
        // A faults hint for drive 2 is ignored, while the null hint below refreshes every drive
        // and picks up the third trip.
        Ui.Run(() => Ui.App.UpdateAllViews(null, Resource.HINT_FAULTS_CHANGED, Ui.Drive(2)));
        Assert.Equal(2, trips().Length);
        Ui.Run(() => Ui.App.UpdateAllViews(null, Resource.HINT_FAULTS_CHANGED, null));
        Assert.Equal(3, trips().Length);

        Ui.Run(() => drive.GoOnline(OnlineBehaviour.WaitConnect));
        Assert.Equal("Online", faults.m_State.Text);
        Ui.Run(drive.GoOffline);
        Assert.Equal("Offline", faults.m_State.Text);
        Ui.Run(drive.Refresh);
        // Refresh drops the added trip, leaving 2 again.
        Assert.Equal(2, trips().Length);
        Close(view);
    }

    [Fact]
    public void FaultsViewSizeIsSavedOnCloseForTheNextFaultsView()
    {
        CDrive drive = Ui.Drive(2);
        Ui.Run(drive.OpenFaultsLog);
        Ui.Command(Resource.ID_VIEW_LARGE);
        Assert.True(Ui.View<CFaultsAndStatusView>(Resource.IDR_FAULTSANDSTATUS, drive).GetFaultsControl().LargeSize);
        Close(Ui.View<CFaultsAndStatusView>(Resource.IDR_FAULTSANDSTATUS, drive));
        // The large size is written to the configuration on close, as 1.
        Assert.Equal(1u, Ui.App.m_Config.GetItem(CConfig.T_ITEMS.FaultsLargeSize));

        Ui.Run(drive.OpenFaultsLog);
        Assert.True(Ui.View<CFaultsAndStatusView>(Resource.IDR_FAULTSANDSTATUS, drive).GetFaultsControl().LargeSize);
        Ui.Command(Resource.ID_VIEW_SMALL);
        Close(Ui.View<CFaultsAndStatusView>(Resource.IDR_FAULTSANDSTATUS, drive));
        // Setting it back to 0 makes later faults views open small.
        Assert.Equal(0u, Ui.App.m_Config.GetItem(CConfig.T_ITEMS.FaultsLargeSize));
    }

    [Fact]
    public void IOViewShowsTheStatesOnceReadyAndOnlineAndAllOffOffline()
    {
        CDrive drive = Ui.Drive(1);
        // Opening the view and sending the hint share one Run call. Run only handles posted
        // messages after the step returns, so the hint arrives before the view's ready message.
        CIOView view = Ui.Run(delegate
        {
            drive.OpenIOView();
            // Before its ready message is handled, the view leaves status hints alone.
            Ui.App.UpdateAllViews(null, Resource.HINT_DRIVE_STATUS, new CDriveStatusHint(drive, 1));
            return Ui.View<CIOView>(Resource.IDR_IOVIEW, drive);
        });
        Func<string> on = () => Ui.Run(() => string.Join(",", view.GetIODisplayControl().Items.Cast<string>().Where(s => s.EndsWith(": on"))));
        // All 16 entries are listed whatever the drive's state; only their on/off text changes.
        Assert.Equal(16, view.GetIODisplayControl().Items.Count);
        Assert.Equal("", on());
        Ui.Run(() => drive.GoOnline(OnlineBehaviour.WaitConnect));
        Assert.Equal("IN 1: on,IN 3: on,OUT 2: on", on());
        Ui.Run(drive.GoOffline);
        Assert.Equal("", on());
        Close(view);
    }

    [Fact]
    public void ClosingAViewRunsItsOnDestroyAndTheFrameworksOne()
    {
        // CWinFormsView2.OnDestroy with no control site, then CView's: the document is dropped.
        Ui.Run(Ui.Drive(3).OpenIOView);
        CIOView view = Ui.View<CIOView>(Resource.IDR_IOVIEW, Ui.Drive(3));
        Assert.Null(view.GetControlSite());
        // The handle is kept because the view is no longer mapped from it after the close.
        IntPtr handle = view.m_hWnd;
        Assert.Same(view, CWnd.FromHandlePermanent(handle));
        Close(view);
        Assert.Null(CWnd.FromHandlePermanent(handle));
        Assert.Null(Ui.View<CIOView>(Resource.IDR_IOVIEW, Ui.Drive(3)));
    }

    [Fact]
    public void ShowMemoryReportsTheManagedMemory()
    {
        bool shown = false;
        // The answer is set up on the UI thread before the command. Its timer ticks inside the
        // modal loop that the command's SendMessage enters, then closes the dialog with OK.
        Ui.Run(() => Ui.Answer(DialogResult.OK, dialog => shown = true));
        Ui.Command(Resource.ID_HELP_MEMORY);
        Assert.True(shown);
    }
}
