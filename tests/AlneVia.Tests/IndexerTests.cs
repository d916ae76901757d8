/*
 * Runs xUnit tests for the indexer on drive 1's sequence file, covering the sequence view, the
 * feature dialogs, the control panel and the I/O used panel. Each test gets a fresh instance that
 * reads the file at construction. `Dispose` closes any open sequence view, writes the file back
 * and clears the read-only context, so every test starts from the same file. `OpenSequence` makes
 * drive 1 current and issues the sequence command. `NewPanel` destroys the previous panel held in
 * a frame field, issues the panel command and returns whatever that command left in the field.
 * Dialog and message-box replies are preset with `Ui.Answer` before the command that shows them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CTSequencerDiagramControls;
using Xunit;

/// <summary>The indexer: sequence view, feature dialogs, control panel and I/O used panel.</summary>
public class IndexerTests : IDisposable
{
    private static string SequenceFile
    {
        get { return Path.Combine(Ui.DriveFolder, "winder.drv.seq"); }
    }

    /// <summary>
    /// Read once per test instance, before any test code runs, so the restore in `Dispose` undoes
    /// that test's saves.
    /// </summary>
    private readonly string m_Original = File.ReadAllText(SequenceFile);

    public void Dispose()
    {
        // A null result means no sequence view is open, and then there is nothing to close.
        CIndexerSequenceView view = Ui.App.GetSequenceView(Ui.Drive(1));
        if (view != null)
        {
            Ui.Run(() => view.GetParent().SendMessage(CWnd.WM_CLOSE, 0, 0));
        }
        File.WriteAllText(SequenceFile, m_Original);
        // Several tests switch the context to read-only, and that state lives on the drive, not in
        // the file.
        Ui.Drive(1).GetIndexerManager().SetContextReadOnly(false);
    }

    /// <summary>Indexer → Sequence with the winder as the current drive.</summary>
    private static CIndexerSequenceView OpenSequence()
    {
        Ui.Run(() => Ui.App.GetProject().SetDrive(Ui.Drive(1)));
        Ui.Command(Resource.ID_INDEXER_SEQUENCE);
        return Ui.App.GetSequenceView(Ui.Drive(1));
    }

    private static T NewPanel<T>(ref CDialog panel, uint nID, CDrive current) where T : CDialog
    {
        // The field is taken by `ref` so that it can be read again after the command, which is
        // expected to store the new panel there. Destroying the old window first keeps the command
        // from reusing an existing panel.
        CDialog old = panel;
        if (old != null)
        {
            Ui.Run(old.DestroyWindow);
        }
        // `current` may be null, and the fallback test relies on that to check which drive the
        // panel picks.
        Ui.Run(() => Ui.App.GetProject().SetDrive(current));
        Ui.Command(nID);
        return (T)panel;
    }

    private static void Click(Control parent, string text)
    {
        // Only buttons one level below the parent's direct children are searched. `First` throws
        // if no button carries the text.
        Ui.Run(() => parent.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().First(b => b.Text == text).PerformClick());
    }

    /// <summary>The editor's text box.</summary>
    private static RichTextBox Text(CIndexerSequenceView view)
    {
        // The editor's first child is taken as its text box; the cast throws if it is some other
        // control.
        return (RichTextBox)view.GetEditor().Controls[0];
    }

    private static string[] Items(ListBox list)
    {
        return Ui.Run(() => list.Items.Cast<string>().ToArray());
    }

    [Fact]
    public void SequenceViewSavesAndPrintsTheDrivesSequence()
    {
        CIndexerSequenceView view = OpenSequence();
        Assert.StartsWith("HOME", Text(view).Text);
        Assert.Equal("Clamp closed", view.GetSettings().Aliases["IN 3"]);
        Ui.Run(() => Text(view).Text = "HOME\nOUT 4\nEND");
        Ui.Command(Resource.ID_FILE_SAVE);
        // Saving writes the editor text followed by an `[aliases]` section. Carriage returns are
        // stripped so the check does not depend on line-ending style.
        Assert.StartsWith("HOME\nOUT 4\nEND\n[aliases]\nIN 3=Clamp closed", File.ReadAllText(SequenceFile).Replace("\r", ""));
        string printed = Ui.Output(() => Ui.Frame.SendMessage(CWnd.WM_COMMAND, Resource.ID_FILE_PRINT, 0));
        // Printing outputs the sequence text alone, without the alias section that the save adds.
        Assert.Equal("HOME\nOUT 4\nEND", printed.Replace("\r", "").Trim());
    }

    [Fact]
    public void PrintSavesTemporarilyOnlyOnceAReadOnlyContextIsEnabled()
    {
        string temporary = Path.Combine(Path.GetTempPath(), "AlneVia-1.seq");
        // Deleting the file first makes sure the existence checks below only see a file written by
        // these prints.
        File.Delete(temporary);
        OpenSequence();
        CIndexerManager indexer = Ui.Drive(1).GetIndexerManager();
        indexer.SetContextReadOnly(true);
        // Answering No keeps the context read-only and writes no temporary file. Answering Yes
        // clears read-only and leaves the temporary file in place.
        Ui.Run(() => Ui.Answer(DialogResult.No));
        Ui.Command(Resource.ID_FILE_PRINT);
        Assert.True(indexer.GetContextReadOnly());
        Assert.False(File.Exists(temporary));
        Ui.Run(() => Ui.Answer(DialogResult.Yes));
        Ui.Command(Resource.ID_FILE_PRINT);
        Assert.False(indexer.GetContextReadOnly());
        Assert.True(File.Exists(temporary));
    }

    [Fact]
    public void CompileRequestAnswersTheLastCompileOrCompilesAgain()
    {
        CIndexerSequenceView view = OpenSequence();
        // The request is sent through `SendMessage`, and the view's return value is the compile
        // result.
        Func<uint, int> request = wParam => Ui.Run(() => view.SendMessage(Resource.WM_COMPILE_REQUEST, wParam, 0));
        Ui.Run(() => Text(view).Text = "HOME\nSPIN 3");
        // "HOME\nSPIN 3" has no END and is expected to answer 0 whether wParam is 0 or 1.
        Assert.Equal(0, request(0));
        Assert.Equal(0, request(1));
        Ui.Run(() => Text(view).Text = "HOME\nMOVE 20\nEND");
        Assert.Equal(0, request(0));
        // After valid text, wParam 0 still answers 0 because nothing has compiled yet. wParam 2
        // compiles and answers 1, and a following wParam 0 then returns that 1.
        Assert.Equal(1, request(2));
        Assert.Equal(1, request(0));
    }

    [Fact]
    public void SaveAndCompileSavesThenReportsTheErrors()
    {
        CIndexerSequenceView view = OpenSequence();
        Ui.Run(() => Text(view).Text = "HOME\nSPIN\nEND");
        bool reported = false;
        // The callback runs when the error box appears, so `reported` shows that errors were
        // reported.
        Ui.Run(() => Ui.Answer(DialogResult.OK, box => reported = true));
        Ui.Command(Resource.ID_INDEXER_SAVEANDCOMPILE);
        Assert.True(reported);
        // The file is saved even though the compile reports errors, and the last compile result
        // stays 0.
        Assert.StartsWith("HOME\nSPIN\nEND", File.ReadAllText(SequenceFile).Replace("\r", ""));
        Assert.Equal(0, Ui.Run(() => view.SendMessage(Resource.WM_COMPILE_REQUEST, 0, 0)));
    }

    [Fact]
    public void ExtraWidthGoesOneTwoThenWrapsToZero()
    {
        CIndexerSequenceView view = OpenSequence();
        List<int> widths = new List<int>();
        for (int i = 0; i < 4; i++)
        {
            Ui.Command(Resource.ID_VIEW_EXTRAWIDTH);
            widths.Add(view.GetEditor().ExtraWidth);
        }
        // Starting from a newly opened view, four presses give 1, 2, 0, 1: the width goes up by
        // one and wraps to 0 after 2.
        Assert.Equal(new[] { 1, 2, 0, 1 }, widths);
    }

    [Fact]
    public void ShowJogsMessageEditsTheOpenSequencesJog()
    {
        CIndexerSequenceView view = OpenSequence();
        Ui.Run(() => Ui.Answer(DialogResult.OK, dialog => dialog.Controls.OfType<NumericUpDown>().First().Value = 55));
        // wParam 2 selects jog 2. The message answers 1 after OK, and the value typed into the
        // first numeric box ends up in the settings.
        Assert.Equal(1, Ui.Run(() => view.SendMessage(Resource.WM_SHOW_JOGS, 2, 0)));
        Assert.Equal(55, view.GetSettings().Features["JOG 2"]);
    }

    [Fact]
    public void FeatureDialogsSaveOnOkAndLockTheContextAndSaveNothingOnCancel()
    {
        CIndexerManager indexer = Ui.Drive(1).GetIndexerManager();
        Ui.Run(() => Ui.App.GetProject().SetDrive(Ui.Drive(1)));
        Ui.Run(() => Ui.Answer(DialogResult.OK, dialog => dialog.Controls.OfType<NumericUpDown>().First().Value = 250));
        Ui.Command(Resource.ID_INDEXER_JOGS);
        Assert.Contains("JOG 1=250", File.ReadAllText(SequenceFile));
        // OK writes the jog straight to the sequence file and also switches the drive's indexer
        // context to read-only.
        Assert.True(indexer.GetContextReadOnly());

        Ui.Run(() => Ui.Answer(DialogResult.Cancel, dialog => dialog.Controls.OfType<NumericUpDown>().First().Value = 7));
        Ui.Command(Resource.ID_INDEXER_HOMINGCAM);
        Assert.DoesNotContain("HomingCam", File.ReadAllText(SequenceFile));

        // Only unidirectional corrections then tell all views that the drive's properties changed.
        Ui.Drive(1).SetPropertyValue("Name", "Winder 3", false);
        // Only unidirectional corrections is expected to notify the views, so the background view
        // picks up the name that was set without notification.
        Ui.Run(() => Ui.Answer(DialogResult.OK));
        Ui.Command(Resource.ID_INDEXER_UNIDIRCORRECTIONS);
        Assert.Contains("UnidirCorrections 0=0", File.ReadAllText(SequenceFile));
        Assert.Equal("Winder 3", Ui.Run(() => Ui.Find(Ui.View<CBackgroundView>(Resource.IDR_BACKGROUND, Ui.Drive(1)).GetBackgroundView(), "lblDrive").Text));
        // Restores the drive's stored name, undoing the "Winder 3" set above.
        Ui.Run(Ui.Drive(1).Refresh);
    }

    [Fact]
    public void ControlPanelTakesTheCurrentDriveOnlineAndOfflineAndStaysOpen()
    {
        CDlgIndexerControlPanel panel = NewPanel<CDlgIndexerControlPanel>(ref Ui.Frame.m_pIndexerControlPanel, Resource.ID_INDEXER_CONTROLPANEL, Ui.Drive(2));
        OnlineOperationControl control = panel.m_ControlHost.GetControl();
        Assert.Equal("Supply fan", control.DriveName.Text);
        Assert.Equal("Offline", control.State.Text);
        Click(control, "Go online");
        Assert.True(Ui.Drive(2).IsOnline);
        Assert.Equal("Online", control.State.Text);
        Click(control, "Go offline");
        Assert.False(Ui.Drive(2).IsOnline);
        Assert.Equal("Offline", control.State.Text);

        // Neither OK nor Cancel closes the modeless panel; only `DestroyWindow` does, and that
        // also clears the control host's handle.
        Ui.Run(() => panel.SendMessage(CWnd.WM_COMMAND, CWnd.IDOK, 0));
        Ui.Run(() => panel.SendMessage(CWnd.WM_COMMAND, CWnd.IDCANCEL, 0));
        Assert.True(Ui.Run(() => panel.IsWindowVisible()));
        Ui.Run(panel.DestroyWindow);
        Assert.Equal(IntPtr.Zero, panel.m_ControlHost.m_hWnd);
    }

    [Fact]
    public void ControlPanelFallsBackToTheAppsDriveAndRefreshesOnlyForItsOwnDrive()
    {
        // With a null current drive the panel falls back to the application's drive, which is the
        // Winder.
        CDlgIndexerControlPanel panel = NewPanel<CDlgIndexerControlPanel>(ref Ui.Frame.m_pIndexerControlPanel, Resource.ID_INDEXER_CONTROLPANEL, null);
        OnlineOperationControl control = panel.m_ControlHost.GetControl();
        Assert.Equal("Winder", control.DriveName.Text);
        Ui.Run(() => control.DriveName.Text = "");
        // The drive name is blanked first so that a refresh becomes visible. A status message for
        // drive 2 leaves it blank, while one for drive 1 fills it in again.
        Ui.Run(() => panel.SendMessage(Resource.WM_DRIVE_STATUS, 1, CDrive.ToLParam(Ui.Drive(2))));
        Assert.Equal("", control.DriveName.Text);
        Ui.Run(() => panel.SendMessage(Resource.WM_DRIVE_STATUS, 1, CDrive.ToLParam(Ui.Drive(1))));
        Assert.Equal("Winder", control.DriveName.Text);
    }

    [Fact]
    public void ControlPanelRefreshRereadsTheDriveFile()
    {
        string file = Ui.Drive(2).m_szConfigFilePath;
        string original = File.ReadAllText(file);
        CDlgIndexerControlPanel panel = NewPanel<CDlgIndexerControlPanel>(ref Ui.Frame.m_pIndexerControlPanel, Resource.ID_INDEXER_CONTROLPANEL, Ui.Drive(2));
        // The edit goes only to the file on disk, so the new name can appear only if Refresh
        // rereads it. Both the panel and the Affinity background view are expected to show it.
        File.WriteAllText(file, original.Replace("Name=Supply fan", "Name=Exhaust fan"));
        Click(panel.m_ControlHost.GetControl(), "Refresh");
        Assert.Equal("Exhaust fan", panel.m_ControlHost.GetControl().DriveName.Text);
        Assert.Equal("Exhaust fan", Ui.Run(() => Ui.Find(Ui.View<CAffinityBackgroundView>(Resource.IDR_AFFINITYBACKGROUND, Ui.Drive(2)).GetBackgroundView(), "lblDrive").Text));
        // Putting the file back and refreshing the drive returns drive 2 to its original name.
        File.WriteAllText(file, original);
        Ui.Run(Ui.Drive(2).Refresh);
    }

    [Fact]
    public void PanelsEraseTheirBackgroundOnlyWhileTheControlHostIsShownOrTheIOControlHidden()
    {
        CDlgIndexerControlPanel controlPanel = NewPanel<CDlgIndexerControlPanel>(ref Ui.Frame.m_pIndexerControlPanel, Resource.ID_INDEXER_CONTROLPANEL, Ui.Drive(1));
        CDlgIOUsedPanel ioUsedPanel = NewPanel<CDlgIOUsedPanel>(ref Ui.Frame.m_pIOUsedPanel, Resource.ID_INDEXER_IOUSED, Ui.Drive(1));
        // The bitmap is pre-filled with red before the form draws into it. The background counts
        // as erased only if the centre pixel then equals the form's `BackColor`, compared as ARGB.
        Func<CWnd, bool> erased = panel => Ui.Run(delegate
        {
            Form form = (Form)panel.m_pWindow;
            form.Location = Point.Empty;
            using (Bitmap bitmap = new Bitmap(form.Width, form.Height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.Red);
                }
                form.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                return bitmap.GetPixel(form.Width / 2, form.Height / 2).ToArgb() == form.BackColor.ToArgb();
            }
        });
        // The control panel erases while its host is shown, and the I/O used panel does not while
        // its list is visible. Hiding those controls reverses both results.
        Assert.True(erased(controlPanel));
        Assert.False(erased(ioUsedPanel));
        Ui.Run(() => controlPanel.m_ControlHost.ShowWindow(CWnd.SW_HIDE));
        Ui.Run(() => ioUsedPanel.m_IOUsedControl.Hide());
        Assert.False(erased(controlPanel));
        Assert.True(erased(ioUsedPanel));
        Ui.Run(ioUsedPanel.DestroyWindow);
    }

    [Fact]
    public void IOUsedPanelShowsTheSequencesIOWithAliasesAndLiveStates()
    {
        CIndexerSequenceView view = OpenSequence();
        CDlgIOUsedPanel panel = NewPanel<CDlgIOUsedPanel>(ref Ui.Frame.m_pIOUsedPanel, Resource.ID_INDEXER_IOUSED, Ui.Drive(1));
        ListBox list = panel.m_IOUsedControl;
        // Each entry reads "<I/O> <alias>: <state>", taking its I/O from the open sequence and its
        // alias from the sequence's settings.
        Assert.Equal(new[] { "IN 3 Clamp closed: off", "OUT 2 Cutter: off" }, Items(list));
        // Going online with `WaitConnect` is expected to turn both entries on. `WM_REFRESH_IO`
        // sets them back to off.
        Ui.Run(() => Ui.Drive(1).GoOnline(CTSoftInterop.OnlineBehaviour.WaitConnect));
        Assert.Equal(new[] { "IN 3 Clamp closed: on", "OUT 2 Cutter: on" }, Items(list));
        Ui.Run(() => panel.SendMessage(Resource.WM_REFRESH_IO, 0, 0));
        Assert.Equal(new[] { "IN 3 Clamp closed: off", "OUT 2 Cutter: off" }, Items(list));
        // With wParam 4 the test expects only IN 3 on and OUT 2 off. Going offline then turns
        // everything off.
        Ui.Run(() => panel.SendMessage(Resource.WM_UPDATE_IO, 4, 0));
        Assert.Equal(new[] { "IN 3 Clamp closed: on", "OUT 2 Cutter: off" }, Items(list));
        Ui.Run(Ui.Drive(1).GoOffline);
        Assert.Equal(new[] { "IN 3 Clamp closed: off", "OUT 2 Cutter: off" }, Items(list));

        // A saved sequence reaches the panel of its own drive only.
        Ui.Run(() => Text(view).Text = "IN 5\nEND");
        // A drive-changed message naming drive 2 leaves drive 1's list alone. A save then replaces
        // the list with the new sequence's I/O, and IN 5 has no alias, so none is shown.
        Ui.Run(() => panel.SendMessage(Resource.WM_DRIVE_CHANGED, 0, CDrive.ToLParam(Ui.Drive(2))));
        Assert.Equal(2, Items(list).Length);
        Ui.Command(Resource.ID_FILE_SAVE);
        Assert.Equal(new[] { "IN 5: off" }, Items(list));

        Ui.Run(() => panel.SendMessage(CWnd.WM_COMMAND, CWnd.IDOK, 0));
        Ui.Run(() => panel.SendMessage(CWnd.WM_COMMAND, CWnd.IDCANCEL, 0));
        Assert.True(Ui.Run(() => panel.IsWindowVisible()));
        // The panel keeps a link to the open sequence view and drops it to null when that view's
        // frame is closed.
        Assert.Same(view, panel.m_pSequenceView);
        Ui.Run(() => view.GetParent().SendMessage(CWnd.WM_CLOSE, 0, 0));
        Assert.Null(panel.m_pSequenceView);
        Ui.Run(panel.DestroyWindow);
    }
}
