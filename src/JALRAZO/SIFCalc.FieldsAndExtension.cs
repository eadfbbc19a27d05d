/*
 * Holds the static state shared by the SIFCalc calculation (layer and material inputs, daily and
 * monthly crack and RC histories, three-trial copies, rutting arrays) and the routines in this
 * part that work on it. For an AC overlay, regressions give the crack-tip shear stress at three
 * fixed LTE levels. equal_oneACoverlayShearing remaps the input LTE, ranks those three values and
 * interpolates among them, and equal_oneACoverlayBending picks an AC or PCC bending regression.
 * process_Extend reads calcMonths and monthRC, which must already be filled. It fits a logistic
 * curve through predictCalc and fSigmoidalCurve, then writes predictedRCR, extendedMonth and
 * extendedMonthNo. generateNewMonthRCR builds a separate RC curve from a fixed-shape formula.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using LMmethod;
using LMmethod.Delegates;

namespace JALRAZO
{
    public partial class SIFCalc
    {
        /// <summary>
        /// Comparer that sorts in descending order. It is used to rank the three shear regression
        /// results before interpolation.
        /// </summary>
        private class ReverseSortClass : IComparer
        {
            public int Compare(object x, object y)
            {
                // Negating the ascending comparison flips the order. Both arguments must be boxed
                // doubles, or the casts throw InvalidCastException.
                return -((double)(x)).CompareTo((double)(y));
            }
        }

        /// <summary>
        /// The four-slot arrays keep per-slot binder data. Their jagged rows start as null and must
        /// be allocated before any element is written.
        /// </summary>
        private static double[][] dynamicModulusParameters = new double[4][];
        private static string[] GI_SuperpaveBinderGradingTypeString = new string[4];
        private static int[] GI_FracturePropertyTemperatureNo = new int[4];
        private static double[][] GI_FracturePropertyTemperatures = new double[4][];
        private static double[][] GI_FracturePropertyA = new double[4][];
        private static double[][] GI_FracturePropertyn = new double[4][];
        private static int[] GI_RuttingPropertyTemperatureNo = new int[4];
        private static double[][] GI_RuttingPropertyTemperatures = new double[4][];
        private static double[][] GI_RuttingPropertyAlpha = new double[4][];
        private static double[][] GI_RuttingPropertyMu = new double[4][];
        /// <summary>
        /// These counts say how many entries of the ten-slot per-layer arrays below are in use.
        /// </summary>
        private static int totallayers = 0;
        private static int totalACoverlays = 0;
        private static int totalExistinglayers = 0;
        private static int totalBaselayers = 0;
        /// <summary>
        /// One entry per layer, up to ten layers. GI_layerThickness is the only public one of these
        /// and can be written from outside this class.
        /// </summary>
        public static double[] GI_layerThickness = new double[10];
        private static string[] GI_layerMaterialType = new string[10];
        private static double[] GI_layerPoissonRatio = new double[10];
        private static double[] GI_ThermalContractionCoefficient = new double[10];
        private static double[] GI_Modulus = new double[10];
        private static double[] GI_CrackingSpace = new double[10];
        private static double[] GI_LTE_Mean = new double[10];
        private static double[] GI_LTE_StandDev = new double[10];
        /// <summary>
        /// With LTEIndex = -1 and a mean of 0.7 and standard deviation of 0.1, the LTE used is 0.6.
        /// </summary>
        public static int LTEIndex = 0;     // the LTE used is the mean plus LTEIndex standard deviations (prediction runs -1, 1, 0)
        private static int[] GI_ExistingAC_ifLTE = new int[10];
        /// <summary>
        /// Per-layer temperature/modulus pairs for existing AC. GI_ExistingACTemperatureModulusNo
        /// gives how many entries of each row are valid.
        /// </summary>
        private static double[][] GI_ExsitingACTemperaturedModulus = new double[10][];
        private static double[][] GI_ExistingAcTemperatureValues = new double[10][];
        private static int[] GI_ExistingACTemperatureModulusNo = new int[10];
        private static string[] GI_UnboundMaterial_level = new string[10];
        private static double[][] GI_UnboundMaterial_MonthlyModulus = new double[10][];

        //new for IMC <--
        private static string ICM_Unbound_unitWeight = "125.544";
        /// <summary>
        /// These defaults are stored as text, so each one must be parsed before it is used as a
        /// number.
        /// </summary>
        private static string ICM_Unbound_dWaterContent = "7.34817";
        private static string ICM_Unbound_SpecificGravity = "162.24";
        private static string ICM_Unbound_ThermalConductivity = "0.23";
        private static string ICM_Unbound_HeatCapacity = "0.17";
        private static string ICM_Unbound_Porosity = "0.254846";
        private static string ICM_Unbound_FrozenModulus = "30000";
        private static string ICM_Unbound_Modulus = "30000";
        private static string ICM_Unbound_SaturatedPermeability = "0.00377748";
        private static string ICM_Unbound_FredlundFactorA = "4.75717";
        private static string ICM_Unbound_FredlundFactorB = "2.88144";
        private static string ICM_Unbound_FredlundFactorC = "0.869374";
        private static string ICM_Unbound_FredlundFactorHour = "100"; //divided by 100 when use this parameter
        private static string ICM_Unbound_Plasticity = "2";
        private static string ICM_Unbound_D60 = "0.281131";
        private static string ICM_Unbound_Passing200 = "28.35";
        private static string ICM_Unbound_PassingNo4 = "98";
        private static string ICM_Unbound_InitialWaterContent = "16.5079";

        private static string ICM_sMaxAllowanceCovection = "3";
        private static string ICM_sEmissivityFactor = "0.93";
        private static string ICM_sSurfaceShortwaveAbsorb = "0.85";
        private static string ICM_sConstantDeepGroundTemp = "61.4672";
        private static string ICM_sOverBurdenPressure = "0.5";
        private static string ICM_sGeigerRadiationFactorA = "0.77";
        private static string ICM_sGeigerRadiationFactorB = "0.28";
        private static string ICM_sVaporPressure = "5.0";
        private static string ICM_sCloudBaseFactor = "0.85";
        private static string ICM_sMinTempTimeofDay = "4";
        private static string ICM_sMaxTempTimeofDay = "15";
        private static string ICM_sLimitsFreezingRangeA = "32";
        private static string ICM_sLimitsFreezingRangeB = "30.2";
        private static string ICM_sVariationOfSaturatedPermeability = "1";

        private static string ICM_ssDrainagePassLength = "12";
        private static string ICM_ssCrossSlope = "2";
        private static string ICM_ssSwitchforInternalBoundary = "1";
        private static string ICM_ssTypeOfFines = "1";
        private static string ICM_ssPercentageOfFines = "10";
        private static string ICM_ssPercentageOfGravel = "20";
        private static string ICM_ssPercentageOfSand = "70";
        private static string ICM_ssPavementType = "2";
        private static string ICM_ssInfiltration = "100";
        private static string ICM_ssTotalLengthSurveyedForCrackandJoints = "100";
        private static string ICM_ssEvaluationYears = "10";
        private static string ICM_ssConstantK = "0.3";
        private static string ICM_ssPowerRecurrenceInterval = "0.25";
        private static string ICM_ssPowerDuration = "0.75";
        private static string ICM_ssShapeConstant = "1.65";

        //for file print out
        public static long ICM_MaxDays = 0;


        /// <summary>
        /// Fixed 30-slot buffers. The two Prony arrays are public, so other code can read or
        /// replace them.
        /// </summary>
        private static double[] debugWitczakModulus_Mpa = new double[30];

        private static double[] debugPhaseAngle = new double[30];
        private static double[] debugMasterCurveModulus = new double[30];
        public static double[] pronyCoefficientP = new double[30];
        public static double[] pronyCoefficientE = new double[30];

        #region Calcute Squre Load and Round Load Overlay Thick
        /// <summary>
        /// Single-element array that can be replaced with a longer one when the overlay thickness
        /// results are produced.
        /// </summary>
        public static double[] overlay_he = new double[1];
        private static double[] debug_EprimeParameters = new double[7];                                 //for debug

        #endregion


        #region calcute daily RC
        /// <summary>
        /// Per-day working arrays, indexed by day number. With 36600 slots, calcDays must stay
        /// below 36600 (3650 for ten years fits easily).
        /// </summary>
        private static double[] crackTipTemperature = new double[48];
        private static double[] dayCrackLength = new double[36600];
        /// <summary>
        /// Per-month arrays. process_Extend reads monthRC up to index calcMonths + 1, so calcMonths
        /// must be at most 1203 with the default 1205 slots.
        /// </summary>
        private static double[] monthCrackLength = new double[1205];
        private static double[] yearCrackLength = new double[102];
        private static double[] dayDeltaC = new double[36600];
        private static double[] dayRC = new double[36600];       //this is the value of RC without square load  
        public static double[] monthRC = new double[1205];
        /// <summary>
        /// process_Extend reallocates both of these to 5000 entries, so the sizes given here only
        /// hold until it first runs.
        /// </summary>
        public static double[] predictedRCR = new double[1000];
        public static int[] extendedMonth = new int[1000];
        public static int extendedMonthNo = 0;
        private static double[] dayThermalDeltaC = new double[36600];
        private static double[] dayTrafficDeltaC = new double[36600];
        private static int calcDays = 0; //so for 10 years, the calcDays = 3650
        public static int calcMonths = 0;
        /// <summary>
        /// Placeholder start date kept until a real first calculation date is assigned.
        /// </summary>
        private static DateTime firstCalcDate = new DateTime(1900, 1, 1);

        #endregion //end for calcute daily RC

        #region Counting by Square-Root-Time-Rule
        /// <summary>
        /// Three parallel slots, one for each trial thickness in tryThick. maxCalcDays and
        /// maxCalcMonths hold the largest count across the trials.
        /// </summary>
        private static double[][] dayCrackLengthArray = new double[3][];
        private static double[][] dayRCArray = new double[3][];
        private static int[] calcDaysArray = new int[3];
        private static int maxCalcDays = 0;

        private static double[][] monthCrackLengthArray = new double[3][];
        private static double[][] monthRCArray = new double[3][];
        private static int[] calcMonthsArray = new int[3];
        private static int maxCalcMonths = 0;

        public static double[] tryThick = new double[3];
        #endregion

        #region Old Calculation
        //for calculation
        private static double[][] overlayModuluses = new double[13][];
        /// <summary>
        /// Thirteen rows each; the rows are null until filled.
        /// </summary>
        private static double[][] overlayFWDModuluses = new double[13][];
        private static double[] monthlyModulusExistingAC = new double[13];
        private static double[][] monthlyModulusBaseLayer = new double[13][];
        private static int[] overlay_SeperatedLayerNo = new int[5];
        //END for calculation

        //for doing seperate of uppper 4 inch and lower part 

        private static int[] seperatedLayer_overlayNo = new int[100];

        //for ouput
        private static double[] seperatedOverlayModulusForOutput = new double[1];
        private static double[] seperatedOverlayThickForOutput = new double[1];

        #endregion

        #region Rutting Depth Calculation
        //For Rutting Depth Calculation

        private static double[][] RuttingDepth = new double[1220][];
        /// <summary>
        /// Monthly rutting results with 1220 slots. monthlyEASLs keeps the monthly loads as long
        /// values, and a separate copy is kept for output.
        /// </summary>
        private static double[] totalRuttingDepth = new double[1220];
        private static double[] modifyCoefficientOfThickness = new double[1];
        private static double modifyCoefficientOfTotalThick = 1;

        private static long[] monthlyEASLs = new long[1220];
        private static long[] monthlyEASLs_out = new long[1220];   //outputs


        //Rutting depth by her own square-root-time relationship

        private static double[][][] trialRuttingDepth = new double[3][][];
        private static double[][] trialTotalRuttingDepth = new double[3][];
        private static int[] trialRuttingCalcMonths = new int[3];
        private static int maxRuttingCalcMonths = 0;

        private static bool ifSeperateFirstLayerForSquareLoad = false;
        /// <summary>
        /// With ifSeperateFirstLayerForSquareLoad false by default, this 2.0 thickness is not used
        /// to split the top layer unless that flag is set.
        /// </summary>
        private static double thickenessForSquareLoad = 2.0;
        private static int[] seperatedLayersTrial = new int[3];

        /// <summary>
        /// Map each separated sublayer back to its real overlay index and to its position inside
        /// that overlay. The Trial variants repeat this for each of the three trials.
        /// </summary>
        private static int[] separatedLayer_realOverlayNo = new int[100];
        private static int[][] separatedLayer_realOverlayNoTrial = new int[3][];
        private static int[] separatedLayerOrderInRealOverlay = new int[100];
        private static int[][] separatedLayerOrderInRealOverlayTrial = new int[3][];
        private static double[] seperatedOverlayThick_inch = new double[100];
        private static double[][] seperatedOverlayThick_inchTrial = new double[3][];
        //seperated overloay for rutting depth
        private static double[][] seperatedOverlayModuluses = new double[13][];
        private static double[][][] seperatedOverlayModulusesTrial = new double[3][][];
        private static double[][] separatedOverlay_A = new double[13][];
        private static double[][][] separatedOverlay_ATrial = new double[3][][];
        private static double[][] separatedOverlay_n = new double[13][];
        private static double[][][] separatedOverlay_nTrial = new double[3][][];
        private static double[][] separatedOverlay_alpha = new double[13][];
        private static double[][][] separatedOverlay_alphaTrial = new double[3][][];
        private static double[][] separatedOverlay_mu = new double[13][];
        private static double[][][] separatedOverlay_muTrial = new double[3][][];

        // for output
        private static double[][] separatedOverlay_alpha_forOutput = new double[13][];
        private static double[][][] separatedOverlay_alphaTrial_forOutput = new double[3][][];
        private static double[][] separatedOverlay_mu_forOutput = new double[13][];
        private static double[][][] separatedOverlay_muTrial_forOutput = new double[3][][];


        #endregion

        /// <summary>
        /// One flag per separated layer, up to 100.
        /// </summary>
        private static bool[] ifSquareLoad = new bool[100];
        /// <summary>
        /// Shear regression for the LTE 0.1 case. c must be positive, because sshear * c is raised
        /// to negative powers, and every H and E must be positive for Log10. Otherwise the result
        /// is NaN or infinite.
        /// </summary>
        private static double equal_oneACoverPCC_GBshearingLTE0_1(double H1, double E1, double H2, double E2, double H3, double E3, double c)
        {
            //The maximum shear stress when LTE equals 0.1
            double myShear = 0;
            // Modulus-weighted centroid depth of the two top layers. With E1 = E2, H1 = 2 and H2 =
            // 8: (2 + 16 + 32) / 10 = 5, which is mid-depth of the 10 total.
            double z_bar = (0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * H1 + 0.5 * E2 * Math.Pow(H2, 2))
                / (E1 * H1 + E2 * H2);
            // Transformed second moment of each layer about z_bar, using the parallel-axis term.
            // In the example above this gives E × (0.667 + 32 + 42.667 + 8) = E × 83.33, which
            // equals E × 10³ / 12.
            double myI = E1 * (Math.Pow(H1, 3) / 12 + H1 * Math.Pow(z_bar - H1 / 2, 2))
                + E2 * (Math.Pow(H2, 3) / 12 + H2 * Math.Pow(z_bar - H1 - H2 / 2, 2));
            // F1 and sshear are dimensionless section terms that the C2 to C4 fits use. The
            // squared factor keeps sshear non-negative, and it becomes zero when c = H1.
            double F1 = z_bar * E1 * Math.Pow(H1 + H2, 2) / myI;
            double sshear = Math.Pow(H1 + H2, 2) * Math.Pow(1 - (c + H2) / (H1 + H2), 2) * (z_bar * E1 / (6 * myI));
            // C1 is a product of two fitted factors in the logs of the thicknesses and moduli. It
            // scales the whole cubic below.
            double C1 = (-0.107 * Math.Log10(H3) + 10.6812 * Math.Pow(Math.Log10(E3), -0.08351) - 0.50125 * Math.Pow(Math.Log10(H2), 2)
                + 2.59711 * Math.Log10(H2) - 0.2433 * Math.Pow(Math.Log10(E2), 2) + 1.91931 * Math.Log10(E2) - 15.72166) *
                (-2.91556 * Math.Log10(H1) + 0.78727 * Math.Pow(Math.Log10(E1), 2) - 6.39318 * Math.Log10(E1) + 22.64152);

            double C2 = (28.8189 * Math.Pow(Math.Log10(E1), 2) - 136.1341 * Math.Log10(E1) - 0.3764 * Math.Pow(F1, 2) + 6.9661 * F1 + 174.7384)
                * (Math.Pow(Math.Log10(E3), -6.05013) * Math.Pow(Math.Log10(E2), -2.20511) * Math.Pow(Math.Log10(E1), -9.2409) + 1.32797) *
                (-5.87714 * Math.Pow(sshear * c, -0.00428) * Math.Pow(sshear * (c + H2), 0.0073) + 5.89694) * 0.13035;

            double C3 = (-0.2358 * Math.Pow(Math.Log10(E1), 2) + 1.8967 * Math.Log10(E1) + 0.017591 * Math.Pow(F1, 2) - 0.27459 * F1 - 2.52548)
                * (Math.Pow(Math.Log10(E3), 1.87614) * Math.Pow(Math.Log10(E2), -0.37511) * Math.Pow(Math.Log10(E1), 2.38632) + 26.26229) *
                (1.12975 * Math.Pow(sshear * c, 2.95608) * Math.Pow(sshear * (c + H2), -3.11894) - 0.06371) * 0.09415;

            double C4 = (1.28278 * Math.Pow(Math.Log10(E1), 2) + 13.33417 * Math.Log10(E1) - 0.33725 * Math.Pow(F1, 2) + 4.89015 * F1 - 35.76261)
                * (Math.Pow(Math.Log10(E3), 3.37157) * Math.Pow(Math.Log10(E2), 0.46881) * Math.Pow(Math.Log10(E1), -3.56608) + 3.83792) *
                (-0.08497 * Math.Pow(sshear * c, -0.79443) * Math.Pow(sshear * (c + H2), 1.61551) + 2.27349) * 0.00201;

            double C5 = (18.86004 * Math.Pow(Math.Log10(E1), 2) - 102.7152 * Math.Log10(E1) + 135.38213)
                * (Math.Pow(Math.Log10(E3), 0.01217) * Math.Pow(Math.Log10(E2), -0.01829) * Math.Pow(Math.Log10(E1), -0.0447)
                - 0.90535) + 0.38059;

            // The result is C1 times a cubic in c / H1, whose coefficients C2 to C5 depend on
            // moduli and section terms but not on c / H1 itself.
            myShear = C1 * (C2 * Math.Pow((c / H1), 3) + C3 * Math.Pow((c / H1), 2) + C4 * (c / H1) + C5);
            return myShear;
        }
        /// <summary>
        /// Same section terms and form as the LTE 0.1 version. Only the fitted constants differ, so
        /// any change to z_bar, myI, F1 or sshear must be made in all three versions.
        /// </summary>
        private static double equal_oneACoverPCC_GBshearingLTE0_5(double H1, double E1, double H2, double E2, double H3, double E3, double c)
        {
            //The maximum shear stress when LTE equals 0.5
            double myShear = 0;
            double z_bar = (0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * H1 + 0.5 * E2 * Math.Pow(H2, 2))
                / (E1 * H1 + E2 * H2);
            double myI = E1 * (Math.Pow(H1, 3) / 12 + H1 * Math.Pow(z_bar - H1 / 2, 2))
                + E2 * (Math.Pow(H2, 3) / 12 + H2 * Math.Pow(z_bar - H1 - H2 / 2, 2));
            double F1 = z_bar * E1 * Math.Pow(H1 + H2, 2) / myI;
            double sshear = Math.Pow(H1 + H2, 2) * Math.Pow(1 - (c + H2) / (H1 + H2), 2) * (z_bar * E1 / (6 * myI));
            double C1 = (-0.01925 * Math.Log10(H3) + 4.9483 * Math.Pow(Math.Log10(E3), -0.0624) - 0.03074 * Math.Pow(Math.Log10(H2), 2)
                + 0.30386 * Math.Log10(H2) - 0.0895 * Math.Pow(Math.Log10(E2), 2) + 0.76153 * Math.Log10(E2) - 6.36032) *
                (-1.10373 * Math.Log10(H1) + 0.44441 * Math.Pow(Math.Log10(E1), 2) - 4.36267 * Math.Log10(E1) + 14.25749);

            double C2 = (16.31615 * Math.Pow(Math.Log10(E1), 2) - 74.58067 * Math.Log10(E1) - 0.34933 * Math.Pow(F1, 2) + 5.19491 * F1 + 104.33942)
                * (Math.Pow(Math.Log10(E3), -6.04798) * Math.Pow(Math.Log10(E2), -2.19593) * Math.Pow(Math.Log10(E1), -9.23976) + 0.58581) *
                (-1.07818 * Math.Pow(sshear * c, -0.75231) * Math.Pow(sshear * (c + H2), 1.03978) + 0.22335) * 0.04787;

            double C3 = (-0.11376 * Math.Pow(Math.Log10(E1), 2) + 3.39024 * Math.Log10(E1) + 0.22484 * Math.Pow(F1, 2) - 2.46438 * F1 - 1.92049)
                * (Math.Pow(Math.Log10(E3), 1.41637) * Math.Pow(Math.Log10(E2), -0.2297) * Math.Pow(Math.Log10(E1), 2.40826) + 12.2319) *
                (0.53053 * Math.Pow(sshear * c, 3.28608) * Math.Pow(sshear * (c + H2), -3.56903) + 0.00721) * 0.11472;

            double C4 = (2.34387 * Math.Pow(Math.Log10(E1), 2) - 14.94531 * Math.Log10(E1) - 0.08991 * Math.Pow(F1, 2) + 1.79838 * F1 + 25.48353)
                * (Math.Pow(Math.Log10(E3), 0.24338) * Math.Pow(Math.Log10(E2), 0.26831) * Math.Pow(Math.Log10(E1), 1.10881) - 0.05132) *
                (-0.04632 * Math.Pow(sshear * c, -0.67513) * Math.Pow(sshear * (c + H2), 1.39256) + 1.25054) * 0.07141;

            double C5 = (0.42218 * Math.Pow(Math.Log10(E1), 2) - 2.05113 * Math.Log10(E1) + 3.04814)
                * (Math.Pow(Math.Log10(E3), 0.39368) * Math.Pow(Math.Log10(E2), -1.84824) * Math.Pow(Math.Log10(E1), 1.96606)
                + 0.59505) - 0.51445;

            myShear = C1 * (C2 * Math.Pow((c / H1), 3) + C3 * Math.Pow((c / H1), 2) + C4 * (c / H1) + C5);
            return myShear;
        }
        /// <summary>
        /// The third regression in the set, for LTE 0.9. It has the same inputs, preconditions and
        /// cubic form in c / H1.
        /// </summary>
        private static double equal_oneACoverPCC_GBshearingLTE0_9(double H1, double E1, double H2, double E2, double H3, double E3, double c)
        {
            //The maximum shear stress when LTE equals 0.9
            double myShear = 0;
            double z_bar = (0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * H1 + 0.5 * E2 * Math.Pow(H2, 2))
                / (E1 * H1 + E2 * H2);
            double myI = E1 * (Math.Pow(H1, 3) / 12 + H1 * Math.Pow(z_bar - H1 / 2, 2))
                + E2 * (Math.Pow(H2, 3) / 12 + H2 * Math.Pow(z_bar - H1 - H2 / 2, 2));
            double F1 = z_bar * E1 * Math.Pow(H1 + H2, 2) / myI;
            double sshear = Math.Pow(H1 + H2, 2) * Math.Pow(1 - (c + H2) / (H1 + H2), 2) * (z_bar * E1 / (6 * myI));
            double C1 = (-0.01878 * Math.Log10(H3) + 0.50239 * Math.Pow(Math.Log10(E3), -0.21606) + 3.19855 * Math.Pow(Math.Log10(H2), 2)
                - 13.08857 * Math.Log10(H2) - 0.12228 * Math.Pow(Math.Log10(E2), 2) + 1.39858 * Math.Log10(E2) + 10.85104)
                * (-0.986 * Math.Log10(H1) - 0.06482 * Math.Pow(Math.Log10(E1), 2) + 0.38306 * Math.Log10(E1) + 2.87986);

            double C2 = (4.9516 * Math.Pow(Math.Log10(E1), 2) - 54.78354 * Math.Log10(E1) - 0.59662 * Math.Pow(F1, 2) + 9.36219 * F1 + 147.06022)
                * (Math.Pow(Math.Log10(E3), -6.0473) * Math.Pow(Math.Log10(E2), -2.19433) * Math.Pow(Math.Log10(E1), -9.23882) + 0.62537) *
                (-0.24396 * Math.Pow(sshear * c, -1.04703) * Math.Pow(sshear * (c + H2), 1.26746) - 1.95513) * 0.02166;

            double C3 = (1.02408 * Math.Pow(Math.Log10(E1), 2) - 9.64864 * Math.Log10(E1) - 0.00185 * Math.Pow(F1, 2) + 0.01197 * F1 + 24.05021)
                * (Math.Pow(Math.Log10(E3), 0.01887) * Math.Pow(Math.Log10(E2), -2.01711) * Math.Pow(Math.Log10(E1), 4.9114) + 11.33969) *
                (0.48269 * Math.Pow(sshear * c, 2.02116) * Math.Pow(sshear * (c + H2), -2.14669) + 0.08514) * 0.1235;

            double C4 = (0.93607 * Math.Pow(Math.Log10(E1), 2) - 12.90662 * Math.Log10(E1) - 0.18132 * Math.Pow(F1, 2) + 3.17395 * F1 + 32.49067)
                * (Math.Pow(Math.Log10(E3), 0.00341) * Math.Pow(Math.Log10(E2), 0.02347) * Math.Pow(Math.Log10(E1), 0.66529) - 1.28018) *
                (-0.52069 * Math.Pow(sshear * c, 1.24733) * Math.Pow(sshear * (c + H2), -0.82942) + 0.79226) * 0.1022;

            double C5 = (-0.00455 * Math.Pow(Math.Log10(E1), 2) + 0.04067 * Math.Log10(E1) - 0.08487)
                * (Math.Pow(Math.Log10(E3), -0.04803) * Math.Pow(Math.Log10(E2), 0.94986) * Math.Pow(Math.Log10(E1), 1.2294)
                - 13.1255) + 0.04645;

            myShear = C1 * (C2 * Math.Pow((c / H1), 3) + C3 * Math.Pow((c / H1), 2) + C4 * (c / H1) + C5);
            return myShear;
        }
        /// <summary>
        /// Chooses the AC-over-AC or AC-over-PCC bending regression from ifExistingAC and passes
        /// the same seven arguments through unchanged.
        /// </summary>
        private static double equal_oneACoverlayBending(bool ifExistingAC, double H1, double E1, double H2, double E2, double H3, double E3, double c)
        {
            //The maximum bending stress on the crack tip
            double myMaximumBending = 0;
            if (ifExistingAC)
            {
                myMaximumBending = equal_oneACoverAC_GBbending(H1, E1, H2, E2, H3, E3, c);

            }
            else
                myMaximumBending = equal_oneACoverPCC_GBbending(H1, E1, H2, E2, H3, E3, c);

            // A fit can go negative for some inputs, so the stress is floored at zero.
            if (myMaximumBending < 0) myMaximumBending = 0;
            return myMaximumBending;
        }
        /// <summary>
        /// The incoming LTE is remapped differently for an AC or a PCC base. The result is then
        /// interpolated among the three regression values at fixed LTEs of 0.1, 0.5 and 0.9.
        /// </summary>
        private static double equal_oneACoverlayShearing(bool ifExistingAC, double H1, double E1, double H2, double E2, double H3, double E3, double c, double LTE)
        {
            //The maximum shear stress on the top surface
            double myShear = 0;          
            // These are the three LTE levels that have their own shear regressions. They ascend,
            // so lteLevels[k] pairs with the k-th largest shear once shearValues is sorted.
            double[] lteLevels = new double[3] { 0.1, 0.5, 0.9 };
            double[] shearValues = new double[3];


            if (ifExistingAC)
            {
                // Uses the class field hOverlay divided by 25.4, not any of the parameters, so it
                // must be set before this call.
                double hOverlay_m = hOverlay / 25.4;
                // my_x1 is logistic in the scaled thickness. It lies between 0.5053875 and
                // 0.80463325 and rises as the overlay gets thicker.
                double my_x1 = 0.5053875 + (0.29924575) / (1 + System.Math.Exp(7.5539226257 - 1.73338724276272 * hOverlay_m));
                // The LTE is passed through a second logistic step. An input of 0 gives about
                // 0.1017 + my_x1 / 47.6, roughly 0.11 to 0.12. Large inputs approach 0.1017 +
                // my_x1, at most about 0.906.
                LTE = 0.101719719569277 + my_x1 / (1 + System.Math.Exp(3.841956637 - 7.16832 * LTE));
            }
            else
            {
                // PCC mapping: below 0.13 the LTE becomes 0, which nearly matches the quadratic's
                // value of about 0.002 at 0.13. At 1 or above it becomes 0.87, close to the
                // quadratic's 0.865 at 1. An input of 0.5 gives 0.092405 + 0.287315 - 0.07897 =
                // 0.30075.
                if (LTE < 0.13)
                    LTE = 0;
                else if (LTE >= 1)
                    LTE = 0.87;
                else
                    LTE = 0.36962 * LTE * LTE + 0.57463 * LTE - 0.07897;
            }

            if (ifExistingAC)
            {
                shearValues[0] = equal_oneACoverAC_GBshearingLTE0_1(H1, E1, H2, E2, H3, E3, c);
                shearValues[1] = equal_oneACoverAC_GBshearingLTE0_5(H1, E1, H2, E2, H3, E3, c);
                shearValues[2] = equal_oneACoverAC_GBshearingLTE0_9(H1, E1, H2, E2, H3, E3, c);
                // After sorting, the values are paired by rank, not by which regression made them:
                // the largest shear goes with LTE 0.1 and the smallest with 0.9.
                System.Array.Sort(shearValues, new ReverseSortClass());
                myShear = interpolate(LTE, shearValues, lteLevels);
            }
            else
            {
                shearValues[0] = equal_oneACoverPCC_GBshearingLTE0_1(H1, E1, H2, E2, H3, E3, c);
                shearValues[1] = equal_oneACoverPCC_GBshearingLTE0_5(H1, E1, H2, E2, H3, E3, c);
                shearValues[2] = equal_oneACoverPCC_GBshearingLTE0_9(H1, E1, H2, E2, H3, E3, c);
                System.Array.Sort(shearValues, new ReverseSortClass());
                myShear = interpolate(LTE, shearValues, lteLevels);
            }
            
            // Interpolated shear is floored at zero, as bending is.
            if (myShear < 0) myShear = 0;
            return myShear;
        }

        //----------------fit the curve-----------------
        public static double[] predictCalc(double[] x,double[] y)
        {
            // Fits y = 100 / (1 + exp(a0 + a1 x)) to the points by Levenberg–Marquardt and returns
            // {a0, a1}. x and y must have the same length.
            int ndata = x.Length;
            double[] sig = new double[ndata];
            int ma = 2;
            double[] a = new double[ma];
            bool[] ia = new bool[ma];
            // Starting values tried for a[0].
            double[] a0Guesses = new double[3] { 20, 50, 100 };

            // These starting values are overwritten in the first trial. a1 always restarts at
            // -0.1.
            a[0] = 50;
            a[1] = -0.1;
            for (long i = 0; i < ndata; i++)
            {
                // Unit sigma for every point gives each point the same weight in Chi2.
                sig[i] = 1;
            }       //for LMmethod, all weight is 1
            for (long i = 0; i < ma; i++) ia[i] = true;

            // The model delegate supplies the value and the partial derivatives that mrqmin needs.
            FunctionDoubleDoubleADoubleAIntToDoubleA sFunction = new FunctionDoubleDoubleADoubleAIntToDoubleA(fSigmoidalCurve);
            //and the instance that performs the fit.
            int kount = 0;
            double[] zeroResult = new double[ma];
            double i_delta = 0.000001;

            try
            {
                // Each trial starts a new Mrqmin from a0 = 20, 50 and then 100. The loop stops at
                // the first trial that converges.
                for (int tryNo = 0; tryNo < 3; tryNo++)
                {
                    a[0] = a0Guesses[tryNo];
                    a[1] = -0.1;

                    Mrqmin mrqFull = new Mrqmin(ma);

                    for (int i = 0; i < 300; i++)
                    {
                        // Chi2 is read before the step, so the test below compares each result
                        // with the step before it.
                        double temp2 = mrqFull.Chi2;
                        //process iterations multiple times
                        mrqFull.mrqmin(x, y, sig, ndata, a, ia, ma, sFunction, 0);
                        // A step counts as converged only if Chi2 fell, fell by less than 1e-6,
                        // and is already below 1400. A rising or stalled Chi2 keeps iterating, up
                        // to 300 steps per trial.
                        if (temp2 > mrqFull.Chi2 && temp2 - mrqFull.Chi2 < i_delta && mrqFull.Chi2 < 1400)
                        {
                            kount = 1;
                            break;
                        }
                    }
                    if (kount == 1)
                    {
                        // One more mrqmin call is made with Lambda set to 0 on the converged fit
                        // before leaving the trial loop.
                        mrqFull.Lambda = 0.0;
                        mrqFull.mrqmin(x, y, sig, ndata, a, ia, ma, sFunction, 0);
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception ends all trials. If none had converged, the "No solution!" message
                // follows as well.
                MessageBox.Show("Break because of Exception!");
            }
            if (kount == 1)
            {                
                // Returns the same array the fit updated in place.
                return a;
            }
            else
            {
                MessageBox.Show("No solution!");
                // The fallback {0, 0} makes every value that process_Extend predicts 100 / (1 + 1)
                // = 50. That never passes 99.999, so extendedMonthNo stays 0.
                return zeroResult;
            }
        }
        /// <summary>
        /// Model callback: from a0, a1 and x it fills afunc with the two partial derivatives and
        /// the curve value. afunc needs at least three slots, and na is not read.
        /// </summary>
        private static double[] fSigmoidalCurve(double x, double[] a, double[] afunc, int na)
        {
            double result;
            //the sigmoidal curve for predict r/c prediction
            result = 1 + Math.Exp(a[0] + a[1] * x);
            // result holds the denominator 1 + exp(...), not the curve value. temp is the
            // exponential alone.
            double temp = Math.Exp(a[0] + a[1] * x);
            // The derivatives of 100 / (1 + e) with respect to a0 and a1 are -100·e / (1+e)² and
            // -100·e·x / (1+e)².
            afunc[0] = -100 * temp / result / result;
            afunc[1] = -100 * temp * x / result / result;
            // The curve value itself goes at index 2, after the two derivatives.
            afunc[2] = 100 / result;
            return afunc;
        }
        //----------------fit the curve-----------------



        //this one is used for extend month RC to design months
        public static void process_Extend()
        {
            // Replaces predictedRCR and extendedMonth with new 5000-slot arrays and resets the
            // count. Entries from an earlier run are discarded.
            int maximumArray = 5000;
            predictedRCR = new double[maximumArray];
            extendedMonth = new int[maximumArray];
            extendedMonthNo = 0;
            // Requests a garbage collection right after the previous arrays are dropped.
            GC.Collect();
            //total month RC+1 for the effect of the first incremental on overlay (giving the overlay a little life), +1,for messageBox use
            if (calcMonths + 1 <= 3)
            {
                // With three or fewer months there are too few points to fit, so one fixed entry
                // of 100 is placed at month calcMonths + 2.
                extendedMonthNo = 1;
                predictedRCR[0] = 100;
                extendedMonth[0] = calcMonths + 1 + 1;

            }
            else
            {
                // Fits at most the last 100 monthly values. With calcMonths = 49, maxN is 50.
                int maxN = 100;
                if (calcMonths + 1 < maxN) maxN = (calcMonths + 1);
                double[] mtop4 = new double[maxN];
                double[] mx = new double[maxN];

                for (int i = 0; i < maxN; i++)
                {
                    // m_i runs from calcMonths + 2 - maxN to calcMonths + 1. That is months 1 to
                    // 50 when calcMonths = 49, and 102 to 201 when calcMonths = 200. monthRC must
                    // be filled up to index calcMonths + 1.
                    int m_i = calcMonths + 1 - maxN + i + 1;
                    mx[i] = Convert.ToDouble(m_i);
                    mtop4[i] = monthRC[m_i];
                }
                double[] myreturn = new double[2];                
                // If the fit fails, predictCalc shows a message and returns {0, 0}, and the loop
                // below still runs on those values.
                myreturn = predictCalc(mx, mtop4);


                int abnormData = 0;

                for (int i = 0; i < maximumArray; i++)
                {
                    // Predictions start one month past the last fitted month, at calcMonths + 2.
                    int monthe = calcMonths+ 1+ i + 1 ;
                    extendedMonth[i] = monthe;
                    // Example: with a0 = 5 and a1 = -0.1, month 40 gives 100 / (1 + e) ≈ 26.9, and
                    // month 51 gives 100 / (1 + e^-0.1) ≈ 52.5.
                    predictedRCR[i] = 100 / (1 + Math.Exp(myreturn[0] + myreturn[1] * monthe));
                    // Counts predicted values under 51 before the stop. With a negative a1 the
                    // curve rises, so these are the leading entries.
                    if (predictedRCR[i] < 51) abnormData++;

                    // The first value above 99.999 is set to 100 and ends the extension. With a0 =
                    // 5 and a1 = -0.1 this needs exp(5 - 0.1m) < 1.00001e-5, so m = 166. If no
                    // month passes the threshold, extendedMonthNo stays 0.
                    if (predictedRCR[i] > 99.999)
                    {
                        predictedRCR[i] = 100;
                        extendedMonthNo = i + 1;
                        break;
                    }
                }

                // The entries below 51 are dropped from the front of predictedRCR, and the count
                // shrinks by the same amount. extendedMonth keeps its original order.
                if (abnormData > 0 && extendedMonthNo > 0)
                {
                    double[] predictedRCR2 = new double[maximumArray];
                    for (int i = abnormData; i < extendedMonthNo; i++)
                    {
                        predictedRCR2[i - abnormData] = predictedRCR[i];
                    }
                    extendedMonthNo = extendedMonthNo - abnormData;
                    predictedRCR = predictedRCR2;
                }
            }
        }
        #region for new Month RC process - the rate of RC factor beta set constant
        /// <summary>
        /// Builds RC values by formula rather than by fitting. It needs designMonths and
        /// Common.Model_Beta to be set, and Model_Beta must convert to a double.
        /// </summary>
        public static double[] generateNewMonthRCR()
        {   // design month RC from 0.5 to Design Months, 1 Means Start 100%
            // Slots 0 and designMonths + 1 are never written, so they stay 0.
            double[] RC_out = new double[designMonths + 2];
            double TempMonths = calcMonths + 1;
            double modelBeta1 = Convert.ToDouble(Common.Model_Beta) ;

            // Since 0.693147 ≈ ln 2, each value is 100 · 2^-(T/i)^β, which is 50 at i = T. With T
            // = 60 and β = 1, i = 30 gives 25 and i = 120 gives about 70.7.
            for (int i = 1; i <= designMonths; i++)
                RC_out[i] = 100 / System.Math.Exp(System.Math.Pow((TempMonths / i), modelBeta1) * 0.693147);

            return RC_out;
        }
        #endregion

    }
}
