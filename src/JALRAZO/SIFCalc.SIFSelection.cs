/*
 * Selects and evaluates fitted regression equations that give SIF values for AC overlays under
 * bending or shearing load. The choice depends on the number of AC overlay layers, whether the
 * layer below is existing AC or PCC, and whether the first base layer is CTB. For shearing, the
 * selectors evaluate one equation at each of the LTE levels 0, 0.5 and 0.9, hand the three results
 * to interpolate with the requested LTE, and raise negative results to zero. The equation methods
 * share one shape: section terms from layer thicknesses and moduli, coefficient groups built from
 * logarithms of those inputs, and a cubic in c/H1 that is then scaled.
 */
using System;

namespace JALRAZO
{
    public partial class SIFCalc
    {
        #region 1AC-Overlay Shearing Load
        /// <summary>
        /// There are three cases: existing AC over a granular base, existing AC over a CTB base, or
        /// PCC under the overlay. Only the CTB case uses H4 and E4. Some equations here take yavg
        /// and others take c directly. Keep each callee's expected argument when a call is changed.
        /// </summary>
        private static double oneACoverlayShearing(bool ifExistingAC, bool ifFirstBaseLayerCTB, double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double c, double LTE)
        {
            // Stays 0.0 only until one of the branches below assigns it, and every branch does.
            double SIFval = 0.0;
            // lteLevels and SIFVals must stay the same length and in the same order. SIFVals[i] is
            // the value at load transfer efficiency lteLevels[i].
            double[] lteLevels = new double[3] { 0.0, 0.5, 0.9 }, SIFVals = new double[3];
            double yavg;
            // When ifExistingAC is false, ifFirstBaseLayerCTB is ignored and H4/E4 are not read.
            if (ifExistingAC)//existing AC
            {
                // yavg adds the existing AC thickness to the crack depth. For example, c = 25 and
                // H2 = 75 give yavg = 100.
                yavg = c + H2;
                if (!ifFirstBaseLayerCTB)
                {
                    // The LTE 0 entry comes from a two-AC-over-granular equation fed yavg. The 0.5
                    // and 0.9 entries come from one-AC-over-AC equations fed c.
                    SIFVals[0] = twoACoverGBshearing(H1, E1, H2, E2, H3, E3, yavg);
                    SIFVals[1] = oneACoverAC_GBshearingLTE0_5(H1, E1, H2, E2, H3, E3, c);
                    SIFVals[2] = oneACoverAC_GBshearingLTE0_9(H1, E1, H2, E2, H3, E3, c);
                    // interpolate receives the requested LTE together with the three sampled
                    // values and their levels, in matching order.
                    SIFval = interpolate(LTE, SIFVals, lteLevels);
                }
                else
                {
                    // In the CTB case all three levels take yavg and the fourth layer's H4/E4.
                    SIFVals[0] = twoACoverCTBshearingLTE0_0(H1, E1, H2, E2, H3, E3, H4, E4, yavg);
                    SIFVals[1] = twoACoverCTBshearingLTE0_5(H1, E1, H2, E2, H3, E3, H4, E4, yavg);
                    SIFVals[2] = twoACoverCTBshearingLTE0_9(H1, E1, H2, E2, H3, E3, H4, E4, yavg);
                    SIFval = interpolate(LTE, SIFVals, lteLevels);
                }
            }
            else
            {
                // With PCC below the overlay, all three levels take c, and yavg is never computed.
                SIFVals[0] = oneACoverPCCshearingLTE0_0(H1, E1, H2, E2, H3, E3, c);
                SIFVals[1] = oneACoverPCCshearingLTE0_5(H1, E1, H2, E2, H3, E3, c);
                SIFVals[2] = oneACoverPCCshearingLTE0_9(H1, E1, H2, E2, H3, E3, c);
                SIFval = interpolate(LTE, SIFVals, lteLevels);
            }

            // Only values below zero are changed. A NaN from the equations passes through, because
            // NaN < 0 is false.
            if (SIFval < 0) SIFval = 0;
            return SIFval;
        }
        #endregion

        #region 2AC-Overlay Bending Load
        /// <summary>
        /// A bending equation exists only when existing AC lies under the two overlay layers. With
        /// ifExistingAC false, the result is 0 and no equation runs. There is no LTE interpolation
        /// here; a single equation gives the value.
        /// </summary>
        private static double twoACoverlayBending(bool ifExistingAC, bool ifFirstBaseLayerCTB, double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double H5, double E5, double c)
        {
            double SIFval = 0.0;
            if (ifExistingAC)
            {
                // Here the offset is the third layer's thickness. For example, c = 20 and H3 = 100
                // give yavg = 120.
                double yavg = c + H3;

                if (!ifFirstBaseLayerCTB)
                {
                    SIFval = threeACoverGBbending(H1, E1, H2, E2, H3, E3, H4, E4, yavg);
                }
                else
                {
                    // The CTB case passes layers down to H5/E5. The granular case stops at H4/E4.
                    SIFval = threeACoverCTBbending(H1, E1, H2, E2, H3, E3, H4, E4, H5, E5, yavg);
                }
            }
            else
                SIFval = 0;
            // This keeps the result non-negative, as in the other two selectors.
            if (SIFval < 0) SIFval = 0;
            return SIFval;
        }

        #endregion

        #region 2AC-Overlay Shearing Load
        /// <summary>
        /// Follows the single-overlay shearing selector with every layer shifted down by one. Each
        /// case fills SIFVals at LTE 0, 0.5 and 0.9 and then interpolates.
        /// </summary>
        private static double twoACoverlayShearing(bool ifExistingAC, bool ifFirstBaseLayerCTB, double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double H5, double E5, double c, double LTE)
        {
            double SIFval = 0.0;
            // The levels must stay in step with SIFVals, exactly as in oneACoverlayShearing.
            double[] lteLevels = new double[3] { 0.0, 0.5, 0.9 }, SIFVals = new double[3];
            double yavg;
            if (ifExistingAC)//existing AC
            {
                // yavg uses H3, because H1 and H2 are both overlay layers here.
                yavg = c + H3;
                if (!ifFirstBaseLayerCTB)
                {
                    // The LTE 0 entry uses a three-AC-over-granular equation with yavg. The 0.5
                    // and 0.9 entries use two-AC-over-AC equations with c.
                    SIFVals[0] = threeACoverGBshearing(H1, E1, H2, E2, H3, E3, H4, E4, yavg);
                    SIFVals[1] = twoACoverAC_GBshearingLTE0_5(H1, E1, H2, E2, H3, E3, H4, E4, c);
                    SIFVals[2] = twoACoverAC_GBshearingLTE0_9(H1, E1, H2, E2, H3, E3, H4, E4, c);
                    SIFval = interpolate(LTE, SIFVals, lteLevels);
                }
                else
                {
                    // In the CTB case all three equations take yavg and all five layers.
                    SIFVals[0] = threeACoverCTBorPCCshearingLTE0_0(H1, E1, H2, E2, H3, E3, H4, E4, H5, E5, yavg);
                    SIFVals[1] = threeACoverCTBorPCCshearingLTE0_5(H1, E1, H2, E2, H3, E3, H4, E4, H5, E5, yavg);
                    SIFVals[2] = threeACoverCTBorPCCshearingLTE0_9(H1, E1, H2, E2, H3, E3, H4, E4, H5, E5, yavg);
                    SIFval = interpolate(LTE, SIFVals, lteLevels);
                }

            }
            else
            {
                // Over PCC the equations take c and layers down to H4/E4, and H5/E5 are not read.
                SIFVals[0] = twoACoverPCCshearingLTE0_0(H1, E1, H2, E2, H3, E3, H4, E4, c);
                SIFVals[1] = twoACoverPCCshearingLTE0_5(H1, E1, H2, E2, H3, E3, H4, E4, c);
                SIFVals[2] = twoACoverPCCshearingLTE0_9(H1, E1, H2, E2, H3, E3, H4, E4, c);
                SIFval = interpolate(LTE, SIFVals, lteLevels);
            }

            // Negative interpolated values are raised to zero before returning.
            if (SIFval < 0) SIFval = 0;
            return SIFval;
        }
        #endregion

        /// <summary>
        /// Runs twoACoverGBshearing once with fixed inputs (H1 = 50, E1 = 2000, H2 = 75, E2 = 3000,
        /// H3 = 450, E3 = 150, yavg = 124.9) and does not keep the returned value.
        /// </summary>
        public static void testEquation()
        {
            twoACoverGBshearing(50, 2000, 75, 3000, 450, 150, 124.9);
        }

        #region Equal Edge Displacement
        /// <summary>
        /// Each of the five factors is a constant plus power terms of c and ratio_a1a2 and Log10
        /// terms of H1 and H2. factor2 to factor5 are the coefficients of a cubic in c/H1, which
        /// factor1 and farFieldStress then scale. H1 and H2 must be positive for Log10. c and
        /// ratio_a1a2 must also be positive: with their negative exponents, c = 0 makes Math.Pow
        /// return infinity.
        /// </summary>
        private static double ACoverAC_T(double H1, double H2, double c, double farFieldStress, double ratio_a1a2)
        {
            double c1 = 3.642032837, c2 = 0.078420893, c3 = 14.58752932, c4 = 5.568388935, c5 = -52.95029657, c6 = -11.74510262;
            double c7 = 15.71902592, c8 = -0.018676917, c9 = -10.45167714, c10 = 5.340539905;

            double factor1 = c1 + c2 * Math.Pow(c, -0.779748672) - 0.312266279 * Math.Log10(H1) + 0.875215026 * Math.Log10(H2) - 2.048662674 * Math.Pow(ratio_a1a2, -0.462900347);
            double factor2 = c3 + c4 * Math.Pow(c, -0.592528235) + 6.182109494 * Math.Log10(H1) + 1.376256919 * Math.Log10(H2) + 0.503837431 * Math.Pow(ratio_a1a2, -2.223877298);
            double factor3 = c5 + c6 * Math.Pow(c, -1.645931457) - 3.802470009 * Math.Log10(H1) + 0.581763881 * Math.Log10(H2) + 16.41451273 * Math.Pow(ratio_a1a2, -0.061945407);
            double factor4 = c7 + c8 * Math.Pow(c, 0.952944914) + 1.6660619 * Math.Log10(H1) - 0.990344587 * Math.Log10(H2) + 9.327616711 * Math.Pow(ratio_a1a2, -0.007644893);
            double factor5 = c9 + c10 * Math.Pow(c, -0.442774914) + 3.45692801 * Math.Log10(H1) + 0.269612593 * Math.Log10(H2) + 1.107966478 * Math.Pow(ratio_a1a2, -1.581463364);

            // Worked example: c = 25 and H1 = 50 give r = 0.5. Then XT = factor1 * (0.125*factor2
            // + 0.25*factor3 + 0.5*factor4 + factor5) * farFieldStress. XT is linear in
            // farFieldStress, so doubling the stress doubles XT.
            double XT = factor1 * (factor2 * Math.Pow(c / H1, 3) + factor3 * Math.Pow(c / H1, 2) + factor4 * (c / H1) + factor5) * farFieldStress;

            // If the factors give a positive product, a negative farFieldStress makes XT negative,
            // and this line returns 0 instead.
            if (XT < 0) XT = 0;
            return XT;
        }
        /// <summary>
        /// Adds the modulus E2 and half the crack spacing to the inputs of the same cubic form as
        /// ACoverAC_T. Every factor takes Log10(E2) and Log10(a), so E2 and crackSpace must be
        /// positive.
        /// </summary>
        private static double ACoverPCC_T(double H1, double H2, double E2, double c, double farFieldStress, double crackSpace, double ratio_a1a2)
        {
            // For example, crackSpace = 10 gives a = 5.
            double a = crackSpace / 2.0;
            double c1 = -11.30469358, c2 = 2.58786268, c6 = 248.0026878;
            double c7 = 0.773149484, c13 = -450.4962072, c14 = 156.6284326;
            double c20 = 273.448976, c21 = -0.967913831;
            double c27 = -62.27041056, c28 = 11.46739073;

            // Only factor4 raises ratio_a1a2 to a positive power. The other four use negative
            // exponents, so a ratio of 0 still drives them to infinity.
            double factor1 = c1 + c2 * Math.Pow(c, -0.038137052) + 1.080665667 * Math.Log10(H1) - 0.102450339 * Math.Log10(H2) + 12.58265957 * Math.Pow(ratio_a1a2, -1.311441846) + 0.950576725 * Math.Log10(E2) + 1.140930118 * Math.Log10(a);
            double factor2 = c6 + c7 * Math.Pow(c, 0.363205326) - 23.17034169 * Math.Log10(H1) - 11.55235195 * Math.Log10(H2) - 6.368408671 * Math.Pow(ratio_a1a2, -0.764721867) - 32.96537364 * Math.Log10(E2) - 5.232101967 * Math.Log10(a);
            double factor3 = c13 + c14 * Math.Pow(c, -1.036689691) + 28.37120275 * Math.Log10(H1) + 19.67869282 * Math.Log10(H2) + 3.945079899 * Math.Pow(ratio_a1a2, -1.174121627) + 68.1561243 * Math.Log10(E2) + 9.302676188 * Math.Log10(a);
            double factor4 = c20 + c21 * Math.Pow(c, -0.440896336) - 9.060192606 * Math.Log10(H1) - 9.578858749 * Math.Log10(H2) + 0.925611883 * Math.Pow(ratio_a1a2, 1.039365091) - 48.39165206 * Math.Log10(E2) - 5.413788052 * Math.Log10(a);
            double factor5 = c27 + c28 * Math.Pow(c, -0.85107197) - 2.076538908 * Math.Log10(H1) + 1.28821865 * Math.Log10(H2) - 1.446720686 * Math.Pow(ratio_a1a2, -0.792436967) + 14.1434485 * Math.Log10(E2) + 1.52248499 * Math.Log10(a);

            // The structure matches ACoverAC_T: factor1 times a cubic in c/H1, scaled by
            // farFieldStress, with negatives raised to zero below.
            double XT = factor1 * (factor2 * Math.Pow(c / H1, 3) + factor3 * Math.Pow(c / H1, 2) + factor4 * (c / H1) + factor5) * farFieldStress;

            if (XT < 0) XT = 0;
            return XT;
        }
        #endregion

        #region 1AC-Overlay Bending Load
        /// <summary>
        /// Bending equation for one AC layer over existing AC on granular base. It builds section
        /// terms for the H1/H2 pair, then five-factor coefficient groups from Log10 of moduli and
        /// thicknesses, c1 and yavg*c. It combines them as a cubic in c/H1 and returns negative
        /// values unchanged.
        /// </summary>
        private static double equal_oneACoverAC_GBbending(double H1, double E1, double H2, double E2, double H3, double E3, double c)
        {
            double Mf = 0;
            // xbar is the modulus-weighted centroid depth of the two layers, measured from the top
            // of H1, with mid-depths 0.5*H1 and H1 + 0.5*H2. EI sums each layer's E*H^3/12 and its
            // parallel-axis term about xbar. For example, H1 = H2 = 1 and E1 = E2 = 1 give xbar =
            // 1 and EI = 2/3.
            double xbar = (0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * H1 + 0.5 * E2 * Math.Pow(H2, 2)) / (E1 * H1 + E2 * H2),
                EI = E1 * (Math.Pow(H1, 3) / 12 + H1 * Math.Pow(xbar - 0.5 * H1, 2)) + E2 * (Math.Pow(H2, 3) / 12 + H2 * Math.Pow(xbar - H1 - 0.5 * H2, 2));

            // (1 - (c + H2)/(H1 + H2)) equals (H1 - c)/(H1 + H2), so yavg reduces to (H1 - c)^2 *
            // xbar*E1/(6*EI). With the example above and c = 0.5, c1 = 4/(2/3) = 6 and yavg =
            // 0.25/4 = 0.0625. At c = H1, yavg is 0.
            double c1 = xbar * E1 * Math.Pow(H1 + H2, 2) / EI,
                yavg = Math.Pow(H1 + H2, 2) * Math.Pow(1 - (c + H2) / (H1 + H2), 2) * (xbar * E1 / (6 * EI));

            //===exponential terms
            double fctr01 = -0.09242 * Math.Log10(H3) - 1.18E-5 * Math.Pow(Math.Log10(E3), 6.48058) - 0.10454 * Math.Pow(Math.Log10(H2), 2) + 0.18417 * Math.Log10(H2) + 0.02864 * Math.Pow(Math.Log10(E2), 2) - 0.40149 * Math.Log10(E2) + 1.97797,
                factor1 = 3.1272 * Math.Log10(H1) + 0.93548 * Math.Pow(Math.Log10(E1), 2) - 6.91426 * Math.Log10(E1) + 1.95471;

            // Terms such as Pow(Log10(E3), -0.07881) need Log10 of each modulus to be positive, so
            // every modulus must exceed 1. A negative base with a non-integer exponent makes
            // Math.Pow return NaN.
            double fctr02 = 165.0092 * Math.Pow(Math.Log10(E1), 3) - 524.89385 * Math.Pow(Math.Log10(E1), 2) + 2046.214 * Math.Log10(E1) - 0.17238 * Math.Pow(c1, 3) + 17.5757 * Math.Pow(c1, 2) - 649.209 * c1 + 1707.6908,

                factor2 = Math.Pow(Math.Log10(E3), -0.07881) * Math.Pow(Math.Log10(E2), -2.34961) * Math.Pow(Math.Log10(E1), 2.71773) - 0.76178;
            // yavg*c is raised to a negative power. If c is 0 or equals H1, the product is 0 and
            // fctr03 becomes infinite.
            double fctr03 = -2.29903 * Math.Pow(yavg * c, -0.01144) + 2.13106;
            double fctr04 = -1.69078 * yavg + 0.15602;
            double fctr05 = -0.00882;

            double fctr11 = -271.68023 * Math.Pow(Math.Log10(E1), 3) + 872.97923 * Math.Pow(Math.Log10(E1), 2) + 76.70882 * Math.Log10(E1) - 0.32215 * Math.Pow(c1, 3) + 21.28383 * Math.Pow(c1, 2) - 338.1063 * c1 - 153.635,

                factor2_ = Math.Pow(Math.Log10(E3), -2.48261) * Math.Pow(Math.Log10(E2), 0.25563) * Math.Pow(Math.Log10(E1), 4.15246) - 70.7501,
                factor3_ = -0.04634 * Math.Pow(yavg * c, -0.45602) + 0.01059,
                factor4_ = -0.17169 * yavg - 6.62E-5,
                factor5_ = 0.06041;
            double fctr21 = 63.7932 * Math.Pow(Math.Log10(E1), 3) - 558.7085 * Math.Pow(Math.Log10(E1), 2) + 1658.59933 * Math.Log10(E1) - 0.00454 * Math.Pow(c1, 3) + 0.14485 * Math.Pow(c1, 2) + 12.62481 * c1 - 1648.59158,
                factor2__ = Math.Pow(Math.Log10(E3), -0.81483) * Math.Pow(Math.Log10(E2), 2.9928) * Math.Pow(Math.Log10(E1), -2.40889) - 0.22738,
                factor3__ = -1.36094 * Math.Pow(yavg * c, -0.0084) + 1.30369,
                factor4__ = -16.91574 * yavg + 0.54281,
                factor5__ = -0.5376;
            double fctr31 = -2.31219 * Math.Pow(Math.Log10(E1), 3) + 22.71251 * Math.Pow(Math.Log10(E1), 2) - 76.8795 * Math.Log10(E1) + 84.89029;

            double factor2___ = Math.Pow(Math.Log10(E3), -0.09898) * Math.Pow(Math.Log10(E2), -0.37026) * Math.Pow(Math.Log10(E1), 0.89553) - 2.19459;
            double factor5____ = -1.3488;

            // Math.Pow(x, 1) returns x, so each group is a plain product. With r = c/H1, Mf =
            // fctr01*factor1*(A*r^3 + B*r^2 + C*r + D), where D = fctr31*factor2___ + factor5____.
            Mf = fctr01 * factor1 * ((fctr02 * factor2 * Math.Pow(fctr03 * fctr04 * fctr05, 1)) * Math.Pow(c / H1, 3) + (fctr11 * factor2_ * Math.Pow(factor3_ * factor4_ * factor5_, 1)) * Math.Pow(c / H1, 2)
                + (fctr21 * factor2__ * Math.Pow(factor3__ * factor4__ * factor5__, 1)) * (c / H1) + (fctr31 * factor2___ + factor5____));

            return Mf;
        }
        /// <summary>
        /// Uses the same section terms and cubic-in-c/H1 form as the bending equation. Here each
        /// coefficient group is a four-factor product, the c1 terms are quadratic, and the yavg
        /// terms also use yavg*(c + H2). The result is returned without clamping.
        /// </summary>
        private static double equal_oneACoverAC_GBshearingLTE0_1(double H1, double E1, double H2, double E2, double H3, double E3, double c)
        {
            double Tjt_LTE01 = 0;

            double xbar = (0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * H1 + 0.5 * E2 * Math.Pow(H2, 2)) / (E1 * H1 + E2 * H2),
                EI = E1 * (Math.Pow(H1, 3) / 12 + H1 * Math.Pow(xbar - 0.5 * H1, 2)) + E2 * (Math.Pow(H2, 3) / 12 + H2 * Math.Pow(xbar - H1 - 0.5 * H2, 2));

            double c1 = xbar * E1 * Math.Pow(H1 + H2, 2) / EI,
                yavg = Math.Pow(H1 + H2, 2) * Math.Pow(1 - (c + H2) / (H1 + H2), 2) * (xbar * E1 / (6 * EI));
            //===exponential terms
            double fctr01 = -0.18193 * Math.Log10(H3) + 1.2049 * Math.Pow(Math.Log10(E3), 1.5888) - 0.1285 * Math.Pow(Math.Log10(H2), 2) - 1.1777 * Math.Log10(H2) - 0.2594 * Math.Pow(Math.Log10(E2), 2) + 1.7982 * Math.Log10(E2) + 1.1992,
                factor1 = -1.0568 * Math.Log10(H1) + 0.3687 * Math.Pow(Math.Log10(E1), 2) - 3.2755 * Math.Log10(E1) + 10.9943;

            double fctr02 = -1.3169 * Math.Pow(Math.Log10(E1), 2) + 8.7084 * Math.Log10(E1) - 1.40E-3 * Math.Pow(c1, 2) + 0.0667 * c1 - 9.0007,
                factor2 = Math.Pow(Math.Log10(E3), -1.26714) * Math.Pow(Math.Log10(E2), -1.19578) * Math.Pow(Math.Log10(E1), 3.7822) - 0.26406;
            // Both powers need positive bases. At c = H1, yavg = 0, so yavg*(c + H2) is 0 and its
            // negative exponent gives infinity.
            double fctr03 = 1.41502 * Math.Pow(yavg * c, 0.02073) * Math.Pow(yavg * (c + H2), -0.1102) - 1.02401;
            double fctr04 = 0.20052;

            double fctr11 = 9.0683 * Math.Pow(Math.Log10(E1), 2) - 103.134 * Math.Log10(E1) - 0.0063 * Math.Pow(c1, 2) + 0.27698 * c1 + 294.593,
                factor2_ = Math.Pow(Math.Log10(E3), -1.2782) * Math.Pow(Math.Log10(E2), -1.1283) * Math.Pow(Math.Log10(E1), 6.37136) - 5.1019;
            double factor3_ = -0.5775 * Math.Pow(yavg * c, 0.0192) * Math.Pow(yavg * (c + H2), -0.0823) + 0.47432,
                factor4_ = 0.00399;

            double fctr21 = -5.2237 * Math.Pow(Math.Log10(E1), 2) + 43.2265 * Math.Log10(E1) - 0.00388 * Math.Pow(c1, 2) + 0.12413 * c1 - 71.5511,
                factor2__ = Math.Pow(Math.Log10(E3), -1.46209) * Math.Pow(Math.Log10(E2), -0.60894) * Math.Pow(Math.Log10(E1), 1.36839) - 0.05645;
            double factor3__ = -0.86322 * Math.Pow(yavg * c, 0.00337) * Math.Pow(yavg * (c + H2), 0.08527) + 1.11734,
                factor4__ = 0.49627;
            double fctr31 = -0.03035 * Math.Pow(Math.Log10(E1), 2) + 0.24665 * Math.Log10(E1) - 0.36381,
                factor2___ = Math.Pow(Math.Log10(E3), -1.8449) * Math.Pow(Math.Log10(E2), 0.24161) * Math.Pow(Math.Log10(E1), 1.35257) - 0.32039;
            double factor3___ = 0.00631;

            // The constant term is fctr31*factor2___ + factor3___. The other three groups multiply
            // r^3, r^2 and r, with r = c/H1.
            Tjt_LTE01 = fctr01 * factor1 * ((fctr02 * factor2 * Math.Pow(fctr03 * fctr04, 1)) * Math.Pow(c / H1, 3) + (fctr11 * factor2_ * Math.Pow(factor3_ * factor4_, 1)) * Math.Pow(c / H1, 2)
                + (fctr21 * factor2__ * Math.Pow(factor3__ * factor4__, 1)) * (c / H1) + (fctr31 * factor2___ + factor3___));
            return Tjt_LTE01;
        }
        /// <summary>
        /// Same inputs and structure as the preceding shearing equation, with a different fitted
        /// coefficient set. Any change to the shared section terms must be made in all the equal_
        /// equations alike.
        /// </summary>
        private static double equal_oneACoverAC_GBshearingLTE0_5(double H1, double E1, double H2, double E2, double H3, double E3, double c)
        {
            double Tjt_LTE05 = 0;

            double xbar = (0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * H1 + 0.5 * E2 * Math.Pow(H2, 2)) / (E1 * H1 + E2 * H2),
                EI = E1 * (Math.Pow(H1, 3) / 12 + H1 * Math.Pow(xbar - 0.5 * H1, 2)) + E2 * (Math.Pow(H2, 3) / 12 + H2 * Math.Pow(xbar - H1 - 0.5 * H2, 2));

            double c1 = xbar * E1 * Math.Pow(H1 + H2, 2) / EI,
                yavg = Math.Pow(H1 + H2, 2) * Math.Pow(1 - (c + H2) / (H1 + H2), 2) * (xbar * E1 / (6 * EI));
            //===exponential terms
            double fctr01 = -0.03698 * Math.Log10(H3) + 2.81679 * Math.Pow(Math.Log10(E3), 1.25962) + 0.65865 * Math.Pow(Math.Log10(H2), 2) - 3.3641 * Math.Log10(H2) + 0.05146 * Math.Pow(Math.Log10(E2), 2) - 0.57978 * Math.Log10(E2) + 1.80579,
                factor1 = -1.15567 * Math.Log10(H1) + 2.27401 * Math.Pow(Math.Log10(E1), 2) - 21.38891 * Math.Log10(E1) + 54.4086;

            double fctr02 = 19.27122 * Math.Pow(Math.Log10(E1), 2) - 115.1545 * Math.Log10(E1) + 0.02078 * Math.Pow(c1, 2) + 2.36956 * c1 + 169.5806,
                factor2 = Math.Pow(Math.Log10(E3), -2.35593) * Math.Pow(Math.Log10(E2), -0.42318) * Math.Pow(Math.Log10(E1), 3.68446) - 2.21843;
            // yavg*c has a positive exponent and yavg*(c + H2) a negative one. When yavg is 0, 0
            // times infinity makes fctr03 NaN.
            double fctr03 = 0.00085 * Math.Pow(yavg * c, 0.59864) * Math.Pow(yavg * (c + H2), -1.37151) + 0.00566;
            double fctr04 = 0.06385;

            double fctr11 = -4.70092 * Math.Pow(Math.Log10(E1), 2) + 22.66984 * Math.Log10(E1) + 0.00432 * Math.Pow(c1, 2) - 0.42336 * c1 - 26.6458,
                factor2_ = Math.Pow(Math.Log10(E3), -2.89578) * Math.Pow(Math.Log10(E2), 2.37071) * Math.Pow(Math.Log10(E1), 0.06911) - 0.17879;
            double factor3_ = -1.11596 * Math.Pow(yavg * c, 0.03845) * Math.Pow(yavg * (c + H2), -0.04555) + 1.18087,
                factor4_ = 0.19779;

            double fctr21 = 33.31007 * Math.Pow(Math.Log10(E1), 2) - 187.3846 * Math.Log10(E1) - 0.04581 * Math.Pow(c1, 2) + 1.56132 * c1 + 268.966,
                factor2__ = Math.Pow(Math.Log10(E3), -3.36822) * Math.Pow(Math.Log10(E2), 0.94154) * Math.Pow(Math.Log10(E1), 0.18367) + 0.02315;
            // Here both exponents are positive, so yavg = 0 gives a finite factor3__ of 0.9608.
            double factor3__ = -0.14565 * Math.Pow(yavg * c, 0.11908) * Math.Pow(yavg * (c + H2), 0.25023) + 0.9608,
                factor4__ = 0.06217;
            double fctr31 = 0.06685 * Math.Pow(Math.Log10(E1), 2) - 0.38486 * Math.Log10(E1) + 0.55959,
                factor2___ = Math.Pow(Math.Log10(E3), -2.98043) * Math.Pow(Math.Log10(E2), 2.23116) * Math.Pow(Math.Log10(E1), -0.53536) - 0.01971;
            double factor3___ = 0.00061;

            // The result is returned as computed, so it can be negative.
            Tjt_LTE05 = fctr01 * factor1 * ((fctr02 * factor2 * Math.Pow(fctr03 * fctr04, 1)) * Math.Pow(c / H1, 3) + (fctr11 * factor2_ * Math.Pow(factor3_ * factor4_, 1)) * Math.Pow(c / H1, 2)
                + (fctr21 * factor2__ * Math.Pow(factor3__ * factor4__, 1)) * (c / H1) + (fctr31 * factor2___ + factor3___));
            return Tjt_LTE05;
        }
        /// <summary>
        /// In this equation every yavg term uses only yavg*c, and always with a negative exponent.
        /// So c must be positive and below H1 for the result to stay finite.
        /// </summary>
        private static double equal_oneACoverAC_GBshearingLTE0_9(double H1, double E1, double H2, double E2, double H3, double E3, double c)
        {
            double Tjt_LTE09 = 0;

            double xbar = (0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * H1 + 0.5 * E2 * Math.Pow(H2, 2)) / (E1 * H1 + E2 * H2),
                EI = E1 * (Math.Pow(H1, 3) / 12 + H1 * Math.Pow(xbar - 0.5 * H1, 2)) + E2 * (Math.Pow(H2, 3) / 12 + H2 * Math.Pow(xbar - H1 - 0.5 * H2, 2));

            double c1 = xbar * E1 * Math.Pow(H1 + H2, 2) / EI,
                yavg = Math.Pow(H1 + H2, 2) * Math.Pow(1 - (c + H2) / (H1 + H2), 2) * (xbar * E1 / (6 * EI));
            //===exponential terms
            double fctr01 = -0.03372 * Math.Log10(H3) + 3.61517 * Math.Pow(Math.Log10(E3), 0.39514) + 0.69029 * Math.Pow(Math.Log10(H2), 2) - 4.5708 * Math.Log10(H2) + 0.08537 * Math.Pow(Math.Log10(E2), 2) - 0.54853 * Math.Log10(E2) + 5.59021,
                factor1 = 1.38326 * Math.Log10(H1) + 0.44852 * Math.Pow(Math.Log10(E1), 2) - 2.02384 * Math.Log10(E1) + 0.82749;

            double fctr02 = -0.19772 * Math.Pow(Math.Log10(E1), 2) + 3.59637 * Math.Log10(E1) - 0.08219 * Math.Pow(c1, 2) + 3.18523 * c1 - 7.44357,
                factor2 = Math.Pow(Math.Log10(E3), -0.82282) * Math.Pow(Math.Log10(E2), -1.06221) * Math.Pow(Math.Log10(E1), -0.31239) - 0.01514;
            // For example, yavg*c = 1 gives fctr03 = -0.01003 + 0.15167 = 0.14164.
            double fctr03 = -0.01003 * Math.Pow(yavg * c, -0.59021) + 0.15167;
            double fctr04 = -1.16296;

            double fctr11 = 10.15602 * Math.Pow(Math.Log10(E1), 2) - 109.6302 * Math.Log10(E1) - 0.09097 * Math.Pow(c1, 2) + 4.05044 * c1 + 298.3276,
                factor2_ = Math.Pow(Math.Log10(E3), -0.89979) * Math.Pow(Math.Log10(E2), -0.8055) * Math.Pow(Math.Log10(E1), 1.37894) + 0.07573;
            // With an exponent near zero, factor3_ stays close to 1.71143 - 1.69622 = 0.01521 over
            // a wide range of yavg*c.
            double factor3_ = 1.71143 * Math.Pow(yavg * c, -0.0027) - 1.69622,
                factor4_ = 0.48455;

            double fctr21 = 22.15799 * Math.Pow(Math.Log10(E1), 2) - 151.9949 * Math.Log10(E1) + 0.55888 * Math.Pow(c1, 2) - 22.28526 * c1 + 231.7873,
                factor2__ = Math.Pow(Math.Log10(E3), -0.56642) * Math.Pow(Math.Log10(E2), -0.49595) * Math.Pow(Math.Log10(E1), 0.14085) - 0.15326;
            double factor3__ = -0.12396 * Math.Pow(yavg * c, -0.43348) + 0.58385,
                factor4__ = -0.0181;
            double fctr31 = 0.20972 * Math.Pow(Math.Log10(E1), 2) - 0.99724 * Math.Log10(E1) + 1.97168,
                factor2___ = Math.Pow(Math.Log10(E3), 0.00593) * Math.Pow(Math.Log10(E2), 0.02992) * Math.Pow(Math.Log10(E1), 0.32181) - 1.91878;
            double factor3___ = 0.37692;

            // The terms combine as in the other shearing equations: fctr01*factor1 times a cubic
            // in c/H1, with no clamping.
            Tjt_LTE09 = fctr01 * factor1 * ((fctr02 * factor2 * Math.Pow(fctr03 * fctr04, 1)) * Math.Pow(c / H1, 3) + (fctr11 * factor2_ * Math.Pow(factor3_ * factor4_, 1)) * Math.Pow(c / H1, 2)
                + (fctr21 * factor2__ * Math.Pow(factor3__ * factor4__, 1)) * (c / H1) + (fctr31 * factor2___ + factor3___));
            return Tjt_LTE09;
        }
        /// <summary>
        /// Bending equation that computes the same two-layer section terms, c1 and yavg as the AC
        /// version, with its own coefficients. Coefficient groups are again five-factor products,
        /// and some depend linearly on yavg. The Mf result is returned unclamped.
        /// </summary>
        private static double equal_oneACoverPCC_GBbending(double H1, double E1, double H2, double E2, double H3, double E3, double c)
        {
            double Mf = 0;
            double xbar = (0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * H1 + 0.5 * E2 * Math.Pow(H2, 2)) / (E1 * H1 + E2 * H2),
                EI = E1 * (Math.Pow(H1, 3) / 12 + H1 * Math.Pow(xbar - 0.5 * H1, 2)) + E2 * (Math.Pow(H2, 3) / 12 + H2 * Math.Pow(xbar - H1 - 0.5 * H2, 2));

            double c1 = xbar * E1 * Math.Pow(H1 + H2, 2) / EI,
                yavg = Math.Pow(H1 + H2, 2) * Math.Pow(1 - (c + H2) / (H1 + H2), 2) * (xbar * E1 / (6 * EI));
            //===exponential terms
            double fctr01 = -1.59009 * Math.Log10(H3) + 7.56701 * Math.Pow(Math.Log10(E3), -0.6674) + 2.96893 * Math.Pow(Math.Log10(H2), 2) - 20.28556 * Math.Log10(H2) - 0.60999 * Math.Pow(Math.Log10(E2), 2) + 4.03891 * Math.Log10(E2) + 31.07212,
                factor1 = 1.98819 * Math.Log10(H1) - 0.19079 * Math.Pow(Math.Log10(E1), 2) + 1.00802 * Math.Log10(E1) - 7.69635;

            double fctr02 = 12.49744 * Math.Pow(Math.Log10(E1), 2) - 76.53276 * Math.Log10(E1) + 0.25022 * Math.Pow(c1, 2) - 16.96003 * c1 + 110.57392,
                factor2 = Math.Pow(Math.Log10(E3), 0.53825) * Math.Pow(Math.Log10(E2), 7.75828) * Math.Pow(Math.Log10(E1), -3.68777) - 22.2688;
            // The negative exponent on yavg*c makes fctr03 infinite when c is 0 or equals H1.
            double fctr03 = -5.90562 * Math.Pow(yavg * c, -0.8594) + 1.08551;
            // This factor is linear in yavg, so at yavg = 0 it is just the small constant
            // -1.36597E-6.
            double fctr04 = -18.40929 * yavg - 1.36597E-6;
            double fctr05 = 7.1018E-6;

            double fctr11 = -8.99407 * Math.Pow(Math.Log10(E1), 2) + 102.19211 * Math.Log10(E1) - 3.43843 * Math.Pow(c1, 2) + 17.73529 * c1 - 196.72086,
                factor2_ = Math.Pow(Math.Log10(E3), -1.64403) * Math.Pow(Math.Log10(E2), -9.21831) * Math.Pow(Math.Log10(E1), 7.88918) - 0.05954;
            // The exponent on yavg*c is positive here, so this term tends to 1.07685 as yavg*c
            // approaches 0.
            double factor3_ = 0.16176 * Math.Pow(yavg * c, 1.12729) + 1.07685,
                factor4_ = 27.62636 * yavg + 4.48997,
                factor5_ = 0.00347;

            double fctr21 = -13.66821 * Math.Pow(Math.Log10(E1), 2) + 57.58068 * Math.Log10(E1) + 3.02126 * Math.Pow(c1, 2) - 90.3137 * c1 - 89.04471,
                factor2__ = Math.Pow(Math.Log10(E3), 0.053487) * Math.Pow(Math.Log10(E2), 4.72188) * Math.Pow(Math.Log10(E1), -2.01601) + 21.39837;
            double factor3__ = -0.36117 * Math.Pow(yavg * c, 0.02547) + 0.40018,
                factor4__ = 9.05141 * yavg - 0.32865,
                factor5__ = 0.00141;
            // Terms such as Pow(Log10(E2), -7.57507) make the result very sensitive to E2, and E2
            // must exceed 1 to avoid a NaN.
            double fctr31 = 0.02531 * Math.Pow(Math.Log10(E1), 2) - 0.20209 * Math.Log10(E1) + 0.37034,
                factor2___ = Math.Pow(Math.Log10(E3), -1.66115) * Math.Pow(Math.Log10(E2), -7.57507) * Math.Pow(Math.Log10(E1), 9.82116) - 2.85009;
            double factor3___ = 0.10129;

            // Mf = fctr01*factor1*(A*r^3 + B*r^2 + C*r + D) with r = c/H1, where each of A, B and
            // C is a five-factor product and D = fctr31*factor2___ + factor3___.
            Mf = fctr01 * factor1 * ((fctr02 * factor2 * Math.Pow(fctr03 * fctr04 * fctr05, 1)) * Math.Pow(c / H1, 3) + (fctr11 * factor2_ * Math.Pow(factor3_ * factor4_ * factor5_, 1)) * Math.Pow(c / H1, 2)
                + (fctr21 * factor2__ * Math.Pow(factor3__ * factor4__ * factor5__, 1)) * (c / H1) + (fctr31 * factor2___ + factor3___));

            return Mf;
        }
        #endregion
    }
}
