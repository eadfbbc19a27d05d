/*
 * Loads a project's layer, material and traffic inputs into shared static fields. It also derives
 * storage modulus master curve parameters from dynamic modulus parameters, fits a Prony series to
 * that curve, and computes equivalent thicknesses and capped crack growth steps for overlay and
 * base layers. readGeneralInput reads the input file strictly in order and fills 1-based,
 * per-layer arrays in stacking order. CalcEprime builds 30 points of log storage modulus and hands
 * them to an external fitter. pronyCoefficientCalc_withEstar then stores pronyModeNo and the
 * coefficient arrays. The equivalent-layer methods publish their results through the public static
 * fields ce, overlay_Ee, totalOverlay_he, base_Ee and base_totalhe.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace JALRAZO
{
    /// <summary>
    /// This class is intended for calculating the SIF and Mr
    /// </summary>
    public partial class SIFCalc
    {
        /// <summary>
        /// Calculation Constants
        /// </summary>
        private const double Constd1 = -9.125;
        private const double Constd2 = 2.881;
        private const double Constd3 = 0.003;
        private const double ConstA1 = 234.765;
        private const double ConstA2 = 160.249;
        private const double ConstA3 = -142.93;
        private const double ConstAA1 = 1.21;
        private const double ConstAA2 = -0.147;
        private const double ConstAA3 = 0.43;
        private const double ConstAA4 = -0.137;
        private const double Constb1 = 6.899;
        private const double Constb2 = 0.32;
        private const double Constgama = -0.564;

        //represents a0 to a8
        static double[] overlay130F10HzModuluses;
        //speed in mph
        static double GI_Traffic_speed;
        /// <summary>
        /// Traffic values filled from the last four lines of the input file by readGeneralInput.
        /// </summary>
        static double GI_Traffic_ADT_Begin;
        static double GI_Traffic_ADT_End;
        static double GI_Traffic_20YearsEASLs;
        /// <summary>
        /// Sum of the equivalent thicknesses of all overlay layers, written by
        /// overlayEquivalent_New.
        /// </summary>
        public static double totalOverlay_he;
        /// <summary>
        /// Effective crack length written by overlayEquivalent_New: the real thickness of fully
        /// cracked layers is replaced by their equivalent thickness.
        /// </summary>
        public static double ce;
        /// <summary>
        /// Reference modulus for the overlay equivalent thicknesses, taken from the layer that
        /// holds the crack tip.
        /// </summary>
        public static double overlay_Ee;
        /// <summary>
        /// Total equivalent base thickness, written by baselayerEquivalent.
        /// </summary>
        public static double base_totalhe;
        /// <summary>
        /// Reference modulus of the base equivalent layer, written by baselayerEquivalent.
        /// </summary>
        public static double base_Ee;



        
        static double[] pointsDepth;       
        static string[] yearMonthDateHour;
        static double[,] depthPointsTemperature;
        static int totalLines;
        static int depthPoints;
        /// <summary>
        /// Number of Prony modes kept by pronyCoefficientCalc_withEstar; it is 0 when no initial
        /// guess produced an accepted fit.
        /// </summary>
        static int pronyModeNo;
        static double EooValue;
        static double thermalCoefficient;
        static double shiftFactorA1;
        static double shiftFactorA2;
        static double shiftFactorA3;
        static double hOverlay;
        static double hOldlayer;
        static double interfaceLogK;
        static int ruttingCalcMonths;
        public static int designMonths;
        static int seperatedLayers;

        #region Initialization

        /// <summary>
        /// Load general inputs from file
        /// </summary>
        public static void readGeneralInput()
        {
            string tempstr = "";
            
            string fileLocation;
            // The input file sits in a folder named by an underscore followed by the project name,
            // inside the project folder.
            fileLocation = Common.projectFolderName + "\\_" + Common.projectName + "\\GeneralInput.tmp";

            FileStream tempFS;
            // If the file cannot be opened, a message box is shown and the method returns without
            // changing any field.
            try
            {
                tempFS = new FileStream(fileLocation, FileMode.Open, FileAccess.Read);
            }
            catch (Exception)
            {
                MessageBox.Show("Missing File: " + fileLocation);
                return;
            }
            // The file is read strictly line by line with no keys. Each value is the first
            // comma-separated field of its line, so anything after the first comma on that line is
            // ignored.
            StreamReader sr1 = new StreamReader(tempFS);

            // The first two lines are headers and carry no values.
            sr1.ReadLine();
            sr1.ReadLine();

            //AC overlays, Existing AC, Existing Base
            tempstr = sr1.ReadLine();
            // Four counts follow in fixed order: all layers, AC overlays, existing layers and base
            // layers. The loops below use the last three.
            totallayers = Convert.ToInt32((tempstr.Split(",".ToCharArray(), 2))[0]);

            tempstr = sr1.ReadLine();
            totalACoverlays = Convert.ToInt32((tempstr.Split(",".ToCharArray(), 2))[0]);

            tempstr = sr1.ReadLine();
            totalExistinglayers = Convert.ToInt32((tempstr.Split(",".ToCharArray(), 2))[0]);

            tempstr = sr1.ReadLine();
            totalBaselayers = Convert.ToInt32((tempstr.Split(",".ToCharArray(), 2))[0]);

            // Numbers the layers continuously across all groups, starting at 1. For example, 2
            // overlays, 1 existing layer and 1 base layer fill indices 1–2, 3 and 4, and the final
            // layer read after the loops gets index 5.
            int tempLayerCount = 0;

            for (int i = 1; i <= totalACoverlays; i++)
            {
                tempLayerCount++;
                
                // Each layer block opens with a header line that is skipped.
                sr1.ReadLine();

                tempstr = sr1.ReadLine();
                GI_layerThickness[tempLayerCount] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);

                tempstr = sr1.ReadLine();
                // The file gives the coefficient scaled by one million. A file value of 25 is
                // stored as 2.5e-5.
                GI_ThermalContractionCoefficient[tempLayerCount] = 1e-6 * Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);

                tempstr = sr1.ReadLine();
                GI_layerPoissonRatio[tempLayerCount] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);

                dynamicModulusParameters[tempLayerCount] = new double[7];

                // All seven parameters come from one line. The split limit of 8 leaves any further
                // fields joined in the unused eighth element.
                tempstr = sr1.ReadLine();
                for (int j = 0; j < 7; j++)
                    dynamicModulusParameters[tempLayerCount][j] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 8))[j]);

                // Only the cracking and rutting blocks are guarded. On a conversion or index
                // failure a message appears and the loop moves to the next layer, reading from
                // wherever the reader stopped.
                try
                {
                    sr1.ReadLine();

                    tempstr = sr1.ReadLine();
                    GI_SuperpaveBinderGradingTypeString[tempLayerCount] = (tempstr.Split(",".ToCharArray(), 2))[0];

                    sr1.ReadLine();

                    tempstr = sr1.ReadLine();
                    // The count N sets the array length for the three following lines, and each of
                    // those lines must hold at least N fields. With a split limit of 20, fields
                    // past the twentieth stay joined to it, so N above 20 cannot be read.
                    GI_FracturePropertyTemperatureNo[tempLayerCount] = Convert.ToInt32((tempstr.Split(",".ToCharArray(), 2))[0]);

                    GI_FracturePropertyTemperatures[tempLayerCount] = new double[GI_FracturePropertyTemperatureNo[tempLayerCount]];

                    tempstr = sr1.ReadLine();
                    for (int j = 0; j < GI_FracturePropertyTemperatureNo[tempLayerCount]; j++)
                        GI_FracturePropertyTemperatures[tempLayerCount][j] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 20))[j]);

                    GI_FracturePropertyA[tempLayerCount] = new double[GI_FracturePropertyTemperatureNo[tempLayerCount]];
                    tempstr = sr1.ReadLine();
                    for (int j = 0; j < GI_FracturePropertyTemperatureNo[tempLayerCount]; j++)
                        GI_FracturePropertyA[tempLayerCount][j] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 20))[j]);

                    GI_FracturePropertyn[tempLayerCount] = new double[GI_FracturePropertyTemperatureNo[tempLayerCount]];
                    tempstr = sr1.ReadLine();
                    for (int j = 0; j < GI_FracturePropertyTemperatureNo[tempLayerCount]; j++)
                        GI_FracturePropertyn[tempLayerCount][j] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 20))[j]);

                    // Separator line between the fracture block and the rutting block.
                    sr1.ReadLine();

                    tempstr = sr1.ReadLine();
                    // Same count-then-three-lines layout as the fracture block, with the same
                    // limit of 20 fields per line.
                    GI_RuttingPropertyTemperatureNo[tempLayerCount] = Convert.ToInt32((tempstr.Split(",".ToCharArray(), 2))[0]);

                    GI_RuttingPropertyTemperatures[tempLayerCount] = new double[GI_RuttingPropertyTemperatureNo[tempLayerCount]];

                    tempstr = sr1.ReadLine();
                    for (int j = 0; j < GI_RuttingPropertyTemperatureNo[tempLayerCount]; j++)
                        GI_RuttingPropertyTemperatures[tempLayerCount][j] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 20))[j]);

                    GI_RuttingPropertyAlpha[tempLayerCount] = new double[GI_RuttingPropertyTemperatureNo[tempLayerCount]];
                    tempstr = sr1.ReadLine();
                    for (int j = 0; j < GI_RuttingPropertyTemperatureNo[tempLayerCount]; j++)
                        GI_RuttingPropertyAlpha[tempLayerCount][j] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 20))[j]);

                    GI_RuttingPropertyMu[tempLayerCount] = new double[GI_RuttingPropertyTemperatureNo[tempLayerCount]];
                    tempstr = sr1.ReadLine();
                    for (int j = 0; j < GI_RuttingPropertyTemperatureNo[tempLayerCount]; j++)
                        GI_RuttingPropertyMu[tempLayerCount][j] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 20))[j]);
                }
                catch (Exception)
                {
                    MessageBox.Show("Cracking Property or Rutting Property inputs should not be empty!");
                }
            }

            for (int i = 1; i <= totalExistinglayers; i++)
            {
                tempLayerCount++;

                // Each existing layer starts with a skipped header line. Its material type, read
                // next, decides which lines follow the cracking space.
                sr1.ReadLine();

                tempstr = sr1.ReadLine();
                GI_layerMaterialType[tempLayerCount] = (tempstr.Split(",".ToCharArray(), 2))[0];

                tempstr = sr1.ReadLine();
                GI_layerThickness[tempLayerCount] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);

                tempstr = sr1.ReadLine();
                GI_ThermalContractionCoefficient[tempLayerCount] = 1e-6 * Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);

                tempstr = sr1.ReadLine();
                GI_layerPoissonRatio[tempLayerCount] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);

                tempstr = sr1.ReadLine();
                GI_CrackingSpace[tempLayerCount] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);

                // Exact, case-sensitive match. Any other type reads the LTE mean, the LTE standard
                // deviation and one fixed modulus instead of a temperature table.
                if (GI_layerMaterialType[tempLayerCount] == "Existing AC")
                {
                    tempstr = sr1.ReadLine();
                    // The LTE mean and standard deviation lines are present only when this flag is
                    // 1; with any other value the file must omit them.
                    GI_ExistingAC_ifLTE[tempLayerCount] = Convert.ToInt32((tempstr.Split(",".ToCharArray(), 2))[0]);

                    //If LTE should be calculated
                    if (GI_ExistingAC_ifLTE[tempLayerCount] == 1)
                    {
                        tempstr = sr1.ReadLine();
                        GI_LTE_Mean[tempLayerCount] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);
                        tempstr = sr1.ReadLine();
                        GI_LTE_StandDev[tempLayerCount] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);
                    }

                    tempstr = sr1.ReadLine();
                    // Temperature–modulus table: a count line, then a temperatures line and a
                    // modulus line, each holding at least that many fields.
                    GI_ExistingACTemperatureModulusNo[tempLayerCount] = Convert.ToInt32((tempstr.Split(",".ToCharArray(), 2))[0]);

                    GI_ExistingAcTemperatureValues[tempLayerCount] = new double[GI_ExistingACTemperatureModulusNo[tempLayerCount]];
                    tempstr = sr1.ReadLine();
                    for (int j = 0; j < GI_ExistingACTemperatureModulusNo[tempLayerCount]; j++)
                        GI_ExistingAcTemperatureValues[tempLayerCount][j] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 20))[j]);

                    GI_ExsitingACTemperaturedModulus[tempLayerCount] = new double[GI_ExistingACTemperatureModulusNo[tempLayerCount]];
                    tempstr = sr1.ReadLine();
                    for (int j = 0; j < GI_ExistingACTemperatureModulusNo[tempLayerCount]; j++)
                        GI_ExsitingACTemperaturedModulus[tempLayerCount][j] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 20))[j]);
                }
                else
                {
                    tempstr = sr1.ReadLine();
                    GI_LTE_Mean[tempLayerCount] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);
                    tempstr = sr1.ReadLine();
                    GI_LTE_StandDev[tempLayerCount] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);
                    tempstr = sr1.ReadLine();
                    GI_Modulus[tempLayerCount] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);
                }
            }

            for (int i = 1; i <= totalBaselayers; i++)
            {
                tempLayerCount++;

                sr1.ReadLine();

                tempstr = sr1.ReadLine();
                // Base layers have no thermal coefficient or cracking space lines, unlike existing
                // layers.
                GI_layerMaterialType[tempLayerCount] = (tempstr.Split(",".ToCharArray(), 2))[0];

                tempstr = sr1.ReadLine();
                GI_layerThickness[tempLayerCount] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);

                tempstr = sr1.ReadLine();
                GI_layerPoissonRatio[tempLayerCount] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);

                // Only the exact type "Granular Base" carries a level line. Every other base type
                // reads one modulus.
                if (GI_layerMaterialType[tempLayerCount] == "Granular Base")
                {
                    tempstr = sr1.ReadLine();
                    GI_UnboundMaterial_level[tempLayerCount] = (tempstr.Split(",".ToCharArray(), 2))[0];

                    // "level2" reads a single modulus. Any other level reads twelve monthly moduli
                    // from one line.
                    if (GI_UnboundMaterial_level[tempLayerCount] == "level2")
                    {
                        tempstr = sr1.ReadLine();
                        GI_Modulus[tempLayerCount] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);
                    }
                    else
                    {
                        // Slot 0 stays unused so that slots 1–12 match month numbers 1–12.
                        GI_UnboundMaterial_MonthlyModulus[tempLayerCount] = new double[13];

                        tempstr = sr1.ReadLine();
                        for (int j = 0; j < 12; j++)
                            GI_UnboundMaterial_MonthlyModulus[tempLayerCount][j + 1] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 20))[j]);
                    }

                }
                else
                {
                    tempstr = sr1.ReadLine();
                    GI_Modulus[tempLayerCount] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);
                }
            }

            // One last layer follows the base layers. It has a type, a Poisson ratio and a level,
            // but no thickness line.
            tempLayerCount++;

            sr1.ReadLine();

            tempstr = sr1.ReadLine();
            GI_layerMaterialType[tempLayerCount] = (tempstr.Split(",".ToCharArray(), 2))[0];
            tempstr = sr1.ReadLine();
            GI_layerPoissonRatio[tempLayerCount] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);

            tempstr = sr1.ReadLine();
            GI_UnboundMaterial_level[tempLayerCount] = (tempstr.Split(",".ToCharArray(), 2))[0];

            // Same level rule as the granular base: "level2" gives one modulus, anything else
            // gives twelve monthly values in slots 1–12.
            if (GI_UnboundMaterial_level[tempLayerCount] == "level2")
            {
                tempstr = sr1.ReadLine();
                GI_Modulus[tempLayerCount] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);
            }
            else
            {
                GI_UnboundMaterial_MonthlyModulus[tempLayerCount] = new double[13];

                tempstr = sr1.ReadLine();
                for (int j = 0; j < 12; j++)
                    GI_UnboundMaterial_MonthlyModulus[tempLayerCount][j + 1] = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 20))[j]);
            }

            //Traffic inputs
            sr1.ReadLine();

            // The four traffic lines come in this order: speed, ADT at the beginning, ADT at the
            // end, 20-year EASLs.
            tempstr = sr1.ReadLine();
            GI_Traffic_speed = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);
            tempstr = sr1.ReadLine();
            GI_Traffic_ADT_Begin = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);
            tempstr = sr1.ReadLine();
            GI_Traffic_ADT_End = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);
            tempstr = sr1.ReadLine();
            GI_Traffic_20YearsEASLs = Convert.ToDouble((tempstr.Split(",".ToCharArray(), 2))[0]);

            // Reached only when every read succeeds. A conversion failure outside the inner try
            // throws to the caller before these closes.
            sr1.Close();
            tempFS.Close();
        }
        #endregion

        #region Dynamic Modulus Parameters
        /// <summary>
        /// Calculates the storage modulus (E') master curve parameters from the dynamic modulus parameters
        /// </summary>
        /// <param name="a">input paramaters</param>
        public static double[] CalcEprime(double[] a)
        {
            // The values in temperatures are fed to the quadratic shift a[4]x² + a[5]x + a[6], and
            // the values in frequencies are turned into log10(1/value) below; 5 × 6 gives 30 master
            // curve points.
            double[] temperatures, frequencies;
            temperatures = new double[] { 14, 40, 70, 100, 130 };
            frequencies = new double[] { 25, 10, 5, 1, 0.5, 0.1 };

            int Nfrequencies = frequencies.Length;
            int Ntemperatures = temperatures.Length;
            // 6 frequencies × 5 temperatures gives 30 points.
            int Ntotals = Nfrequencies * Ntemperatures;

            double[] xTemperature, xFrequency, y;
            xTemperature = new double[Ntotals];
            xFrequency = new double[Ntotals];
            y = new double[Ntotals];

            //calculate input xs and y of master curve data:
            int i = -1;
            // Points are ordered temperature-major, so i = iT·6 + iF. For example, temperature 70
            // (iT = 2) with frequency 1 (iF = 3) lands at i = 15.
            for (int iT = 0; iT < Ntemperatures; ++iT)
            {
                for (int iF = 0; iF < Nfrequencies; ++iF)
                {
                    ++i;
                    xTemperature[i] = temperatures[iT];
                    xFrequency[i] = frequencies[iF];

                    // This is the log shift factor for the value in xTemperature, a quadratic whose
                    // coefficients are a[4], a[5] and a[6]. It is subtracted from
                    // log10(1/xFrequency) to give the reduced log value used in the sigmoid.
                    double tmp = a[4] * xTemperature[i] * xTemperature[i] + a[5] * xTemperature[i] + a[6];
                    double logTrr = Math.Log10(1.0 / xFrequency[i]) - tmp;
                    // Sigmoid master curve: log10|E*| = a[0] + a[1] / (1 + exp(a[2] +
                    // a[3]·logTr)), using the reduced value from the previous line.
                    double tmp2 = a[0] + a[1] / (1 + Math.Exp(a[2] + a[3] * logTrr));
                    // Eraw is |E*| at this temperature and frequency, which is then used for the
                    // phase angle.
                    double Eraw = Math.Pow(10, tmp2);

                    // The first argument is log10 of the xTemperature value and the second is log10
                    // of the xFrequency value, matching the logT and logF parameters of
                    // calcPhaseAngle. xFrequency still holds the raw frequency here, because it is
                    // overwritten only below.
                    double phaseAngle = calcPhaseAngle(Math.Log10(xTemperature[i]), Math.Log10(xFrequency[i]), Math.Log10(Eraw));

                    //debug
                    debugPhaseAngle[i] = phaseAngle;
                    // The debug arrays are indexed by i, so they must hold at least 30 entries.
                    debugMasterCurveModulus[i] = Eraw;

                    // xFrequency must be replaced only after the phase angle is computed, since that
                    // call needs the raw frequency. The fit then receives log10(1/frequency).
                    xFrequency[i] = Math.Log10(1.0 / frequencies[iF]);
                    // The storage modulus is |E*|·cos δ, with δ turned from degrees to radians.
                    // For δ = 60°, cos δ = 0.5, so y = log10(Eraw) − 0.301.
                    y[i] = Math.Log10(Eraw * Math.Cos(phaseAngle / 180.0 * Math.PI));
                }
            }

            //Calculate E* parameters
            return GeneralInputPrepare.calcDynamicModulusParameters_NoLogaT(Ntotals, xFrequency, xTemperature, y, a[4], a[5]);

        }

        /// <summary>
        /// AASHTO 2008 first version phase angle equation (will select the correct set of parameters for PG20-10 26-34) is in C#
        /// </summary>
        /// <param name="logT">log(T)</param>
        /// <param name="logF">log(frequency)</param>
        /// <param name="logE_star">log([E*])</param>
        private static double calcPhaseAngle(double logT, double logF, double logE_star)
        {
            double phase = 0;


            // Each sigmoid coefficient is a polynomial in the logs of temperature, frequency and
            // |E*|. a, b and c are cubic in log|E*|, while d and e are linear.
            double a = -181.165204 + 14.412549 * logT - 2.239307 * logF + 202.463148 * logE_star - 65.763781 * Math.Pow(logE_star, 2) + 6.533032 * Math.Pow(logE_star, 3);
            double b = 202.699587 - 46.240561 * logT + 4.236272 * logF - 145.430487 * logE_star + 53.525919 * Math.Pow(logE_star, 2) - 5.882028 * Math.Pow(logE_star, 3);
            double c = -109.319964 - 16.642561 * logT - 13.856217 * logF + 155.958172 * logE_star - 43.37107 * Math.Pow(logE_star, 2) + 3.038213 * Math.Pow(logE_star, 3);
            double d = -16.642551 - 28.00582 * logT + 1.839519 * logF + 18.949586 * logE_star;
            double e = -13.857019 + 1.839546 * logT - 1.433705 * logF + 6.329377 * logE_star;

            // The phase angle comes out in degrees, which is why CalcEprime divides it by 180 and
            // multiplies by π before taking the cosine.
            phase = a + b / (1 + Math.Exp(c + d * logT + e * logF));

            return phase;

        }
        #endregion

        #region Prony Coefficients
        /// <summary>
        /// Fits the Prony series coefficients to the storage modulus master curve (relative to the
        /// equilibrium modulus from the E* master curve), trying several initial guesses and keeping
        /// the fit with the most converged modes.
        /// </summary>
        /// <param name="EprimeParameters">E' master curve parameters</param>
        /// <param name="EstarParameters">E* master curve parameters</param>
        public static void pronyCoefficientCalc_withEstar(double[] EprimeParameters, double[] EstarParameters)
        {
            // Reset before fitting, so a run with no accepted fit leaves zero modes and empty
            // arrays. The 30 slots exceed the 17 modes that can be kept.
            pronyModeNo = 0;
            pronyCoefficientP = new double[30];
            pronyCoefficientE = new double[30];

            double[] initialGuesses = new double[] { 10, 20, 30 };
            int[] modeCounts = new int[initialGuesses.Length];
            // One row per initial guess. Rows need at most 2·17 = 34 columns.
            double[,] fittedParameters = new double[initialGuesses.Length, 100];

            //log reduced time points
            double logTimeStart = -10;
            double logTimeEnd = 10;
            double logTimeStep = 0.1;
            // (10 − (−10)) / 0.1 = 200 steps, plus 1 gives 201 points. Convert.ToInt32 rounds, so
            // a floating-point quotient such as 199.9999 still yields 200.
            int pointCount = Convert.ToInt32((logTimeEnd - logTimeStart) / logTimeStep) + 1;

            double[] logTimes = new double[pointCount];
            for (int k = 0; k < pointCount; k++)
                logTimes[k] = logTimeStart + k * logTimeStep;

            double[] angularFrequencies = new double[pointCount];
            for (int k = 0; k < pointCount; k++)
                angularFrequencies[k] = 2 * Math.PI / Math.Pow(10, logTimes[k]);

            double ep0 = EprimeParameters[0];
            double ep1 = EprimeParameters[1];
            double ep2 = EprimeParameters[2];
            double ep3 = EprimeParameters[3];
            double es0 = EstarParameters[0];
            double es1 = EstarParameters[1];
            double es2 = EstarParameters[2];
            double es3 = EstarParameters[3];

            // The E* sigmoid is evaluated with the constant 32 in place of a log reduced time, and
            // that single value is taken as the equilibrium modulus.
            double equilibriumModulus = Math.Pow(10, es0 + es1 / (1 + Math.Exp(es2 + es3 * 32)));

            double[] storageModulus = new double[pointCount];
            for (int k = 0; k < pointCount; k++)
                storageModulus[k] = Math.Pow(10, ep0 + ep1 / (1 + Math.Exp(ep2 + ep3 * logTimes[k]))) - equilibriumModulus;

            double[] sigma = new double[pointCount];

            for (int g = 0; g < initialGuesses.Length; g++)
            {
                double[] bestParameters = new double[100];
                // modeNo is decremented before each attempt, so attempts run from 17 modes down to
                // 4 and stop at the first success.
                int modeNo = 18;
                int success;

                do
                {
                    success = 1;
                    modeNo--;
                    // Each mode has two parameters: the even slot holds the time-like factor and
                    // the odd slot holds its product with the mode modulus.
                    int parameterCount = 2 * modeNo;
                    double[] parameters = new double[parameterCount];
                    bool[] fitFlags = new bool[parameterCount];
                    LMmethod.Mrqmin fitter = new LMmethod.Mrqmin(parameterCount);

                    for (int k = 0; k < pointCount; k++)
                        sigma[k] = storageModulus[k];

                    for (int k = 0; k < parameterCount; k++)
                        fitFlags[k] = true;

                    for (int k = 0; k < modeNo; k++)
                    {
                        // All modes start from the same value of the current guess for both of
                        // their parameters.
                        parameters[2 * k] = initialGuesses[g];
                        parameters[2 * k + 1] = initialGuesses[g];
                    }

                    LMmethod.Delegates.FunctionDoubleDoubleADoubleAIntToDoubleA model =
                        new LMmethod.Delegates.FunctionDoubleDoubleADoubleAIntToDoubleA(fEprimeToEt2);
                    double tolerance = 1e-5;
                    int iteration = 0;

                    try
                    {
                        // At most 300 iterations. The loop stops early once chi² falls by a
                        // positive amount smaller than 1e-5.
                        for (iteration = 0; iteration < 300; iteration++)
                        {
                            double previousChi2 = fitter.Chi2;
                            fitter.mrqmin(angularFrequencies, storageModulus, sigma, pointCount, parameters, fitFlags, parameterCount, model, 0);
                            if (previousChi2 > fitter.Chi2 && previousChi2 - fitter.Chi2 < tolerance)
                                break;
                        }

                        fitter.Lambda = 0;
                        fitter.mrqmin(angularFrequencies, storageModulus, sigma, pointCount, parameters, fitFlags, parameterCount, model, 0);

                        //Reject fits with sign changes or no convergence
                        for (int k = 0; k < modeNo; k++)
                        {
                            // A fit is rejected if any mode's two parameters have opposite signs,
                            // or if the iteration cap was reached without an early stop.
                            if (parameters[2 * k + 1] * parameters[2 * k] < 0 || iteration == 300)
                            {
                                success = 0;
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception from the fitter counts as failure at this mode count, and
                        // the next attempt uses one mode fewer.
                        success = 0;
                    }

                    if (success == 1)
                    {
                        // Because the loop exits on the first success, bestParameters holds only
                        // that one accepted fit.
                        for (int k = 0; k < parameterCount; k++)
                            bestParameters[k] = parameters[k];
                    }
                } while (success == 0 && modeNo > 4);

                // When no mode count succeeds, bestParameters stays all zero and the guess counts no modes.
                modeCounts[g] = success == 1 ? modeNo : 0;
                for (int k = 0; k < 2 * modeNo; k++)
                    fittedParameters[g, k] = bestParameters[k];
            }

            // Picks the guess with the most modes. Because the test is strict, ties keep the
            // earlier guess, in the order 10, 20, 30.
            int maxModes = 0;
            int bestGuess = 0;
            for (int g = 0; g < initialGuesses.Length; g++)
            {
                if (modeCounts[g] > maxModes)
                {
                    maxModes = modeCounts[g];
                    bestGuess = g;
                }
            }

            pronyModeNo = maxModes;
            for (int k = 0; k < maxModes; k++)
            {
                double rho = fittedParameters[bestGuess, 2 * k];
                double rhoE = fittedParameters[bestGuess, 2 * k + 1];
                // Undoes the parameterisation in fEprimeToEt2: ρ is the time factor and ρE/ρ is
                // the mode modulus. For example, ρ = 2 and ρE = 10 give P = 2 and E = 5, and the
                // sign check keeps E non-negative.
                pronyCoefficientP[k] = Math.Abs(rho);
                pronyCoefficientE[k] = rhoE / rho;
            }
        }

        /// <summary>
        /// Prony series model of E' and its derivatives for the Levenberg-Marquardt fit.
        /// The function value is returned in dyda[na].
        /// </summary>
        private static double[] fEprimeToEt2(double x, double[] a, double[] dyda, int na)
        {
            // Sums, over modes, x²·a[i]·a[i+1] / (x²·a[i]² + 1), which is E·x²τ²/(1 + x²τ²) with τ
            // = a[i] and E = a[i+1]/a[i]. The dyda array must hold na + 1 slots.
            double value = 0;
            for (int i = 0; i <= na - 1; i += 2)
            {
                double denominator = x * x * a[i] * a[i] + 1;
                value += x * x * a[i] * a[i + 1] / denominator;
                // These are the analytic partial derivatives. For x = 1, a[i] = 1 and a[i+1] = 4:
                // denominator 2, term 2, dyda[i] = 0 and dyda[i+1] = 0.5.
                dyda[i] = x * x * a[i + 1] * (1 - x * x * a[i] * a[i]) / denominator / denominator;
                dyda[i + 1] = x * x * a[i] / denominator;
            }
            dyda[na] = value;
            return dyda;
        }
        #endregion


        #region Overlay Equivalent sub-module v3.0
        /// <summary>
        /// FHWA way to calculate the overlay thickness, the subfunctions below will provide 
        /// complete competability with previous versions,
        /// 
        /// Rule of Equation layers: number layers above is multiple of 14 inches.
        /// </summary>
        public static void overlayEquivalent_New(double crackLength, int totalOverlayers, double[] h, double[] E)
        {
            int crackTipLayerNo = 0;

            // Indices run from 1 to totalOverlayers, and slot 0 is unused.
            overlay_he = new double[totalOverlayers + 1];

            //Will also update crackTipLayerNo. If it is the last layer, crackTipLayerNo =0
            crackTipLayerNo = getCrackTipLayerNo_New(crackLength, totalOverlayers, h);

            // Any tip index of 0 or below shows a message and returns, leaving overlay_he all zero
            // and the other outputs from the previous call.
            if (!(crackTipLayerNo > 0))
            {
                MessageBox.Show("Invalid Crack Length. Error");
                return;
            }

            overlay_Ee = E[crackTipLayerNo];

            for (int i = 1; i <= totalOverlayers; i++)
            {
                // Equal-stiffness conversion he = h·(E / Ee)^(1/3). A layer 2 thick with eight
                // times the reference modulus becomes 4 thick.
                overlay_he[i] = h[i] * Math.Pow(E[i] / overlay_Ee, 1.0 / 3.0);
            }

            double sumH = 0;
            double sumHe = 0;
            // Layers are counted from the highest index down to just above the tip layer. These
            // are the layers the crack has fully passed through.
            for (int i = totalOverlayers; i > crackTipLayerNo; i--)
            {
                sumH += h[i];
                sumHe += overlay_he[i];
            }
            
            // Swaps the real thickness of the passed layers for their equivalent thickness. A
            // crack of 3 that passed layers with h = 2 and he = 2.5 gives ce = 3.5.
            ce = crackLength - sumH + sumHe;

            //totalOverlayEquivalentThickness = sum(heff,i,1,n);
            totalOverlay_he = 0;
            // Includes every overlay layer, both above and below the crack tip.
            for (int i = 1; i <= totalOverlayers; i++)
                totalOverlay_he += overlay_he[i];
        }



        /// <summary>
        /// This works for thin-AC. To call this subfunction, you need to make sure that the entire 
        /// overlay layers do not form another FHWA equation-based sublayer
        /// this function has major revision for multiple overlays from Develop_Fracture_Density code
        /// This one is the same as the original 2007 calculation
        /// Note that deltaC is in inch!
        /// 
        /// Note: this method is for the AC overlays, 130 F10Hz is the reference layer.
        /// </summary>
        public static double getPracticalDeltaC_NewMethod(double crackLength, double deltaC, int totalOverlayers, double[] h)
        {
            double newCrackLength = 0;

            //Similar to Ohio Approach, running several and find a horizontal line, then this horizontal line will
            //be the maximum crack length. The rest of the network layer is not updated.
            //So we need to limit the crack propagation length to be 0.1 inches smaller than that layer.
            int crackTipLayerNo = -1;
            
            //This judgment assume that the overlayers are less than 3 layers. If you input 5+ overlays
            //this will break down
            switch (totalOverlayers)
            {
                case 1:
                    // A single overlay caps the new length at h[1] + 0.1. For example, crack 1.5,
                    // deltaC 1 and h[1] = 2 give 2.1, and the method returns 0.6.
                    newCrackLength = crackLength + deltaC;

                    if (newCrackLength > h[1])
                        newCrackLength = h[1] + 0.1;
                    break;
                case 2:
                    // The crack enters from the highest-index layer, so a length below h[2] means
                    // the tip is still in layer 2.
                    if (crackLength < h[2])
                        crackTipLayerNo = 2;
                    else
                        crackTipLayerNo = 1;


                    if (crackTipLayerNo == 2)
                    {
                        // A step that reaches or passes the bottom of layer 2 is cut to h[2] +
                        // 0.1.
                        if (crackLength + deltaC < h[2])
                            newCrackLength = crackLength + deltaC;
                        else if (crackLength + deltaC >= h[2])
                            newCrackLength = h[2] + 0.1;
                    }
                    else
                    {
                        if (crackLength + deltaC < (h[2] + h[1]))
                            newCrackLength = crackLength + deltaC;
                        else
                            newCrackLength = h[1] + h[2] + 0.1;
                    }

                    break;
                case 3:
                    // Tip layer from cumulative depth: below h[3] is layer 3, below h[3] + h[2] is
                    // layer 2, anything deeper is layer 1.
                    if (crackLength < h[3])
                        crackTipLayerNo = 3;
                    else if (crackLength < h[3] + h[2])
                        crackTipLayerNo = 2;
                    else
                        crackTipLayerNo = 1;

                    if (crackTipLayerNo == 3)
                    {
                        if (crackLength + deltaC < h[3])
                            newCrackLength = crackLength + deltaC;
                        else
                            newCrackLength = h[3] + 0.1;
                    }
                    else if (crackTipLayerNo == 2)
                    {
                        if (crackLength + deltaC < (h[3] + h[2]))
                            newCrackLength = crackLength + deltaC;
                        else
                            newCrackLength = h[3] + h[2] + 0.1;
                    }
                    else
                    {
                        if (crackLength + deltaC < (h[3] + h[2] + h[1]))
                            newCrackLength = crackLength + deltaC;
                        else
                            newCrackLength = h[3] + h[2] + h[1] + 0.1;
                    }

                    break;
                // For counts outside 1–3, newCrackLength stays 0, so the method returns
                // −crackLength after the message.
                default:
                    MessageBox.Show("Invalid total AC overlays! Cannot be more than 3 or less than 1.");
                    break;
            }

            // Returns the adjusted increment, not the new crack length.
            return newCrackLength - crackLength;
        }


        /// <summary>
        /// Current approach
        /// 
        /// This is the realistic way to go, however the calculation may not converge sometimes
        /// </summary>
        public static double getPracticalDeltaC_Newest(double crackLength, double deltaC, int totalOverlayers, double[] h)
        {
            double newCrackLength = 0;
            double newDeltaC = deltaC;
            //Similar to Ohio Approach, running several and find a horizontal line, then this horizontal line will
            //be the maximum crack length. The rest of the network layer is not updated.
            //So we need to limit the crack propagation length to be 0.1 inches smaller than that layer.
            int currentCrackTipLayerNo = 0;
            currentCrackTipLayerNo = getCrackTipLayerNo_New(crackLength, totalOverlayers, h);

            int newCrackTipLayerNo = 0;
            newCrackTipLayerNo = getCrackTipLayerNo_New(crackLength + deltaC, totalOverlayers, h);

            //If crack will propagate through
            if (newCrackTipLayerNo < currentCrackTipLayerNo)
            {
                for (int i = totalOverlayers; i >= currentCrackTipLayerNo; i--)
                {
                    // With two overlays, h[2] = 2 and the tip in layer 2, the new length is 2 +
                    // 0.1 = 2.1. A crack of 1.5 then gets a step of 0.6. A step that crosses
                    // several layers is still stopped at the bottom of the current one.
                    newCrackLength += h[i];
                }
                newCrackLength += 0.1;
                newDeltaC = newCrackLength - crackLength;
            }

            // When the tip stays in the same layer, the requested deltaC is returned unchanged.
            return newDeltaC;
        }


        /// <summary>
        /// No Change !
        /// </summary>
        public static void baselayerEquivalent(int totalBaseLayers, double[] h, double[] E)
        {
            switch (totalBaseLayers)
            {
                case 1:
                    base_Ee = E[1];
                    base_totalhe = h[1];
                    break;
                case 2:
                    base_Ee = E[1];
                    double he1 = h[1];
                    // The second layer is converted to the first layer's modulus. h[2] = 6 with
                    // E[2] = E[1]/8 gives he2 = 3.
                    double he2 = h[2] * Math.Pow((E[2] / E[1]), 1.0 / 3.0);
                    base_totalhe = he1 + he2;
                    break;
                case 0:
                    // With no base layers, fixed values are used for the modulus and the
                    // thickness.
                    base_Ee = 50;
                    base_totalhe = 100.0;
                    break;
                default:
                    // For counts above 2 or below 0, the message appears and base_Ee and
                    // base_totalhe keep their previous values.
                    MessageBox.Show("Invalid total Base layers! Cannot be more than 2.");
                    break;
            }            
        }
        #endregion
    }
}
