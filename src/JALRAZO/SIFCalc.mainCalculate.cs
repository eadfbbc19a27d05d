using System;
using System.Windows.Forms;

namespace JALRAZO
{
    public partial class SIFCalc
    {
        #region Main Calculation
        /// <summary>
        /// Month-by-month prediction of reflective cracking and AC overlay rutting from what
        /// readGeneralInput and openThermalFile have loaded. GeneralInput.tmp is not read again, so
        /// a thickness set in GI_layerThickness before the call is used as it is.
        /// </summary>
        public static void mainCalculate()
        {
            if (Common.ifUserTerminate) return;

            designMonths = Common.designYear * 12;
            // Common months are 0-based, so the traffic opening month is trafficOpenMonth + 1.
            firstCalcDate = new DateTime(Common.trafficOpenYear, Common.trafficOpenMonth + 1, 1);
            // Fresh monthly arrays each call: an earlier run may have left monthRC pointing at a
            // shorter array (the averaged prediction or a trial copy).
            monthRC = new double[1205];
            monthCrackLength = new double[1205];

            int nOL = totalACoverlays;
            int existingNo = nOL + 1;
            int baseStart = nOL + totalExistinglayers;

            // It cannot go on without a thermal table of at least a year, without an existing layer
            // to reflect from, with other than 1 to 3 overlays (seperateOverlays gives no
            // sub-layers for more), or with missing overlay properties.
            if (nOL < 1 || nOL > 3 || totalExistinglayers < 1 || depthPointsTemperature == null || totalLines < 366 * 24)
            {
                stopCalculationDueToError();
                return;
            }
            for (int i = 1; i <= nOL; i++)
            {
                if (dynamicModulusParameters[i] == null || GI_FracturePropertyA[i] == null || GI_RuttingPropertyMu[i] == null)
                {
                    stopCalculationDueToError();
                    return;
                }
            }

            double[] h = new double[nOL + 1];
            double[] h_mm = new double[nOL + 1];
            double totalH = 0;
            for (int i = 1; i <= nOL; i++)
            {
                h[i] = GI_layerThickness[i];
                h_mm[i] = h[i] * 25.4;
                totalH += h[i];
            }
            bool ifExistingAC = GI_layerMaterialType[existingNo] == "Existing AC";
            bool ifFirstBaseLayerCTB = totalBaselayers > 0 && GI_layerMaterialType[baseStart + 1] != "Granular Base";
            // The load transfer used is the mean plus LTEIndex standard deviations, in percent in
            // GeneralInput.tmp. An Existing AC without LTE input ("Default (Poor)") takes 55 %, the
            // value the existing AC dialog gives the poorest (high) crack severity.
            double LTE = 0.55;
            if (!ifExistingAC || GI_ExistingAC_ifLTE[existingNo] == 1)
                LTE = (GI_LTE_Mean[existingNo] + LTEIndex * GI_LTE_StandDev[existingNo]) / 100;
            // Crack (joint) spacing is entered in ft; the thermal SIF regressions take mm.
            double crackSpacing_mm = GI_CrackingSpace[existingNo] * 304.8;

            #region Sub-layers and monthly properties
            double[] hs = seperateOverlays(nOL, h);
            seperatedLayers = hs.Length - 1;
            separatedLayer_realOverlayNo = new int[seperatedLayers + 1];
            for (int j = 1; j <= seperatedLayers; j++)
            {
                seperatedOverlayThick_inch[j] = hs[j];
                separatedLayer_realOverlayNo[j] = seperateLayerBelongToRealOverlay(j);
            }
            separatedLayerOrderInRealOverlay = seperatedLayerOrderInEachOverlay(separatedLayer_realOverlayNo);
            double[] seperatedDepth_mm = seperatedOverlayLayerDepth(hs);

            for (int m = 1; m <= 12; m++)
            {
                seperatedOverlayModuluses[m] = new double[seperatedLayers + 1];
                separatedOverlay_A[m] = new double[seperatedLayers + 1];
                separatedOverlay_n[m] = new double[seperatedLayers + 1];
                separatedOverlay_alpha[m] = new double[seperatedLayers + 1];
                separatedOverlay_mu[m] = new double[seperatedLayers + 1];
                separatedOverlay_alpha_forOutput[m] = new double[seperatedLayers + 1];
                separatedOverlay_mu_forOutput[m] = new double[seperatedLayers + 1];
                overlayModuluses[m] = new double[nOL + 1];
                monthlyModulusBaseLayer[m] = new double[totalBaselayers + 1];
            }

            for (int j = 1; j <= seperatedLayers; j++)
            {
                int ol = separatedLayer_realOverlayNo[j];
                double[] T = getLayerMonthlyAverageTemperature(seperatedDepth_mm[j]);
                // ifExistingAC names the structure (AC over AC or over PCC), as in the SIF wrappers.
                double f = getFrequency(GI_Traffic_speed, seperatedDepth_mm[j], ifExistingAC);
                bool ifPG64 = GI_SuperpaveBinderGradingTypeString[ol].StartsWith("64");
                for (int m = 1; m <= 12; m++)
                {
                    seperatedOverlayModuluses[m][j] = calcE(T[m], f, dynamicModulusParameters[ol]);
                    separatedOverlay_A[m][j] = getFracturePropertyOfAC(T[m], GI_FracturePropertyTemperatureNo[ol], GI_FracturePropertyTemperatures[ol], GI_FracturePropertyA[ol], "A");
                    separatedOverlay_n[m][j] = getFracturePropertyOfAC(T[m], GI_FracturePropertyTemperatureNo[ol], GI_FracturePropertyTemperatures[ol], GI_FracturePropertyn[ol], "n");
                    separatedOverlay_alpha[m][j] = getRuttingPropertyOfAC(T[m], GI_RuttingPropertyTemperatureNo[ol], GI_RuttingPropertyTemperatures[ol], GI_RuttingPropertyAlpha[ol], "alpha", ifPG64);
                    separatedOverlay_mu[m][j] = getRuttingPropertyOfAC(T[m], GI_RuttingPropertyTemperatureNo[ol], GI_RuttingPropertyTemperatures[ol], GI_RuttingPropertyMu[ol], "Mu", ifPG64);
                    separatedOverlay_alpha_forOutput[m][j] = getRuttingPropertyOfAC_forOutput(T[m], GI_RuttingPropertyTemperatureNo[ol], GI_RuttingPropertyTemperatures[ol], GI_RuttingPropertyAlpha[ol], "alpha", ifPG64);
                    separatedOverlay_mu_forOutput[m][j] = getRuttingPropertyOfAC_forOutput(T[m], GI_RuttingPropertyTemperatureNo[ol], GI_RuttingPropertyTemperatures[ol], GI_RuttingPropertyMu[ol], "Mu", ifPG64);
                }
            }

            // Real overlay moduli at mid-depth (MPa) for the SIFs, and the 130 F / 10 Hz moduli
            // that are the reference for the equivalent overlay.
            overlay130F10HzModuluses = new double[nOL + 1];
            double depthAbove = 0;
            for (int i = 1; i <= nOL; i++)
            {
                double depth_mm = (depthAbove + h[i] / 2) * 25.4;
                double[] T = getLayerMonthlyAverageTemperature(depth_mm);
                double f = getFrequency(GI_Traffic_speed, depth_mm, ifExistingAC);
                for (int m = 1; m <= 12; m++)
                    overlayModuluses[m][i] = calcE(T[m], f, dynamicModulusParameters[i]);
                overlay130F10HzModuluses[i] = calcE(130, 10, dynamicModulusParameters[i]);
                depthAbove += h[i];
            }

            // Existing layers (ksi): Existing AC from its FWD moduli at the layer's monthly
            // temperature, JPCP and CRCP one modulus. monthlyModulusExistingAC is the first one's.
            double[][] existingModulus_ksi = new double[totalExistinglayers + 1][];
            for (int e = 1; e <= totalExistinglayers; e++)
            {
                int layerNo = nOL + e;
                existingModulus_ksi[e] = new double[13];
                double[] T = new double[13];
                if (GI_layerMaterialType[layerNo] == "Existing AC")
                    T = getLayerMonthlyAverageTemperature((depthAbove + GI_layerThickness[layerNo] / 2) * 25.4);
                for (int m = 1; m <= 12; m++)
                {
                    if (GI_layerMaterialType[layerNo] == "Existing AC")
                        existingModulus_ksi[e][m] = getModulusOfExistingAC(T[m], GI_ExistingACTemperatureModulusNo[layerNo], GI_ExistingAcTemperatureValues[layerNo], GI_ExsitingACTemperaturedModulus[layerNo]);
                    else
                        existingModulus_ksi[e][m] = GI_Modulus[layerNo];
                }
                depthAbove += GI_layerThickness[layerNo];
            }
            for (int m = 1; m <= 12; m++)
            {
                monthlyModulusExistingAC[m] = existingModulus_ksi[1][m];
                for (int b = 1; b <= totalBaselayers; b++)
                    monthlyModulusBaseLayer[m][b] = 6.89 * getUnboundModulus_ksi(baseStart + b, m);
            }
            #endregion

            #region Traffic
            // The 20-year ESALs (millions, one direction) are spread over 240 months in
            // proportion to an ADT that grows geometrically from ADT_Begin to ADT_End in 20
            // years; the same growth goes on after year 20.
            double growth = Math.Pow(GI_Traffic_ADT_End / GI_Traffic_ADT_Begin, 1.0 / 240);
            double sumADT = 0;
            for (int m = 1; m <= 240; m++)
                sumADT += Math.Pow(growth, m - 0.5);
            long cumulativeEASLs = 0;
            for (int m = 1; m <= 1204; m++)
            {
                monthlyEASLs[m] = Convert.ToInt64(GI_Traffic_20YearsEASLs * 1e6 * Math.Pow(growth, m - 0.5) / sumADT);
                cumulativeEASLs += monthlyEASLs[m];
                if (m <= designMonths)
                    monthlyEASLs_out[m] = cumulativeEASLs;
            }
            #endregion

            #region Rutting
            // Sub-layer compressions (in) under one 18-kip ESAL for each calendar month: the
            // sub-layers, existing layers, base layers and the subgrade as the last layer.
            int totalStrLayers = seperatedLayers + totalExistinglayers + totalBaselayers + 1;
            double[] zCoordinate = seperatedOverlayLayerZCoordinate(hs);
            double[][] compression = new double[13][];
            for (int m = 1; m <= 12; m++)
            {
                double[] E_ksi = new double[totalStrLayers + 1];
                double[] t_inch = new double[totalStrLayers + 1];
                double[] nu = new double[totalStrLayers + 1];
                for (int j = 1; j <= seperatedLayers; j++)
                {
                    E_ksi[j] = seperatedOverlayModuluses[m][j] / 6.89;
                    t_inch[j] = hs[j];
                    nu[j] = GI_layerPoissonRatio[separatedLayer_realOverlayNo[j]];
                }
                for (int i = nOL + 1; i <= totallayers; i++)
                {
                    int k = seperatedLayers + i - nOL;
                    t_inch[k] = GI_layerThickness[i];
                    nu[k] = GI_layerPoissonRatio[i];
                    if (i <= baseStart)
                        E_ksi[k] = existingModulus_ksi[i - nOL][m];
                    else
                        E_ksi[k] = getUnboundModulus_ksi(i, m);
                }
                compression[m] = deltaDef_Str_Newest_nonEquivalent(totalStrLayers, E_ksi, t_inch, nu, nOL, zCoordinate, separatedLayer_realOverlayNo);

                Application.DoEvents();
                if (Common.ifUserTerminate) return;
            }

            // Permanent deformation of each sub-layer from its elastic compression with the
            // month's alpha and mu: rut = k1 * mu / (1 - alpha) * compression * N^(k2 * (1 - alpha)),
            // added month by month with N the cumulative ESALs. k1 scales the rut depth and k2 the
            // exponent of N; both 1 give the plain alpha-mu law.
            double k1 = Convert.ToDouble(Common.Model_Rutting_k1);
            double k2 = Convert.ToDouble(Common.Model_Rutting_k2);
            double[] seperatedRutting = new double[seperatedLayers + 1];
            ruttingCalcMonths = designMonths;
            for (int m = 1; m <= ruttingCalcMonths; m++)
            {
                int calendarMonth = firstCalcDate.AddMonths(m - 1).Month;
                for (int j = 1; j <= seperatedLayers; j++)
                {
                    double alpha = separatedOverlay_alpha[calendarMonth][j];
                    seperatedRutting[j] += k1 * separatedOverlay_mu[calendarMonth][j] / (1 - alpha) * compression[calendarMonth][j]
                        * (Math.Pow(monthlyEASLs_out[m], k2 * (1 - alpha)) - Math.Pow(monthlyEASLs_out[m - 1], k2 * (1 - alpha)));
                }
                RuttingDepth[m] = combineRuttingFromSeperatedLayerToRealOverlay(seperatedRutting);
                totalRuttingDepth[m] = 0;
                for (int i = 1; i <= nOL; i++)
                    totalRuttingDepth[m] += RuttingDepth[m][i];
            }
            #endregion

            #region Crack growth
            // The layers below the overlays for the SIFs (mm, MPa): the first existing layer, the
            // base (the equivalent base, or a CTB with the equivalent of what lies below it).
            double H2 = GI_layerThickness[existingNo] * 25.4;
            double[] hBase_mm = new double[totalBaselayers + 1];
            for (int b = 1; b <= totalBaselayers; b++)
                hBase_mm[b] = GI_layerThickness[baseStart + b] * 25.4;
            // The alpha ratio of the crack tip layer to the existing layer. The CTB thermal
            // variants need a CTB contraction coefficient, which GeneralInput.tmp does not carry.
            double alphaExisting = GI_ThermalContractionCoefficient[existingNo];

            double a1 = Convert.ToDouble(Common.Model_Crackpropagation_a1);
            double a2 = Convert.ToDouble(Common.Model_Crackpropagation_a2);
            double a3 = Convert.ToDouble(Common.Model_Crackpropagation_a3);

            // The reflected crack starts 0.1 in into the bottom overlay, the same 0.1 in that a
            // crack gets when it crosses an interface (getPracticalDeltaC_Newest).
            double c = 0.1;
            // The crack is through when its tip is within 0.1 in of the surface ("0.1 inches
            // smaller than that layer", getPracticalDeltaC_Newest): the shearing SIF of the
            // regressions falls to zero at the surface, so the tip would only creep towards it.
            double throughCrackLength = totalH - 0.1;
            int tip = 0;
            // The thermal table is replayed in whole years, so calendar days keep their weather.
            int cycleDays = 365 * (totalLines / (365 * 24));
            DateTime day = firstCalcDate;
            // The monthly arrays hold 1205 entries, so the crossing month is at most 1204 (about
            // 100 years); a crack still short of the surface then is cut there.
            calcMonths = 1203;
            for (int month = 1; month <= 1204; month++)
            {
                int calendarMonth = day.Month;
                double E2 = existingModulus_ksi[1][calendarMonth] * 6.89;
                double H3, E3, H4 = 0, E4 = 0;
                if (ifFirstBaseLayerCTB)
                {
                    double[] hBelow = new double[totalBaselayers];
                    double[] EBelow = new double[totalBaselayers];
                    for (int b = 2; b <= totalBaselayers; b++)
                    {
                        hBelow[b - 1] = hBase_mm[b];
                        EBelow[b - 1] = monthlyModulusBaseLayer[calendarMonth][b];
                    }
                    baselayerEquivalent(totalBaselayers - 1, hBelow, EBelow);
                    H3 = hBase_mm[1];
                    E3 = monthlyModulusBaseLayer[calendarMonth][1];
                    H4 = base_totalhe;
                    E4 = base_Ee;
                }
                else
                {
                    baselayerEquivalent(totalBaselayers, hBase_mm, monthlyModulusBaseLayer[calendarMonth]);
                    H3 = base_totalhe;
                    E3 = base_Ee;
                }
                double dayEASLs = monthlyEASLs[month] / (double)DateTime.DaysInMonth(day.Year, day.Month);

                DateTime monthEnd = firstCalcDate.AddMonths(month);
                for (; day < monthEnd && c < throughCrackLength; day = day.AddDays(1))
                {
                    int newTip = getCrackTipLayerNo_New(c, nOL, h);
                    if (newTip != tip)
                    {
                        // Viscoelastic properties of the layer the crack tip has entered.
                        tip = newTip;
                        double[] dmp = dynamicModulusParameters[tip];
                        pronyCoefficientCalc_withEstar(CalcEprime(dmp), dmp);
                        // The long-time modulus, as pronyCoefficientCalc_withEstar takes it.
                        EooValue = Math.Pow(10, dmp[0] + dmp[1] / (1 + Math.Exp(dmp[2] + dmp[3] * 32)));
                        shiftFactorA1 = dmp[4];
                        shiftFactorA2 = dmp[5];
                        shiftFactorA3 = dmp[6];
                        thermalCoefficient = GI_ThermalContractionCoefficient[tip];
                    }

                    // The equivalent overlay in the crack tip layer's modulus (130 F / 10 Hz
                    // references), then taken at that layer's modulus of the month.
                    overlayEquivalent_New(c * 25.4, nOL, h_mm, overlay130F10HzModuluses);
                    double E1 = overlayModuluses[calendarMonth][tip];

                    // Hourly temperatures at the crack tip for the day before and the day.
                    int dayNo = (day - firstCalcDate).Days;
                    double tipDepth_mm = (totalH - c) * 25.4;
                    double[] Tbefore = temperatureInterpolation(tipDepth_mm, ((dayNo + cycleDays - 1) % cycleDays) * 24, 24);
                    double[] Tday = temperatureInterpolation(tipDepth_mm, (dayNo % cycleDays) * 24, 24);
                    double Tmean = 0;
                    for (int k = 0; k < 24; k++)
                    {
                        crackTipTemperature[k] = Tbefore[k];
                        crackTipTemperature[k + 24] = Tday[k];
                        Tmean += Tday[k] / 24;
                    }
                    double farFieldStress = getDailyThermalStress();

                    // Traffic bending and shearing SIFs per ESAL on the equivalent single overlay for
                    // any number of overlays. The two-overlay regressions are not used: near the crack
                    // start their bending differs from the single-overlay one, so two overlays of one
                    // mix would not behave as one overlay of the same thickness.
                    double Kb = oneACoverlayBending(ifExistingAC, ifFirstBaseLayerCTB, totalOverlay_he, E1, H2, E2, H3, E3, H4, E4, ce);
                    double Ks = oneACoverlayShearing(ifExistingAC, ifFirstBaseLayerCTB, totalOverlay_he, E1, H2, E2, H3, E3, H4, E4, ce, LTE);
                    double Kt = getThermalSIFvalueConsiderAlpha(totalOverlay_he, H2, E2, ce, crackSpacing_mm, farFieldStress, ifExistingAC, thermalCoefficient / alphaExisting);

                    // Paris' law, dc = A K^n per cycle (mm, MPa mm^0.5): the day's ESALs for
                    // bending (weight a1) and shearing (a2), one thermal cycle a day (a3).
                    double A = getFracturePropertyOfAC(Tmean, GI_FracturePropertyTemperatureNo[tip], GI_FracturePropertyTemperatures[tip], GI_FracturePropertyA[tip], "A");
                    double n = getFracturePropertyOfAC(Tmean, GI_FracturePropertyTemperatureNo[tip], GI_FracturePropertyTemperatures[tip], GI_FracturePropertyn[tip], "n");
                    double deltaC_mm = A * (a1 * Math.Pow(Kb, n) + a2 * Math.Pow(Ks, n)) * dayEASLs + a3 * A * Math.Pow(Kt, n);
                    if (double.IsNaN(deltaC_mm) || double.IsInfinity(deltaC_mm))
                    {
                        stopCalculationDueToError();
                        return;
                    }
                    c += getPracticalDeltaC_Newest(c, deltaC_mm / 25.4, nOL, h);
                }

                if (c >= throughCrackLength)
                {
                    calcMonths = month - 1;
                    monthCrackLength[month] = totalH;
                    break;
                }
                monthCrackLength[month] = c;

                Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarCalc, month * 100 / designMonths);
                Application.DoEvents();
                if (Common.ifUserTerminate) return;
            }
            #endregion

            // Reflective cracking rate by the law generateNewMonthRCR uses (50 % at the
            // crossing month), here through calcMonths + 1, which may lie past the design life.
            double modelBeta = Convert.ToDouble(Common.Model_Beta);
            for (int i = 1; i <= calcMonths + 1; i++)
                monthRC[i] = 100 / Math.Exp(Math.Pow((calcMonths + 1.0) / i, modelBeta) * 0.693147);

            Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarCalc, 100);
        }

        /// <summary>
        /// Largest tensile thermal stress (MPa) in the second day of crackTipTemperature (48 hourly
        /// temperatures in F), from the Prony series of the crack tip layer with the time-
        /// temperature shift, the layer stress free at the first hour. Cooling gives tension.
        /// </summary>
        private static double getDailyThermalStress()
        {
            double[] modeStress = new double[pronyModeNo];
            double longTimeStress = 0;
            double maxStress = 0;
            for (int k = 1; k < 48; k++)
            {
                double deltaStrain = -thermalCoefficient * (crackTipTemperature[k] - crackTipTemperature[k - 1]);
                // Reduced time of the hour (s) at the hour's mean temperature.
                double deltaXi = 3600 / aFactor((crackTipTemperature[k] + crackTipTemperature[k - 1]) / 2, shiftFactorA1, shiftFactorA2, shiftFactorA3);
                longTimeStress += EooValue * deltaStrain;
                double stress = longTimeStress;
                for (int i = 0; i < pronyModeNo; i++)
                {
                    double decay = Math.Exp(-deltaXi / pronyCoefficientP[i]);
                    modeStress[i] = modeStress[i] * decay + pronyCoefficientE[i] * pronyCoefficientP[i] * deltaStrain / deltaXi * (1 - decay);
                    stress += modeStress[i];
                }
                if (k >= 24 && stress > maxStress)
                    maxStress = stress;
            }
            return maxStress;
        }

        /// <summary>
        /// Modulus (ksi) of a base layer or the subgrade in a calendar month: the monthly values
        /// unless the level is "level2"; a stabilized base has its one modulus.
        /// </summary>
        private static double getUnboundModulus_ksi(int layerNo, int month)
        {
            if (GI_UnboundMaterial_level[layerNo] != "level2" && (layerNo == totallayers || GI_layerMaterialType[layerNo] == "Granular Base"))
                return GI_UnboundMaterial_MonthlyModulus[layerNo][month];
            return GI_Modulus[layerNo];
        }

        /// <summary>
        /// Marks the run as ended by an error. The user-stop flag is set too, so that FormMain
        /// skips the later stages and reports "Terminated Due to Error".
        /// </summary>
        private static void stopCalculationDueToError()
        {
            Common.ifTerminatedDueToError = true;
            Common.ifUserTerminate = true;
        }
        #endregion
    }
}
