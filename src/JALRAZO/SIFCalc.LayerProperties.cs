/*
 * Static helpers of SIFCalc that turn layer geometry, test data and temperatures into inputs for
 * overlay crack and rutting analysis. They cover a regression for a thermal stress intensity
 * value, temperature-dependent material properties from small test tables, the layer that holds a
 * crack tip, and monthly temperature statistics at a depth built from an hourly series. They also
 * split overlays into separated sub-layers, map those back to real overlays, evaluate a sigmoid
 * modulus curve and run an external program that returns vertical strains. seperateOverlays (or
 * its generalized variant) fills the shared static arrays overlay_SeperatedLayerNo,
 * seperatedLayer_overlayNo and ifSquareLoad, so it must run before the mapping and
 * rutting-combination helpers read them. The temperature methods depend on the shared
 * yearMonthDateHour series and on temperatureInterpolation.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;

using System.Runtime.InteropServices;

using System;
using System.IO;
using System.Diagnostics;

namespace JALRAZO
{
    public partial class SIFCalc
    {

        /// <summary>
        /// Gets the value from a fixed regression with no iteration. Five coefficient groups (A to
        /// E) each give a factor, and each factor is scaled by its own logistic term in logE1_E2 (G
        /// to K). A_ACC multiplies a cubic in crackLength/h1 whose coefficients are B_ACC to E_ACC,
        /// and the product is scaled by a final logistic term (F) and by farFieldStress, so the
        /// result is linear in the stress. A negative result is returned as zero.
        /// </summary>
        public static double getThermalSIFvalueConsiderAlpha_ACACCTB_new(double h1, double h2, double h3, double logE1_E2, double E3,
          double crackLength, double crackingSpace, double farFieldStress, double ratio_a1a2, double ratio_a2a3)
        {
            double result = 0;

            // The regression uses half the crack spacing; for example, crackingSpace 20 gives a =
            // 10 and Math.Log10(a) = 1.
            double a = crackingSpace / 2;

            // Index 0 of every coefficient array is padding, so terms are read from index 1.
            // Groups A to E each hold 13 regression terms, and F to K each hold the 4 terms of one
            // logistic factor.
            double[] A = new double[] { 0, -1.044376745, 1.367765091, -0.379798197, 0.270216016, -0.12055728, 2.903023429, -1.011790062, 0.431845881, 0.021534991, -0.094547124, 0.532914252, -0.013918638, 0.070847726 };
            double[] B = new double[] { 0, 732.41489, -7.830794649, -183.7855012, -291.5448217, 136.5994377, -4.862281834, -2.75646165, -125.4904832, -2.132411796, -0.788230735, -2.740164753, -6.349421074, -61.09658085 };
            double[] C = new double[] { 0, -725.0430886, 193.8601593, -0.44538631, 376.1267251, -149.5040773, 8.56641252, 2.539831082, 77.45156057, 1.297864442, -153.1372965, 0.01231388, 8.22311671, 69.1836086 };
            double[] D = new double[] { 0, 310.1518312, -38.03843208, -9.827032673, -125.246998, 32.8887754, 10.02354423, 2.208180597, 70.29363471, 0.016235596, -3.856629505, -1.020265952, -3.247057025, -23.9434928 };
            double[] E = new double[] { 0, -24.1418428, 9.969889475, -0.761156608, 0.593043301, 2.051416098, 18.69463751, 0.239469963, -15.48047956, -0.092811165, 8.230538805, -1.232027034, -0.19242741, 4.830511087 };
            double[] F = new double[] { 0, 0.241052888, -0.363627421, 2.725503838, 0.244532084 };
            double[] G = new double[] { 0, 0.293863241, 0.313222030, 3.623812495, 2.615505842 };
            double[] H = new double[] { 0, 1.454427057, 1.251312005, 3.637722584, -1.983510751 };
            double[] I = new double[] { 0, 1.694968223, 0.879272518, 7.686842553, 3.469792744 };
            double[] J = new double[] { 0, 1.087359828, 3.853274165, 0.662072065, 2.934765085 };
            double[] K = new double[] { 0, 2.050759686, 8.49170926, 1.488175694, 2.795087526 };

            // Each group uses the same pattern: a constant, crackLength raised to a fitted power,
            // log10 of h1, h2, h3, a and E3, the two ratios raised to fitted powers, and logE1_E2
            // used linearly. crackLength must be positive because every [3] exponent is negative,
            // so zero would make Math.Pow return infinity. Zero or negative h1, h2, h3, E3 or
            // crackingSpace makes Log10 return negative infinity or NaN.
            double A_ACC = (A[1] + A[2] * Math.Pow(crackLength, A[3]) + A[4] * Math.Log10(h1) + A[5] * Math.Log10(h2) + A[6] * Math.Pow(ratio_a1a2, A[7]) +
                A[8] * (logE1_E2)+A[9] * Math.Log10(a) + A[10] * Math.Pow(ratio_a2a3, A[11]) + A[12] * Math.Log10(h3) + A[13] * Math.Log10(E3)) *
                (G[1] + G[2] / (1 + Math.Exp(G[3] + G[4] * (logE1_E2))));

            double B_ACC = (B[1] + B[2] * Math.Pow(crackLength, B[3]) + B[4] * Math.Log10(h1) + B[5] * Math.Log10(h2) + B[6] * Math.Pow(ratio_a1a2, B[7]) +
                B[8] * (logE1_E2)+B[9] * Math.Log10(a) + B[10] * Math.Pow(ratio_a2a3, B[11]) + B[12] * Math.Log10(h3) + B[13] * Math.Log10(E3)) *
                (H[1] + H[2] / (1 + Math.Exp(H[3] + H[4] * (logE1_E2))));

            double C_ACC = (C[1] + C[2] * Math.Pow(crackLength, C[3]) + C[4] * Math.Log10(h1) + C[5] * Math.Log10(h2) + C[6] * Math.Pow(ratio_a1a2, C[7]) +
                C[8] * (logE1_E2)+C[9] * Math.Log10(a) + C[10] * Math.Pow(ratio_a2a3, C[11]) + C[12] * Math.Log10(h3) + C[13] * Math.Log10(E3)) *
                (I[1] + I[2] / (1 + Math.Exp(I[3] + I[4] * (logE1_E2))));

            double D_ACC = (D[1] + D[2] * Math.Pow(crackLength, D[3]) + D[4] * Math.Log10(h1) + D[5] * Math.Log10(h2) + D[6] * Math.Pow(ratio_a1a2, D[7]) +
                D[8] * (logE1_E2)+D[9] * Math.Log10(a) + D[10] * Math.Pow(ratio_a2a3, D[11]) + D[12] * Math.Log10(h3) + D[13] * Math.Log10(E3)) *
                (J[1] + J[2] / (1 + Math.Exp(J[3] + J[4] * (logE1_E2))));

            double E_ACC = (E[1] + E[2] * Math.Pow(crackLength, E[3]) + E[4] * Math.Log10(h1) + E[5] * Math.Log10(h2) + E[6] * Math.Pow(ratio_a1a2, E[7]) +
                E[8] * (logE1_E2)+E[9] * Math.Log10(a) + E[10] * Math.Pow(ratio_a2a3, E[11]) + E[12] * Math.Log10(h3) + E[13] * Math.Log10(E3)) *
                (K[1] + K[2] / (1 + Math.Exp(K[3] + K[4] * (logE1_E2))));

            // The cubic is evaluated at the normalized length x = crackLength / h1. For example,
            // crackLength 1 and h1 4 give x = 0.25, so the bracket is B_ACC*0.015625 +
            // C_ACC*0.0625 + D_ACC*0.25 + E_ACC.
            result = A_ACC * (B_ACC * Math.Pow((crackLength / h1), 3) + C_ACC * Math.Pow((crackLength / h1), 2) +
                 D_ACC * (crackLength / h1) + E_ACC) * (F[1] + F[2] / (1 + Math.Exp(F[3] + F[4] * (logE1_E2)))) * farFieldStress;

            // Only negative values are clamped. NaN fails the comparison and is returned
            // unchanged.
            if (result < 0)
                result = 0;
            return result;
        }

        /// <summary>
        /// Divides each tested modulus by the quadratic factor alphaT at its own test temperature,
        /// averages these reduced values, then multiplies by alphaT at realTemperature. For
        /// example, one test of 500 at 70 gives alphaT ≈ 1.205 and a reduced value ≈ 414.8; at
        /// realTemperature 100, alphaT ≈ 0.472, so the return is ≈ 195.8.
        /// </summary>
        public static double getModulusOfExistingAC(double realTemperature, int temperatureNo, double[] temperatures, double[] moduluses)
        {            
            double output = 0;
            double alphaT = 0;            
            int i;            
            for (i = 0; i < temperatureNo; i++)
            {                
                alphaT = 0.000211437 * temperatures[i] * temperatures[i] - 0.0603867 * temperatures[i] + 4.39629;
                output += moduluses[i] / alphaT;
            }
            // With temperatureNo = 0 the loop adds nothing and this is 0/0, so NaN is returned.
            output = output / temperatureNo;
            alphaT = 0.000211437 * realTemperature * realTemperature - 0.0603867 * realTemperature + 4.39629;
            return alphaT * output;
        }
        /// <summary>
        /// Returns fractureProperty[0] whatever realTemperature is; the assignment after the
        /// averaging decides the result.
        /// </summary>
        public static double getFracturePropertyOfACBackUP(double realTemperature, int temperatureNo, double[] temperatures, double[] fractureProperty)
        { 
            double output = 0;
            double alphaT = 0;
            int i;
            for (i = 0; i < temperatureNo; i++)
            {                
                alphaT = 0.000211437 * temperatures[i] * temperatures[i] - 0.0603867 * temperatures[i] + 4.39629;
                output += fractureProperty[i] / alphaT;
            }
            output = output / temperatureNo;
            alphaT = 0.000211437 * realTemperature * realTemperature - 0.0603867 * realTemperature + 4.39629;
            double result = alphaT * output;
            //Take back up strategy
            result = fractureProperty[0];
            return result;
        }
        /// <summary>
        /// Looks up a fracture property at realTemperature from a table of up to 10 test
        /// temperatures. It sorts the temperatures, reorders the property values to match,
        /// interpolates, and holds the end value outside the tested range. A single test point is
        /// returned as it is.
        /// </summary>
        public static double getFracturePropertyOfAC( double realTemperature,int temperatureNo, double[] temperatures, double[] fractureProperty,string Aorn)
        { 
            // The sort works on copies, so the caller's temperatures and fractureProperty arrays
            // keep their order.
            double[] tempTemperatures = new double[temperatureNo];
            double[] tempFractureProperty = new double[temperatureNo];
            double result=0;
            int i;
            for (i = 0; i < temperatureNo; i++)
            {                
                tempTemperatures[i] = temperatures[i];                
            }
            // TempNumber records where each sorted temperature came from. Its fixed length of 10
            // limits temperatureNo to 10; Array.Sort throws ArgumentException when index plus
            // length exceeds the items array.
            int[] TempNumber = new int[10] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };          
            // Sorts the first temperatureNo keys in ascending order and applies the same swaps to
            // TempNumber.
            Array.Sort<double, int>(tempTemperatures, TempNumber, 0, temperatureNo);
            int m1;
            if (temperatureNo > 1)
            {
                for (i = 0; i < temperatureNo; i++)
                {
                    // Maps each sorted position back to its original property. For example,
                    // temperatures {20, 5, 35} with values {a, b, c} sort to {5, 20, 35},
                    // TempNumber becomes {1, 0, 2}, and the values become {b, a, c}.
                    m1 = TempNumber[i];
                    tempFractureProperty[i] = fractureProperty[m1];
                }
                // The clamps below replace the interpolated value at or beyond either end of the
                // sorted range, so interpolate only decides values strictly between the lowest and
                // highest tested temperatures.
                result = interpolate(realTemperature, tempFractureProperty, tempTemperatures);
                // Outside the tested temperature range, the value at the nearest end temperature is used.
                if(realTemperature<=tempTemperatures[0])
                    result= tempFractureProperty[0];
                if(realTemperature>=tempTemperatures[temperatureNo-1])
                    result=tempFractureProperty[temperatureNo-1];
            }
            else
            {
                result = fractureProperty[0];
            }
            // Both multipliers are 1, so "A" and "n" return the looked-up value unchanged, as does
            // any other Aorn. A null Aorn throws at the Equals call.
            double aMultiplier = 1;
            double nMultiplier = 1;
            if (Aorn.Equals("A"))
                result *= aMultiplier;
            if (Aorn.Equals("n"))
                result *= nMultiplier;
            return result;

        }


        /// <summary>
        /// Takes the 0.333 power of valueA measured in units of 1e-8 and scales back. For example,
        /// 8e-8 gives 8^0.333 ≈ 1.999, so the result is ≈ 2.0e-8, while 1e-8 maps to itself.
        /// </summary>
        private static double adjustA(double valueA)
        {
            return Math.Pow((valueA / (1e-8)), 0.333) * 1e-8;
        }
        /// <summary>
        /// Takes the fourth root of value_n relative to 4.5 and scales back. For example, 4.5 stays
        /// 4.5, and 72 gives 72/4.5 = 16, whose fourth root is 2, so the result is 9.
        /// </summary>
        private static double adjust_n(double value_n)
        {
            return Math.Sqrt(Math.Sqrt(value_n / 4.5)) * 4.5;
        }

        /// <summary>
        /// Uses the same sort, interpolate and end-clamp lookup as getFracturePropertyOfAC, with
        /// the same limit of 10 temperatures. It then scales the result by a constant for "alpha"
        /// or by a temperature-dependent factor for "Mu". ifPG64 does not enter the computation.
        /// </summary>
        public static double getRuttingPropertyOfAC(double realTemperature, int temperatureNo, double[] temperatures, double[] ruttingProperty, string alphaOrMu, bool ifPG64)
        {
            double[] tempTemperatures = new double[temperatureNo];
            double[] tempRuttingProperty = new double[temperatureNo];            
            int i;
            for (i = 0; i < temperatureNo; i++)
            {
                tempTemperatures[i] = temperatures[i];
            }
            int[] TempNumber = new int[10] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
            Array.Sort<double, int>(tempTemperatures, TempNumber, 0, temperatureNo);
            int m1;
            double result = 0;
            if (temperatureNo > 1)
            {
                for (i = 0; i < temperatureNo; i++)
                {
                    m1 = TempNumber[i];
                    tempRuttingProperty[i] = ruttingProperty[m1];
                }
                result = interpolate(realTemperature, tempRuttingProperty, tempTemperatures);

                // Outside the tested temperature range, the value at the nearest end temperature is used.
                if (realTemperature <= tempTemperatures[0])
                    result = tempRuttingProperty[0];
                if (realTemperature >= tempTemperatures[temperatureNo - 1])
                    result = tempRuttingProperty[temperatureNo - 1];
            }
            else
            {
                result = ruttingProperty[0];
            }

            // MuT is a logistic curve in realTemperature, scaled by 0.2. At 100 the exponent is
            // 18.3009 - 20.4437 ≈ -2.143, giving (0.9556 + 18.2156/1.117)*0.2 ≈ 3.45. At 70 the
            // exponent is ≈ 3.99, giving ≈ 0.26. The factor rises steeply with temperature.
            double MuT = (0.955559 + 18.21562 / (1 + Math.Exp(18.3009 - 0.204436851 * realTemperature)))*0.2;
            double alphaT = 0.9;

            // Only the exact strings "alpha" and "Mu" scale the result; any other value returns
            // the looked-up property unchanged.
            if (alphaOrMu.Equals("alpha"))
                result *= alphaT;
            if (alphaOrMu.Equals("Mu"))
                result *= MuT;
            
            return result;
        }

        /// <summary>
        /// This function aims to list the rutting permanent deformation for each temperature.
        /// </summary>
        /// <param name="realTemperature"></param>
        /// <param name="temperatureNo"></param>
        /// <param name="temperatures"></param>
        /// <param name="ruttingProperty"></param>
        /// <param name="alphaOrMu"></param>
        /// <param name="ifPG64"></param>
        /// <returns></returns>
        public static double getRuttingPropertyOfAC_forOutput(double realTemperature, int temperatureNo, double[] temperatures, double[] ruttingProperty, string alphaOrMu, bool ifPG64)
        {
                // Performs the same sorted lookup with end clamping as getRuttingPropertyOfAC but
                // applies neither the alpha nor the Mu factor, so it returns the raw tabulated or
                // interpolated property.
                double[] tempTemperatures = new double[temperatureNo];
                double[] tempRuttingProperty = new double[temperatureNo];               
                int i;
                for (i = 0; i < temperatureNo; i++)
                {
                    tempTemperatures[i] = temperatures[i];                    
                }
                int[] TempNumber = new int[10] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                Array.Sort<double, int>(tempTemperatures, TempNumber, 0, temperatureNo);
                int m1;
                double result = 0;
                if (temperatureNo > 1)
                {
                    for (i = 0; i < temperatureNo; i++)
                    {
                        m1 = TempNumber[i];
                        tempRuttingProperty[i] = ruttingProperty[m1];
                    }
                    result = interpolate(realTemperature, tempRuttingProperty, tempTemperatures);

                    // Outside the tested temperature range, the value at the nearest end temperature is used.
                    if (realTemperature <= tempTemperatures[0])
                        result = tempRuttingProperty[0];
                    if (realTemperature >= tempTemperatures[temperatureNo - 1])
                        result = tempRuttingProperty[temperatureNo - 1];
                }
                else
                {
                    result = ruttingProperty[0];
                }

            return result;
        }

        /// <summary>
        /// Returns a fixed per-month value with no temperature input. monthNo is read as 1 to 12,
        /// index 0 holds 0, and any value outside 0 to 12 throws IndexOutOfRangeException.
        /// </summary>
        public static double getRuttingPropertyOfAC_debug(int monthNo,string alphaOrMu)
        {
            // alphaT is 0.7 in every month; MuT varies by month and is largest in months 8, 6 and
            // 7.
            double[] alphaT={0,0.7,0.7,0.7,0.7,0.7,0.7,0.7,0.7,0.7,0.7,0.7,0.7};
            double[] MuT={0,0.7,0.4,1.7,1.9,4.7,9,9,16,7,3.8,1.2,0.9};
            double result=0;
            if (alphaOrMu.Equals("alpha"))
                result =alphaT[monthNo];
            if (alphaOrMu.Equals("Mu"))
                result =MuT[monthNo];      
            return result;
        }
        /// <summary>
        /// Returns ruttingProperty[0] whatever realTemperature is; the assignment after the
        /// averaging decides the result.
        /// </summary>
        public static double getRuttingPropertyOfAC_BackUP(double realTemperature, int temperatureNo, double[] temperatures, double[] ruttingProperty)
        {
            double output = 0;
            double alphaT = 0;           
            int i;
            for (i = 0; i < temperatureNo; i++)
            {                
                alphaT = 0.000211437 * temperatures[i] * temperatures[i] - 0.0603867 * temperatures[i] + 4.39629;
                output += ruttingProperty[i] / alphaT;
            }
            output = output / temperatureNo;
            alphaT = 0.000211437 * realTemperature * realTemperature - 0.0603867 * realTemperature + 4.39629;
            double result = alphaT * output;
            //Take back up strategy
            result = ruttingProperty[0];
            return result;
        }

         

        /// <summary>
        /// Finds which overlay holds the crack tip when the crack grows up from the bottom of the
        /// overlays by crackLength. h is 1-based, with layer 1 on top. It returns -1 when the tip
        /// falls outside the overlays.
        /// </summary>
        public static int getCrackTipLayerNo_New(double crackLength,int totalOverlayers,double[] h)
        {
            int no=0;
            int i;

            // accumulatedH[i] is the depth of the bottom of layer i; for example, h = {_, 2, 3}
            // gives {0, 2, 5}.
            double[] accumulatedH = new double[totalOverlayers+1];
            accumulatedH[0]  = 0;
            for(i=1;i<=totalOverlayers;i++)
                accumulatedH[i] = h[i]+accumulatedH[i-1];
            
            double thickness1 = accumulatedH[totalOverlayers];
            // Converts the crack length measured from the bottom into the tip depth measured from
            // the top; with total 5 and crackLength 1, depth1 is 4.
            double depth1 = thickness1-crackLength;
            // A negative crackLength or one longer than the total thickness puts depth1 outside
            // [0, total] and gives -1.
            if(depth1<accumulatedH[0] || depth1 > accumulatedH[totalOverlayers])
            {   
                no = -1;
                return no;
            }
            else
            {
                // Returns the first layer whose bottom lies below the tip. Depth 4 with bottoms
                // {2, 5} gives layer 2, and crackLength equal to the total gives depth 0 and layer
                // 1. crackLength 0 makes depth1 equal to the total, which matches no layer, so 0
                // is returned.
                for(i=1;i<=totalOverlayers;i++)
                {
                    if(depth1<accumulatedH[i])
                    {
                        no = i;
                        break;
                    }
                }
                return no;
            }
        }

        /// <summary>
        /// this function aims to calcluate the moonthly average temperatures for each layer, including monthly averge temperatures from Jan till Dec 
        /// </summary>
        /// <param name="depth"></param>
        /// <returns></returns>
        public static double[] getLayerMonthlyAverageTemperature(double depth)
        {
         // When Common.ifForNCAT is set, the daytime-only average from
         // getLayerMonthlyAverage12HourTemp is used instead of the full-day average.
         if(Common.ifForNCAT)
         {
            double[] monthlyAvgTemperature = new double[13];
            monthlyAvgTemperature = getLayerMonthlyAverage12HourTemp(depth);
            return monthlyAvgTemperature;      
         }else
         {
             
            double[] monthlyAvgTemperature = new double[13];
            // The first entry of yearMonthDateHour must start with a four-digit year and a
            // two-digit month; the series is treated as starting at 00:00 on the first day of that
            // month.
            string yearMonth = yearMonthDateHour[0];
            int startYear, startMonth;
            startYear = Convert.ToInt32(yearMonth.Substring(0, 4));
            startMonth = Convert.ToInt32(yearMonth.Substring(4, 2));
            DateTime startDateofYearMonthDateHour = new DateTime(startYear, startMonth, 1);

            // Walks 12 consecutive months from the start month. Past December the month wraps and
            // the year goes up exactly once. For example, a start in July 2014 covers July to
            // December 2014 and then January to June 2015.
            int ifStartYearAdd = 0;
            for (int i = 0; i < 12; i++)
            {
                int monthOfTemperature = startMonth + i;
                if (monthOfTemperature > 12)
                {
                    monthOfTemperature = monthOfTemperature - 12;
                    if (ifStartYearAdd == 0)    // The first time to adding year
                    {
                        startYear++;
                        ifStartYearAdd = 1;
                    }
                }
                DateTime tempDate = new DateTime(startYear, monthOfTemperature, 1);
                DateTime nextDate = new DateTime(startYear, monthOfTemperature, 1).AddMonths(1);
                // OADate differences are whole days here, so the hour counts are exact. February
                // 2015 gives 28*24 = 672 hours, and the offset of a month is its number of days
                // after the start month times 24.
                long totalHoursPerMonth = Convert.ToInt64(nextDate.ToOADate() - tempDate.ToOADate()) * 24;
                long totalHoursToThatMonth = Convert.ToInt64(tempDate.ToOADate() - startDateofYearMonthDateHour.ToOADate()) * 24;
                // Requests totalHoursPerMonth hourly values at this depth, starting
                // totalHoursToThatMonth hours into the series; the loop below needs at least that
                // many entries.
                double[] tempTemperatureArr = temperatureInterpolation(depth, totalHoursToThatMonth, totalHoursPerMonth);
                double tempSumTemperature = 0;
                for (int a = 0; a < totalHoursPerMonth; a++)
                    tempSumTemperature += tempTemperatureArr[a];
                // Results are stored by calendar month (1 to 12), not by loop order, so a start in
                // July still fills January at index 1. Index 0 stays 0.
                monthlyAvgTemperature[monthOfTemperature] = tempSumTemperature / totalHoursPerMonth;             
            }

            return monthlyAvgTemperature;
          }
        }

        /// <summary>
        /// //this function aims to calcluate the standard errors of monthly average temperatures for each layer, including monthly averge temperatures from Jan till Dec
        /// </summary>
        /// <param name="depth"></param>
        /// <returns></returns>
        public static double[] getLayerMonthlyAverageTempStandardError(double depth)
        {
            // Repeats the monthly walk and averaging of getLayerMonthlyAverageTemperature and
            // returns, for each calendar month, the spread of that month's hourly values around
            // its mean. Averages are kept only to compute that spread.
            double[] monthlyAvgTemperature = new double[13];
            double[] monthlyAvgTemperatureStandardError = new double[13];
            string yearMonth = yearMonthDateHour[0];
            int startYear, startMonth;
            startYear = Convert.ToInt32(yearMonth.Substring(0, 4));
            startMonth = Convert.ToInt32(yearMonth.Substring(4, 2));
            DateTime startDateofYearMonthDateHour = new DateTime(startYear, startMonth, 1);

            int ifStartYearAdd = 0;
            for (int i = 0; i < 12; i++)
            {
                int monthOfTemperature = startMonth + i;
                if (monthOfTemperature > 12)
                {
                    monthOfTemperature = monthOfTemperature - 12;
                    if (ifStartYearAdd == 0)    // The first time to adding year
                    {
                        startYear++;
                        ifStartYearAdd = 1;
                    }
                }
                DateTime tempDate = new DateTime(startYear, monthOfTemperature, 1);
                DateTime nextDate = new DateTime(startYear, monthOfTemperature, 1).AddMonths(1);
                long totalHoursPerMonth = Convert.ToInt64(nextDate.ToOADate() - tempDate.ToOADate()) * 24;
                long totalHoursToThatMonth = Convert.ToInt64(tempDate.ToOADate() - startDateofYearMonthDateHour.ToOADate()) * 24;
                double[] tempTemperatureArr = temperatureInterpolation(depth, totalHoursToThatMonth, totalHoursPerMonth);
                double tempSumTemperature = 0;
                for (int a = 0; a < totalHoursPerMonth; a++)
                    tempSumTemperature += tempTemperatureArr[a];
                monthlyAvgTemperature[monthOfTemperature] = tempSumTemperature / totalHoursPerMonth;

                tempSumTemperature = 0;
                for (int a = 0; a < totalHoursPerMonth; a++)
                {
                    tempSumTemperature += Math.Pow(tempTemperatureArr[a] - monthlyAvgTemperature[monthOfTemperature], 2);
                }
                // Uses the sample form with divisor n - 1; for a 30-day month that is 720 - 1 =
                // 719.
                monthlyAvgTemperatureStandardError[monthOfTemperature] = Math.Sqrt(tempSumTemperature / Convert.ToDouble(totalHoursPerMonth - 1));

            }
            return monthlyAvgTemperatureStandardError;
        }

        /// <summary>
        /// To get the monthly average temperature over the 12 daytime hours (hours 7 to 18 of each day).
        /// </summary>
        /// <param name="depth"></param>
        /// <returns></returns>
        public static double[] getLayerMonthlyAverage12HourTemp(double depth)
        {
            // Computes the same month-by-month walk as getLayerMonthlyAverageTemperature but
            // averages only daytime hours. The hour of day is taken from the position in the
            // returned hourly array.
            double[] monthlyAvgTemperature = new double[13];
            string yearMonth = yearMonthDateHour[0];
            int startYear, startMonth;
            startYear = Convert.ToInt32(yearMonth.Substring(0, 4));
            startMonth = Convert.ToInt32(yearMonth.Substring(4, 2));
            DateTime startYMD = new DateTime(startYear, startMonth, 1);
            int ifStartYearAdd = 0;
            for (int i = 0; i < 12; i++)
            {
                int monthOfTemperature = startMonth + i;
                if (monthOfTemperature > 12)
                {
                    monthOfTemperature = monthOfTemperature - 12;
                    if (ifStartYearAdd == 0)    // The first time to adding year
                    {
                        startYear++;
                        ifStartYearAdd = 1;
                    }
                }
                DateTime tempDate = new DateTime(startYear, monthOfTemperature, 1);
                DateTime nextDate = new DateTime(startYear, monthOfTemperature, 1).AddMonths(1);
                long totalHoursPerMonth = Convert.ToInt64(nextDate.ToOADate() - tempDate.ToOADate()) * 24;
                long totalHoursToThatMonth = Convert.ToInt64(tempDate.ToOADate() - startYMD.ToOADate()) * 24;
                double[] tempTemperatureArr = temperatureInterpolation(depth, totalHoursToThatMonth, totalHoursPerMonth);
                double tempSumTemperature = 0;
                int totalNum = 0;
                for (int a = 0; a < totalHoursPerMonth; a++)
                {
                    // a % 24 counts hours from the start of each day in the returned array, so
                    // hours 7 to 18 inclusive give 12 samples per day.
                    if (a % 24 >= 7 && a % 24 <= 18)
                    {
                        totalNum++;
                        tempSumTemperature += tempTemperatureArr[a];
                    }
                }
                // totalNum is 12 times the days in the month, for example 360 for a 30-day month.
                monthlyAvgTemperature[monthOfTemperature] = tempSumTemperature / totalNum;
            }
            return monthlyAvgTemperature;
        }

        /// <summary>
        /// z values for overlay centers
        /// </summary>
        /// <param name="totalOverlayers"></param>
        /// <param name="h"></param>
        /// <returns></returns>
        public static double[] getDepthOfOverlays(int totalOverlayers, double[] h)
        {
            // Returns the mid-depth of each overlay, 1-based; for example, h = {_, 2, 3, 1.5}
            // gives 1, 3.5 and 5.75. Counts other than 1 to 3 show a message and return all zeros.
            double[] depthOfOverlay = new double[totalOverlayers + 1];
            switch (totalOverlayers)
            {
                case 1:
                    depthOfOverlay[1] = h[1] / 2;
                    break;
                case 2:
                    depthOfOverlay[1] = h[1] / 2;
                    depthOfOverlay[2] = h[1] + h[2] / 2;
                    break;
                case 3:
                    depthOfOverlay[1] = h[1] / 2;
                    depthOfOverlay[2] = h[1] + h[2] / 2;
                    depthOfOverlay[3] = h[1] + h[2] + h[3] / 2;
                    break;
                default:
                    MessageBox.Show("Invalid total AC overlays! Cannot be more than 3 or less than 1.");
                    break;
            }
            return depthOfOverlay;

        }

        /// <summary>
        /// Get the separated layer thicknesses at the initial application temperature. 
        /// Get the translation from separated layers to real overlayers.
        /// Get the seperated layer indexes (overlay_SeperatedLayerNo) of each real overlayer. 
        /// Get the overlayer index of each seperated layer (seperatedLayer_overlayNo).
        /// </summary>
        /// <param name="totalOverlayers"></param>
        /// <param name="h"></param>
        /// <returns></returns>
        public static double[] seperateOverlays(int totalOverlayers, double[] h)
        {
            // Builds the separated sub-layers and writes the shared static maps.
            // overlay_SeperatedLayerNo[k] is the first sub-layer of overlay k, and
            // seperatedLayer_overlayNo[j] is the overlay that owns sub-layer j. Both are 1-based
            // and replaced on every call. ifSquareLoad is written but not allocated here, so it
            // must already hold at least totalOldH + 1 entries.
            double[] oldHArr = new double[100];     // Thicknesses of all layers
            overlay_SeperatedLayerNo = new int[totalOverlayers + 2];    // Load layer number of each overlayer. For get the rutting of the overlayer.
            seperatedLayer_overlayNo = new int[100];  // Transfer load layer number to overlayer number
            int totalOldH = 0;
            if (totalOverlayers == 1)
            {
                totalOldH = 1;
                oldHArr[1] = h[1];
                overlay_SeperatedLayerNo[1] = 1;
                seperatedLayer_overlayNo[1] = 1;
            }
            if (totalOverlayers == 2)
            {
                // With two overlays, a second overlay at least 2.4 thick is split into a top
                // sub-layer of 2.0 and the remainder; for example, 3.0 becomes 2.0 and 1.0, while
                // 2.3 stays whole. Both pieces map to overlay 2.
                if (h[2] - 2.0 >= 0.4)
                {
                    totalOldH = 3;
                    oldHArr[1] = h[1];
                    oldHArr[2] = 2.0;
                    oldHArr[3] = h[2] - 2.0;
                    overlay_SeperatedLayerNo[1] = 1;
                    overlay_SeperatedLayerNo[2] = 2;
                    seperatedLayer_overlayNo[1] = 1;
                    seperatedLayer_overlayNo[2] = 2;

                    seperatedLayer_overlayNo[3] = 2;
                }
                else
                {
                    totalOldH = 2;
                    oldHArr[1] = h[1];
                    oldHArr[2] = h[2];
                    overlay_SeperatedLayerNo[1] = 1;
                    overlay_SeperatedLayerNo[2] = 2;
                    seperatedLayer_overlayNo[1] = 1;
                    seperatedLayer_overlayNo[2] = 2;
                }
            }
            if (totalOverlayers == 3)
            {
                totalOldH = 3;
                oldHArr[1] = h[1];
                oldHArr[2] = h[2];
                oldHArr[3] = h[3];
                overlay_SeperatedLayerNo[1] = 1;
                overlay_SeperatedLayerNo[2] = 2;
                overlay_SeperatedLayerNo[3] = 3;
                seperatedLayer_overlayNo[1] = 1;
                seperatedLayer_overlayNo[2] = 2;
                seperatedLayer_overlayNo[3] = 3;
            }
            // Marks only the sub-layers of overlay 1 as square-load layers.
            for (int i = 1; i <= totalOldH; i++)
            {
                if (seperatedLayer_overlayNo[i] == 1)
                {
                    ifSquareLoad[i] = true;
                }
                else
                {
                    ifSquareLoad[i] = false;
                }
            }
            

            // A sentinel one past the last sub-layer, so overlay k spans sub-layers from
            // overlay_SeperatedLayerNo[k] up to but not including overlay_SeperatedLayerNo[k + 1];
            // in the split case overlay 2 spans 2 and 3 because the sentinel is 4.
            overlay_SeperatedLayerNo[totalOverlayers + 1] = totalOldH + 1;  //seperatedLayer
            double[] hArr = new double[totalOldH + 1];
            for (int i = 1; i <= totalOldH; i++)
            {
                hArr[i] = oldHArr[i];
            }
            return hArr;
        }
        // this function aims to seperate the asphalt layer with thick layer thickness into several seperate layers with thickness 2 inches
        public static double[] seperateOverlays_MoreGeneralized(int totalOverlayers, double[] h)
        {
            // Matches seperateOverlays for one or two overlays, but accepts any count of three or
            // more, copying each overlay to one sub-layer with an identity mapping. The scratch
            // arrays have 100 entries, which bounds totalOverlayers.
            double[] oldHArr = new double[100];     // Thicknesses of all layers
            overlay_SeperatedLayerNo = new int[totalOverlayers + 2];    // Load layer number of each overlayer. For get the rutting of the overlayer.
            seperatedLayer_overlayNo = new int[100];  // Transfer load layer number to overlayer number
            int totalOldH = 0;
            if (totalOverlayers == 1)
            {
                totalOldH = 1;
                oldHArr[1] = h[1];
                overlay_SeperatedLayerNo[1] = 1;
                seperatedLayer_overlayNo[1] = 1;
            }
            if (totalOverlayers == 2)
            {
                if (h[2] - 2.0 >= 0.4)
                {
                    totalOldH = 3;
                    oldHArr[1] = h[1];
                    oldHArr[2] = 2.0;
                    oldHArr[3] = h[2] - 2.0;
                    overlay_SeperatedLayerNo[1] = 1;
                    overlay_SeperatedLayerNo[2] = 2;
                    seperatedLayer_overlayNo[1] = 1;
                    seperatedLayer_overlayNo[2] = 2;

                    seperatedLayer_overlayNo[3] = 2;

                }
                else
                {
                    totalOldH = 2;
                    oldHArr[1] = h[1];
                    oldHArr[2] = h[2];
                    overlay_SeperatedLayerNo[1] = 1;
                    overlay_SeperatedLayerNo[2] = 2;
                    seperatedLayer_overlayNo[1] = 1;
                    seperatedLayer_overlayNo[2] = 2;
                }
            }

            if (totalOverlayers >= 3)
            {
                totalOldH = totalOverlayers;
                for (int i = 1; i <= totalOldH; i++)
                {
                    oldHArr[i] = h[i];
                    overlay_SeperatedLayerNo[i] = i;
                    seperatedLayer_overlayNo[i] = i;
                }
            }
            for (int i = 1; i <= totalOldH; i++)
            {
                if (seperatedLayer_overlayNo[i] == 1)
                {
                    ifSquareLoad[i] = true;
                }
                else
                {
                    ifSquareLoad[i] = false;
                }
            }
            overlay_SeperatedLayerNo[totalOverlayers + 1] = totalOldH + 1;  //seperatedLayer
            double[] hArr = new double[totalOldH + 1];
            for (int i = 1; i <= totalOldH; i++)
            {
                hArr[i] = oldHArr[i];
            }
            return hArr;
        }

        /// <summary>
        /// Get the overlayer no according the seperated layer no
        /// </summary>
        /// <param name="iSeperatelayerNo"></param>
        /// <returns></returns>
        private static int seperateLayerBelongToRealOverlay(int iSeperatelayerNo)
        {
            // Reads the owning overlay of a sub-layer from seperatedLayer_overlayNo. When
            // ifSeperateFirstLayerForSquareLoad is set, numbers above 1 are shifted down by one,
            // so mapped numbers 1, 2, 3 become real overlays 1, 1, 2.
            int realOverlayNo = 0;
            realOverlayNo = seperatedLayer_overlayNo[iSeperatelayerNo];
            if (ifSeperateFirstLayerForSquareLoad)
            {
                if (realOverlayNo > 1)
                    realOverlayNo--;
            }
            return realOverlayNo;
        }

        /// <summary>
        /// Get the seperated layer no of each overlayer
        /// </summary>
        /// <param name="separateLayer_realOverlayNo"></param>
        /// <returns></returns>
        private static int[] startSperatedLayerNoOfEachRealOverlay(int[] separateLayer_realOverlayNo)
        {
            // Scans a 1-based sub-layer-to-overlay map and records where each overlay number first
            // appears. It assumes the numbers start at 1 and do not decrease. For example, {_, 1,
            // 1, 2, 3} gives starts 1, 3, 4 and then 5.
            int[] realOverlayStartNoArr=new int[totalACoverlays+2];
            int beginIndex = 1;
            for (int i = 1; i <= separateLayer_realOverlayNo.Length - 1; i++)
            {
                if (separateLayer_realOverlayNo[i] == beginIndex)
                {
                    realOverlayStartNoArr[beginIndex] = i;
                    beginIndex++;
                }
            }
            // Stores the array length as the sentinel after the last recorded start, so the last
            // overlay runs to the end of the map.
            realOverlayStartNoArr[beginIndex] = separateLayer_realOverlayNo.Length;
            return realOverlayStartNoArr;
        }

        /// <summary>
        /// number of seperated layers for each overlayer
        /// </summary>
        /// <param name="separateLayerStartNoOfRealOverlay"></param>
        /// <returns></returns>
        private static int[] seperatedLayerNumbersOfEachRealOverlay(int[] separateLayerStartNoOfRealOverlay)
        {
            // Counts sub-layers per overlay as differences of consecutive starts; starts {1, 3, 4,
            // 5} give 2, 1, 1. The input is expected to come from
            // startSperatedLayerNoOfEachRealOverlay with its sentinel.
            int[] realOverlayRuttingArr = new int[totalACoverlays + 1];
            for (int i = 1; i <= separateLayerStartNoOfRealOverlay.Length - 2; i++)
            {
                realOverlayRuttingArr[i] = separateLayerStartNoOfRealOverlay[i + 1] - separateLayerStartNoOfRealOverlay[i];
            }
            return realOverlayRuttingArr;
        }

        /// <summary>
        /// get the order number of each separate layer under each overlayer
        /// </summary>
        /// <param name="separateLayer_realOverlayNo"></param>
        /// <returns></returns>
        private static int[] seperatedLayerOrderInEachOverlay(int[] separateLayer_realOverlayNo)
        {
            // Numbers each sub-layer by its 1-based position inside its overlay; {_, 1, 1, 2, 3}
            // gives {_, 1, 2, 1, 1}.
            int[] orderOfRealOverlay = new int[separateLayer_realOverlayNo.Length];
            int[] separateLayerStartNoOfRealOverlay = startSperatedLayerNoOfEachRealOverlay(separateLayer_realOverlayNo);
            for (int i = 1; i <= separateLayerStartNoOfRealOverlay.Length-2; i++)
            {
                int startIndex = separateLayerStartNoOfRealOverlay[i];
                int endIndex = separateLayerStartNoOfRealOverlay[i + 1];
                for (int j = startIndex; j < endIndex; j++)
                {
                    orderOfRealOverlay[j] = j-startIndex+1;
                }
            }
            return orderOfRealOverlay;
        }

        /// <summary>
        /// Sums the rutting of the seperated layers into each real overlayer.
        /// </summary>
        /// <param name="seperatedRutting"></param>
        /// <returns></returns>
        private static double[] combineRuttingFromSeperatedLayerToRealOverlay(double[] seperatedRutting)
        {
            // Sums the rutting of each overlay's sub-layers using the half-open ranges in
            // overlay_SeperatedLayerNo. For example, starts {_, 1, 2, 4} with two overlays give
            // overlay 1 = rut[1] and overlay 2 = rut[2] + rut[3].
            double[] realOverLayRutting = new double[totalACoverlays+1];
            int totalRealOverlays = totalACoverlays;
            int endIndex=0;
            int startIndex;
            if (!ifSeperateFirstLayerForSquareLoad)
            {
                for (int i = 1; i <= totalRealOverlays; i++)
                {
                    endIndex = overlay_SeperatedLayerNo[i + 1];
                    startIndex = overlay_SeperatedLayerNo[i];
                    for (int j = startIndex; j < endIndex; j++)
                        realOverLayRutting[i] += seperatedRutting[j];
                }
            }
            else
            {
                // When the first layer is separated for square load, the first two range entries
                // together form real overlay 1, and real overlay i reads entry i + 1.
                // overlay_SeperatedLayerNo then needs entries up to totalACoverlays + 2.
                for (int j = overlay_SeperatedLayerNo[1]; j < overlay_SeperatedLayerNo[3]; j++)
                    realOverLayRutting[1] += seperatedRutting[j];
                for (int i = 2; i <= totalRealOverlays; i++)
                {
                    endIndex = overlay_SeperatedLayerNo[i + 2];
                    startIndex = overlay_SeperatedLayerNo[i+1];
                    for (int j = startIndex; j < endIndex; j++)
                        realOverLayRutting[i] += seperatedRutting[j];
                }
            }
            return realOverLayRutting;
        }

        /// <summary>
        /// to calculate to separated overlay depth
        /// </summary>
        /// <param name="seperatedLayerThick"></param>
        /// <returns></returns>
        public static double[] seperatedOverlayLayerDepth(double[] seperatedLayerThick)
        {
            // Returns the mid-depth of each 1-based sub-layer scaled by 25.4. For example,
            // thicknesses {_, 2, 1} give 1*25.4 = 25.4 and 2.5*25.4 = 63.5. Each depth re-sums the
            // thicknesses above it.
            double[] seperatedLayerDepth = new double[seperatedLayerThick.Length];
            for (int i = 1; i <= seperatedLayerThick.Length - 1; i++)
            {
                double accumulatedThick = 0;
                for (int ii = 1; ii < i; ii++)
                {
                    accumulatedThick += seperatedLayerThick[ii];
                }
                seperatedLayerDepth[i] = accumulatedThick + seperatedLayerThick[i] / 2;  
                seperatedLayerDepth[i] *= 25.4;  
            }
            return seperatedLayerDepth;
        }

		/// <summary>
		/// This function aims to calculate the z coordinate of the nodes of thickness for each seperated overlay layer.
		/// </summary>
		/// <param name="seperatedLayerThick"></param>
		/// <returns></returns>
		public static double[] seperatedOverlayLayerZCoordinate(double[] seperatedLayerThick)
		{
			// Entry i is the top of sub-layer i, and the last entry is the bottom of the last
			// sub-layer. For example, {_, 2, 1} gives [1] = 0, [2] = 2, [3] = 3; index 0 stays 0.
			double[] seperatedLayerZCoordinate = new double[seperatedLayerThick.Length + 1]; //raised 1 to start counting from 1.
			seperatedLayerZCoordinate[1] = 0;

			for (int i = 2; i <= seperatedLayerThick.Length; i++)
			{
				seperatedLayerZCoordinate[i] = seperatedLayerThick[i - 1] + seperatedLayerZCoordinate[i - 1];
                
            }
			return seperatedLayerZCoordinate;
		}
        
        /// <summary>
        /// a is a 7 item Array
        /// </summary>
        /// <param name="temperature"></param>
        /// <param name="frequency"></param>
        /// <param name="a"></param>
        /// <returns></returns>
        public static double calcE(double temperature, double frequency, double[] a)
        {
            // Evaluates a sigmoid in log10 of reduced time: the shift is a quadratic in
            // temperature (a[4] to a[6]), and a[0] to a[3] shape the curve. For example, a = {1,
            // 3, 0, 1, 0, 0, 0} at frequency 1 gives log reduced time 0, so log E = 1 + 3/2 = 2.5
            // and E ≈ 316.2.
            double shiftParam;
            shiftParam = a[4] * temperature * temperature + a[5] * temperature + a[6];
            double logReducedTime;
            logReducedTime = Math.Log10(1 / frequency) - shiftParam;
            double logResult;
            logResult = a[0] + a[1] / (1 + Math.Exp(a[2] + a[3] * logReducedTime));
            return Math.Pow(10, logResult);
        }

        /// <summary>
        /// Evaluates the curve at one tenth of the frequency, which raises log reduced time by 1;
        /// frequency 10 is evaluated as 1.
        /// </summary>
        private static double calcE_forSquareLoad(double temperature, double frequency, double[] a)
        {
            return calcE(temperature, frequency * 0.1, a);
        }
        private static string padLeft(int length, string originalString)
        {
            // Prepends spaces until the string reaches length, so "12.5" padded to 9 gains five
            // spaces. Longer strings are returned unchanged.
            long origLength = originalString.Length;
            if (origLength < length)
            {
                for (long i = 1; i <= length - origLength; i++)
                    originalString = " " + originalString;
            }
            return originalString;
        }

        
        #region New overlay strain calculation method that considers seperated overlay layers and both end discontinuity

        private static double[] deltaDef_Str_Newest_nonEquivalent(int totalLayerNumber,
            double[] modulusOfLayer_ksi, double[] thickOfLayer_inch, double[] poissonRatioOfLayer,
            int totalOverlayers, double[] seperatedOverlayZCoordinate, int[] realoverlayNoOfEachSeperatedlayer)
        {
            // Writes a fixed-column input file, runs strDos.exe on it, and reads one displacement
            // per z point from str.out. It then returns the difference between consecutive points
            // for each sub-layer, 1-based. When either file cannot be opened it shows a message
            // and returns the zero-filled array.
            double[] epsilonOfLayer = new double[seperatedOverlayZCoordinate.Length - 1];
            FileStream fstr;
            try
            {
                // FileMode.Create overwrites any str.dat left from an earlier run.
                fstr = new FileStream(Common.projectFolderName + "\\_" + Common.projectName + "\\str.dat", FileMode.Create, FileAccess.Write);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed in opening or creating file: str.dat");
                return epsilonOfLayer;
            }

            StreamWriter strWriter = new StreamWriter(fstr);
            // One line per layer: index, modulus padded to 9 characters, thickness padded to 7
            // characters and Poisson ratio padded to 6. Layers other than the last two get the
            // trailing "    1" flag.
            strWriter.WriteLine("1");
            string sModulus, sThick, sPoisson, sFlag;
            for (int i = 1; i <= totalLayerNumber; i++)
            {
                sModulus = modulusOfLayer_ksi[i].ToString("0.0");
                sModulus = padLeft(9, sModulus);
                sThick = thickOfLayer_inch[i].ToString("0.000");
                sThick = padLeft(7, sThick);
                // The last layer's thickness is written as seven blanks so the column widths stay
                // aligned.
                if (i == totalLayerNumber)
                    sThick = "       ";
                sPoisson = poissonRatioOfLayer[i].ToString("0.00");
                sPoisson = padLeft(6, sPoisson);
                sFlag = "";
                if (i <= totalLayerNumber - 2)
                    sFlag = "    1";

                strWriter.WriteLine(i + sModulus + sThick + sPoisson + sFlag);
            }

            // Writes two fixed load lines placed symmetrically at x = -6.75 and 6.75.
            strWriter.WriteLine("2");
            strWriter.WriteLine("1  4500.0   3.78  -6.75   0.0");
            strWriter.WriteLine("2  4500.0   3.78   6.75   0.0");
            // The point count equals the number of z coordinates after index 0; each point is
            // written at x = 6.75 with its own z.
            strWriter.WriteLine(seperatedOverlayZCoordinate.Length - 1);

            for (int i = 1; i <= seperatedOverlayZCoordinate.Length - 1; i++)
            {
                string rowNo = i.ToString();
                rowNo = padLeft(2, rowNo);
                string nodeNo = "";
                nodeNo = i.ToString();
                nodeNo = padLeft(6, nodeNo);
                string xValue = "6.75";
                xValue = padLeft(7, xValue);
                string zValue = seperatedOverlayZCoordinate[i].ToString("0.000");
                zValue = padLeft(8, zValue);
                sFlag = "  0.0";
                strWriter.WriteLine(rowNo + nodeNo + xValue + sFlag + zValue);
            }
            strWriter.Close();
            fstr.Close();

            //copy this file to projectFolderName+"\\_"+projectName+"\\str.dat"
            FileInfo myFile = new FileInfo(@Common.projectFolderName + "\\_" + Common.projectName + "\\str.dat");
            // The program reads str.dat from the executable folder, so the copy there is
            // overwritten and the process-wide current directory is changed to that folder.
            myFile.CopyTo(Common.executivePath.ToString() + "\\str.dat", true);
            Directory.SetCurrentDirectory(@Common.executivePath.ToString());
            Process newProcess = new Process();
            newProcess.StartInfo.FileName = @Common.executivePath.ToString() + "\\strDos.exe";
            newProcess.StartInfo.Arguments = " LWTtestSTR48762";
            newProcess.StartInfo.UseShellExecute = false;
            newProcess.StartInfo.RedirectStandardInput = true;
            newProcess.StartInfo.RedirectStandardOutput = true;
            newProcess.StartInfo.CreateNoWindow = true;
            newProcess.EnableRaisingEvents = false;
            newProcess.Start();
            // Output is redirected, so it is drained to the end; an undrained pipe could block the
            // child process before it exits.
            newProcess.StandardOutput.ReadToEnd();
            #region wait for the above process to exit
            // Polls HasExited until the process has ended, so str.out is read only after the
            // program has finished writing it.
            while (true)
            {
                if (newProcess.HasExited)
                {
                    break;
                }
            }
            #endregion
            string outFile = Common.executivePath.ToString() + "\\str.out";
            double[] zDisplacements = new double[seperatedOverlayZCoordinate.Length - 1];
            try
            {
                fstr = new FileStream(outFile, FileMode.Open, FileAccess.Read);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Missing File: " + @outFile);
                return epsilonOfLayer;
            }
            StreamReader strReader = new StreamReader(fstr);
            string s = "";
            // Each point takes three lines of str.out, and the third line holds the value; the
            // loop reads as many groups as there are points.
            for (int i = 0; i <= seperatedOverlayZCoordinate.Length - 2; i++)
            {
                //	line 51,53   y=0
                //line 52       z=-10.125  jump 6
                strReader.ReadLine();
                strReader.ReadLine();
                s = strReader.ReadLine().ToString(); //jump 34    //session = 10
                // Characters 64 to 74 of the third line are parsed as the point's displacement; a
                // shorter line throws ArgumentOutOfRangeException.
                string sTemp = s.Substring(34 + 30, 11);
                zDisplacements[i] = Convert.ToDouble(sTemp);
            }
            strReader.Close();
            fstr.Close();

            //  change to micro strain
            for (int i = 0; i < seperatedOverlayZCoordinate.Length - 2; i++)
            {
                // Sub-layer i + 1 gets the displacement at its top minus that at its bottom,
                // divided by 1000. For example, 12.0 and 11.5 give 0.0005. Values below 1e-8,
                // including negative ones, are raised to 1e-8.
                epsilonOfLayer[i + 1] = (zDisplacements[i] - zDisplacements[i + 1]) / 1000;
                if (epsilonOfLayer[i + 1] < 1e-8)
                    epsilonOfLayer[i + 1] = 1e-8;
            }

            return epsilonOfLayer;
        }

        #endregion
        }
}
