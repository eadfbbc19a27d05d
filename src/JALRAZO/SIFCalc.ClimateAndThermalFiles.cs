/*
 * Builds the pavement temperature and climate input files in the project subfolder, and provides
 * two small numeric helpers. openWriteThermalFile drops the leading rows of _thermal.dat that
 * cover the months from layer construction to traffic opening, keeps only some depth columns, and
 * writes the rest to thermal.tmp. openThermalFile then parses thermal.tmp into the static fields
 * totalLines, depthPoints, pointsDepth, yearMonthDateHour and depthPointsTemperature, and
 * temperatureInterpolation reads those fields, so the three must run in that order. saveToICM
 * works on its own: it builds a layered node profile from the Common structure settings, reads
 * daily records from climate.tmp, and writes input.tmp with layer properties, initial node
 * temperatures and a repeating window of climate days. aFactor turns a quadratic in temperature
 * into a power-of-ten shift factor.
 */
using System;
using System.ComponentModel; // Component model
using System.Drawing;        // Graphics API
using System.Data;           // System data
using System.Windows.Forms;  // Windows Forms API
using System.Xml.Serialization;
using System.Collections.Specialized;
using System.IO;

namespace JALRAZO
{
    public partial class SIFCalc
    {

        /// <summary>
        /// Returns 10 raised to a quadratic in temperatureF with coefficients A1, A2 and A3. For
        /// example, A1 = 0, A2 = -0.01, A3 = 1 and T = 50 give x = 0.5 and a result of about 3.162.
        /// The result is always positive, and a very large x makes Math.Pow return positive
        /// infinity.
        /// </summary>
        private static double aFactor(double temperatureF, double shiftFactorA1, double shiftFactorA2, double shiftFactorA3)
        {
            //Calculate: A = Shift factor A1 * T^2 + Shift factor A2 * T + Shift factor A3
            double x;
            x = shiftFactorA1 * temperatureF * temperatureF + shiftFactorA2 * temperatureF + shiftFactorA3;

            //Calculate shift factor: 10^A
            return Math.Pow(10, x);
        }

        /// <summary>
        /// Natural logarithm through Math.Log with base e. Zero gives negative infinity and a
        /// negative argument gives NaN, with no exception thrown.
        /// </summary>
        private static double ln(double x)
        {
            return Math.Log(x, Math.E);
        }

        /// <summary>
        /// For each of timeLength consecutive rows starting at row fromTime, linearly interpolates
        /// the temperature at the given depth from the arrays filled by openThermalFile. That
        /// method must have run first, and fromTime + timeLength must not exceed totalLines. Depth
        /// is compared directly with pointsDepth, so it must use the same units.
        /// </summary>
        private static double[] temperatureInterpolation(double depth, long fromTime, long timeLength)
        {
            double[] temperature = new double[timeLength];
            int i;
            double D_i_1;
            double D_i;
            double T_i_1;
            double T_i;
            double D;
            double T;

            i = 0;
            
            // Finds the first depth point strictly deeper than depth. If none is deeper, i stays
            // 0. i also ends at 0 when pointsDepth[0] already exceeds depth. In both cases every
            // row below takes the deepest column unchanged and nothing is extrapolated.
            for (int j = 0; j < depthPoints; j++)
                if (pointsDepth[j] > depth)
                {
                    i = j;
                    break;
                }

            for (long j = 0; j < timeLength; j++)
            {
                // i is the same for every row, so the two bracketing depths stay fixed and only
                // the row of temperatures changes.
                if (i > 0)
                {
                    D_i_1 = pointsDepth[i - 1];
                    D_i = pointsDepth[i];
                    T_i_1 = depthPointsTemperature[j + fromTime, i - 1];
                    T_i = depthPointsTemperature[j + fromTime, i];
                    D = depth;
                    // Example: bracketing depths 12.7 and 50.8 with temperatures 20 and 10, at
                    // depth 25.4. This gives (10 - 20) / 38.1 * 12.7 + 20, about 16.67.
                    T = ((T_i-T_i_1)/(D_i-D_i_1)) * (D-D_i_1) + T_i_1;
                    temperature[j] = T;
                }
                else
                    temperature[j] = depthPointsTemperature[j + fromTime, depthPoints - 1];
            }

            return temperature;

        }

        /// <summary>
        /// Reads every line of the file into a StringCollection in order. FileMode.Open makes a
        /// missing file throw, which the caller catches. Closing the reader also closes the
        /// underlying FileStream.
        /// </summary>
        private static StringCollection ReadFile(String filePath)
        {
            FileStream fsRead = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fsRead);
            StringCollection StrCol = new StringCollection();

            string str;
            while ((str = sr.ReadLine()) != null)
            {
                StrCol.Add(str);
            }
            sr.Close();
            return StrCol;
        }

        /// <summary>
        /// Converts the raw _thermal.dat profile into the fixed-width thermal.tmp file that
        /// openThermalFile reads. It skips one day of lines for each day between the construction
        /// month and the traffic opening month. It thins the depth columns and appends a row of
        /// zeros.
        /// </summary>
        public static void openWriteThermalFile()
        {
            string fcThermalPath = Common.projectFolderName + "\\_" + Common.projectName + "\\_thermal.dat";
            string line;
            StringCollection StrCol = new StringCollection();
            try
            {
                StrCol = ReadFile(fcThermalPath);
            }
            catch (Exception ex)
            {
                // On any read failure, including a missing file, the user is told and nothing is
                // written, so an earlier thermal.tmp stays as it was.
                MessageBox.Show("Missing File: " + fcThermalPath);
                return;
            }

            line = StrCol[0];
            int NumberCharOfLine = line.Length;
            // The first line sets the layout for every line: a 10-character stamp followed by N
            // fixed 6-character fields. An 82-character line gives N = 12.
            int N = (NumberCharOfLine - 10) / 6;
            // Keeps the first two fields and then every second field. With integer division, N =
            // 12 gives depthpoints = 2 + 10 / 2 = 7, and the copy loop keeps fields 0, 1, 3, 5, 7,
            // 9 and 11.
            int depthpoints = 2 + (N - 2) / 2;
                
            // The first four characters of the stamp are the year and the next two the month; the
            // rest of the stamp is not used here.
            string theFirstDate = line.Substring(0, 10);
            int theFirstYear = Convert.ToInt32(theFirstDate.Substring(0, 4));
            int theFirstMonth = Convert.ToInt32(theFirstDate.Substring(4, 2));
            DateTime d = new DateTime(theFirstYear, theFirstMonth, 1);
            // Number of months from construction to traffic opening, wrapped into 0 to 11.
            // Construction in month 9 and opening in month 2 give -7 + 12 = 5.
            int monthdiff = Common.trafficOpenMonth - Common.layerConstructionMonth;
            if (monthdiff < 0) monthdiff += 12;
            DateTime d1 = d.AddMonths(monthdiff);
            // Converts the month offset into calendar days from the first stamp's month, so month
            // lengths and leap years count. Five months from January 1 of a non-leap year is 151
            // days.
            int daydiff = Convert.ToInt32(d1.ToOADate() - d.ToOADate());
            // Each day spans 24 lines, so 151 days skips the first 3624 lines.
            int minusline = daydiff * 24;
                                      
            // Number of rows copied. This becomes the header count that openThermalFile reads, so
            // the trailing zero row is never read as data.
            int newLines = StrCol.Count - minusline;

            FileStream outputThermal;
            try
            {
                // FileMode.Create replaces any earlier thermal.tmp.
                outputThermal = new FileStream(Common.projectFolderName + "\\_" + Common.projectName + "\\thermal.tmp", System.IO.FileMode.Create, System.IO.FileAccess.Write);
            }
            catch (Exception exOutputThermal)
            {
                MessageBox.Show("Failed in opening or creating file: thermal.tmp");
                return;
            }
            StreamWriter sw = new StreamWriter(outputThermal);

            // Header line "count depthpoints", which openThermalFile splits on the first space.
            sw.WriteLine(newLines.ToString() + " " + depthpoints.ToString());

            // Copies from the first row after the skipped span through the end of the input.
            for (int ii=minusline; ii<StrCol.Count;ii++)
            {
                line = StrCol[ii];
                // Each output row is the 10-character stamp followed by depthpoints 6-character
                // fields with no separators. openThermalFile slices this exact fixed layout.
                sw.Write(line.Substring(0, 10));
                sw.Write(line.Substring(10, 6));
                sw.Write(line.Substring(16, 6));
                for(int jj=3; jj<depthpoints; jj++)
                {
                    // Each kept field starts 12 characters after the previous one, skipping the
                    // 6-character field in between. For jj = 3 it reads characters 28 to 33.
                    sw.Write(line.Substring(16 + (jj - 2) * 12, 6));
                }
                // Last kept field. With depthpoints = 7 it starts at 16 + 5 * 12 = 76, which is
                // the final field of an 82-character line.
                sw.WriteLine(line.Substring(16+(depthpoints-2)*12, 6));
            }

            string str = "";
            for (int ii = 0; ii < depthpoints; ii++)
                str += "   0.0";
            // Trailing row of "   0.0" fields, one per depth point, with no stamp.
            sw.WriteLine(str);


            sw.Close();
            outputThermal.Close();


        }

        /// <summary>
        /// Parses thermal.tmp into the static fields that temperatureInterpolation reads: the row
        /// count, the depth count, fixed depth values, each row's stamp, and a row-by-depth
        /// temperature table.
        /// </summary>
        public static void openThermalFile()
        {
            System.IO.FileStream fsRead = null;
            System.IO.StreamReader sr = null;
            string fcThermalPath = Common.projectFolderName + "\\_" + Common.projectName + "\\thermal.tmp";
            string line;
            try
            {
                fsRead = new System.IO.FileStream(fcThermalPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            }
            catch (Exception ex)
            {
                // On a missing file the static fields keep whatever values they held before.
                MessageBox.Show("Missing File: " + fcThermalPath);
                return;
            }

            sr = new System.IO.StreamReader(fsRead);

            //First one line
            line = sr.ReadLine().ToString();
            // The header is "count depthpoints". The limit of 2 on Split puts everything after the
            // first space into the second part.
            totalLines = Convert.ToInt32(line.Split(" ".ToCharArray(), 2)[0]);
            depthPoints = Convert.ToInt32(line.Split(" ".ToCharArray(), 2)[1]);

            //Define depth points
            pointsDepth = new double[depthPoints];
            // Depths are fixed rather than read: the surface, half an inch, then every 2 inches,
            // each times 25.4 to give millimetres. Five points are 0, 12.7, 50.8, 101.6 and 152.4.
            // depthPoints must be at least 2 for these assignments to fit.
            pointsDepth[0] = 0.0;
            pointsDepth[1] = 0.5 * 25.4;
            for (long j = 2; j < depthPoints; j++)
                pointsDepth[j] = (j - 1.0) * 2.0 * 25.4;

            //Initialize variables
            yearMonthDateHour = new string[totalLines];
            // Rows are time steps in file order and columns are depth points, which is the
            // indexing temperatureInterpolation uses.
            depthPointsTemperature = new double[totalLines, depthPoints];
            

            //Following lines
            for (long i = 0; i < totalLines; i++)
            {
                // If the file holds fewer rows than the header count, ReadLine returns null and
                // ToString throws NullReferenceException.
                line = sr.ReadLine().ToString();

                yearMonthDateHour[i] = Convert.ToString(line.Substring(0, 10));
                // Field j occupies characters 10 + 6j through 15 + 6j.
                for (int j = 0; j < depthPoints; j++)
                    depthPointsTemperature[i, j] = Convert.ToDouble(line.Substring((10 + j * 6), 6));

            }

            sr.Close();
            fsRead.Close();
        }

        /// <summary>
        /// Derives unbound-layer moisture values, builds a top-down list of layers with node
        /// spacing and thermal properties from the Common structure settings, and selects a window
        /// of whole years from climate.tmp. It then writes all of this to input.tmp. Every property
        /// is carried as text and written as is.
        /// </summary>
        public static void saveToICM()
        {
            //*** setup a variety of parameters
            //1. Unbound Base Layer - Initial Water Content.
            double InitialWaterContent;
            // 62.4 is the unit weight of water in pounds per cubic foot. The result is stored as
            // text with five decimals.
            InitialWaterContent = Convert.ToDouble(ICM_Unbound_dWaterContent) * Convert.ToDouble(ICM_Unbound_unitWeight) / 62.4;
            ICM_Unbound_InitialWaterContent = InitialWaterContent.ToString("0.00000");

            //2. Unbond Base Layer - Porosity.
            double sVoidRatio = InitialWaterContent / (1 - (Convert.ToDouble(ICM_Unbound_unitWeight) / Convert.ToDouble(ICM_Unbound_SpecificGravity)));
            // sVoidRatio has InitialWaterContent as a factor, so the stored porosity reduces to 1
            // - unitWeight / SpecificGravity. A zero water content gives 0 / 0, which formats as
            // NaN.
            ICM_Unbound_Porosity = (InitialWaterContent / sVoidRatio).ToString("0.000000");

            //*** prepare parameters for the single analysis type: ACoverlay 
            //Set up total number of node points
            int NumberOfTotalLayers = Common.StructureMaterial2_totalACoverlayers + Common.StructureMaterial2_totalExistinglayers + Common.StructureMaterial2_totalSubbaselayers + 1;
            // Layer arrays are indexed from 1 and slot 0 is unused, so at most nine layers fit,
            // counting the extra layer that may be added below. The total counts overlays,
            // existing layers, subbase layers and one subgrade.
            int[] nodepoints = new int[10];

            // nodepoints1 holds each layer's number of sub-layers and thickness_inch1 its
            // thickness. thickness_inch holds the resulting nodal spacing and nodepoints the
            // number of the layer's last node, counted cumulatively from the surface.
            int[] nodepoints1 = new int[10];
            double[] thickness_inch = new double[10];
            double[] thickness_inch1 = new double[10];
            string[] materialType = new string[10];
            int[] layerIndex = new int[10];
            string[] UnitWeight_pcf = new string[10];
            string[] ThermalConductivity_btu = new string[10];
            string[] Heat_Capacity_btu = new string[10];
            // Overlay layers flagged for design use this 4-inch trial thickness instead of their
            // entered thickness.
            double designLayerTrialThickness = 4;
            string[] ICMModelType = new string[10];
            // Value 2 marks unbound layers, which get the moisture property block in input.tmp.
            // Value 1 marks bound layers, which get only unit weight, conductivity and heat
            // capacity.
            int[] subbaseGalernkinType = new int[10] ;

            string[] dPorosity = new string[10];
            string[] FrozenModulus_psi = new string[10];
            string[] Modulus = new string[10];
            string[] Permeability = new string[10];
            string[] dFredlundFactorA = new string[10];
            string[] dFredlundFactorB = new string[10];
            string[] dFredlundFactorC = new string[10];
            string[] dFredlundFactorHour = new string[10];
            string[] Plasticity = new string[10];
            string[] D60_mm = new string[10];
            string[] Passing200 = new string[10];
            string[] PassingNo4 = new string[10];
            string[] InitialWaterContent_cf = new string[10];

            // iLayers steps through the layers from the top. totalThickness sums their thickness
            // so the subgrade depth can be set. The two totals are written to input.tmp as the
            // asphalt and concrete layer counts.
            int iLayers = 0;
            double totalThickness = 0.0;
            int totalACoverlayers = 0;
            int totalJPCPlayers = 0;

            //Assign and cal all parameters for ACoverlayer layers
            for (int i = 0; i < Common.StructureMaterial2_totalACoverlayers; i++)
            {
                iLayers++;

                //Take over the thickness
                if (Common.StructureMaterial2_ACoverlayDesignStatus[i] == false)
                    thickness_inch1[iLayers] = Common.StructureMaterial2_ACoverlayerThickness[i];
                else
                    thickness_inch1[iLayers] = designLayerTrialThickness;

                totalThickness += thickness_inch1[iLayers];

                //Take over the material type
                materialType[iLayers] = Common.StructureMaterial2_stringACoverlayMaterialType[i];

                //Assign ICM model type
                ICMModelType[iLayers] = "1";

                //Cal nodepoints
                nodepoints1[iLayers] = Convert.ToInt32(thickness_inch1[iLayers] / 1.0);
                // Overlays get one sub-layer per inch. Convert.ToInt32 rounds halves to even, so
                // 2.5 inches gives 2 sub-layers at 1.25 inches. A zero result is raised to 1 so
                // the spacing never divides by zero.
                if (nodepoints1[iLayers] <= 0) nodepoints1[iLayers] = 1;
                thickness_inch[iLayers] = thickness_inch1[iLayers] / nodepoints1[iLayers];//ACOL internal nodal spacing: 1 inch
                // The top layer adds one node for the surface, and each later layer shares its top
                // node with the layer above. So 4 inches of overlay over 8 inches of existing
                // layer give last nodes 5 and 9.
                if (iLayers == 1) nodepoints[iLayers] = 1 + nodepoints1[iLayers]; else nodepoints[iLayers] = nodepoints1[iLayers] + nodepoints[iLayers - 1];

                //Take over layer index
                layerIndex[iLayers] = Common.StructureMaterial2_ACoverlayIndexNo[i];

                //Take over layer properties
                UnitWeight_pcf[iLayers] = Common.AsphaltModulus_sTotalUnitWeight[layerIndex[iLayers]-1];
                // Layer index numbers are 1-based, so they are shifted by one when reading the
                // asphalt property tables.
                ThermalConductivity_btu[iLayers] = Common.AsphaltModulus_sThermalConductivity[layerIndex[iLayers]-1];
                Heat_Capacity_btu[iLayers] = Common.AsphaltModulus_sHeatCapacity[layerIndex[iLayers]-1];

                // The entered material type is replaced, so every overlay is written as Asphalt.
                materialType[iLayers] = "Asphalt";
                subbaseGalernkinType[iLayers] = 1;
            }

            // The asphalt count starts at the number of overlays; existing asphalt layers add to
            // it below.
            totalACoverlayers = iLayers;


            //Assign and cal all parameters for existing layers
            for (int i = 0; i < Common.StructureMaterial2_totalExistinglayers; i++)
            {
                iLayers++;

                //Take over the thickness
                thickness_inch1[iLayers] = Common.StructureMaterial2_ExistingLayerThickness[i];
                totalThickness += thickness_inch1[iLayers];

                //Take over the material type
                materialType[iLayers] = Common.StructureMaterial2_stringExisinglayerMaterialType[i];

                //Cal nodepoints
                nodepoints1[iLayers] = Convert.ToInt32(thickness_inch1[iLayers] / 2.0);
                // Existing layers use one sub-layer per 2 inches, so 7 inches rounds 3.5 to 4
                // sub-layers at 1.75 inches.
                if (nodepoints1[iLayers] <= 0) nodepoints1[iLayers] = 1;
                thickness_inch[iLayers] = thickness_inch1[iLayers] / nodepoints1[iLayers];
                if (iLayers == 1) nodepoints[iLayers] = 1 + nodepoints1[iLayers]; else nodepoints[iLayers] = nodepoints1[iLayers] + nodepoints[iLayers - 1];

                // Only these three names set a model type. Any other name leaves it null, so no
                // properties are copied and the entered name is written unchanged.
                if ((materialType[iLayers].ToString()).Equals("Existing AC"))
                    ICMModelType[iLayers] = "2";
                else if ((materialType[iLayers].ToString()).Equals("Existing JPCP"))
                    ICMModelType[iLayers] = "3";
                else if ((materialType[iLayers].ToString()).Equals("Existing CRCP"))
                    ICMModelType[iLayers] = "4";

                //Take over layer index
                layerIndex[iLayers] = Common.StructureMaterial2_ExisinglayerIndexNo[i];

                //Take over layer properties
                if (ICMModelType[iLayers] == "2")
                {
                    UnitWeight_pcf[iLayers] = Common.ExistingAC_sTotalUnitWeight[layerIndex[iLayers]-1];
                    ThermalConductivity_btu[iLayers] = Common.ExistingAC_sThermalConductivity[layerIndex[iLayers]-1];
                    Heat_Capacity_btu[iLayers] = Common.ExistingAC_sHeatCapacity[layerIndex[iLayers]-1];

                    // Existing asphalt counts toward the asphalt total together with the overlays.
                    totalACoverlayers += 1;
                }
                else if (ICMModelType[iLayers] == "3")
                {
                    UnitWeight_pcf[iLayers] = Common.ExistingJPCP_sTotalUnitWeight[layerIndex[iLayers]-1];
                    ThermalConductivity_btu[iLayers] = Common.ExistingJPCP_sThermalConductivity[layerIndex[iLayers]-1];
                    Heat_Capacity_btu[iLayers] = Common.ExistingJPCP_sHeatCapacity[layerIndex[iLayers]-1];

                    // JPCP and CRCP layers both add to the concrete count.
                    totalJPCPlayers += 1;
                }
                else if (ICMModelType[iLayers] == "4")
                {
                    UnitWeight_pcf[iLayers] = Common.ExistingCRCP_sTotalUnitWeight[layerIndex[iLayers]-1];
                    ThermalConductivity_btu[iLayers] = Common.ExistingCRCP_sThermalConductivity[layerIndex[iLayers]-1];
                    Heat_Capacity_btu[iLayers] = Common.ExistingCRCP_sHeatCapacity[layerIndex[iLayers]-1];

                    totalJPCPlayers += 1;
                }

                // Model type 5 never arises in this loop, so existing layers end up named either
                // Asphalt or PCC, or keep their entered name.
                if (ICMModelType[iLayers] == "1" || ICMModelType[iLayers] == "2")
                    materialType[iLayers] = "Asphalt";
                else if (ICMModelType[iLayers] == "3" || ICMModelType[iLayers] == "4" || ICMModelType[iLayers] == "5")
                    materialType[iLayers] = "PCC";

                // Every existing layer is treated as bound.
                subbaseGalernkinType[iLayers] = 1;
            }

            //Assign and cal all parameters for Subbase layers
            for (int i = 0; i < Common.StructureMaterial2_totalSubbaselayers; i++)
            {
                iLayers++;

                //Take over the thickness
                thickness_inch1[iLayers] = Common.StructureMaterial2_SubbaseThickness[i];
                totalThickness += thickness_inch1[iLayers];

                //Take over the material type
                materialType[iLayers] = Common.StructureMaterial2_stringSubbaselayerMaterialType[i];

                //Cal nodepoints
                nodepoints1[iLayers] = Convert.ToInt32(thickness_inch1[iLayers] / 2.0);
                // Subbase layers also use 2-inch sub-layers, with the same rounding and minimum of
                // 1.
                if (nodepoints1[iLayers] <= 0) nodepoints1[iLayers] = 1;
                thickness_inch[iLayers] = thickness_inch1[iLayers] / nodepoints1[iLayers];
                if (iLayers == 1) nodepoints[iLayers] = 1 + nodepoints1[iLayers]; else nodepoints[iLayers] = nodepoints1[iLayers] + nodepoints[iLayers - 1];

                // Both stabilized names map to model type 5. Any other name leaves the type null,
                // the layer index unset and no properties copied.
                if ((materialType[iLayers].ToString()).Equals("Granular Base"))
                    ICMModelType[iLayers] = "6";
                else if ((materialType[iLayers].ToString()).Equals("Stabilized Base"))
                    ICMModelType[iLayers] = "5";
                else if ((materialType[iLayers].ToString()).Equals("Stabilized Subgrade"))
                    ICMModelType[iLayers] = "5";

                //Take over layer index
                if (ICMModelType[iLayers] == "6")
                    layerIndex[iLayers] = Common.StructureMaterial2_SubbaselayerIndexNo[i];
                else if (ICMModelType[iLayers] == "5")
                    layerIndex[iLayers] = Common.StructureMaterial2_SubbaselayerIndexNo[i];

                //Take over layer properties
                if (ICMModelType[iLayers] == "6")
                {
                    // Granular layers take the single set of ICM_Unbound values rather than
                    // per-layer data, so every granular layer and the subgrade get identical
                    // properties.
                    subbaseGalernkinType[iLayers] = 2;

                    UnitWeight_pcf[iLayers] = ICM_Unbound_unitWeight;
                    ThermalConductivity_btu[iLayers] = ICM_Unbound_ThermalConductivity;
                    Heat_Capacity_btu[iLayers] = ICM_Unbound_HeatCapacity;
                    dPorosity[iLayers] = ICM_Unbound_Porosity;
                    FrozenModulus_psi[iLayers] = ICM_Unbound_FrozenModulus;
                    Modulus[iLayers] = ICM_Unbound_Modulus;
                    Permeability[iLayers] = ICM_Unbound_SaturatedPermeability;
                    dFredlundFactorA[iLayers] = ICM_Unbound_FredlundFactorA;
                    dFredlundFactorB[iLayers] = ICM_Unbound_FredlundFactorB;
                    dFredlundFactorC[iLayers] = ICM_Unbound_FredlundFactorC;
                    dFredlundFactorHour[iLayers] = ICM_Unbound_FredlundFactorHour;
                    Plasticity[iLayers] = ICM_Unbound_Plasticity;
                    D60_mm[iLayers] = ICM_Unbound_D60;
                    Passing200[iLayers] = ICM_Unbound_Passing200;
                    PassingNo4[iLayers] = ICM_Unbound_PassingNo4;
                    InitialWaterContent_cf[iLayers] = ICM_Unbound_InitialWaterContent;
                }
                else if (ICMModelType[iLayers] == "5")
                {
                    // Stabilized layers are bound. They read the stabilized material table by
                    // 1-based index and count as concrete.
                    subbaseGalernkinType[iLayers] = 1;

                    UnitWeight_pcf[iLayers] = Common.PCC_StabilizedMaterial_sTotalUnitWeight[layerIndex[iLayers]-1];
                    ThermalConductivity_btu[iLayers] = Common.PCC_StabilizedMaterial_sThermalConductivity[layerIndex[iLayers]-1];
                    Heat_Capacity_btu[iLayers] = Common.PCC_StabilizedMaterial_sHeatCapacity[layerIndex[iLayers]-1];

                    totalJPCPlayers += 1;
                }

                // Granular layers are renamed Base, the name the gradation lookup below searches
                // for.
                if (ICMModelType[iLayers] == "5")
                    materialType[iLayers] = "PCC";
                else if (ICMModelType[iLayers] == "6")
                    materialType[iLayers] = "Base";
            }

            //Assign and cal all parameters for Subgrade layers
            iLayers++;
            // The profile is always 360 inches deep, so the subgrade takes whatever depth the
            // upper layers leave. For example, 20 inches above leaves 340.
            thickness_inch1[iLayers] = 360 - totalThickness;
            materialType[iLayers] = Common.StructureMaterial2_stringSubgradeMaterialType;

            //Cal nodepoints
            nodepoints1[iLayers] = Convert.ToInt32(thickness_inch1[iLayers] / 6.0);
            // The subgrade uses 6-inch sub-layers: 340 / 6 = 56.67 rounds to 57, with spacing of
            // about 5.965 inches. If the upper layers total 360 or more, the thickness becomes
            // zero or negative and the count is forced to 1.
            if (nodepoints1[iLayers] <= 0) nodepoints1[iLayers] = 1;
            thickness_inch[iLayers] = thickness_inch1[iLayers] / nodepoints1[iLayers];
            if (iLayers == 1) nodepoints[iLayers] = 1 + nodepoints1[iLayers]; else nodepoints[iLayers] = nodepoints1[iLayers] + nodepoints[iLayers - 1];

            // The subgrade is always unbound model type 6 with the ICM_Unbound values, whatever
            // its entered material type, and it is renamed Natural.
            ICMModelType[iLayers] = "6";
            layerIndex[iLayers] = 3;

            if (ICMModelType[iLayers] == "6")
            {
                subbaseGalernkinType[iLayers] = 2;

                UnitWeight_pcf[iLayers] = ICM_Unbound_unitWeight;
                ThermalConductivity_btu[iLayers] = ICM_Unbound_ThermalConductivity;
                Heat_Capacity_btu[iLayers] = ICM_Unbound_HeatCapacity;
                dPorosity[iLayers] = ICM_Unbound_Porosity;
                FrozenModulus_psi[iLayers] = ICM_Unbound_FrozenModulus;
                Modulus[iLayers] = ICM_Unbound_Modulus;
                Permeability[iLayers] = ICM_Unbound_SaturatedPermeability;
                dFredlundFactorA[iLayers] = ICM_Unbound_FredlundFactorA;
                dFredlundFactorB[iLayers] = ICM_Unbound_FredlundFactorB;
                dFredlundFactorC[iLayers] = ICM_Unbound_FredlundFactorC;
                dFredlundFactorHour[iLayers] = ICM_Unbound_FredlundFactorHour;
                Plasticity[iLayers] = ICM_Unbound_Plasticity;
                D60_mm[iLayers] = ICM_Unbound_D60;
                Passing200[iLayers] = ICM_Unbound_Passing200;
                PassingNo4[iLayers] = ICM_Unbound_PassingNo4;
                InitialWaterContent_cf[iLayers] = ICM_Unbound_InitialWaterContent;
            }
            materialType[iLayers] = "Natural";

            // Number of elements, one less than the last node. It is recomputed before writing
            // because a layer may still be added.
            int totalnodepoints = nodepoints[NumberOfTotalLayers] - 1;

            // Finds the deepest bound layer, or leaves 1 if every layer is unbound.
            int LastAconcreteLayerIndex = 1;
            for (int i = 1; i <= NumberOfTotalLayers; i++)
            {
                if (subbaseGalernkinType[i] != 2) LastAconcreteLayerIndex = i;
            }

            // Unbound layers lying above the deepest bound layer are converted to bound PCC layers
            // and counted as concrete. Only the unbroken run of unbound layers at the bottom keeps
            // the moisture block; the converted layers keep their unbound strings, but those are
            // not written.
            for (int i = 1; i < LastAconcreteLayerIndex; i++)
            {
                if (subbaseGalernkinType[i] == 2)
                {
                    subbaseGalernkinType[i] = 1;
                    materialType[i] = "PCC";
                    totalJPCPlayers += 1;
                }
            }

            // The subgrade is always unbound, so this count is at least 1. It equals 1 when no
            // unbound layer remains directly above the subgrade.
            int NumberOfBaselayers = 0;
            for (int i = 1; i <= NumberOfTotalLayers; i++)
                if (subbaseGalernkinType[i] == 2) NumberOfBaselayers += 1;

            //add one more crushed layer if the base layer is less than 2.
            if (NumberOfBaselayers < 2)
            {
                // The old subgrade slot becomes a 12-inch layer, and a new deepest layer takes the
                // remaining depth. With 10 inches above, that gives 12 inches and then 360 - 22 =
                // 338 inches.
                NumberOfTotalLayers++;

                thickness_inch1[NumberOfTotalLayers - 1] = 12;
                totalThickness += 12;

                thickness_inch1[NumberOfTotalLayers] = 360 - totalThickness;
                materialType[NumberOfTotalLayers] = Common.StructureMaterial2_stringSubgradeMaterialType;

                // The 12-inch layer uses 4-inch spacing, giving 3 sub-layers.
                nodepoints1[NumberOfTotalLayers - 1] = Convert.ToInt32(thickness_inch1[NumberOfTotalLayers - 1] / 4.0);
                if (nodepoints1[NumberOfTotalLayers - 1] <= 0) nodepoints1[NumberOfTotalLayers - 1] = 1;
                thickness_inch[NumberOfTotalLayers - 1] = thickness_inch1[NumberOfTotalLayers - 1] / nodepoints1[NumberOfTotalLayers - 1];
                nodepoints[NumberOfTotalLayers - 1] = nodepoints1[NumberOfTotalLayers - 1] + nodepoints[NumberOfTotalLayers - 2];

                // 338 / 6 = 56.33 rounds to 56 sub-layers at about 6.036 inches.
                nodepoints1[NumberOfTotalLayers] = Convert.ToInt32(thickness_inch1[NumberOfTotalLayers] / 6.0);
                if (nodepoints1[NumberOfTotalLayers] <= 0) nodepoints1[NumberOfTotalLayers] = 1;
                thickness_inch[NumberOfTotalLayers] = thickness_inch1[NumberOfTotalLayers] / nodepoints1[NumberOfTotalLayers];
                nodepoints[NumberOfTotalLayers] = nodepoints1[NumberOfTotalLayers] + nodepoints[NumberOfTotalLayers - 1]; //Subgrade

                ICMModelType[NumberOfTotalLayers] = "6";
                layerIndex[NumberOfTotalLayers] = 3;
                if (ICMModelType[NumberOfTotalLayers] == "6")
                {
                    // The new layer copies every property from the layer above, which already
                    // holds the ICM_Unbound values, so both bottom layers are unbound and named
                    // Natural.
                    UnitWeight_pcf[NumberOfTotalLayers] = UnitWeight_pcf[NumberOfTotalLayers - 1];
                    ThermalConductivity_btu[NumberOfTotalLayers] = ThermalConductivity_btu[NumberOfTotalLayers - 1];
                    Heat_Capacity_btu[NumberOfTotalLayers] = Heat_Capacity_btu[NumberOfTotalLayers - 1];
                    dPorosity[NumberOfTotalLayers] = dPorosity[NumberOfTotalLayers - 1];
                    FrozenModulus_psi[NumberOfTotalLayers] = FrozenModulus_psi[NumberOfTotalLayers - 1];
                    Modulus[NumberOfTotalLayers] = Modulus[NumberOfTotalLayers - 1];
                    Permeability[NumberOfTotalLayers] = Permeability[NumberOfTotalLayers - 1];
                    dFredlundFactorA[NumberOfTotalLayers] = dFredlundFactorA[NumberOfTotalLayers - 1];
                    dFredlundFactorB[NumberOfTotalLayers] = dFredlundFactorB[NumberOfTotalLayers - 1];
                    dFredlundFactorC[NumberOfTotalLayers] = dFredlundFactorC[NumberOfTotalLayers - 1];
                    dFredlundFactorHour[NumberOfTotalLayers] = dFredlundFactorHour[NumberOfTotalLayers - 1];
                    Plasticity[NumberOfTotalLayers] = Plasticity[NumberOfTotalLayers - 1];
                    D60_mm[NumberOfTotalLayers] = D60_mm[NumberOfTotalLayers - 1];
                    Passing200[NumberOfTotalLayers] = Passing200[NumberOfTotalLayers - 1];
                    PassingNo4[NumberOfTotalLayers] = PassingNo4[NumberOfTotalLayers - 1];
                    InitialWaterContent_cf[NumberOfTotalLayers] = InitialWaterContent_cf[NumberOfTotalLayers - 1];
                }
                subbaseGalernkinType[NumberOfTotalLayers] = 2;
                materialType[NumberOfTotalLayers] = "Natural";
            }



            // Finds the deepest layer above the bottom one that is still named Base; layers
            // converted to PCC are excluded. 0 means no Base layer exists and selects the default
            // gradation.
            int BaseIndex = 0;
            for (int i = 1; i < NumberOfTotalLayers; i++)
                if (materialType[i] == "Base") BaseIndex = i;

            //Gradation data for climate correlation 
            string fClimateDataPath = Common.projectFolderName + "\\_" + Common.projectName + "\\climate.tmp";
            // climate.tmp stays open until input.tmp has been fully written.
            System.IO.FileStream fsRead;
            try
            {
                fsRead = new System.IO.FileStream(fClimateDataPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Missing File: " + fClimateDataPath);
                return;
            }
            System.IO.StreamReader sr = new System.IO.StreamReader(fsRead);

            string line = "";
            line = sr.ReadLine().ToString();
            // The first line is "begin-end", with each date in yyyyMMdd form.
            string beginDate = line.Split("-".ToCharArray(), 2)[0].ToString();// beginDate = 20030101
            int y1 = Convert.ToInt32(beginDate.Substring(0, 4));
            int m1 = Convert.ToInt32(beginDate.Substring(4, 2));
            int d1 = Convert.ToInt32(beginDate.Substring(6, 2));
            DateTime dt1 = new DateTime(y1, m1, d1);//20030101
            string endDate = line.Split("-".ToCharArray(), 2)[1].ToString();// endDate  = 20120831
            int y2 = Convert.ToInt32(endDate.Substring(0, 4));
            int m2 = Convert.ToInt32(endDate.Substring(4, 2));
            int d2 = Convert.ToInt32(endDate.Substring(6, 2));
            DateTime dt2 = new DateTime(y2, m2, d2);//20120831
            // Inclusive count of days from begin to end. This many daily records follow the second
            // line.
            long amountOfDays = Convert.ToInt64(dt2.ToOADate() - dt1.ToOADate() + 1);//3530
            double deepGroudTemperature = 0;
            line = sr.ReadLine();
            // The second line is comma separated, and its ninth field (index 8) is the deep ground
            // temperature.
            deepGroudTemperature = Convert.ToDouble(line.Split(",".ToCharArray(), 25)[8].ToString());//Deep
            // Each day is 25 consecutive lines. They are kept as raw text and copied unchanged
            // into input.tmp.
            string[,] climateSelection = new string[amountOfDays, 25]; //[3530,25]
            for (long i = 0; i < amountOfDays; i++)
            {
                for (int j = 0; j <= 24; j++)
                    climateSelection[i, j] = sr.ReadLine().ToString();
            }

            //Input data selection for climate correlation
            System.DateTime ConstructionBeginDate_GeneralInfo = new System.DateTime(y1, Common.layerConstructionMonth + 1, 1);
            // Construction months are zero-based, hence the + 1. The window starts on the first
            // day of the construction month in the first climate year if the data starts on or
            // before that day, otherwise one year later. With data from 2003-01-01 and month value
            // 5, it starts on 2003-06-01.
            int ConstructionBeginYear_climate;
            if ((dt1.ToOADate() - ConstructionBeginDate_GeneralInfo.ToOADate()) <= 0)
                ConstructionBeginYear_climate = y1;
            else
                ConstructionBeginYear_climate = y1 + 1;

            System.DateTime ConstructionBeginDate_climate = new System.DateTime(ConstructionBeginYear_climate, Common.layerConstructionMonth + 1, 1);

            int ConstructionEndYear_climate;
            // The window ends on the day before the construction month, one year after
            // ConstructionEndYear_climate. The test picks the latest such end that the data still
            // covers. Data ending 2012-08-31 gives end year 2011 and a last window day of
            // 2012-05-31.
            ConstructionBeginDate_GeneralInfo = (new System.DateTime(y2, Common.layerConstructionMonth + 1, 1)).AddDays(-1);

            if ((dt2.ToOADate() - ConstructionBeginDate_GeneralInfo.ToOADate()) >= 0)
                ConstructionEndYear_climate = y2 - 1;
            else
                ConstructionEndYear_climate = y2 - 2;
            System.DateTime ConstructionEndDate_climate = (new System.DateTime(ConstructionEndYear_climate, Common.layerConstructionMonth + 1, 1)).AddDays(-1);
            // Window length in days, inclusive, and always a whole number of years. For 2003-06-01
            // to 2012-05-31 it is 3288, and ICM_MaxDays becomes 2 * 3288 - 1 = 6575.
            long LengthICM = Convert.ToInt64 (ConstructionEndDate_climate.AddYears(1).ToOADate() - ConstructionBeginDate_climate.ToOADate() + 1);
            ICM_MaxDays = LengthICM * 2 - 1;

            // Row in climateSelection of the window's first day: 151 for 2003-06-01 when the data
            // starts on 2003-01-01.
            long fromDay = Convert.ToInt64(ConstructionBeginDate_climate.ToOADate() - dt1.ToOADate());
            long toDay = Convert.ToInt64(ConstructionEndDate_climate.AddYears(1).ToOADate() - dt1.ToOADate());

            //Check time span
            long totalNumber = 0;
            // Needed span: designYear years of traffic from the opening month, plus the inclusive
            // days from construction to 39 days after opening. ICM_MaxDays takes the smaller of
            // this span and the doubled window.
            System.DateTime trafficOpenTime = new System.DateTime(Common.trafficOpenYear, Common.trafficOpenMonth + 1, 1);
            totalNumber += Convert.ToInt64(trafficOpenTime.AddYears(Common.designYear).ToOADate() - trafficOpenTime.ToOADate());
            System.DateTime layerOpenTime = new System.DateTime(Common.layerConstructionYear, Common.layerConstructionMonth + 1, 1);
            totalNumber += Convert.ToInt64(trafficOpenTime.AddDays(39).ToOADate() - layerOpenTime.ToOADate() + 1);
            if (totalNumber <= ICM_MaxDays)
                ICM_MaxDays = totalNumber;

            //Write data to ICM file
            FileStream inputTmpFile;
            try
            {
                // input.tmp is overwritten on each run.
                inputTmpFile = new FileStream(Common.projectFolderName + "\\_" + Common.projectName + "\\input.tmp", System.IO.FileMode.Create, System.IO.FileAccess.Write);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed in opening or creating file: input.tmp");
                return;
            }
            StreamWriter sw = new StreamWriter(inputTmpFile);

            // The opening lines are fixed values of the input format. They are followed by the
            // project folder path and the asphalt and concrete layer counts.
            sw.WriteLine("0");
            sw.WriteLine("2");
            sw.WriteLine("1");
            sw.WriteLine("1");
            sw.WriteLine("1,'IDMODEL(O)TMI(1)'");
            sw.WriteLine("'ACoverlay','ANALYSIS TYPE'");
            sw.WriteLine(Common.projectFolderName + "\\_" + Common.projectName + "\\");
            sw.WriteLine(totalACoverlayers.ToString() + " " + totalJPCPlayers.ToString());

            //Write pavement layer parameters
            totalnodepoints = nodepoints[NumberOfTotalLayers] - 1;
            // Layer header: the number of layers, the number of elements, and two fixed values.
            sw.WriteLine(NumberOfTotalLayers.ToString() + " " + totalnodepoints.ToString() + " " + "0.1" + " " + "1");
            for (int i = 1; i <= NumberOfTotalLayers; i++)
            {
                // Each layer writes its name, thickness, nodal spacing and last node number, then
                // its three thermal properties.
                sw.WriteLine("'" + materialType[i].ToString() + "'," + thickness_inch1[i].ToString() + "," + thickness_inch[i].ToString() + "," + nodepoints[i].ToString() + ",'Material,Thickness,Nodal spacing,Last Node'");
                sw.WriteLine(UnitWeight_pcf[i].ToString() + ",'Unit Weight'");
                sw.WriteLine(ThermalConductivity_btu[i].ToString() + ",'Thermal Conductivity'");
                sw.WriteLine(Heat_Capacity_btu[i].ToString() + ",'Heat Capacity'");

                // Unbound layers add 17 lines of moisture and gradation data, with the four
                // Gardner values fixed at zero.
                if (subbaseGalernkinType[i] == 2)
                {
                    sw.WriteLine(dPorosity[i].ToString() + ",'Porosity'");
                    sw.WriteLine(FrozenModulus_psi[i].ToString() + ",'Frozen Modulus'");
                    sw.WriteLine(Modulus[i].ToString() + ",'Modulus'");
                    sw.WriteLine(Permeability[i].ToString() + ",'Saturated Permeability'");
                    sw.WriteLine("0" + ",'Gardner Saturated K Multiplier'");
                    sw.WriteLine("0" + ",'Gardner Saturated K Exponent'");
                    sw.WriteLine("0" + ",'Gardner Water Content Multiplier'");
                    sw.WriteLine("0" + ",'Gardner Water Content Exponent'");
                    sw.WriteLine(dFredlundFactorA[i].ToString() + ",'Fredlund (a)Factor'");
                    sw.WriteLine(dFredlundFactorB[i].ToString() + ",'Fredlund (b)Factor'");
                    sw.WriteLine(dFredlundFactorC[i].ToString() + ",'Fredlund (c)Factor'");
                    sw.WriteLine(dFredlundFactorHour[i].ToString() + ",'Fredlund (hr)Factor'");
                    sw.WriteLine(Plasticity[i].ToString() + ",'Plasticity(PI)'");
                    sw.WriteLine(D60_mm[i].ToString() + ",'D60(mm)'");
                    sw.WriteLine(Passing200[i].ToString() + ",'Passing #200 Sieve'");
                    sw.WriteLine(PassingNo4[i].ToString() + ",'Passing #4 Sieve'");
                    sw.WriteLine(InitialWaterContent_cf[i].ToString() + ",'Initial Water Content (volumetric)'");
                }
            }

            // The deep ground temperature read from climate.tmp replaces the stored setting before
            // it is written.
            ICM_sConstantDeepGroundTemp = deepGroudTemperature.ToString("0.0000");


            sw.WriteLine(ICM_sMaxAllowanceCovection + " " + ICM_sEmissivityFactor + " " + ICM_sSurfaceShortwaveAbsorb + " " + ICM_sConstantDeepGroundTemp + " " + ICM_sOverBurdenPressure);
            sw.WriteLine(ICM_sGeigerRadiationFactorA + " " + ICM_sGeigerRadiationFactorB + " " + ICM_sVaporPressure + " " + ICM_sCloudBaseFactor);
            sw.WriteLine(ICM_sMinTempTimeofDay + " " + ICM_sMaxTempTimeofDay + " " + ICM_sLimitsFreezingRangeA + " " + ICM_sLimitsFreezingRangeB);
            sw.WriteLine(ICM_sVariationOfSaturatedPermeability);//VariationOfSaturatedPermeability

            // Initial conditions: one line per node, nodepoints[last] lines in all, each holding
            // the deep ground temperature and 0.
            sw.WriteLine(ICM_MaxDays.ToString());
            for (int i = 0; i < nodepoints[NumberOfTotalLayers]; i++)
                sw.WriteLine(ICM_sConstantDeepGroundTemp + " " + "0");

            long climatedays=0;
            // Climate days cycle through the window: output day i reads row (i - 1) mod LengthICM
            // + fromDay. With LengthICM 3288 and fromDay 151, days 1 and 3289 both read row 151.
            // The window ends on or before the last climate day, so the row always stays inside
            // climateSelection.
            for (long i = 1; i <= ICM_MaxDays; i++)
            {
                climatedays = (i - 1) % LengthICM + fromDay;
                // Copies all 25 lines recorded for that day.
                for (long j = 0; j < (24 + 1); j++)
                    sw.WriteLine(climateSelection[climatedays, j]);
            }

            //Write ICM setup parameters
            sw.WriteLine(ICM_ssDrainagePassLength + "  " + ICM_ssCrossSlope + "  " + ICM_ssSwitchforInternalBoundary);

            //cal type string of fines
            int iPlasticity = Convert.ToInt32(ICM_Unbound_Plasticity);
            // Fines type from the unbound plasticity index: 0 gives 1, 1 to 5 gives 2, and 6 or
            // more gives 3. Convert.ToInt32 parses the text as a whole number.
            if (iPlasticity == 0) ICM_ssTypeOfFines = "1"; else if (iPlasticity < 6) ICM_ssTypeOfFines = "2"; else ICM_ssTypeOfFines = "3";
            if (BaseIndex != 0)
            {
                // Gradation comes from the Base layer. For example, 8 percent passing #200 and 60
                // percent passing #4 give gravel 40 and sand 100 - 8 - 40 = 52.
                ICM_ssPercentageOfFines = Passing200[BaseIndex].ToString();
                ICM_ssPercentageOfGravel = Convert.ToString(100.0 - Convert.ToDouble(PassingNo4[BaseIndex]));
                ICM_ssPercentageOfSand = Convert.ToString(100.0 - Convert.ToDouble(ICM_ssPercentageOfFines) - Convert.ToDouble(ICM_ssPercentageOfGravel));
            }
            else
            {
                // Without a Base layer, fixed percentages are used.
                ICM_ssPercentageOfFines = "10";
                ICM_ssPercentageOfGravel = "20";
                ICM_ssPercentageOfSand = "70";
            }
            sw.WriteLine(ICM_ssTypeOfFines + " " + ICM_ssPercentageOfFines + " " + ICM_ssPercentageOfGravel + " " + ICM_ssPercentageOfSand);
            sw.WriteLine(ICM_ssPavementType + " " + ICM_ssInfiltration + " " + ICM_ssTotalLengthSurveyedForCrackandJoints);
            sw.WriteLine(ICM_ssEvaluationYears + " " + ICM_ssConstantK + " " + ICM_ssPowerRecurrenceInterval + " " + ICM_ssPowerDuration + " " + ICM_ssShapeConstant);


            // Both files are closed only here, after all writing has finished.
            sr.Close();
            fsRead.Close();

            sw.Close();
            inputTmpFile.Close();
        }
    }
}
