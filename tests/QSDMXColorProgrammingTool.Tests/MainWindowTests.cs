using System.Data;
using System.Windows.Forms;
using Xunit;

namespace QS_DMX_Color_Programming_Tool.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithANewProjectAndEnglishCaptions()
        {
            Ui.Run(() =>
            {
                var form = new frmMainPage();
                form.Show();
                Application.DoEvents();
                Assert.Equal("QS DMX Color Programming Tool Version 1.0.0", form.Text);
                Assert.Equal(256, form.dsData.Tables["ZoneIntensity"].Rows.Count);
                Assert.True(form.IsDSEmpty());
                var grid = Ui.Get<DataGridView>(form, "dgrConfiguration");
                Assert.Equal(256, grid.RowCount);
                Assert.Equal("Zone Intensity", grid.Columns[0].HeaderText);
                Assert.Equal("Red", grid.Columns[1].HeaderText);
                Assert.Equal("&File", Ui.Get<ToolStripMenuItem>(form, "mnuFile").Text);
                form.Close();
            });
        }
    }
}
