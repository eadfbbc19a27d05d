/*
 * Tests for the main window's editors of General Information, Project Identification and
 * Performance Model & Calibration. Each test opens an editor through the main window's tree
 * double-click or menu handler and reads what the editor shows from Common. It then edits the
 * controls, presses OK or Cancel and checks what Common and the main window's flags hold
 * afterward. Most tests run inside a CommonScope wrapped around a new project from NewProject, so
 * Common starts from New's defaults and gets its values back at the end. Counts of the forms shown
 * confirm which message boxes appeared.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JALRAZO.Tests
{
    /// <summary>
    /// The editors the main window opens for General Information, Project Identification and
    /// Performance Model & Calibration: they show what Common holds, OK stores what was changed,
    /// Cancel changes nothing.
    /// </summary>
    public class ProjectDialogTests
    {
        /// <summary>
        /// Sets every General Information field in Common to a known value, checks that the dialog
        /// shows each one, changes them all and confirms that OK copies them back and resets the
        /// structure state.
        /// </summary>
        [Fact]
        public void GeneralInformation_ShowsCommonAndOkStoresTheChanges()
        {
            // The scope is made first, so its snapshot of Common is taken before NewProject
            // changes anything. It is also disposed last, after the main window.
            using (new TestHelpers.CommonScope())
            using (FormMain main = TestHelpers.NewProject())
            {
                Common.typeOfDesign = 4;
                Common.designYear = 20;
                Common.ifSpecifyConstructionInfo = false;
                Common.baseConstructionMonth = 1;
                Common.baseConstructionYear = 1995;
                Common.layerConstructionMonth = 2;
                Common.layerConstructionYear = 2005;
                Common.trafficOpenMonth = 3;
                Common.trafficOpenYear = 2006;
                Common.GeneralInformation_Description = "Old";
                // A completed structure, as a saved project brings it.
                main.formMain_OKStructureInput = Common.OK_StructureInput = 1;
                // The answer runs from a timer tick inside WhileShowing. Values are captured there
                // and compared only after the dialog has closed.
                object[] shown = null;

                TestHelpers.DoubleClickNode(main, "treeProject", "General Information", dialog =>
                {
                    shown = new object[] { Get<RadioButton>(dialog, "radioACJPCP").Checked,
                        Get<NumericUpDown>(dialog, "numericDesignYear").Value,
                        Get<CheckBox>(dialog, "checkSpecifyConstructionInfo").Checked,
                        Get<ComboBox>(dialog, "comboBaseMonth").SelectedIndex, Get<NumericUpDown>(dialog, "numericBaseYear").Value,
                        Get<ComboBox>(dialog, "comboOverlayMonth").SelectedIndex, Get<NumericUpDown>(dialog, "numericOverlayYear").Value,
                        Get<ComboBox>(dialog, "comboTrafficMonth").SelectedIndex, Get<NumericUpDown>(dialog, "numericTrafficYear").Value,
                        Get<TextBox>(dialog, "textDescription").Text };
                    // Switches from radioACJPCP, which shows typeOfDesign 4, to radioACCRCP, which
                    // stores 5 as the assert below expects.
                    Get<RadioButton>(dialog, "radioACCRCP").Checked = true;
                    Get<NumericUpDown>(dialog, "numericDesignYear").Value = 25;
                    Get<CheckBox>(dialog, "checkSpecifyConstructionInfo").Checked = true;
                    Get<ComboBox>(dialog, "comboBaseMonth").SelectedIndex = 4;
                    Get<NumericUpDown>(dialog, "numericBaseYear").Value = 1998;
                    Get<ComboBox>(dialog, "comboOverlayMonth").SelectedIndex = 7;
                    Get<NumericUpDown>(dialog, "numericOverlayYear").Value = 2010;
                    Get<ComboBox>(dialog, "comboTrafficMonth").SelectedIndex = 9;
                    Get<NumericUpDown>(dialog, "numericTrafficYear").Value = 2011;
                    Get<TextBox>(dialog, "textDescription").Text = "New, two\r\nlines";
                    // Press raises Click through PerformClick. The refusal test further down uses
                    // ClickOK instead, which goes through the button's MouseDown.
                    TestHelpers.Press(dialog, "buttonOK");
                });

                // NumericUpDown.Value is a decimal, so years are expected as 20m and 1995m. Equals
                // on a boxed int would not match them. Each month combo's SelectedIndex equals the
                // stored month, for example baseConstructionMonth 1 shows index 1.
                Assert.Equal(new object[] { true, 20m, false, 1, 1995m, 2, 2005m, 3, 2006m, "Old" }, shown);
                Assert.Equal(new object[] { 5, 25, true, 4, 1998, 7, 2010, 9, 2011, "New, two\r\nlines" },
                    new object[] { Common.typeOfDesign, Common.designYear, Common.ifSpecifyConstructionInfo,
                        Common.baseConstructionMonth, Common.baseConstructionYear, Common.layerConstructionMonth,
                        Common.layerConstructionYear, Common.trafficOpenMonth, Common.trafficOpenYear, Common.GeneralInformation_Description });
                // OK marks the project as needing a save and as no longer consistent.
                Assert.True(Common.ifNeedSave && !Common.ifConsistent);
                Assert.Equal(1, main.formMain_OKGeneralInformation);
                // The structure inputs depend on the type of design, which changed.
                Assert.Equal(0, Common.OK_StructureInput);
                Assert.Equal(0, main.formMain_OKStructureInput);
            }
        }

        /// <summary>
        /// Checks that OK without a change of design type leaves the main window's structure flag
        /// alone.
        /// </summary>
        [Fact]
        public void GeneralInformationOk_SameTypeKeepsTheStructureState()
        {
            using (new TestHelpers.CommonScope())
            using (FormMain main = TestHelpers.NewProject())
            {
                // Structure completed since the last save: Common.OK_StructureInput still says 0.
                main.formMain_OKStructureInput = 1;

                // Presses OK at once, leaving the design type as New set it.
                TestHelpers.DoubleClickNode(main, "treeProject", "General Information", dialog => TestHelpers.Press(dialog, "buttonOK"));

                // The flag stays 1 even though Common.OK_StructureInput is 0. So OK does not copy
                // Common's value into the main window's flag when the type of design is unchanged.
                Assert.Equal(1, main.formMain_OKStructureInput);
            }
        }

        /// <summary>
        /// Checks that OK refuses construction dates where traffic opens before the overlay year.
        /// The refusal shows one message box and keeps the dialog and its edits. A corrected year
        /// is then accepted.
        /// </summary>
        [Fact]
        public void GeneralInformationOk_RefusedDatesKeepTheDialogOpenWithTheEdits()
        {
            using (new TestHelpers.CommonScope())
            using (FormMain main = TestHelpers.NewProject())
            {
                // Opened as the main window opens it; traffic opening before the overlay.
                FormGeneralInformation dialog = new FormGeneralInformation();
                dialog.prop_typeOfDesign = Common.typeOfDesign;
                dialog.prop_designYear = Common.designYear;
                object[] afterRefusal = null;
                DialogResult result;
                // ShowDriving runs the delegate from the dialog's Shown event and closes any
                // message box from a timer. A WhileShowing timer tick could not drive the dialog
                // through a message box here.
                var boxes = TestHelpers.ShowDriving(dialog, delegate
                {
                    Get<CheckBox>(dialog, "checkSpecifyConstructionInfo").Checked = true;
                    Get<NumericUpDown>(dialog, "numericOverlayYear").Value = 2010;
                    Get<NumericUpDown>(dialog, "numericTrafficYear").Value = 2008;
                    // ClickOK goes through OnMouseDown, where the dialog validates. It returns
                    // after the timer has closed the message box the refusal shows.
                    TestHelpers.ClickOK(dialog);
                    // Visible true and DialogResult.None mean the dialog did not close, and the
                    // traffic year still reads 2008, so the edit was kept.
                    afterRefusal = new object[] { dialog.Visible, dialog.DialogResult, Get<NumericUpDown>(dialog, "numericTrafficYear").Value };
                    Get<NumericUpDown>(dialog, "numericTrafficYear").Value = 2011;
                    TestHelpers.ClickOK(dialog);
                    // If the second OK left the dialog open, closing it lets ShowDialog return, so
                    // the asserts below report the failure instead of the test waiting.
                    if (dialog.Visible) dialog.Close();
                }, out result);

                // Only one message box appears, so only the first OK was refused.
                Assert.Single(boxes);
                Assert.Equal(new object[] { true, DialogResult.None, 2008m }, afterRefusal);
                Assert.Equal(DialogResult.OK, result);
                // Common gets the second, valid pair: overlay 2010 and traffic 2011.
                Assert.Equal(new[] { 2010, 2011 }, new[] { Common.layerConstructionYear, Common.trafficOpenYear });
            }
        }

        /// <summary>
        /// Loads the Project Identification fields into Common, checks that the dialog shows them,
        /// changes each one and confirms what OK stores.
        /// </summary>
        [Fact]
        public void ProjectIdentification_ShowsCommonAndOkStoresTheChanges()
        {
            using (new TestHelpers.CommonScope())
            using (FormMain main = TestHelpers.NewProject())
            {
                Common.ProjectIdentification_location = "14 Austin";
                Common.ProjectIdentification_projectID = "227 TRAVIS";
                Common.ProjectIdentification_sectionID = "0015-13-077";
                Common.ProjectIdentification_functionClass = 1;
                // Both sides are compared by .Date, so a time part on the picker's value does not
                // matter.
                Common.ProjectIdentification_projectDate = new DateTime(2010, 5, 6);
                Common.ProjectIdentification_stationFormat = 1;
                Common.ProjectIdentification_stationBegin = "1.250";
                Common.ProjectIdentification_stationEnd = "3.500";
                Common.ProjectIdentification_trafficDirection = 2;
                object[] shown = null;

                TestHelpers.DoubleClickNode(main, "treeProject", "Project Identification", dialog =>
                {
                    ComboBox district = Get<ComboBox>(dialog, "comboDistrict");
                    ComboBox county = Get<ComboBox>(dialog, "comboCounty");
                    shown = new object[] { district.Text, county.Text, Get<TextBox>(dialog, "textSectionID").Text,
                        Get<ComboBox>(dialog, "comboFunctionClass").SelectedIndex, Get<DateTimePicker>(dialog, "dateTimeProjectDate").Value.Date,
                        Get<ComboBox>(dialog, "comboStationFormat").SelectedIndex, Get<TextBox>(dialog, "textStationBegin").Text,
                        Get<TextBox>(dialog, "textStationEnd").Text, Get<ComboBox>(dialog, "comboTrafficDirection").SelectedIndex };
                    // Items are selected by their exact text, including the two spaces in "57
                    // DALLAS". A text that is not in the list gives IndexOf -1, clearing the
                    // selection, and the stored location or ID would then fail the assert.
                    district.SelectedIndex = district.Items.IndexOf("18 Dallas");
                    county.SelectedIndex = county.Items.IndexOf("57  DALLAS");
                    Get<TextBox>(dialog, "textSectionID").Text = "0009-12-034";
                    Get<ComboBox>(dialog, "comboFunctionClass").SelectedIndex = 0;
                    Get<DateTimePicker>(dialog, "dateTimeProjectDate").Value = new DateTime(2012, 7, 8);
                    Get<ComboBox>(dialog, "comboStationFormat").SelectedIndex = 2;
                    // The project file cuts a value at its first comma.
                    Get<TextBox>(dialog, "textStationBegin").Text = "32.78,-96.80";
                    Get<TextBox>(dialog, "textStationEnd").Text = "32.90 -96.70";
                    Get<ComboBox>(dialog, "comboTrafficDirection").SelectedIndex = 3;
                    TestHelpers.Press(dialog, "buttonOK");
                });

                // Location is shown as the district combo's text and project ID as the county
                // combo's text.
                Assert.Equal(new object[] { "14 Austin", "227 TRAVIS", "0015-13-077", 1, new DateTime(2010, 5, 6), 1, "1.250", "3.500", 2 }, shown);
                // OK replaces the comma, so "32.78,-96.80" is stored as "32.78 -96.80". The end
                // value has no comma and is stored as typed.
                Assert.Equal(new object[] { "18 Dallas", "57  DALLAS", "0009-12-034", 0, new DateTime(2012, 7, 8), 2, "32.78 -96.80", "32.90 -96.70", 3 },
                    new object[] { Common.ProjectIdentification_location, Common.ProjectIdentification_projectID,
                        Common.ProjectIdentification_sectionID, Common.ProjectIdentification_functionClass,
                        Common.ProjectIdentification_projectDate.Date, Common.ProjectIdentification_stationFormat,
                        Common.ProjectIdentification_stationBegin, Common.ProjectIdentification_stationEnd,
                        Common.ProjectIdentification_trafficDirection });
                Assert.True(Common.ifNeedSave && !Common.ifConsistent);
                // OK also sets the main window's Project Identification flag to 1.
                Assert.Equal(1, main.formMain_OKProjectIdentification);
            }
        }

        /// <summary>
        /// Builds the dialog on its own, with no CommonScope and no main window, and checks only
        /// its county and district lists.
        /// </summary>
        [Fact]
        public void ProjectIdentification_CountyTextStartsWithItsNumber()
        {
            // FormUnboundMaterial reads the county number, 1 to 254, from the first three characters.
            using (var dialog = new FormProjectIdentification())
            {
                ComboBox county = Get<ComboBox>(dialog, "comboCounty");
                // 254 counties, numbered 1 to 254.
                Assert.Equal(254, county.Items.Count);
                // Item i must start with i + 1. For example, item 56 is "57  DALLAS", whose first
                // three characters "57 " parse as 57, because Convert.ToInt32 allows trailing
                // white space.
                for (int i = 0; i < county.Items.Count; i++)
                    Assert.Equal(i + 1, Convert.ToInt32(county.Items[i].ToString().Substring(0, 3)));
                // New's defaults are in the lists, so the dialog shows them.
                Assert.Contains("60  DELTA", county.Items.Cast<object>());
                Assert.Contains("01 Paris", Get<ComboBox>(dialog, "comboDistrict").Items.Cast<object>());
            }
        }

        /// <summary>
        /// Loads the model calibration values into Common, checks that the dialog shows them, edits
        /// them and confirms what OK stores.
        /// </summary>
        [Fact]
        public void Model_ShowsCommonAndOkStoresTheChanges()
        {
            using (new TestHelpers.CommonScope())
            using (FormMain main = TestHelpers.NewProject())
            {
                Common.Model_ReflectiveCrackingC1 = "-3.9";
                Common.Model_Beta = "4.5";
                Common.Model_Rutting_ifSpecialAnalysis = true;
                Common.Model_Rutting_k1 = "1.1";
                Common.Model_Rutting_k2 = "0.9";
                Common.Model_Crackpropagation_ifSpecialAnalysis = true;
                Common.Model_Crackpropagation_a1 = "14";
                Common.Model_Crackpropagation_a2 = "31";
                Common.Model_Crackpropagation_a3 = "1100";
                object[] shown = null;

                // Call invokes the main window's private menu handler. WhileShowing answers the
                // modal dialog it opens, from the timer.
                TestHelpers.WhileShowing(() => TestHelpers.Call(main, "menuModelCalibration_Click", main, EventArgs.Empty), dialog =>
                {
                    // The numeric boxes are read as Control because only their Text is needed.
                    shown = new object[] { Get<Control>(dialog, "numTextC1").Text, Get<Control>(dialog, "numTextBeta").Text,
                        Get<CheckBox>(dialog, "checkRuttingSpecialAnalysis").Checked,
                        Get<Control>(dialog, "numTextRutting_k1").Text, Get<Control>(dialog, "numTextRutting_k2").Text,
                        Get<CheckBox>(dialog, "checkCrackpropagationSpecialAnalysis").Checked,
                        Get<Control>(dialog, "numTextCrackpropagation_a1").Text, Get<Control>(dialog, "numTextCrackpropagation_a2").Text,
                        Get<Control>(dialog, "numTextCrackpropagation_a3").Text };
                    // The texts are changed while both special-analysis boxes are still checked,
                    // and the boxes are unchecked afterward. Common still receives the new k and a
                    // values.
                    Get<Control>(dialog, "numTextC1").Text = "-4.5";
                    Get<Control>(dialog, "numTextBeta").Text = "6.0";
                    Get<Control>(dialog, "numTextRutting_k1").Text = "1.3";
                    Get<Control>(dialog, "numTextRutting_k2").Text = "0.7";
                    Get<CheckBox>(dialog, "checkRuttingSpecialAnalysis").Checked = false;
                    Get<Control>(dialog, "numTextCrackpropagation_a1").Text = "16";
                    Get<Control>(dialog, "numTextCrackpropagation_a2").Text = "29";
                    Get<Control>(dialog, "numTextCrackpropagation_a3").Text = "1250";
                    Get<CheckBox>(dialog, "checkCrackpropagationSpecialAnalysis").Checked = false;
                    TestHelpers.Press(dialog, "buttonOK");
                });

                Assert.Equal(new object[] { "-3.9", "4.5", true, "1.1", "0.9", true, "14", "31", "1100" }, shown);
                // Values are stored exactly as typed, for example "6.0" stays "6.0".
                Assert.Equal(new object[] { "-4.5", "6.0", false, "1.3", "0.7", false, "16", "29", "1250" },
                    new object[] { Common.Model_ReflectiveCrackingC1, Common.Model_Beta, Common.Model_Rutting_ifSpecialAnalysis,
                        Common.Model_Rutting_k1, Common.Model_Rutting_k2, Common.Model_Crackpropagation_ifSpecialAnalysis,
                        Common.Model_Crackpropagation_a1, Common.Model_Crackpropagation_a2, Common.Model_Crackpropagation_a3 });
                // The main window ignores this dialog's result, so the dialog marks the change.
                Assert.True(Common.ifNeedSave && !Common.ifConsistent);
            }
        }

        /// <summary>
        /// Checks that a blank Beta makes OK refuse. Nothing at all goes into Common, not even the
        /// valid C1 typed in the same attempt. A corrected Beta then lets OK store both values.
        /// </summary>
        [Fact]
        public void ModelOk_BlankNumberKeepsTheDialogOpenAndCommonAsItWas()
        {
            using (new TestHelpers.CommonScope())
            using (FormMain main = TestHelpers.NewProject())
            {
                // Beta, which the analysis converts, emptied: a message, and the dialog stays.
                string beta = Common.Model_Beta, c1 = Common.Model_ReflectiveCrackingC1;
                FormModel dialog = new FormModel();
                object[] afterRefusal = null;
                DialogResult result;
                var boxes = TestHelpers.ShowDriving(dialog, delegate
                {
                    Get<Control>(dialog, "numTextBeta").Text = "";
                    Get<Control>(dialog, "numTextC1").Text = "-4.5";
                    TestHelpers.ClickOK(dialog);
                    // After the refusal the dialog is still visible and Common still holds the old
                    // Beta and C1. The C1 box keeps the "-4.5" typed into it.
                    afterRefusal = new object[] { dialog.Visible, Common.Model_Beta, Common.Model_ReflectiveCrackingC1, Get<Control>(dialog, "numTextC1").Text };
                    Get<Control>(dialog, "numTextBeta").Text = "6.0";
                    TestHelpers.ClickOK(dialog);
                    if (dialog.Visible) dialog.Close();
                }, out result);

                Assert.Single(boxes);
                Assert.Equal(new object[] { true, beta, c1, "-4.5" }, afterRefusal);
                Assert.Equal(DialogResult.OK, result);
                // The second OK stores both the fixed Beta and the C1 edited before the refusal.
                Assert.Equal(new[] { "6.0", "-4.5" }, new[] { Common.Model_Beta, Common.Model_ReflectiveCrackingC1 });
            }
        }

        /// <summary>
        /// Opens each of the three editors, changes something and presses Cancel. Then every public
        /// static field of Common must match the snapshot taken before.
        /// </summary>
        [Fact]
        public void Cancel_LeavesCommonAsItWas()
        {
            using (new TestHelpers.CommonScope())
            using (FormMain main = TestHelpers.NewProject())
            {
                // The snapshot copies arrays, so later writes into Common's arrays cannot change
                // it.
                var before = TestHelpers.Snapshot();

                int shown = TestHelpers.DoubleClickNode(main, "treeProject", "General Information", dialog =>
                {
                    Get<RadioButton>(dialog, "radioACCRCP").Checked = true;
                    Get<TextBox>(dialog, "textDescription").Text = "Changed";
                    TestHelpers.Press(dialog, "buttonCancel");
                });
                shown += TestHelpers.DoubleClickNode(main, "treeProject", "Project Identification", dialog =>
                {
                    Get<ComboBox>(dialog, "comboFunctionClass").SelectedIndex = 1;
                    Get<TextBox>(dialog, "textSectionID").Text = "Changed";
                    TestHelpers.Press(dialog, "buttonCancel");
                });
                shown += TestHelpers.WhileShowing(() => TestHelpers.Call(main, "menuModelCalibration_Click", main, EventArgs.Empty), dialog =>
                {
                    Get<CheckBox>(dialog, "checkRuttingSpecialAnalysis").Checked = true;
                    Get<Control>(dialog, "numTextC1").Text = "-1";
                    TestHelpers.Press(dialog, "buttonCancel");
                });

                // Three forms in total means each editor showed exactly its own dialog and no
                // message box.
                Assert.Equal(3, shown);
                // AssertSame compares arrays item by item and the other fields with Equals. It
                // names every field that differs.
                TestHelpers.AssertSame(before, TestHelpers.Snapshot());
                // After Cancel, the main window's flags still hold the 0 they had after New.
                Assert.Equal(0, main.formMain_OKGeneralInformation);
                Assert.Equal(0, main.formMain_OKProjectIdentification);
            }
        }

        /// <summary>
        /// Reads a private field of the dialog, such as a control, by name. The lookup moves up
        /// through base types until it finds the field.
        /// </summary>
        private static T Get<T>(Form dialog, string control)
        {
            return TestHelpers.Get<T>(dialog, control);
        }
    }
}
