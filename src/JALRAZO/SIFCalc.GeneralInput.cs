/*
 * Builds a layer-by-layer description of the pavement from the shared values in Common and writes
 * it, with traffic values, as labelled comma-separated text to GeneralInput.tmp. The rest is
 * static formulas that turn speed, depth, thicknesses, moduli, crack length and stress into a
 * frequency or a KI value; they share no state with the writer. saveToGeneralInput works in two
 * passes over one slot order: AC overlays, existing layers, base layers, then a single subgrade.
 * The first pass fills parallel local arrays, and the second resets the slot counter and writes
 * each slot. Besides Common, the only shared state it touches is debugWitczakModulus_Mpa.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Collections.Specialized;
using JALRAZO;

namespace JALRAZO
{
    public partial class SIFCalc
    {
        /// <summary>
        /// Writes the general input information for design into "GeneralInput.tmp"
        /// </summary>
        public static void saveToGeneralInput()
        {
            //Step 1: Structure information from the UI for Structural analysis, i.e., Stress calculation for existing pavement
            int StructureInfoNo = Common.StructureMaterial2_totalACoverlayers + Common.StructureMaterial2_totalExistinglayers + Common.StructureMaterial2_totalSubbaselayers + 1;
            //(intial) Structure information in a series of arrays
            double[][] C_matrixValue = new double[4][];
            // These per-slot arrays, like C_matrixValue, have four entries and are filled only for
            // overlay slots; slot numbering starts at 1, so entry 0 is never filled.
            string[] SuperpaveBinderGradingType = new string[4];
            int[] Fracture_Temperature_no = new int[4];
            string[][] Fracture_TemperatureValues = new string[4][];
            string[][] GI_FractureProperty_AValues = new string[4][];
            string[][] Fracture_property_nValues = new string[4][];
            int[] Rutting_Temperatures = new int[4];
            string[][] Rutting_TemperatureValues = new string[4][];
            string[][] Rutting_AValues = new string[4][];
            string[][] Rutting_nValues = new string[4][];

            //I. AC cover layers parameters
            double temp_thickness_ACcover = 4;
            // The per-layer arrays below hold ten slots indexed by temp_count, which is
            // incremented before each use, so slot 0 stays empty and the layers occupy slots 1
            // onward in structure order.
            string[] layerMatrial = new string[10];
            double[] layerThickness = new double[10];
            string[] totalUnitWeight = new string[10];
            string[] thermalConductivity = new string[10];
            string[] heatCapacity = new string[10];
            string[] PoissonRatio = new string[10];
            string[] existingAC_crackspacing = new string[10];
            string[] existingAC_LTE = new string[10];
            string[] existingAC_LTE_STD = new string[10];
            int[] existingAC_ifLTE = new int[10];

            // These jagged entries are created per slot once that layer's temperature count is
            // known; slots of other layer kinds stay null.
            string[][] existingAC_TemperatureValues = new string[10][];
            string[][] existingAC_ResilientModulus = new string[10][];
            int[] existingAC_Temperatures = new int[10];

            // Holds the unbound-material level label, set only for granular base and subgrade
            // slots and checked again when writing.
            string[] level = new string[10];

            string[][] GranularBase_MonthlyModulus = new string[10][];

            string[] layerModulusValue = new string[10];

            int[] materialLayerType = new int[10]; //1, AC; 2, Existing AC; 3, JPCP ; 4, CRCP; 5, Stabilized Base & Subgrade; 6, Granular Base & Unbound Subgrade
            string[] materialTypeString = new string[10];
            // materialIndexNo is a 1-based material number, so every Common table lookup below
            // subtracts 1 from it.
            int[] materialIndexNo = new int[10];
            // temp_count is the running slot number shared by all four sections; the write pass
            // resets it and replays the same order, so both passes must visit layers identically.
            int temp_count = 0;
            // Sums every thickness placed above the subgrade; the subgrade thickness is derived
            // from it at the end.
            double depth_ahead = 0;

            int i, j, k;
            #region AC overlay layers
            // Each overlay takes the next slot. Its dynamic-modulus parameters, binder grade, and
            // fracture and rutting tables are gathered for the write pass.
            for (i = 0; i < Common.StructureMaterial2_totalACoverlayers; i++)
            {
                temp_count++;
                // When the design-status flag is set, the entered thickness is replaced by
                // temp_thickness_ACcover (4). Either value counts toward depth_ahead.
                if (!Common.StructureMaterial2_ACoverlayDesignStatus[i]) layerThickness[temp_count] = Common.StructureMaterial2_ACoverlayerThickness[i];
                else layerThickness[temp_count] = temp_thickness_ACcover;
                depth_ahead += layerThickness[temp_count];
                layerMatrial[temp_count] = Common.StructureMaterial2_stringACoverlayMaterialType[i].ToString();
                materialLayerType[temp_count] = 1;
                materialIndexNo[temp_count] = Common.StructureMaterial2_ACoverlayIndexNo[i];
                // Property values are kept as the strings stored in Common and written out
                // unchanged; nothing here parses or checks them.
                totalUnitWeight[temp_count] = Common.AsphaltModulus_sTotalUnitWeight[materialIndexNo[temp_count] - 1];
                thermalConductivity[temp_count] = Common.AsphaltModulus_sThermalContraction[materialIndexNo[temp_count] - 1];
                heatCapacity[temp_count] = Common.AsphaltModulus_sHeatCapacity[materialIndexNo[temp_count] - 1];
                PoissonRatio[temp_count] = Common.AsphaltModulus_sPoissonRatio[materialIndexNo[temp_count] - 1];

                // The level label picks the route to this slot's dynamic-modulus parameters. The
                // three comparisons are exact and case-sensitive, so any other label fills no
                // route and leaves C_matrixValue for this slot null.
                if (Common.AsphaltModulus_sRadioButtonLevelName[materialIndexNo[temp_count] - 1] == "Level 1")
                {
                    /////////////////////AC MATERIAL PROPERTIES//////////////////////////
                    //Calculate dynamic modulus C and D parameters
                    int nT = Common.AsphaltModulus_NoOfTemperatures[materialIndexNo[temp_count] - 1];
                    // Level 1 uses the measured grid of nT temperatures by nE frequencies stored
                    // for the material.
                    int nE = Common.AsphaltModulus_NoOfFrequencies[materialIndexNo[temp_count] - 1];
                    int size = nT * nE;
                    double[] e = new double[size];
                    double[] tempValues = new double[size];
                    double[] modulusValues = new double[size];//nT*nE

                    // count starts at -1 and is incremented first, so the flattened index runs 0
                    // to size-1 with temperature outer. For nT = 3 and nE = 4, the point j = 1, k
                    // = 2 lands at index 6.
                    int count = -1;
                    for (j = 0; j < nT; j++)
                    {
                        for (k = 0; k < nE; k++)
                        {
                            count++;
                            tempValues[count] = System.Convert.ToDouble(Common.AsphaltModulus_TemperatureValues[materialIndexNo[temp_count] - 1, j]);
                            // Each frequency f becomes log10(1/f), so 10 gives -1. Each measured
                            // modulus is multiplied by 6.89 and then taken as log10, so the fit
                            // receives only log values.
                            e[count] = Math.Log10(1.0 / System.Convert.ToDouble(Common.AsphaltModulus_FrequencyValues[materialIndexNo[temp_count] - 1, k]));
                            modulusValues[count] = Math.Log10(System.Convert.ToDouble(Common.AsphaltModulus_DynamicModulusValues[materialIndexNo[temp_count] - 1, j, k]) * 6.89);
                        }
                    }
                    // The fitted parameter array becomes this slot's entry. The write pass prints
                    // its first seven values, so the array must hold at least seven.
                    C_matrixValue[temp_count] = GeneralInputPrepare.calcDynamicModulusParameters(size, e, tempValues, modulusValues);

                    //for AC cover AC Witczak model calibration
                    debugWitczakModulus_Mpa = new double[30];
                }
                // Level 2 has no measured moduli. It generates one modulus per grid point from
                // gradation, air voids, VMA and the binder's A and VTS, then fits them the same
                // way as Level 1.
                if (Common.AsphaltModulus_sRadioButtonLevelName[materialIndexNo[temp_count] - 1] == "Level 2")
                {
                    /////////////////////AC MATERIAL PROPERTIES//////////////////////////
                    //Calculate dynamic modulus C and D parameters
                    double No200Pass = System.Convert.ToDouble(Common.AsphaltModulus_sNo200Pass[materialIndexNo[temp_count] - 1]);
                    double No4Retain = System.Convert.ToDouble(Common.AsphaltModulus_sNo4Retain[materialIndexNo[temp_count] - 1]);
                    double retain3_8 = System.Convert.ToDouble(Common.AsphaltModulus_s3_8Retain[materialIndexNo[temp_count] - 1]);
                    double retain3_4 = System.Convert.ToDouble(Common.AsphaltModulus_s3_4Retain[materialIndexNo[temp_count] - 1]);
                    double airVoids = System.Convert.ToDouble(Common.AsphaltModulus_sAirVoid[materialIndexNo[temp_count] - 1]);
                    double VMA = System.Convert.ToDouble(Common.AsphaltModulus_sVMA[materialIndexNo[temp_count] - 1]);
                    int pgHighTempIndex = Common.SuperpaveBinderGradingpgHighTempIndex[materialIndexNo[temp_count] - 1];
                    int pgLowTempIndex = Common.SuperpaveBinderGradingpgLowTempIndex[materialIndexNo[temp_count] - 1];
                    // A and VTS come from a table indexed by the layer's high and low PG
                    // temperature indices.
                    double RTFO_A = System.Convert.ToDouble(Common.SuperpaveBinderGrading_RTFO_A[pgHighTempIndex, pgLowTempIndex]);
                    double RTFO_VTS = System.Convert.ToDouble(Common.SuperpaveBinderGrading_RTFO_VTS[pgHighTempIndex, pgLowTempIndex]);
                    // A fixed grid of 5 temperatures by 6 frequencies gives 30 points. The same
                    // pointIndex also fills debugWitczakModulus_Mpa.
                    int nT = 5;
                    int nE = 6;
                    int size = nT * nE;
                    // The 30 entries are 5 temperatures, each repeated 6 times, in the same order
                    // as the frequency array. This matches the j-outer, k-inner loop, so
                    // pointIndex walks both arrays together.
                    double[] tempValues = { 14, 14, 14, 14, 14, 14, 40, 40, 40, 40, 40, 40, 70, 70, 70, 70, 70, 70, 100, 100, 100, 100, 100, 100, 130, 130, 130, 130, 130, 130 };
                    double[] frequency = { 25, 10, 5, 1, 0.5, 0.1, 25, 10, 5, 1, 0.5, 0.1, 25, 10, 5, 1, 0.5, 0.1, 25, 10, 5, 1, 0.5, 0.1, 25, 10, 5, 1, 0.5, 0.1 };
                    double[] e = new double[size];
                    double[] modulusValues = new double[size];

                    double[] adjustedA = new double[size];
                    double[] adjustedVTS = new double[size];
                    double[] temperatureRankine = new double[size];
                    double[] viscosity = new double[size];
                    double[] phaseAngle = new double[size];

                    double[] sigma = new double[size];
                    double[] binderModulusPsi = new double[size];
                    double[] modulusExponent = new double[size];
                    double dynamicModulus;

                    // VFA depends only on mix values, so it is computed once per layer and shared
                    // by all 30 points.
                    double VFA = 0;
                    VFA = 1.437 + 0.03313 * airVoids + (0.6926 * (1 - airVoids / VMA)) + 0.00891 * retain3_8 - 0.00007 * retain3_8 * retain3_8 - 0.0081 * retain3_4;

                    int pointIndex = -1;
                    for (j = 0; j < nT; j++)
                    {
                        for (k = 0; k < nE; k++)//6
                        {
                            pointIndex++;
                            // Here e is the frequency divided by 2π, so 25 gives about 3.979. It
                            // feeds the A, VTS, phase-angle and sigma terms, unlike Level 1, where
                            // e holds log values.
                            e[pointIndex] = frequency[pointIndex] / (2.0 * Math.PI);
                            adjustedA[pointIndex] = 0.9699 * Math.Pow(e[pointIndex], -0.0527) * RTFO_A;

                            adjustedVTS[pointIndex] = 0.9668 * Math.Pow(e[pointIndex], -0.0575) * RTFO_VTS;

                            temperatureRankine[pointIndex] = tempValues[pointIndex] + 459.67;
                            // The viscosity is a double log: log10 log10 eta = A + VTS *
                            // log10(T_R). adjustedA and adjustedVTS are the frequency-adjusted A
                            // and VTS, and T_R is the Rankine temperature.
                            viscosity[pointIndex] = Math.Pow(10, Math.Pow(10, adjustedA[pointIndex] + adjustedVTS[pointIndex] * Math.Log10(temperatureRankine[pointIndex])));
                            // Capping viscosity at 3e12 limits log10(viscosity) to about 12.48 in
                            // the phase-angle and sigma terms that follow.
                            if (viscosity[pointIndex] > 3e12) viscosity[pointIndex] = 3e12;

                            phaseAngle[pointIndex] = 90 + (-0.1785 * Math.Pow(Math.Log10(viscosity[pointIndex]), 2.3814)) * Math.Pow(e[pointIndex], 0.3507 + 0.0782 * adjustedVTS[pointIndex]);
                            // The phase angle is clamped to at most 90 degrees. The sine in the
                            // sigma term converts it to radians first.
                            if (phaseAngle[pointIndex] > 90) phaseAngle[pointIndex] = 90;

                            sigma[pointIndex] = 1.013e-5 * Math.Pow(Math.Log10(viscosity[pointIndex]), 12.0056) * Math.Pow(e[pointIndex], 0.7418) * Math.Pow(Math.Sin(phaseAngle[pointIndex] * Math.PI / 180.0), 0.6806);
                            // Sigma is capped at 1e9 before it is scaled into binderModulusPsi.
                            if (sigma[pointIndex] > 1e9) sigma[pointIndex] = 1e9;

                            binderModulusPsi[pointIndex] = sigma[pointIndex] * 145.0377 / 1000000;

                            modulusExponent[pointIndex] = 0.02 + 0.758 * Math.Pow(binderModulusPsi[pointIndex], -0.0009) * (6.8232 - 0.03274 * No200Pass + 0.00431 * No200Pass * No200Pass + 0.0104 * No4Retain - 0.00012 * No4Retain * No4Retain + 0.00678 * retain3_8 - 0.00016 * retain3_8 * retain3_8 - 0.0796 * airVoids - 1.1689 * (1 - airVoids / VMA));
                            // The modulus is 10 raised to the gradation exponent plus VFA divided
                            // by a logistic term in log10 of the binder modulus and of the phase
                            // angle.
                            dynamicModulus = Math.Pow(10, modulusExponent[pointIndex] + (VFA) / (1 + Math.Exp(-4.5868 - 0.8176 * Math.Log10(binderModulusPsi[pointIndex]) + 3.2738 * Math.Log10(phaseAngle[pointIndex]))));

                            // The stored value is log10 of the modulus times 0.689/100. The same
                            // scaled modulus, without the log, goes to debugWitczakModulus_Mpa.
                            modulusValues[pointIndex] = Math.Log10(dynamicModulus * 0.689 / 100);

                            // Overwriting frequency with log10(1/f) turns the array into the log
                            // form the fit expects, so 0.1 becomes 1. It must stay after every
                            // other use of frequency[pointIndex] in this iteration.
                            frequency[pointIndex] = Math.Log10((1.0 / frequency[pointIndex]));
                            //added for test
                            debugWitczakModulus_Mpa[pointIndex] = dynamicModulus * 0.689 / 100;
                        }
                    }
                    // The rewritten frequency array is passed where Level 1 passes e, so both
                    // levels hand the fit log10(1/f) values.
                    C_matrixValue[temp_count] = GeneralInputPrepare.calcDynamicModulusParameters(size, frequency, tempValues, modulusValues);
                }
                // Level 3 fits nothing. It reads seven stored parameters for the overlay's
                // material and binder grade from the default material file.
                if (Common.AsphaltModulus_sRadioButtonLevelName[materialIndexNo[temp_count] - 1] == "Level 3")
                {
                    XmlDocument docMat = new XmlDocument();
                    // The file is looked up under executivePath; if it is missing or malformed,
                    // Load throws and nothing is written.
                    docMat.Load(Common.executivePath + "\\Default\\material.xml");
                    XmlNodeList nodeMaterialList = docMat.SelectNodes("/material/materialDefault[layer='surface']");
                    StringCollection materialTypeCollection = new StringCollection();
                    materialTypeCollection.Clear();
                    foreach (XmlNode node in nodeMaterialList)
                    {
                        // This collects, in document order, the name attribute of the second child
                        // of each surface materialDefault node, so list positions line up with the
                        // overlay material type number used next.
                        materialTypeCollection.Add(node.ChildNodes[1].Attributes["name"].InnerText);
                    }

                    // The list is indexed by the overlay's material type number through loop index
                    // i, not through the slot. A number at or past the list count makes the
                    // StringCollection indexer throw.
                    string materialNameString = materialTypeCollection[Common.StructureMaterial2_ACoverlayMaterialType[i]];
                    string materialNameStr = "@name='" + materialNameString.ToString() + "'";
                    string xpath = "descendant::materialinfo[" + materialNameStr + "]";
                    // The first materialinfo anywhere in the document with that name is used.
                    XmlNode materialNode = docMat.SelectSingleNode(xpath.ToString());

                    materialNameString = Common.SuperpaveBinderGradingTypeString[materialIndexNo[temp_count] - 1];
                    materialNameStr = "@name='" + materialNameString.ToString() + "'";
                    xpath = "descendant::binderGrade[" + materialNameStr + "]";
                    // The search moves to that node's parent and takes its first Property
                    // descendant, then the binderGrade named by the layer's Superpave grading
                    // string. SelectSingleNode returns null when nothing matches, and the
                    // attribute reads below then throw.
                    XmlNode binderNode = materialNode.ParentNode.SelectSingleNode("descendant::Property").SelectSingleNode(xpath.ToString());

                    double[] witczakPara = new double[7];
                    witczakPara[0] = System.Convert.ToDouble(binderNode.Attributes["delta"].InnerText);
                    witczakPara[1] = System.Convert.ToDouble(binderNode.Attributes["alpha"].InnerText);
                    witczakPara[2] = System.Convert.ToDouble(binderNode.Attributes["beta"].InnerText);
                    witczakPara[3] = System.Convert.ToDouble(binderNode.Attributes["gama"].InnerText);
                    witczakPara[4] = System.Convert.ToDouble(binderNode.Attributes["shifta4"].InnerText);
                    witczakPara[5] = System.Convert.ToDouble(binderNode.Attributes["shifta5"].InnerText);
                    witczakPara[6] = System.Convert.ToDouble(binderNode.Attributes["shifta6"].InnerText);

                    // The XML values become this slot's parameters in the order delta, alpha,
                    // beta, gama, shifta4, shifta5, shifta6, which is the order the write pass
                    // prints.
                    C_matrixValue[temp_count] = witczakPara;



                    //for AC cover AC Witczak model calibration
                    debugWitczakModulus_Mpa = new double[30];
                }

                // The binder grading string is kept per slot for the 'Superpave Binder Grading
                // Type' line.
                SuperpaveBinderGradingType[temp_count] = Common.SuperpaveBinderGradingTypeString[materialIndexNo[temp_count] - 1];

                // Fracture data is copied for the layer's material. The count sets both the array
                // lengths and the write loop bounds, so a count of 0 gives empty arrays and lines
                // holding only their labels.
                Fracture_Temperature_no[temp_count] = Common.FracturePropertyData_Temperatures[materialIndexNo[temp_count] - 1];
                Fracture_TemperatureValues[temp_count] = new string[Fracture_Temperature_no[temp_count]];
                GI_FractureProperty_AValues[temp_count] = new string[Fracture_Temperature_no[temp_count]];
                Fracture_property_nValues[temp_count] = new string[Fracture_Temperature_no[temp_count]];
                for (j = 0; j < Fracture_Temperature_no[temp_count]; j++)
                {
                    Fracture_TemperatureValues[temp_count][j] = Common.FracturePropertyData_TemperatureValues[materialIndexNo[temp_count] - 1, j];
                    GI_FractureProperty_AValues[temp_count][j] = Common.FracturePropertyData_AValues[materialIndexNo[temp_count] - 1, j];
                    Fracture_property_nValues[temp_count][j] = Common.FracturePropertyData_nValues[materialIndexNo[temp_count] - 1, j];
                }

                // Rutting data follows the same pattern: its count sizes the arrays and bounds the
                // matching write loops.
                Rutting_Temperatures[temp_count] = Common.RuttingPropertyData_Temperatures[materialIndexNo[temp_count] - 1];
                Rutting_TemperatureValues[temp_count] = new string[Rutting_Temperatures[temp_count]];
                Rutting_AValues[temp_count] = new string[Rutting_Temperatures[temp_count]];
                Rutting_nValues[temp_count] = new string[Rutting_Temperatures[temp_count]];
                for (j = 0; j < Rutting_Temperatures[temp_count]; j++)
                {
                    Rutting_TemperatureValues[temp_count][j] = Common.RuttingPropertyData_TemperatureValues[materialIndexNo[temp_count] - 1, j];
                    Rutting_AValues[temp_count][j] = Common.RuttingPropertyData_AValues[materialIndexNo[temp_count] - 1, j];
                    Rutting_nValues[temp_count][j] = Common.RuttingPropertyData_nValues[materialIndexNo[temp_count] - 1, j];
                }
                materialTypeString[temp_count] = "Asphalt";


            }
            #endregion
            //II. Existing layers parameters 
            for (i = 0; i < Common.StructureMaterial2_totalExistinglayers; i++)
            {
                // Existing layers take the slots right after the overlays. Their thickness is used
                // as entered and also counts toward depth_ahead.
                temp_count++;
                layerThickness[temp_count] = Common.StructureMaterial2_ExistingLayerThickness[i];
                depth_ahead += layerThickness[temp_count];
                layerMatrial[temp_count] = Common.StructureMaterial2_stringExisinglayerMaterialType[i].ToString();
                // The type comes from an exact string match. Any other name leaves the type at 0,
                // so none of the property branches below run and that slot's strings stay null.
                if (layerMatrial[temp_count].ToString().Equals("Existing AC")) materialLayerType[temp_count] = 2;//1, AC; 2, Existing AC; 3, JPCP ; 4, CRCP; 5, CTB; 6, Granular Base & Unbound Subgrade  
                else if (layerMatrial[temp_count].ToString().Equals("Existing JPCP")) materialLayerType[temp_count] = 3;//1, AC; 2, Existing AC; 3, JPCP ; 4, CRCP; 5, CTB; 6, Granular Base & Unbound Subgrade              
                else if (layerMatrial[temp_count].ToString().Equals("Existing CRCP")) materialLayerType[temp_count] = 4;//1, AC; 2, Existing AC; 3, JPCP ; 4, CRCP; 5, CTB; 6, Granular Base & Unbound Subgrade               
                materialIndexNo[temp_count] = Common.StructureMaterial2_ExisinglayerIndexNo[i];
                // Existing AC slots also carry a temperature-to-modulus table and an ifLTE flag,
                // stored as 1 or 0 for the file.
                if (materialLayerType[temp_count] == 2)
                {
                    totalUnitWeight[temp_count] = Common.ExistingAC_sTotalUnitWeight[materialIndexNo[temp_count] - 1];
                    thermalConductivity[temp_count] = Common.ExistingAC_sThermalContraction[materialIndexNo[temp_count] - 1];
                    heatCapacity[temp_count] = Common.ExistingAC_sHeatCapacity[materialIndexNo[temp_count] - 1];
                    PoissonRatio[temp_count] = Common.ExistingAC_sPoissonRatio[materialIndexNo[temp_count] - 1];
                    existingAC_crackspacing[temp_count] = Common.ExistingAC_sCrackSpacing[materialIndexNo[temp_count] - 1];
                    existingAC_LTE[temp_count] = Common.ExistingAC_sLTE[materialIndexNo[temp_count] - 1];
                    existingAC_LTE_STD[temp_count] = Common.ExistingAC_sLTE_STD[materialIndexNo[temp_count] - 1];
                    if (Common.ExistingAC_ifLTE[materialIndexNo[temp_count] - 1]) existingAC_ifLTE[temp_count] = 1;
                    else existingAC_ifLTE[temp_count] = 0;
                    existingAC_Temperatures[temp_count] = Common.ExistingAC_Temperatures[materialIndexNo[temp_count] - 1];
                    existingAC_TemperatureValues[temp_count] = new string[existingAC_Temperatures[temp_count]];
                    existingAC_ResilientModulus[temp_count] = new string[existingAC_Temperatures[temp_count]];
                    for (j = 0; j < existingAC_Temperatures[temp_count]; j++)
                    {
                        existingAC_TemperatureValues[temp_count][j] = Common.ExistingAC_TemperatureValues[materialIndexNo[temp_count] - 1, j];
                        existingAC_ResilientModulus[temp_count][j] = Common.ExistingAC_ResilientModulus[materialIndexNo[temp_count] - 1, j];
                    }
                }
                else if (materialLayerType[temp_count] == 3)
                {
                    // JPCP and CRCP slots reuse the existingAC_ arrays for crack spacing and LTE
                    // values. They keep a single modulus in layerModulusValue instead of a table.
                    totalUnitWeight[temp_count] = Common.ExistingJPCP_sTotalUnitWeight[materialIndexNo[temp_count] - 1];
                    thermalConductivity[temp_count] = Common.ExistingJPCP_sThermalContraction[materialIndexNo[temp_count] - 1];
                    heatCapacity[temp_count] = Common.ExistingJPCP_sHeatCapacity[materialIndexNo[temp_count] - 1];
                    PoissonRatio[temp_count] = Common.ExistingJPCP_sPoissonRatio[materialIndexNo[temp_count] - 1];
                    existingAC_crackspacing[temp_count] = Common.ExistingJPCP_sCrackSpacing[materialIndexNo[temp_count] - 1];
                    existingAC_LTE[temp_count] = Common.ExistingJPCP_sLTE[materialIndexNo[temp_count] - 1];
                    existingAC_LTE_STD[temp_count] = Common.ExistingJPCP_sLTE_STD[materialIndexNo[temp_count] - 1];
                    layerModulusValue[temp_count] = Common.ExistingJPCP_ResilientModulus[materialIndexNo[temp_count] - 1];
                }
                else if (materialLayerType[temp_count] == 4)
                {
                    totalUnitWeight[temp_count] = Common.ExistingCRCP_sTotalUnitWeight[materialIndexNo[temp_count] - 1];
                    thermalConductivity[temp_count] = Common.ExistingCRCP_sThermalContraction[materialIndexNo[temp_count] - 1];
                    heatCapacity[temp_count] = Common.ExistingCRCP_sHeatCapacity[materialIndexNo[temp_count] - 1];
                    PoissonRatio[temp_count] = Common.ExistingCRCP_sPoissonRatio[materialIndexNo[temp_count] - 1];
                    existingAC_crackspacing[temp_count] = Common.ExistingCRCP_sCrackSpacing[materialIndexNo[temp_count] - 1];
                    existingAC_LTE[temp_count] = Common.ExistingCRCP_sLTE[materialIndexNo[temp_count] - 1];
                    existingAC_LTE_STD[temp_count] = Common.ExistingCRCP_sLTE_STD[materialIndexNo[temp_count] - 1];
                    layerModulusValue[temp_count] = Common.ExistingCRCP_ResilientModulus[materialIndexNo[temp_count] - 1];
                }

                if (materialLayerType[temp_count] == 1 || materialLayerType[temp_count] == 2) materialTypeString[temp_count] = "Asphalt";
                else if (materialLayerType[temp_count] == 3 || materialLayerType[temp_count] == 4 || materialLayerType[temp_count] == 5) materialTypeString[temp_count] = "PCC";//3, JPCP ; 4, CRCP; 5,CTB
            }

            //III. Base layers parameters
            for (i = 0; i < Common.StructureMaterial2_totalSubbaselayers; i++)
            {
                // Base layers follow the existing layers. Their thickness also adds to
                // depth_ahead, so it is counted before the subgrade is sized.
                temp_count++;
                layerThickness[temp_count] = Common.StructureMaterial2_SubbaseThickness[i];
                depth_ahead = depth_ahead + layerThickness[temp_count];
                layerMatrial[temp_count] = Common.StructureMaterial2_stringSubbaselayerMaterialType[i];
                // Granular Base maps to type 6 and both stabilized names map to 5. Any other name
                // leaves type 0, with no index and no properties.
                if (layerMatrial[temp_count].ToString().Equals("Granular Base")) materialLayerType[temp_count] = 6;//1, AC; 2, Existing AC; 3, JPCP ; 4, CRCP; 5, CTB; 6, Granular Base & Unbound Subgrade           
                else if (layerMatrial[temp_count].ToString().Equals("Stabilized Base")) materialLayerType[temp_count] = 5;
                else if (layerMatrial[temp_count].ToString().Equals("Stabilized Subgrade")) materialLayerType[temp_count] = 5;
                // Both matched types read the same index table, so the branch only decides whether
                // an index is stored at all.
                if (materialLayerType[temp_count] == 6) materialIndexNo[temp_count] = Common.StructureMaterial2_SubbaselayerIndexNo[i];
                else if (materialLayerType[temp_count] == 5) materialIndexNo[temp_count] = Common.StructureMaterial2_SubbaselayerIndexNo[i];

                if (materialLayerType[temp_count] == 6)
                {
                    PoissonRatio[temp_count] = Common.UnboundMaterial_sPoissonRatio[materialIndexNo[temp_count] - 1];
                    // The label is compared exactly to "level2", lowercase with no space. Any
                    // other label, including null, takes the 12 monthly moduli instead.
                    level[temp_count] = Common.UnboundMaterial_radioLevel[materialIndexNo[temp_count] - 1];
                    if (level[temp_count] == "level2") layerModulusValue[temp_count] = Common.UnboundMaterial_TypicalModulus[materialIndexNo[temp_count] - 1];
                    else
                    {
                        GranularBase_MonthlyModulus[temp_count] = new string[12];
                        for (j = 0; j < 12; j++)
                            GranularBase_MonthlyModulus[temp_count][j] = Common.UnboundMaterial_MonthlyModulus[materialIndexNo[temp_count] - 1, j];
                    }
                }
                else if (materialLayerType[temp_count] == 5)
                {
                    // Stabilized layers take a Poisson ratio and an elastic modulus from the
                    // PCC-stabilized tables; no level is recorded for them.
                    PoissonRatio[temp_count] = Common.PCC_StabilizedMaterial_sPoissonRatio[materialIndexNo[temp_count] - 1];
                    layerModulusValue[temp_count] = Common.PCC_StabilizedMaterial_ElasticModulus[materialIndexNo[temp_count] - 1];
                }

            }



            //IV. Subgrade parameters
            temp_count++;
            // The subgrade fills the depth down to 360. With 4, 6 and 8 placed above, it gets 342;
            // if the layers above total more than 360, the value is negative.
            layerThickness[temp_count] = 360 - depth_ahead;
            layerMatrial[temp_count] = Common.StructureMaterial2_stringSubgradeMaterialType;
            materialLayerType[temp_count] = 6;
            // The subgrade always reads unbound-material entry 3 (table row 2), whatever the
            // subgrade material type string is.
            materialIndexNo[temp_count] = 3;
            if (materialLayerType[temp_count] == 6)
            {
                PoissonRatio[temp_count] = Common.UnboundMaterial_sPoissonRatio[materialIndexNo[temp_count] - 1];
                level[temp_count] = Common.UnboundMaterial_radioLevel[materialIndexNo[temp_count] - 1];
                // The same "level2" rule as for granular bases decides between a single modulus
                // and 12 monthly values.
                if (level[temp_count] == "level2") layerModulusValue[temp_count] = Common.UnboundMaterial_TypicalModulus[materialIndexNo[temp_count] - 1];
                else
                {
                    GranularBase_MonthlyModulus[temp_count] = new string[12];
                    for (j = 0; j < 12; j++) GranularBase_MonthlyModulus[temp_count][j] = Common.UnboundMaterial_MonthlyModulus[materialIndexNo[temp_count] - 1, j];
                }
            }

            //Data export

            FileStream generalInputFile;
            try
            {
                // The path adds a subfolder named "_" plus the project name under the project
                // folder. FileMode.Create replaces any existing file with an empty one.
                generalInputFile = new FileStream(Common.projectFolderName + "\\_" + Common.projectName + "\\GeneralInput.tmp", FileMode.Create, FileAccess.Write);
            }
            catch (Exception)
            {
                // When the file cannot be opened, the user sees a message and the method returns
                // without writing; callers receive no error value.
                MessageBox.Show("Failed in opening or creating file: GeneralInput.tmp");
                return;
            }
            StreamWriter generalInputWriter = new StreamWriter(generalInputFile);

            // Scalar lines are the value, a comma and a quoted label. Array lines are the values,
            // each followed by a comma, then an unquoted label on the same line. Whatever reads
            // this file depends on this layout and order.
            generalInputWriter.WriteLine("General Input Information for Design");

            generalInputWriter.WriteLine("Structure Information");
            generalInputWriter.WriteLine(StructureInfoNo.ToString() + ",'Total Layers'");

            generalInputWriter.WriteLine(Common.StructureMaterial2_totalACoverlayers.ToString() + ",'AC Overlayers'");
            generalInputWriter.WriteLine(Common.StructureMaterial2_totalExistinglayers.ToString() + ",'Existinglayers'");
            generalInputWriter.WriteLine(Common.StructureMaterial2_totalSubbaselayers.ToString() + ",'Base layers'");

            // Resetting temp_count replays the fill order, so each write reads the slot the first
            // pass filled for the same layer.
            temp_count = 0;
            for (i = 1; i <= Common.StructureMaterial2_totalACoverlayers; i++)
            {

                temp_count++;
                generalInputWriter.WriteLine("AC overlay " + i.ToString());
                generalInputWriter.WriteLine(layerThickness[temp_count].ToString() + ",'Layer Thickness'");
                generalInputWriter.WriteLine(thermalConductivity[temp_count] + ",'Thermal Conductivity Coefficient'");
                generalInputWriter.WriteLine(PoissonRatio[temp_count] + ",'Poisson Ratio'");
                // Exactly seven parameters are written per overlay, each followed by a comma,
                // before the label.
                for (j = 0; j < 7; j++) generalInputWriter.Write(C_matrixValue[temp_count][j].ToString() + ",");
                generalInputWriter.WriteLine("'Dynamic Modulus Parameters'");

                generalInputWriter.WriteLine("SuperPave Binder Grade");
                generalInputWriter.WriteLine(SuperpaveBinderGradingType[temp_count] + ",'Superpave Binder Grading Type'");

                generalInputWriter.WriteLine("Fracture Properties");
                generalInputWriter.WriteLine(Fracture_Temperature_no[temp_count].ToString() + ",'Temperature Number'");
                // Three temperatures -10, -20 and -30 give the line "-10,-20,-30,Temperature
                // Value".
                for (j = 0; j < Fracture_Temperature_no[temp_count]; j++) generalInputWriter.Write(Fracture_TemperatureValues[temp_count][j] + ",");
                generalInputWriter.WriteLine("Temperature Value");
                for (j = 0; j < Fracture_Temperature_no[temp_count]; j++) generalInputWriter.Write(GI_FractureProperty_AValues[temp_count][j] + ",");
                generalInputWriter.WriteLine("GI_FractureProperty A Value");
                for (j = 0; j < Fracture_Temperature_no[temp_count]; j++) generalInputWriter.Write(Fracture_property_nValues[temp_count][j] + ",");
                generalInputWriter.WriteLine("Fracture Property n Value");

                generalInputWriter.WriteLine("Rutting Properties");
                generalInputWriter.WriteLine(Rutting_Temperatures[temp_count].ToString() + ",'Temperature Number'");
                for (j = 0; j < Rutting_Temperatures[temp_count]; j++) generalInputWriter.Write(Rutting_TemperatureValues[temp_count][j] + ",");
                generalInputWriter.WriteLine("Temperature Value");
                for (j = 0; j < Rutting_Temperatures[temp_count]; j++) generalInputWriter.Write(Rutting_AValues[temp_count][j] + ",");
                generalInputWriter.WriteLine("Rutting Property Alpha Value");
                for (j = 0; j < Rutting_Temperatures[temp_count]; j++) generalInputWriter.Write(Rutting_nValues[temp_count][j] + ",");
                generalInputWriter.WriteLine("Rutting Property Mu Value");
            }
            for (i = 1; i <= Common.StructureMaterial2_totalExistinglayers; i++)
            {
                temp_count++;
                // The header reads "Existing Layer1", with no space before the number, unlike "AC
                // overlay 1"; a reader has to match this exact text.
                generalInputWriter.WriteLine("Existing Layer" + i.ToString());
                generalInputWriter.WriteLine(layerMatrial[temp_count] + ",'Material Type'");
                generalInputWriter.WriteLine(layerThickness[temp_count].ToString() + ",'Layer Thickness'");
                generalInputWriter.WriteLine(thermalConductivity[temp_count] + ",'Thermal Conductivity Coefficient'");
                generalInputWriter.WriteLine(PoissonRatio[temp_count] + ",'Poisson Ratio'");
                generalInputWriter.WriteLine(existingAC_crackspacing[temp_count] + ",'Cracking Space'");
                // Only the exact name "Existing AC" gets the flag and temperature table. Every
                // other existing layer, including one with an unmatched type, goes to the PCC
                // branch.
                if (layerMatrial[temp_count]=="Existing AC")
                {
                    generalInputWriter.WriteLine(existingAC_ifLTE[temp_count].ToString() + ",'if LTE'");
                    // The mean and deviation lines appear only when the flag is 1, so the line
                    // count varies from layer to layer.
                    if (existingAC_ifLTE[temp_count] == 1)
                    {
                        generalInputWriter.WriteLine(existingAC_LTE[temp_count] + ",'Mean LTE'");
                        generalInputWriter.WriteLine(existingAC_LTE_STD[temp_count] + ",'LTE Standard Deviation'");
                    }
                    generalInputWriter.WriteLine(existingAC_Temperatures[temp_count].ToString() + ",'Existing AC Temperature Modulus Number'");
                    for (j = 0; j < existingAC_Temperatures[temp_count]; j++) generalInputWriter.Write(existingAC_TemperatureValues[temp_count][j] + ",");
                    generalInputWriter.WriteLine("Existing AC Temperature Values");
                    for (j = 0; j < existingAC_Temperatures[temp_count]; j++) generalInputWriter.Write(existingAC_ResilientModulus[temp_count][j] + ",");
                    generalInputWriter.WriteLine("Existing AC Modulus Values");
                }
                else
                {
                    // Null slot strings concatenate as empty text, so an unset value still
                    // produces a line holding just the comma and label.
                    generalInputWriter.WriteLine(existingAC_LTE[temp_count] + ",'Mean LTE'");
                    generalInputWriter.WriteLine(existingAC_LTE_STD[temp_count] + ",'LTE Standard Deviation'");
                    generalInputWriter.WriteLine(layerModulusValue[temp_count] + ",'Existing PCC Modulus Value'");
                }

            }
            for (i = 1; i <= Common.StructureMaterial2_totalSubbaselayers; i++)
            {
                temp_count++;
                generalInputWriter.WriteLine("Base Layer" + i.ToString());
                generalInputWriter.WriteLine(layerMatrial[temp_count] + ",'Material Type'");
                generalInputWriter.WriteLine(layerThickness[temp_count].ToString() + ",'Layer Thickness'");
                generalInputWriter.WriteLine(PoissonRatio[temp_count] + ",'Poisson Ratio'");
                // The branch is chosen by material name rather than type number. Both stabilized
                // names, and any unmatched name, take the single-modulus line.
                if (layerMatrial[temp_count] == "Granular Base")
                {
                    generalInputWriter.WriteLine(level[temp_count] + ",'Unbound Material Modulus Level'");
                    if (level[temp_count] == "level2")
                    {
                        generalInputWriter.WriteLine(layerModulusValue[temp_count] + ",'Granular Base Modulus Value'");
                    }
                    else
                    {
                        // These 12 values exist only when the first pass took the same
                        // non-"level2" branch for this slot.
                        for (j = 0; j < 12; j++) generalInputWriter.Write(GranularBase_MonthlyModulus[temp_count][j] + ",");
                        generalInputWriter.WriteLine("Unbound Material Monthly Modulus Values");
                    }
                }
                else
                {
                    generalInputWriter.WriteLine(layerModulusValue[temp_count] + ",'Stablized Base Modulus Value'");
                }
            }
            //Subgrade
            temp_count++;
            generalInputWriter.WriteLine("Subgrade");
            generalInputWriter.WriteLine(layerMatrial[temp_count] + ",'Material Type'");
            generalInputWriter.WriteLine(PoissonRatio[temp_count] + ",'Poisson Ratio'");
            // The subgrade writes no thickness line. Its level decides between one modulus line
            // and the 12 monthly values.
            generalInputWriter.WriteLine(level[temp_count] + ",'Unbound Material Modulus Level'");
            if (level[temp_count] == "level2")
            {
                generalInputWriter.WriteLine(layerModulusValue[temp_count] + ",'Subgrade Modulus Value'");
            }
            else
            {
                for (j = 0; j < 12; j++) generalInputWriter.Write(GranularBase_MonthlyModulus[temp_count][j] + ",");
                generalInputWriter.WriteLine("Subgrade Monthly Modulus Values");
            }
            // Traffic values are written as stored in Common, each labelled with its field name.
            generalInputWriter.WriteLine("Traffic Information");
            generalInputWriter.WriteLine(Common.TrafficDesign_speed + ",'TrafficDesign_speed'");
            generalInputWriter.WriteLine(Common.TrafficDesign_ADT_Begin + ",'TrafficDesign_ADT_Begin'");
            generalInputWriter.WriteLine(Common.TrafficDesign_ADT_End + ",'rafficDesign_ADT_End'");
            generalInputWriter.WriteLine(Common.TrafficDesign_20YearEASLs + ",'TrafficDesign_20YearEASLs'");

            // Closing the writer flushes its buffered text before the underlying stream is closed.
            generalInputWriter.Close();
            generalInputFile.Close();
        }
        /// <summary>
        /// The frequency is speed divided by a linear function of depth/25.4. Existing-AC layers
        /// use 0.126 and 0.491, others 0.1125 and 0.36; speed 60 at depth 50.8 gives 60/0.743 ≈
        /// 80.8 or 60/0.585 ≈ 102.6.
        /// </summary>
        public static double getFrequency(double speed, double depth_mm, bool ifExistingAC)
        {
            double f = 0;
            if (ifExistingAC) f = speed / (0.126 * depth_mm / 25.4 + 0.491);
            else f = speed / (0.1125 * depth_mm / 25.4 + 0.36);

            return f;
        }
        /// <summary>
        /// Each case multiplies a bracket by a cubic in the crack-length ratio. The bracket is a
        /// constant, a power of crackLength, and weighted ln terms of every thickness and modulus.
        /// Exactly one of the two branches runs, and the result is then doubled.
        /// </summary>
        public static double getLoadSIFvalue(double h1, double E1, double h2, double E2, double h3, double E3, double E4, double crackLength, double crackingSpace, bool ifExistingAC)
        {
            double KI = 0;

            // ratio is the crack length relative to the top thickness; crackLength 25 with h1 100
            // gives 0.25.
            double ratio = crackLength / h1;
            // For ratio 0.5 the existing-AC cubic is 0.0418 + 0.1 − 0.088 + 0.0441 ≈ 0.0979.
            if (ifExistingAC) KI = (49.148 + Math.Pow(crackLength, 0.479) - 10.551 * ln(h1) + 4.566 * ln(E1) + 0.883 * ln(h2) - 1.337 * ln(E2) - 0.873 * ln(h3) - 2.766 * ln(E3) - 0.303 * ln(E4)) * (0.0418 + 0.2 * ratio - 0.352 * Math.Pow(ratio, 2) + 0.353 * Math.Pow(ratio, 3));
            if (!ifExistingAC) KI = (70.97 + Math.Pow(crackLength, 0.485) - 8.619 * ln(h1) + 4.842 * ln(E1) - 3.212 * ln(h2) - 2.314 * ln(E2) - 1.108 * ln(h3) - 2.439 * ln(E3) - 0.223 * ln(E4)) * (0.0918 - 0.0249 * ratio - 0.0515 * Math.Pow(ratio, 2) + 0.158 * Math.Pow(ratio, 3));

            // The doubling applies to whichever branch ran.
            KI *= 2;
            return KI;
        }
        /// <summary>
        /// The result is a bracket of a crackLength power and thickness or modulus terms, times a
        /// cubic in crackLength/h1, times farFieldStress. No clamp is applied, so the sign follows
        /// the inputs.
        /// </summary>
        public static double getThermalSIFvalue(double h1, double h2, double E2, double crackLength, double crackingSpace, double farFieldStress, bool ifExistingAC)
        {
            double KI = 0;
            double ratio = crackLength / h1;
            // In this branch KI is linear in farFieldStress. For ratio 0.5 the cubic is 0.3061 +
            // 0.68105 − 0.607125 + 0.246 ≈ 0.626.
            if (ifExistingAC) KI = (-6.0512 + Math.Pow(crackLength, 0.3659) + 4.5677 * ln(h2)) * (0.3061 + 1.3621 * ratio - 2.4285 * Math.Pow(ratio, 2) + 1.968 * Math.Pow(ratio, 3)) * farFieldStress;
            // This bracket also holds −0.564·farFieldStress and ln of half the crack spacing, so
            // KI is quadratic in stress. For ratio 0.5 the cubic is 1.795 − 0.5525 − 0.02825 +
            // 0.240875 ≈ 1.455.
            if (!ifExistingAC) KI = (-14.342 + Math.Pow(crackLength, 0.446) - 5.09 * ln(h1) + 3.333 * ln(E2) - 0.564 * farFieldStress + 1.432 * ln(crackingSpace / 2)) * (1.795 - 1.105 * ratio - 0.113 * Math.Pow(ratio, 2) + 1.927 * Math.Pow(ratio, 3)) * farFieldStress;
            return KI;
        }
        /// <summary>
        /// Dispatches on ifExistingAC to ACoverAC_T or ACoverPCC_T and passes ratio_a1a2 to both.
        /// The AC-over-AC call receives neither E2 nor crackingSpace.
        /// </summary>
        public static double getThermalSIFvalueConsiderAlpha(double h1, double h2, double E2, double crackLength, double crackingSpace, double farFieldStress, bool ifExistingAC, double ratio_a1a2)
        {
            double KI = 0;
            if (ifExistingAC) KI = ACoverAC_T(h1, h2, crackLength, farFieldStress, ratio_a1a2);
            if (!ifExistingAC) KI = ACoverPCC_T(h1, h2, E2, crackLength, farFieldStress, crackingSpace, ratio_a1a2);
            return KI;
        }
        public static double getThermalSIFvalueConsiderAlpha_ACACCTB(double h1, double h2, double h3, double E3, double crackLength, double crackingSpace, double farFieldStress, double ratio_a1a2, double ratio_a2a3)
        {
            double KI = 0;
            // Here ratio is half the crack spacing, not the crack-length ratio of the other
            // methods; the crack-length ratio appears inline as crackLength/h1.
            double ratio = crackingSpace / 2;
            // Each array holds the coefficients for one of five fitted parameters. Every formula
            // reads entries 1–7 and 9–13 at the same positions.
            double[] par_C = { 0, 0.613112, -0.998391, -0.341614, 0.125066, -0.231063, 2.119843, -1.221068, 0, 0.020488, -0.008487, 1.867665076, -0.00369, 0.111734 };
            double[] par_E = { 0, 131.472, -0.462205, 0.251579, -19.58482, -2.850306, -3.586094, -0.359564, 0, -1.768537, -3.446E-05, -30.04566678, -8.490454, -5.009695 };
            double[] par_h = { 0, -419.9389991, 100.9409197, -0.177631961, 41.57050915, 7.571729133, 5.468686995, 0.826394653, 0, 2.671597399, 159.0840668, -0.001433408, 12.88300325, 6.138693304 };
            double[] par_m = { 0, 95.3650402, -19.41832428, -1.450261873, -11.72245399, -4.091558848, -0.004911978, 6.687437859, 0, -1.178165041, -6.073003495, -0.108788817, -5.458105475, -3.213337379 };
            double[] par_n = { 0, -36.54950357, 25.3830356, -0.22233431, 5.122994714, 1.023740943, 5.062955014, 0.490305911, 0, 0.17642373, 2.411895373, -1.022398522, 0.409537901, 1.291079495 };
            // All five parameters share one form. They combine c1, c2·crackLength^c3, c4·log10 h1,
            // c5·log10 h2, c6·ratio_a1a2^c7, c9·log10 of half the spacing, c10·ratio_a2a3^c11,
            // c12·log10 h3 and c13·log10 E3.
            double par_1 = par_C[1] + par_C[2] * Math.Pow(crackLength, par_C[3]) + par_C[4] * Math.Log10(h1) + par_C[5] * Math.Log10(h2) + par_C[6] * Math.Pow(ratio_a1a2, par_C[7]) + par_C[9] * Math.Log10(ratio) + par_C[10] * Math.Pow(ratio_a2a3, par_C[11]) + par_C[12] * Math.Log10(h3) + par_C[13] * Math.Log10(E3);
            double par_2 = par_E[1] + par_E[2] * Math.Pow(crackLength, par_E[3]) + par_E[4] * Math.Log10(h1) + par_E[5] * Math.Log10(h2) + par_E[6] * Math.Pow(ratio_a1a2, par_E[7]) + par_E[9] * Math.Log10(ratio) + par_E[10] * Math.Pow(ratio_a2a3, par_E[11]) + par_E[12] * Math.Log10(h3) + par_E[13] * Math.Log10(E3);
            double par_3 = par_h[1] + par_h[2] * Math.Pow(crackLength, par_h[3]) + par_h[4] * Math.Log10(h1) + par_h[5] * Math.Log10(h2) + par_h[6] * Math.Pow(ratio_a1a2, par_h[7]) + par_h[9] * Math.Log10(ratio) + par_h[10] * Math.Pow(ratio_a2a3, par_h[11]) + par_h[12] * Math.Log10(h3) + par_h[13] * Math.Log10(E3);
            double par_4 = par_m[1] + par_m[2] * Math.Pow(crackLength, par_m[3]) + par_m[4] * Math.Log10(h1) + par_m[5] * Math.Log10(h2) + par_m[6] * Math.Pow(ratio_a1a2, par_m[7]) + par_m[9] * Math.Log10(ratio) + par_m[10] * Math.Pow(ratio_a2a3, par_m[11]) + par_m[12] * Math.Log10(h3) + par_m[13] * Math.Log10(E3);
            double par_5 = par_n[1] + par_n[2] * Math.Pow(crackLength, par_n[3]) + par_n[4] * Math.Log10(h1) + par_n[5] * Math.Log10(h2) + par_n[6] * Math.Pow(ratio_a1a2, par_n[7]) + par_n[9] * Math.Log10(ratio) + par_n[10] * Math.Pow(ratio_a2a3, par_n[11]) + par_n[12] * Math.Log10(h3) + par_n[13] * Math.Log10(E3);

            // par_1 scales a cubic in crackLength/h1 whose coefficients are par_2 through par_5,
            // and the product is multiplied by farFieldStress.
            KI = par_1 * (par_2 * Math.Pow(crackLength / h1, 3) + par_3 * Math.Pow(crackLength / h1, 2) + par_4 * (crackLength / h1) + par_5) * farFieldStress;
            // Negative results are raised to 0. NaN, as from log10 of a negative input, fails the
            // comparison and is returned unchanged.
            if (KI < 0) KI = 0;
            return KI;
        }
    }
}
