/*
 * Runs xUnit tests against the three background views (Mentor MP, Affinity and Mentor MP-FC), each
 * opened for one of the fixture drives with `Ui.View` and read back with `Ui.Find` and `Ui.Item`.
 * Every access to a view or its controls happens inside `Ui.Run`. Button tests first fetch the
 * item that way, then click it under `Ui.Output` and compare the captured host line. Tests that
 * change a drive property call `OnDrivePropertiesChanged` themselves to see the label change. They
 * then call the drive's `Refresh`, after which the label shows the original value again.
 */
using System.Windows.Forms;
using FenveZa.AlneVia.BackgroundView.Affinity;
using FenveZa.AlneVia.BackgroundView.MentorMP;
using FenveZa.AlneVia.BackgroundView.MentorMPFC;
using Xunit;

/// <summary>The library's three background views, as the program opens them on its drives.</summary>
public class BackgroundViewTests
{
    [Fact]
    public void MentorViewShowsTheDrive()
    {
        // Drive 1 is expected to show as a Mentor MP named Winder, with an option in slot 1 and
        // slot 3 labelled as empty.
        Ui.Run(delegate
        {
            MentorBackgroundView view = Ui.View<CBackgroundView>(Resource.IDR_BACKGROUND, Ui.Drive(1)).GetBackgroundView();
            Assert.Equal("Welcome to AlneVia", Ui.Find(view, "labelTitle").Text);
            Assert.Equal("Winder", Ui.Find(view, "lblDrive").Text);
            Assert.Equal("Slot 1: SM-I/O Plus", Ui.Find(view, "labelOption1").Text);
            Assert.Equal("Slot 3: Empty", Ui.Find(view, "labelOption3").Text);
            Assert.Equal("Model: MP25A4", Ui.Find(view, "labelDriveModel").Text);
            Assert.Equal("Drive type: Mentor MP", Ui.Find(view, "labelType").Text);
            // The block diagrams are reached through a split button's drop-down items, looked up
            // by item name rather than by position.
            ToolStripSplitButton diagrams = (ToolStripSplitButton)Ui.Item(view, "toolFaults", "btnBlockDiagram");
            Assert.Equal("Menu 12 - Threshold detectors", diagrams.DropDownItems["blockMenuItem12"].Text);
            Assert.False(Ui.Item(view, "toolStripConfigure", "btnParameterZero").Enabled);
            Assert.True(Ui.Item(view, "toolScope", "btnScope").Enabled);
            // The frame caption joins the drive type and drive name with " - ", read through the
            // native window wrapper of the view's parent.
            Assert.Equal("Mentor MP - Winder", Ui.View<CBackgroundView>(Resource.IDR_BACKGROUND, Ui.Drive(1)).GetParent().m_pWindow.Text);
        });
    }

    [Fact]
    public void AffinityViewShowsTheDrive()
    {
        Ui.Run(delegate
        {
            // Drive 2 is the Affinity fixture, and the title property holds only the drive type.
            AffinityBackgroundView view = Ui.View<CAffinityBackgroundView>(Resource.IDR_AFFINITYBACKGROUND, Ui.Drive(2)).GetBackgroundView();
            Assert.Equal("Supply fan", Ui.Find(view, "lblDrive").Text);
            Assert.Equal("Slot 1: SI-Ethernet", Ui.Find(view, "labelOption1").Text);
            Assert.Equal("Model: BA1201", Ui.Find(view, "labelDriveModel").Text);
            Assert.Equal("Drive type: Affinity", Ui.Find(view, "labelType").Text);
            Assert.Equal("Open loop", Ui.Find(view, "labelMode").Text);
            Assert.False(Ui.Item(view, "AffinityQSTool", "btnClock").Enabled);
            Assert.Equal("Affinity", view.Title);
        });
    }

    [Fact]
    public void AffinityViewShowsEveryOtherModeAsRfc()
    {
        Ui.Run(delegate
        {
            AffinityBackgroundView view = Ui.View<CAffinityBackgroundView>(Resource.IDR_AFFINITYBACKGROUND, Ui.Drive(2)).GetBackgroundView();
            // Passing false as the third argument stores the new mode without the view being told,
            // so the label only changes after `OnDrivePropertiesChanged` is called on the next
            // line.
            Ui.Drive(2).SetPropertyValue("Mode", "eRFC", false);
            view.OnDrivePropertiesChanged();
            Assert.Equal("RFC", Ui.Find(view, "labelMode").Text);
            // After `Refresh` the label returns to "Open loop" with no manual notification, so
            // `Refresh` is expected to reach the open view itself.
            Ui.Drive(2).Refresh();
            Assert.Equal("Open loop", Ui.Find(view, "labelMode").Text);
        });
    }

    [Fact]
    public void MentorFCViewShowsTheModeOfParameter77AndTheRegion()
    {
        Ui.Run(delegate
        {
            MentorFCBackgroundView view = Ui.View<CMentorFCBackgroundView>(Resource.IDR_MENTORFCBACKGROUND, Ui.Drive(3)).GetBackgroundView();
            Assert.Equal("Welcome to AlneVia", Ui.Find(view, "labelTitle").Text);
            Assert.Equal("Field supply", Ui.Find(view, "lblDrive").Text);
            Assert.Equal("Drive type: Mentor MP-FC", Ui.Find(view, "labelType").Text);
            Assert.Equal("Mentor MP mode", Ui.Find(view, "labelMode").Text);
            Assert.Equal("USA", Ui.Find(view, "labelRegion").Text);
            // With parameter 0.5.77 holding "5", the mode label is expected to read "Error".
            Ui.Drive(3).SetPropertyValue("Param.0.5.77", "5", false);
            view.OnDrivePropertiesChanged();
            Assert.Equal("Error", Ui.Find(view, "labelMode").Text);
            Ui.Drive(3).Refresh();
            Assert.Equal("Mentor MP mode", Ui.Find(view, "labelMode").Text);
        });
    }

    [Fact]
    public void MentorFCUploadConnectsForTheTransferOnlyWhenTheDriveAnswers()
    {
        CDrive drive = Ui.Drive(3);
        // Only fetching the item needs the UI thread here; the clicks below go through
        // `Ui.Output`, which captures what the click writes.
        ToolStripItem upload = Ui.Run(() => Ui.Item(Ui.View<CMentorFCBackgroundView>(Resource.IDR_MENTORFCBACKGROUND, drive).GetBackgroundView(), "toolStripConfigure", "btnUpload"));
        // As loaded, drive 3 gives no output on upload; once it has a COM3 address the click
        // produces the transfer line, and the drive is still offline afterwards.
        Assert.Equal("", Ui.Output(upload.PerformClick));
        drive.SetPropertyValue("Address", "COM3", false);
        Assert.Equal("host: Upload from drive (Field supply)", Ui.Output(upload.PerformClick).Trim());
        Assert.False(drive.IsOnline);
        // `Refresh` puts back the drive's stored address so later tests see the original drive 3.
        Ui.Run(drive.Refresh);
    }

    [Fact]
    public void MentorCompareButtonComparesToDefaults()
    {
        ToolStripItem compare = Ui.Run(() => Ui.Item(Ui.View<CBackgroundView>(Resource.IDR_BACKGROUND, Ui.Drive(1)).GetBackgroundView(), "toolFaults", "btnCompareDefaults"));
        // `PerformButtonClick` fires the split button's own button part, not one of its drop-down
        // items.
        Assert.Equal("host: Compare to defaults (Winder)", Ui.Output(((ToolStripSplitButton)compare).PerformButtonClick).Trim());
    }

    [Fact]
    public void MentorWizardButtonAsksForMigration()
    {
        ToolStripItem wizard = Ui.Run(() => Ui.Item(Ui.View<CBackgroundView>(Resource.IDR_BACKGROUND, Ui.Drive(1)).GetBackgroundView(), "toolStripConfigure", "btnWizard"));
        // The wizard button both reports a migration run and leaves `MentorQS.DoMigration` set to
        // "True" on the drive. The Configure split button's main part then starts the plain
        // wizard.
        Assert.Equal("host: Quick set-up wizard, migration (Winder)", Ui.Output(wizard.PerformClick).Trim());
        Assert.Equal("True", Ui.Drive(1).GetPropertyValue("MentorQS.DoMigration"));
        ToolStripItem configure = Ui.Run(() => Ui.Item(Ui.View<CBackgroundView>(Resource.IDR_BACKGROUND, Ui.Drive(1)).GetBackgroundView(), "toolStripConfigure", "btnConfigure"));
        Assert.Equal("host: Quick set-up wizard (Winder)", Ui.Output(((ToolStripSplitButton)configure).PerformButtonClick).Trim());
    }
}
