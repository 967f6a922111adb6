/*
 * Checks, without any window, the rules the windows call: building a project, value checks, swatch
 * and contrast colours, format conversions, edit and blank detection, interpolation, and moving
 * zone values through cBOCommunication and the static fields of cGlobalVariables. Projects come
 * from cQUAMEDEX_DB.BuildNew. They have three tables and 256 ZoneIntensity rows, with colour
 * values held as strings.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using QUAMEDEX.BusinessObjects;
using QUAMEDEX.Common;
using QUAMEDEX.DataAccessObjects;
using Xunit;

namespace QS_DMX_Color_Programming_Tool.Tests
{
    /// <summary>
    /// The rules the windows rest on, in the business objects, the data access and the device
    /// communication
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// xUnit creates a new class instance for every test, so no two tests share this object.
        /// </summary>
        readonly cBOColorConfigutation colors = new cBOColorConfigutation();

        /// <summary>
        /// Builds a blank project and sets its two format flags. It copies each given triple into
        /// columns 1 to 3 of zones 0, 1 and so on, leaving column 0 as the zone number.
        /// </summary>
        static DataSet Project(bool rgb, bool decimalValues, params string[][] zones)
        {
            DataSet project = new cQUAMEDEX_DB().BuildNew();
            project.Tables["ProjectDetails"].Rows[0]["bIsRGB"] = rgb;
            project.Tables["ProjectDetails"].Rows[0]["bIsDecimal"] = decimalValues;
            for (int zone = 0; zone < zones.Length; zone++)
                for (int value = 0; value < 3; value++)
                    project.Tables["ZoneIntensity"].Rows[zone][value + 1] = zones[zone][value];
            return project;
        }

        [Fact]
        public void ANewProjectHasItsTablesInOrderAnd256BlankZones()
        {
            DataSet project = new cQUAMEDEX_DB().BuildNew();
            Assert.Equal(new[] { "ProjectDetails", "ZoneIntensity", "Interpolate" }, project.Tables.Cast<DataTable>().Select(t => t.TableName));
            Assert.Equal(256, project.Tables["ZoneIntensity"].Rows.Count);
            // Column 0 holds the zone number as an int.
            Assert.Equal(255, project.Tables["ZoneIntensity"].Rows[255][0]);
            Assert.Equal(2, project.Tables["Interpolate"].Rows.Count);
            Assert.True(colors.CheckforBlankdata(project));
            // CheckforBlankdata is true while any value is blank. CompareWithActualData is false
            // for an untouched project and turns true once a value is set.
            Assert.False(colors.CompareWithActualData(project));
        }

        [Fact]
        public void ValuesAreCheckedAgainstTheRangeAndTheFormat()
        {
            Assert.True(colors.ValidateValues("255", true));
            Assert.False(colors.ValidateValues("256", true));
            Assert.False(colors.ValidateValues("-1", true));
            // Decimal input takes 0 to 255 without a prefix. Hex takes an optional 0x within the
            // same range, so 100 (256) fails.
            Assert.False(colors.ValidateValues("0x10", true));
            Assert.False(colors.ValidateValues("", true));
            Assert.True(colors.ValidateValues("0xFF", false));
            Assert.True(colors.ValidateValues("1f", false));
            Assert.False(colors.ValidateValues("100", false));
            Assert.False(colors.ValidateValues("zz", false));
            // The key checks answer true for a key to be dropped
            Assert.False(colors.ValidateHextextBox('x') || colors.ValidateHextextBox('F') || colors.ValidateDecimaltextBox('7'));
            Assert.True(colors.ValidateHextextBox('g') && colors.ValidateDecimaltextBox('a'));
        }

        [Fact]
        public void ASwatchIsTheRgbColourOfTheValuesInEveryFormat()
        {
            int expected = Color.FromArgb(10, 20, 30).ToArgb();
            // The fourth argument is the decimal flag and the fifth the RGB flag. In CMY each
            // value counts as 255 minus itself, so 245, 235, 225 give 10, 20, 30.
            Assert.Equal(expected, colors.SetColor("10", "20", "30", true, true).ToArgb());
            // One 0x value makes the others read as hex too, so 20 and 30 give 32 and 48 even with
            // the decimal flag set.
            Assert.Equal(Color.FromArgb(10, 0x20, 0x30).ToArgb(), colors.SetColor("0x0A", "20", "30", true, true).ToArgb());
            Assert.Equal(expected, colors.SetColor("0x0A", "0x14", "1E", false, true).ToArgb());
            Assert.Equal(expected, colors.SetColor("245", "235", "225", true, false).ToArgb());
            Assert.Equal(expected, colors.SetColor("0xF5", "0xEB", "0xE1", false, false).ToArgb());
            // Blank or negative values give the control colour; a value above 255 throws with code
            // QSDMXER020.
            Assert.Equal(SystemColors.Control.ToArgb(), colors.SetColor("10", "", "30", true, true).ToArgb());
            Assert.Equal(SystemColors.Control.ToArgb(), colors.SetColor("10", "-5", "30", true, true).ToArgb());
            Assert.Equal("QSDMXER020", Assert.Throws<cQUAMEDEXException>(() => colors.SetColor("300", "0", "0", true, true)).QUAMEDEXErrorMessage);
        }

        [Fact]
        public void TheZoneNumberIsShownInTheContrastingColour()
        {
            // The contrast colour is 255 minus each RGB value. Mid grey 128 gives white, and a
            // blank zone gives black.
            Assert.Equal(Color.FromArgb(245, 235, 225).ToArgb(), colors.SetComplimentColor("10", "20", "30", true, true).ToArgb());
            Assert.Equal(Color.FromArgb(245, 235, 225).ToArgb(), colors.SetComplimentColor("0xF5", "0xEB", "0xE1", false, false).ToArgb());
            Assert.Equal(Color.White.ToArgb(), colors.SetComplimentColor("128", "128", "128", true, true).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), colors.SetComplimentColor("", "", "", true, true).ToArgb());
        }

        [Fact]
        public void ValueFormatAndColourFormatConversionsKeepBlanksAndRoundTrip()
        {
            DataSet project = Project(true, true, new[] { "10", "", "255" }, new[] { "0", "128", "1" });
            DataSet hex = colors.DecimalToHex(project);
            // DecimalToHex returns a new set and leaves project unchanged. Blanks stay blank, and
            // values already in hex come through as they were.
            Assert.Equal(new[] { "10", "", "255" }, Ui.Zone(project, 0));
            Assert.Equal(new[] { "0x0A", "", "0xFF" }, Ui.Zone(hex, 0));
            Assert.Equal(new[] { "0x00", "0x80", "0x01" }, Ui.Zone(colors.DecimalToHex(hex), 1));

            hex.Tables["ProjectDetails"].Rows[0]["bIsDecimal"] = false;
            // RGBCMYConvert changes hex itself, so HexToDec next reads 0xF5, "" and 0x00 and gives
            // 245, "" and 0.
            Assert.Equal(new[] { "0xF5", "", "0x00" }, Ui.Zone(colors.RGBCMYConvert(hex), 0));
            Assert.Equal(new[] { "245", "", "0" }, Ui.Zone(colors.HexToDec(hex), 0));

            // The same set converted twice returns to its values: 0, 128, 1 becomes 255, 127, 254
            // and then goes back.
            Assert.Equal(new[] { "255", "127", "254" }, Ui.Zone(colors.RGBCMYConvert(project), 1));
            Assert.Equal(new[] { "0", "128", "1" }, Ui.Zone(colors.RGBCMYConvert(project), 1));
        }

        [Fact]
        public void AProjectCountsAsEditedOnceAValueIsSetAndAsCompleteOnceNoneIsBlank()
        {
            DataSet project = Project(true, true, new[] { "1", "2", "3" });
            Assert.True(colors.CompareWithActualData(project));
            Assert.True(colors.CheckforBlankdata(project));
            foreach (DataRow zone in project.Tables["ZoneIntensity"].Rows)
                zone[1] = zone[2] = zone[3] = "7";
            Assert.False(colors.CheckforBlankdata(project));
        }

        [Fact]
        public void InterpolationWritesOnlyWhenTheEndFollowsTheStart()
        {
            DataSet project = Project(true, true, new[] { "1", "1", "1" });
            DataTable points = project.Tables["Interpolate"];
            // An Interpolate row is the zone, three values and a last column left null.
            points.Rows[0].ItemArray = new object[] { 5, "0", "0", "0", null };
            points.Rows[1].ItemArray = new object[] { 3, "9", "9", "9", null };
            new cBOInterpolate().InterpoCalc(project);
            // With start zone 5 after end zone 3, zone 5 takes the start values and zone 4 stays
            // blank.
            Assert.Equal(new[] { "0", "0", "0" }, Ui.Zone(project, 5));
            Assert.Equal(new[] { "", "", "" }, Ui.Zone(project, 4));

            points.Rows[0].ItemArray = new object[] { 0, "0", "10", "0", null };
            points.Rows[1].ItemArray = new object[] { 4, "10", "10", "2", null };
            new cBOInterpolate().InterpoCalc(project);
            // From zone 0 to zone 4 each step is a quarter. Zone 1 has red 2.5 and blue 0.5,
            // stored as 2 and 0; zone 2 gets 5 and 1 exactly.
            Assert.Equal(new[] { "2", "10", "0" }, Ui.Zone(project, 1));
            Assert.Equal(new[] { "5", "10", "1" }, Ui.Zone(project, 2));
            Assert.Equal(new[] { "10", "10", "2" }, Ui.Zone(project, 4));
        }

        [Fact]
        public void ValuesReadFromAUnitFillThreeAZoneAsRgbDecimal()
        {
            DataSet project = Project(false, false);
            // 768 values make 256 zones of three. Zone 2 reads positions 6 to 8, and zone 255
            // reads positions 765 to 767, which i % 256 turns into 253 to 255.
            cGlobalVariables.strDevicesRGB = Enumerable.Range(0, 768).Select(i => (i % 256).ToString()).ToArray();
            new cBOCommunication().DataTods(project);
            Assert.Equal(new[] { "6", "7", "8" }, Ui.Zone(project, 2));
            Assert.Equal(new[] { "253", "254", "255" }, Ui.Zone(project, 255));
            // The project started as CMY hex; the values read from the unit switch it to RGB
            // decimal.
            Assert.True((bool)project.Tables["ProjectDetails"].Rows[0]["bIsRGB"] && (bool)project.Tables["ProjectDetails"].Rows[0]["bIsDecimal"]);
        }

        [Fact]
        public void AWrittenBlockSendsBlanksAsZeroAndAValueAbove255FailsTheBlock()
        {
            var comm = new cBOCommunication();
            // cGlobalVariables is static and shared by all tests, so the fields this test relies
            // on are set here, and the counters are reset again before the second write.
            cGlobalVariables.bytSrlNo = new byte[] { 0x00, 0x56, 0xCD, 0x78 };
            cGlobalVariables.bytSrcAddr = new byte[] { 0x00, 0x00, 0x60, 0x00 };
            cGlobalVariables.intTrnsRowcnt = 0;
            cGlobalVariables.intTrnsClmCnt = 1;
            comm.WriteFlashBytes(Project(true, true, new[] { "", "17", "40" }));

            cGlobalVariables.intArrayCnt = 0;
            comm.ActivateLinkSniffer();
            comm.ReadFlashBytes();
            comm.DeActivtLinkSniffer();
            // The blank red went out as 0 and reads back as 0, next to 17 and 40.
            Assert.Equal(new[] { "0", "17", "40" }, cGlobalVariables.strDevicesRGB.Take(3));

            cGlobalVariables.intTrnsRowcnt = 0;
            cGlobalVariables.intTrnsClmCnt = 1;
            // 300 in zone 0 fails the whole block with QSDMXER027.
            Assert.Equal("QSDMXER027", Assert.Throws<cQUAMEDEXException>(() => comm.WriteFlashBytes(Project(true, true, new[] { "1", "2", "300" }, new[] { "0", "0", "0" }))).QUAMEDEXErrorMessage);
        }
    }
}
