/*
 * Each test opens a layer editor with the properties the structure dialog sets, shows it modally
 * through TestHelpers.ShowDriving, changes its controls and then closes it with OK or the title
 * bar. It then reads the shared Common arrays at index 1, because IndexNo 2 is stored one below
 * itself. Open and OpenExistingAC set MaterialType, IfClickOK, IndexNo and Thickness before the
 * form is shown. PressOK counts the message boxes that come up. AssertOK also requires that OK set
 * Common.ifNeedSave, and then clears that flag, so a later pass in the same test can check it
 * again. CloseByTitleBar expects Cancel, and its tests check that Common went back to what it held
 * before.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace JALRAZO.Tests
{
    /// <summary>
    /// The layer editors of the structure dialog, opened as FormStructureMaterial2 opens them
    /// (MaterialType, IfClickOK, IndexNo, Thickness, then ShowDialog) for slot 2, changed through
    /// their controls, and closed with OK the way a click does it: validation in MouseDown, which
    /// raises the click.
    /// </summary>
    public class LayerEditorTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own scope
        /// and a new project made with TestHelpers.NewProject.
        /// </summary>
        private readonly TestHelpers.CommonScope scope = new TestHelpers.CommonScope();
        private readonly FormMain main = TestHelpers.NewProject();

        public void Dispose()
        {
            // The main window made inside the scope is disposed first and the scope last, the
            // reverse of the order they were made in.
            main.Dispose();
            scope.Dispose();
        }

        /// <summary>
        /// Three OK passes write the same slot in turn. The first passes IfClickOK 0 because the
        /// row was never confirmed. The later two pass 1 because the first OK confirmed it, so each
        /// pass also checks that the editor reloads what the previous one stored.
        /// </summary>
        [Fact]
        public void AsphaltEditor_EachLevelReachesSlot2()
        {
            // Level 1 on a row never confirmed: a 2 x 3 modulus table and the general properties.
            FormAsphaltModulus form = Open(new FormAsphaltModulus(), 0);
            AssertOK(form, delegate
            {
                Get<RadioButton>(form, "radioLevel1").Checked = true;
                Get<NumericUpDown>(form, "numericUpDownTemperatures").Value = 2;
                Get<NumericUpDown>(form, "numericUpDownFrequencies").Value = 3;
                // Row 1 holds the frequencies; each row after it a temperature and its moduli.
                SourceGrid.Grid grid = Get<SourceGrid.Grid>(form, "grid1");
                // Table row 0 is the frequency row, and its column 0 is skipped by the loop. Rows
                // 1 and 2 hold a temperature in column 0 and then its three moduli. Each table row
                // goes one grid row lower, below the header: table [0,1] = "20" lands in
                // grid[1,1], and table [1,0] = "40" lands in grid[2,0].
                string[,] table = { { "", "20", "2", "0.2" }, { "40", "1500", "1200", "900" }, { "100", "300", "200", "100" } };
                for (int row = 0; row < 3; row++)
                    for (int col = row == 0 ? 1 : 0; col < 4; col++)
                        grid[row + 1, col].Value = table[row, col];
                Get<TextBox>(form, "numTxtBoxPoissonRatio").Text = "0.3";
                Get<TextBox>(form, "numTxtBoxReferenceTemperature").Text = "77";
                Get<TextBox>(form, "numTxtBoxTotalUnitWeight").Text = "145";
                Get<TextBox>(form, "numTxtBoxThermalConductivity").Text = "0.7";
                Get<TextBox>(form, "numTxtBoxHeatCapacity").Text = "0.25";
                Get<TextBox>(form, "numTxtBoxThermalContraction").Text = "12";
            });
            Assert.Equal("Level 1", Common.AsphaltModulus_sRadioButtonLevelName[1]);
            Assert.Equal(2, Common.AsphaltModulus_NoOfTemperatures[1]);
            Assert.Equal(3, Common.AsphaltModulus_NoOfFrequencies[1]);
            // Row reads the first count entries of slot index 1. The frequencies come back in the
            // order they were typed across grid row 1.
            Assert.Equal(new[] { "20", "2", "0.2" }, Row(Common.AsphaltModulus_FrequencyValues, 1, 3));
            Assert.Equal(new[] { "40", "100" }, Row(Common.AsphaltModulus_TemperatureValues, 1, 2));
            // Modulus(slot, temperature, frequency): grid[2,1] = "1500" is the first temperature
            // at the first frequency, so it sits at [1,0,0]. The value "100" from grid[3,3] sits
            // at [1,1,2].
            Assert.Equal(new[] { "1500", "1200", "900", "300", "200", "100" },
                new[] { Modulus(1, 0, 0), Modulus(1, 0, 1), Modulus(1, 0, 2), Modulus(1, 1, 0), Modulus(1, 1, 1), Modulus(1, 1, 2) });
            Assert.Equal(new[] { "0.3", "77", "145", "0.7", "0.25", "12" },
                new[] { Common.AsphaltModulus_sPoissonRatio[1], Common.AsphaltModulus_sReferenceTemperature[1], Common.AsphaltModulus_sTotalUnitWeight[1],
                    Common.AsphaltModulus_sThermalConductivity[1], Common.AsphaltModulus_sHeatCapacity[1], Common.AsphaltModulus_sThermalContraction[1] });

            // Level 2 on the confirmed row: gradation, volumetrics and PG 58-34.
            form = Open(new FormAsphaltModulus(), 1);
            AssertOK(form, delegate
            {
                // The editor opens on Level 1 because the first pass stored that level in slot
                // index 1 and IfClickOK is now 1.
                Assert.True(Get<RadioButton>(form, "radioLevel1").Checked);
                Get<RadioButton>(form, "radioLevel2").Checked = true;
                Get<TextBox>(form, "numTxtBox3_4Retain").Text = "10";
                Get<TextBox>(form, "numTxtBox3_8Retain").Text = "30";
                Get<TextBox>(form, "numTxtBoxNo4Retain").Text = "50";
                Get<TextBox>(form, "numTxtBoxNo200Pass").Text = "5";
                Get<TextBox>(form, "numTxtBoxEffectiveBindContent").Text = "11.5";
                Get<TextBox>(form, "numTxtBoxAirVoid").Text = "7";
                Get<TextBox>(form, "numTxtBoxVMA").Text = "16.5";
                // Combo indices 2 and 4 are what the editor turns into the grade string asserted
                // below. The same indices are also stored as they are in the
                // SuperpaveBinderGrading index arrays.
                Get<ComboBox>(form, "comboBoxHighTemp").SelectedIndex = 2;
                Get<ComboBox>(form, "comboBoxLowTemp").SelectedIndex = 4;
            });
            Assert.Equal("Level 2", Common.AsphaltModulus_sRadioButtonLevelName[1]);
            Assert.Equal(new[] { "10", "30", "50", "5", "11.5", "7", "16.5" },
                new[] { Common.AsphaltModulus_s3_4Retain[1], Common.AsphaltModulus_s3_8Retain[1], Common.AsphaltModulus_sNo4Retain[1], Common.AsphaltModulus_sNo200Pass[1],
                    Common.AsphaltModulus_sEffectiveBindContent[1], Common.AsphaltModulus_sAirVoid[1], Common.AsphaltModulus_sVMA[1] });
            Assert.Equal(2, Common.SuperpaveBinderGradingpgHighTempIndex[1]);
            Assert.Equal(4, Common.SuperpaveBinderGradingpgLowTempIndex[1]);
            Assert.Equal("5834", Common.SuperpaveBinderGradingTypeString[1]);

            // Level 3: PG 70-28 is the grade SIFCalc.saveToGeneralInput then looks up in material.xml.
            form = Open(new FormAsphaltModulus(), 1);
            AssertOK(form, delegate
            {
                Get<RadioButton>(form, "radioLevel3").Checked = true;
                Get<ComboBox>(form, "comboBoxHighTemp").SelectedIndex = 4;
                Get<ComboBox>(form, "comboBoxLowTemp").SelectedIndex = 3;
            });
            Assert.Equal("Level 3", Common.AsphaltModulus_sRadioButtonLevelName[1]);
            Assert.Equal("7028", Common.SuperpaveBinderGradingTypeString[1]);
            Assert.True(Common.AsphaltModulus_ifBinderGrading[1]);

            // Slot 1 is untouched.
            Assert.Equal("Level 3", Common.AsphaltModulus_sRadioButtonLevelName[0]);
            Assert.Equal(5, Common.AsphaltModulus_NoOfTemperatures[0]);
            Assert.Equal("14", Common.AsphaltModulus_TemperatureValues[0, 0]);
            Assert.Equal("0.35", Common.AsphaltModulus_sPoissonRatio[0]);
            Assert.Equal("6422", Common.SuperpaveBinderGradingTypeString[0]);
        }

        /// <summary>
        /// Each call to PressOK must return exactly one message box. PressOK closes the editor that
        /// OK left open, so the result is Cancel.
        /// </summary>
        [Fact]
        public void AsphaltEditor_OKRefusesWhatTheAnalysisCannotRead()
        {
            // A blank modulus cell at Level 1, and at Level 2 a grade without binder constants
            // (PG 46-10), which SIFCalc.saveToGeneralInput could not convert: a message, OK does not close the
            // editor, and slot 2 keeps what it held.
            Common.ifNeedSave = false;
            FormAsphaltModulus form = Open(new FormAsphaltModulus(), 0);
            Assert.Equal(1, PressOK(form, delegate
            {
                Get<RadioButton>(form, "radioLevel1").Checked = true;
                // With a 1 x 1 table and no value typed into its cells, the Level 1 table has a
                // blank cell. That blank cell is what makes OK refuse here.
                Get<NumericUpDown>(form, "numericUpDownTemperatures").Value = 1;
                Get<NumericUpDown>(form, "numericUpDownFrequencies").Value = 1;
            }));
            form = Open(new FormAsphaltModulus(), 0);
            Assert.Equal(1, PressOK(form, delegate
            {
                Get<RadioButton>(form, "radioLevel2").Checked = true;
                foreach (string box in new[] { "numTxtBox3_4Retain", "numTxtBox3_8Retain", "numTxtBoxNo4Retain", "numTxtBoxNo200Pass" })
                    Get<TextBox>(form, box).Text = "10";
                // Index 0 in both combos gives the grade that the comment above names, which has
                // no binder constants.
                Get<ComboBox>(form, "comboBoxHighTemp").SelectedIndex = 0;
                Get<ComboBox>(form, "comboBoxLowTemp").SelectedIndex = 0;
            }));
            // Slot index 1 still holds the new project's defaults: Level 3, grade "6422" and five
            // temperatures. Neither refused OK wrote anything into it.
            Assert.Equal("Level 3", Common.AsphaltModulus_sRadioButtonLevelName[1]);
            Assert.Equal("6422", Common.SuperpaveBinderGradingTypeString[1]);
            Assert.Equal(5, Common.AsphaltModulus_NoOfTemperatures[1]);
            // ifNeedSave was cleared at the start of the test, and it stays false because neither
            // OK went through.
            Assert.False(Common.ifNeedSave);
        }

        [Fact]
        public void ExistingJPCPAndCRCPEditors_ReachSlot2()
        {
            FormExistingJPCP jpcp = new FormExistingJPCP();
            // FormExistingCRCP can be assigned to a FormExistingJPCP variable, so it derives from
            // it. Both forms are driven through the same loop, and each writes its own
            // ExistingJPCP_ or ExistingCRCP_ arrays.
            FormExistingJPCP crcp = new FormExistingCRCP();
            foreach (FormExistingJPCP form in new[] { jpcp, crcp })
            {
                // MaterialType is set to the form's own caption, and IfClickOK 0 opens the row as
                // never confirmed.
                form.MaterialType = form.Text;
                form.IfClickOK = 0;
                form.IndexNo = 2;
                form.Thickness = "8";
                // SetTexts fills the nine boxes in the order of PccValues. That order is the one
                // in which the arrays are listed in the asserts below.
                AssertOK(form, delegate { SetTexts(form, PccValues); });
            }
            Assert.Equal(PccValues, new[] { Common.ExistingJPCP_ResilientModulus[1], Common.ExistingJPCP_sPoissonRatio[1], Common.ExistingJPCP_sTotalUnitWeight[1],
                Common.ExistingJPCP_sCrackSpacing[1], Common.ExistingJPCP_sLTE[1], Common.ExistingJPCP_sLTE_STD[1], Common.ExistingJPCP_sHeatCapacity[1],
                Common.ExistingJPCP_sThermalConductivity[1], Common.ExistingJPCP_sThermalContraction[1] });
            // Slot index 0 keeps the JPCP defaults, so only IndexNo 2's slot was written.
            Assert.Equal(new[] { "4000", "0.15", "15", "70" }, new[] { Common.ExistingJPCP_ResilientModulus[0], Common.ExistingJPCP_sPoissonRatio[0],
                Common.ExistingJPCP_sCrackSpacing[0], Common.ExistingJPCP_sLTE[0] });
            Assert.Equal(PccValues, new[] { Common.ExistingCRCP_ResilientModulus[1], Common.ExistingCRCP_sPoissonRatio[1], Common.ExistingCRCP_sTotalUnitWeight[1],
                Common.ExistingCRCP_sCrackSpacing[1], Common.ExistingCRCP_sLTE[1], Common.ExistingCRCP_sLTE_STD[1], Common.ExistingCRCP_sHeatCapacity[1],
                Common.ExistingCRCP_sThermalConductivity[1], Common.ExistingCRCP_sThermalContraction[1] });
            // The CRCP defaults in slot 0 differ from the JPCP ones, which shows that the two
            // editors store into separate arrays.
            Assert.Equal(new[] { "3000", "0.15", "10", "90" }, new[] { Common.ExistingCRCP_ResilientModulus[0], Common.ExistingCRCP_sPoissonRatio[0],
                Common.ExistingCRCP_sCrackSpacing[0], Common.ExistingCRCP_sLTE[0] });
        }

        [Fact]
        public void StabilizedEditor_ReachesSlot2()
        {
            FormPCC_StabilizedMaterial form = new FormPCC_StabilizedMaterial();
            form.MaterialType = "Stabilized Base";
            form.IfClickOK = 0;
            form.IndexNo = 2;
            form.Thickness = "8";
            // The boxes and values are paired by position, and the assert below lists the Common
            // arrays in that same order.
            string[] boxes = { "numTxtBoxPoissonRatio", "numTxtBoxTotalUnitWeight", "numTxtBoxMinResilientModulus", "numTxtBoxRuptureModulus",
                "numTxtBoxElasticModulus", "numTxtBoxHeatCapacity", "numTxtBoxThermalConductivity", "numTxtBoxThermalContraction" };
            string[] values = { "0.25", "140", "300", "650", "1500", "0.22", "0.8", "6" };
            AssertOK(form, delegate
            {
                for (int i = 0; i < boxes.Length; i++) Get<TextBox>(form, boxes[i]).Text = values[i];
            });
            Assert.Equal(values, new[] { Common.PCC_StabilizedMaterial_sPoissonRatio[1], Common.PCC_StabilizedMaterial_sTotalUnitWeight[1],
                Common.PCC_StabilizedMaterial_MinResilientModulus[1], Common.PCC_StabilizedMaterial_RuptureModulus[1], Common.PCC_StabilizedMaterial_ElasticModulus[1],
                Common.PCC_StabilizedMaterial_sHeatCapacity[1], Common.PCC_StabilizedMaterial_sThermalConductivity[1], Common.PCC_StabilizedMaterial_sThermalContraction[1] });
            // Slot index 0 keeps the stabilized-material defaults: Poisson ratio 0.2, minimum and
            // elastic moduli 200.
            Assert.Equal(new[] { "0.2", "200", "200" }, new[] { Common.PCC_StabilizedMaterial_sPoissonRatio[0],
                Common.PCC_StabilizedMaterial_MinResilientModulus[0], Common.PCC_StabilizedMaterial_ElasticModulus[0] });
        }

        [Fact]
        public void ExistingACEditor_ReopenedLayerKeepsItsValues()
        {
            // A confirmed layer in slot 2: longitudinal cracks of high severity, two temperatures.
            Common.ExistingAC_ifRadioButtonTransverse[1] = false;
            Common.ExistingAC_ifRadioButtonLongitudinal[1] = true;
            Common.ExistingAC_ifRadioButtonMedium[1] = false;
            Common.ExistingAC_ifRadioButtonHeavy[1] = true;
            Common.ExistingAC_sCrackSpacing[1] = "25";
            Common.ExistingAC_sLTE[1] = "80";
            Common.ExistingAC_sLTE_STD[1] = "12";
            Common.ExistingAC_Temperatures[1] = 2;
            Common.ExistingAC_TemperatureValues[1, 0] = "40";
            Common.ExistingAC_ResilientModulus[1, 0] = "900";
            Common.ExistingAC_TemperatureValues[1, 1] = "100";
            Common.ExistingAC_ResilientModulus[1, 1] = "200";

            // The empty delegate means OK is pressed without touching any control.
            AssertOK(OpenExistingAC(), delegate { });

            Assert.Equal(2, Common.ExistingAC_Temperatures[1]);
            Assert.Equal(new[] { "40", "100" }, Row(Common.ExistingAC_TemperatureValues, 1, 2));
            Assert.Equal(new[] { "900", "200" }, Row(Common.ExistingAC_ResilientModulus, 1, 2));
            Assert.Equal(new[] { "25", "80", "12" }, new[] { Common.ExistingAC_sCrackSpacing[1], Common.ExistingAC_sLTE[1], Common.ExistingAC_sLTE_STD[1] });
            // Both radio choices come back as set, so the editor reloaded the crack type and
            // severity and stored them again.
            Assert.True(Common.ExistingAC_ifRadioButtonLongitudinal[1] && Common.ExistingAC_ifRadioButtonHeavy[1]);
        }

        [Fact]
        public void UnboundEditor_OpenedForAGranularBaseReachesSlot2()
        {
            // As the structure dialog opens it for a granular base: made for layer 0, IndexNo after.
            FormUnboundMaterial form = new FormUnboundMaterial(0, "", "", false, false);
            form.MaterialType = "Granular-Class 1 Base";
            form.IfClickOK = 0;
            form.IndexNo = 2;
            form.Thickness = "8";
            AssertOK(form, delegate
            {
                Get<RadioButton>(form, "radioLevelMonthlyValue").Checked = true;
                SourceGrid.Grid grid = Get<SourceGrid.Grid>(form, "grid1");
                // Grid rows 1 to 12 are the months, and column 1 holds the modulus. Month 1 gets
                // "21" and month 12 gets "32", which are the values the assert reads at [1,0] and
                // [1,11].
                for (int month = 1; month <= 12; month++) grid[month, 1].Value = (20 + month).ToString();
                Get<TextBox>(form, "numTxtBoxPoissonRatio").Text = "0.3";
            });
            // With the monthly-value radio button checked, the level stored is "level1".
            Assert.Equal(new[] { "level1", "0.3", "21", "32" }, new[] { Common.UnboundMaterial_radioLevel[1], Common.UnboundMaterial_sPoissonRatio[1],
                Common.UnboundMaterial_MonthlyModulus[1, 0], Common.UnboundMaterial_MonthlyModulus[1, 11] });
        }

        [Fact]
        public void UnboundBackupEditor_OkWithoutTheTypicalModulusIsRefused()
        {
            // OK with the typical modulus box, the one Modulus reads, left empty: a message, not OK.
            FormUnboundMaterial_backup form = new FormUnboundMaterial_backup(2, "", "", false, false);
            DialogResult result;
            // The OK button is pressed directly rather than through ClickOK. If the form is still
            // up after the message, it is closed, so the test cannot hang.
            List<string> boxes = TestHelpers.ShowDriving(form, delegate
            {
                TestHelpers.Press(form, "buttonOK");
                if (form.Visible) form.Close();
            }, out result);
            form.Dispose();
            // Exactly one message box came up, and the dialog result is anything but OK.
            Assert.Single(boxes);
            Assert.NotEqual(DialogResult.OK, result);
        }

        [Fact]
        public void Editors_ClosedByTheTitleBarPutBackWhatWasWrittenBeforeOK()
        {
            // Existing AC: a new temperature count writes the edited rows into Common at once.
            Common.ExistingAC_Temperatures[1] = 2;
            Common.ExistingAC_TemperatureValues[1, 0] = "40";
            Common.ExistingAC_TemperatureValues[1, 1] = "100";
            FormExistingAC existing = OpenExistingAC();
            CloseByTitleBar(existing, delegate
            {
                Get<SourceGrid.Grid>(existing, "grid1")[1, 0].Value = "50";
                Get<NumericUpDown>(existing, "numericUpDown1").Value = 3;
            }, null);
            // After the close, the count and both temperatures are back to what was set before the
            // editor opened.
            Assert.Equal(2, Common.ExistingAC_Temperatures[1]);
            Assert.Equal(new[] { "40", "100" }, Row(Common.ExistingAC_TemperatureValues, 1, 2));

            // Rutting properties: the same, below two header rows.
            Common.RuttingPropertyData_Temperatures[1] = 2;
            string[] temperatures = { "40", "100" };
            for (int i = 0; i < 2; i++)
            {
                Common.RuttingPropertyData_TemperatureValues[1, i] = temperatures[i];
                Common.RuttingPropertyData_AValues[1, i] = "0.0001";
                Common.RuttingPropertyData_nValues[1, i] = "0.4";
            }
            // The rutting editor is opened as a confirmed row (IfClickOK 1) on slot index 1.
            FormRuttingPropertyData rutting = new FormRuttingPropertyData();
            rutting.IndexNo = 2;
            rutting.IfClickOK = 1;
            CloseByTitleBar(rutting, delegate
            {
                // Grid row 2 is the first temperature row, because the rutting grid has two header
                // rows.
                Get<SourceGrid.Grid>(rutting, "grid1")[2, 0].Value = "50";
                Get<NumericUpDown>(rutting, "numericUpDown1").Value = 3;
            }, null);
            Assert.Equal(2, Common.RuttingPropertyData_Temperatures[1]);
            Assert.Equal(temperatures, Row(Common.RuttingPropertyData_TemperatureValues, 1, 2));

            // The asphalt editor: what its rutting dialog's OK wrote.
            FormAsphaltModulus asphalt = Open(new FormAsphaltModulus(), 1);
            string written = null;
            CloseByTitleBar(asphalt, delegate
            {
                TestHelpers.Press(asphalt, "buttonRuttingProperties");
                // This value is read while the asphalt editor is still open. "50" shows that the
                // nested OK wrote into Common at once.
                written = Common.RuttingPropertyData_TemperatureValues[1, 0];
            }, dialog =>
            {
                Get<SourceGrid.Grid>(dialog, "grid1")[2, 0].Value = "50";
                TestHelpers.ClickOK(dialog);
            });
            Assert.Equal("50", written);
            // Closing the asphalt editor by its title bar put back what its rutting dialog had
            // written.
            Assert.Equal(temperatures, Row(Common.RuttingPropertyData_TemperatureValues, 1, 2));
        }

        /// <summary>
        /// Shows the editor modally; once it is up, makes the changes (answering the dialogs they
        /// open) and closes it as the title bar's close button does.
        /// </summary>
        private static void CloseByTitleBar(Form form, Action change, Action<Form> answer)
        {
            // A modal form closed with Close without a DialogResult of its own ends with Cancel,
            // which is what the title bar's close button gives. The assert below requires that
            // result.
            DialogResult result;
            TestHelpers.ShowDriving(form, delegate
            {
                change();
                form.Close();
            }, out result, answer);
            form.Dispose();
            Assert.Equal(DialogResult.Cancel, result);
        }

        /// <summary>
        /// The order is resilient modulus, Poisson ratio, unit weight, crack spacing, LTE, LTE
        /// standard deviation, heat capacity, thermal conductivity, thermal contraction. This
        /// matches the box names in SetTexts.
        /// </summary>
        private static readonly string[] PccValues = { "4500", "0.18", "150", "12", "75", "8", "0.21", "1.1", "5" };

        private static void SetTexts(Form form, string[] values)
        {
            string[] boxes = { "numTxtBoxResilientModulus", "numTxtBoxPoissonRatio", "numTxtBoxTotalUnitWeight", "numTxtBoxCrackSpacing",
                "numTxtBoxLTE", "numTxtBoxLTE_STD", "numTxtBoxHeatCapacity", "numTxtBoxThermalConductivity", "numTxtBoxThermalContraction" };
            // values must have at least nine entries, one for each box.
            for (int i = 0; i < boxes.Length; i++) Get<TextBox>(form, boxes[i]).Text = values[i];
        }

        /// <summary>
        /// ifClickOK 0 opens a row that was never confirmed, and 1 opens a confirmed row that loads
        /// the slot's stored values. IndexNo 2 points every call at slot index 1.
        /// </summary>
        private static FormAsphaltModulus Open(FormAsphaltModulus form, int ifClickOK)
        {
            form.MaterialType = "Dense-Graded HMA";
            form.IfClickOK = ifClickOK;
            form.IndexNo = 2;
            form.Thickness = "2";
            return form;
        }

        private static FormExistingAC OpenExistingAC()
        {
            FormExistingAC form = new FormExistingAC();
            form.MaterialType = "Existing AC";
            form.IfClickOK = 1;
            form.IndexNo = 2;
            form.Thickness = "8";
            return form;
        }

        /// <summary>
        /// The array is indexed as [slot, temperature row, frequency column].
        /// </summary>
        private static string Modulus(int slot, int t, int f)
        {
            return Common.AsphaltModulus_DynamicModulusValues[slot, t, f];
        }

        private static string[] Row(string[,] values, int slot, int count)
        {
            // This copies entries 0 to count - 1 of one slot, so a whole slot can be compared with
            // a single assert.
            string[] row = new string[count];
            for (int i = 0; i < count; i++) row[i] = values[slot, i];
            return row;
        }

        private static void AssertOK(Form form, Action change)
        {
            // OK must pass with no message box and must mark the project as needing a save. The
            // flag is then cleared so that the next OK in the same test is checked on its own.
            Assert.Equal(0, PressOK(form, change));
            Assert.True(Common.ifNeedSave);
            Common.ifNeedSave = false;
        }

        /// <summary>
        /// Shows the editor modally; once it is up, makes the changes and presses OK (its
        /// MouseDown). Returns the number of message boxes shown (they are closed, and so
        /// is an editor that OK left open).
        /// </summary>
        private static int PressOK(Form form, Action change)
        {
            // ClickOK raises MouseDown, where the validation runs. If DialogResult is still None
            // afterwards, OK was refused and the editor is still open, so Close is called and
            // ShowDialog returns Cancel.
            DialogResult result = DialogResult.None;
            List<string> boxes = TestHelpers.ShowDriving(form, delegate
            {
                change();
                TestHelpers.ClickOK(form);
                if (form.DialogResult == DialogResult.None) form.Close();
            }, out result);
            form.Dispose();
            // The result must be OK exactly when no message box came up, and Cancel when one did,
            // since that is when PressOK closed the editor itself.
            Assert.Equal(boxes.Count == 0 ? DialogResult.OK : DialogResult.Cancel, result);
            return boxes.Count;
        }

        /// <summary>
        /// This is a short wrapper, so calls in this file can leave out the TestHelpers prefix.
        /// </summary>
        private static T Get<T>(object form, string name)
        {
            return TestHelpers.Get<T>(form, name);
        }
    }
}
