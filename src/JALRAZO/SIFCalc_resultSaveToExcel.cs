/*
 * Writes the project's pavement overlay inputs and monthly results into a new Excel workbook
 * through COM interop and saves it as an .xls file in the project folder. resultOutput first
 * builds an "Input Summary" sheet from the shared Common settings, moving one row cursor down the
 * page. Then, depending on ifDesign, it fills either one results table or three trial tables from
 * SIFCalc's computed monthly arrays, recording where each column landed. Chart sheets for rut
 * depth and reflective cracking are built from those recorded columns. Long loops pump Windows
 * messages and check Common.ifUserTerminate; once it is set, the charts and the save are skipped.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;

using System.Runtime.InteropServices;
using System.Drawing;

namespace JALRAZO
{
    /// <summary>
    /// pavement structure design module.
    /// </summary>
    public partial class SIFCalc
    {
        /// <summary>
        /// output results to Excel.
        /// </summary>
        /// <param name="ifDesign">if it is doing design.</param>
        public static void resultOutput(int ifDesign)
        {
            // These COM references are declared before the try block so the finally block can
            // close and release whatever had been created, even when a step fails part way
            // through. Each one holds only the most recent object assigned to it.
            Excel.Application xlApp = null;
            Excel._Workbook workbook = null;
            Excel._Worksheet worksheet = null;
            Excel.Range range = null;
            Excel.Range range2 = null;
            Excel._Chart chart = null;
            Excel.Series trialSeries = null;
            // Becomes true only after SaveAs succeeds. An exception or a user cancel leaves it
            // false, so the workbook is then closed without saving.
            bool ifSaveFile = false;
            // For a folder F and a project name N, this gives F\_N\N.xls. The file sits in a
            // subfolder whose name is the project name with a leading underscore.
            string fileAndDir = Common.projectFolderName + "\\_" + Common.projectName + "\\" + Common.projectName + ".xls";
            // The stored construction month is zero-based, so 1 is added; a stored 0 gives
            // January. This runs before the try block, so a month outside 0..11 makes the DateTime
            // constructor throw to the caller before Excel is started.
            DateTime constructDate = new DateTime(Common.layerConstructionYear, Common.layerConstructionMonth + 1, 1);
            try
            {
                // Forces a garbage collection before a new Excel process is started, the same step
                // the finally block takes after releasing the COM objects.
                GC.Collect();
                // Excel runs hidden while the workbook is built. Workbooks.Add with Missing uses
                // the default template, and later steps look up worksheets by the names Sheet1,
                // Sheet2 and Sheet3, so those sheets must exist in it.
                xlApp = new Excel.Application();
                xlApp.Visible = false;
                workbook = (Excel._Workbook)(xlApp.Workbooks.Add(System.Reflection.Missing.Value));

                // sheet 1 
                string outputString = "";
                // One-based row cursor for the Input Summary sheet. Each block writes at the
                // current row and then advances it, and an extra increment leaves a blank row
                // between sections. Every later position on this sheet depends on how many
                // increments came before it.
                int xlLineNo = 1;

                #region Input Summary    

                // sheet 1 general 
                worksheet = (Excel._Worksheet)workbook.Worksheets.get_Item("Sheet1");

                // Gives every cell a solid fill with ColorIndex 2, which is white in the default
                // palette. This hides the gridlines so only the borders drawn later show.
                worksheet.Cells.Interior.ColorIndex = 2;
                worksheet.Cells.Interior.Pattern = Excel.XlPattern.xlPatternSolid;
                worksheet.Cells.Interior.PatternColorIndex = Excel.XlPattern.xlPatternAutomatic;

                worksheet.Cells.Font.Name = "Arial";
                worksheet.Cells.Font.Size = 10;
                // Columns A to C are kept narrow so they act as indents: section titles go in
                // column B (2), item labels in column C (3), and values in column G (7).
                worksheet.get_Range("A:A", "A:A").ColumnWidth = 1.3;
                worksheet.get_Range("B:B", "B:B").ColumnWidth = 1.5;
                worksheet.get_Range("C:C", "C:C").ColumnWidth = 2;
                worksheet.get_Range("D:D", "E:E").ColumnWidth = 22;
                worksheet.get_Range("F:F", "G:G").ColumnWidth = 15;
                worksheet.get_Range("H:H", "M:M").ColumnWidth = 15;

                // The project title goes in B1 with ".apj" appended to the project name, in bold
                // 18-point text with ColorIndex 11.
                worksheet.Cells[xlLineNo, 2] = "Project:" + Common.projectName + ".apj";
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 2], worksheet.Cells[xlLineNo, 2]);
                range.Font.FontStyle = "Bold";
                range.Font.Size = 18;
                range.Font.ColorIndex = 11;
                // Two increments leave row 2 blank, so General Information starts on row 3.
                xlLineNo++;
                xlLineNo++;

                // sheet 1 Section 1 
                Common.GeneralInformationLineNo = xlLineNo;
                worksheet.Cells[xlLineNo, 2] = "General Information";
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 2], worksheet.Cells[xlLineNo, 2]);
                range.Font.FontStyle = "Bold";
                range.Font.Size = 14;
                range.Font.ColorIndex = 11;
                xlLineNo++;

                // Each item row follows one pattern: the label in column C and the value in column
                // G, with the value in font ColorIndex 5 (blue in the default palette).
                worksheet.Cells[xlLineNo, 3] = "Type of Overlay Design";
                string TypeOfDesign = "";
                // Only design type codes 3, 4 and 5 have a text. Any other code leaves
                // TypeOfDesign empty, so the value cell is blank.
                if (Common.typeOfDesign == 3)
                    TypeOfDesign = "AC/AC";
                else if (Common.typeOfDesign == 4)
                    TypeOfDesign = "AC/JPCP(JRCP)";
                else if (Common.typeOfDesign == 5)
                    TypeOfDesign = "AC/CRCP";
                worksheet.Cells[xlLineNo, 7] = TypeOfDesign;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "Design Life";
                // Design life is written as text, for example "20 years" when designYear is 20.
                worksheet.Cells[xlLineNo, 7] = Common.designYear.ToString() + " years";
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                xlLineNo++;

                xlLineNo++;

                // sheet 1 Construction Information
                worksheet.Cells[xlLineNo, 3] = "Construction Information";
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 3], worksheet.Cells[xlLineNo, 3]);
                range.Font.FontStyle = "Bold";
                // When construction information is not specified, "Not Specified" goes on the
                // heading row itself. Otherwise two more rows are added, one for the overlay
                // construction month and one for traffic opening.
                if (Common.ifSpecifyConstructionInfo == false)
                    worksheet.Cells[xlLineNo, 7] = "Not Specified";
                else
                {                  
                    string ss = "";
                    xlLineNo++;
                    worksheet.Cells[xlLineNo, 3] = "Overlay Pavement Construction:";
                    // Builds "month/year" text from the zero-based month. For example, a stored
                    // month of 5 gives "6/" followed by the year. The mmm,yyyy number format
                    // changes the display only if Excel takes the text as a date.
                    ss = (Common.layerConstructionMonth + 1).ToString() + "/" + Common.layerConstructionYear.ToString();
                    worksheet.Cells[xlLineNo, 7] = ss;
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                    range.NumberFormatLocal = "mmm,yyyy";
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    range.Font.ColorIndex = 5;
                    
                    xlLineNo++;
                    worksheet.Cells[xlLineNo, 3] = "Traffic Open:";
                    // Same conversion as the construction date: the zero-based trafficOpenMonth is
                    // shifted by one before it is joined with the year.
                    ss = (Common.trafficOpenMonth + 1).ToString() + "/" + Common.trafficOpenYear.ToString();
                    worksheet.Cells[xlLineNo, 7] = ss;
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                    range.NumberFormatLocal = "mmm,yyyy";
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    range.Font.ColorIndex = 5;
                }

                // The note box has a fixed position, I3:L10, merged into one bordered,
                // light-filled block. Because it does not follow xlLineNo, it sits beside the
                // first rows of the summary no matter how long the sheet becomes.
                range = worksheet.get_Range("I3", "L10");
                range.WrapText = true;
                range.MergeCells = true;
                range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                range.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                range.Interior.ColorIndex = 35;
                // Cell (3, 9) is I3, the top-left cell of the merged box, so its value fills the
                // box. The newline after "Note:" starts the description on its own line, and wrap
                // text is on.
                worksheet.Cells[3, 9] = ("Note:\n" + Common.GeneralInformation_Description);

                // Skips past the last construction row and leaves one blank row before Project
                // Identification.
                xlLineNo++;
                xlLineNo++;

                // sheet 1 Section 2
                worksheet.Cells[xlLineNo, 3] = "Project Identification";
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 3], worksheet.Cells[xlLineNo, 3]);
                range.Font.FontStyle = "Bold";
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "District";
                // The project identification values from Common are written into column G as they
                // are stored, without reformatting.
                worksheet.Cells[xlLineNo, 7] = Common.ProjectIdentification_location;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "County";
                worksheet.Cells[xlLineNo, 7] = Common.ProjectIdentification_projectID;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "CSJ";
                worksheet.Cells[xlLineNo, 7] = Common.ProjectIdentification_sectionID;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "Functional Class";
                // Functional class codes 0 and 1 are mapped to text. Since outputString is still
                // empty at this point, any other code leaves the cell blank.
                if (Common.ProjectIdentification_functionClass == 0)
                { outputString = "Major Collectors"; }
                else if (Common.ProjectIdentification_functionClass == 1)
                { outputString = "Minor Collectors"; }              

                worksheet.Cells[xlLineNo, 7] = outputString;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "Date";
                // The "MMM-dd-yyyy" pattern uses the current culture's abbreviated month names.
                worksheet.Cells[xlLineNo, 7] = Common.ProjectIdentification_projectDate.ToString("MMM-dd-yyyy");
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                xlLineNo++;

                // Station format codes 0, 1 and 2 choose the reference-mark format text shown on
                // the next row.
                if (Common.ProjectIdentification_stationFormat == 0)
                { outputString = "Feet: 00+00"; }
                else if (Common.ProjectIdentification_stationFormat == 1)
                { outputString = "Miles: 0.000"; }
                else if (Common.ProjectIdentification_stationFormat == 2)
                { outputString = "Latitude/Longitude"; }

                worksheet.Cells[xlLineNo, 3] = "Reference Mark Format";
                worksheet.Cells[xlLineNo, 7] = outputString;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "Reference Mark Begin:";
                worksheet.Cells[xlLineNo, 7] = Common.ProjectIdentification_stationBegin;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "Reference Mark End:";
                worksheet.Cells[xlLineNo, 7] = Common.ProjectIdentification_stationEnd;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                xlLineNo++;

                xlLineNo++;

                // sheet 1 Section 3
                worksheet.Cells[xlLineNo, 3] = "Performance Criteria";
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 3], worksheet.Cells[xlLineNo, 3]);
                range.Font.FontStyle = "Bold";
                // The word "Limit" in column G heads the two criteria rows below it.
                worksheet.Cells[xlLineNo, 7] = "Limit";
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "Reflective Cracking Rate (%)";
                // The value range runs from G to J, so a long value stays left-aligned across
                // those four columns.
                worksheet.Cells[xlLineNo, 7] = Common.AnalysisParameters_ReflectiveCracking.ToString();
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 10]);
                range.Font.ColorIndex = 5;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "AC Rutting (in)";
                // The rutting limit is written as text from Common.intLimit_Rutting. The same
                // value is copied later into a hidden column of the results table, where it feeds
                // the chart's limit line.
                worksheet.Cells[xlLineNo, 7] = Common.intLimit_Rutting.ToString();
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 10]);
                range.Font.ColorIndex = 5;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                xlLineNo++;

                xlLineNo++;

                // sheet 1 Section 4
                Common.TrafficLineNo = xlLineNo;
                worksheet.Cells[xlLineNo, 2] = "Traffic";
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 2], worksheet.Cells[xlLineNo, 2]);
                range.Font.FontStyle = "Bold";
                range.Font.Size = 14;
                range.Font.ColorIndex = 11;
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "ADT-Beginning (Veh/Day):";
                // Traffic values are written as stored, and the cells are left-aligned so numbers
                // line up with the text values above them.
                worksheet.Cells[xlLineNo, 7] = Common.TrafficDesign_ADT_Begin;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "ADT-End 20 YR (Veh/Day):";
                worksheet.Cells[xlLineNo, 7] = Common.TrafficDesign_ADT_End;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "18 kip ESAL 20 YR (1 DR) (millions):";
                worksheet.Cells[xlLineNo, 7] = Common.TrafficDesign_20YearEASLs;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "Operation Speed (mph):";
                worksheet.Cells[xlLineNo, 7] = Common.TrafficDesign_speed;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                xlLineNo++;

                xlLineNo++;

                // sheet 1 Section 5 
                Common.ClimateLineNo = xlLineNo;
                worksheet.Cells[xlLineNo, 2] = "Climate";
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 2], worksheet.Cells[xlLineNo, 2]);
                range.Font.FontStyle = "Bold";
                range.Font.Size = 14;
                range.Font.ColorIndex = 11;
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "ICM File:";
                // Shows only the file name of the climate file, between the last backslash and the
                // last dot. For example, "dir\site.icm" gives start 3 and end 8, so Substring(4,
                // 4) returns "site". A name with no dot gives a negative length, so Substring
                // throws and the catch block reports the error.
                int startIndex1 = Common.ClimateInput_currentFileName.LastIndexOf("\\");
                int endIndex1 = Common.ClimateInput_currentFileName.LastIndexOf(".");
                outputString = Common.ClimateInput_currentFileName.Substring(startIndex1 + 1, endIndex1 - startIndex1 - 1);
                worksheet.Cells[xlLineNo, 7] = outputString;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "Latitude (degrees.minutes):";
                // Latitude and longitude are written as stored and shown in degrees.minutes form.
                worksheet.Cells[xlLineNo, 7] = Common.ClimateInput_latitude;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "Longitude (degrees.minutes):";
                worksheet.Cells[xlLineNo, 7] = Common.ClimateInput_longitude;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                xlLineNo++;

                worksheet.Cells[xlLineNo, 3] = "Elevation (ft):";
                worksheet.Cells[xlLineNo, 7] = Common.ClimateInput_Elevation;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                xlLineNo++;

                xlLineNo++;
                
                // sheet 1 Section 6
                Common.StructureMaterialPropertyLineNo = xlLineNo;
                worksheet.Cells[xlLineNo, 2] = "Structure & Material Properties";
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 2], worksheet.Cells[xlLineNo, 2]);
                range.Font.FontStyle = "Bold";
                range.Font.Size = 14;
                range.Font.ColorIndex = 11;

                // layer material input
                int layerNo = 0;

                // sheet 1 Section 6.a - a = AC
                for (int iii = 0; iii < Common.StructureMaterial2_totalACoverlayers; iii++)
                {
                    // layerNo keeps counting across the AC overlay, existing layer and base layer
                    // loops and the final subgrade. With two overlays, one existing layer and one
                    // base layer, the headings run from Layer1 to Layer4 and the subgrade becomes
                    // Layer5.
                    layerNo++;
                    outputString = "Layer" + layerNo.ToString() + "--AC Overlay";
                    // Two increments: one leaves a blank row and one moves to the layer heading
                    // row.
                    xlLineNo++;
                    xlLineNo++;
                    worksheet.Cells[xlLineNo, 3] = outputString;
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 3], worksheet.Cells[xlLineNo, 3]);
                    range.Font.FontStyle = "Bold";
                    // A layer that is not flagged for design shows its fixed thickness. A flagged
                    // layer instead gets a "Trial Thicknesses (in)" block showing three trial
                    // values.
                    if (Common.StructureMaterial2_ACoverlayDesignStatus[iii] == false)
                    {
                        xlLineNo++;
                        worksheet.Cells[xlLineNo, 3] = "Layer Thickness (in):";
                        worksheet.Cells[xlLineNo, 7] = Common.StructureMaterial2_ACoverlayerThickness[iii].ToString();
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    }
                    else
                    {
                        xlLineNo++;
                        worksheet.Cells[xlLineNo, 3] = "This Layer Thickness is for Design:";
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 3], worksheet.Cells[xlLineNo, 3]);
                        range.Font.ColorIndex = 3;
                        
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 9]);
                        worksheet.Cells[xlLineNo, 7] = "Trial Thicknesses (in)";
                        range.MergeCells = true;
                        range.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        range.Interior.ColorIndex = 35;
                        range.Font.Bold = true;

                        for (int j = 1; j < 2; j++)
                            worksheet.Cells[xlLineNo + 1, 7 + j] = Common.TargetThickness_H.ToString() + " (Recomm.)";
                        worksheet.Cells[xlLineNo + 1, 7] = Common.TargetThickness_H + 0.5;
                        worksheet.Cells[xlLineNo + 1, 9] = Common.TargetThickness_H - 0.5;
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo + 1, 7], worksheet.Cells[xlLineNo + 1, 9]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;

                        // Only the middle, recommended cell is set to red (ColorIndex 3). The
                        // other two trial values stay blue.
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo + 1, 8], worksheet.Cells[xlLineNo + 1, 8]);
                        range.Font.ColorIndex = 3;

                        // Moves the cursor onto the trial-value row, so the next increment starts
                        // the Material Type row below it.
                        xlLineNo++;
                    }

                    xlLineNo++;
                    worksheet.Cells[xlLineNo, 3] = "Material Type:";
                    worksheet.Cells[xlLineNo, 7] = Common.StructureMaterial2_stringACoverlayMaterialType[iii];
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                    range.Font.ColorIndex = 5;
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    xlLineNo++;

                    worksheet.Cells[xlLineNo, 3] = "Poisson Ratio:";
                    // StructureMaterial2_ACoverlayIndexNo holds one-based material numbers, so 1
                    // is subtracted before the AsphaltModulus arrays are indexed. An index of 0
                    // would give -1 and throw.
                    worksheet.Cells[xlLineNo, 7] = Common.AsphaltModulus_sPoissonRatio[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1];
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                    range.Font.ColorIndex = 5;
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    xlLineNo++;

                    worksheet.Cells[xlLineNo, 3] = "Thermal Coefficient of Expansion (1e-6 in/in/F):";
                    worksheet.Cells[xlLineNo, 7] = Common.AsphaltModulus_sThermalContraction[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1];
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                    range.Font.ColorIndex = 5;
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    xlLineNo++;

                    worksheet.Cells[xlLineNo, 3] = "Superpave PG Binder Grading:";
                    // Splits a four-character grading code into two pairs joined by a dash; for
                    // example "6422" becomes "64-22". The string needs at least four characters,
                    // or Substring throws.
                    worksheet.Cells[xlLineNo, 7] = Common.SuperpaveBinderGradingTypeString[iii].Substring(0, 2) + "-" + Common.SuperpaveBinderGradingTypeString[iii].Substring(2, 2);
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                    range.Font.ColorIndex = 5;
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                    string thisType = Common.StructureMaterial2_stringACoverlayMaterialType[iii];
                    // For the four SMAR mix types, the binder cell is overwritten with "N/A". The
                    // grading is still formatted first, so its string must be long enough even for
                    // these types.
                    if (thisType == "SMAR-C-I" || thisType == "SMAR-C-II" ||
                        thisType == "SMAR-F-I" || thisType == "SMAR-F-II")
                    {
                        worksheet.Cells[xlLineNo, 7] = "N/A";
                    }

                    xlLineNo++;

                    worksheet.Cells[xlLineNo, 3] = "Dynamic Modulus Input Level:";
                    // The input level is matched by exact string. A name other than "Level 1",
                    // "Level 2" or "Level 3" leaves the value cell empty and adds no detail rows.
                    if (Common.AsphaltModulus_sRadioButtonLevelName[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1] == "Level 1")
                    {
                        worksheet.Cells[xlLineNo, 7] = "Level 1 (Test Data)";
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        // One increment ends the level row and a second leaves a blank row before
                        // the dynamic modulus heading.
                        xlLineNo++;

                        xlLineNo++;
                        worksheet.Cells[xlLineNo, 3] = "Dynamic Modulus E* (ksi)";
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 3], worksheet.Cells[xlLineNo, 3]);
                        range.Font.Underline = Excel.XlUnderlineStyle.xlUnderlineStyleSingle;

                        int rowNo = Common.AsphaltModulus_NoOfTemperatures[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1];// E*(temperature, frequency);
                        int colNo = Common.AsphaltModulus_NoOfFrequencies[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1];

                        // The modulus table has a two-row header. Column D's "Temperature(F)" cell
                        // is merged down both rows, and "Frequency(Hz)" is merged across the
                        // frequency columns of the first row.
                        xlLineNo++;
                        xlLineNo++;
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 4], worksheet.Cells[xlLineNo + 1, 4]);
                        worksheet.Cells[xlLineNo, 4] = "Temperature(F)";
                        range.MergeCells = true;
                        range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        range.Interior.ColorIndex = 35;
                        range.Font.Bold = true;                  

                        // The frequency title spans colNo columns starting at E. For six
                        // frequencies, it merges E through J.
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 5], worksheet.Cells[xlLineNo, 5 + colNo - 1]);
                        worksheet.Cells[xlLineNo, 5] = "Frequency(Hz)";
                        range.MergeCells = true;
                        range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        range.Interior.ColorIndex = 35;
                        range.Font.Bold = true;

                        // The second header row lists each frequency, in columns E onward, with
                        // the same fill and bold style as the titles.
                        for (int j = 0; j < colNo; j++)
                        {
                            worksheet.Cells[xlLineNo + 1, 5 + j] = Common.AsphaltModulus_FrequencyValues[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1, j];
                            range = worksheet.get_Range(worksheet.Cells[xlLineNo + 1, 5 + j], worksheet.Cells[xlLineNo + 1, 5 + j]);
                            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                            range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                            range.Interior.ColorIndex = 35;
                            range.Font.Bold = true;
                        }
                        // Moves the cursor onto the frequency row. Each temperature row then
                        // increments before writing, so the table body starts right below it.
                        xlLineNo++;

                        // One row per temperature: the temperature in column D, then the modulus
                        // for each frequency in columns E onward, in 9-point blue text.
                        for (int j = 0; j < rowNo; j++)
                        {
                            xlLineNo++;
                            worksheet.Cells[xlLineNo, 4] = Common.AsphaltModulus_TemperatureValues[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1, j];
                            range = worksheet.get_Range(worksheet.Cells[xlLineNo, 4], worksheet.Cells[xlLineNo, 4]);
                            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                            range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                            range.Interior.ColorIndex = 35;
                            range.Font.Bold = true;

                            for (int k = 0; k < colNo; k++)
                            {
                                worksheet.Cells[xlLineNo, 5 + k] = Common.AsphaltModulus_DynamicModulusValues[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1, j, k];
                                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 5 + k], worksheet.Cells[xlLineNo, 5 + k]);
                                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                                range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                                range.Font.ColorIndex = 5;
                                range.Font.Size = 9;
                            }
                        }
                    }
                    else if (Common.AsphaltModulus_sRadioButtonLevelName[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1] == "Level 2")
                    {
                        // Level 2 lists the mix inputs for this layer: four aggregate gradation
                        // values and two volumetric values, each read with the same one-based
                        // material index.
                        worksheet.Cells[xlLineNo, 7] = "Level 2 (Witczak Model)";
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        xlLineNo++;
                        worksheet.Cells[xlLineNo, 3] = "Aggregate Gradation";
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 3], worksheet.Cells[xlLineNo, 3]);
                        range.Font.Underline = Excel.XlUnderlineStyle.xlUnderlineStyleSingle;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "% Retained 3/4 inch Sieve:";
                        worksheet.Cells[xlLineNo, 7] = Common.AsphaltModulus_s3_4Retain[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "% Retained 3/8 inch Sieve:";
                        worksheet.Cells[xlLineNo, 7] = Common.AsphaltModulus_s3_8Retain[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "% Retained #4 Sieve:";
                        worksheet.Cells[xlLineNo, 7] = Common.AsphaltModulus_sNo4Retain[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "% Passing #200 Sieve:";
                        worksheet.Cells[xlLineNo, 7] = Common.AsphaltModulus_sNo200Pass[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        // A blank row separates the gradation block from the volumetric block.
                        xlLineNo++;
                        worksheet.Cells[xlLineNo, 3] = "Volumetric Properties";
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 3], worksheet.Cells[xlLineNo, 3]);
                        range.Font.Underline = Excel.XlUnderlineStyle.xlUnderlineStyleSingle;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "Air Void (%):";
                        worksheet.Cells[xlLineNo, 7] = Common.AsphaltModulus_sAirVoid[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "VMA (%):";
                        worksheet.Cells[xlLineNo, 7] = Common.AsphaltModulus_sVMA[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    }
                    else if (Common.AsphaltModulus_sRadioButtonLevelName[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1] == "Level 3")
                    {
                        // Level 3 writes only the level name, with no table or mix details.
                        worksheet.Cells[xlLineNo, 7] = "Level 3 (Default Value)";
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    }

                    // Two increments leave a blank row before the fracture heading, and two more
                    // put the column headers one row below it.
                    xlLineNo++;
                    xlLineNo++;
                    worksheet.Cells[xlLineNo, 3] = "AC Fracture Properties";
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 3], worksheet.Cells[xlLineNo, 3]);
                    range.Font.Underline = Excel.XlUnderlineStyle.xlUnderlineStyleSingle;
                    xlLineNo++;
                    xlLineNo++;

                    // Header cells for the fracture table: temperature in D, then the A and n
                    // values in E and F.
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 4], worksheet.Cells[xlLineNo, 4]);
                    worksheet.Cells[xlLineNo, 4] = "Temperature(F)";
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    range.Interior.ColorIndex = 35;
                    range.Font.Bold = true;

                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 5], worksheet.Cells[xlLineNo, 5]);
                    worksheet.Cells[xlLineNo, 5] = "A";
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    range.Interior.ColorIndex = 35;
                    range.Font.Bold = true;

                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 6], worksheet.Cells[xlLineNo, 6]);
                    worksheet.Cells[xlLineNo, 6] = "n";
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    range.Interior.ColorIndex = 35;
                    range.Font.Bold = true;

                    // ttt is the number of fracture test temperatures for this material. Each one
                    // adds a row holding the temperature and its A and n values.
                    int ttt = Common.FracturePropertyData_Temperatures[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1];
                    for (int j = 0; j < ttt; j++)
                    {
                        xlLineNo++;
                        worksheet.Cells[xlLineNo, 4] = Common.FracturePropertyData_TemperatureValues[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1, j];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 4], worksheet.Cells[xlLineNo, 4]);
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        range.Interior.ColorIndex = 35;
                        range.Font.Bold = true;

                        worksheet.Cells[xlLineNo, 5] = Common.FracturePropertyData_AValues[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1, j];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 5], worksheet.Cells[xlLineNo, 5]);
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        range.Font.ColorIndex = 5;

                        worksheet.Cells[xlLineNo, 6] = Common.FracturePropertyData_nValues[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1, j];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 6], worksheet.Cells[xlLineNo, 6]);
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        range.Font.ColorIndex = 5;
                    }

                    // The rutting properties table uses the same three-column layout, with alpha
                    // and mu headers. Its values come from the RuttingPropertyData arrays, with
                    // their own temperature count.
                    xlLineNo++;
                    xlLineNo++;
                    worksheet.Cells[xlLineNo, 3] = "AC Rutting Properties";
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 3], worksheet.Cells[xlLineNo, 3]);
                    range.Font.Underline = Excel.XlUnderlineStyle.xlUnderlineStyleSingle;
                    xlLineNo++;
                    xlLineNo++;

                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 4], worksheet.Cells[xlLineNo, 4]);
                    worksheet.Cells[xlLineNo, 4] = "Temperature(F)";
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    range.Interior.ColorIndex = 35;
                    range.Font.Bold = true;

                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 5], worksheet.Cells[xlLineNo, 5]);
                    worksheet.Cells[xlLineNo, 5] = "alpha";
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    range.Interior.ColorIndex = 35;
                    range.Font.Bold = true;

                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 6], worksheet.Cells[xlLineNo, 6]);
                    worksheet.Cells[xlLineNo, 6] = "mu";
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    range.Interior.ColorIndex = 35;
                    range.Font.Bold = true;

                    // ttt is reused for the rutting temperature count, which can differ from the
                    // fracture count.
                    ttt = Common.RuttingPropertyData_Temperatures[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1];
                    for (int j = 0; j < ttt; j++)
                    {
                        xlLineNo++;
                        worksheet.Cells[xlLineNo, 4] = Common.RuttingPropertyData_TemperatureValues[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1, j];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 4], worksheet.Cells[xlLineNo, 4]);
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        range.Interior.ColorIndex = 35;
                        range.Font.Bold = true;

                        worksheet.Cells[xlLineNo, 5] = Common.RuttingPropertyData_AValues[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1, j];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 5], worksheet.Cells[xlLineNo, 5]);
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        range.Font.ColorIndex = 5;

                        worksheet.Cells[xlLineNo, 6] = Common.RuttingPropertyData_nValues[Common.StructureMaterial2_ACoverlayIndexNo[iii] - 1, j];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 6], worksheet.Cells[xlLineNo, 6]);
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        range.Font.ColorIndex = 5;
                    }
                }// end for a

                // sheet 1 Section 6.c - c = Existing Layer
                for (int iii = 0; iii < Common.StructureMaterial2_totalExistinglayers; iii++)
                {
                    // Existing layers follow the AC overlays and always show thickness and
                    // material type. Further rows depend on the material type string.
                    layerNo++;
                    outputString = "Layer" + layerNo.ToString() + "--Existing Layer";
                    xlLineNo++;

                    xlLineNo++;
                    worksheet.Cells[xlLineNo, 3] = outputString;
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 3], worksheet.Cells[xlLineNo, 3]);
                    range.Font.FontStyle = "Bold";

                    // sheet 1 Section 6.c.1 - c = Existing Layer - 1
                    xlLineNo++;
                    worksheet.Cells[xlLineNo, 3] = "Layer Thickness (in):";
                    worksheet.Cells[xlLineNo, 7] = Common.StructureMaterial2_ExistingLayerThickness[iii].ToString();
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                    range.Font.ColorIndex = 5;
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    xlLineNo++;

                    worksheet.Cells[xlLineNo, 3] = "Material Type:";
                    worksheet.Cells[xlLineNo, 7] = Common.StructureMaterial2_stringExisinglayerMaterialType[iii];
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                    range.Font.ColorIndex = 5;
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                    // sheet 1 Section 6.c.2 - c = Existing Layer - 2's Poisson ratio, thermal, material modulus etc.
                    if (Common.StructureMaterial2_stringExisinglayerMaterialType[iii].Equals("Existing AC"))
                    {
                        xlLineNo++;
                        worksheet.Cells[xlLineNo, 3] = "Poisson Ratio:";
                        worksheet.Cells[xlLineNo, 7] = Common.ExistingAC_sPoissonRatio[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "Thermal Coefficient of Expansion (1e-6 in/in/F):";
                        worksheet.Cells[xlLineNo, 7] = Common.ExistingAC_sThermalContraction[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "Cracking Type:";
                        // The four cracking flags are checked in order, and a later true flag
                        // overwrites an earlier one; for example, Alligator and Block both true
                        // shows "Block Cracking". With no flag set, the cell is empty.
                        string strCompType = "";
                        if (Common.ExistingAC_ifRadioButtonAlligator[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1])
                            strCompType = "Alligator Cracking";
                        if (Common.ExistingAC_ifRadioButtonLongitudinal[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1])
                            strCompType = "Longitudinal Cracking";
                        if (Common.ExistingAC_ifRadioButtonTransverse[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1])
                            strCompType = "Transverse Cracking";
                        if (Common.ExistingAC_ifRadioButtonBlock[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1])
                            strCompType = "Block Cracking";
                        worksheet.Cells[xlLineNo, 7] = strCompType;
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        // A transverse-cracked layer with LTE input shows its LTE on this row.
                        // Every other case shows a severity instead, and there too the last true
                        // flag among Low, Medium and High wins.
                        if (Common.ExistingAC_ifRadioButtonTransverse[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1]
                            && Common.ExistingAC_ifRadioInputLTE[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1])
                        {
                            worksheet.Cells[xlLineNo, 3] = "Load Transfer Efficiency (LTE) (%):";
                            worksheet.Cells[xlLineNo, 7] = Common.ExistingAC_sLTE[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1];
                        }
                        else
                        {
                            worksheet.Cells[xlLineNo, 3] = "Cracking Severity Level:";
                            string strSeverity = "";
                            if (Common.ExistingAC_ifRadioButtonLight[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1])
                                strSeverity = "Low";
                            if (Common.ExistingAC_ifRadioButtonMedium[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1])
                                strSeverity = "Medium";
                            if (Common.ExistingAC_ifRadioButtonHeavy[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1])
                                strSeverity = "High";

                            worksheet.Cells[xlLineNo, 7] = strSeverity;
                        }
                        // This range starts one row up, so the same blue, left-aligned style
                        // reaches both the cracking type value and the LTE or severity value below
                        // it.
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo - 1, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                        // Crack spacing appears only for transverse cracking, on an extra row.
                        if (Common.ExistingAC_ifRadioButtonTransverse[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1])
                        {
                            xlLineNo++;
                            worksheet.Cells[xlLineNo, 3] = "Crack Spacing:";
                            worksheet.Cells[xlLineNo, 7] = Common.ExistingAC_sCrackSpacing[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1];
                            range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                            range.Font.ColorIndex = 5;
                            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        }

                        // A blank row, then the heading for the backcalculated modulus table, then
                        // another blank row before its two-column header.
                        xlLineNo++;
                        xlLineNo++;
                        worksheet.Cells[xlLineNo, 3] = "FWD Backcalculated Modulus";
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 3], worksheet.Cells[xlLineNo, 3]);
                        range.Font.Underline = Excel.XlUnderlineStyle.xlUnderlineStyleSingle;
                        xlLineNo++;
                        xlLineNo++;

                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 4], worksheet.Cells[xlLineNo, 4]);
                        worksheet.Cells[xlLineNo, 4] = "Temperature(F)";
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        range.Interior.ColorIndex = 35;
                        range.Font.Bold = true;

                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 5], worksheet.Cells[xlLineNo, 5]);
                        worksheet.Cells[xlLineNo, 5] = "Modulus (ksi)";
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        range.Interior.ColorIndex = 35;
                        range.Font.Bold = true;
                        // ttt here is a new variable scoped to this block, holding the number of
                        // FWD temperatures. Each one adds a row with the temperature and its
                        // modulus.
                        int ttt = Common.ExistingAC_Temperatures[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1];

                        for (int j = 0; j < ttt; j++)
                        {
                            xlLineNo++;
                            worksheet.Cells[xlLineNo, 4] = Common.ExistingAC_TemperatureValues[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1, j];
                            range = worksheet.get_Range(worksheet.Cells[xlLineNo, 4], worksheet.Cells[xlLineNo, 4]);
                            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                            range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                            range.Interior.ColorIndex = 35;
                            range.Font.Bold = true;

                            worksheet.Cells[xlLineNo, 5] = Common.ExistingAC_ResilientModulus[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1, j];
                            range = worksheet.get_Range(worksheet.Cells[xlLineNo, 5], worksheet.Cells[xlLineNo, 5]);
                            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                            range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                            range.Font.ColorIndex = 5;
                        }

                    }// end if - Existing AC

                    // JPCP and CRCP layers show five fixed rows each: Poisson ratio, thermal
                    // coefficient, crack spacing, modulus and LTE with its standard deviation. The
                    // values come from their own Existing arrays, through the one-based layer
                    // index.
                    if (Common.StructureMaterial2_stringExisinglayerMaterialType[iii].Equals("Existing JPCP"))
                    {
                        xlLineNo++;
                        worksheet.Cells[xlLineNo, 3] = "Poisson Ratio:";
                        worksheet.Cells[xlLineNo, 7] = Common.ExistingJPCP_sPoissonRatio[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "Thermal Coefficient of Expansion (1e-6 in/in/F):";
                        worksheet.Cells[xlLineNo, 7] = Common.ExistingJPCP_sThermalContraction[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "Crack Spacing (ft):";
                        worksheet.Cells[xlLineNo, 7] = Common.ExistingJPCP_sCrackSpacing[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "Modulus (ksi):";
                        worksheet.Cells[xlLineNo, 7] = Common.ExistingJPCP_ResilientModulus[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "Load Transfer Efficiency (LTE) (%)";
                        worksheet.Cells[xlLineNo, 7] = Common.ExistingJPCP_sLTE[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "LTE Standard Deviation: ";
                        worksheet.Cells[xlLineNo, 7] = Common.ExistingJPCP_sLTE_STD[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                    }// end if - Existing JPCC

                    // The CRCP block has the same layout as JPCP but reads the ExistingCRCP
                    // arrays.
                    if (Common.StructureMaterial2_stringExisinglayerMaterialType[iii].Equals("Existing CRCP"))
                    {
                        xlLineNo++;
                        worksheet.Cells[xlLineNo, 3] = "Poisson Ratio:";
                        worksheet.Cells[xlLineNo, 7] = Common.ExistingCRCP_sPoissonRatio[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "Thermal Coefficient of Expansion (1e-6 in/in/F):";
                        worksheet.Cells[xlLineNo, 7] = Common.ExistingCRCP_sThermalContraction[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "Crack Spacing (ft):";
                        worksheet.Cells[xlLineNo, 7] = Common.ExistingCRCP_sCrackSpacing[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "Modulus (ksi):";
                        worksheet.Cells[xlLineNo, 7] = Common.ExistingCRCP_ResilientModulus[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "Load Transfer Efficiency (%)";
                        worksheet.Cells[xlLineNo, 7] = Common.ExistingCRCP_sLTE[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft; 
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "LTE Standard Deviation:";
                        worksheet.Cells[xlLineNo, 7] = Common.ExistingCRCP_sLTE_STD[Common.StructureMaterial2_ExisinglayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                    } // end if - Existing CRCC

                }// end for c

                // d = Base Layer
                for (int iii = 0; iii < Common.StructureMaterial2_totalSubbaselayers; iii++)
                {
                    // Base layers use the Subbase arrays. Their index numbers are one-based, like
                    // the other material index arrays.
                    layerNo++;
                    outputString = "Layer" + layerNo.ToString() + "--Base Layer";
                    xlLineNo++;

                    xlLineNo++;
                    worksheet.Cells[xlLineNo, 3] = outputString;
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 3], worksheet.Cells[xlLineNo, 3]);
                    range.Font.FontStyle = "Bold";

                    // sheet 1 Section 6.d.1 - d = Base Layer - 1
                    xlLineNo++;

                    worksheet.Cells[xlLineNo, 3] = "Layer Thickness (in):";
                    worksheet.Cells[xlLineNo, 7] = Common.StructureMaterial2_SubbaseThickness[iii].ToString();
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                    range.Font.ColorIndex = 5;
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    xlLineNo++;

                    worksheet.Cells[xlLineNo, 3] = "Material Type:";
                    worksheet.Cells[xlLineNo, 7] = Common.StructureMaterial2_stringSubbaselayerMaterialType[iii];
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                    range.Font.ColorIndex = 5;
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    xlLineNo++;

                    // sheet 1 Section 6.d.2 - d = Base Layer - 2's Poisson ratio, thermal, material modulus etc.
                    if (Common.StructureMaterial2_stringSubbaselayerMaterialType[iii].Equals("Granular Base"))
                    {
                        worksheet.Cells[xlLineNo, 3] = "Poisson Ratio:";
                        worksheet.Cells[xlLineNo, 7] = Common.UnboundMaterial_sPoissonRatio[Common.StructureMaterial2_SubbaselayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "Modulus Input Level:";
                        // Only the exact string "level1" selects the 12-month modulus table. Any
                        // other value is labeled Level 2 and shows one typical modulus.
                        if (Common.UnboundMaterial_radioLevel[Common.StructureMaterial2_SubbaselayerIndexNo[iii] - 1] == "level1")
                        {
                            worksheet.Cells[xlLineNo, 7] = "Level 1 (Monthly value):";
                            range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                            range.Font.ColorIndex = 5;
                            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                            xlLineNo++;

                            xlLineNo++;

                            range = worksheet.get_Range(worksheet.Cells[xlLineNo, 4], worksheet.Cells[xlLineNo, 4]);
                            worksheet.Cells[xlLineNo, 4] = "Month";
                            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                            range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                            range.Interior.ColorIndex = 35;
                            range.Font.Bold = true;

                            range = worksheet.get_Range(worksheet.Cells[xlLineNo, 5], worksheet.Cells[xlLineNo, 5]);
                            worksheet.Cells[xlLineNo, 5] = "Modulus(ksi)";
                            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                            range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                            range.Interior.ColorIndex = 35;
                            range.Font.Bold = true;

                            // Writes exactly 12 rows, one for each Common.month entry (index 0 to
                            // 11), with that month's modulus for this material.
                            for (int j = 0; j < 12; j++)
                            {
                                xlLineNo++;
                                worksheet.Cells[xlLineNo, 4] = Common.month[j];
                                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 4], worksheet.Cells[xlLineNo, 4]);
                                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                                range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                                range.Interior.ColorIndex = 35;
                                range.Font.Bold = true;

                                worksheet.Cells[xlLineNo, 5] = Common.UnboundMaterial_MonthlyModulus[Common.StructureMaterial2_SubbaselayerIndexNo[iii] - 1, j];
                                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 5], worksheet.Cells[xlLineNo, 5]);
                                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                                range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                                range.Font.ColorIndex = 5;
                                range.Font.Size = 9;
                            }
                        }
                        else
                        {
                            worksheet.Cells[xlLineNo, 7] = "Level 2 (Typical value):";
                            range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                            range.Font.ColorIndex = 5;
                            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                            xlLineNo++;

                            worksheet.Cells[xlLineNo, 3] = "Typical Modulus (ksi):";
                            worksheet.Cells[xlLineNo, 7] = Common.UnboundMaterial_TypicalModulus[Common.StructureMaterial2_SubbaselayerIndexNo[iii] - 1];
                            range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                            range.Font.ColorIndex = 5;
                            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        }
                    }
                    else
                    {
                        worksheet.Cells[xlLineNo, 3] = "Poisson Ratio:";
                        worksheet.Cells[xlLineNo, 7] = Common.PCC_StabilizedMaterial_sPoissonRatio[Common.StructureMaterial2_SubbaselayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "Thermal Coefficient of Expansion (1e-6 in/in/F):";
                        worksheet.Cells[xlLineNo, 7] = Common.PCC_StabilizedMaterial_sThermalContraction[Common.StructureMaterial2_SubbaselayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlLineNo++;

                        worksheet.Cells[xlLineNo, 3] = "Modulus (ksi):";
                        worksheet.Cells[xlLineNo, 7] = Common.PCC_StabilizedMaterial_ElasticModulus[Common.StructureMaterial2_SubbaselayerIndexNo[iii] - 1];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                        range.Font.ColorIndex = 5;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    }

                }// end for d

                // e = Subgrade
                layerNo++;
                // The subgrade is always listed after the base layers, under the next layer
                // number.
                outputString = "Layer" + layerNo.ToString() + "--Subgrade";
                xlLineNo++;

                xlLineNo++;
                worksheet.Cells[xlLineNo, 3] = outputString;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 3], worksheet.Cells[xlLineNo, 3]);
                range.Font.FontStyle = "Bold";

                // sheet 1 Section 6.e.1 - e = Subgrade - 1
                xlLineNo++;
                worksheet.Cells[xlLineNo, 3] = "Poisson Ratio:";
                // The subgrade reads entry 2 of the unbound-material arrays, a fixed index, rather
                // than an index taken from a layer list.
                worksheet.Cells[xlLineNo, 7] = Common.UnboundMaterial_sPoissonRatio[2];
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                xlLineNo++;

                // sheet 1 Section 6.e.2 - e = Subgrade - 2's modulus input level etc.
                worksheet.Cells[xlLineNo, 3] = "Modulus Input Level:";
                // The same level rule as for granular bases: "level1" gives a monthly table and
                // any other value a single typical modulus.
                if (Common.UnboundMaterial_radioLevel[2] == "level1")
                {
                    worksheet.Cells[xlLineNo, 7] = "Level 1 (Monthly value):";
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                    range.Font.ColorIndex = 5;
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    xlLineNo++;
                    xlLineNo++;

                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 4], worksheet.Cells[xlLineNo, 4]);
                    worksheet.Cells[xlLineNo, 4] = "Month";
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    range.Interior.ColorIndex = 35;
                    range.Font.Bold = true;

                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 5], worksheet.Cells[xlLineNo, 5]);
                    worksheet.Cells[xlLineNo, 5] = "Modulus(ksi)";
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    range.Interior.ColorIndex = 35;
                    range.Font.Bold = true;

                    for (int j = 0; j < 12; j++)
                    {
                        xlLineNo++;
                        worksheet.Cells[xlLineNo, 4] = Common.month[j];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 4], worksheet.Cells[xlLineNo, 4]);
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        range.Interior.ColorIndex = 35;
                        range.Font.Bold = true;

                        worksheet.Cells[xlLineNo, 5] = Common.UnboundMaterial_MonthlyModulus[2, j];
                        range = worksheet.get_Range(worksheet.Cells[xlLineNo, 5], worksheet.Cells[xlLineNo, 5]);
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        range.Font.ColorIndex = 5;
                        range.Font.Size = 9;
                    }
                }
                else
                {
                    worksheet.Cells[xlLineNo, 7] = "Level 2 (Typical value):";
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                    range.Font.ColorIndex = 5;
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    xlLineNo++;

                    worksheet.Cells[xlLineNo, 3] = "Typical Modulus (ksi):";
                    worksheet.Cells[xlLineNo, 7] = Common.UnboundMaterial_TypicalModulus[2];
                    range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                    range.Font.ColorIndex = 5;
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                }

                // Leaves a blank row after the subgrade block before the calibration section.
                xlLineNo++;

                // model calibration
                xlLineNo++;
                // The calibration section lists the model coefficients held in Common. Each group
                // has a bold heading in column C followed by one label and value row per
                // coefficient.
                worksheet.Cells[xlLineNo, 2] = "Model Calibration Parameters";
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 2], worksheet.Cells[xlLineNo, 2]);
                range.Font.FontStyle = "Bold";
                range.Font.Size = 14;
                range.Font.ColorIndex = 11;
                xlLineNo++;

                xlLineNo++;
                worksheet.Cells[xlLineNo, 3] = "AC Rutting";
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 3], worksheet.Cells[xlLineNo, 3]);
                range.Font.FontStyle = "Bold";
                xlLineNo++;
                worksheet.Cells[xlLineNo, 3] = "k1";
                worksheet.Cells[xlLineNo, 7] = Common.Model_Rutting_k1;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                xlLineNo++;
                worksheet.Cells[xlLineNo, 3] = "k2";
                worksheet.Cells[xlLineNo, 7] = Common.Model_Rutting_k2;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                xlLineNo++;
                xlLineNo++;
                worksheet.Cells[xlLineNo, 3] = "AC Crack Propagation";
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 3], worksheet.Cells[xlLineNo, 3]);
                range.Font.FontStyle = "Bold";
                xlLineNo++;
                worksheet.Cells[xlLineNo, 3] = "k1";
                // The three crack propagation coefficients are listed under the labels k1 to k3.
                worksheet.Cells[xlLineNo, 7] = Common.Model_Crackpropagation_a1;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                xlLineNo++;
                worksheet.Cells[xlLineNo, 3] = "k2";
                worksheet.Cells[xlLineNo, 7] = Common.Model_Crackpropagation_a2;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                xlLineNo++;
                worksheet.Cells[xlLineNo, 3] = "k3";
                worksheet.Cells[xlLineNo, 7] = Common.Model_Crackpropagation_a3;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                xlLineNo++;
                xlLineNo++;
                worksheet.Cells[xlLineNo, 3] = "Reflective Cracking";
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 3], worksheet.Cells[xlLineNo, 3]);
                range.Font.FontStyle = "Bold";
                xlLineNo++;
                // The reflective cracking group has a single coefficient, Common.Model_Beta.
                worksheet.Cells[xlLineNo, 3] = "β";
                worksheet.Cells[xlLineNo, 7] = Common.Model_Beta;
                range = worksheet.get_Range(worksheet.Cells[xlLineNo, 7], worksheet.Cells[xlLineNo, 7]);
                range.Font.ColorIndex = 5;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;


                // set worksheet title
                worksheet.Name = "Input Summary";

                #endregion // Input Summary    

                // The input summary accounts for the first 20 percent of the save progress bar.
                Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 20);

                // sheet 2 calc result - general calculation
                #region sheet 2 calc result - general calculation

                int tempmonth = 0;
                string tempyear;
                string tempcellcontent = "";

                // Columns 1 to 3 of each results table are fixed: month number, month/year and
                // cumulative EASLs. sheet2column is the last column filled so far, and every new
                // column increments it first.
                int sheet2column = 3;
                // RCcolumn and ruttingDepthColumn record where the cracking and rut depth columns
                // end up. The chart step reads them back to find its data, and the Trial arrays
                // hold the same positions for each of the three trial sheets.
                int RCcolumn = 0;
                int ruttingDepthColumn = 0;
                int[] RCcolumnTrial = new int[3];
                int[] ruttingDepthColumnTrial = new int[3];

                // column start and span of the merged group headers
                int sheet3columnChangeInterval = 1;
                // Group header layout: "Pavement Age" starts at column 1 and spans 2 columns, the
                // EASL header is column 3, and "Modulus (ksi)" starts at column 4. The modulus
                // span and the later group positions depend on layer counts, so they are filled in
                // while the columns are written.
                int[] sheet3columnChangeIntervalArray = { 1, 1, 1 };
                int sheet3columnSpanInterval = 2;
                int[] sheet3columnSpanIntervalArray = { 2, 2, 2 };
                int sheet3columnChangeInterval2 = 3;
                int[] sheet3columnChangeIntervalArray2 = { 3, 3, 3 };
                int sheet3columnSpanInterval2 = 1;
                int[] sheet3columnSpanIntervalArray2 = { 1, 1, 1 };
                int sheet3columnChangeInterval3 = 4;
                int[] sheet3columnChangeIntervalArray3 = { 4, 4, 4 };
                int sheet3columnSpanInterval3 = 0;
                int[] sheet3columnSpanIntervalArray3 = new int[3];
                int fractureColumnStart = 0;
                int[] fractureColumnStartArray = new int[3];
                int fractureColumnSpan = 0;
                int[] fractureColumnSpanArray = new int[3];
                int ruttingColumnStart = 0;
                int[] ruttingColumnStartArray = new int[3];
                int ruttingColumnSpan = 0;
                int[] ruttingColumnSpanArray = new int[3];
                int distressColumnStart = 0;
                int[] distressColumnStartArray = new int[3];
                int distressColumnSpan = 0;
                int[] distressColumnSpanArray = new int[3];
                int lastColumnPosition = 0;
                int[] lastColumnPositionArray = new int[3];

                // ifDesign 0 writes one "General Results Summary Table". Any other value writes
                // three trial sheets from the Trial arrays.
                if (ifDesign == 0)
                {
                    #region prepare output sheet 2

                    // add sheet 2
                    worksheet = (Excel._Worksheet)workbook.Worksheets.Add((Excel.Worksheet)workbook.Worksheets.get_Item("Sheet2"), Type.Missing, Type.Missing, Type.Missing);
                    // Adding the sheet before Sheet2 puts it right after Input Summary. Sheet2 and
                    // Sheet3 stay as anchors for the charts and are deleted at the end.
                    worksheet.Name = "General Results Summary Table";

                    worksheet.Cells[1, 1] = "Month No.";
                    worksheet.Cells[1, 2] = "Month, Year";
                    worksheet.Cells[1, 3] = "Cumulative Monthly EASLs";

                    // One row per design month, from 1 to designMonths. Row i + 1 is used because
                    // row 1 holds the column headers.
                    for (int i = 1; i <= designMonths; i++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        if (Common.ifUserTerminate == true) break;

                        // Every 20 months, the bar moves within 20 to 35 percent. The integer
                        // arithmetic truncates: with designMonths 240 and i = 120, 1800 / 240
                        // gives 7, so the bar shows 27.
                        if (i % 20 == 0 && i > 0)
                        {
                            int tempProgress = Convert.ToInt32(i * 15 / designMonths + 20);
                            Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, tempProgress);
                        }

                        worksheet.Cells[i + 1, 1] = i.ToString();
                        // Month i is counted from firstCalcDate, so i = 1 is that month itself. If
                        // firstCalcDate falls in November, i = 3 is January of the next year,
                        // giving tempmonth 1.
                        tempyear = firstCalcDate.AddMonths(i - 1).Year.ToString();
                        tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                        tempcellcontent = tempmonth.ToString() + "/" + tempyear;
                        worksheet.Cells[i + 1, 2] = tempcellcontent;
                        // monthlyEASLs_out is read from index 1, in step with the month number.
                        worksheet.Cells[i + 1, 3] = monthlyEASLs_out[i].ToString();
                    }

                    // One modulus column per separated overlay layer, indexed from 1. A real
                    // overlay can be split into several separated layers, so this count can exceed
                    // totalACoverlays.
                    for (int j = 1; j <= seperatedLayers; j++)
                    {
                        sheet2column++;

                        // Headers read "OL{overlay}({part}) h=...in". The part number is dropped
                        // when a separated layer is part 1 and the next one is not part 2, which
                        // means the overlay was not split. With parts [1, 2, 1] for overlays [1,
                        // 1, 2], the headers are OL1(1), OL1(2) and OL2.
                        outputString = "OL" + separatedLayer_realOverlayNo[j].ToString() + "(" + separatedLayerOrderInRealOverlay[j].ToString() + ") h=" + seperatedOverlayThick_inch[j] + "in";
                        if (j < seperatedLayers)
                        {
                            if (separatedLayerOrderInRealOverlay[j] == 1 && separatedLayerOrderInRealOverlay[j + 1] != 2)
                                outputString = "OL" + separatedLayer_realOverlayNo[j].ToString() + " h=" + seperatedOverlayThick_inch[j] + "in";
                        }
                        else
                        {
                            if (separatedLayerOrderInRealOverlay[j] == 1)
                                outputString = "OL" + separatedLayer_realOverlayNo[j].ToString() + " h=" + seperatedOverlayThick_inch[j] + "in";
                        }
                        // With a single AC overlay, "OL1" becomes "OL", so the header does not
                        // number the only overlay.
                        if (totalACoverlays == 1)
                        {
                            outputString = outputString.Replace("OL1", "OL");
                        }
                        worksheet.Cells[1, sheet2column] = outputString;
                        for (int i = 1; i <= designMonths; i++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            if (Common.ifUserTerminate == true) break;

                            tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                            // Moduli are looked up by calendar month (1 to 12), not by design
                            // month, so the same values repeat every year. Dividing by 6.89 gives
                            // the figure shown under the "Modulus (ksi)" group; for example, 3445
                            // becomes "500.0".
                            tempcellcontent = (seperatedOverlayModuluses[tempmonth][j] / 6.89).ToString("0.0"); 
                            worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                        }
                    }

                    // The overlay modulus columns bring the progress bar to 45 percent.
                    Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 45);

                    // fill existing layer E
                    int totalsheet2layers = totalACoverlays;
                    // Existing layers add one modulus column each, in input order, headed by
                    // material type and thickness.
                    for (int j = 1; j <= Common.StructureMaterial2_totalExistinglayers; j++)
                    {
                        totalsheet2layers++;
                        sheet2column++;
                        outputString = Common.StructureMaterial2_stringExisinglayerMaterialType[j - 1];
                        outputString += " h=" + Common.StructureMaterial2_ExistingLayerThickness[j - 1].ToString() + "in";

                        worksheet.Cells[1, sheet2column] = outputString;

                        // The Existing AC series is indexed only by calendar month, so every
                        // Existing AC column shows the same monthly values.
                        if (Common.StructureMaterial2_stringExisinglayerMaterialType[j - 1].Equals("Existing AC"))
                        {
                            for (int i = 1; i <= designMonths; i++)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                if (Common.ifUserTerminate == true) break;

                                tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                                tempcellcontent = monthlyModulusExistingAC[tempmonth].ToString("0.0");
                                worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                            }
                        }
                        else
                        {
                            for (int i = 1; i <= designMonths; i++)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                if (Common.ifUserTerminate == true) break;

                                // A non-AC existing layer shows one modulus, the same for every
                                // month: its own GI_Modulus entry, counted after the AC overlays.
                                tempcellcontent = GI_Modulus[(totalACoverlays + j)].ToString("0.0");
                                worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                            }
                        }
                    }

                    Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 60);

                    // One column per base layer, read from monthlyModulusBaseLayer by calendar
                    // month and layer (from 1), and scaled by 6.89 like the overlay moduli.
                    for (int j = 1; j <= Common.StructureMaterial2_totalSubbaselayers; j++)
                    {
                        totalsheet2layers++;
                        sheet2column++;
                        outputString = Common.StructureMaterial2_stringSubbaselayerMaterialType[j - 1];
                        outputString += " h=" + Common.StructureMaterial2_SubbaseThickness[j - 1].ToString() + "in";
                        worksheet.Cells[1, sheet2column] = outputString;

                        for (int i = 1; i <= designMonths; i++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            if (Common.ifUserTerminate == true) break;

                            tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                            tempcellcontent = (monthlyModulusBaseLayer[tempmonth][j] / 6.89).ToString("0.0");
                            worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                        }
                    }

                    Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 65);

                    // subgrade
                    totalsheet2layers++;
                    // The subgrade is always the last modulus column.
                    sheet2column++;
                    outputString = "Subgrade";
                    worksheet.Cells[1, sheet2column] = outputString;
                    for (int i = 1; i <= designMonths; i++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        if (Common.ifUserTerminate == true) break;

                        tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                        // The subgrade's position in the GI arrays comes after every overlay,
                        // existing and base layer. With 2, 1 and 1 of those, it is index 5.
                        // "level2" gives a constant value formatted to one decimal place. Any
                        // other level gives the calendar-month value, written without a format.
                        if (GI_UnboundMaterial_level[totalACoverlays + totalExistinglayers + totalBaselayers + 1] == "level2")
                            tempcellcontent = GI_Modulus[totalACoverlays + totalExistinglayers + totalBaselayers + 1].ToString("0.0");
                        else
                            tempcellcontent = GI_UnboundMaterial_MonthlyModulus[totalACoverlays + totalExistinglayers + totalBaselayers + 1][tempmonth].ToString();

                        worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                    }

                    Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 70);

                    // The Modulus group spans from column 4 to the subgrade column. For two
                    // separated layers, one existing layer, one base layer and the subgrade,
                    // sheet2column is 8 and the span is 5.
                    sheet3columnSpanInterval3 = sheet2column - sheet3columnChangeInterval3 + 1;
                    // The fracture group starts right after the subgrade column.
                    fractureColumnStart = sheet2column + 1;

                    // A values for each separated layer by calendar month, using the same header
                    // rules as the modulus columns with an "A -" prefix.
                    for (int j = 1; j <= seperatedLayers; j++)
                    {
                        sheet2column++;

                        outputString = "A -OL" + separatedLayer_realOverlayNo[j].ToString() + "(" + separatedLayerOrderInRealOverlay[j].ToString() + ")";
                        if (j < seperatedLayers)
                        {
                            if (separatedLayerOrderInRealOverlay[j] == 1 && separatedLayerOrderInRealOverlay[j + 1] != 2)
                                outputString = "A -OL" + separatedLayer_realOverlayNo[j].ToString();
                        }
                        else
                        {
                            if (separatedLayerOrderInRealOverlay[j] == 1)
                                outputString = "A -OL" + separatedLayer_realOverlayNo[j].ToString();
                        }

                        if (totalACoverlays == 1)
                        {
                            outputString = outputString.Replace("OL1", "OL");
                        }
                        worksheet.Cells[1, sheet2column] = outputString;
                        for (int i = 1; i <= designMonths; i++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            if (Common.ifUserTerminate == true) break;

                            tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                            tempcellcontent = separatedOverlay_A[tempmonth][j].ToString();
                            worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                        }
                    }

                    // n values follow the A columns, with the same header rules and an "n -"
                    // prefix.
                    for (int j = 1; j <= seperatedLayers; j++)
                    {
                        sheet2column++;
                        outputString = "n -OL" + separatedLayer_realOverlayNo[j].ToString() + "(" + separatedLayerOrderInRealOverlay[j].ToString() + ")";
                        if (j < seperatedLayers)
                        {
                            if (separatedLayerOrderInRealOverlay[j] == 1 && separatedLayerOrderInRealOverlay[j + 1] != 2)
                                outputString = "n -OL" + separatedLayer_realOverlayNo[j].ToString();
                        }
                        else
                        {
                            if (separatedLayerOrderInRealOverlay[j] == 1)
                                outputString = "n -OL" + separatedLayer_realOverlayNo[j].ToString();
                        }

                        if (totalACoverlays == 1)
                        {
                            outputString = outputString.Replace("OL1", "OL");
                        }
                        worksheet.Cells[1, sheet2column] = outputString;
                        for (int i = 1; i <= designMonths; i++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            if (Common.ifUserTerminate == true) break;

                            tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                            tempcellcontent = separatedOverlay_n[tempmonth][j].ToString();
                            worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                        }
                    }

                    // The fracture group covers the A and n columns, that is, twice the number of
                    // separated layers.
                    fractureColumnSpan = sheet2column - fractureColumnStart + 1;
                    ruttingColumnStart = sheet2column + 1;

                    // The rutting group's alpha and mu columns are written from the "_forOutput"
                    // arrays, with the same header rules.
                    for (int j = 1; j <= seperatedLayers; j++)
                    {
                        sheet2column++;
                        outputString = "alpha -OL" + separatedLayer_realOverlayNo[j].ToString() + "(" + separatedLayerOrderInRealOverlay[j].ToString() + ")";
                        if (j < seperatedLayers)
                        {
                            if (separatedLayerOrderInRealOverlay[j] == 1 && separatedLayerOrderInRealOverlay[j + 1] != 2)
                                outputString = "alpha -OL" + separatedLayer_realOverlayNo[j].ToString();
                        }
                        else
                        {
                            if (separatedLayerOrderInRealOverlay[j] == 1)
                                outputString = "alpha -OL" + separatedLayer_realOverlayNo[j].ToString();
                        }

                        if (totalACoverlays == 1)
                        {
                            outputString = outputString.Replace("OL1", "OL");
                        }
                        worksheet.Cells[1, sheet2column] = outputString;
                        for (int i = 1; i <= designMonths; i++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            if (Common.ifUserTerminate == true) break;

                            tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                            tempcellcontent = separatedOverlay_alpha_forOutput[tempmonth][j].ToString();
                            worksheet.Cells[i + 1, sheet2column] = tempcellcontent;                          
                        }
                    }

                    for (int j = 1; j <= seperatedLayers; j++)
                    {
                        sheet2column++;
                        outputString = "mu -OL" + separatedLayer_realOverlayNo[j].ToString() + "(" + separatedLayerOrderInRealOverlay[j].ToString() + ")";
                        if (j < seperatedLayers)
                        {
                            if (separatedLayerOrderInRealOverlay[j] == 1 && separatedLayerOrderInRealOverlay[j + 1] != 2)
                                outputString = "mu -OL" + separatedLayer_realOverlayNo[j].ToString();
                        }
                        else
                        {
                            if (separatedLayerOrderInRealOverlay[j] == 1)
                                outputString = "mu -OL" + separatedLayer_realOverlayNo[j].ToString();
                        }
                        if (totalACoverlays == 1)
                        {
                            outputString = outputString.Replace("OL1", "OL");
                        }
                        worksheet.Cells[1, sheet2column] = outputString;
                        for (int i = 1; i <= designMonths; i++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            if (Common.ifUserTerminate == true) break;

                            tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                            tempcellcontent = separatedOverlay_mu_forOutput[tempmonth][j].ToString();
                            worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                        }
                    }

                    // The rutting group span is also twice the number of separated layers. The
                    // distress group starts after it.
                    ruttingColumnSpan = sheet2column - ruttingColumnStart + 1;
                    distressColumnStart = sheet2column + 1;

                    // The reflective cracking column follows the rutting properties. Its position
                    // is kept in RCcolumn for the cracking chart.
                    sheet2column++;
                    RCcolumn = sheet2column;

                    outputString = "Reflective Cracking Rate (%)";
                    worksheet.Cells[1, sheet2column] = outputString;
                    // monthRC is read from index 1 through calcMonths + 1. A value is written only
                    // while the month is within both designMonths and ruttingCalcMonths, so later
                    // months stay blank.
                    for (int i = 1; i <= calcMonths + 1; i++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        if (Common.ifUserTerminate == true) break;

                        int j = i;
                        tempcellcontent = monthRC[j].ToString();
                        if (i <= designMonths && i <= ruttingCalcMonths)
                            worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                    }

                    Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 75);

                    // When the cracking limit is above 50 percent and the calculation stopped
                    // before the design life, process_Extend runs. The loop then writes the first
                    // extendedMonthNo predicted rates at their month rows, within the same two
                    // month bounds.
                    if (Common.AnalysisParameters_ReflectiveCracking > 50 && calcMonths + 1 < designMonths)
                    {
                        process_Extend();

                        for (int i = 0; i < extendedMonthNo; i++)
                        {
                            if (extendedMonth[i] <= designMonths && extendedMonth[i] <= ruttingCalcMonths)
                                worksheet.Cells[extendedMonth[i] + 1, sheet2column] = predictedRCR[i];
                        }
                    }

                    // The total rut depth column directly follows the cracking column. The charts
                    // use this adjacency: ruttingDepthColumn - 1 is the cracking column.
                    sheet2column++;
                    ruttingDepthColumn = sheet2column;

                    outputString = "OL Total Rut Depth (in)";
                    worksheet.Cells[1, sheet2column] = outputString;
                    for (int i = 1; i <= ruttingCalcMonths; i++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        if (Common.ifUserTerminate == true) break;

                        int j = i;
                        tempcellcontent = totalRuttingDepth[j].ToString();
                        // Rut depths are written only up to calcMonths + 1 + extendedMonthNo. For
                        // example, with calcMonths 119 and 30 extended months, no rows are written
                        // after month 150.
                        if (i <= calcMonths + 1 + extendedMonthNo)
                            worksheet.Cells[i + 1, sheet2column] = tempcellcontent;                 
                    }

                    // Per-overlay rut depth columns are added only when there are two or more AC
                    // overlays, one per overlay, right after the total.
                    if (totalACoverlays > 1)
                    {
                        for (int k = 1; k <= totalACoverlays; k++)
                        {
                            sheet2column++;

                            outputString = "OL" + k.ToString() + " Rut Depth (in)";
                            worksheet.Cells[1, sheet2column] = outputString;
                            for (int i = 1; i <= ruttingCalcMonths; i++)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                if (Common.ifUserTerminate == true) break;

                                int j = i;
                                tempcellcontent = RuttingDepth[j][k].ToString();
                                if (i <= calcMonths + 1 + extendedMonthNo)
                                    worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                            }
                        }
                    }

                    // The distress group covers the cracking, total rut and any per-overlay rut
                    // columns, and lastColumnPosition marks its end.
                    distressColumnSpan = sheet2column - distressColumnStart + 1;
                    lastColumnPosition = sheet2column;

                    // Each month row gets the cracking and rutting limits in the 10th and 11th
                    // columns past the table, in ColorIndex 2 (white) so they do not show. The
                    // charts read these two columns as flat limit lines.
                    for (int i = 1; i <= designMonths; i++)
                    {
                        worksheet.Cells[i + 1, lastColumnPosition + 10] = Common.AnalysisParameters_ReflectiveCracking.ToString();
                        worksheet.Cells[i + 1, lastColumnPosition + 11] = Common.intLimit_Rutting.ToString();
                        range = worksheet.get_Range(worksheet.Cells[i + 1, lastColumnPosition + 10], worksheet.Cells[i + 1, lastColumnPosition + 11]);
                        range.Font.ColorIndex = 2;
                    }

                    // The month/year column gets the same mmm,yyyy format as the construction
                    // dates on the summary sheet.
                    range = worksheet.get_Range("B1", "B1");
                    range.EntireColumn.NumberFormatLocal = "mmm,yyyy";

                    // Resize keeps A1 and widens it to every table column. This styles the header
                    // row, sets a width of 12 for each of those columns, and wraps the long header
                    // texts.
                    range = worksheet.get_Range("A1", "A1").Resize[Type.Missing, sheet2column];
                    range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    range.Interior.ColorIndex = 35;
                    range.EntireColumn.ColumnWidth = 12;
                    range.WrapText = true;

                    // The body covers designMonths rows starting at A2, so bordered blue cells
                    // match the month rows exactly.
                    range = worksheet.get_Range("A2", "A2").Resize[designMonths, sheet2column];
                    range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    range.Font.ColorIndex = 5;

                    worksheet.get_Range("A1", "A1").Resize[Type.Missing, sheet2column].Font.Bold = true;
                    worksheet.get_Range("A1", "A1").Resize[Type.Missing, sheet2column].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    worksheet.get_Range("A1", "A1").Resize[Type.Missing, sheet2column].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;


                    // A new row is inserted above the table, shifting everything down. Column
                    // headers move to row 2 and data starts at row 3, which is why the chart
                    // ranges begin at A3. Row 1 takes the group headers.
                    range = (Excel.Range)worksheet.Rows[1, Type.Missing];
                    range.Insert(Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);

                    range = worksheet.get_Range("A1", "A1").Resize[Type.Missing, sheet2column];
                    range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    range.Interior.ColorIndex = 35;
                    range.Font.Bold = true;
                    range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;


                    // Merges A1:B1 under "Pavement Age" and fills it yellow (ColorIndex 6).
                    range = worksheet.get_Range(worksheet.Cells[1, sheet3columnChangeInterval], worksheet.Cells[1, sheet3columnChangeInterval]).Resize[Type.Missing,
                        sheet3columnSpanInterval];
                    range.MergeCells = true;
                    range.Cells[1, 1] = "Pavement Age";
                    range.Interior.ColorIndex = 6;

                    // Merges rows 1 and 2 of column 3, the EASL column, which belongs to no group.
                    range = worksheet.get_Range(worksheet.Cells[1, sheet3columnChangeInterval2], worksheet.Cells[2, sheet3columnChangeInterval2]).Resize[Type.Missing, sheet3columnSpanInterval2];
                    range.MergeCells = true;

                    // The Modulus group spans from column 4 over the width computed after the
                    // subgrade column.
                    range = worksheet.get_Range(worksheet.Cells[1, sheet3columnChangeInterval3], worksheet.Cells[1, sheet3columnChangeInterval3]).Resize[Type.Missing,
                        sheet3columnSpanInterval3];
                    range.MergeCells = true;
                    range.Cells[1, 1] = "Modulus (ksi)";
                    range.Interior.ColorIndex = 6;

                    // The fracture and distress groups keep the light-green fill of the header
                    // row, while the groups around them are yellow, so neighboring groups
                    // alternate in color.
                    range = worksheet.get_Range(worksheet.Cells[1, fractureColumnStart], worksheet.Cells[1, fractureColumnStart]).Resize[Type.Missing,
                        fractureColumnSpan];
                    range.MergeCells = true;
                    range.Cells[1, 1] = "AC Fracture Properties";

                    range = worksheet.get_Range(worksheet.Cells[1, ruttingColumnStart], worksheet.Cells[1, ruttingColumnStart]).Resize[Type.Missing,
                        ruttingColumnSpan];
                    range.MergeCells = true;
                    range.Cells[1, 1] = "AC Rutting Properties";
                    range.Interior.ColorIndex = 6;

                    range = worksheet.get_Range(worksheet.Cells[1, distressColumnStart], worksheet.Cells[1, distressColumnStart]).Resize[Type.Missing,
                        distressColumnSpan];
                    range.MergeCells = true;
                    range.Cells[1, 1] = "Predicted Distresses";

                    // Row 2 under the yellow groups is filled yellow too, so each group's column
                    // headers match its title.
                    range = worksheet.get_Range(worksheet.Cells[2, sheet3columnChangeInterval], worksheet.Cells[2, sheet3columnChangeInterval]).Resize[Type.Missing,
                        sheet3columnSpanInterval];
                    range.Interior.ColorIndex = 6;

                    range = worksheet.get_Range(worksheet.Cells[2, sheet3columnChangeInterval3], worksheet.Cells[2, sheet3columnChangeInterval3]).Resize[Type.Missing,
                        sheet3columnSpanInterval3];
                    range.Interior.ColorIndex = 6;

                    range = worksheet.get_Range(worksheet.Cells[2, ruttingColumnStart], worksheet.Cells[2, ruttingColumnStart]).Resize[Type.Missing,
                        ruttingColumnSpan];
                    range.Interior.ColorIndex = 6;

                    #endregion // prepare output sheet 2
                }
                else
                {
                    #region prepare for designing thickness
                    // For a design run, the shared calcMonths and ruttingCalcMonths are set to the
                    // longest of the three trials. The design charts size their ranges from these
                    // maxima.
                    maxCalcMonths = 0;
                    for (int iii = 0; iii < 3; iii++)
                        if (calcMonthsArray[iii] > maxCalcMonths)
                            maxCalcMonths = calcMonthsArray[iii];
                    calcMonths = maxCalcMonths;

                    maxRuttingCalcMonths = 0;
                    for (int iii = 0; iii < 3; iii++)
                        if (trialRuttingCalcMonths[iii] > maxRuttingCalcMonths)
                            maxRuttingCalcMonths = trialRuttingCalcMonths[iii];
                    ruttingCalcMonths = maxRuttingCalcMonths;

                    // Each of the three trials gets its own sheet, built exactly like the analysis
                    // table but from the Trial arrays indexed by iii. The per-trial column
                    // positions go into the arrays declared above.
                    for (int iii = 0; iii < 3; iii++)
                    {
                        #region Trial General Results Summary Table                   

                        // Each trial sheet is inserted before Sheet2, so trials 1, 2 and 3 end up
                        // in order after Input Summary.
                        worksheet = (Excel._Worksheet)workbook.Worksheets.Add((Excel.Worksheet)workbook.Worksheets.get_Item("Sheet2"), Type.Missing, Type.Missing, Type.Missing);
                        worksheet.Name = "Trial " + (iii + 1).ToString() + " Result";

                        worksheet.Cells[1, 1] = "Month No.";
                        worksheet.Cells[1, 2] = "Month, Year";
                        worksheet.Cells[1, 3] = "Cumulative Monthly EASLs";

                        for (int i = 1; i <= designMonths; i++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            if (Common.ifUserTerminate == true) break;

                            worksheet.Cells[i + 1, 1] = i.ToString();
                            tempyear = firstCalcDate.AddMonths(i - 1).Year.ToString();
                            tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                            tempcellcontent = tempmonth.ToString() + "/" + tempyear;
                            worksheet.Cells[i + 1, 2] = tempcellcontent;
                            worksheet.Cells[i + 1, 3] = monthlyEASLs_out[i].ToString();
                        }

                        // The column counter restarts at 3 on every trial sheet.
                        sheet2column = 3;
                        for (int j = 1; j <= seperatedLayersTrial[iii]; j++)
                        {
                            sheet2column++;

                            outputString = "OL" + separatedLayer_realOverlayNoTrial[iii][j].ToString() + "(" + separatedLayerOrderInRealOverlayTrial[iii][j].ToString() + ") h=" + seperatedOverlayThick_inchTrial[iii][j] + "in";
                            if (j < seperatedLayersTrial[iii])
                            {
                                if (separatedLayerOrderInRealOverlayTrial[iii][j] == 1 && separatedLayerOrderInRealOverlayTrial[iii][j + 1] != 2)
                                    outputString = "OL" + separatedLayer_realOverlayNoTrial[iii][j].ToString() + " h=" + seperatedOverlayThick_inchTrial[iii][j] + "in";
                            }
                            else
                            {
                                if (separatedLayerOrderInRealOverlayTrial[iii][j] == 1)
                                    outputString = "OL" + separatedLayer_realOverlayNoTrial[iii][j].ToString() + " h=" + seperatedOverlayThick_inchTrial[iii][j] + "in";
                            }
                            if (totalACoverlays == 1)
                            {
                                outputString = outputString.Replace("OL1", "OL");
                            }
                            worksheet.Cells[1, sheet2column] = outputString;
                            for (int i = 1; i <= designMonths; i++)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                if (Common.ifUserTerminate == true) break;

                                tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                                tempcellcontent = (seperatedOverlayModulusesTrial[iii][tempmonth][j] / 6.89).ToString("0.0") ;
                                worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                            }
                        }

                        // fill existing layer E
                        int totalsheet2layers = totalACoverlays;
                        // Existing and base layers do not change between trials, so these columns
                        // read the same arrays as in the analysis table.
                        for (int j = 1; j <= Common.StructureMaterial2_totalExistinglayers; j++)
                        {
                            totalsheet2layers++;
                            sheet2column++;
                            outputString = Common.StructureMaterial2_stringExisinglayerMaterialType[j - 1];
                            outputString += " h=" + Common.StructureMaterial2_ExistingLayerThickness[j - 1].ToString() + "in";

                            worksheet.Cells[1, sheet2column] = outputString;

                            if (Common.StructureMaterial2_stringExisinglayerMaterialType[j - 1].Equals("Existing AC"))
                            {
                                for (int i = 1; i <= designMonths; i++)
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                    if (Common.ifUserTerminate == true) break;

                                    tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                                    tempcellcontent = monthlyModulusExistingAC[tempmonth].ToString("0.0");
                                    worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                                }
                            }
                            else
                            {
                                for (int i = 1; i <= designMonths; i++)
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                    if (Common.ifUserTerminate == true) break;

                                    tempcellcontent = GI_Modulus[(totalACoverlays + j)].ToString("0.0");
                                    worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                                }
                            }
                        }

                        for (int j = 1; j <= Common.StructureMaterial2_totalSubbaselayers; j++)
                        {
                            totalsheet2layers++;
                            sheet2column++;
                            outputString = Common.StructureMaterial2_stringSubbaselayerMaterialType[j - 1];
                            outputString += " h=" + Common.StructureMaterial2_SubbaseThickness[j - 1].ToString() + "in";
                            worksheet.Cells[1, sheet2column] = outputString;

                            for (int i = 1; i <= designMonths; i++)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                if (Common.ifUserTerminate == true) break;

                                tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                                tempcellcontent = (monthlyModulusBaseLayer[tempmonth][j] / 6.89).ToString("0.0");
                                worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                            }
                        }

                        // subgrade
                        totalsheet2layers++;
                        sheet2column++;
                        outputString = "Subgrade";
                        worksheet.Cells[1, sheet2column] = outputString;
                        for (int i = 1; i <= designMonths; i++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            if (Common.ifUserTerminate == true) break;

                            tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                            if (GI_UnboundMaterial_level[totalACoverlays + totalExistinglayers + totalBaselayers + 1] == "level2")
                                tempcellcontent = GI_Modulus[totalACoverlays + totalExistinglayers + totalBaselayers + 1].ToString("0.0");
                            else
                                tempcellcontent = GI_UnboundMaterial_MonthlyModulus[totalACoverlays + totalExistinglayers + totalBaselayers + 1][tempmonth].ToString();
                            worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                        }

                        // The group spans are stored per trial, since each trial can split the
                        // overlays into a different number of layers.
                        sheet3columnSpanIntervalArray3[iii] = sheet2column - sheet3columnChangeIntervalArray3[iii] + 1;
                        fractureColumnStartArray[iii] = sheet2column + 1;

                        for (int j = 1; j <= seperatedLayersTrial[iii]; j++)
                        {
                            sheet2column++;

                            outputString = "A -OL" + separatedLayer_realOverlayNoTrial[iii][j].ToString() + "(" + separatedLayerOrderInRealOverlayTrial[iii][j].ToString() + ")";
                            if (j < seperatedLayersTrial[iii])
                            {
                                if (separatedLayerOrderInRealOverlayTrial[iii][j] == 1 && separatedLayerOrderInRealOverlayTrial[iii][j + 1] != 2)
                                    outputString = "A -OL" + separatedLayer_realOverlayNoTrial[iii][j].ToString();
                            }
                            else
                            {
                                if (separatedLayerOrderInRealOverlayTrial[iii][j] == 1)
                                    outputString = "A -OL" + separatedLayer_realOverlayNoTrial[iii][j].ToString();
                            }

                            if (totalACoverlays == 1)
                            {
                                outputString = outputString.Replace("OL1", "OL");
                            }
                            worksheet.Cells[1, sheet2column] = outputString;
                            for (int i = 1; i <= designMonths; i++)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                if (Common.ifUserTerminate == true) break;

                                tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                                tempcellcontent = separatedOverlay_ATrial[iii][tempmonth][j].ToString();
                                worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                            }
                        }

                        for (int j = 1; j <= seperatedLayersTrial[iii]; j++)
                        {
                            sheet2column++;
                            outputString = "n -OL" + separatedLayer_realOverlayNoTrial[iii][j].ToString() + "(" + separatedLayerOrderInRealOverlayTrial[iii][j].ToString() + ")";
                            if (j < seperatedLayersTrial[iii])
                            {
                                if (separatedLayerOrderInRealOverlayTrial[iii][j] == 1 && separatedLayerOrderInRealOverlayTrial[iii][j + 1] != 2)
                                    outputString = "n -OL" + separatedLayer_realOverlayNoTrial[iii][j].ToString();
                            }
                            else
                            {
                                if (separatedLayerOrderInRealOverlayTrial[iii][j] == 1)
                                    outputString = "n -OL" + separatedLayer_realOverlayNoTrial[iii][j].ToString();
                            }

                            if (totalACoverlays == 1)
                            {
                                outputString = outputString.Replace("OL1", "OL");
                            }
                            worksheet.Cells[1, sheet2column] = outputString;
                            for (int i = 1; i <= designMonths; i++)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                if (Common.ifUserTerminate == true) break;

                                tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                                tempcellcontent = separatedOverlay_nTrial[iii][tempmonth][j].ToString();
                                worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                            }
                        }

                        fractureColumnSpanArray[iii] = sheet2column - fractureColumnStartArray[iii] + 1;
                        ruttingColumnStartArray[iii] = sheet2column + 1;

                        for (int j = 1; j <= seperatedLayersTrial[iii]; j++)
                        {
                            sheet2column++;
                            outputString = "alpha -OL" + separatedLayer_realOverlayNoTrial[iii][j].ToString() + "(" + separatedLayerOrderInRealOverlayTrial[iii][j].ToString() + ")";
                            if (j < seperatedLayersTrial[iii])
                            {
                                if (separatedLayerOrderInRealOverlayTrial[iii][j] == 1 && separatedLayerOrderInRealOverlayTrial[iii][j + 1] != 2)
                                    outputString = "alpha -OL" + separatedLayer_realOverlayNoTrial[iii][j].ToString();
                            }
                            else
                            {
                                if (separatedLayerOrderInRealOverlayTrial[iii][j] == 1)
                                    outputString = "alpha -OL" + separatedLayer_realOverlayNoTrial[iii][j].ToString();
                            }

                            if (totalACoverlays == 1)
                            {
                                outputString = outputString.Replace("OL1", "OL");
                            }
                            worksheet.Cells[1, sheet2column] = outputString;
                            for (int i = 1; i <= designMonths; i++)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                if (Common.ifUserTerminate == true) break;

                                tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                                tempcellcontent = separatedOverlay_alphaTrial_forOutput[iii][tempmonth][j].ToString();
                                worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                            }
                        }

                        for (int j = 1; j <= seperatedLayersTrial[iii]; j++)
                        {
                            sheet2column++;
                            outputString = "mu -OL" + separatedLayer_realOverlayNoTrial[iii][j].ToString() + "(" + separatedLayerOrderInRealOverlayTrial[iii][j].ToString() + ")";
                            if (j < seperatedLayersTrial[iii])
                            {
                                if (separatedLayerOrderInRealOverlayTrial[iii][j] == 1 && separatedLayerOrderInRealOverlayTrial[iii][j + 1] != 2)
                                    outputString = "mu -OL" + separatedLayer_realOverlayNoTrial[iii][j].ToString();
                            }
                            else
                            {
                                if (separatedLayerOrderInRealOverlayTrial[iii][j] == 1)
                                    outputString = "mu -OL" + separatedLayer_realOverlayNoTrial[iii][j].ToString();
                            }
                            if (totalACoverlays == 1)
                            {
                                outputString = outputString.Replace("OL1", "OL");
                            }
                            worksheet.Cells[1, sheet2column] = outputString;
                            for (int i = 1; i <= designMonths; i++)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                if (Common.ifUserTerminate == true) break;

                                tempmonth = firstCalcDate.AddMonths(i - 1).Month;
                                tempcellcontent = separatedOverlay_muTrial_forOutput[iii][tempmonth][j].ToString();
                                worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                            }
                        }

                        ruttingColumnSpanArray[iii] = sheet2column - ruttingColumnStartArray[iii] + 1;
                        distressColumnStartArray[iii] = sheet2column + 1;

                        sheet2column++;
                        RCcolumnTrial[iii] = sheet2column;

                        outputString = "Reflective Cracking Rate (%)";
                        worksheet.Cells[1, sheet2column] = outputString;
                        // Trial cracking rates are read up to calcMonthsArray[iii] + 1 and are
                        // capped only by designMonths, not by the rutting months.
                        for (int i = 1; i <= calcMonthsArray[iii] + 1; i++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            if (Common.ifUserTerminate == true) break;

                            int j = i;
                            tempcellcontent = monthRCArray[iii][j].ToString();
                            if (i <= designMonths)
                                worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                        }

                        // calcMonths and monthRC are shared fields, overwritten here with this
                        // trial's values. The extension test below reads them, and they are set
                        // again for each trial. After the loop they hold trial 3's values.
                        calcMonths = calcMonthsArray[iii];
                        monthRC = monthRCArray[iii];

                        if (Common.AnalysisParameters_ReflectiveCracking > 50 && calcMonths + 1 < designMonths)
                        {
                            process_Extend();

                            for (int i = 0; i < extendedMonthNo; i++)
                            {
                                if (extendedMonth[i] <= designMonths)
                                    worksheet.Cells[extendedMonth[i] + 1, sheet2column] = predictedRCR[i];
                            }
                        }

                        sheet2column++;
                        ruttingDepthColumnTrial[iii] = sheet2column;

                        outputString = "OL Total Rut Depth (in)";
                        worksheet.Cells[1, sheet2column] = outputString;
                        // Trial rut depths are written for every month up to that trial's rutting
                        // month count, with no cap from the extended months.
                        for (int i = 1; i <= trialRuttingCalcMonths[iii]; i++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            if (Common.ifUserTerminate == true) break;

                            int j = i;
                            tempcellcontent = trialTotalRuttingDepth[iii][j].ToString();
                            worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                        }

                        if (totalACoverlays > 1)
                        {
                            for (int k = 1; k <= totalACoverlays; k++)
                            {
                                sheet2column++;

                                outputString = "OL" + k.ToString() + " Rut Depth (in)";
                                worksheet.Cells[1, sheet2column] = outputString;
                                for (int i = 1; i <= trialRuttingCalcMonths[iii]; i++)
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                    if (Common.ifUserTerminate == true) break;

                                    int j = i;
                                    tempcellcontent = trialRuttingDepth[iii][j][k].ToString();
                                    worksheet.Cells[i + 1, sheet2column] = tempcellcontent;
                                }
                            }
                        }

                        distressColumnSpanArray[iii] = sheet2column - distressColumnStartArray[iii] + 1;
                        lastColumnPositionArray[iii] = sheet2column;

                        // Hidden limit columns as in the analysis table. Only trial 1's copy is
                        // charted.
                        for (int i = 1; i <= designMonths; i++)
                        {
                            worksheet.Cells[i + 1, lastColumnPositionArray[iii] + 10] = Common.AnalysisParameters_ReflectiveCracking.ToString();
                            worksheet.Cells[i + 1, lastColumnPositionArray[iii] + 11] = Common.intLimit_Rutting.ToString();
                            range = worksheet.get_Range(worksheet.Cells[i + 1, lastColumnPositionArray[iii] + 10], worksheet.Cells[i + 1, lastColumnPositionArray[iii] + 11]);
                            range.Font.ColorIndex = 2;
                        }

                        range = worksheet.get_Range("B1", "B1");
                        range.EntireColumn.NumberFormatLocal = "mmm,yyyy";

                        range = worksheet.get_Range("A1", "A1").Resize[Type.Missing, sheet2column];
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        range.Interior.ColorIndex = 35;
                        range.EntireColumn.ColumnWidth = 12;
                        range.WrapText = true;

                        range = worksheet.get_Range("A2", "A2").Resize[designMonths, sheet2column];
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        range.Font.ColorIndex = 5;

                        worksheet.get_Range("A1", "A1").Resize[Type.Missing, sheet2column].Font.Bold = true;
                        worksheet.get_Range("A1", "A1").Resize[Type.Missing, sheet2column].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        worksheet.get_Range("A1", "A1").Resize[Type.Missing, sheet2column].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;


                        // The same row insertion as the analysis table, which puts trial data at
                        // row 3 as well.
                        range = (Excel.Range)worksheet.Rows[1, Type.Missing];
                        range.Insert(Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);

                        range = worksheet.get_Range("A1", "A1").Resize[Type.Missing, sheet2column];
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        range.Interior.ColorIndex = 35;
                        range.Font.Bold = true;
                        range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;


                        range = worksheet.get_Range(worksheet.Cells[1, sheet3columnChangeIntervalArray[iii]], worksheet.Cells[1, sheet3columnChangeIntervalArray[iii]]).Resize[Type.Missing,
                            sheet3columnSpanIntervalArray[iii]];
                        range.MergeCells = true;
                        range.Cells[1, 1] = "Pavement Age";
                        range.Interior.ColorIndex = 6;

                        range = worksheet.get_Range(worksheet.Cells[1, sheet3columnChangeIntervalArray2[iii]], worksheet.Cells[2, sheet3columnChangeIntervalArray2[iii]]).Resize[Type.Missing, sheet3columnSpanIntervalArray2[iii]];
                        range.MergeCells = true;

                        range = worksheet.get_Range(worksheet.Cells[1, sheet3columnChangeIntervalArray3[iii]], worksheet.Cells[1, sheet3columnChangeIntervalArray3[iii]]).Resize[Type.Missing,
                            sheet3columnSpanIntervalArray3[iii]];
                        range.MergeCells = true;
                        range.Cells[1, 1] = "Modulus (ksi)";
                        range.Interior.ColorIndex = 6;

                        range = worksheet.get_Range(worksheet.Cells[1, fractureColumnStartArray[iii]], worksheet.Cells[1, fractureColumnStartArray[iii]]).Resize[Type.Missing,
                            fractureColumnSpanArray[iii]];
                        range.MergeCells = true;
                        range.Cells[1, 1] = "AC Fracture Properties";

                        range = worksheet.get_Range(worksheet.Cells[1, ruttingColumnStartArray[iii]], worksheet.Cells[1, ruttingColumnStartArray[iii]]).Resize[Type.Missing,
                            ruttingColumnSpanArray[iii]];
                        range.MergeCells = true;
                        range.Cells[1, 1] = "AC Rutting Properties";
                        range.Interior.ColorIndex = 6;

                        range = worksheet.get_Range(worksheet.Cells[1, distressColumnStartArray[iii]], worksheet.Cells[1, distressColumnStartArray[iii]]).Resize[Type.Missing,
                            distressColumnSpanArray[iii]];
                        range.MergeCells = true;
                        range.Cells[1, 1] = "Predicted Distresses";

                        range = worksheet.get_Range(worksheet.Cells[2, sheet3columnChangeIntervalArray[iii]], worksheet.Cells[2, sheet3columnChangeIntervalArray[iii]]).Resize[Type.Missing,
                            sheet3columnSpanIntervalArray[iii]];
                        range.Interior.ColorIndex = 6;

                        range = worksheet.get_Range(worksheet.Cells[2, sheet3columnChangeIntervalArray3[iii]], worksheet.Cells[2, sheet3columnChangeIntervalArray3[iii]]).Resize[Type.Missing,
                            sheet3columnSpanIntervalArray3[iii]];
                        range.Interior.ColorIndex = 6;

                        range = worksheet.get_Range(worksheet.Cells[2, ruttingColumnStartArray[iii]], worksheet.Cells[2, ruttingColumnStartArray[iii]]).Resize[Type.Missing,
                            ruttingColumnSpanArray[iii]];
                        range.Interior.ColorIndex = 6;

                        // Progress goes to 25, 50 and 75 percent as the trials finish.
                        Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 25 * (iii + 1));
                        #endregion // Trial General Results Summary Table
                    }

                    #endregion // prepare for designing thickness
                }
                #endregion // sheet 2 calc result - general calculation

                // create chart and fill it
                #region create chart in sheet 2
                if (ifDesign == 0)
                {
                    #region Total Rutting depth chart
                    // Analysis charts are built only when the run was not cancelled.
                    if (!Common.ifUserTerminate)
                    {
                        int show_month_num;
                        // The chart length matches the cracking data. It is calcMonths + 1 when no
                        // extension ran, otherwise the last extended month, under the same
                        // condition that called process_Extend. For example, with calcMonths 119
                        // and no extension, the chart shows 120 months.
                        if (Common.AnalysisParameters_ReflectiveCracking <= 50 || calcMonths + 1 >= designMonths)
                            show_month_num = calcMonths + 1;
                        else
                            show_month_num = extendedMonth[extendedMonthNo - 1];
                        // The rutting chart is then capped at ruttingCalcMonths + 1 rows. With
                        // ruttingCalcMonths 100, a length of 120 becomes 101.
                        if (show_month_num > ruttingCalcMonths + 1)
                            show_month_num = ruttingCalcMonths + 1;

                        worksheet = (Excel._Worksheet)workbook.Worksheets.get_Item("General Results Summary Table");
                        // The X values are the month numbers in column A from row 3.
                        range = worksheet.get_Range("A3", "A3").Resize[ruttingCalcMonths, Type.Missing];

                        // plot AC Rutting depth
                        if (totalACoverlays == 1)
                            range2 = worksheet.get_Range(worksheet.Cells[3, ruttingDepthColumn - 1], worksheet.Cells[3, ruttingDepthColumn]).Resize[show_month_num, Type.Missing];
                        else
                            range2 = worksheet.get_Range(worksheet.Cells[3, ruttingDepthColumn - 1], worksheet.Cells[3, ruttingDepthColumn + totalACoverlays]).Resize[show_month_num, Type.Missing];

                        // ChartWizard turns each column of range2 into a series. The columns from
                        // the cracking column through the last rut column give one series for the
                        // limit, one for the total rut depth and one for each overlay, and every
                        // series is then pointed at its real data.
                        chart = (Excel._Chart)workbook.Charts.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        chart.ChartWizard(range2, Excel.XlChartType.xlXYScatter, Type.Missing, Excel.XlRowCol.xlColumns, 0, 0, Type.Missing, "AC Overlay Rutting", "Months", "Rut Depth (in)", Type.Missing);
                        // Series 1 is the rutting limit line, read from the hidden column 11
                        // places past the table.
                        trialSeries = (Excel.Series)chart.SeriesCollection(1);
                        range2 = worksheet.get_Range(worksheet.Cells[3, lastColumnPosition + 11], worksheet.Cells[3, lastColumnPosition + 11]).Resize[show_month_num, Type.Missing];
                        trialSeries.XValues = range;
                        trialSeries.Values = range2;
                        trialSeries.Name = "Analysis Limit";

                        // Series 2 is the total rut depth, from ruttingDepthColumn.
                        trialSeries = (Excel.Series)chart.SeriesCollection(2);
                        range2 = worksheet.get_Range(worksheet.Cells[3, ruttingDepthColumn], worksheet.Cells[3, ruttingDepthColumn]).Resize[show_month_num, Type.Missing];
                        trialSeries.XValues = range;
                        trialSeries.Values = range2;
                        trialSeries.Name = "Total AC overlay Rut Depth";
                        // With several overlays, series 3 onward take the per-overlay rut columns
                        // in order: series i + 2 reads column ruttingDepthColumn + i.
                        if (totalACoverlays > 1)
                        {
                            for (int i = 1; i <= totalACoverlays; i++)
                            {
                                trialSeries = (Excel.Series)chart.SeriesCollection(i + 2);
                                range2 = worksheet.get_Range(worksheet.Cells[3, ruttingDepthColumn + i], worksheet.Cells[3, ruttingDepthColumn + i]).Resize[show_month_num, Type.Missing];
                                trialSeries.XValues = range;
                                trialSeries.Values = range2;
                                trialSeries.Name = "OL" + i.ToString() + " Rut Depth";
                            }
                        }
                        // The chart becomes its own sheet and is moved in front of Sheet2, that
                        // is, after the results table.
                        chart.Location(Excel.XlChartLocation.xlLocationAsNewSheet, "AC Rutting Plot");
                        object missing = Type.Missing;
                        chart.Move(workbook.Worksheets.get_Item("Sheet2"), missing);
                        chart.SizeWithWindow = true;

                        // plot AC Reflective cracking
                        int show_month_num2;
                        // The cracking chart uses the same length rule without the rutting cap.
                        if (Common.AnalysisParameters_ReflectiveCracking <= 50 || calcMonths + 1 >= designMonths)
                            show_month_num2 = calcMonths + 1;
                        else
                            show_month_num2 = extendedMonth[extendedMonthNo - 1];

                        // The X and Y ranges are both sized to show_month_num2 rows from row 3.
                        range = worksheet.get_Range("A3", "A3").Resize[show_month_num2, Type.Missing];
                        range2 = worksheet.get_Range(worksheet.Cells[3, RCcolumn - 1], worksheet.Cells[3, RCcolumn]).Resize[show_month_num2, Type.Missing];

                        chart = (Excel._Chart)workbook.Charts.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        chart.ChartWizard(range2, Excel.XlChartType.xlXYScatter, Type.Missing, Excel.XlRowCol.xlColumns, 0, 0, Type.Missing, "AC Overlay Reflective Cracking", "Months", "Reflective Cracking Rate (%)", Type.Missing);
                        // The wizard range covers two columns, giving two series. Series 2 shows
                        // the cracking rate and series 1 the hidden limit column 10 places past
                        // the table.
                        trialSeries = (Excel.Series)chart.SeriesCollection(2);
                        range2 = worksheet.get_Range(worksheet.Cells[3, RCcolumn], worksheet.Cells[3, RCcolumn]).Resize[show_month_num2, Type.Missing];
                        trialSeries.XValues = range;
                        trialSeries.Values = range2;
                        trialSeries.Name = "Reflective Cracking Rate";

                        trialSeries = (Excel.Series)chart.SeriesCollection(1);
                        range2 = worksheet.get_Range(worksheet.Cells[3, lastColumnPosition + 10], worksheet.Cells[3, lastColumnPosition + 10]).Resize[show_month_num2, Type.Missing];
                        trialSeries.XValues = range;
                        trialSeries.Values = range2;
                        trialSeries.Name = "Analysis Limit";

                        // This chart is moved directly after the results table, so it comes before
                        // the rutting plot.
                        chart.Location(Excel.XlChartLocation.xlLocationAsNewSheet, "Reflective Cracking Plot");
                        chart.Move(missing, workbook.Worksheets.get_Item("General Results Summary Table"));
                        chart.SizeWithWindow = true;

                        Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 90);

                        // Sheet2 and Sheet3 were only used to position new sheets, so they are
                        // deleted now that every sheet and chart is in place.
                        worksheet = (Excel._Worksheet)workbook.Worksheets.Item["Sheet2"];
                        worksheet.Delete();
                        worksheet = (Excel._Worksheet)workbook.Worksheets.Item["Sheet3"];
                        worksheet.Delete();
                    }
                    #endregion // Total Rutting depth chart
                }
                else
                {
                    #region Design : rutting chart and Reflective Cracking chart
                    if (!Common.ifUserTerminate)
                    {
                        // Design charts take their X values and limit line from the Trial 1 sheet
                        // and one Y series from each trial sheet.
                        int threeTrialNum = 0;
                        worksheet = (Excel._Worksheet)workbook.Worksheets.get_Item("Trial " + (threeTrialNum + 1).ToString() + " Result");
                        range = worksheet.get_Range("A3", "A3").Resize[maxRuttingCalcMonths, Type.Missing];
                        // The wizard range covers four columns ending at trial 1's total rut
                        // column. That gives exactly four series: the limit and one per trial.
                        range2 = worksheet.get_Range(worksheet.Cells[3, ruttingDepthColumnTrial[threeTrialNum] - 3], worksheet.Cells[3, ruttingDepthColumnTrial[threeTrialNum]]).Resize[maxRuttingCalcMonths, Type.Missing];
                        chart = (Excel._Chart)workbook.Charts.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        chart.ChartWizard(range2, Excel.XlChartType.xlXYScatter, Type.Missing, Excel.XlRowCol.xlColumns, 0, 0, Type.Missing, "AC Overlay Rutting", "Months", "Rut Depth (in)", Type.Missing);

                        // The rutting limit line comes from trial 1's hidden column 11 places past
                        // its table.
                        trialSeries = (Excel.Series)chart.SeriesCollection(1);
                        worksheet = (Excel._Worksheet)workbook.Worksheets.get_Item("Trial " + (1).ToString() + " Result");
                        range2 = worksheet.get_Range(worksheet.Cells[3, lastColumnPositionArray[0] + 11], worksheet.Cells[3, lastColumnPositionArray[0] + 11]).Resize[maxRuttingCalcMonths, Type.Missing];
                        trialSeries.XValues = range;
                        trialSeries.Values = range2;
                        trialSeries.Name = "Analysis Limit";

                        // Series 2 to 4 are re-pointed to each trial's total rut column. Only
                        // their Y values are set here.
                        for (int j = 1; j <= 3; j++)
                        {
                            trialSeries = (Excel.Series)chart.SeriesCollection(j + 1);
                            worksheet = (Excel._Worksheet)workbook.Worksheets.get_Item("Trial " + j.ToString() + " Result");
                            range2 = worksheet.get_Range(worksheet.Cells[3, ruttingDepthColumnTrial[j - 1]], worksheet.Cells[3, ruttingDepthColumnTrial[j - 1]]).Resize[maxRuttingCalcMonths, Type.Missing];
                            trialSeries.Values = range2;
                            // Each trial name includes the designed layer number and its thickness
                            // to one decimal place, for example "... When OL2 Trial H= 4.5in".
                            trialSeries.Name =
                                "Total AC Overlay Rut Depth When OL" + Common.designLayerNumber.ToString()
                                + " Trial H= " + tryThick[j - 1].ToString("0.0") + "in";
                            if (totalACoverlays == 1)
                            {
                                trialSeries.Name = trialSeries.Name.Replace("OL1", "OL");
                            }
                        }

                        // The rutting plot is moved before Sheet3. Once Sheet2 and Sheet3 are
                        // deleted, both charts follow the three trial sheets.
                        chart.Location(Excel.XlChartLocation.xlLocationAsNewSheet, "AC Rutting Plot");
                        object missing = Type.Missing;
                        chart.Move(workbook.Worksheets.get_Item("Sheet3"), missing);
                        chart.SizeWithWindow = true;



                        threeTrialNum = 0;
                        worksheet = (Excel._Worksheet)workbook.Worksheets.get_Item("Trial " + (threeTrialNum + 1).ToString() + " Result");
                        // The cracking chart covers maxCalcMonths + 2 rows of month numbers, the
                        // longest trial's cracking length plus one more row.
                        range = worksheet.get_Range("A3", "A3").Resize[maxCalcMonths + 2, Type.Missing];
                        range2 = worksheet.get_Range(worksheet.Cells[3, RCcolumnTrial[threeTrialNum] - 3], worksheet.Cells[3, RCcolumnTrial[threeTrialNum]]).Resize[maxCalcMonths + 2, Type.Missing];
                        chart = (Excel._Chart)workbook.Charts.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        chart.ChartWizard(range2, Excel.XlChartType.xlXYScatter, Type.Missing, Excel.XlRowCol.xlColumns, 0, 0, Type.Missing, "AC Overlay Reflective Cracking", "Months", "Reflective Cracking Rate (%)", Type.Missing);


                        trialSeries = (Excel.Series)chart.SeriesCollection(1);
                        worksheet = (Excel._Worksheet)workbook.Worksheets.get_Item("Trial " + (1).ToString() + " Result");
                        range2 = worksheet.get_Range(worksheet.Cells[3, lastColumnPositionArray[0] + 10], worksheet.Cells[3, lastColumnPositionArray[0] + 10]).Resize[maxCalcMonths + 2, Type.Missing];
                        trialSeries.XValues = range;
                        trialSeries.Values = range2;
                        trialSeries.Name = "Analysis Limit";

                        for (int j = 1; j <= 3; j++)
                        {
                            trialSeries = (Excel.Series)chart.SeriesCollection(j + 1);
                            worksheet = (Excel._Worksheet)workbook.Worksheets.get_Item("Trial " + j.ToString() + " Result");
                            range2 = worksheet.get_Range(worksheet.Cells[3, RCcolumnTrial[j - 1]], worksheet.Cells[3, RCcolumnTrial[j - 1]]).Resize[maxCalcMonths + 2, Type.Missing];
                            trialSeries.Values = range2;
                            // The second trial series is tagged "(Recommended)", matching the
                            // middle, recommended column of the trial thicknesses on the summary
                            // sheet.
                            trialSeries.Name = "OL" + Common.designLayerNumber.ToString() + " Trial H= " + tryThick[j - 1].ToString("0.0") + "in";
                            if (j == 2)
                                trialSeries.Name = trialSeries.Name + " (Recommended)";
                            if (totalACoverlays == 1)
                            {
                                trialSeries.Name = trialSeries.Name.Replace("OL1", "OL");
                            }
                        }

                        // The cracking plot goes directly after the Trial 3 sheet.
                        chart.Location(Excel.XlChartLocation.xlLocationAsNewSheet, "Reflective Cracking Plot");
                        chart.Move(missing, workbook.Worksheets.get_Item("Trial " + (3).ToString() + " Result"));
                        chart.SizeWithWindow = true;

                        Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 90);

                        // As in the analysis path, the anchor sheets Sheet2 and Sheet3 are removed
                        // after the charts are placed.
                        worksheet = (Excel._Worksheet)workbook.Worksheets.Item["Sheet2"];
                        worksheet.Delete();
                        worksheet = (Excel._Worksheet)workbook.Worksheets.Item["Sheet3"];
                        worksheet.Delete();
                    }


                    #endregion
                }
                #endregion // create chart in sheet

                xlApp.Visible = false;
                xlApp.UserControl = false;
                // On cancel, this return skips the save. The finally block still runs and closes
                // the workbook with ifSaveFile false, so nothing is written.
                if (Common.ifUserTerminate) return;
                // Any earlier file at the path is deleted first, so SaveAs writes to a path where
                // no file exists.
                if (System.IO.File.Exists(fileAndDir))
                    System.IO.File.Delete(fileAndDir);
                // xlWorkbookNormal writes the binary workbook format that matches the .xls
                // extension, with no password and no backup.
                workbook.SaveAs(fileAndDir, Excel.XlFileFormat.xlWorkbookNormal, null, null, false, false,
                    Excel.XlSaveAsAccessMode.xlNoChange, false, false, null, null, null);
                // The finally block passes this to Close as the save-changes flag.
                ifSaveFile = true;
            }
            catch (Exception theException)
            {
                // The message shows the exception's Message, then the text " Line: " followed by
                // the exception's Source property. The user sees it in a dialog box, and the
                // method then returns normally.
                string errorMessage = "Error: ";
                errorMessage = String.Concat(errorMessage, theException.Message);
                errorMessage = String.Concat(errorMessage, " Line: ");
                errorMessage = String.Concat(errorMessage, theException.Source);
                MessageBox.Show(errorMessage, "Error");
            }
            finally
            {
                // If Excel never started, xlApp is null and these calls throw. The empty catch
                // swallows that, and any close failure, so cleanup continues.
                try
                {
                    xlApp.Visible = false;
                    xlApp.UserControl = false;
                    workbook.Close(ifSaveFile, null, null);
                    xlApp.Workbooks.Close();
                }
                catch { }
                // Quit ends the hidden Excel process, but only after its workbook has been closed.
                if (xlApp != null)
                    xlApp.Quit();
                // clearup everything
                if (worksheet != null)
                {
                    // Releases the last worksheet, workbook, application, chart and ranges held by
                    // these variables, so Excel can exit. Objects created along the way in chained
                    // calls are not released here.
                    Marshal.ReleaseComObject(worksheet);
                }
                if (workbook != null)
                {
                    Marshal.ReleaseComObject(workbook);
                }
                if (xlApp != null)
                {
                    Marshal.ReleaseComObject(xlApp);
                }

                if (chart != null)
                {
                    Marshal.ReleaseComObject(chart);
                }
                if (range != null)
                {
                    Marshal.ReleaseComObject(range);
                }
                if (range2 != null)
                {
                    Marshal.ReleaseComObject(range2);
                }
                // Clearing the variables drops the managed references, so the collection below can
                // reclaim the wrappers.
                worksheet = null;
                workbook = null;
                xlApp = null;
                chart = null;
                range = null;
                range2 = null;

                // Collecting now lets the runtime finalize the COM wrappers still alive from
                // unnamed temporary objects such as Cells, Font and Borders. Otherwise they could
                // keep the Excel process running.
                GC.Collect();
            }
        }
    }
}
