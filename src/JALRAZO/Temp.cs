/*
 * Holds process-wide default and working values for pavement layer material inputs as public
 * static arrays, and contains no logic of its own. The first index of each array selects a slot.
 * There are three slots for the asphalt groups, two for the existing AC, CRCP, JPCP and PCC
 * stabilized groups, and five for unbound material. Most numeric inputs are stored as strings.
 * Table-style data pairs a fixed-capacity string array with an int array that records how many
 * leading entries are in use. Every field is static and mutable, so a write from any caller
 * changes what every later reader sees.
 */
using System.Windows.Forms;


namespace JALRAZO
{
    /// <summary>
    /// Every member is static, so an instance of the class carries no state and the data is reached
    /// through the type name.
    /// </summary>
    public class Temp
    {
        //AsphaltModulus
        public static bool[] AsphaltModulus_ifBinderGrading = new bool[] {true, true, true};
        /// <summary>
        /// A bool array created without an initializer starts all false, while the binder grading
        /// flags above start true in all three slots.
        /// </summary>
        public static bool[] AsphaltModulus_ifBinderTestData = new bool[3];
        public static string[] AsphaltModulus_sRadioButtonLevelName = new string[] {"Level 3", "Level 3", "Level 3"};
        /// <summary>
        /// Material type starts as an empty string in every slot, unlike the numeric defaults that
        /// follow.
        /// </summary>
        public static string[] AsphaltModulus_sMaterialType = new string[] { "", "", "" };
        public static string[] AsphaltModulus_sPoissonRatio = new string[] { "0.35", "0.35", "0.35" };
        public static string[] AsphaltModulus_sReferenceTemperature = new string[] { "70", "70", "70" };
        /// <summary>
        /// These four int arrays have no initializer, so each slot starts at 0, and nothing in this
        /// class changes them.
        /// </summary>
        public static int[] AsphaltModulus_SuperpaveBinderGrading_OKEdit = new int[3];
        public static int[] AsphaltModulus_SuperpaveTestData_OKEdit      = new int[3];
        public static int[] AsphaltModulus_FractureProperties_OKEdit    = new int[3];
        public static int[] AsphaltModulus_RuttingProperties_OKEdit     = new int[3];
        /// <summary>
        /// The gradation fields start empty in each slot, while the volumetric and thermal fields
        /// below carry numeric defaults.
        /// </summary>
        public static string[] AsphaltModulus_s3_4Retain = { "", "", "" };
        public static string[] AsphaltModulus_s3_8Retain = { "", "", "" };
        public static string[] AsphaltModulus_sNo4Retain = { "", "", "" };
        public static string[] AsphaltModulus_sNo200Pass = { "", "", "" };
        public static string[] AsphaltModulus_sEffectiveBindContent = { "11", "11", "11" };
        public static string[] AsphaltModulus_sAirVoid = { "8.5", "8.5", "8.5" };
        public static string[] AsphaltModulus_sVMA = { "17", "17", "17" };
        public static string[] AsphaltModulus_sTotalUnitWeight = { "148", "148", "148" };
        public static string[] AsphaltModulus_sHeatCapacity = { "0.23", "0.23", "0.23" };
        public static string[] AsphaltModulus_sThermalConductivity = { "0.67", "0.67", "0.67" };
        public static string[] AsphaltModulus_sThermalContraction = { "13.5", "13.5", "13.5" };
        
        // User Selected Measured Dynamic Modulus Test Data
        public static int[] AsphaltModulus_NoOfTemperatures = new int[] {5, 5, 5};
        public static int[] AsphaltModulus_NoOfFrequencies  = new int[] {6, 6, 6};
        /// <summary>
        /// The row is the slot and the columns are a capacity of 10. The first five columns are
        /// filled, which agrees with the count of 5, and the remaining columns hold empty strings.
        /// </summary>
        public static string[,] AsphaltModulus_TemperatureValues = new string[3, 10] {
                                                                                      {"14", "40", "70", "100", "130", "", "", "", "", ""},
                                                                                      {"14", "40", "70", "100", "130", "", "", "", "", ""},
                                                                                      {"14", "40", "70", "100", "130", "", "", "", "", ""}
                                                                                     };
        /// <summary>
        /// Six of the ten columns are filled, which agrees with the count of 6 in the frequency
        /// count array.
        /// </summary>
        public static string[,] AsphaltModulus_FrequencyValues = new string[3, 10] {
                                                                                     {"25", "10", "5", "1", "0.5", "0.1", "", "", "", ""},
                                                                                     {"25", "10", "5", "1", "0.5", "0.1", "", "", "", ""},
                                                                                     {"25", "10", "5", "1", "0.5", "0.1", "", "", "", ""}
                                                                                    };
        /// <summary>
        /// This array has no initializer, so every element is null rather than an empty string. Its
        /// two inner dimensions of 10 match the capacities of the temperature and frequency tables.
        /// </summary>
        public static string[,,] AsphaltModulus_DynamicModulusValues = new string[3,10,10];


        // Superpave Binder Test Data
        public static int[] SuperpaveBinderTestData_Temperatures = new int[] {1, 1, 1};
        public static string[,] SuperpaveBinderTestData_TemperatureValues = new string[3,20] {
                                                                                              {"58", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""},
                                                                                              {"58", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""},
                                                                                              {"58", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""}
                                                                                             };
        /// <summary>
        /// G and delta values share the temperature table's capacity of 20 and start as null.
        /// </summary>
        public static string[,] SuperpaveBinderTestData_GValues     = new string[3,20];
        public static string[,] SuperpaveBinderTestData_DeltaValues = new string[3,20];


        // Fracture Properties
        public static int[] FracturePropertyData_Temperatures = new int[] {1, 1, 1};
        public static string[,] FracturePropertyData_TemperatureValues = new string[3,5] { 
                                                                                          {"77", "", "", "", ""},
                                                                                          {"77", "", "", "", ""},
                                                                                          {"77", "", "", "", ""}
                                                                                         };
        /// <summary>
        /// The A and n tables have no initializer, so their entries are null until assigned.
        /// </summary>
        public static string[,] FracturePropertyData_AValues = new string[3,5];
        public static string[,] FracturePropertyData_nValues = new string[3,5];


        // Rutting Properties
        public static int[] RuttingPropertyData_Temperatures = new int[] { 1, 1, 1 };
        public static string[,] RuttingPropertyData_TemperatureValues = new string[3, 5] { 
                                                                                          {"104", "", "", "", ""},
                                                                                          {"104", "", "", "", ""},
                                                                                          {"104", "", "", "", ""}
                                                                                         };
        public static string[,] RuttingPropertyData_AValues = new string[3, 5];
        public static string[,] RuttingPropertyData_nValues = new string[3, 5];



        // existing AC layer
        public static bool[] ExistingAC_ifLTE = new bool[] { true, true };
        /// <summary>
        /// The count of 1 covers column 0 of both the temperature table ("77") and the resilient
        /// modulus table ("500").
        /// </summary>
        public static int[] ExistingAC_Temperatures = new int[2] { 1, 1 };
        public static string[,] ExistingAC_TemperatureValues = new string[2,20] {
                                                                                  {"77", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""}, 
                                                                                  {"77", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""}
                                                                                 };

        /// <summary>
        /// Column j of this table pairs with column j of the temperature table, so both must be
        /// filled and counted together.
        /// </summary>
        public static string[,] ExistingAC_ResilientModulus = new string[2,20] {
                                                                                {"500", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""},
                                                                                {"500", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""}
                                                                               };
        public static string[] ExistingAC_sPoissonRatio       = new string[2] { "0.35", "0.35" };
        public static string[] ExistingAC_sTotalUnitWeight    = new string[2] { "148", "148" };
        public static string[] ExistingAC_sCrackSpacing       = new string[2] { "15", "15" };
        public static string[] ExistingAC_sLTE                = new string[2] { "70", "70" };
        public static string[] ExistingAC_sLTE_STD            = new string[2] { "10", "10" };
        /// <summary>
        /// Of the Light, Medium and Heavy flags, only Medium starts true. Nothing in this class
        /// keeps exactly one of them set.
        /// </summary>
        public static bool[] ExistingAC_ifRadioButtonLight    = new bool[2];
        public static bool[] ExistingAC_ifRadioButtonMedium   = new bool[] { true, true };
        public static bool[] ExistingAC_ifRadioButtonHeavy    = new bool[2];
        /// <summary>
        /// Of the Alligator, Longitudinal, Transverse and Block flags, only Transverse starts true
        /// in both slots.
        /// </summary>
        public static bool[] ExistingAC_ifRadioButtonAlligator   = new bool[2];
        public static bool[] ExistingAC_ifRadioButtonLongitudinal= new bool[2];
        public static bool[] ExistingAC_ifRadioButtonTransverse  = new bool[] {true, true};
        public static bool[] ExistingAC_ifRadioButtonBlock       = new bool[2];
        /// <summary>
        /// This flag starts false in both slots while ExistingAC_ifLTE starts true.
        /// </summary>
        public static bool[] ExistingAC_ifRadioInputLTE          = new bool[2];
        public static string[] ExistingAC_sHeatCapacity          = new string[] {"0.23", "0.23"};
        public static string[] ExistingAC_sThermalConductivity   = new string[] { "0.67", "0.67" };
        public static string[] ExistingAC_sThermalContraction    = new string[] {"13.5", "13.5"};

        //crcp layer
        public static string[] ExistingCRCP_ResilientModulus     = new string[] {"3000", "3000"};
        public static string[] ExistingCRCP_sPoissonRatio        = new string[] {"0.15", "0.15"};
        public static string[] ExistingCRCP_sTotalUnitWeight     = new string[] {"148", "148"};
        public static string[] ExistingCRCP_sCrackSpacing        = new string[] {"10", "10"};
        public static string[] ExistingCRCP_sLTE                 = new string[] {"90", "90"};
        public static string[] ExistingCRCP_sLTE_STD             = new string[] {"10", "10"};
        public static string[] ExistingCRCP_sHeatCapacity        = new string[] {"0.23", "0.23"};
        public static string[] ExistingCRCP_sThermalConductivity = new string[] { "0.67", "0.67" };
        public static string[] ExistingCRCP_sThermalContraction  = new string[] {"5.5", "5.5"};

        //JPCP
        public static string[] ExistingJPCP_ResilientModulus     = new string[] { "4000", "4000" };
        public static string[] ExistingJPCP_sPoissonRatio        = new string[] { "0.15", "0.15" };
        public static string[] ExistingJPCP_sTotalUnitWeight     = new string[] { "148", "148" };
        public static string[] ExistingJPCP_sCrackSpacing        = new string[] { "15", "15" };
        public static string[] ExistingJPCP_sLTE                 = new string[] { "70", "70" };
        public static string[] ExistingJPCP_sLTE_STD             = new string[] { "10", "10" };
        public static string[] ExistingJPCP_sHeatCapacity        = new string[] { "0.23", "0.23" };
        public static string[] ExistingJPCP_sThermalConductivity = new string[] { "0.67", "0.67" }; 
        public static string[] ExistingJPCP_sThermalContraction  = new string[] { "5.5", "5.5" };



        //PCC Stabilized Material
        public static string[] PCC_StabilizedMaterial_sPoissonRatio        = new string[] { "0.2", "0.2" };
        public static string[] PCC_StabilizedMaterial_sTotalUnitWeight     = new string[] { "148", "148" };
        public static string[] PCC_StabilizedMaterial_MinResilientModulus  = new string[] { "200", "200" };
        public static string[] PCC_StabilizedMaterial_RuptureModulus       = new string[] { "200", "200" };
        public static string[] PCC_StabilizedMaterial_ElasticModulus       = new string[] { "200", "200",  };
        public static string[] PCC_StabilizedMaterial_sHeatCapacity        = new string[] {"0.23", "0.23"};
        public static string[] PCC_StabilizedMaterial_sThermalConductivity = new string[] {"0.67", "0.67"};
        public static string[] PCC_StabilizedMaterial_sThermalContraction  = new string[] {"5.5", "5.5"};


        //Unbound material
        public static string[] UnboundMaterial_sPoissonRatio  = { "0.35", "0.35", "0.4", "0.4", "0.4" };
        public static string[] UnboundMaterial_TypicalModulus = { "50", "50", "30", "30", "30" };
        /// <summary>
        /// The table is five slots by twelve columns with no initializer, so every entry starts
        /// null.
        /// </summary>
        public static string[,] UnboundMaterial_MonthlyModulus = new string[5,12];
        /// <summary>
        /// "level1" is the monthly values and "level2" the typical value.
        /// </summary>
        public static string[] UnboundMaterial_radioLevel = {"level2", "level2", "level2", "level2", "level2"};


        //+ Superpave binder grading
        public static string[] SuperpaveBinderGrading_lowTemperatureValues  = {"-10", "-16", "-22", "-28", "-34", "-40", "-46"};
        public static string[] SuperpaveBinderGrading_highTemperatureValues = { "46", "52", "58", "64", "70", "76", "82" };
        /// <summary>
        /// Both dimensions have seven entries, the same count as the two temperature lists. An
        /// empty string marks a cell with no value, and filled cells hold numbers as text.
        /// </summary>
        public static string[,] SuperpaveBinderGrading_RTFO_A = new string[7,7] {
            {"", "", "", "", "11.504", "10.101", "8.755"},
            {"13.386", "13.305", "12.755", "11.840", "10.707", "9.496", "8.310"},
            {"12.316", "12.248", "11.787", "11.010", "10.035", "8.976", ""},
            {"11.432", "11.375", "10.980", "10.312", "9.461", "8.524", ""},
            {"10.690", "10.641", "10.299", "9.715", "8.965", "8.129", ""},
            {"10.059", "10.015", "9.715", "9.200", "8.532", "", ""},
            {"9.514", "9.475", "9.209", "8.750", "8.151", "", ""}
        };
        // viscosity-temperature susceptibility (VTS)
        public static string[,] SuperpaveBinderGrading_RTFO_VTS = new string[7,7] {
            {"", "", "", "", "-3.901", "-3.393", "-2.905"},
            {"-4.570", "-4.541", "-4.342", "-4.012", "-3.602", "-3.164", "-2.736"},
            {"-4.172", "-4.147", "-3.981", "-3.701", "-3.350", "-2.968", ""},
            {"-3.842", "-3.822", "-3.680", "-3.440", "-3.134", "-2.798", ""},
            {"-3.566", "-3.548", "-3.426", "-3.217", "-2.948", "-2.648", ""},
            {"-3.331", "-3.315", "-3.208", "-3.024", "-2.785", "", ""},
            {"-3.128", "-3.114", "-3.019", "-2.856", "-2.642", "", ""}
        };

        /// <summary>
        /// This is an index into the high-temperature list: 3 selects "64" in every slot.
        /// </summary>
        public static int[] SuperpaveBinderGradingpgHighTempIndex = new int[] {3, 3, 3};
        /// <summary>
        /// This is an index into the low-temperature list: 2 selects "-22" in every slot.
        /// </summary>
        public static int[] SuperpaveBinderGradingpgLowTempIndex  = new int[] {2, 2, 2};
        /// <summary>
        /// The default "6422" is the digits of the two selected temperatures, "64" and "-22",
        /// without the minus sign. Nothing here keeps this string in step if either index changes.
        /// </summary>
        public static string[] SuperpaveBinderGradingTypeString = new string[] { "6422", "6422", "6422" };

    }
}
