using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace JALRAZO.Tests
{
    /// <summary>
    /// The shipped data files (Default/material.xml, Default/rad.dat, hcd/station_TX.dat and the
    /// hourly .hcd files) read by the climate editor, the structure editor and SIFCalc.saveToGeneralInput, in a
    /// scratch copy of the program folder (the climate editor writes hcd.tmp there), for a
    /// project made with File > New.
    /// </summary>
    public class InputDataTests : IDisposable
    {
        private readonly TestHelpers.CommonScope scope = new TestHelpers.CommonScope();
        private readonly string project;
        private readonly FormMain main;

        public InputDataTests()
        {
            // Beside the test assembly as built (not its shadow copy).
            string shipped = Path.GetDirectoryName(new Uri(typeof(Common).Assembly.CodeBase).LocalPath);
            foreach (string folder in new[] { "Default", "hcd" })
            {
                Directory.CreateDirectory(Path.Combine(scope.Folder, folder));
                foreach (string file in Directory.GetFiles(Path.Combine(shipped, folder)))
                    File.Copy(file, Path.Combine(scope.Folder, folder, Path.GetFileName(file)));
            }
            main = TestHelpers.NewProject();
            project = Path.Combine(scope.Folder, "$Temp", "_" + Common.projectName);
        }

        public void Dispose()
        {
            main.Dispose();
            scope.Dispose();
        }

        [Fact]
        public void OneStation_ClimateFileHoldsTheDayAndHourLinesSaveToICMReads()
        {
            // Create New Climatic Data File, pick Austin, Generate; the save dialog is cancelled.
            Assert.Equal(1, Drive(form =>
            {
                TestHelpers.Press(form, "buttonGenerateNewFile");
                Pick(form, "AUSTIN, TX");
                TestHelpers.Press(form, "onGenerate");
            }));

            string[] source = File.ReadAllLines(Path.Combine(scope.Folder, "hcd", "13904.hcd"));
            string[] climate = File.ReadAllLines(Path.Combine(project, "climate.tmp"));
            // Line 1 "yyyyMMdd-yyyyMMdd", line 2 with the mean annual temperature at field 8, then
            // 25 lines a day: "M D YYYY sunrise sunset radiation" and 24 "H T P W S WT".
            DateTime first = DateTime.ParseExact(climate[0].Trim().Substring(0, 8), "yyyyMMdd", null);
            DateTime last = DateTime.ParseExact(climate[0].Trim().Substring(9, 8), "yyyyMMdd", null);
            int days = (int)(last - first).TotalDays + 1;
            Assert.Equal(new DateTime(2001, 7, 1), first);
            Assert.Equal(source.Length / 24, days);
            Assert.Equal(2 + 25 * days, climate.Length);
            string[] header = climate[1].Split(',');
            Assert.Equal(23, header.Length);
            Assert.InRange(Number(header[8]), 40, 90);
            for (int d = 0; d < days; d++)
            {
                DateTime day = first.AddDays(d);
                string[] dayLine = Fields(climate[2 + 25 * d], 6);
                Assert.Equal(day.Month + " " + day.Day + " " + day.Year, dayLine[0] + " " + dayLine[1] + " " + dayLine[2]);
                Assert.True(Number(dayLine[3]) > 0 && Number(dayLine[3]) < 12 && Number(dayLine[4]) > 12 && Number(dayLine[5]) > 0, climate[2 + 25 * d]);
                for (int h = 0; h < 24; h++)
                {
                    string[] hour = Fields(climate[3 + 25 * d + h], 6);
                    string[] record = source[24 * d + h].Split(',');
                    Assert.Equal(day.ToString("yyyyMMdd") + h.ToString("00"), record[0]);
                    Assert.Equal(h.ToString(), hour[0]);
                    Assert.Equal(Number(record[1]), Number(hour[1]));
                    Assert.Equal(Number(record[2]), Number(hour[3]));
                    Assert.Equal(Number(record[3]), Number(hour[4]));
                    Assert.Equal(10.0, Number(hour[5]));
                }
            }
        }

        [Fact]
        public void Interpolation_GivesValuesBetweenTheTwoStations()
        {
            string[] merged = null;
            string[] sites = null;
            Assert.Equal(1, Drive(form =>
            {
                sites = Interpolate(form, "SAN ANTONIO, TX", "640");
                merged = File.ReadAllLines(Path.Combine(scope.Folder, "hcd.tmp"));
            }));
            // The two nearest stations are the two with hourly files, nearest first.
            Assert.StartsWith("#1", sites[0]);
            Assert.Contains("AUSTIN", sites[0]);
            Assert.Contains("SAN ANTONIO", sites[1]);

            string[] austin = File.ReadAllLines(Path.Combine(scope.Folder, "hcd", "13904.hcd"));
            string[] antonio = File.ReadAllLines(Path.Combine(scope.Folder, "hcd", "12921.hcd"));
            Assert.Equal(365 * 24, merged.Length);
            for (int i = 0; i < merged.Length; i++)
            {
                string[] a = austin[i].Split(',');
                string[] b = antonio[i].Split(',');
                string[] m = merged[i].Split(',');
                Assert.Equal(a[0], m[0]);
                // Temperature after the lapse correction to the site's 640 ft (stations at 486
                // and 794 ft); then wind, sunshine, rain and humidity, each within rounding.
                AssertBetween(Number(a[1]) - 0.154 * 3.5, Number(b[1]) + 0.154 * 3.5, m[1], 0.05, merged[i]);
                AssertBetween(Number(a[2]), Number(b[2]), m[2], 0.05, merged[i]);
                AssertBetween(Number(a[3]), Number(b[3]), m[3], 0.5, merged[i]);
                AssertBetween(Number(a[4]), Number(b[4]), m[4], 0.005, merged[i]);
                AssertBetween(Number(a[5]), Number(b[5]), m[5], 0.05, merged[i]);
            }
        }

        [Fact]
        public void Interpolation_WeighsTheNearestStationAndCoolsAHigherSite()
        {
            // FormClimaticDataInput.stationInterpolate and the lapse correction in onGenerate_Click.
            string[] low = null;
            string[] high = null;
            Assert.Equal(2, Drive(form =>
            {
                Interpolate(form, "SAN ANTONIO, TX", "640");
                low = File.ReadAllLines(Path.Combine(scope.Folder, "hcd.tmp"));
                TestHelpers.Get<TextBox>(form, "txtElevation").Text = "1640";
                TestHelpers.Press(form, "onGenerate");
                high = File.ReadAllLines(Path.Combine(scope.Folder, "hcd.tmp"));
            }));

            // The nearest station (Austin) does not come back unchanged: where the two stations'
            // winds differ, the site's lies strictly between them.
            string[] austin = File.ReadAllLines(Path.Combine(scope.Folder, "hcd", "13904.hcd"));
            string[] antonio = File.ReadAllLines(Path.Combine(scope.Folder, "hcd", "12921.hcd"));
            int inside = 0, differ = 0;
            for (int i = 0; i < low.Length; i++)
            {
                double a = Number(austin[i].Split(',')[2]), b = Number(antonio[i].Split(',')[2]), m = Number(low[i].Split(',')[2]);
                if (a == b) continue;
                differ++;
                if (m > Math.Min(a, b) + 0.05 && m < Math.Max(a, b) - 0.05) inside++;
            }
            Assert.True(differ > 1000 && inside == differ, inside + " of " + differ + " hours between the stations");

            // 1000 ft higher is 3.5 F colder at every hour, whatever each station's weight.
            Assert.Equal(low.Length, high.Length);
            for (int i = 0; i < low.Length; i++)
                Assert.InRange(Number(high[i].Split(',')[1]) - Number(low[i].Split(',')[1]), -3.61, -3.39);
        }

        [Fact]
        public void MaterialFile_GivesEveryListTheStructureEditorBuilds()
        {
            foreach (int type in new[] { 3, 4, 5 })
            {
                Common.typeOfDesign = type;
                FormStructureMaterial2 form = new FormStructureMaterial2();
                StringCollection[] lists = null;
                DialogResult result;
                List<string> boxes = TestHelpers.ShowDriving(form, delegate
                {
                    lists = new StringCollection[4];
                    string[] names = { "l_CmbArr_Asphalt", "l_CmbArr_Base", "l_CmbArr_Subbase", "l_CmbArr_Subgrade" };
                    for (int i = 0; i < 4; i++) lists[i] = TestHelpers.Get<StringCollection>(form, names[i]);
                    form.Close();
                }, out result);
                form.Dispose();
                Assert.Empty(boxes);
                // The default rows (asphalt material 1, existing, subbase and subgrade material 0)
                // exist, and the existing layer and subbase names are those SIFCalc routes on.
                Assert.True(lists[0].Count >= 2);
                Assert.Equal(new[] { "Existing AC", "Existing JPCP", "Existing CRCP" }[type - 3], lists[1][0]);
                foreach (string name in new[] { "Granular Base", "Stabilized Base", "Stabilized Subgrade" })
                    Assert.Contains(name, lists[2].Cast<string>());
                Assert.NotEmpty(lists[3].Cast<string>());
            }
        }

        [Fact]
        public void StructureEditor_ShowsADesignProjectsLayerAndOkKeepsItsThickness()
        {
            // The overlay is the design layer; every layer was confirmed in its editor.
            Common.StructureMaterial2_ACoverlayDesignStatus[0] = true;
            Common.StructureMaterial2_ACoverlayerThickness[0] = 2.5;
            Common.StructureMaterial2_ACoverlayerEditStatus[0] = Common.StructureMaterial2_ExistingLayerEditStatus[0] = 1;
            Common.StructureMaterial2_SubbaseLayerEditStatus[0] = Common.StructureMaterial2_SubgradeEditStatus = 1;
            string[] row = null;

            // The editor alone opens, and OK closes it.
            Assert.Equal(1, TestHelpers.DoubleClickNode(main, "treeInputs", "Structure & Material Properties", dialog =>
            {
                SourceGrid.Grid grid = TestHelpers.Get<SourceGrid.Grid>(dialog, "grid1");
                row = new[] { grid[3, 0].Value.ToString(), grid[3, 2].Value.ToString() };
                TestHelpers.ClickOK(dialog);
            }));

            Assert.Equal(new[] { "Design Layer", "?" }, row);
            Assert.Equal(1, main.formMain_OKStructureInput);
            // OK clears the design flag, and the overlay keeps the thickness Save writes.
            Assert.False(Common.StructureMaterial2_ACoverlayDesignStatus[0]);
            Assert.Equal(2.5, Common.StructureMaterial2_ACoverlayerThickness[0]);
        }

        [Fact]
        public void StructureEditor_ClosedByTheTitleBarPutsBackWhatALayerEditorWrote()
        {
            string spacing = Common.ExistingAC_sCrackSpacing[0];
            FormStructureMaterial2 form = new FormStructureMaterial2();
            string written = null;
            DialogResult result;
            TestHelpers.ShowDriving(form, delegate
            {
                // The existing AC row's Edit button, and OK in its editor with a new crack spacing.
                SourceGrid.Grid grid = TestHelpers.Get<SourceGrid.Grid>(form, "grid1");
                int row = 1;
                while (grid[row, 3] == null || !"Existing AC".Equals(grid[row, 3].Value)) row++;
                TestHelpers.Call(form, "Grid1_BaseLayer_EditClick", grid[row, 5], EventArgs.Empty);
                written = Common.ExistingAC_sCrackSpacing[0];
                form.Close();
            }, out result, editor =>
            {
                TestHelpers.Get<TextBox>(editor, "numTxtBoxCrackSpacing").Text = "99";
                TestHelpers.ClickOK(editor);
            });
            form.Dispose();
            Assert.Equal("99", written);
            Assert.Equal(spacing, Common.ExistingAC_sCrackSpacing[0]);
        }

        [Fact]
        public void TrafficOkByKey_ABlankFieldStoresNothing()
        {
            // Space on the focused OK raises Click without the MouseDown that holds the check.
            string adt = Common.TrafficDesign_ADT_Begin, speed = Common.TrafficDesign_speed;
            FormTrafficInputForDesign dialog = new FormTrafficInputForDesign();
            DialogResult result;
            List<string> boxes = TestHelpers.ShowDriving(dialog, delegate
            {
                TestHelpers.Get<Control>(dialog, "numTxtADT_Begin").Text = "";
                TestHelpers.Get<Control>(dialog, "numTxtSpeed").Text = "45";
                TestHelpers.Press(dialog, "buttonOK");
                if (dialog.Visible) dialog.Close();
            }, out result);

            Assert.Single(boxes);
            Assert.Equal(new[] { adt, speed }, new[] { Common.TrafficDesign_ADT_Begin, Common.TrafficDesign_speed });
            Assert.False(Common.ifNeedSave);
        }

        [Fact]
        public void MonthlyAdjustment_AFileThatFailsSaysSoAndKeepsTheFactors()
        {
            File.WriteAllText(Path.Combine(scope.Folder, "Default", "MA.xml"),
                "<dataroot><Ma><MonthlyAdjustment>January</MonthlyAdjustment><Class_x0020_4>1.1</Class_x0020_4></Ma></dataroot>");
            string notXml = Path.Combine(scope.Folder, "projects", "factors.maf");
            File.WriteAllText(notXml, "January,1.1");
            FormMonthlyAdjustment form = new FormMonthlyAdjustment();
            FileDialog save = TestHelpers.Get<SaveFileDialog>(form, "saveFileDialog1");
            FileDialog open = TestHelpers.Get<OpenFileDialog>(form, "openFileDialog1");
            string[] row = null;
            DialogResult result;
            // Export into /proc, where no file can be made, then load a file that is not XML.
            List<string> shown = TestHelpers.ShowDriving(form, delegate
            {
                TestHelpers.Press(form, "buttonExportMAF");
                TestHelpers.Press(form, "buttonLoadMAF");
                SourceGrid.Grid grid = TestHelpers.Get<SourceGrid.Grid>(form, "grid1");
                row = new[] { grid[1, 1].ToString(), grid[1, 2].ToString() };
                form.Close();
            }, out result, dialog =>
            {
                if (!TestHelpers.Answer(dialog, save, "/proc/factors.maf") && !TestHelpers.Answer(dialog, open, notXml))
                    dialog.Close();
            });
            form.Dispose();

            // Each file dialog is followed by a message.
            Assert.Equal(4, shown.Count);
            Assert.Equal(new[] { "January", "1.1" }, row);
        }

        [Fact]
        public void SaveToGeneralInput_FindsTheDefaultGradeInTheMaterialFile()
        {
            // A new project's defaults: one Level 3 overlay of surface material 1, PG 64-22.
            Assert.Equal(0, TestHelpers.ClosingMessageBoxes(SIFCalc.saveToGeneralInput));

            string[] lines = File.ReadAllLines(Path.Combine(project, "GeneralInput.tmp"));
            string written = Array.Find(lines, line => line.EndsWith("'Dynamic Modulus Parameters'"));
            string[] p = written.Split(',');
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(scope.Folder, "Default", "material.xml"));
            XmlNode grade = doc.SelectNodes("/material/materialDefault[layer='surface']")[1].SelectSingleNode("Property/binderGrade[@name='6422']");
            string[] names = { "delta", "alpha", "beta", "gama", "shifta4", "shifta5", "shifta6" };
            for (int i = 0; i < 7; i++)
                Assert.Equal(Number(grade.Attributes[names[i]].Value), Number(p[i]));

            // Moduli of asphalt at 10 Hz: some GPa at 70 F, stiffer at 40 F.
            Func<double, double> gpa = t =>
            {
                double shift = Number(p[4]) * t * t + Number(p[5]) * t + Number(p[6]);
                return Math.Pow(10, Number(p[0]) + Number(p[1]) / (1 + Math.Exp(Number(p[2]) + Number(p[3]) * (-1 - shift)))) / 1000;
            };
            Assert.InRange(gpa(70), 1, 30);
            Assert.True(gpa(40) > gpa(70));
        }

        /// <summary>
        /// Opens the climate editor as the main window does and runs the user's steps once it is
        /// up; the editor is then closed. Asserts that no message box came up and returns how
        /// many times the save dialog did (it is cancelled).
        /// </summary>
        private static int Drive(Action<FormClimaticDataInput> steps)
        {
            FormClimaticDataInput form = new FormClimaticDataInput();
            string save = TestHelpers.Get<SaveFileDialog>(form, "saveFileDialog1").Title;
            DialogResult result;
            List<string> closed = TestHelpers.ShowDriving(form, delegate
            {
                steps(form);
                form.Close();
            }, out result);
            form.Dispose();
            foreach (string title in closed)
                Assert.Equal(save, title);
            return closed.Count;
        }

        /// <summary>
        /// Create New, a station picked in the list, Interpolate, then a site typed between
        /// Austin (about 23 miles) and San Antonio (about 42 miles) and left; the two nearest
        /// stations ticked and Generate. Returns the six station captions.
        /// </summary>
        private static string[] Interpolate(FormClimaticDataInput form, string picked, string elevation)
        {
            TestHelpers.Press(form, "buttonGenerateNewFile");
            Pick(form, picked);
            TestHelpers.Get<RadioButton>(form, "radioInterpolate").Checked = true;
            TextBox latitude = TestHelpers.Get<TextBox>(form, "txtLatitude");
            TextBox longitude = TestHelpers.Get<TextBox>(form, "txtLongitude");
            latitude.Text = "29.55";
            TestHelpers.Call(form, "txtLatitude_Leave", latitude, EventArgs.Empty);
            longitude.Text = "-97.55";
            TestHelpers.Call(form, "txtLongitude_Leave", longitude, EventArgs.Empty);
            TestHelpers.Get<TextBox>(form, "txtElevation").Text = elevation;
            string[] sites = new string[6];
            for (int i = 0; i < 6; i++)
            {
                CheckBox site = TestHelpers.Get<CheckBox>(form, "m_Site" + (i + 1));
                site.Checked = i < 2;
                sites[i] = site.Text;
            }
            TestHelpers.Press(form, "onGenerate");
            return sites;
        }

        private static void Pick(FormClimaticDataInput form, string station)
        {
            ListBox list = TestHelpers.Get<ListBox>(form, "lbWeatherStation");
            list.SelectedIndex = list.Items.IndexOf(station);
        }

        private static string[] Fields(string line, int count)
        {
            string[] fields = line.Trim().Split(' ');
            Assert.True(fields.Length == count, line);
            return fields;
        }

        private static void AssertBetween(double x, double y, string value, double rounding, string line)
        {
            double v = Number(value);
            Assert.True(v >= Math.Min(x, y) - rounding && v <= Math.Max(x, y) + rounding, line);
        }

        private static double Number(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
