/*
 * Exercises frmMainPage through its menus, toolbar, format radio buttons, grid, project-name key
 * presses and close paths. dsData holds the project: a ProjectDetails row with the name and the
 * RGB/CMY and decimal/hex flags, and 256 ZoneIntensity rows whose column 0 is the zone and columns
 * 1 to 3 the colour values. Each using block of Answers supplies the dialog result and, where
 * given, a file name. Its Messages and FileDialogs are compared with what should have appeared.
 * Files go to a qsdmx-tests folder under the temp path.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using QUAMEDEX.BusinessObjects;
using Xunit;

namespace QS_DMX_Color_Programming_Tool.Tests
{
    /// <summary>
    /// The main window and its project
    /// </summary>
    public class MainWindowTests
    {
        static DataRowCollection Zones(frmMainPage form)
        {
            return form.dsData.Tables["ZoneIntensity"].Rows;
        }

        static string[] Values(frmMainPage form, int zone)
        {
            return Ui.Zone(form.dsData, zone);
        }

        /// <summary>
        /// Returns a path in the shared temp folder without creating the file. Every file whose
        /// name starts with name is deleted first, so an .rgb or .cmy left by an earlier run cannot
        /// make a File.Exists check pass.
        /// </summary>
        static string TempFile(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "qsdmx-tests");
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            foreach (string old in Directory.GetFiles(folder, name + "*"))
                File.Delete(old);
            return path;
        }

        [Fact]
        public void MainWindowOpensWithANewProjectAndEnglishCaptions()
        {
            Ui.Run(() =>
            {
                var form = Ui.MainWindow();
                Assert.Equal("QS DMX Color Programming Tool Version 1.0.0", form.Text);
                // Both the project and the grid hold all 256 zones, 0 to 255.
                Assert.Equal(256, Zones(form).Count);
                Assert.True(form.IsDSEmpty());
                var grid = Ui.Get<DataGridView>(form, "dgrConfiguration");
                Assert.Equal(256, grid.RowCount);
                Assert.Equal("Zone Intensity", grid.Columns[0].HeaderText);
                Assert.Equal("Red", grid.Columns[1].HeaderText);
                Assert.Equal("&File", Ui.Get<ToolStripMenuItem>(form, "mnuFile").Text);
                form.Close();
            });
        }

        [Fact]
        public void NewOffersToSaveAnEditedProjectThenStartsABlankRgbDecimalOne()
        {
            Ui.Run(() =>
            {
                var form = Ui.MainWindow();
                using (var answers = new Answers(DialogResult.Yes))
                {
                    // Loading the defaults edits the project, so tstNew has to offer to save it
                    // first.
                    Ui.Click(form, "mnuFileDefault");
                    Ui.Click(form, "tstNew");
                    Assert.Equal(new[] { "SaveFileDialog" }, answers.FileDialogs);
                }
                // Save As cancelled: the project stays
                Assert.False(form.IsDSEmpty());
                using (var answers = new Answers(DialogResult.No))
                {
                    // Switching to CMY and hex beforehand shows that New resets both formats, not
                    // only the values.
                    Ui.Get<RadioButton>(form, "rboCMY").Checked = true;
                    Ui.Get<RadioButton>(form, "rboHexaDecimal").Checked = true;
                    Ui.Click(form, "tstNew");
                    // Answering No to QSDMXMSG04 drops the edits, and the blank project comes back
                    // as RGB decimal, named Project Name.
                    Assert.Equal(new[] { Ui.Text("QSDMXMSG04") }, answers.Messages);
                }
                Assert.True(form.IsDSEmpty());
                DataRow details = form.dsData.Tables["ProjectDetails"].Rows[0];
                Assert.Equal("Project Name", details["strProjectName"]);
                Assert.True((bool)details["bIsRGB"] && (bool)details["bIsDecimal"]);
                Assert.True(Ui.Get<RadioButton>(form, "rboRGB").Checked);
                Assert.Equal("Red", Ui.Get<DataGridView>(form, "dgrConfiguration").Columns[1].HeaderText);
                form.Close();
            });
        }

        [Fact]
        public void SaveWritesTheProjectWithItsSchemaAndAsksForSaveAsWhenTheExtensionNoLongerFits()
        {
            // The path has no extension; Save As adds .rgb or .cmy to match the colour format.
            string path = TempFile("project");
            Ui.Run(() =>
            {
                var form = Ui.MainWindow();
                Ui.Click(form, "mnuFileDefault");
                using (var answers = new Answers(DialogResult.OK, path))
                {
                    Ui.Click(form, "mnuFileSaveAs");
                    Assert.True(File.Exists(path + ".rgb"));

                    // CMY makes the .rgb name no longer fit. tstSave shows QSDMXMSG14 and opens
                    // Save As again, which gets the same path and adds .cmy. That second dialog
                    // plus the first make the count of two.
                    Ui.Get<RadioButton>(form, "rboCMY").Checked = true;
                    Ui.Click(form, "tstSave");
                    Assert.Equal(new[] { Ui.Text("QSDMXMSG14") }, answers.Messages);
                    Assert.Equal(2, answers.FileDialogs.Count);
                }
                Assert.StartsWith(path + ".cmy", form.Text);
                form.Close();
            });
            // The files are read back outside the window. bIsRGB keeps its bool type, so the
            // schema travels with the data. Zone 10 is 255 - 10 = 245 in the CMY file but 10 in
            // the earlier RGB file.
            DataSet saved = new cBOColorConfigutation().OpenFile(path + ".cmy");
            Assert.Equal(typeof(bool), saved.Tables["ProjectDetails"].Columns["bIsRGB"].DataType);
            Assert.False((bool)saved.Tables["ProjectDetails"].Rows[0]["bIsRGB"]);
            Assert.Equal("245", saved.Tables["ZoneIntensity"].Rows[10]["strColor1"]);
            Assert.Equal("10", new cBOColorConfigutation().OpenFile(path + ".rgb").Tables["ZoneIntensity"].Rows[10]["strColor3"]);
        }

        [Fact]
        public void OpenReadsAProjectBackAndRefusesAFileThatIsNoProject()
        {
            // The project ends in .cmy and the text file in .rgb, so the refusal cannot rest on
            // the extension.
            string project = TempFile("opened") + ".cmy";
            string text = TempFile("notes") + ".rgb";
            File.WriteAllText(text, "not a project");
            Ui.Run(() =>
            {
                var colors = new cBOColorConfigutation();
                DataSet data = colors.GetDefaultRGBValues();
                data.Tables["ProjectDetails"].Rows[0]["strProjectName"] = "Stage";
                data.Tables["ProjectDetails"].Rows[0]["bIsRGB"] = false;
                // Converted to CMY and then to hex before saving, zone 10 becomes 255 - 10 = 245 =
                // 0xF5.
                data = colors.DecimalToHex(colors.RGBCMYConvert(data));
                data.Tables["ProjectDetails"].Rows[0]["bIsDecimal"] = false;
                colors.SaveData(project, data);
                var form = Ui.MainWindow();
                using (var answers = new Answers(DialogResult.OK, project))
                {
                    Ui.Click(form, "tstOpen");
                    // The second open gets the text file. Its only message is QSDMXER007, and the
                    // checks below show that the first project is still loaded.
                    answers.FileName = text;
                    Ui.Click(form, "mnuFileOpen");
                    Assert.Equal(new[] { Ui.Text("QSDMXER007") }, answers.Messages);
                }
                Assert.Equal("Stage", Ui.Get<TextBox>(form, "txtProjectName").Text);
                Assert.True(Ui.Get<RadioButton>(form, "rboCMY").Checked);
                Assert.True(Ui.Get<RadioButton>(form, "rboHexaDecimal").Checked);
                var grid = Ui.Get<DataGridView>(form, "dgrConfiguration");
                Assert.Equal("Cyan", grid.Columns[1].HeaderText);
                Assert.Equal("0xF5", grid[1, 10].Value);
                Assert.Equal(256, grid.RowCount);
                form.Close();
            });
        }

        [Fact]
        public void DefaultLoadsTheDefaultColours()
        {
            Ui.Run(() =>
            {
                var form = Ui.MainWindow();
                Ui.Click(form, "mnuFileDefault");
                // Default zone n holds n in all three values.
                Assert.Equal(new[] { "0", "0", "0" }, Values(form, 0));
                Assert.Equal(new[] { "128", "128", "128" }, Values(form, 128));
                Assert.Equal(new[] { "255", "255", "255" }, Values(form, 255));
                form.Close();
            });
        }

        [Fact]
        public void GridValuesAreCheckedNormalisedClearedCopiedAndPasted()
        {
            Ui.Run(() =>
            {
                var form = Ui.MainWindow();
                var grid = Ui.Get<DataGridView>(form, "dgrConfiguration");
                // 300 is above 255 and is stored as 0, and the swatch in column 4 follows the
                // three values.
                grid[1, 3].Value = "300";
                grid[2, 3].Value = "200";
                grid[3, 3].Value = "100";
                Assert.Equal(new[] { "0", "200", "100" }, Values(form, 3));
                Assert.Equal(System.Drawing.Color.FromArgb(0, 200, 100).ToArgb(), grid[4, 3].Style.BackColor.ToArgb());

                // Ctrl+C and Ctrl+V are pressed on the grid, as a user's keys arrive
                grid.Focus();
                grid.ClearSelection();
                // All three value cells of zone 3 are copied as one row, and Ctrl+V lays them out
                // from the current cell in zone 7.
                grid[1, 3].Selected = grid[2, 3].Selected = grid[3, 3].Selected = true;
                Ui.Press(grid, "^c");
                grid.CurrentCell = grid[1, 7];
                Ui.Press(grid, "^v");
                // The paste writes the values directly and leaves no cell open for editing.
                Assert.False(grid.IsCurrentCellInEditMode);
                Assert.Equal(new[] { "0", "200", "100" }, Values(form, 7));

                grid.ClearSelection();
                // Column 0 is selected along with a value: the Delete leaves the zone number and
                // clears only green.
                grid[0, 7].Selected = grid[2, 7].Selected = true;
                Ui.Call(form, "dgrConfiguration_KeyDown", grid, new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "0", "", "100" }, Values(form, 7));
                Assert.Equal(7, Zones(form)[7][0]);

                Ui.Get<RadioButton>(form, "rboHexaDecimal").Checked = true;
                // In hex, plain digits are read as hex and stored as 0x plus two upper-case
                // digits. 1FF is above 0xFF and becomes 0x00.
                grid[1, 9].Value = "a";
                grid[2, 9].Value = "0x1f";
                grid[3, 9].Value = "1FF";
                Assert.Equal(new[] { "0x0A", "0x1F", "0x00" }, Values(form, 9));
                form.Close();
            });
        }

        [Fact]
        public void ColourFormatTurnsEveryValueInto255LessItAndRelabelsTheColumns()
        {
            Ui.Run(() =>
            {
                var form = Ui.MainWindow();
                var grid = Ui.Get<DataGridView>(form, "dgrConfiguration");
                Ui.Click(form, "mnuFileDefault");
                Ui.Get<RadioButton>(form, "rboCMY").Checked = true;
                // CMY stores 255 minus each value, so the default 10 becomes 245, and switching
                // back restores 10.
                Assert.Equal(new[] { "245", "245", "245" }, Values(form, 10));
                Assert.Equal(new[] { "Cyan", "Magenta", "Yellow" }, new[] { grid.Columns[1].HeaderText, grid.Columns[2].HeaderText, grid.Columns[3].HeaderText });
                Ui.Get<RadioButton>(form, "rboRGB").Checked = true;
                Assert.Equal(new[] { "10", "10", "10" }, Values(form, 10));
                Assert.Equal("Blue", grid.Columns[3].HeaderText);
                form.Close();
            });
        }

        [Fact]
        public void ValueFormatConvertsEveryValueBetweenDecimalAndHex()
        {
            Ui.Run(() =>
            {
                var form = Ui.MainWindow();
                Ui.Click(form, "mnuFileDefault");
                Ui.Get<RadioButton>(form, "rboHexaDecimal").Checked = true;
                // Hex values are written as 0x plus two upper-case digits: 10 is 0x0A and 255 is
                // 0xFF.
                Assert.Equal(new[] { "0x0A", "0x0A", "0x0A" }, Values(form, 10));
                Assert.Equal("0xFF", Values(form, 255)[0]);
                Ui.Get<RadioButton>(form, "rboDecimal").Checked = true;
                Assert.Equal(new[] { "10", "10", "10" }, Values(form, 10));
                form.Close();
            });
        }

        [Fact]
        public void ProjectNameRefusesCharactersNotAllowedInAFileName()
        {
            Ui.Run(() =>
            {
                var form = Ui.MainWindow();
                var name = Ui.Get<TextBox>(form, "txtProjectName");
                using (var answers = new Answers())
                {
                    var slash = new KeyPressEventArgs('/');
                    Ui.Call(form, "txtProjectName_KeyPress", name, slash);
                    // Handled set to true drops the slash. The letter goes through, and only the
                    // slash raised QSDMXER036.
                    Assert.True(slash.Handled);
                    var letter = new KeyPressEventArgs('b');
                    Ui.Call(form, "txtProjectName_KeyPress", name, letter);
                    Assert.False(letter.Handled);
                    Assert.Equal(new[] { Ui.Text("QSDMXER036") }, answers.Messages);
                }
                // Setting Text alone updates strProjectName in dsData.
                name.Text = "Stage B";
                Assert.Equal("Stage B", form.dsData.Tables["ProjectDetails"].Rows[0]["strProjectName"]);
                form.Close();
            });
        }

        [Fact]
        public void TheVendorLinkOpensTheUrlSettingWithTheDesktopsHandler()
        {
            // An xdg-open shell script in the temp folder writes its arguments to opened.txt, and
            // chmod makes it executable. Putting its folder first on PATH, joined with the Unix
            // ':' separator, makes the link's launch end in this script.
            string folder = Path.GetDirectoryName(TempFile("xdg-open"));
            string opened = TempFile("opened.txt");
            File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\necho \"$@\" > '" + opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(folder, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            try
            {
                Ui.Run(() =>
                {
                    var form = Ui.MainWindow();
                    Ui.Call(form, "lnkBelridor_LinkClicked", null, null);
                    // The script runs in its own process, so the test waits up to 5 seconds for
                    // the file to fill.
                    Assert.True(Ui.WaitFor(() => File.Exists(opened) && File.ReadAllText(opened).Length > 0, 5000));
                    form.Close();
                });
            }
            finally
            {
                // Restoring PATH in finally keeps a failed assertion from leaving the script first
                // on PATH for later tests.
                Environment.SetEnvironmentVariable("PATH", path);
            }
            Assert.Equal("http://www.vendor.example", File.ReadAllText(opened).Trim());
        }

        /// <summary>
        /// A project saved, then a value cleared with Delete (or, with paste, pasted); a Save As
        /// asked for on leaving, then cancelled, keeps the program open
        /// </summary>
        static frmMainPage SavedAndEdited(bool paste)
        {
            var form = Ui.MainWindow();
            var grid = Ui.Get<DataGridView>(form, "dgrConfiguration");
            Ui.Click(form, "mnuFileDefault");
            // The project is saved before the edit, so the prompt on leaving comes from the edit
            // that follows.
            using (new Answers(DialogResult.OK, TempFile("left")))
                Ui.Click(form, "mnuFileSaveAs");
            grid.CurrentCell = grid[2, 5];
            if (paste)
                Clipboard.SetText("9");
            // Both edits go through dgrConfiguration_KeyDown on zone 5's green cell: Delete clears
            // it and Ctrl+V pastes the 9 from the clipboard.
            Ui.Call(form, "dgrConfiguration_KeyDown", grid, new KeyEventArgs(paste ? Keys.Control | Keys.V : Keys.Delete));
            return form;
        }

        [Fact]
        public void ExitOffersToSaveAnEditedProjectThenQuits()
        {
            Ui.Run(() =>
            {
                var form = SavedAndEdited(false);
                Assert.Equal("", Values(form, 5)[1]);
                using (var answers = new Answers(DialogResult.Yes))
                {
                    Ui.Click(form, "mnuFileExit");
                    Assert.Equal(new[] { Ui.Text("QSDMXMSG04") }, answers.Messages);
                }
                Assert.True(form.Visible);
                // No leaves without saving. The window may close after the click returns, so the
                // test waits up to 2 seconds.
                using (new Answers(DialogResult.No))
                    Ui.Click(form, "mnuFileExit");
                Assert.True(Ui.WaitFor(() => !form.Visible, 2000));
            });
        }

        [Fact]
        public void ClosingTheWindowOffersToSaveAnEditedProjectThenQuits()
        {
            Ui.Run(() =>
            {
                var form = SavedAndEdited(true);
                Assert.Equal("9", Values(form, 5)[1]);
                // Closed as Mono's window manager close arrives: SC_CLOSE, then WM_CLOSE
                var close = Message.Create(form.Handle, 0x0112, (IntPtr)0xF060, IntPtr.Zero);
                using (var answers = new Answers(DialogResult.Yes))
                {
                    // The first close asks QSDMXMSG04, and Yes leads to a Save As that does not
                    // complete.
                    Ui.Call(form, "WndProc", close);
                    Assert.Equal(new[] { Ui.Text("QSDMXMSG04") }, answers.Messages);
                }
                // A WM_CLOSE arriving after that must not close the window.
                Ui.Call(form, "WndProc", Message.Create(form.Handle, 0x0010, IntPtr.Zero, IntPtr.Zero));
                Assert.True(form.Visible);
                using (new Answers(DialogResult.No))
                    Ui.Call(form, "WndProc", close);
                Assert.True(Ui.WaitFor(() => !form.Visible, 2000));
            });
        }
    }
}
