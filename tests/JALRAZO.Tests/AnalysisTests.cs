using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace JALRAZO.Tests
{
    /// <summary>
    /// The analysis as FormMain runs it (FormMain.analysis): the temperature model im.exe, the
    /// layered-elastic program strDos.exe, and the result workbook and tree, for a project made
    /// with File > New in a scratch copy of the program folder (the stand-in programs, Default/
    /// and hcd/ as the build lays them out), its climate generated from a shipped station.
    /// </summary>
    public class AnalysisTests : IDisposable
    {
        private readonly TestHelpers.CommonScope scope = new TestHelpers.CommonScope();
        private readonly string currentDirectory = Environment.CurrentDirectory;
        private readonly FormMain main;
        private readonly string project;

        public AnalysisTests()
        {
            string built = Path.GetDirectoryName(new Uri(typeof(Common).Assembly.CodeBase).LocalPath);
            foreach (string file in new[] { "im.exe", "strDos.exe" })
                File.Copy(Path.Combine(built, file), Path.Combine(scope.Folder, file));
            foreach (string folder in new[] { "Default", "hcd" })
            {
                Directory.CreateDirectory(Path.Combine(scope.Folder, folder));
                foreach (string file in Directory.GetFiles(Path.Combine(built, folder)))
                    File.Copy(file, Path.Combine(scope.Folder, folder, Path.GetFileName(file)));
            }
            main = TestHelpers.NewProject();
            project = Common.projectFolderName + "\\_" + Common.projectName + "\\";
        }

        public void Dispose()
        {
            // The analysis leaves the current directory at the program's folder.
            Environment.CurrentDirectory = currentDirectory;
            main.Dispose();
            scope.Dispose();
        }

        [Fact]
        public void TemperatureModel_DepthFollowsTheAirWithASmallerDailySwingAndALag()
        {
            FillProject();
            SIFCalc.saveToICM();
            TestHelpers.Call(main, "generate_thermalFile");
            SIFCalc.openWriteThermalFile();
            SIFCalc.openThermalFile();

            // The air temperature of each hour of the climate year, by month, day and hour.
            var air = new Dictionary<string, double>();
            string[] climate = File.ReadAllLines(project + "climate.tmp");
            for (int d = 2; d + 24 < climate.Length; d += 25)
            {
                string[] day = climate[d].Trim().Split(' ');
                for (int h = 0; h < 24; h++)
                    air[int.Parse(day[0]).ToString("00") + int.Parse(day[1]).ToString("00") + h.ToString("00")] = Number(climate[d + 1 + h].Trim().Split(' ')[1]);
            }
            string[] stamps = Field<string[]>("yearMonthDateHour");
            double[,] table = Field<double[,]>("depthPointsTemperature");
            int days = stamps.Length / 24;
            Assert.True(days >= 365, days + " days");
            Assert.EndsWith("00", stamps[0]);

            // At 4 in and at 12 in (columns 3 and 7, depths 0, 0.5, 2, 4, ...): the daily means
            // go with the air's, the daily swing is smaller, and the warmest hour comes later.
            double[] airCycle = new double[24];
            foreach (int column in new[] { 3, 7 })
            {
                double[] cycle = new double[24];
                double swing = 0, airSwing = 0;
                double[] means = new double[days], airMeans = new double[days];
                for (int d = 0; d < days; d++)
                {
                    double[] t = new double[24], a = new double[24];
                    for (int h = 0; h < 24; h++)
                    {
                        t[h] = table[24 * d + h, column];
                        a[h] = air[stamps[24 * d + h].Substring(4, 6)];
                        cycle[h] += t[h] / days;
                        airCycle[h] += column == 3 ? a[h] / days : 0;
                    }
                    swing += (t.Max() - t.Min()) / days;
                    airSwing += (a.Max() - a.Min()) / days;
                    means[d] = t.Average();
                    airMeans[d] = a.Average();
                }
                Assert.True(Correlation(means, airMeans) > 0.9, "daily means at column " + column);
                Assert.True(swing < airSwing, "swing " + swing + " at column " + column + ", air " + airSwing);
                Assert.True(Array.IndexOf(cycle, cycle.Max()) > Array.IndexOf(airCycle, airCycle.Max()), "warmest hour at column " + column);
            }
        }

        [Fact]
        public void LayeredElastic_SubLayersCompressLessWhenStiffer()
        {
            // Two 1-in sub-layers of one overlay on 6 in of existing AC, 12 in of base and the
            // subgrade, as mainCalculate hands them to the layered-elastic program.
            double[] z = SIFCalc.seperatedOverlayLayerZCoordinate(new double[] { 0, 1, 1 });
            Func<double, double[]> compressions = overlay => (double[])typeof(SIFCalc)
                .GetMethod("deltaDef_Str_Newest_nonEquivalent", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { 5, new double[] { 0, overlay, overlay, 500, 50, 30 }, new double[] { 0, 1, 1, 6, 12, 0 },
                    new double[] { 0, 0.35, 0.35, 0.35, 0.35, 0.4 }, 1, z, new int[] { 0, 1, 1 } });

            double[] soft = compressions(200);
            double[] stiff = compressions(800);

            // The deflection falls with depth (the code floors a compression at 1e-8 in), and
            // less so through a stiffer layer.
            for (int j = 1; j <= 2; j++)
            {
                Assert.True(stiff[j] > 1e-6, "sub-layer " + j + ": " + stiff[j]);
                Assert.True(stiff[j] < soft[j], "sub-layer " + j + ": " + stiff[j] + " vs " + soft[j]);
            }
        }

        [Fact]
        public void Prediction_WritesTheWorkbookOfTheCalculationAndListsItInTheResultTree()
        {
            FillProject();

            Assert.Equal(0, TestHelpers.ClosingMessageBoxes(() => TestHelpers.Call(main, "analysis")));

            Assert.Equal("Analysis Status: Completed", TestHelpers.Get<Label>(main, "lblStatus").Text);
            foreach (string label in new[] { "lblICMInfo", "lblGeneralInput", "lblCalculate", "lblSaveToExcel" })
                Assert.EndsWith("...Done", TestHelpers.Get<Label>(main, label).Text);

            // The base and the subgrade, left at New's default, are given their typical modulus.
            string[] levels = File.ReadAllLines(project + "GeneralInput.tmp").Where(line => line.EndsWith("'Unbound Material Modulus Level'")).ToArray();
            Assert.Equal(new[] { "level2", "level2" }, levels.Select(line => line.Split(',')[0]));

            // The workbook holds the sheets and charts, and the table, under its two header rows,
            // the months, cracking (the three runs' mean) and rut depths (the last run's) that
            // mainCalculate computed.
            string workbook = project + Common.projectName + ".xls";
            Excel._Workbook book = new Excel.Application().Workbooks.Open(workbook, 0, true, 5, Missing.Value, Missing.Value,
                true, Excel.XlPlatform.xlWindows, Missing.Value, false, false, 0, true, 1, 0);
            Assert.NotNull(book.Worksheets.get_Item("Input Summary"));
            Assert.NotNull(book.Charts.get_Item("Reflective Cracking Plot"));
            Assert.NotNull(book.Charts.get_Item("AC Rutting Plot"));
            var table = (Excel._Worksheet)book.Worksheets.get_Item("General Results Summary Table");
            int cracking = Column(table, "Reflective Cracking Rate (%)");
            int rutting = Column(table, "OL Total Rut Depth (in)");
            double[] rut = Field<double[]>("totalRuttingDepth");
            Assert.Equal(180, SIFCalc.designMonths);
            for (int m = 1; m <= SIFCalc.designMonths; m++)
            {
                Assert.Equal(m, Cell(table, m + 2, 1));
                Assert.Equal(SIFCalc.monthRC[m], Cell(table, m + 2, cracking), 10);
                Assert.Equal(rut[m], Cell(table, m + 2, rutting), 10);
            }
            Assert.True(SIFCalc.monthRC[180] > 0 && rut[180] > rut[1]);

            // The rutting chart's limit lies on the rows of its curve (SIFCalc_resultSaveToExcel.cs:2261).
            Dictionary<string, int[]> rows = SeriesRows(workbook, "AC Rutting Plot");
            Assert.Equal(3, rows["Analysis Limit"][0]);
            Assert.Equal(rows["Total AC overlay Rut Depth"], rows["Analysis Limit"]);

            // The result tree lists them, and each opens through the workbook with no "No Result.".
            TreeView tree = TestHelpers.Get<TreeView>(main, "treeResults");
            TreeNodeCollection groups = tree.Nodes[0].Nodes;
            Assert.Equal(new[] { "Input Summary", "Output Summary" }, Texts(groups));
            Assert.Equal(new[] { "General Information", "Traffic", "Climate", "Structure & Material Properties" }, Texts(groups[0].Nodes));
            Assert.Equal(new[] { "General Results Summary Table", "Reflective Cracking Plot", "AC Rutting Plot" }, Texts(groups[1].Nodes));
            foreach (TreeNode node in groups[0].Nodes.Cast<TreeNode>().Concat(groups[1].Nodes.Cast<TreeNode>()))
            {
                tree.SelectedNode = node;
                Assert.Equal(0, TestHelpers.ClosingMessageBoxes(() => TestHelpers.Call(main, "treeResults_DoubleClick", tree, EventArgs.Empty)));
            }

            // The design output of the same project, the overlay its design layer, with FormMain's
            // three trials around 2 in: the cracking chart's limit has as many months as its
            // curves (SIFCalc_resultSaveToExcel.cs:2388).
            Common.StructureMaterial2_ACoverlayDesignStatus[0] = true;
            Common.designLayerNumber = 1;
            Common.TargetThickness_H = 2;
            for (int m = 0; m < 3; m++)
            {
                SIFCalc.GI_layerThickness[1] = 2.5 - 0.5 * m;
                SIFCalc.mainCalculate();
                SIFCalc.tryThick[m] = SIFCalc.GI_layerThickness[1];
                SIFCalc.saveToResultArray(m);
            }
            Assert.Equal(0, TestHelpers.ClosingMessageBoxes(() => SIFCalc.resultOutput(1)));
            rows = SeriesRows(workbook, "Reflective Cracking Plot");
            Assert.Equal(4, rows.Count);
            foreach (int[] curve in rows.Values)
                Assert.Equal(curve[1] - curve[0], rows["Analysis Limit"][1] - rows["Analysis Limit"][0]);
        }

        /// <summary>
        /// What the editors store for the parts of a new project that New leaves open: the layers'
        /// material names, the overlay's fracture (A, n) and rutting (alpha, mu) properties, and
        /// the climate, generated from a shipped station; every node then shows complete.
        /// </summary>
        private void FillProject()
        {
            Common.StructureMaterial2_stringACoverlayMaterialType[0] = "Dense-Graded HMA";
            Common.StructureMaterial2_stringExisinglayerMaterialType[0] = "Existing AC";
            Common.StructureMaterial2_stringSubbaselayerMaterialType[0] = "Granular Base";
            Common.StructureMaterial2_stringSubgradeMaterialType = "Natural Subgrade";
            Common.FracturePropertyData_AValues[0, 0] = "1.5E-07";
            Common.FracturePropertyData_nValues[0, 0] = "3.5";
            Common.RuttingPropertyData_AValues[0, 0] = "0.75";
            Common.RuttingPropertyData_nValues[0, 0] = "1.0";
            GenerateClimate("AUSTIN, TX");
            Common.ClimateInput_currentFileName = scope.Folder + "\\projects\\Austin.icm";
            main.formMain_OKGeneralInformation = main.formMain_OKProjectIdentification = main.formMain_OKCriteria = 1;
            main.formMain_OKTrafficInput = main.formMain_OKClimateInput = main.formMain_OKStructureInput = 1;
        }

        /// <summary>
        /// The climate editor's Create New Climatic Data File, one station picked, Generate: the
        /// project's climate.tmp from the station's hourly file.
        /// </summary>
        private void GenerateClimate(string station)
        {
            using (var form = new FormClimaticDataInput())
            using (var timer = new Timer())
            {
                form.Shown += delegate
                {
                    TestHelpers.Press(form, "buttonGenerateNewFile");
                    ListBox list = TestHelpers.Get<ListBox>(form, "lbWeatherStation");
                    list.SelectedIndex = list.Items.IndexOf(station);
                    TestHelpers.Press(form, "onGenerate");
                    form.Close();
                };
                // The file dialog that offers to keep the climate as an .icm file is cancelled.
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form other in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (other != form && other.Visible)
                            other.Close();
                    }
                };
                timer.Start();
                form.ShowDialog();
            }
            Assert.True(File.Exists(project + "climate.tmp"));
        }

        private static int Column(Excel._Worksheet sheet, string header)
        {
            int c = 1;
            while (c < 256 && !header.Equals(((Excel.Range)sheet.Cells[2, c]).Value2))
                c++;
            Assert.True(c < 256, header);
            return c;
        }

        private static double Cell(Excel._Worksheet sheet, int row, int column)
        {
            return Convert.ToDouble(((Excel.Range)sheet.Cells[row, column]).Value2);
        }

        /// <summary>
        /// The first and last row of each series' values in a chart, by series name, from the
        /// cell references the workbook file keeps (stubs/Excel/Excel.cs gives its format).
        /// </summary>
        private static Dictionary<string, int[]> SeriesRows(string workbook, string chart)
        {
            var rows = new Dictionary<string, int[]>();
            bool inChart = false;
            string series = null;
            foreach (string line in File.ReadAllLines(workbook))
            {
                string[] f = line.Split('\t');
                if (f[0] == "sheet" || f[0] == "chart")
                    inChart = f[0] == "chart" && f[1] == chart;
                else if (inChart && f[0] == "series")
                    series = f[1];
                else if (inChart && f[0] == "y")
                {
                    Match m = Regex.Match(f[1], @"!R(\d+)C\d+:R(\d+)C\d+$");
                    rows[series] = new[] { int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value) };
                }
            }
            return rows;
        }

        private static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(node => node.Text).ToArray();
        }

        private static double Correlation(double[] x, double[] y)
        {
            double mx = x.Average(), my = y.Average(), sxy = 0, sxx = 0, syy = 0;
            for (int i = 0; i < x.Length; i++)
            {
                sxy += (x[i] - mx) * (y[i] - my);
                sxx += (x[i] - mx) * (x[i] - mx);
                syy += (y[i] - my) * (y[i] - my);
            }
            return sxy / Math.Sqrt(sxx * syy);
        }

        private static T Field<T>(string name)
        {
            return (T)typeof(SIFCalc).GetField(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
        }

        private static double Number(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
