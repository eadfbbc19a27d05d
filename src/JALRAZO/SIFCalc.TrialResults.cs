/*
 * Copies the shared static working results of one calculation run into per-trial jagged arrays
 * indexed by trial number, so later runs can overwrite the working arrays without losing earlier
 * trials. Each save allocates fresh arrays and copies values one by one, using 1-based indexing
 * with slot 0 left unused. saveToResultArray calls saveMonthRCArray for the monthly crack-length
 * and RC series, then adds rutting depths and separated-layer properties. saveToResultArray2
 * copies only the monthly and rutting data. Each method must run after the working arrays and
 * their counts are filled, and saving the same trial again replaces its earlier arrays.
 */
using System;
using System.Windows.Forms;

namespace JALRAZO
{
    public partial class SIFCalc
    {
        /// <summary>
        /// Copies the same monthly and rutting data as saveToResultArray but no separated-layer
        /// data; its monthly part repeats saveMonthRCArray inline.
        /// </summary>
        public static void saveToResultArray2(Int32 trialNo)
        {
            calcMonthsArray[trialNo] = calcMonths;  //calcMonths is the cumulative month number
            // Sized count+2 so indices 1 through calcMonths+1 fit; with calcMonths = 240 each
            // array has 242 slots and 241 values are copied, so the working arrays must reach
            // index calcMonths+1.
            monthCrackLengthArray[trialNo] = new double[calcMonthsArray[trialNo] + 2];
            monthRCArray[trialNo] = new double[calcMonthsArray[trialNo] + 2];
            for (Int32 i = 1; i <= calcMonthsArray[trialNo] + 1; i++)
            {
                monthCrackLengthArray[trialNo][i] = monthCrackLength[i];
                monthRCArray[trialNo][i] = monthRC[i];
            }

            trialRuttingCalcMonths[trialNo] = ruttingCalcMonths;  //ruttingCalcMonths is the cumulative month number
            // Rutting arrays are sized count+1 and copy indices 1 through ruttingCalcMonths, one
            // value fewer than the monthly series.
            trialTotalRuttingDepth[trialNo] = new double[ruttingCalcMonths + 1];
            trialRuttingDepth[trialNo] = new double[ruttingCalcMonths + 1][];
            for (Int32 i = 1; i <= trialRuttingCalcMonths[trialNo]; i++)
            {
                trialTotalRuttingDepth[trialNo][i] = totalRuttingDepth[i];
                // Each month gets its own row of totalACoverlays+1 slots; when totalACoverlays is
                // zero the row holds only the unused slot 0 and nothing is copied.
                trialRuttingDepth[trialNo][i] = new double[totalACoverlays + 1];
                for (Int32 j = 1; j <= totalACoverlays; j++)
                {
                    trialRuttingDepth[trialNo][i][j] = RuttingDepth[i][j];
                }
            }
        }

        /// <summary>
        /// New arrays are allocated on each call, so the saved trial shares no storage with
        /// monthCrackLength or monthRC.
        /// </summary>
        public static void saveMonthRCArray(Int32 trialNo)
        {
            calcMonthsArray[trialNo] = calcMonths;  //calcMonths is the cumulative month number

            monthCrackLengthArray[trialNo] = new double[calcMonthsArray[trialNo] + 2];
            monthRCArray[trialNo] = new double[calcMonthsArray[trialNo] + 2];
            for (Int32 i = 1; i <= calcMonthsArray[trialNo] + 1; i++)
            {
                monthCrackLengthArray[trialNo][i] = monthCrackLength[i];
                monthRCArray[trialNo][i] = monthRC[i];
            }
        }

        public static void saveToResultArray(Int32 trialNo)
        {
            // Runs first because it also records calcMonthsArray for this trial.
            saveMonthRCArray(trialNo);

            trialRuttingCalcMonths[trialNo] = ruttingCalcMonths;  //ruttingCalcMonths is the cumulative month number
            trialTotalRuttingDepth[trialNo] = new double[ruttingCalcMonths + 1];
            trialRuttingDepth[trialNo] = new double[ruttingCalcMonths + 1][];
            for (Int32 i = 1; i <= trialRuttingCalcMonths[trialNo]; i++)
            {
                trialTotalRuttingDepth[trialNo][i] = totalRuttingDepth[i];
                trialRuttingDepth[trialNo][i] = new double[totalACoverlays + 1];
                for (Int32 j = 1; j <= totalACoverlays; j++)
                {
                    trialRuttingDepth[trialNo][i][j] = RuttingDepth[i][j];
                }
            }

            // The layer count is stored before allocation so every per-layer array for this trial
            // gets the same length.
            seperatedLayersTrial[trialNo] = seperatedLayers;
            separatedLayer_realOverlayNoTrial[trialNo] = new int[seperatedLayersTrial[trialNo] + 1];
            separatedLayerOrderInRealOverlayTrial[trialNo] = new int[seperatedLayersTrial[trialNo] + 1];
            seperatedOverlayThick_inchTrial[trialNo] = new double[seperatedLayersTrial[trialNo] + 1];
            for (Int32 i = 1; i <= seperatedLayersTrial[trialNo]; i++)
            {
                separatedLayer_realOverlayNoTrial[trialNo][i] = separatedLayer_realOverlayNo[i];
                separatedLayerOrderInRealOverlayTrial[trialNo][i] = separatedLayerOrderInRealOverlay[i];
                seperatedOverlayThick_inchTrial[trialNo][i] = seperatedOverlayThick_inch[i];
            }

            // Thirteen slots hold rows 1 through 12, each a per-layer array of seperatedLayers+1
            // entries, so the working arrays need rows 1 to 12 with at least that many layers
            // each.
            seperatedOverlayModulusesTrial[trialNo] = new double[13][];
            separatedOverlay_ATrial[trialNo] = new double[13][];
            separatedOverlay_nTrial[trialNo] = new double[13][];
            separatedOverlay_alphaTrial[trialNo] = new double[13][];
            separatedOverlay_muTrial[trialNo] = new double[13][];
            // The _forOutput arrays are saved alongside alpha and mu, so both sets of values are
            // kept per trial.
            separatedOverlay_alphaTrial_forOutput[trialNo] = new double[13][];
            separatedOverlay_muTrial_forOutput[trialNo] = new double[13][];
            for (Int32 i = 1; i <= 12; i++)
            {
                seperatedOverlayModulusesTrial[trialNo][i] = new double[seperatedLayersTrial[trialNo] + 1];
                separatedOverlay_ATrial[trialNo][i] = new double[seperatedLayersTrial[trialNo] + 1];
                separatedOverlay_nTrial[trialNo][i] = new double[seperatedLayersTrial[trialNo] + 1];
                separatedOverlay_alphaTrial[trialNo][i] = new double[seperatedLayersTrial[trialNo] + 1];
                separatedOverlay_muTrial[trialNo][i] = new double[seperatedLayersTrial[trialNo] + 1];
                separatedOverlay_alphaTrial_forOutput[trialNo][i] = new double[seperatedLayersTrial[trialNo] + 1];
                separatedOverlay_muTrial_forOutput[trialNo][i] = new double[seperatedLayersTrial[trialNo] + 1];
                for (Int32 j = 1; j <= seperatedLayersTrial[trialNo]; j++)
                {
                    seperatedOverlayModulusesTrial[trialNo][i][j] = seperatedOverlayModuluses[i][j];
                    separatedOverlay_ATrial[trialNo][i][j] = separatedOverlay_A[i][j];
                    separatedOverlay_nTrial[trialNo][i][j] = separatedOverlay_n[i][j];
                    separatedOverlay_alphaTrial[trialNo][i][j] = separatedOverlay_alpha[i][j];
                    separatedOverlay_muTrial[trialNo][i][j] = separatedOverlay_mu[i][j];
                    separatedOverlay_alphaTrial_forOutput[trialNo][i][j] = separatedOverlay_alpha_forOutput[i][j];
                    separatedOverlay_muTrial_forOutput[trialNo][i][j] = separatedOverlay_mu_forOutput[i][j];
                }
            }
        }
    }
}
