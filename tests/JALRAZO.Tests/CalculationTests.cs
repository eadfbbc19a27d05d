/*
 * Runs the month-by-month prediction on inputs written here rather than on ones produced by the
 * editors. Predict writes GeneralInput.tmp and thermal.tmp into the project folder and loads them
 * through openThermalFile and readGeneralInput. It then resets the termination flags and LTEIndex,
 * runs mainCalculate and copies the results out of SIFCalc's static fields into a Prediction. The
 * constructor sets the design life and the traffic opening, which the written GeneralInput.tmp
 * does not carry. Each comparison test changes one input against a basic run, so runs have to be
 * snapshotted before the next one starts.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using Xunit;

namespace JALRAZO.Tests
{
    /// <summary>
    /// SIFCalc.mainCalculate (SIFCalc.mainCalculate.cs), the month-by-month prediction, from a
    /// GeneralInput.tmp and a thermal.tmp written here and loaded as the analysis loads them
    /// (openThermalFile, readGeneralInput), with strDos.exe beside the program for the rutting.
    /// </summary>
    public class CalculationTests : IDisposable
    {
        private readonly TestHelpers.CommonScope scope = new TestHelpers.CommonScope();
        /// <summary>
        /// Captured before any run so that Dispose can put it back.
        /// </summary>
        private readonly string currentDirectory = Environment.CurrentDirectory;
        private readonly FormMain main;

        public CalculationTests()
        {
            // CodeBase is a URI, and LocalPath turns it into the file path of the build folder.
            // strDos.exe is copied from there into the scratch folder, where mainCalculate expects
            // it.
            string built = Path.GetDirectoryName(new Uri(typeof(Common).Assembly.CodeBase).LocalPath);
            File.Copy(Path.Combine(built, "strDos.exe"), Path.Combine(scope.Folder, "strDos.exe"));
            main = TestHelpers.NewProject();
            // A 15-year design life gives 15 × 12 = 180 months, the rutting month count and last
            // index that AssertCrackAndRuts checks.
            Common.designYear = 15;
            Common.trafficOpenYear = 2000;
            Common.trafficOpenMonth = 6;
        }

        public void Dispose()
        {
            // mainCalculate leaves the current directory at the program's folder (strDos.exe).
            Environment.CurrentDirectory = currentDirectory;
            main.Dispose();
            scope.Dispose();
        }

        [Fact]
        public void AcOverAc_ThickerOverlayLastsLonger_HeavierTrafficCracksSoonerAndRutsDeeper()
        {
            // 366 days starting 1 July 2000 cover a full year of hourly lines. thicker changes
            // only the overlay (4 in) and heavier only the ESALs (doubled), each against basic.
            Prediction basic = Predict("Existing AC", 3, 3.0, 366);
            Prediction thicker = Predict("Existing AC", 4, 3.0, 366);
            Prediction heavier = Predict("Existing AC", 3, 6.0, 366);

            AssertCrackAndRuts(basic, 3);
            AssertCrackAndRuts(thicker, 4);
            AssertCrackAndRuts(heavier, 3);
            // A thicker overlay takes more months for the crack to reach its surface, and doubled
            // traffic takes fewer months.
            Assert.True(thicker.CalcMonths > basic.CalcMonths, thicker.CalcMonths + " vs " + basic.CalcMonths);
            Assert.True(heavier.CalcMonths < basic.CalcMonths, heavier.CalcMonths + " vs " + basic.CalcMonths);
            // Month 180 is the last month of the 15-year design life.
            Assert.True(heavier.Rut[180] > basic.Rut[180], heavier.Rut[180] + " vs " + basic.Rut[180]);
        }

        [Fact]
        public void AcOverJpcp_CrackReachesTheSurfaceAndRutsGrow()
        {
            AssertCrackAndRuts(Predict("Existing JPCP", 3, 3.0, 366), 3);
        }

        [Fact]
        public void ThermalTableShorterThanAYear_EndsTheRunAsAnError()
        {
            // FormMain then skips the later stages and shows "Terminated Due to Error".
            Predict("Existing AC", 3, 3.0, 200);

            Assert.True(Common.ifTerminatedDueToError);
            Assert.True(Common.ifUserTerminate);
        }

        /// <summary>
        /// The crack starts in the bottom overlay and grows to the surface (the overlay
        /// thickness) in a finite month, calcMonths + 1, where the cracking rate rises to 50 %;
        /// the rut depth grows every month of the design life.
        /// </summary>
        private static void AssertCrackAndRuts(Prediction p, double overlay)
        {
            Assert.False(p.Error);
            // calcMonths is the last month before the crack reaches the surface, so calcMonths + 1
            // is the month it breaks through.
            Assert.InRange(p.CalcMonths, 1, 1202);
            Assert.Equal(overlay, p.CrackLength[p.CalcMonths + 1]);
            // After the first month the crack is partway up. For a 3-in overlay this means between
            // 0.1 and 2.9 in.
            Assert.InRange(p.CrackLength[1], 0.1, overlay - 0.1);
            // Compared to 3 decimal places, since the rate is computed rather than set.
            Assert.Equal(50, p.MonthRC[p.CalcMonths + 1], 3);
            // Crack length and cracking rate never fall, up to and including the month of
            // breakthrough.
            for (int m = 2; m <= p.CalcMonths + 1; m++)
            {
                Assert.True(p.CrackLength[m] >= p.CrackLength[m - 1], "crack length at month " + m);
                Assert.True(p.MonthRC[m] >= p.MonthRC[m - 1], "cracking rate at month " + m);
            }
            Assert.Equal(180, p.RuttingMonths);
            Assert.True(p.Rut[1] > 0);
            // Unlike the crack checks, rut depth must rise strictly in every one of the 180
            // months.
            for (int m = 2; m <= 180; m++)
                Assert.True(p.Rut[m] > p.Rut[m - 1], "rut depth at month " + m);
        }

        /// <summary>
        /// A copy of the SIFCalc results one run leaves behind, so that several runs can be
        /// compared within one test.
        /// </summary>
        private sealed class Prediction
        {
            public bool Error;
            public int CalcMonths;
            public int RuttingMonths;
            public double[] MonthRC;
            public double[] CrackLength;
            public double[] Rut;
        }

        /// <summary>
        /// Writes the inputs of a one-overlay structure (overlay, existing layer, granular base,
        /// subgrade) and the given days of hourly temperatures, loads them and runs mainCalculate.
        /// </summary>
        private Prediction Predict(string existing, double overlay, double esals20Years, int days)
        {
            // The project folder that NewProject set up, in the form
            // projectFolderName\_projectName\.
            string folder = Common.projectFolderName + "\\_" + Common.projectName + "\\";
            File.WriteAllText(folder + "GeneralInput.tmp", GeneralInput(existing, overlay, esals20Years));
            File.WriteAllText(folder + "thermal.tmp", Thermal(new DateTime(2000, 7, 1), days));
            // Cleared so that a flag left by an earlier run in the same test is not read as this
            // run's.
            Common.ifUserTerminate = false;
            Common.ifTerminatedDueToError = false;

            SIFCalc.openThermalFile();
            SIFCalc.readGeneralInput();
            // Set after loading, so each run starts mainCalculate from the same value.
            SIFCalc.LTEIndex = 0;
            SIFCalc.mainCalculate();

            // Cloning keeps this run's arrays whatever a later run does to SIFCalc's static
            // fields.
            return new Prediction
            {
                Error = Common.ifTerminatedDueToError,
                CalcMonths = SIFCalc.calcMonths,
                RuttingMonths = Field<int>("ruttingCalcMonths"),
                MonthRC = (double[])SIFCalc.monthRC.Clone(),
                CrackLength = (double[])Field<double[]>("monthCrackLength").Clone(),
                Rut = (double[])Field<double[]>("totalRuttingDepth").Clone(),
            };
        }

        private static T Field<T>(string name)
        {
            // Reads public and private statics by name. A misspelt name makes GetField return
            // null, and GetValue then throws.
            return (T)typeof(SIFCalc).GetField(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
        }

        /// <summary>GeneralInput.tmp in the order readGeneralInput reads it.</summary>
        private static string GeneralInput(string existing, double overlay, double esals20Years)
        {
            var s = new StringBuilder();
            // Appends one line and its line break to s.
            Action<string> w = line => s.AppendLine(line);
            w("General Input Information for Design");
            w("Structure Information");
            w("4,'Total Layers'");
            w("1,'AC Overlayers'");
            w("1,'Existinglayers'");
            w("1,'Base layers'");
            w("AC overlay 1");
            // The invariant culture keeps the decimal point a period on any machine, so 3 is
            // written "3" and 2.5 is written "2.5".
            w(overlay.ToString(CultureInfo.InvariantCulture) + ",'Layer Thickness'");
            w("13.5,'Thermal Conductivity Coefficient'");
            w("0.35,'Poisson Ratio'");
            w("1.0,3.4,-0.6,0.45,0.00025,-0.11,6.475,'Dynamic Modulus Parameters'");
            w("SuperPave Binder Grade");
            w("6422,'Superpave Binder Grading Type'");
            w("Fracture Properties");
            w("1,'Temperature Number'");
            w("77,Temperature Value");
            w("1.5E-07,Fracture Property A Value");
            w("3.5,Fracture Property n Value");
            w("Rutting Properties");
            w("1,'Temperature Number'");
            w("104,Temperature Value");
            w("0.75,Rutting Property Alpha Value");
            w("1.0,Rutting Property Mu Value");
            w("Existing Layer1");
            w(existing + ",'Material Type'");
            // The AC layer gives an 'if LTE' flag and a one-point temperature-modulus table. The
            // JPCP layer has no 'if LTE' line and gives a single PCC modulus. The two branches
            // write different numbers of lines, in the order readGeneralInput expects.
            if (existing == "Existing AC")
            {
                w("6,'Layer Thickness'");
                w("13.5,'Thermal Conductivity Coefficient'");
                w("0.35,'Poisson Ratio'");
                w("15,'Cracking Space'");
                w("1,'if LTE'");
                w("70,'Mean LTE'");
                w("10,'LTE Standard Deviation'");
                w("1,'Existing AC Temperature Modulus Number'");
                w("77,Existing AC Temperature Values");
                w("500,Existing AC Modulus Values");
            }
            else
            {
                w("10,'Layer Thickness'");
                w("5.5,'Thermal Conductivity Coefficient'");
                w("0.15,'Poisson Ratio'");
                w("15,'Cracking Space'");
                w("70,'Mean LTE'");
                w("10,'LTE Standard Deviation'");
                w("4000,'Existing PCC Modulus Value'");
            }
            w("Base Layer1");
            w("Granular Base,'Material Type'");
            w("12,'Layer Thickness'");
            w("0.35,'Poisson Ratio'");
            w("level2,'Unbound Material Modulus Level'");
            w("50,'Granular Base Modulus Value'");
            w("Subgrade");
            w("Natural Subgrade,'Material Type'");
            w("0.4,'Poisson Ratio'");
            w("level2,'Unbound Material Modulus Level'");
            w("30,'Subgrade Modulus Value'");
            w("Traffic Information");
            w("60,'TrafficDesign_speed'");
            w("2000,'TrafficDesign_ADT_Begin'");
            w("3500,'TrafficDesign_ADT_End'");
            // The only traffic value the tests vary: 3.0 for basic and 6.0 for heavier.
            w(esals20Years.ToString(CultureInfo.InvariantCulture) + ",'TrafficDesign_20YearEASLs'");
            return s.ToString();
        }

        /// <summary>
        /// thermal.tmp as openWriteThermalFile writes it: "lines depthPoints", hourly lines of a
        /// yyyyMMddHH stamp and 20 temperatures (F) at 0, 0.5, 2, 4, ... 36 in, then a closing
        /// line. A yearly and a daily wave around 60 F, damped and delayed with depth.
        /// </summary>
        private static string Thermal(DateTime first, int days)
        {
            var s = new StringBuilder();
            // The header line gives the number of hourly lines and of depths. For 366 days this is
            // "8784 20".
            s.AppendLine(days * 24 + " 20");
            for (int i = 0; i < days * 24; i++)
            {
                DateTime t = first.AddHours(i);
                s.Append(t.ToString("yyyyMMddHH"));
                for (int j = 0; j < 20; j++)
                {
                    // Depths in inches: j = 0 is 0, j = 1 is 0.5, then 2 in per step, so j = 2 is
                    // 2, j = 3 is 4 and j = 19 is 36.
                    double z = j == 0 ? 0 : j == 1 ? 0.5 : (j - 1) * 2.0;
                    // The yearly wave is 25 F, peaking on day 200 and decaying over 60 in. The
                    // daily wave is 20 F, peaking at hour 15 at the surface, shrinking as e^(−z/5)
                    // and shifting by z/5 radians. At 4 in that gives about 9 F of daily amplitude
                    // and a lag of 0.8 rad, about 3 hours.
                    double T = 60 + 25 * Math.Cos(2 * Math.PI * (t.DayOfYear - 200) / 365.0) * Math.Exp(-z / 60)
                        + 20 * Math.Exp(-z / 5) * Math.Sin(2 * Math.PI * (t.Hour - 9) / 24.0 - z / 5);
                    // Each temperature is six characters wide with one decimal, for example "
                    // 60.0".
                    s.Append(string.Format(CultureInfo.InvariantCulture, "{0,6:0.0}", T));
                }
                s.AppendLine();
            }
            // The closing line holds 20 zeros in the same six-character width.
            for (int j = 0; j < 20; j++)
                s.Append("   0.0");
            s.AppendLine();
            return s.ToString();
        }
    }
}
