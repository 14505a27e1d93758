/*
 * Checks the main window's layout rules by calling its private event handlers on the window's
 * thread and reading back control state, VM fields and saved settings. All tests share one window,
 * so the width test restores its size and dock state, and the F4 test ends with both panes shown.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Pelranex.Tests
{
    /// <summary>
    /// The main window's layout: the menu bar, the side panes and the settings pane's rules.
    /// </summary>
    public class LayoutTests : ProgramTest
    {
        public LayoutTests(ProgramFixture program) : base(program) { }

        [Fact]
        public void TheMenuBarShowsOnlyWhileThePointerIsInTheTop20Pixels()
        {
            Control menu = program.Ui(() => (Control)ProgramFixture.Field(program.Main, "MenuBar"));
            Func<int, bool> moveTo = y => program.Ui(() =>
            {
                ProgramFixture.Call(VM.frmImage, "Screen1_MouseMove", VM.frmImage, new MouseEventArgs(MouseButtons.None, 0, 50, y, 0));
                return menu.Visible;
            });
            // Pixel row 20 still shows the bar and row 21 hides it, so the limit is inclusive at
            // 20.
            Assert.True(moveTo(20));
            Assert.False(moveTo(21));
        }

        [Fact]
        public void ANarrowImagePaneSendsTheSettingsPaneToAutoHideAndClosingSavesIt()
        {
            int width = program.Ui(() => program.Main.Width);
            try
            {
                // A width of 500 makes the image pane narrow enough to push the settings pane into
                // auto-hide.
                program.Ui(() => program.Main.Width = 500);
                Assert.Equal(DockState.DockRightAutoHide, program.Ui(() => VM.frmSettings.DockState));
                program.Ui(() => ProgramFixture.Call(program.Main, "FormMain_FormClosing", program.Main, new FormClosingEventArgs(CloseReason.None, false)));
                // Closing records the auto-hidden settings pane as 2 and the shown thumbnail pane
                // as 1. Reload rereads the stored settings, which shows the value was saved and
                // not only held in memory.
                Assert.Equal(new[] { 2, 1 }, new[] { VM.frmsettings_show, VM.frmthumbnail_show });
                Properties.Settings.Default.Reload();
                Assert.Equal(2, Properties.Settings.Default.frmsettings_show);
            }
            finally
            {
                program.Ui(() => { program.Main.Width = width; VM.frmSettings.DockState = DockState.DockRight; return 0; });
            }
        }

        [Fact]
        public void MovieSize1280x960IsNeverKeptWith60Fps()
        {
            program.Ui(() =>
            {
                ComboBox size = (ComboBox)ProgramFixture.Field(VM.frmSettings, "cmbMovieSize");
                ComboBox rate = (ComboBox)ProgramFixture.Field(VM.frmSettings, "cmbMovieFramerate");
                // Size 0 with rate 2 is a legal pair. Choosing size 3 then drops the rate to 1,
                // and choosing rate 2 again drops the size to 2, so the box changed last wins.
                size.SelectedIndex = 0;
                rate.SelectedIndex = 2;
                size.SelectedIndex = 3;
                Assert.Equal(new[] { 3, 1 }, new[] { VM.movie_size, VM.framerate });
                rate.SelectedIndex = 2;
                Assert.Equal(new[] { 2, 2 }, new[] { VM.movie_size, VM.framerate });
                return 0;
            });
            Properties.Settings.Default.Reload();
            Assert.Equal(new[] { 2, 2 }, new[] { Properties.Settings.Default.movie_size, Properties.Settings.Default.framerate });
        }

        [Fact]
        public void F4CyclesTheSidePanes()
        {
            Func<bool[]> shown = () => program.Ui(() => new[] { VM.frmSettings.Visible, VM.frmThumbnail.Visible });
            Action f4 = () => program.Ui(() => ProgramFixture.Call(program.Main, "FormMain_KeyDown", program.Main, new KeyEventArgs(Keys.F4)));
            Assert.Equal(new[] { true, true }, shown());
            // Focus goes to a combo box first, so the check after the first F4 shows that the key
            // also hands focus back to the main window.
            program.Ui(() => ((Control)ProgramFixture.Field(VM.frmSettings, "cmbMode")).Focus());
            // F4 steps from both panes shown to both hidden, then settings only, then thumbnails
            // only, then both shown again.
            f4();
            Assert.Equal(new[] { false, false }, shown());
            Assert.True(program.Ui(() => program.Main.Focused));
            f4();
            Assert.Equal(new[] { true, false }, shown());
            f4();
            Assert.Equal(new[] { false, true }, shown());
            f4();
            Assert.Equal(new[] { true, true }, shown());
            Assert.Equal(DockState.DockRight, program.Ui(() => VM.frmSettings.DockState));
        }
    }
}
