/*
 * Drives frmTestColor, which paints the window in one zone's colour and shows the zone number in
 * lblZoneIntensity in the contrast colour. Its buttons step, jump and run through zones 0 to 255,
 * and their Enabled states follow the position. A run keeps moving after its click returns, until
 * it is stopped or reaches an end. The last test covers the borderless full-screen view and its
 * restore.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QUAMEDEX.BusinessObjects;
using Xunit;

namespace QS_DMX_Color_Programming_Tool.Tests
{
    /// <summary>
    /// The Test window, as the main window opens it with its project and culture
    /// </summary>
    public class TestWindowTests
    {
        /// <summary>
        /// Returns each named button's Enabled value, in the order of the names.
        /// </summary>
        static bool[] Enabled(frmTestColor form, params string[] buttons)
        {
            return Array.ConvertAll(buttons, name => Ui.Get<Button>(form, name).Enabled);
        }

        [Fact]
        public void ShowsOneZoneInItsColourStepsJumpsAndRunsWithinTheZones()
        {
            Ui.Run(() =>
            {
                var form = Ui.Shown(new frmTestColor(new cBOColorConfigutation().GetDefaultRGBValues(), Ui.English));
                var zone = Ui.Get<Label>(form, "lblZoneIntensity");
                Assert.Equal("0", zone.Text);
                // Zone 0 of the defaults is black, so the number is shown in white.
                Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), form.BackColor.ToArgb());
                Assert.Equal(Color.FromArgb(255, 255, 255).ToArgb(), zone.ForeColor.ToArgb());
                Assert.False(Ui.Get<Label>(form, "lblNotDefined").Visible);
                // At zone 0 the buttons that go back or to the start are off.
                Assert.Equal(new[] { false, false, false, true, true }, Enabled(form, "btnStart", "btnPrevious", "btn10BwdTransition", "btnNext", "btnEnd"));

                Ui.Click(form, "btnNext");
                Ui.Click(form, "btnNext");
                Assert.Equal("2", zone.Text);
                Ui.Click(form, "btnEnd");
                Assert.Equal("255", zone.Text);
                Assert.Equal(Color.FromArgb(255, 255, 255).ToArgb(), form.BackColor.ToArgb());
                // At zone 255 the forward buttons are off and the backward ones are on.
                Assert.Equal(new[] { true, false, false, true }, Enabled(form, "btnPrevious", "btnNext", "btn1FwdTransition", "btn10BwdTransition"));

                Ui.Click(form, "btn10BwdTransition");
                Assert.True(Ui.WaitFor(() => zone.Text == "250", 3000));
                Ui.Click(form, "btnStop");
                // DoEvents lets any step already queued land before the zone is read, so the check
                // that follows only catches steps made after the stop.
                Application.DoEvents();
                string stopped = zone.Text;
                Assert.False(Ui.WaitFor(() => zone.Text != stopped, 1500));

                Ui.Click(form, "btnStart");
                // From zone 0 a backward run has nowhere to go. It ends by itself and disables
                // btnStop, with the zone still 0.
                Ui.Click(form, "btn1BwdTransition");
                Assert.True(Ui.WaitFor(() => !Ui.Get<Button>(form, "btnStop").Enabled, 3000));
                Assert.Equal("0", zone.Text);
                form.Close();
            });
        }

        [Fact]
        public void ABlankZoneShowsTheControlColourAndNotDefined()
        {
            Ui.Run(() =>
            {
                var form = Ui.Shown(new frmTestColor(new cBOColorConfigutation().CreateNewFile(), Ui.English));
                // A new file has blank zones, so zone 0 shows the control colour and the
                // QSDMXMSG10 label.
                Assert.Equal(SystemColors.Control.ToArgb(), form.BackColor.ToArgb());
                var notDefined = Ui.Get<Label>(form, "lblNotDefined");
                Assert.True(notDefined.Visible);
                Assert.Equal(Ui.Text("QSDMXMSG10"), notDefined.Text);
                form.Close();
            });
        }

        [Fact]
        public void MaximisingFillsTheScreenWithoutBorderAndEscapeRestoresTheWindow()
        {
            Ui.Run(() =>
            {
                var form = Ui.Shown(new frmTestColor(new cBOColorConfigutation().GetDefaultRGBValues(), Ui.English));
                Rectangle normal = form.Bounds, workArea = Screen.FromControl(form).WorkingArea;
                // Under Mono a window manager's maximise arrives as the new size alone
                form.Bounds = workArea;
                Application.DoEvents();
                // Filling the work area counts as maximising: the border goes, the window covers
                // the whole screen and btnCancel appears.
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.Equal(Screen.FromControl(form).Bounds, form.Bounds);
                Assert.True(Ui.Get<Button>(form, "btnCancel").Visible);

                Message escape = Message.Create(form.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
                // ProcessCmdKey answers true for Escape, so the key counts as handled. The window
                // gets its sizable border back at the work area bounds.
                Assert.True((bool)Ui.Call(form, "ProcessCmdKey", escape, Keys.Escape));
                Application.DoEvents();
                Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
                Assert.Equal(workArea, form.Bounds);
                Assert.False(Ui.Get<Button>(form, "btnCancel").Visible);

                // The window manager's late resize of the window it still holds maximised
                form.Bounds = new Rectangle(workArea.X, workArea.Y, workArea.Width + 8, workArea.Height + 8);
                Application.DoEvents();
                // Bounds slightly larger than the work area, arriving after the restore, do not
                // bring back full screen.
                Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);

                // Restored by the window manager and maximised again
                form.Bounds = normal;
                form.Bounds = workArea;
                Application.DoEvents();
                // After a move to the normal bounds, the work area counts as a new maximise.
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                form.Close();
            });
        }
    }
}
