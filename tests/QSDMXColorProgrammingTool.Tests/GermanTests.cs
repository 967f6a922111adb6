/*
 * Checks that the interface language follows a CultureInfo. Clicking helpMenu turns the main
 * window's menu, grid header, caption and key-press message German, and frmInterpolate and
 * frmTransfer built with a German culture report in German too. Each German text is compared with
 * the de-DE text of the same message code, so the tests rest on codes rather than fixed wording.
 */
using System.Globalization;
using System.Windows.Forms;
using QUAMEDEX.BusinessObjects;
using Xunit;

namespace QS_DMX_Color_Programming_Tool.Tests
{
    /// <summary>
    /// Help switches the interface to German, and the windows opened from the main
    /// window take its culture
    /// </summary>
    public class GermanTests
    {
        [Fact]
        public void HelpTurnsTheMainWindowsCaptionsAndMessagesGerman()
        {
            Ui.Run(() =>
            {
                var form = Ui.MainWindow();
                Ui.Click(form, "helpMenu");
                Assert.Equal("&Datei", Ui.Get<ToolStripMenuItem>(form, "mnuFile").Text);
                Assert.Equal("Zonenintensität", Ui.Get<DataGridView>(form, "dgrConfiguration").Columns[0].HeaderText);
                Assert.StartsWith("QS DMX Farbprogrammierung", form.Text);
                // The captions alone could change while the culture stayed English, so the culture
                // field is checked as well.
                Assert.Equal("de-DE", form.culture.Name);
                using (var answers = new Answers())
                {
                    Ui.Call(form, "txtProjectName_KeyPress", Ui.Get<TextBox>(form, "txtProjectName"), new KeyPressEventArgs('?'));
                    Assert.Equal(new[] { Ui.Text("QSDMXER036", "de-DE") }, answers.Messages);
                }
                // If QSDMXER036 read the same in both languages, the message check above would
                // prove nothing.
                Assert.NotEqual(Ui.Text("QSDMXER036"), Ui.Text("QSDMXER036", "de-DE"));
                form.Close();
            });
        }

        [Fact]
        public void TheTransferStatusAndTheInterpolateMessageFollowTheHandedCulture()
        {
            Ui.Run(() =>
            {
                // CreateSpecificCulture accepts the lower-case tag, and the resulting Name is
                // still de-DE.
                CultureInfo german = CultureInfo.CreateSpecificCulture("de-de");
                // A blank new file leaves btnInterpolate nothing to work with, so the one message
                // expected is QSDMXMSG02 in German.
                var interpolate = Ui.Shown(new frmInterpolate(german, new cBOColorConfigutation().CreateNewFile()));
                using (var answers = new Answers())
                {
                    Ui.Click(interpolate, "btnInterpolate");
                    Assert.Equal(new[] { Ui.Text("QSDMXMSG02", "de-DE") }, answers.Messages);
                }
                interpolate.Close();

                var transfer = Ui.Shown(new frmTransfer(german, new cBOColorConfigutation().CreateNewFile()));
                Ui.Click(transfer, "btnFindDMX");
                Ui.Click(transfer, "btnStartTransfer");
                var status = Ui.Get<Label>(transfer, "lblStatus");
                // QSDMXMSG05 shows right after the start, and the transfer must reach QSDMXMSG07
                // within 20 seconds.
                Assert.Equal(Ui.Text("QSDMXMSG05", "de-DE"), status.Text);
                Assert.True(Ui.WaitFor(() => status.Text == Ui.Text("QSDMXMSG07", "de-DE"), 20000));
                transfer.Close();
            });
        }
    }
}
