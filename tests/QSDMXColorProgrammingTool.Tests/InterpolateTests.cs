/*
 * Drives frmInterpolate on a project DataSet. Row 0 of dgrInterpolate is the start and row 1 the
 * end, each with a zone in column 0 and three colour values in columns 1 to 3. Values are checked
 * and normalised as they are entered, and a confirmed btnInterpolate writes a straight-line blend
 * into the ZoneIntensity rows between the two zones. The assertions read the same DataSet object
 * that was handed to the window, so the window changes it in place.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QUAMEDEX.BusinessObjects;
using Xunit;

namespace QS_DMX_Color_Programming_Tool.Tests
{
    /// <summary>
    /// The Interpolate window and cBOInterpolate
    /// </summary>
    public class InterpolateTests
    {
        /// <summary>
        /// Types start and end into the window's grid, as a user does cell by cell
        /// </summary>
        static void Enter(frmInterpolate form, string[] start, string[] end)
        {
            var grid = Ui.Get<DataGridView>(form, "dgrInterpolate");
            for (int column = 0; column < 4; column++)
            {
                grid[column, 0].Value = start[column];
                grid[column, 1].Value = end[column];
            }
        }

        [Fact]
        public void FillsTheZonesFromStartToEndLinearlyAfterConfirmation()
        {
            Ui.Run(() =>
            {
                DataSet project = new cBOColorConfigutation().GetDefaultRGBValues();
                var form = Ui.Shown(new frmInterpolate(Ui.English, project));
                var grid = Ui.Get<DataGridView>(form, "dgrInterpolate");
                Assert.True(grid.ColumnHeadersHeight < grid.Height, "the headers leave room for the rows");
                // Zones 10 to 14 span four steps, so zone 11 is a quarter of the way (100/4 = 25,
                // 200/4 = 50, 40/4 = 10) and zone 13 is three quarters (75, 150, 30).
                Enter(form, new[] { "10", "0", "0", "0" }, new[] { "14", "100", "200", "40" });
                using (var answers = new Answers(DialogResult.Yes))
                {
                    Ui.Click(form, "btnInterpolate");
                    Assert.Equal(new[] { Ui.Text("QSDMXMSG01") }, answers.Messages);
                }
                // Zones 9 and 15 lie outside the range and keep their defaults, which equal the
                // zone number.
                Assert.Equal(new[] { "9", "9", "9" }, Ui.Zone(project, 9));
                Assert.Equal(new[] { "0", "0", "0" }, Ui.Zone(project, 10));
                Assert.Equal(new[] { "25", "50", "10" }, Ui.Zone(project, 11));
                Assert.Equal(new[] { "75", "150", "30" }, Ui.Zone(project, 13));
                Assert.Equal(new[] { "100", "200", "40" }, Ui.Zone(project, 14));
                Assert.Equal(new[] { "15", "15", "15" }, Ui.Zone(project, 15));
                // A confirmed interpolation hides the window.
                Assert.False(form.Visible);
            });
        }

        [Fact]
        public void InAHexProjectValuesAreNormalisedAndTheResultStaysHex()
        {
            Ui.Run(() =>
            {
                var colors = new cBOColorConfigutation();
                DataSet project = colors.DecimalToHex(colors.GetDefaultRGBValues());
                project.Tables["ProjectDetails"].Rows[0]["bIsDecimal"] = false;
                var form = Ui.Shown(new frmInterpolate(Ui.English, project));
                var grid = Ui.Get<DataGridView>(form, "dgrInterpolate");
                // A value cleared with Delete stays empty
                grid[1, 0].Value = "a";
                grid.CurrentCell = grid[1, 0];
                Ui.Call(form, "dgrInterpolate_KeyDown", grid, new KeyEventArgs(Keys.Delete));
                Assert.Equal("", grid[1, 0].Value);
                Enter(form, new[] { "20", "0", "a", "0x0" }, new[] { "24", "ff", "1E", "80" });
                // In a hex project, "0" and "0x0" become 0x00 and "a" becomes 0x0A, always as two
                // upper-case hex digits.
                Assert.Equal(new object[] { "0x00", "0x0A", "0x00" }, new[] { grid[1, 0].Value, grid[2, 0].Value, grid[3, 0].Value });
                // grid[4, 1] is the end row's swatch, where ff, 1E and 80 are 255, 30 and 128.
                Assert.Equal(Color.FromArgb(255, 30, 128).ToArgb(), grid[4, 1].Style.BackColor.ToArgb());
                using (new Answers(DialogResult.Yes))
                    Ui.Click(form, "btnInterpolate");
                // Zone 21 is a quarter of the way from zone 20 to zone 24. Red 255/4 = 63.75 comes
                // out as 64 (0x40), green 10 + 20/4 = 15 (0x0F) and blue 128/4 = 32 (0x20).
                Assert.Equal(new[] { "0x40", "0x0F", "0x20" }, Ui.Zone(project, 21));
                Assert.Equal(new[] { "0xFF", "0x1E", "0x80" }, Ui.Zone(project, 24));
                Assert.Equal(new[] { "0x13", "0x13", "0x13" }, Ui.Zone(project, 19));
            });
        }

        [Fact]
        public void AMissingValueIsReportedAndAStartAboveTheEndClearsBothZones()
        {
            Ui.Run(() =>
            {
                DataSet project = new cBOColorConfigutation().GetDefaultRGBValues();
                var form = Ui.Shown(new frmInterpolate(Ui.English, project));
                var grid = Ui.Get<DataGridView>(form, "dgrInterpolate");
                // The start zone (30) lies above the end zone (20), and both zone cells come back
                // empty.
                Enter(form, new[] { "30", "1", "2", "3" }, new[] { "20", "4", "5", "6" });
                Assert.Null(grid[0, 0].Value);
                Assert.Null(grid[0, 1].Value);
                grid[0, 0].Value = "20";
                // 300 is out of range, and 0 is put in its place.
                grid[1, 1].Value = "300";
                Assert.Equal("0", grid[1, 1].Value);
                using (var answers = new Answers(DialogResult.Yes))
                {
                    // With the end zone still empty, the click shows only QSDMXMSG02. The window
                    // stays open and zone 30 keeps its default.
                    Ui.Click(form, "btnInterpolate");
                    Assert.Equal(new[] { Ui.Text("QSDMXMSG02") }, answers.Messages);
                }
                Assert.True(form.Visible);
                Assert.Equal(new[] { "30", "30", "30" }, Ui.Zone(project, 30));
                form.Close();
            });
        }

        [Fact]
        public void TheMainGridShowsTheInterpolatedColours()
        {
            Ui.Run(() =>
            {
                var main = Ui.MainWindow();
                Ui.Click(main, "mnuFileDefault");
                // The typing happens inside the click on mnuInterpolate, so a timer polls every 50
                // ms for the visible frmInterpolate. It stops before filling so that it acts only
                // once.
                var fill = new Timer { Interval = 50 };
                fill.Tick += (sender, e) =>
                {
                    var form = Application.OpenForms.OfType<frmInterpolate>().FirstOrDefault(f => f.Visible);
                    if (form == null)
                        return;
                    fill.Stop();
                    Enter(form, new[] { "40", "0", "0", "0" }, new[] { "42", "250", "0", "100" });
                    Ui.Click(form, "btnInterpolate");
                };
                fill.Start();
                using (new Answers(DialogResult.Yes))
                    Ui.Click(main, "mnuInterpolate");
                var grid = Ui.Get<DataGridView>(main, "dgrConfiguration");
                // Zone 41 is halfway from zone 40 to zone 42: 250/2 = 125 red and 100/2 = 50 blue,
                // in both the main grid and its swatch column.
                Assert.Equal("125", grid[1, 41].Value);
                Assert.Equal(Color.FromArgb(125, 0, 50).ToArgb(), grid[4, 41].Style.BackColor.ToArgb());
                main.Close();
            });
        }
    }
}
