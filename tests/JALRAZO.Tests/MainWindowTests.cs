/*
 * Checks the main window by driving FormMain and the static fields of Common inside a
 * TestHelpers.CommonScope, mostly without showing the window. The save and open tests share one
 * order of calls: TestHelpers.NewProject, set Common's fields, writeVariableToFile to write the
 * .apj, then open_FileOfName to read it back. Private methods reach FormMain's members by name
 * through TestHelpers. One test starts the built program under mono as a separate process and
 * watches its folders. Message boxes are counted by closing them, so a failure report shows up as
 * one more box than expected.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace JALRAZO.Tests
{
    /// <summary>
    /// The main window: its start, and its projects saved and opened (FormMain.cs).
    /// </summary>
    public class MainWindowTests
    {
        [Fact]
        public void Construction_LoadsTheTreeAndToolbarImages()
        {
            using (new TestHelpers.CommonScope())
            using (FormMain main = new FormMain())
            using (Form plain = new Form())
            {
                // Tree state icons 0-2 and the result icons 7-9; toolbar New, Open, Save.
                Assert.True(TestHelpers.Get<ImageList>(main, "imageList1").Images.Count >= 10);
                Assert.Equal(3, TestHelpers.Get<ImageList>(main, "imageList2").Images.Count);
                Assert.NotNull(TestHelpers.Get<PictureBox>(main, "pictureBox2").Image);
                // A plain Form carries the default icon, so a different object shows that the main
                // window set its own.
                Assert.NotSame(plain.Icon, main.Icon);
            }
        }

        [Fact]
        public void Start_ProgramLoadsBesideItsFoldersAndOpensABareProjectName()
        {
            // Application.StartupPath of the test host is the host's folder, so the program is
            // started as the README starts it, in the main project's output folder, with a
            // project of projects/ named without its folder.
            DirectoryInfo net48 = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            // BaseDirectory is trimmed first so that DirectoryInfo.Name is the last folder and
            // Parent.Name the one above it. For R/tests/JALRAZO.Tests/bin/Debug/net48, the five
            // ".." steps lead to R, and the result is R/bin/Debug/net48.
            string folder = Path.GetFullPath(Path.Combine(net48.FullName, "../../../../../bin", net48.Parent.Name, net48.Name));
            string temp = Path.Combine(folder, "$Temp");
            // The $Temp folder is created here so its removal can later be seen as proof that
            // FormMain_Load ran.
            Directory.CreateDirectory(temp);
            // A GUID in the name keeps this project apart from any other in the shared projects
            // folder.
            string name = "Start" + Guid.NewGuid().ToString("N");
            using (new TestHelpers.CommonScope())
            using (FormMain main = TestHelpers.NewProject())
            {
                // The project is written into the program's own projects folder, not the scope
                // folder, because that is where the started program looks for it.
                Common.projectFolderName = Path.Combine(folder, "projects");
                Common.projectName = name;
                TestHelpers.Call(main, "writeVariableToFile");
            }

            var start = new ProcessStartInfo("mono", "JALRAZO.exe " + name + ".apj");
            start.WorkingDirectory = folder;
            start.UseShellExecute = false;
            // Standard error is redirected so that, if the program exits early, its error text
            // becomes the assertion message.
            start.RedirectStandardError = true;
            using (Process program = Process.Start(start))
            {
                try
                {
                    // FormMain_Load removes a $Temp left by an earlier run, then opens the project.
                    Stopwatch clock = Stopwatch.StartNew();
                    // Polls every 100 ms for up to 30 s, and stops as soon as $Temp is gone or the
                    // process has exited.
                    while (Directory.Exists(temp) && !program.HasExited && clock.ElapsedMilliseconds < 30000)
                        Thread.Sleep(100);
                    // The extra 1.5 s gives the opened project time to crash, if it is going to,
                    // before HasExited is checked.
                    Thread.Sleep(1500);
                    Assert.False(program.HasExited, program.HasExited ? program.StandardError.ReadToEnd() : "");
                    Assert.False(Directory.Exists(temp));
                }
                finally
                {
                    // The finally block kills the program and deletes the .apj and its "_" folder
                    // even when an assertion failed.
                    if (!program.HasExited)
                        program.Kill();
                    File.Delete(Path.Combine(folder, "projects", name + ".apj"));
                    Directory.Delete(Path.Combine(folder, "projects", "_" + name), true);
                }
            }
        }

        [Fact]
        public void SaveThenOpen_EveryFieldComesBack()
        {
            using (var scope = new TestHelpers.CommonScope())
            using (FormMain main = TestHelpers.NewProject())
            {
                // Every value of the project differs from New's default; in the tables, the
                // first two cells of each row, the ones the counts (2 here) say are stored.
                // Not project data: the program's folder, the project counter, the save flags.
                string[] notData = { "executivePath", "relatedFileName", "projectNo", "ifNeedSave", "ifConsistent", "ifNeedSaveDueToOutput" };
                // n counts the calls to Change, so each string field gets its own value, such as
                // "v1" or "v2".
                int n = 0;
                foreach (FieldInfo field in typeof(Common).GetFields(BindingFlags.Static | BindingFlags.Public))
                {
                    if (Array.IndexOf(notData, field.Name) >= 0)
                        continue;
                    Array array = field.GetValue(null) as Array;
                    // Fields that are not arrays are changed directly.
                    if (array == null)
                    {
                        field.SetValue(null, Change(field.FieldType, field.GetValue(null), ref n));
                        continue;
                    }
                    // Each flat position i is decoded into one index per dimension, with the last
                    // dimension varying fastest.
                    int[] index = new int[array.Rank];
                    for (int i = 0; i < array.Length; i++)
                    {
                        int rest = i;
                        bool inCounts = true;
                        for (int d = array.Rank - 1; d >= 0; d--)
                        {
                            index[d] = rest % array.GetLength(d);
                            rest /= array.GetLength(d);
                            // For a 3x5 array, i = 7 gives index[1] = 2 and index[0] = 1, so that
                            // cell is skipped. Only cells whose every dimension after the first is
                            // 0 or 1 are changed. In one-dimensional arrays every element is
                            // changed.
                            if (d > 0 && index[d] > 1)
                                inCounts = false;
                        }
                        if (inCounts)
                            array.SetValue(Change(array.GetType().GetElementType(), array.GetValue(index), ref n), index);
                    }
                }
                // These replace the counts that Change only incremented, so the tables store
                // exactly the two changed cells of each row.
                Common.AsphaltModulus_NoOfTemperatures = new int[] { 2, 2, 2 };
                Common.AsphaltModulus_NoOfFrequencies = new int[] { 2, 2, 2 };
                // Written in full, so an empty cell would come back as "".
                for (int i = 0; i < 5; i++)
                    for (int j = 2; j < 12; j++)
                        Common.UnboundMaterial_MonthlyModulus[i, j] = "m" + j;
                // A comma and a line break inside a single value test that the file keeps them
                // within one field.
                Common.GeneralInformation_Description = "Two lines, a comma\r\nand the second";
                Common.ClimateInput_currentFileName = Path.Combine(scope.Folder, "Site.icm");
                File.WriteAllText(Common.ClimateInput_currentFileName, "");
                Common.ProjectIdentification_projectDate = new DateTime(2011, 3, 4);
                Common.StructureMaterial2_ACoverlayDesignStatus = new bool[] { false, true, false };
                Common.designLayerNumber = 2;
                Common.projectName = "Road";
                Common.projectFolderName = scope.Folder;
                int[] icons = { 1, 2, 1, 2, 1, 2, 2, 1 };
                SetIcons(main, icons);

                TestHelpers.Call(main, "writeVariableToFile");
                // The state just written is the expected state after reopening.
                var saved = TestHelpers.Snapshot();
                // New resets the fields to their defaults, so anything that matches afterwards
                // must have come from Road.apj.
                TestHelpers.Call(main, "menuNewAction");
                // New keeps these, so they are cleared to come from the file.
                Common.GeneralInformationLineNo = Common.ClimateLineNo = Common.TrafficLineNo = 0;
                Common.StructureMaterialPropertyLineNo = Common.designLayerNumber = 0;
                TestHelpers.Call(main, "open_FileOfName", Path.Combine(scope.Folder, "Road.apj"));

                // Not in the file, and New sets them: they keep New's values.
                TestHelpers.AssertSame(saved, TestHelpers.Snapshot(), "projectNo",
                    "AsphaltModulus_sMaterialType", "AsphaltModulus_sReferenceTemperature");
                // The eight status icons of the tree nodes are restored from the file as well.
                Assert.Equal(icons, Icons(main));
            }
        }

        [Fact]
        public void Save_FileThatCannotBeCreatedLeavesTheChangesUnsaved()
        {
            using (var scope = new TestHelpers.CommonScope())
            using (FormMain main = TestHelpers.NewProject())
            {
                // A saved project whose file name a folder has taken.
                Common.projectName = "Road";
                Common.projectFolderName = scope.Folder;
                Directory.CreateDirectory(Path.Combine(scope.Folder, "Road.apj"));
                // ifNew is cleared by reflection, as for a project that was saved before.
                typeof(FormMain).GetField("ifNew", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, false);
                Common.ifNeedSave = true;

                // Exactly one message box is expected, the report that the file could not be
                // written.
                Assert.Equal(1, TestHelpers.ClosingMessageBoxes(() => TestHelpers.Call(main, "saveToProject")));
                // Exit and Open still ask to save.
                Assert.True(Common.ifNeedSave);
            }
        }

        [Fact]
        public void Open_TakesNameAndFolderAfterEitherSeparator()
        {
            using (var scope = new TestHelpers.CommonScope())
            using (FormMain main = TestHelpers.NewProject())
            {
                Common.projectName = "Road";
                Common.projectFolderName = scope.Folder;
                TestHelpers.Call(main, "writeVariableToFile");

                // Both separators are tried. Each time the name must come back without its folder
                // or ".apj", and the folder must come back without the name.
                foreach (string path in new[] { scope.Folder + "/Road.apj", scope.Folder + "\\Road.apj" })
                {
                    Common.projectName = "Other";
                    Common.projectFolderName = "Elsewhere";
                    TestHelpers.Call(main, "open_FileOfName", path);
                    Assert.Equal("Road", Common.projectName);
                    Assert.Equal(scope.Folder, Common.projectFolderName);
                }
            }
        }

        [Fact]
        public void Open_MissingFileKeepsTheProjectsNameAndFolder()
        {
            using (var scope = new TestHelpers.CommonScope())
            using (FormMain main = TestHelpers.NewProject())
            {
                string name = Common.projectName;
                string folder = Common.projectFolderName;

                // A missing file gives exactly one message box and leaves the current project's
                // name and folder as they were.
                int boxes = TestHelpers.ClosingMessageBoxes(
                    () => TestHelpers.Call(main, "open_FileOfName", scope.Folder + "/Gone.apj"));

                Assert.Equal(1, boxes);
                Assert.Equal(name, Common.projectName);
                Assert.Equal(folder, Common.projectFolderName);
            }
        }

        [Fact]
        public void ResultWithoutItsSheet_SaysNoResultAndTheProgramCarriesOn()
        {
            using (var scope = new TestHelpers.CommonScope())
            using (FormMain main = TestHelpers.NewProject())
            {
                // A project saved with results, whose workbook lacks the summary table.
                Common.projectName = "Road";
                Common.projectFolderName = scope.Folder;
                Common.treeResultStatus = 1;
                TestHelpers.Call(main, "writeVariableToFile");
                // An empty workbook is created through Excel interop where the project's results
                // file is expected. The file exists but has no summary sheet.
                new Microsoft.Office.Interop.Excel.Application().Workbooks.Add(Missing.Value).SaveAs(
                    Path.Combine(scope.Folder, "_Road", "Road.xls"), Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                TestHelpers.Call(main, "open_FileOfName", Path.Combine(scope.Folder, "Road.apj"));

                TreeView tree = TestHelpers.Get<TreeView>(main, "treeResults");
                // Selects the first child of the second child of the first root, which the next
                // assertion confirms is the summary table node.
                tree.SelectedNode = tree.Nodes[0].Nodes[1].Nodes[0];
                Assert.Equal("General Results Summary Table", tree.SelectedNode.Text);
                // "No Result." only, and the handler returns.
                Assert.Equal(1, TestHelpers.ClosingMessageBoxes(
                    () => TestHelpers.Call(main, "treeResults_DoubleClick", tree, EventArgs.Empty)));
            }
        }

        [Fact]
        public void AnalysisParametersOk_PartialChildMakesProjectPartial()
        {
            using (new TestHelpers.CommonScope())
            using (FormMain main = TestHelpers.NewProject())
            {
                // General Information is at 2 and Project Identification at 1. After OK sets
                // Criteria to 1, the project node still takes 2 from the partial child.
                main.formMain_OKGeneralInformation = 2;
                main.formMain_OKProjectIdentification = 1;

                TestHelpers.DoubleClickNode(main, "treeProject", "Analysis Parameters & Criteria",
                    dialog => TestHelpers.Press(dialog, "buttonOK"));

                Assert.Equal(1, main.formMain_OKCriteria);
                Assert.Equal(2, main.formMain_OKTreeProjects);
            }
        }

        /// <summary>
        /// Returns a value that differs from the input for each type it handles. A string becomes
        /// "v" plus the call count, an int is incremented, a bool is negated, a double gets 0.25
        /// added, and a DateTime is fixed. Any other type comes back unchanged, though n is still
        /// counted.
        /// </summary>
        private static object Change(Type type, object value, ref int n)
        {
            n++;
            if (type == typeof(string)) return "v" + n;
            if (type == typeof(int)) return (int)value + 1;
            if (type == typeof(bool)) return !(bool)value;
            if (type == typeof(double)) return (double)value + 0.25;
            if (type == typeof(DateTime)) return new DateTime(2011, 3, 4);
            return value;
        }

        /// <summary>
        /// Uses the same field order as Icons, so the array that is set and the array that is read
        /// compare element by element.
        /// </summary>
        private static void SetIcons(FormMain main, int[] icons)
        {
            main.formMain_OKGeneralInformation = icons[0];
            main.formMain_OKProjectIdentification = icons[1];
            main.formMain_OKCriteria = icons[2];
            main.formMain_OKTrafficInput = icons[3];
            main.formMain_OKClimateInput = icons[4];
            main.formMain_OKStructureInput = icons[5];
            main.formMain_OKTreeInputs = icons[6];
            main.formMain_OKTreeProjects = icons[7];
        }

        private static int[] Icons(FormMain main)
        {
            return new[] { main.formMain_OKGeneralInformation, main.formMain_OKProjectIdentification,
                main.formMain_OKCriteria, main.formMain_OKTrafficInput, main.formMain_OKClimateInput,
                main.formMain_OKStructureInput, main.formMain_OKTreeInputs, main.formMain_OKTreeProjects };
        }
    }
}
