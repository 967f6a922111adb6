/*
 * Drives the transfer window and cBOCommunication through xunit facts. The window facts run inside
 * Ui.Run, show a frmTransfer over a project DataSet, press its controls by name and poll the
 * status label. The communication facts call cBOCommunication directly, with the serial and source
 * address set in cGlobalVariables beforehand. The Transfer helper always searches, picks the unit,
 * sets the direction and starts, in that order. The static values in cGlobalVariables and the log
 * file outlive each fact, so every fact sets what it later reads.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QUAMEDEX.BusinessObjects;
using QUAMEDEX.Common;
using Xunit;

namespace QS_DMX_Color_Programming_Tool.Tests
{
    /// <summary>
    /// The Transfer window, through cBOCommunication and the device
    /// stand-in (a link with units 0012AB34 and 0056CD78)
    /// </summary>
    public class TransferTests
    {
        /// <summary>
        /// Searches, picks the unit, then the direction and starts, then requires the status to end
        /// on QSDMXMSG07 with the bar at 100. With closeMidway set, a Close during the transfer
        /// must leave the form visible.
        /// </summary>
        static void Transfer(frmTransfer form, string unit, bool write, bool closeMidway = false)
        {
            // The search fills cboDeviceID, so the unit can only be selected after it.
            Ui.Click(form, "btnFindDMX");
            Ui.Get<ComboBox>(form, "cboDeviceID").SelectedItem = unit;
            Ui.Get<RadioButton>(form, write ? "rboWritetoDMX" : "rboReadfrmDMX").Checked = true;
            Ui.Click(form, "btnStartTransfer");
            if (closeMidway)
            {
                // The title bar's close does not cut the transfer off
                form.Close();
                Assert.True(form.Visible);
            }
            var status = Ui.Get<Label>(form, "lblStatus");
            // WaitFor polls for up to 20000 ms, so a transfer that never leaves QSDMXMSG05 fails
            // this assert rather than hanging the run.
            Assert.True(Ui.WaitFor(() => status.Text != Ui.Text("QSDMXMSG05"), 20000));
            Assert.Equal(Ui.Text("QSDMXMSG07"), status.Text);
            Assert.Equal(100, Ui.Get<ProgressBar>(form, "prgbarTransferStatus").Value);
        }

        [Fact]
        public void ShowsTheInterfaceConnectedAndFindsTheUnitsOnTheLink()
        {
            Ui.Run(() =>
            {
                var form = Ui.Shown(new frmTransfer(Ui.English, new cBOColorConfigutation().CreateNewFile()));
                var connection = Ui.Get<Label>(form, "lblConectionStatus");
                Assert.Equal(Ui.Text("QSDMXMSG08"), connection.Text);
                Assert.Equal(Color.Green, connection.ForeColor);
                // The device check timer must tick every 5000 ms.
                Assert.Equal(5000, Ui.Get<Timer>(form, "tmrDeviceCheck").Interval);
                // Start stays disabled until a search has put units in the list.
                Assert.False(Ui.Get<Button>(form, "btnStartTransfer").Enabled);

                Ui.Click(form, "btnFindDMX");
                Assert.Equal(new object[] { "0012AB34", "0056CD78" }, Ui.Get<ComboBox>(form, "cboDeviceID").Items.Cast<object>());
                Assert.True(Ui.Get<Button>(form, "btnStartTransfer").Enabled);
                Ui.Click(form, "btnTrClose");
            });
        }

        [Fact]
        public void WritesTheProjectToTheChosenUnitAndReadsItBack()
        {
            Ui.Run(() =>
            {
                var colors = new cBOColorConfigutation();
                DataSet written = colors.GetDefaultRGBValues();
                // Only zone 7's second colour is changed from the defaults, so that one value can
                // be told apart after the read.
                written.Tables["ZoneIntensity"].Rows[7]["strColor2"] = "200";
                written.Tables["ProjectDetails"].Rows[0]["bIsRGB"] = false;
                written = colors.DecimalToHex(colors.RGBCMYConvert(written));
                written.Tables["ProjectDetails"].Rows[0]["bIsDecimal"] = false;
                var form = Ui.Shown(new frmTransfer(Ui.English, written));
                Transfer(form, "0012AB34", true, true);
                form.Close();

                // Read into the project the main window's grid is bound to, as the program does;
                // the values must reach it on the UI thread, where the grid paints.
                var main = Ui.MainWindow();
                DataSet read = main.dsData;
                var ui = System.Threading.Thread.CurrentThread;
                int changesOffTheUiThread = 0;
                read.Tables["ZoneIntensity"].ColumnChanged += (sender, e) => changesOffTheUiThread += System.Threading.Thread.CurrentThread == ui ? 0 : 1;
                form = Ui.Shown(new frmTransfer(Ui.English, read));
                Transfer(form, "0012AB34", false);
                Assert.Equal(0, changesOffTheUiThread);
                Assert.Equal(new[] { "7", "200", "7" }, Ui.Zone(read, 7));
                Assert.Equal(new[] { "255", "255", "255" }, Ui.Zone(read, 255));
                Assert.True((bool)read.Tables["ProjectDetails"].Rows[0]["bIsRGB"] && (bool)read.Tables["ProjectDetails"].Rows[0]["bIsDecimal"]);

                // The second unit was never written here, so reading it into the same DataSet must
                // replace zone 7 with 255, 255, 255.
                Ui.Get<ComboBox>(form, "cboDeviceID").SelectedItem = "0056CD78";
                Transfer(form, "0056CD78", false);
                Assert.Equal(new[] { "255", "255", "255" }, Ui.Zone(read, 7));
                form.Close();
                main.Close();
            });
        }

        [Fact]
        public void StartWithNoUnitChosenAsksForOne()
        {
            Ui.Run(() =>
            {
                var form = Ui.Shown(new frmTransfer(Ui.English, new cBOColorConfigutation().CreateNewFile()));
                Ui.Click(form, "btnFindDMX");
                // Clears the choice after the search has filled the list, so Start is pressed with
                // no unit.
                Ui.Get<ComboBox>(form, "cboDeviceID").SelectedIndex = -1;
                // Answers records the message boxes shown inside the using block, and exactly one,
                // QSDMXMSG06, is expected.
                using (var answers = new Answers())
                {
                    Ui.Click(form, "btnStartTransfer");
                    Assert.Equal(new[] { Ui.Text("QSDMXMSG06") }, answers.Messages);
                }
                // An empty status shows that no transfer began.
                Assert.Equal("", Ui.Get<Label>(form, "lblStatus").Text);
                form.Close();
            });
        }

        [Fact]
        public void TransferAsksFirstWhenZonesAreBlank()
        {
            Ui.Run(() =>
            {
                var main = Ui.MainWindow();
                // The prompt is answered No, and after that no frmTransfer may be open.
                using (var answers = new Answers(DialogResult.No))
                {
                    Ui.Click(main, "tstTransfer");
                    Assert.Equal(new[] { Ui.Text("QSDMXMSG13") }, answers.Messages);
                }
                Assert.Empty(Application.OpenForms.OfType<frmTransfer>());
                main.Close();
            });
        }

        [Fact]
        public void AReadFromASerialNotOnTheLinkEndsInNoReply()
        {
            var comm = new cBOCommunication();
            // This serial is not one of the link's units, so the read gets no reply and throws
            // with QSCOMERR09.
            cGlobalVariables.bytSrlNo = new byte[] { 0x01, 0x02, 0x03, 0x04 };
            cGlobalVariables.bytSrcAddr = new byte[] { 0x00, 0x00, 0x40, 0x00 };
            comm.ActivateLinkSniffer();
            var error = Assert.Throws<cQUAMEDEXException>(() => comm.ReadFlashBytes());
            // The sniffer is turned off before the error is checked, so a failed check does not
            // leave it on.
            comm.DeActivtLinkSniffer();
            Assert.Equal("QSCOMERR09", error.QUAMEDEXErrorMessage);
        }

        [Fact]
        public void TheDeviceTrafficIsAppendedToTheLogFileOneTimeStampedLineAMessage()
        {
            string log = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");
            // A marker line is appended so that only the lines after its last occurrence are
            // checked. Each of those must start with a yyyy-MM-dd HH:mm:ss stamp and a non-space.
            System.IO.File.AppendAllText(log, "earlier line\n");
            new cBOCommunication().GetDMXDevices();
            string[] lines = System.IO.File.ReadAllLines(log);
            int start = System.Array.LastIndexOf(lines, "earlier line");
            string[] added = lines.Skip(start + 1).ToArray();
            Assert.True(start >= 0);
            Assert.All(added, line => Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d \S", line));
            // The search's log must open with the sniffer on and close with it off, with the
            // request as the second line and the second unit's reply among the lines after it.
            Assert.EndsWith(" ActivateLinkSniffer 255", added[0]);
            Assert.EndsWith(" InfoDump Request 0x00 0xFF 0xFF 0xFF 0xFF 0xFF 0x01 0x1B ", added[1]);
            Assert.Contains(" InfoDump Response 0x00 0x56 0xCD 0x78 0x21 ", added[3]);
            Assert.EndsWith(" DeActivtLinkSniffer 255", added.Last());
        }

        [Fact]
        public void EveryPacketOnTheLinkIsReadFromItsStart()
        {
            // Eleven answers and more to a search, here from searches before it
            var link = new QUAMEDEX.Communication.cDeviceCommunication();
            var comm = new cBOCommunication();
            comm.ActivateLinkSniffer();
            // Five searches leave their answers on the link. The next search must still count 12
            // units, which holds only if each packet is parsed from its start.
            for (int search = 0; search < 5; search++)
                link.ReadQSDevices();
            Assert.Equal(12, comm.GetDMXDevices().Count(unit => unit != null));

            // A read while the units' answers to a search are still on the link
            cGlobalVariables.bytSrlNo = new byte[] { 0x00, 0x12, 0xAB, 0x34 };
            cGlobalVariables.bytSrcAddr = new byte[] { 0x00, 0x00, 0x40, 0x00 };
            // intArrayCnt is reset so that the 64 checked afterwards comes from this read alone.
            cGlobalVariables.intArrayCnt = 0;
            comm.ActivateLinkSniffer();
            link.ReadQSDevices();
            comm.ReadFlashBytes();
            comm.DeActivtLinkSniffer();
            Assert.Equal(64, cGlobalVariables.intArrayCnt);
        }

        [Fact]
        public void GetsTheInterfaceLibrarysVersion()
        {
            Assert.Equal(3, new cBOCommunication().GetDLLVersion());
        }
    }
}
