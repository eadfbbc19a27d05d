/*
 * Keeps one shared copy of the project, input and analysis settings as public static fields that
 * any code in the application can read or overwrite. No field is computed: the static constructor
 * gives each one its starting value, and the runtime runs it once, just before the first access to
 * any member of Common. Per-layer data sits in parallel arrays indexed by the same layer slot:
 * three slots for the ACoverlay and AsphaltModulus arrays, two for the Existing and Subbase
 * arrays, and five for the UnboundMaterial arrays. The constructor also builds two form instances,
 * so the first access to Common creates them.
 */
using System;
using System.Windows.Forms;

namespace JALRAZO
{
    /// <summary>
    /// Not declared static, so the compiler still permits new Common(), but every member is static
    /// and an instance would hold nothing; all state here is shared across the application domain.
    /// </summary>
    public class Common
    {
        /// <summary>
        /// Twelve abbreviated labels indexed from 0, so month[0] is "Jan." and month[11] is "Dec.";
        /// a 1-based month number must be reduced by one first, since month[12] throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string[] month;
        /// <summary>
        /// Starts as an empty string rather than null, so length checks and string methods work
        /// before any file name has been stored.
        /// </summary>
        public static string relatedFileName;
        public static int projectNo;
        /// <summary>
        /// A new session starts with ifNeedSave false and ifConsistent true; ifNeedSaveDueToOutput
        /// is a separate flag, also false at start, so clearing one does not clear the other.
        /// </summary>
        public static bool ifNeedSave;
        public static bool ifConsistent;
        public static bool ifNeedSaveDueToOutput;
        public static string projectName;
        public static string projectFolderName;
        /// <summary>
        /// Starts at 0; the numeric codes are not named anywhere in this class, so compare against
        /// the values already in use elsewhere rather than inventing new ones.
        /// </summary>
        public static int measurementSystem;
        /// <summary>
        /// default_config_path and hcd_path start as bare relative names and executivePath starts
        /// empty; if a relative name is passed to .NET file APIs unchanged, it resolves against the
        /// current working directory, not the executable's folder.
        /// </summary>
        public static string default_config_path;
        public static string hcd_path;
        public static string executivePath;
        public static bool bPavementDesign;
        /// <summary>
        /// Each OK_ status field starts at 0 except OK_CriteriaAnalysisParameters, which starts at
        /// 2, the same start value as TrafficDesign_OKMonthlyAdjustment and
        /// TrafficDesign_OKYearlyAdjustment.
        /// </summary>
        public static int OK_GeneralInformation;
        public static int OK_ProjectIdentification;
        public static int OK_CriteriaAnalysisParameters;
        public static int OK_TrafficInput;
        public static int OK_ClimateInput;
        public static int OK_StructureInput;
        public static int OK_TreeProject;
        public static int OK_TreeInputs;
        public static int typeOfDesign;
        public static bool ifSpecifyConstructionInfo;
        /// <summary>
        /// designYear starts at 15 and typeOfDesign at 3; both are plain ints with no range check
        /// here, so any bound must be enforced by whoever writes them.
        /// </summary>
        public static int designYear;
        /// <summary>
        /// Construction months are plain ints, not tied to the month array; the default 6 read
        /// through month[6] gives "July", so treat a value as 1-based or 0-based explicitly before
        /// using it as an index.
        /// </summary>
        public static int baseConstructionMonth;
        public static int baseConstructionYear;
        public static int layerConstructionMonth;
        public static int layerConstructionYear;
        public static int trafficOpenMonth;
        public static int trafficOpenYear;
        public static string GeneralInformation_Description;
        public static string ProjectIdentification_location;
        public static string ProjectIdentification_projectID;
        public static string ProjectIdentification_sectionID;
        public static int ProjectIdentification_functionClass;
        /// <summary>
        /// Receives DateTime.Now when the static constructor runs, that is, at the first access to
        /// Common, not when a project is created or opened.
        /// </summary>
        public static DateTime ProjectIdentification_projectDate;
        public static int ProjectIdentification_stationFormat;
        /// <summary>
        /// stationBegin and stationEnd start as a single space, not empty, so string.IsNullOrEmpty
        /// reports false for them while string.IsNullOrWhiteSpace reports true.
        /// </summary>
        public static string ProjectIdentification_stationBegin;
        public static string ProjectIdentification_stationEnd;
        public static int ProjectIdentification_trafficDirection;
        /// <summary>
        /// Sized [3, 10, 10] by the constructor: the first index is the asphalt layer slot and the
        /// other two match the ten-slot rows of AsphaltModulus_TemperatureValues and
        /// AsphaltModulus_FrequencyValues. Its elements start null, not empty strings.
        /// </summary>
        public static string[, ,] AsphaltModulus_DynamicModulusValues;
        /// <summary>
        /// Per slot, binder grading starts on and binder test data starts off; both arrays have
        /// three entries, one per asphalt layer slot.
        /// </summary>
        public static bool[] AsphaltModulus_ifBinderGrading;
        public static bool[] AsphaltModulus_ifBinderTestData;
        public static string[] AsphaltModulus_s3_4Retain;
        public static string[] AsphaltModulus_s3_8Retain;
        public static string[] AsphaltModulus_sAirVoid;
        public static string[] AsphaltModulus_sEffectiveBindContent;
        public static string[] AsphaltModulus_sHeatCapacity;
        public static string[] AsphaltModulus_sMaterialType;
        public static string[] AsphaltModulus_sNo200Pass;
        public static string[] AsphaltModulus_sNo4Retain;
        public static string[] AsphaltModulus_sPoissonRatio;
        /// <summary>
        /// Holds the exact text "Level 3"; string comparison in .NET is case- and space-sensitive
        /// by default, and the unbound material level uses the different form "level2".
        /// </summary>
        public static string[] AsphaltModulus_sRadioButtonLevelName;
        public static string[] AsphaltModulus_sReferenceTemperature;
        public static string[] AsphaltModulus_sThermalConductivity;
        public static string[] AsphaltModulus_sThermalContraction;
        public static string[] AsphaltModulus_sTotalUnitWeight;
        public static string[] AsphaltModulus_sVMA;
        /// <summary>
        /// Each row has ten slots, of which only the first AsphaltModulus_NoOfTemperatures (5) or
        /// AsphaltModulus_NoOfFrequencies (6) are filled; the rest are empty strings, so a reader
        /// should stop at the count rather than scan to the end.
        /// </summary>
        public static string[,] AsphaltModulus_TemperatureValues, AsphaltModulus_FrequencyValues;
        /// <summary>
        /// The four OKEdit arrays hold one int per asphalt slot and all start at 0.
        /// </summary>
        public static int[] AsphaltModulus_FractureProperties_OKEdit, AsphaltModulus_RuttingProperties_OKEdit;
        public static int[] AsphaltModulus_NoOfFrequencies, AsphaltModulus_NoOfTemperatures;
        public static int[] AsphaltModulus_SuperpaveBinderGrading_OKEdit, AsphaltModulus_SuperpaveTestData_OKEdit;
        /// <summary>
        /// ExistingAC arrays hold two entries, one per existing-layer slot, matching
        /// StructureMaterial2_ExistingLayerThickness.
        /// </summary>
        public static bool[] ExistingAC_ifLTE;
        /// <summary>
        /// Count of filled entries in the matching row of ExistingAC_TemperatureValues and
        /// ExistingAC_ResilientModulus; it starts at 1 because only column 0 holds a value.
        /// </summary>
        public static int[] ExistingAC_Temperatures;
        public static string[,] ExistingAC_TemperatureValues, ExistingAC_ResilientModulus;
        public static string[] ExistingAC_sPoissonRatio, ExistingAC_sTotalUnitWeight;
        public static string[] ExistingAC_sCrackSpacing, ExistingAC_sLTE, ExistingAC_sLTE_STD;
        /// <summary>
        /// Radio-style flags in two groups per slot: Light, Medium and Heavy form one group and
        /// Alligator, Longitudinal, Transverse and Block the other. At start exactly one flag per
        /// group is true in each slot (Medium and Transverse).
        /// </summary>
        public static bool[] ExistingAC_ifRadioButtonLight, ExistingAC_ifRadioButtonMedium;
        public static bool[] ExistingAC_ifRadioButtonHeavy, ExistingAC_ifRadioButtonAlligator;
        public static bool[] ExistingAC_ifRadioButtonLongitudinal, ExistingAC_ifRadioButtonTransverse;
        public static bool[] ExistingAC_ifRadioButtonBlock;
        public static bool[] ExistingAC_ifRadioInputLTE;
        public static string[] ExistingAC_sHeatCapacity, ExistingAC_sThermalConductivity, ExistingAC_sThermalContraction;
        /// <summary>
        /// CRCP and JPCP arrays mirror each other field for field, two slots each, and differ only
        /// in starting values such as 3000 versus 4000 for the modulus and 10 versus 15 for crack
        /// spacing.
        /// </summary>
        public static string[] ExistingCRCP_ResilientModulus, ExistingCRCP_sPoissonRatio;
        public static string[] ExistingCRCP_sCrackSpacing, ExistingCRCP_sLTE, ExistingCRCP_sLTE_STD;
        public static string[] ExistingCRCP_sTotalUnitWeight;
        public static string[] ExistingCRCP_sHeatCapacity, ExistingCRCP_sThermalConductivity, ExistingCRCP_sThermalContraction;
        public static string[] ExistingJPCP_ResilientModulus, ExistingJPCP_sPoissonRatio;
        public static string[] ExistingJPCP_sCrackSpacing, ExistingJPCP_sLTE, ExistingJPCP_sLTE_STD;
        public static string[] ExistingJPCP_sTotalUnitWeight;
        public static string[] ExistingJPCP_sHeatCapacity, ExistingJPCP_sThermalConductivity, ExistingJPCP_sThermalContraction;
        public static string[] PCC_StabilizedMaterial_sPoissonRatio, PCC_StabilizedMaterial_sTotalUnitWeight;
        public static string[] PCC_StabilizedMaterial_MinResilientModulus, PCC_StabilizedMaterial_RuptureModulus;
        public static string[] PCC_StabilizedMaterial_ElasticModulus;
        public static string[] PCC_StabilizedMaterial_sHeatCapacity, PCC_StabilizedMaterial_sThermalConductivity;
        public static string[] PCC_StabilizedMaterial_sThermalContraction;
        /// <summary>
        /// Five slots each for the unbound material arrays, unlike the two-slot Existing and
        /// Subbase arrays; the second dimension of UnboundMaterial_MonthlyModulus is 12, one column
        /// per entry in month.
        /// </summary>
        public static string[] UnboundMaterial_sPoissonRatio, UnboundMaterial_TypicalModulus;
        public static string[,] UnboundMaterial_MonthlyModulus;
        public static string[] UnboundMaterial_radioLevel;
        /// <summary>
        /// Seven grading temperatures each; the low list descends from -10 to -46 in steps of 6 and
        /// the high list ascends from 46 to 82 in steps of 6, all stored as text.
        /// </summary>
        public static string[] SuperpaveBinderGrading_lowTemperatureValues, SuperpaveBinderGrading_highTemperatureValues;
        /// <summary>
        /// Both tables are 7 by 7 and leave exactly the same cells empty, so a cell is filled in
        /// RTFO_A exactly when it is filled in RTFO_VTS; an empty cell must be checked before
        /// parsing.
        /// </summary>
        public static string[,] SuperpaveBinderGrading_RTFO_A, SuperpaveBinderGrading_RTFO_VTS;
        /// <summary>
        /// Each Temperatures array in this group counts the filled columns in its row of the
        /// matching TemperatureValues table; every one starts at 1 with only column 0 filled.
        /// </summary>
        public static int[] RuttingPropertyData_Temperatures;
        public static string[,] RuttingPropertyData_TemperatureValues;
        public static string[,] RuttingPropertyData_AValues, RuttingPropertyData_nValues;
        public static int[] FracturePropertyData_Temperatures;
        public static string[,] FracturePropertyData_TemperatureValues;
        public static string[,] FracturePropertyData_AValues, FracturePropertyData_nValues;
        public static string[,] SuperpaveBinderTestData_TemperatureValues;
        public static int[] SuperpaveBinderTestData_Temperatures;
        public static string[,] SuperpaveBinderTestData_GValues;
        public static string[,] SuperpaveBinderTestData_DeltaValues;
        /// <summary>
        /// Indexes into the grading temperature lists, one per asphalt slot; the default 3 selects
        /// "64" from the high list and 2 selects "-22" from the low list.
        /// </summary>
        public static int[] SuperpaveBinderGradingpgHighTempIndex, SuperpaveBinderGradingpgLowTempIndex;
        public static string[] SuperpaveBinderGradingTypeString;
        public static int climateType;
        /// <summary>
        /// APTMachine starts at -1 and climateType at 1; neither value is named or checked in this
        /// class.
        /// </summary>
        public static int APTMachine;
        /// <summary>
        /// The totals start at 1 while the per-layer arrays below have three or two slots, so a
        /// total counts slots in use and must not exceed its array's length, or indexing past it
        /// throws.
        /// </summary>
        public static int StructureMaterial2_totalACoverlayers;
        public static int StructureMaterial2_totalExistinglayers;
        public static int StructureMaterial2_totalSubbaselayers;
        public static bool[] StructureMaterial2_ACoverlayDesignStatus;
        public static double[] StructureMaterial2_ACoverlayerThickness;
        public static double[] StructureMaterial2_ExistingLayerThickness, StructureMaterial2_SubbaseThickness;
        public static int[] StructureMaterial2_ACoverlayMaterialType, StructureMaterial2_ExisinglayerMaterialType;
        public static int[] StructureMaterial2_SubbaselayerMaterialType;
        public static int StructureMaterial2_SubgradeMaterialType;
        public static string[] StructureMaterial2_stringACoverlayMaterialType, StructureMaterial2_stringExisinglayerMaterialType;
        public static string[] StructureMaterial2_stringSubbaselayerMaterialType;
        public static string StructureMaterial2_stringSubgradeMaterialType;
        /// <summary>
        /// Interface values start at 1.0 for every slot in all three groups.
        /// </summary>
        public static double[] StructureMaterial2_ACoverlayerInterface;
        public static double[] StructureMaterial2_ExistingLayerInterface, StructureMaterial2_SubbaseInterface;
        public static int[] StructureMaterial2_ACoverlayerEditStatus, StructureMaterial2_ExistingLayerEditStatus;
        public static int[] StructureMaterial2_SubbaseLayerEditStatus;
        public static int StructureMaterial2_SubgradeEditStatus;
        /// <summary>
        /// IndexNo arrays hold 1-based numbers, one per slot: slot i holds i + 1, so
        /// ACoverlayIndexNo[2] is 3.
        /// </summary>
        public static int[] StructureMaterial2_ACoverlayIndexNo, StructureMaterial2_ExisinglayerIndexNo;
        public static int[] StructureMaterial2_SubbaselayerIndexNo;
        /// <summary>
        /// form3 and formGeneralInformation are built by the static constructor, while mainForm is
        /// never assigned there and stays null until some code stores the main form in it.
        /// </summary>
        public static FormNewProject form3;
        public static FormMain mainForm;
        public static FormGeneralInformation formGeneralInformation;
        public static float fTireCentralDistance;
        public static string hcdEndTime;
        /// <summary>
        /// Multiply a length in feet by this factor to get meters; for example 10 ft gives 3.048 m,
        /// and dividing by it converts back.
        /// </summary>
        public static double FeetToMeter;
        /// <summary>
        /// Traffic inputs are kept as text, for example "1000" and "3.0"; they parse as numbers
        /// only if the parse reads "." as the decimal separator, which a culture using "," would
        /// not.
        /// </summary>
        public static string TrafficDesign_monthlyESALs;
        public static string TrafficDesign_tirePressure;
        public static string TrafficDesign_axleLoad;
        public static string TrafficDesign_speed;
        public static string TrafficDesign_ADT_Begin;
        public static string TrafficDesign_ADT_End;
        public static string TrafficDesign_20YearEASLs;
        public static int TrafficDesign_OKMonthlyAdjustment;
        public static int TrafficDesign_OKYearlyAdjustment;
        /// <summary>
        /// Twelve entries, the same count as month, each starting at "1".
        /// </summary>
        public static string[] MonthlyAxleSetRepitition_adjustRatio;
        /// <summary>
        /// Three flags for a single growth choice; at start only ifNoGrowth is true, and code that
        /// sets one should clear the other two so that exactly one stays true.
        /// </summary>
        public static bool TrafficGrowthFactorForDesign_ifNoGrowth;
        public static bool TrafficGrowthFactorForDesign_ifLinearGrowth;
        public static bool TrafficGrowthFactorForDesign_ifCompoundGrowth;
        public static string TrafficGrowthFactorForDesign_growthRate;
        public static string TrafficInputForPerformance_sRadioButtonLevelName;
        public static string ClimateInput_currentFileName;
        public static string ClimateInput_latitude;
        public static string ClimateInput_longitude;
        public static string ClimateInput_Elevation;
        /// <summary>
        /// ifSeasonal starts false; seasonWaterTable holds four entries, all empty strings,
        /// alongside the single annualWaterTable value.
        /// </summary>
        public static bool ClimateInput_ifSeasonal;
        public static string ClimateInput_annualWaterTable;
        public static string[] ClimateInput_seasonWaterTable;
        public static int designLayerNumber;
        /// <summary>
        /// Model coefficients are stored as text, not numbers, so they must be parsed before
        /// arithmetic; the rutting k and Br values all start at "1".
        /// </summary>
        public static string Model_ReflectiveCrackingC1;
        public static string Model_Beta;
        public static string Model_Rutting_k1, Model_Rutting_k2, Model_Rutting_k3;
        public static string Model_Rutting_Br1, Model_Rutting_Br2, Model_Rutting_Br3;
        public static bool Model_Rutting_ifSpecialAnalysis;
        public static string Model_Crackpropagation_a1, Model_Crackpropagation_a2, Model_Crackpropagation_a3;
        public static bool Model_Crackpropagation_ifSpecialAnalysis;
        /// <summary>
        /// Three trial thicknesses start as "6", "4" and "2" in that order; TargetThickness_H
        /// starts at 0.0.
        /// </summary>
        public static string[] TrialThickness_H;
        public static double TargetThickness_H;
        public static int treeResultStatus;
        /// <summary>
        /// Four line-number fields, one per input section, all starting at 0.
        /// </summary>
        public static int GeneralInformationLineNo;
        public static int ClimateLineNo;
        public static int TrafficLineNo;
        public static int StructureMaterialPropertyLineNo;
        /// <summary>
        /// ifUserTerminate, ifTerminatedDueToError and ifForNCAT all start false and are separate
        /// flags, so a run can record a user stop and an error stop independently.
        /// </summary>
        public static bool ifUserTerminate;
        public static bool ifTerminatedDueToError;
        public static bool ifForNCAT;
        /// <summary>
        /// Each criterion has an on/off flag, a limit and a reliability. The flags are never
        /// assigned by the static constructor and start false, while every limit and all seven
        /// reliabilities (50.0) already hold numbers.
        /// </summary>
        public static double initialIRI;
        public static bool bTerminalIRI;
        /// <summary>
        /// Despite the int prefix these are doubles, so fractional limits such as the rutting
        /// default of 0.5 are kept exactly as given.
        /// </summary>
        public static double intLimit_TerminalIRI;
        public static double intReliability_TerminalIRI;
        public static bool bACTopCracking;
        public static double intLimit_ACTopCracking;
        public static double intReliability_ACTopCracking;
        public static bool bACBottomCracking;
        public static double intLimit_ACBottomCracking;
        public static double intReliability_ACBottomCracking;
        public static bool bLowTempCracking;
        public static double intLimit_LowTempCracking;
        public static double intReliability_LowTempCracking;
        public static bool bReflectiveCracking;
        /// <summary>
        /// Takes the place of an intLimit_ field for the reflective cracking criterion and starts
        /// at 50.0, next to intReliability_ReflectiveCracking.
        /// </summary>
        public static double AnalysisParameters_ReflectiveCracking;
        public static double intReliability_ReflectiveCracking;
        public static bool bChemFatigueCracking;
        public static double intLimit_ChemFatigueCracking;
        public static double intReliability_ChemFatigueCracking;
        public static bool bRutting;
        public static double intLimit_Rutting;
        public static double intReliability_Rutting;

        /// <summary>
        /// The runtime runs this at most once, before the first access to any member; if it throws,
        /// for example while building a form, every later access to Common throws
        /// TypeInitializationException for the rest of the application domain.
        /// </summary>
        static Common()
        {
            // One local variable is reused for many string arrays, but each use assigns a newly
            // created array, so no two fields share an instance and editing one field's entries
            // never changes another.
            string[] array = new string[]
            {
                "Jan.",
                "Feb.",
                "Mar.",
                "Apr.",
                "May",
                "June",
                "July",
                "Aug.",
                "Sep.",
                "Oct.",
                "Nov.",
                "Dec."
            };
            Common.month = array;
            Common.relatedFileName = "";
            Common.projectNo = 0;
            Common.ifNeedSave = false;
            Common.ifConsistent = true;
            Common.ifNeedSaveDueToOutput = false;
            // projectName starts as "Project1" and projectFolderName empty, so a folder must be
            // supplied before any path is built from the folder.
            Common.projectName = "Project1";
            Common.projectFolderName = "";
            Common.measurementSystem = 0;
            Common.default_config_path = "Default";
            Common.hcd_path = "hcd";
            Common.executivePath = "";
            Common.bPavementDesign = true;
            Common.OK_GeneralInformation = 0;
            Common.OK_ProjectIdentification = 0;
            Common.OK_CriteriaAnalysisParameters = 2;
            Common.OK_TrafficInput = 0;
            Common.OK_ClimateInput = 0;
            Common.OK_StructureInput = 0;
            Common.OK_TreeProject = 0;
            Common.OK_TreeInputs = 0;
            Common.typeOfDesign = 3;
            Common.ifSpecifyConstructionInfo = false;
            Common.designYear = 15;
            Common.baseConstructionMonth = 6;
            Common.baseConstructionYear = 1990;
            Common.layerConstructionMonth = 6;
            Common.layerConstructionYear = 2000;
            Common.trafficOpenMonth = 6;
            Common.trafficOpenYear = 2000;
            Common.GeneralInformation_Description = "";
            Common.ProjectIdentification_location = "01 Paris";
            Common.ProjectIdentification_projectID = "60  DELTA";
            Common.ProjectIdentification_sectionID = "";
            Common.ProjectIdentification_functionClass = 0;
            // Captured once here; opening another project later does not refresh it unless some
            // code assigns it again.
            Common.ProjectIdentification_projectDate = DateTime.Now;
            Common.ProjectIdentification_stationFormat = 0;
            Common.ProjectIdentification_stationBegin = " ";
            Common.ProjectIdentification_stationEnd = " ";
            Common.ProjectIdentification_trafficDirection = 0;
            Common.initialIRI = 63.0;
            Common.intLimit_TerminalIRI = 172.0;
            Common.intReliability_TerminalIRI = 50.0;
            Common.intLimit_ACTopCracking = 100.0;
            Common.intReliability_ACTopCracking = 50.0;
            Common.intLimit_ACBottomCracking = 500.0;
            Common.intReliability_ACBottomCracking = 50.0;
            Common.intLimit_LowTempCracking = 100.0;
            Common.intReliability_LowTempCracking = 50.0;
            Common.AnalysisParameters_ReflectiveCracking = 50.0;
            Common.intReliability_ReflectiveCracking = 50.0;
            Common.intLimit_ChemFatigueCracking = 25.0;
            Common.intReliability_ChemFatigueCracking = 50.0;
            Common.intLimit_Rutting = 0.5;
            Common.intReliability_Rutting = 50.0;
            // Fields assigned from here down are still at their defaults (null, 0 or false) while
            // the two forms below are constructed.
            Common.APTMachine = -1;
            Common.climateType = 1;
            // If either form's constructor reads Common, it re-enters this type while the static
            // constructor is still running on the same thread and sees every field assigned after
            // this point as null or zero.
            Common.form3 = new FormNewProject();
            Common.formGeneralInformation = new FormGeneralInformation();
            Common.fTireCentralDistance = 13.5f;
            Common.hcdEndTime = "20060301";
            Common.FeetToMeter = 0.3048;
            Common.TrafficDesign_monthlyESALs = "1000";
            Common.TrafficDesign_tirePressure = "100";
            Common.TrafficDesign_axleLoad = "18";
            Common.TrafficDesign_speed = "60";
            Common.TrafficDesign_ADT_Begin = "2000";
            Common.TrafficDesign_ADT_End = "3500";
            Common.TrafficDesign_20YearEASLs = "3.0";
            Common.TrafficDesign_OKMonthlyAdjustment = 2;
            Common.TrafficDesign_OKYearlyAdjustment = 2;
            // One ratio per month, twelve entries, matching the length of month.
            array = new string[]
            {
                "1",
                "1",
                "1",
                "1",
                "1",
                "1",
                "1",
                "1",
                "1",
                "1",
                "1",
                "1"
            };
            Common.MonthlyAxleSetRepitition_adjustRatio = array;
            Common.TrafficGrowthFactorForDesign_ifNoGrowth = true;
            Common.TrafficGrowthFactorForDesign_ifLinearGrowth = false;
            Common.TrafficGrowthFactorForDesign_ifCompoundGrowth = false;
            Common.TrafficGrowthFactorForDesign_growthRate = "4";
            Common.ClimateInput_currentFileName = "";
            Common.ClimateInput_latitude = "";
            Common.ClimateInput_longitude = "";
            Common.ClimateInput_Elevation = "";
            Common.ClimateInput_ifSeasonal = false;
            Common.ClimateInput_annualWaterTable = "";
            array = new string[]
            {
                "",
                "",
                "",
                ""
            };
            Common.ClimateInput_seasonWaterTable = array;
            Common.StructureMaterial2_totalACoverlayers = 1;
            Common.StructureMaterial2_totalExistinglayers = 1;
            Common.StructureMaterial2_totalSubbaselayers = 1;
            // A new bool[3] starts with all three entries false, so no AC overlay slot has its
            // design status set.
            bool[] array2 = new bool[3];
            Common.StructureMaterial2_ACoverlayDesignStatus = array2;
            Common.StructureMaterial2_ACoverlayerThickness = new double[]
            {
                2.0,
                2.0,
                2.0
            };
            // Filled element by element instead of with an initializer; the result is the same
            // two-entry array, 8.0 in each slot.
            double[] array2_ = new double[2];
            array2_[0] = 8.0;
            array2_[1] = 8.0;
            Common.StructureMaterial2_ExistingLayerThickness = array2_;
            array2_ = new double[2];
            array2_[0] = 8.0;
            array2_[1] = 8.0;
            Common.StructureMaterial2_SubbaseThickness = array2_;
            Common.StructureMaterial2_ACoverlayMaterialType = new int[]
            {
                1,
                1,
                1
            };
            // A new int[2] starts zeroed, so existing and subbase material types default to 0
            // while the AC overlay slots above default to 1.
            int[] array3 = new int[2];
            Common.StructureMaterial2_ExisinglayerMaterialType = array3;
            array3 = new int[2];
            Common.StructureMaterial2_SubbaselayerMaterialType = array3;
            Common.StructureMaterial2_SubgradeMaterialType = 0;
            array = new string[]
            {
                "",
                "",
                ""
            };
            Common.StructureMaterial2_stringACoverlayMaterialType = array;
            array = new string[]
            {
                "",
                ""
            };
            Common.StructureMaterial2_stringExisinglayerMaterialType = array;
            array = new string[]
            {
                "",
                ""
            };
            Common.StructureMaterial2_stringSubbaselayerMaterialType = array;
            Common.StructureMaterial2_stringSubgradeMaterialType = "";
            Common.StructureMaterial2_ACoverlayerInterface = new double[]
            {
                1.0,
                1.0,
                1.0
            };
            array2_ = new double[2];
            array2_[0] = 1.0;
            array2_[1] = 1.0;
            Common.StructureMaterial2_ExistingLayerInterface = array2_;
            array2_ = new double[2];
            array2_[0] = 1.0;
            array2_[1] = 1.0;
            Common.StructureMaterial2_SubbaseInterface = array2_;
            array3 = new int[3];
            Common.StructureMaterial2_ACoverlayerEditStatus = array3;
            array3 = new int[2];
            Common.StructureMaterial2_ExistingLayerEditStatus = array3;
            array3 = new int[2];
            Common.StructureMaterial2_SubbaseLayerEditStatus = array3;
            Common.StructureMaterial2_SubgradeEditStatus = 0;
            // Slot numbers 1 to 3 for the three AC overlay slots; the existing and subbase arrays
            // below follow the same pattern with 1 and 2.
            Common.StructureMaterial2_ACoverlayIndexNo = new int[]
            {
                1,
                2,
                3
            };
            array3 = new int[]
            {
                1,
                2
            };
            Common.StructureMaterial2_ExisinglayerIndexNo = array3;
            array3 = new int[]
            {
                1,
                2
            };
            Common.StructureMaterial2_SubbaselayerIndexNo = array3;
            Common.AsphaltModulus_ifBinderGrading = new bool[]
            {
                true,
                true,
                true
            };
            array2 = new bool[3];
            Common.AsphaltModulus_ifBinderTestData = array2;
            // All three slots start with the same text, so a code path that branches on the level
            // name treats each layer alike until it is edited.
            array = new string[]
            {
                "Level 3",
                "Level 3",
                "Level 3"
            };
            Common.AsphaltModulus_sRadioButtonLevelName = array;
            array = new string[]
            {
                "",
                "",
                ""
            };
            Common.AsphaltModulus_sMaterialType = array;
            array = new string[]
            {
                "0.35",
                "0.35",
                "0.35"
            };
            Common.AsphaltModulus_sPoissonRatio = array;
            array = new string[]
            {
                "70",
                "70",
                "70"
            };
            Common.AsphaltModulus_sReferenceTemperature = array;
            array3 = new int[3];
            Common.AsphaltModulus_SuperpaveBinderGrading_OKEdit = array3;
            array3 = new int[3];
            Common.AsphaltModulus_SuperpaveTestData_OKEdit = array3;
            array3 = new int[3];
            Common.AsphaltModulus_FractureProperties_OKEdit = array3;
            array3 = new int[3];
            Common.AsphaltModulus_RuttingProperties_OKEdit = array3;
            array = new string[]
            {
                "",
                "",
                ""
            };
            Common.AsphaltModulus_s3_4Retain = array;
            array = new string[]
            {
                "",
                "",
                ""
            };
            Common.AsphaltModulus_s3_8Retain = array;
            array = new string[]
            {
                "",
                "",
                ""
            };
            Common.AsphaltModulus_sNo4Retain = array;
            array = new string[]
            {
                "",
                "",
                ""
            };
            Common.AsphaltModulus_sNo200Pass = array;
            // Mix properties start identical across the three slots and are text; for example slot
            // 0 holds "11", "8.5", "17" and "148" for the binder content, air void, VMA and unit
            // weight fields.
            array = new string[]
            {
                "11",
                "11",
                "11"
            };
            Common.AsphaltModulus_sEffectiveBindContent = array;
            array = new string[]
            {
                "8.5",
                "8.5",
                "8.5"
            };
            Common.AsphaltModulus_sAirVoid = array;
            array = new string[]
            {
                "17",
                "17",
                "17"
            };
            Common.AsphaltModulus_sVMA = array;
            array = new string[]
            {
                "148",
                "148",
                "148"
            };
            Common.AsphaltModulus_sTotalUnitWeight = array;
            array = new string[]
            {
                "0.23",
                "0.23",
                "0.23"
            };
            Common.AsphaltModulus_sHeatCapacity = array;
            array = new string[]
            {
                "0.67",
                "0.67",
                "0.67"
            };
            Common.AsphaltModulus_sThermalConductivity = array;
            array = new string[]
            {
                "13.5",
                "13.5",
                "13.5"
            };
            Common.AsphaltModulus_sThermalContraction = array;
            // The counts 5 and 6 are exactly the number of non-empty leading entries in the
            // temperature and frequency tables that follow; changing a table's filled length
            // without its count would make them disagree.
            Common.AsphaltModulus_NoOfTemperatures = new int[]
            {
                5,
                5,
                5
            };
            Common.AsphaltModulus_NoOfFrequencies = new int[]
            {
                6,
                6,
                6
            };
            // Three rows of ten slots; row r belongs to asphalt slot r and holds "14", "40", "70",
            // "100" and "130" in columns 0 to 4, then five empty strings.
            string[,] array5 = new string[,]
            {
                {
                    "14",
                    "40",
                    "70",
                    "100",
                    "130",
                    "",
                    "",
                    "",
                    "",
                    ""
                },
                {
                    "14",
                    "40",
                    "70",
                    "100",
                    "130",
                    "",
                    "",
                    "",
                    "",
                    ""
                },
                {
                    "14",
                    "40",
                    "70",
                    "100",
                    "130",
                    "",
                    "",
                    "",
                    "",
                    ""
                }
            };
            Common.AsphaltModulus_TemperatureValues = array5;
            // Same three-by-ten shape as the temperature table, with six filled frequencies
            // ordered from "25" down to "0.1".
            array5 = new string[,]
            {
                {
                    "25",
                    "10",
                    "5",
                    "1",
                    "0.5",
                    "0.1",
                    "",
                    "",
                    "",
                    ""
                },
                {
                    "25",
                    "10",
                    "5",
                    "1",
                    "0.5",
                    "0.1",
                    "",
                    "",
                    "",
                    ""
                },
                {
                    "25",
                    "10",
                    "5",
                    "1",
                    "0.5",
                    "0.1",
                    "",
                    "",
                    "",
                    ""
                }
            };
            Common.AsphaltModulus_FrequencyValues = array5;
            // Allocated with no initializer, so all 300 cells start null rather than ""; readers
            // should handle null before calling string methods on a cell.
            Common.AsphaltModulus_DynamicModulusValues = new string[3, 10, 10];
            // A count of 1 in each slot matches the single "58" placed in column 0 of each row
            // below.
            Common.SuperpaveBinderTestData_Temperatures = new int[]
            {
                1,
                1,
                1
            };
            // Twenty columns per row, one filled, so up to twenty test temperatures fit per
            // asphalt slot.
            array5 = new string[,]
            {
                {
                    "58",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    ""
                },
                {
                    "58",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    ""
                },
                {
                    "58",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    ""
                }
            };
            Common.SuperpaveBinderTestData_TemperatureValues = array5;
            // G and Delta tables share the [3, 20] shape of the temperature table and start
            // entirely null, so row r, column c lines up with temperature column c.
            Common.SuperpaveBinderTestData_GValues = new string[3, 20];
            Common.SuperpaveBinderTestData_DeltaValues = new string[3, 20];
            Common.FracturePropertyData_Temperatures = new int[]
            {
                1,
                1,
                1
            };
            // Five columns per row with "77" in column 0, paired with the null-filled A and n
            // tables of the same [3, 5] shape that follow.
            array5 = new string[,]
            {
                {
                    "77",
                    "",
                    "",
                    "",
                    ""
                },
                {
                    "77",
                    "",
                    "",
                    "",
                    ""
                },
                {
                    "77",
                    "",
                    "",
                    "",
                    ""
                }
            };
            Common.FracturePropertyData_TemperatureValues = array5;
            Common.FracturePropertyData_AValues = new string[3, 5];
            Common.FracturePropertyData_nValues = new string[3, 5];
            Common.RuttingPropertyData_Temperatures = new int[]
            {
                1,
                1,
                1
            };
            // Same layout as the fracture tables, with "104" in column 0 of each row and the A and
            // n tables again starting null.
            array5 = new string[,]
            {
                {
                    "104",
                    "",
                    "",
                    "",
                    ""
                },
                {
                    "104",
                    "",
                    "",
                    "",
                    ""
                },
                {
                    "104",
                    "",
                    "",
                    "",
                    ""
                }
            };
            Common.RuttingPropertyData_TemperatureValues = array5;
            Common.RuttingPropertyData_AValues = new string[3, 5];
            Common.RuttingPropertyData_nValues = new string[3, 5];
            // Two existing-layer slots, both starting with ifLTE true while ifRadioInputLTE starts
            // false for both.
            array2 = new bool[]
            {
                true,
                true
            };
            Common.ExistingAC_ifLTE = array2;
            array3 = new int[]
            {
                1,
                1
            };
            Common.ExistingAC_Temperatures = array3;
            // Two rows of twenty columns with "77" in column 0 only, matching
            // ExistingAC_Temperatures of 1 per slot.
            array5 = new string[,]
            {
                {
                    "77",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    ""
                },
                {
                    "77",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    ""
                }
            };
            Common.ExistingAC_TemperatureValues = array5;
            // Same [2, 20] shape as the temperature table, so column c holds the modulus for the
            // temperature in column c; only column 0 ("500") starts filled.
            array5 = new string[,]
            {
                {
                    "500",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    ""
                },
                {
                    "500",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    ""
                }
            };
            Common.ExistingAC_ResilientModulus = array5;
            array = new string[]
            {
                "0.35",
                "0.35"
            };
            Common.ExistingAC_sPoissonRatio = array;
            array = new string[]
            {
                "148",
                "148"
            };
            Common.ExistingAC_sTotalUnitWeight = array;
            array = new string[]
            {
                "15",
                "15"
            };
            Common.ExistingAC_sCrackSpacing = array;
            array = new string[]
            {
                "70",
                "70"
            };
            Common.ExistingAC_sLTE = array;
            array = new string[]
            {
                "10",
                "10"
            };
            Common.ExistingAC_sLTE_STD = array;
            // Within the first group, Light and Heavy start false and Medium true in both slots.
            Common.ExistingAC_ifRadioButtonLight = new bool[]
            {
                false,
                false
            };
            array2 = new bool[]
            {
                true,
                true
            };
            Common.ExistingAC_ifRadioButtonMedium = array2;
            Common.ExistingAC_ifRadioButtonHeavy = new bool[]
            {
                false,
                false
            };
            // Within the second group, Alligator, Longitudinal and Block start false and
            // Transverse true in both slots.
            Common.ExistingAC_ifRadioButtonAlligator = new bool[]
            {
                false,
                false
            };
            Common.ExistingAC_ifRadioButtonLongitudinal = new bool[]
            {
                false,
                false
            };
            array2 = new bool[]
            {
                true,
                true
            };
            Common.ExistingAC_ifRadioButtonTransverse = array2;
            Common.ExistingAC_ifRadioButtonBlock = new bool[]
            {
                false,
                false
            };
            Common.ExistingAC_ifRadioInputLTE = new bool[]
            {
                false,
                false
            };
            array = new string[]
            {
                "0.23",
                "0.23"
            };
            Common.ExistingAC_sHeatCapacity = array;
            array = new string[]
            {
                "0.67",
                "0.67"
            };
            Common.ExistingAC_sThermalConductivity = array;
            array = new string[]
            {
                "13.5",
                "13.5"
            };
            Common.ExistingAC_sThermalContraction = array;
            // CRCP values start equal in both slots; the "5.5" thermal contraction here differs
            // from the "13.5" used for the asphalt and ExistingAC entries.
            array = new string[]
            {
                "3000",
                "3000"
            };
            Common.ExistingCRCP_ResilientModulus = array;
            array = new string[]
            {
                "0.15",
                "0.15"
            };
            Common.ExistingCRCP_sPoissonRatio = array;
            array = new string[]
            {
                "148",
                "148"
            };
            Common.ExistingCRCP_sTotalUnitWeight = array;
            array = new string[]
            {
                "10",
                "10"
            };
            Common.ExistingCRCP_sCrackSpacing = array;
            array = new string[]
            {
                "90",
                "90"
            };
            Common.ExistingCRCP_sLTE = array;
            array = new string[]
            {
                "10",
                "10"
            };
            Common.ExistingCRCP_sLTE_STD = array;
            array = new string[]
            {
                "0.23",
                "0.23"
            };
            Common.ExistingCRCP_sHeatCapacity = array;
            array = new string[]
            {
                "0.67",
                "0.67"
            };
            Common.ExistingCRCP_sThermalConductivity = array;
            array = new string[]
            {
                "5.5",
                "5.5"
            };
            Common.ExistingCRCP_sThermalContraction = array;
            // JPCP values follow the same two-slot layout as CRCP with their own starting numbers.
            array = new string[]
            {
                "4000",
                "4000"
            };
            Common.ExistingJPCP_ResilientModulus = array;
            array = new string[]
            {
                "0.15",
                "0.15"
            };
            Common.ExistingJPCP_sPoissonRatio = array;
            array = new string[]
            {
                "148",
                "148"
            };
            Common.ExistingJPCP_sTotalUnitWeight = array;
            array = new string[]
            {
                "15",
                "15"
            };
            Common.ExistingJPCP_sCrackSpacing = array;
            array = new string[]
            {
                "70",
                "70"
            };
            Common.ExistingJPCP_sLTE = array;
            array = new string[]
            {
                "10",
                "10"
            };
            Common.ExistingJPCP_sLTE_STD = array;
            array = new string[]
            {
                "0.23",
                "0.23"
            };
            Common.ExistingJPCP_sHeatCapacity = array;
            array = new string[]
            {
                "0.67",
                "0.67"
            };
            Common.ExistingJPCP_sThermalConductivity = array;
            array = new string[]
            {
                "5.5",
                "5.5"
            };
            Common.ExistingJPCP_sThermalContraction = array;
            // PCC stabilized material values are two slots of text; minimum resilient modulus,
            // rupture modulus and elastic modulus all start at "200".
            array = new string[]
            {
                "0.2",
                "0.2"
            };
            Common.PCC_StabilizedMaterial_sPoissonRatio = array;
            array = new string[]
            {
                "148",
                "148"
            };
            Common.PCC_StabilizedMaterial_sTotalUnitWeight = array;
            array = new string[]
            {
                "200",
                "200"
            };
            Common.PCC_StabilizedMaterial_MinResilientModulus = array;
            array = new string[]
            {
                "200",
                "200"
            };
            Common.PCC_StabilizedMaterial_RuptureModulus = array;
            array = new string[]
            {
                "200",
                "200"
            };
            Common.PCC_StabilizedMaterial_ElasticModulus = array;
            array = new string[]
            {
                "0.23",
                "0.23"
            };
            Common.PCC_StabilizedMaterial_sHeatCapacity = array;
            array = new string[]
            {
                "0.67",
                "0.67"
            };
            Common.PCC_StabilizedMaterial_sThermalConductivity = array;
            array = new string[]
            {
                "5.5",
                "5.5"
            };
            Common.PCC_StabilizedMaterial_sThermalContraction = array;
            // Five entries, unlike the three- and two-slot arrays above; the first two start at
            // "0.35" and the last three at "0.4".
            array = new string[]
            {
                "0.35",
                "0.35",
                "0.4",
                "0.4",
                "0.4"
            };
            Common.UnboundMaterial_sPoissonRatio = array;
            // Typical modulus follows the same split, "50" for the first two slots and "30" for
            // the last three.
            array = new string[]
            {
                "50",
                "50",
                "30",
                "30",
                "30"
            };
            Common.UnboundMaterial_TypicalModulus = array;
            // Five rows of twelve monthly cells, all starting null, so monthly values exist only
            // once something writes them.
            Common.UnboundMaterial_MonthlyModulus = new string[5, 12];
            // Stored in lowercase with no space, a different spelling from the "Level 3" and
            // "Level 1" strings used elsewhere, so comparisons must match this exact text.
            array = new string[]
            {
                "level2",
                "level2",
                "level2",
                "level2",
                "level2"
            };
            Common.UnboundMaterial_radioLevel = array;
            array = new string[]
            {
                "-10",
                "-16",
                "-22",
                "-28",
                "-34",
                "-40",
                "-46"
            };
            Common.SuperpaveBinderGrading_lowTemperatureValues = array;
            array = new string[]
            {
                "46",
                "52",
                "58",
                "64",
                "70",
                "76",
                "82"
            };
            Common.SuperpaveBinderGrading_highTemperatureValues = array;
            // Seven rows by seven columns with some cells left empty: row 0 is empty in columns 0
            // to 3, rows 2 to 4 in column 6, and rows 5 and 6 in columns 5 and 6.
            array5 = new string[,]
            {
                {
                    "",
                    "",
                    "",
                    "",
                    "11.504",
                    "10.101",
                    "8.755"
                },
                {
                    "13.386",
                    "13.305",
                    "12.755",
                    "11.840",
                    "10.707",
                    "9.496",
                    "8.310"
                },
                {
                    "12.316",
                    "12.248",
                    "11.787",
                    "11.010",
                    "10.035",
                    "8.976",
                    ""
                },
                {
                    "11.432",
                    "11.375",
                    "10.980",
                    "10.312",
                    "9.461",
                    "8.524",
                    ""
                },
                {
                    "10.690",
                    "10.641",
                    "10.299",
                    "9.715",
                    "8.965",
                    "8.129",
                    ""
                },
                {
                    "10.059",
                    "10.015",
                    "9.715",
                    "9.200",
                    "8.532",
                    "",
                    ""
                },
                {
                    "9.514",
                    "9.475",
                    "9.209",
                    "8.750",
                    "8.151",
                    "",
                    ""
                }
            };
            Common.SuperpaveBinderGrading_RTFO_A = array5;
            // Shares its shape and empty cells with RTFO_A; every filled value here is negative,
            // for example row 1, column 0 is "-4.570".
            array5 = new string[,]
            {
                {
                    "",
                    "",
                    "",
                    "",
                    "-3.901",
                    "-3.393",
                    "-2.905"
                },
                {
                    "-4.570",
                    "-4.541",
                    "-4.342",
                    "-4.012",
                    "-3.602",
                    "-3.164",
                    "-2.736"
                },
                {
                    "-4.172",
                    "-4.147",
                    "-3.981",
                    "-3.701",
                    "-3.350",
                    "-2.968",
                    ""
                },
                {
                    "-3.842",
                    "-3.822",
                    "-3.680",
                    "-3.440",
                    "-3.134",
                    "-2.798",
                    ""
                },
                {
                    "-3.566",
                    "-3.548",
                    "-3.426",
                    "-3.217",
                    "-2.948",
                    "-2.648",
                    ""
                },
                {
                    "-3.331",
                    "-3.315",
                    "-3.208",
                    "-3.024",
                    "-2.785",
                    "",
                    ""
                },
                {
                    "-3.128",
                    "-3.114",
                    "-3.019",
                    "-2.856",
                    "-2.642",
                    "",
                    ""
                }
            };
            Common.SuperpaveBinderGrading_RTFO_VTS = array5;
            // The high index 3 and low index 2 start the same in all three asphalt slots; an index
            // above 6 would fall outside the seven-entry temperature lists.
            Common.SuperpaveBinderGradingpgHighTempIndex = new int[]
            {
                3,
                3,
                3
            };
            Common.SuperpaveBinderGradingpgLowTempIndex = new int[]
            {
                2,
                2,
                2
            };
            // All three asphalt slots start with the same type string.
            array = new string[]
            {
                "6422",
                "6422",
                "6422"
            };
            Common.SuperpaveBinderGradingTypeString = array;
            // Crack propagation coefficients start at "15", "30" and "1200", and both
            // ifSpecialAnalysis flags start false.
            Common.Model_ReflectiveCrackingC1 = "-4.20";
            Common.Model_Beta = "5.0";
            Common.Model_Rutting_k1 = "1";
            Common.Model_Rutting_k2 = "1";
            Common.Model_Rutting_k3 = "1";
            Common.Model_Rutting_Br1 = "1";
            Common.Model_Rutting_Br2 = "1";
            Common.Model_Rutting_Br3 = "1";
            Common.Model_Rutting_ifSpecialAnalysis = false;
            Common.Model_Crackpropagation_a1 = "15";
            Common.Model_Crackpropagation_a2 = "30";
            Common.Model_Crackpropagation_a3 = "1200";
            Common.Model_Crackpropagation_ifSpecialAnalysis = false;
            // Starts at "Level 1", unlike the asphalt slots, which start at "Level 3".
            Common.TrafficInputForPerformance_sRadioButtonLevelName = "Level 1";
            // Three trial thickness strings in descending order, "6", "4" and "2", kept as text
            // like the other inputs.
            array = new string[]
            {
                "6",
                "4",
                "2"
            };
            Common.TrialThickness_H = array;
            Common.TargetThickness_H = 0.0;
            // designLayerNumber and treeResultStatus both start at 0.
            Common.designLayerNumber = 0;
            Common.treeResultStatus = 0;
            Common.GeneralInformationLineNo = 0;
            Common.ClimateLineNo = 0;
            Common.TrafficLineNo = 0;
            Common.StructureMaterialPropertyLineNo = 0;
            // Termination and NCAT flags are reset to false last, after every other field has its
            // starting value.
            Common.ifUserTerminate = false;
            Common.ifTerminatedDueToError = false;
            Common.ifForNCAT = false;
        }
    }
}
