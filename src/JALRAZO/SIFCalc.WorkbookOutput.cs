/*
 * Writes a project's inputs and monthly results into a new Excel workbook, saves it as an .xls
 * file under the project folder, then shuts Excel down. Settings come from the static Common class
 * and results come from fields shared across the SIFCalc partial class, so those must be filled
 * before the call. An input summary sheet is laid out with a running row cursor. A results table
 * follows, with one column per layer and per prediction, and then rutting and reflective-cracking
 * chart sheets. The ifDesign argument picks one analysis run or three trial thicknesses, and a
 * user-termination flag is polled as the work goes on.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.IO;

namespace JALRAZO
{
    public partial class SIFCalc
    {
        /// <summary>
        /// An ifDesign of zero writes a single analysis: one reflective-cracking column, total
        /// rutting, and per-layer rutting when there is more than one overlay. Any other value
        /// writes three trial-thickness columns each for cracking and rutting, and first raises
        /// calcMonths and ruttingCalcMonths to the longest of the three trials. Failures inside the
        /// try are shown in a message box instead of being thrown. A bad construction month still
        /// reaches the caller, because it is evaluated before the try.
        /// </summary>
        public static void resultOutput2(int ifDesign)
        {
            // start Excel and get Application object.
            Excel.Application oExcel = null;
            Excel._Workbook oBook = null;
            Excel._Worksheet oSheet = null;
            Excel.Range oRng = null;
            Excel.Range BodyRange = null;

            Excel._Chart oChart2 = null;
            Excel._Chart oChart3 = null;
            Excel.Series oSeries2 = null;
            Excel.Series oSeries3 = null;

            // Builds projectFolderName, then \_projectName\, then projectName.xls. For a project
            // named Road1 that is the folder followed by \_Road1\Road1.xls. Nothing here creates
            // the folder, so SaveAs needs it to exist already.
            string outputFileName = Common.projectFolderName + "\\_" + Common.projectName + "\\" + Common.projectName + ".xls";
            // Construction months are stored zero-based, which is why 1 is added to each of them
            // on this sheet. A stored month outside 0 to 11 makes this DateTime constructor throw.
            // Because this line comes before the try, that exception goes to the caller instead of
            // the message box.
            DateTime startDate = new DateTime(Common.layerConstructionYear, (Common.layerConstructionMonth + 1), 1);

            // Set to true only after SaveAs returns. The finally block passes it to Close as the
            // save-changes flag, so a failed or stopped run closes the workbook without saving it.
            bool sheetSaved = false;

            try
            {
                // Forces a collection before a new Excel instance starts, so runtime wrappers left
                // unreferenced by earlier runs are finalized and their COM objects released first.
                GC.Collect();

                // Starts a separate, hidden Excel process owned by this method. The finally block
                // must Quit it and release the wrapper, or the process can keep running after the
                // method returns.
                oExcel = new Excel.Application();

                //set to invisible
                oExcel.Visible = false;

                //create a new excel book
                oBook = (Excel._Workbook)(oExcel.Workbooks.Add(System.Reflection.Missing.Value));

                // Only one of these three is filled from typeOfDesign below, and the three are
                // then joined. Design codes other than 3, 4 and 5 therefore leave the design-type
                // cell empty.
                string AC_CRCP, AC_JPCP, AC_AC;

                //sheet 1 begin for input summary
                string sheetName = "";
                int temp;

                // Relies on the new workbook having default sheets named Sheet1, Sheet2 and
                // Sheet3. Sheet1 becomes the input summary, Sheet2 the results table, and Sheet3
                // the anchor for placing the rutting chart. A missing name makes the lookup fail,
                // and the run ends in the catch block.
                oSheet = (Excel._Worksheet)oBook.Worksheets["Sheet1"];
                //set same color
                oSheet.Cells.Interior.ColorIndex = 2;
                oSheet.Cells.Interior.Pattern = Excel.XlPattern.xlPatternSolid;
                oSheet.Cells.Interior.PatternColorIndex = Excel.XlPattern.xlPatternAutomatic;

                //set font
                oSheet.Cells.Font.Name = "Arial";
                oSheet.Cells.Font.Size = 10;
                // Columns A to C are kept narrow so section titles in B and labels in C spill
                // across into the next columns. Values are written in column G, and performance
                // limits in column J.
                oSheet.get_Range("A:A", "A:A").ColumnWidth = 1.3;
                oSheet.get_Range("B:B", "B:B").ColumnWidth = 1.5;
                oSheet.get_Range("C:C", "C:C").ColumnWidth = 2.0;
                oSheet.get_Range("D:D", "E:E").ColumnWidth = 12.0;
                oSheet.get_Range("F:F", "G:G").ColumnWidth = 15.0;
                oSheet.get_Range("H:H", "M:M").ColumnWidth = 15.0;


                // Row cursor for the whole input sheet. Each block writes at the current row and
                // then advances it, so adding or removing a block shifts every later row,
                // including the section rows recorded in Common below.
                int sheet1LineNo = 1;
                //project name
                oSheet.Cells[sheet1LineNo, 2] = "Project:" + Common.projectName + ".apj";
                // This get_Range(cell, cell) pattern, used throughout, gives a one-cell Range so
                // formatting touches only the cell just written. Title rows use font size 18 or 14
                // with palette index 11; value cells later use palette index 5.
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 2], oSheet.Cells[sheet1LineNo, 2]) as Excel.Range;
                BodyRange.Font.FontStyle = "Bold";
                BodyRange.Font.Size = 18;
                BodyRange.Font.ColorIndex = 11;
                sheet1LineNo++;

                sheet1LineNo++;
                // Records the row of this section heading in Common. The Traffic, Climate and
                // Structure headings below are recorded the same way, each holding the cursor
                // value at the moment its heading is written.
                Common.GeneralInformationLineNo = sheet1LineNo;
                oSheet.Cells[sheet1LineNo, 2] = "General Information";
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 2], oSheet.Cells[sheet1LineNo, 2]) as Excel.Range;
                BodyRange.Font.FontStyle = "Bold";
                BodyRange.Font.Size = 14;
                BodyRange.Font.ColorIndex = 11;
                sheet1LineNo++;
                //type of design
                oSheet.Cells[sheet1LineNo, 3] = "Type of Overlay Design";
                AC_JPCP = ""; AC_CRCP = ""; AC_AC = "";

                if (Common.typeOfDesign == 3) { AC_AC = "AC/AC"; }
                else if (Common.typeOfDesign == 4) { AC_JPCP = "AC/JPCP(JRCP)"; }
                else if (Common.typeOfDesign == 5) { AC_CRCP = "AC/CRCP"; }
                // Joining the three strings works because at most one of them is non-empty, which
                // makes the cell read just the matching design label.
                oSheet.Cells[sheet1LineNo, 7] = AC_AC + AC_JPCP + AC_CRCP;

                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                sheet1LineNo++;
                //design life
                oSheet.Cells[sheet1LineNo, 3] = "Design Life";
                // Written as text. For example, a designYear of 20 shows as '20 years'.
                oSheet.Cells[sheet1LineNo, 7] = Common.designYear.ToString() + " years";
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                sheet1LineNo++;
                sheet1LineNo++;

                //construction info section
                oSheet.Cells[sheet1LineNo, 3] = "Construction Information";
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 3], oSheet.Cells[sheet1LineNo, 3]) as Excel.Range;
                BodyRange.Font.FontStyle = "Bold";
                // When construction info is not specified, 'Not Specified' goes on the heading row
                // itself and no date rows are added. Otherwise three month/year rows follow below
                // the heading, and the cursor ends on the last of them.
                if (!Common.ifSpecifyConstructionInfo)
                { oSheet.Cells[sheet1LineNo, 7] = "Not Specified"; }
                else
                {
                    sheet1LineNo++;
                    string dateString = "";
                    oSheet.Cells[sheet1LineNo, 3] = "Existing Pavement Construction:";
                    // Builds month/year text with the month made one-based; a stored month of 2
                    // gives '3/' followed by the year. The mmm,yyyy number format applied next
                    // changes the display only when Excel stores the entry as a date.
                    dateString = (Common.baseConstructionMonth + 1).ToString() + "/" + Common.baseConstructionYear.ToString();
                    oSheet.Cells[sheet1LineNo, 7] = dateString;
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                    BodyRange.NumberFormatLocal = "mmm,yyyy";
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    BodyRange.Font.ColorIndex = 5;
                    sheet1LineNo++;
                    oSheet.Cells[sheet1LineNo, 3] = "Overlay Pavement Construction:";
                    dateString = (Common.layerConstructionMonth + 1).ToString() + "/" + Common.layerConstructionYear.ToString();
                    oSheet.Cells[sheet1LineNo, 7] = dateString;
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                    BodyRange.NumberFormatLocal = "mmm,yyyy";
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    BodyRange.Font.ColorIndex = 5;
                    sheet1LineNo++;
                    oSheet.Cells[sheet1LineNo, 3] = "Traffic Open:";
                    dateString = (Common.trafficOpenMonth + 1).ToString() + "/" + Common.trafficOpenYear.ToString();
                    oSheet.Cells[sheet1LineNo, 7] = dateString;
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                    BodyRange.NumberFormatLocal = "mmm,yyyy";
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    BodyRange.Font.ColorIndex = 5;
                }

                //note
                BodyRange = oSheet.get_Range("I3", "L10");
                BodyRange.WrapText = true;
                BodyRange.MergeCells = true;
                BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                BodyRange.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                BodyRange.Interior.ColorIndex = 35;
                // The note box is fixed at I3:L10 whatever the row cursor says. It is merged into
                // one wrapped, bordered cell beside the general-information rows, and the text
                // written to row 3, column 9 (I3) fills the whole merged area.
                oSheet.Cells[3, 9] = "Note:\n" + Common.GeneralInformation_Description;

                // Two increments leave one blank row before the Project Identification block.
                // Blank rows between blocks are made this way throughout the sheet.
                sheet1LineNo++;
                sheet1LineNo++;
                //project generalInfo
                oSheet.Cells[sheet1LineNo, 3] = "Project Identification";
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 3], oSheet.Cells[sheet1LineNo, 3]) as Excel.Range;
                BodyRange.Font.FontStyle = "Bold";
                sheet1LineNo++;
                //district
                oSheet.Cells[sheet1LineNo, 3] = "District";
                oSheet.Cells[sheet1LineNo, 7] = Common.ProjectIdentification_location;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                sheet1LineNo++;
                //county
                oSheet.Cells[sheet1LineNo, 3] = "County";
                oSheet.Cells[sheet1LineNo, 7] = Common.ProjectIdentification_projectID;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                sheet1LineNo++;
                //CSJ
                oSheet.Cells[sheet1LineNo, 3] = "CSJ";
                oSheet.Cells[sheet1LineNo, 7] = Common.ProjectIdentification_sectionID;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                sheet1LineNo++;
                //functional class
                oSheet.Cells[sheet1LineNo, 3] = "Functional Class";
                // Only codes 0 and 1 are named. Any other code leaves sheetName as it was, which
                // here is still the empty string, so the cell stays blank. From here on sheetName
                // is reused as a scratch string for other labels.
                if (Common.ProjectIdentification_functionClass == 0) { sheetName = "Major Collectors"; }
                else if (Common.ProjectIdentification_functionClass == 1) { sheetName = "Minor Collectors"; }
                oSheet.Cells[sheet1LineNo, 7] = sheetName;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                sheet1LineNo++;
                //date
                oSheet.Cells[sheet1LineNo, 3] = "Date";
                // Formatted in .NET before it is written, so the cell holds text with an
                // abbreviated month, the day and a four-digit year, using the current culture's
                // month names.
                oSheet.Cells[sheet1LineNo, 7] = Common.ProjectIdentification_projectDate.ToString("MMM-dd-yyyy");
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                sheet1LineNo++;
                //station format
                oSheet.Cells[sheet1LineNo, 3] = "Reference Mark Format";
                // Codes 0 to 2 pick the reference-mark format label. Any other code leaves
                // sheetName holding the functional-class text set just above.
                if (Common.ProjectIdentification_stationFormat == 0) { sheetName = "Feet: 00+00"; }
                else if (Common.ProjectIdentification_stationFormat == 1) { sheetName = "Miles: 0.000"; }
                else if (Common.ProjectIdentification_stationFormat == 2) { sheetName = "Latitude/Longitude"; }
                oSheet.Cells[sheet1LineNo, 7] = sheetName;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                sheet1LineNo++;
                //station begin
                oSheet.Cells[sheet1LineNo, 3] = "Reference Mark Begin:";
                // The begin and end marks are written as stored in Common, in whichever format the
                // row above names. No parsing or conversion happens here.
                oSheet.Cells[sheet1LineNo, 7] = Common.ProjectIdentification_stationBegin;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                sheet1LineNo++;
                //station end
                oSheet.Cells[sheet1LineNo, 3] = "Reference Mark End:";
                oSheet.Cells[sheet1LineNo, 7] = Common.ProjectIdentification_stationEnd;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;

                //Criteria
                sheet1LineNo += 2;
                // Performance limits go in column J (10) instead of G, with 'Limit' as the column
                // heading on this same row.
                oSheet.Cells[sheet1LineNo, 3] = "Performance Criteria";
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 3], oSheet.Cells[sheet1LineNo, 3]) as Excel.Range;
                BodyRange.Font.FontStyle = "Bold";
                oSheet.Cells[sheet1LineNo, 10] = "Limit";
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "Reflective Cracking Rate (%)"; //reflective criterion
                // Both limits are converted with ToString, so they are stored as text. They are
                // left-aligned to match the other value cells.
                oSheet.Cells[sheet1LineNo, 10] = Common.AnalysisParameters_ReflectiveCracking.ToString();
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 10], oSheet.Cells[sheet1LineNo, 10]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "AC Rutting (in)"; //rutting criterion
                oSheet.Cells[sheet1LineNo, 10] = Common.intLimit_Rutting.ToString();
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 10], oSheet.Cells[sheet1LineNo, 10]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                sheet1LineNo += 2;

                //Traffic
                Common.TrafficLineNo = sheet1LineNo;
                oSheet.Cells[sheet1LineNo, 2] = "Traffic";
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 2], oSheet.Cells[sheet1LineNo, 2]) as Excel.Range;
                BodyRange.Font.FontStyle = "Bold";
                BodyRange.Font.Size = 14;
                BodyRange.Font.ColorIndex = 11;
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "ADT-Beginning (Veh/Day):";
                // Traffic values are written as stored in Common, each in column G and
                // left-aligned. The labels carry the units, so no scaling happens here.
                oSheet.Cells[sheet1LineNo, 7] = Common.TrafficDesign_ADT_Begin;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "ADT-End 20 YR (Veh/Day):";
                oSheet.Cells[sheet1LineNo, 7] = Common.TrafficDesign_ADT_End;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "18 kip ESAL 20 YR (1 DR) (millions):";
                oSheet.Cells[sheet1LineNo, 7] = Common.TrafficDesign_20YearEASLs;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "Operation Speed (mph):";
                oSheet.Cells[sheet1LineNo, 7] = Common.TrafficDesign_speed;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                sheet1LineNo++;
                sheet1LineNo++;


                Common.ClimateLineNo = sheet1LineNo;
                oSheet.Cells[sheet1LineNo, 2] = "Climate";
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 2], oSheet.Cells[sheet1LineNo, 2]) as Excel.Range;
                BodyRange.Font.FontStyle = "Bold";
                BodyRange.Font.Size = 14;
                BodyRange.Font.ColorIndex = 11;
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "ICM File:";
                // Takes the climate file's base name, meaning the text between the last backslash
                // and the last dot. A name ending in \site.icm gives 'site'. A name with no dot
                // gives Substring a negative length, which throws and ends the whole export in the
                // catch block.
                int ifound0 = Common.ClimateInput_currentFileName.LastIndexOf("\\");
                int ifound1 = Common.ClimateInput_currentFileName.LastIndexOf(".");
                sheetName = Common.ClimateInput_currentFileName.Substring(ifound0 + 1, ifound1 - ifound0 - 1);
                oSheet.Cells[sheet1LineNo, 7] = sheetName;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "Latitude (degrees.minutes):";
                // Latitude and longitude are written as stored, without converting to or from the
                // degrees.minutes form the labels name.
                oSheet.Cells[sheet1LineNo, 7] = Common.ClimateInput_latitude;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "Longitude (degrees.minutes):";
                oSheet.Cells[sheet1LineNo, 7] = Common.ClimateInput_longitude;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "Elevation (ft):";
                oSheet.Cells[sheet1LineNo, 7] = Common.ClimateInput_Elevation;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                sheet1LineNo += 2;
                Common.StructureMaterialPropertyLineNo = sheet1LineNo;
                oSheet.Cells[sheet1LineNo, 2] = "Structure & Material Properties";
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 2], oSheet.Cells[sheet1LineNo, 2]) as Excel.Range;
                BodyRange.Font.FontStyle = "Bold";
                BodyRange.Font.Size = 14;
                BodyRange.Font.ColorIndex = 11;

                // Numbers layers in display order across all four groups: overlays, then existing
                // layers, then base layers, then the subgrade. The labels therefore run Layer1,
                // Layer2 and so on without restarting for each group.
                int layerNumber = 0;

                //AC overlay properties
                for (Int16 j = 0; j < Common.StructureMaterial2_totalACoverlayers; j++)
                {
                    layerNumber++;
                    sheetName = "Layer" + layerNumber.ToString() + "--AC Overlay";
                    // Two increments put a blank row before each layer's heading, and every layer
                    // group below starts the same way.
                    sheet1LineNo++;
                    sheet1LineNo++;
                    oSheet.Cells[sheet1LineNo, 3] = sheetName;
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 3], oSheet.Cells[sheet1LineNo, 3]) as Excel.Range;
                    BodyRange.Font.FontStyle = "Bold";

                    // When an overlay's thickness is fixed, the thickness is listed. When it is
                    // the layer being designed, a note and a boxed three-cell recommendation block
                    // are written instead, taking two rows.
                    if (!Common.StructureMaterial2_ACoverlayDesignStatus[j])
                    {
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Layer Thickness (in):";
                        oSheet.Cells[sheet1LineNo, 7] = Common.StructureMaterial2_ACoverlayerThickness[j].ToString();
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    }
                    else
                    {
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "This Layer Thickness is for Design:";
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 3], oSheet.Cells[sheet1LineNo, 3]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 3;
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 9]);
                        oSheet.Cells[sheet1LineNo, 7] = "Recommended Thickness (in)";
                        BodyRange.MergeCells = true;
                        BodyRange.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        BodyRange.Interior.ColorIndex = 35;
                        BodyRange.Font.Bold = true;
                        // Runs exactly once, with temp = 1, so the middle cell (column H) of the
                        // row below gets the recommended thickness followed by ' (Recommended)'.
                        for (temp = 1; temp < 2; temp++)
                        { oSheet.Cells[sheet1LineNo + 1, 7 + temp] = Common.TargetThickness_H.ToString() + " (Recommended)"; }
                        // The outer cells show the recommendation plus and minus half an inch,
                        // with the larger value on the left. For a TargetThickness_H of 4 the row
                        // reads 4.5, '4 (Recommended)', 3.5.
                        oSheet.Cells[sheet1LineNo + 1, 7] = Common.TargetThickness_H + 0.5;
                        oSheet.Cells[sheet1LineNo + 1, 9] = Common.TargetThickness_H - 0.5;
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo + 1, 7], oSheet.Cells[sheet1LineNo + 1, 9]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        // Moves the cursor onto the recommendation row written at sheet1LineNo +
                        // 1, so the material rows start below it.
                        sheet1LineNo++;
                    }

                    sheet1LineNo++;
                    oSheet.Cells[sheet1LineNo, 3] = "Material Type:";
                    oSheet.Cells[sheet1LineNo, 7] = Common.StructureMaterial2_stringACoverlayMaterialType[j];
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                    BodyRange.Font.ColorIndex = 5;
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                    sheet1LineNo++;
                    oSheet.Cells[sheet1LineNo, 3] = "Poisson Ratio:";
                    // StructureMaterial2_ACoverlayIndexNo holds 1-based material numbers, so every
                    // lookup into the AsphaltModulus, FracturePropertyData and RuttingPropertyData
                    // arrays subtracts one. A stored number of 0 would make the lookup throw.
                    oSheet.Cells[sheet1LineNo, 7] = Common.AsphaltModulus_sPoissonRatio[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1];
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                    BodyRange.Font.ColorIndex = 5;
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                    sheet1LineNo++;
                    oSheet.Cells[sheet1LineNo, 3] = "Thermal Coefficient of Expansion (1e-6 in/in/F):";
                    oSheet.Cells[sheet1LineNo, 7] = Common.AsphaltModulus_sThermalContraction[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1];
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                    BodyRange.Font.ColorIndex = 5;
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                    sheet1LineNo++;
                    oSheet.Cells[sheet1LineNo, 3] = "Superpave PG Binder Grading:";
                    // Splits a four-character grade code into two pairs joined by a dash, so
                    // '6422' becomes '64-22'. A code shorter than four characters makes Substring
                    // throw.
                    oSheet.Cells[sheet1LineNo, 7] = Common.SuperpaveBinderGradingTypeString[j].Substring(0, 2) + "-" + Common.SuperpaveBinderGradingTypeString[j].Substring(2, 2);
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                    BodyRange.Font.ColorIndex = 5;
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                    sheet1LineNo++;
                    oSheet.Cells[sheet1LineNo, 3] = "Dynamic Modulus Input Level:";
                    // The three branches match the exact strings 'Level 1', 'Level 2' and 'Level
                    // 3'. Any other value writes nothing in column G and adds no rows before the
                    // fracture table.
                    if (Common.AsphaltModulus_sRadioButtonLevelName[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1] == "Level 1")
                    {
                        oSheet.Cells[sheet1LineNo, 7] = "Level 1 (Test Data)";
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        sheet1LineNo++;
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Dynamic Modulus E* (ksi)";
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 3], oSheet.Cells[sheet1LineNo, 3]) as Excel.Range;
                        BodyRange.Font.Underline = Excel.XlUnderlineStyle.xlUnderlineStyleSingle;

                        // The material's counts of test temperatures and frequencies set the size
                        // of the E* table: noTemp data rows and noFreqs value columns starting at
                        // column E.
                        int noTemp = Common.AsphaltModulus_NoOfTemperatures[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1];
                        int noFreqs = Common.AsphaltModulus_NoOfFrequencies[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1];

                        sheet1LineNo++;
                        sheet1LineNo++;
                        // The Temperature heading in column D is merged over two rows, so it sits
                        // beside both the 'Frequency(Hz)' caption row and the row of frequency
                        // values below it.
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 4], oSheet.Cells[sheet1LineNo + 1, 4]);
                        oSheet.Cells[sheet1LineNo, 4] = "Temperature(F)";
                        BodyRange.MergeCells = true;
                        BodyRange.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        BodyRange.Interior.ColorIndex = 35;
                        BodyRange.Font.Bold = true;
                        // The caption spans columns E through E + noFreqs - 1. With five
                        // frequencies that is E to I, columns 5 to 9.
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 5], oSheet.Cells[sheet1LineNo, 5 + noFreqs - 1]);
                        oSheet.Cells[sheet1LineNo, 5] = "Frequency(Hz)";
                        BodyRange.MergeCells = true;
                        BodyRange.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        BodyRange.Interior.ColorIndex = 35;
                        BodyRange.Font.Bold = true;

                        //Frequency Values
                        for (temp = 0; temp < noFreqs; temp++)
                        {
                            // Frequency values fill the second header row (sheet1LineNo + 1), one
                            // per column, styled like headings.
                            oSheet.Cells[sheet1LineNo + 1, 5 + temp] = Common.AsphaltModulus_FrequencyValues[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1, temp];
                            BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo + 1, 5 + temp], oSheet.Cells[sheet1LineNo + 1, 5 + temp]);
                            BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                            BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                            BodyRange.Interior.ColorIndex = 35;
                            BodyRange.Font.Bold = true;
                        }
                        // Moves the cursor onto the frequency row, so each temperature row below
                        // is added after it.
                        sheet1LineNo++;

                        for (int i = 0; i < noTemp; i++)
                        {
                            sheet1LineNo++;
                            // Each temperature row starts with its temperature in column D. The
                            // moduli for each frequency follow it, read from the three-dimensional
                            // array indexed [material, temperature, frequency].
                            oSheet.Cells[sheet1LineNo, 4] = Common.AsphaltModulus_TemperatureValues[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1, i];
                            BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 4], oSheet.Cells[sheet1LineNo, 4]);
                            BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                            BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                            BodyRange.Interior.ColorIndex = 35;
                            BodyRange.Font.Bold = true;

                            for (temp = 0; temp < noFreqs; temp++)
                            {
                                oSheet.Cells[sheet1LineNo, 5 + temp] = Common.AsphaltModulus_DynamicModulusValues[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1, i, temp];
                                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 5 + temp], oSheet.Cells[sheet1LineNo, 5 + temp]);
                                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                                BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                                BodyRange.Font.ColorIndex = 5;
                                BodyRange.Font.Size = 9;
                            }
                        }
                    }
                    else if (Common.AsphaltModulus_sRadioButtonLevelName[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1] == "Level 2")
                    {
                        // Level 2 lists gradation and volumetric inputs in place of a modulus
                        // table.
                        oSheet.Cells[sheet1LineNo, 7] = "Level 2 (Witczak Model)";
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        sheet1LineNo++;
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Aggregate Gradation";
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 3], oSheet.Cells[sheet1LineNo, 3]) as Excel.Range;
                        BodyRange.Font.Underline = Excel.XlUnderlineStyle.xlUnderlineStyleSingle;

                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "% Retained 3/4 inch Sieve:";
                        // The four sieve values are written as stored for this overlay's material
                        // slot, label in C and value in G.
                        oSheet.Cells[sheet1LineNo, 7] = Common.AsphaltModulus_s3_4Retain[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "% Retained 3/8 inch Sieve:";
                        oSheet.Cells[sheet1LineNo, 7] = Common.AsphaltModulus_s3_8Retain[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "% Retained #4 Sieve:";
                        oSheet.Cells[sheet1LineNo, 7] = Common.AsphaltModulus_sNo4Retain[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "% Passing #200 Sieve:";
                        oSheet.Cells[sheet1LineNo, 7] = Common.AsphaltModulus_sNo200Pass[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        sheet1LineNo++;
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Volumetric Properties";
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 3], oSheet.Cells[sheet1LineNo, 3]) as Excel.Range;
                        BodyRange.Font.Underline = Excel.XlUnderlineStyle.xlUnderlineStyleSingle;

                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Air Void (%):";
                        // Air void and VMA are written as stored for the selected material,
                        // closing the Level 2 block.
                        oSheet.Cells[sheet1LineNo, 7] = Common.AsphaltModulus_sAirVoid[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "VMA (%):";
                        oSheet.Cells[sheet1LineNo, 7] = Common.AsphaltModulus_sVMA[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    }
                    else if (Common.AsphaltModulus_sRadioButtonLevelName[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1] == "Level 3")
                    {
                        // Level 3 writes only its level label and adds no further rows.
                        oSheet.Cells[sheet1LineNo, 7] = "Level 3 (Default Value)";
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    }

                    // The fracture and rutting property tables follow for every overlay, whatever
                    // its modulus input level.
                    sheet1LineNo++;
                    sheet1LineNo++;
                    oSheet.Cells[sheet1LineNo, 3] = "AC Fracture Properties";
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 3], oSheet.Cells[sheet1LineNo, 3]) as Excel.Range;
                    BodyRange.Font.Underline = Excel.XlUnderlineStyle.xlUnderlineStyleSingle;

                    sheet1LineNo++;
                    sheet1LineNo++;
                    // Three-column table with temperature in D, A in E and n in F, one row per
                    // tested temperature.
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 4], oSheet.Cells[sheet1LineNo, 4]);
                    oSheet.Cells[sheet1LineNo, 4] = "Temperature(F)";
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    BodyRange.Interior.ColorIndex = 35;
                    BodyRange.Font.Bold = true;
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 5], oSheet.Cells[sheet1LineNo, 5]);
                    oSheet.Cells[sheet1LineNo, 5] = "A";
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    BodyRange.Interior.ColorIndex = 35;
                    BodyRange.Font.Bold = true;
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 6], oSheet.Cells[sheet1LineNo, 6]);
                    oSheet.Cells[sheet1LineNo, 6] = "n";
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    BodyRange.Interior.ColorIndex = 35;
                    BodyRange.Font.Bold = true;
                    // The row count comes from the material's count of fracture-test temperatures.
                    // A count of zero leaves only the header row.
                    int noTemps = Common.FracturePropertyData_Temperatures[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1];

                    for (temp = 0; temp < noTemps; temp++)
                    {
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 4] = Common.FracturePropertyData_TemperatureValues[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1, temp];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 4], oSheet.Cells[sheet1LineNo, 4]);
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        BodyRange.Interior.ColorIndex = 35;
                        BodyRange.Font.Bold = true;
                        oSheet.Cells[sheet1LineNo, 5] = Common.FracturePropertyData_AValues[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1, temp];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 5], oSheet.Cells[sheet1LineNo, 5]);
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        BodyRange.Font.ColorIndex = 5;
                        oSheet.Cells[sheet1LineNo, 6] = Common.FracturePropertyData_nValues[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1, temp];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 6], oSheet.Cells[sheet1LineNo, 6]);
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        BodyRange.Font.ColorIndex = 5;
                    }

                    sheet1LineNo++;
                    sheet1LineNo++;

                    oSheet.Cells[sheet1LineNo, 3] = "AC Rutting Properties";
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 3], oSheet.Cells[sheet1LineNo, 3]) as Excel.Range;
                    BodyRange.Font.Underline = Excel.XlUnderlineStyle.xlUnderlineStyleSingle;

                    sheet1LineNo++;
                    sheet1LineNo++;
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 4], oSheet.Cells[sheet1LineNo, 4]);
                    oSheet.Cells[sheet1LineNo, 4] = "Temperature(F)";
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    BodyRange.Interior.ColorIndex = 35;
                    BodyRange.Font.Bold = true;
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 5], oSheet.Cells[sheet1LineNo, 5]);
                    oSheet.Cells[sheet1LineNo, 5] = "alpha";
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    BodyRange.Interior.ColorIndex = 35;
                    BodyRange.Font.Bold = true;
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 6], oSheet.Cells[sheet1LineNo, 6]);
                    oSheet.Cells[sheet1LineNo, 6] = "mu";
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    BodyRange.Interior.ColorIndex = 35;
                    BodyRange.Font.Bold = true;
                    // noTemps is reused here for the rutting table. Its E and F cells are filled
                    // from RuttingPropertyData_AValues and RuttingPropertyData_nValues, under the
                    // 'alpha' and 'mu' headings written above.
                    noTemps = Common.RuttingPropertyData_Temperatures[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1];

                    for (temp = 0; temp < noTemps; temp++)
                    {
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 4] = Common.RuttingPropertyData_TemperatureValues[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1, temp];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 4], oSheet.Cells[sheet1LineNo, 4]);
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        BodyRange.Interior.ColorIndex = 35;
                        BodyRange.Font.Bold = true;
                        oSheet.Cells[sheet1LineNo, 5] = Common.RuttingPropertyData_AValues[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1, temp];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 5], oSheet.Cells[sheet1LineNo, 5]);
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        BodyRange.Font.ColorIndex = 5;
                        oSheet.Cells[sheet1LineNo, 6] = Common.RuttingPropertyData_nValues[Common.StructureMaterial2_ACoverlayIndexNo[j] - 1, temp];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 6], oSheet.Cells[sheet1LineNo, 6]);
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        BodyRange.Font.ColorIndex = 5;
                    }
                }

                //Existing Layer properties
                for (Int16 j = 0; j < Common.StructureMaterial2_totalExistinglayers; j++)
                {
                    // Existing layers continue the numbering from the overlays. Each one gets
                    // thickness and material type, then type-specific rows chosen by exact
                    // material-type text.
                    layerNumber++;
                    sheetName = "Layer" + layerNumber.ToString() + "--Existing Layer";
                    sheet1LineNo++;
                    sheet1LineNo++;
                    oSheet.Cells[sheet1LineNo, 3] = sheetName;
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 3], oSheet.Cells[sheet1LineNo, 3]) as Excel.Range;
                    BodyRange.Font.FontStyle = "Bold";

                    sheet1LineNo++;
                    oSheet.Cells[sheet1LineNo, 3] = "Layer Thickness (in):";
                    oSheet.Cells[sheet1LineNo, 7] = Common.StructureMaterial2_ExistingLayerThickness[j].ToString();
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                    BodyRange.Font.ColorIndex = 5;
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                    sheet1LineNo++;
                    oSheet.Cells[sheet1LineNo, 3] = "Material Type:";
                    oSheet.Cells[sheet1LineNo, 7] = Common.StructureMaterial2_stringExisinglayerMaterialType[j];
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                    BodyRange.Font.ColorIndex = 5;
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                    // The three material checks are separate ifs on exact, case-sensitive text. A
                    // type matching none of 'Existing AC', 'Existing JPCP' or 'Existing CRCP' gets
                    // only its thickness and type rows.
                    if (Common.StructureMaterial2_stringExisinglayerMaterialType[j].Equals("Existing AC"))
                    {
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Poisson Ratio:";
                        oSheet.Cells[sheet1LineNo, 7] = Common.ExistingAC_sPoissonRatio[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Thermal Coefficient of Expansion (1e-6 in/in/F):";
                        oSheet.Cells[sheet1LineNo, 7] = Common.ExistingAC_sThermalContraction[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Crack Spacing:";
                        oSheet.Cells[sheet1LineNo, 7] = Common.ExistingAC_sCrackSpacing[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Load Transfer Efficiency (%)";

                        // With measured load transfer, a Mean/Standard Dev. header goes in G and
                        // H, the values go in the row below, and the cursor moves past that row.
                        // Otherwise a single 'Default (Poor)' cell is written.
                        if (Common.ExistingAC_ifLTE[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1])
                        {
                            oSheet.Cells[sheet1LineNo, 7] = "Mean";
                            oSheet.Cells[sheet1LineNo, 8] = "Standard Dev.";

                            oSheet.Cells[sheet1LineNo + 1, 7] = Common.ExistingAC_sLTE[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];
                            BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo + 1, 7], oSheet.Cells[sheet1LineNo + 1, 7]) as Excel.Range;
                            BodyRange.Font.ColorIndex = 5;
                            BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                            oSheet.Cells[sheet1LineNo + 1, 8] = Common.ExistingAC_sLTE_STD[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];
                            BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo + 1, 8], oSheet.Cells[sheet1LineNo + 1, 8]) as Excel.Range;
                            BodyRange.Font.ColorIndex = 5;
                            BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                            sheet1LineNo++;
                        }
                        else
                        {
                            oSheet.Cells[sheet1LineNo, 7] = "Default (Poor)";
                            BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                            BodyRange.Font.ColorIndex = 5;
                            BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        }

                        sheet1LineNo++;
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "FWD Backcalculated Modulus";
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 3], oSheet.Cells[sheet1LineNo, 3]) as Excel.Range;
                        BodyRange.Font.Underline = Excel.XlUnderlineStyle.xlUnderlineStyleSingle;

                        sheet1LineNo++;
                        sheet1LineNo++;
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 4], oSheet.Cells[sheet1LineNo, 4]);
                        oSheet.Cells[sheet1LineNo, 4] = "Temperature(F)";
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        BodyRange.Interior.ColorIndex = 35;
                        BodyRange.Font.Bold = true;
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 5], oSheet.Cells[sheet1LineNo, 5]);
                        oSheet.Cells[sheet1LineNo, 5] = "Modulus (ksi)";
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        BodyRange.Interior.ColorIndex = 35;
                        BodyRange.Font.Bold = true;
                        // Backcalculated modulus table with one row per temperature and the
                        // modulus in column E. This noTemps is a separate local scoped to the
                        // Existing AC block.
                        int noTemps = Common.ExistingAC_Temperatures[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];

                        for (temp = 0; temp < noTemps; temp++)
                        {
                            sheet1LineNo++;
                            oSheet.Cells[sheet1LineNo, 4] = Common.ExistingAC_TemperatureValues[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1, temp];
                            BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 4], oSheet.Cells[sheet1LineNo, 4]);
                            BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                            BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                            BodyRange.Interior.ColorIndex = 35;
                            BodyRange.Font.Bold = true;
                            oSheet.Cells[sheet1LineNo, 5] = Common.ExistingAC_ResilientModulus[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1, temp];
                            BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 5], oSheet.Cells[sheet1LineNo, 5]);
                            BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                            BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                            BodyRange.Font.ColorIndex = 5;
                        }
                    }

                    // JPCP and CRCP blocks share one layout: Poisson ratio, thermal coefficient,
                    // crack spacing, a single modulus, and a mean and standard-deviation pair that
                    // is always written. Only the source arrays differ.
                    if (Common.StructureMaterial2_stringExisinglayerMaterialType[j].Equals("Existing JPCP"))
                    {
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Poisson Ratio:";
                        oSheet.Cells[sheet1LineNo, 7] = Common.ExistingJPCP_sPoissonRatio[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                        sheet1LineNo++;

                        oSheet.Cells[sheet1LineNo, 3] = "Thermal Coefficient of Expansion (1e-6 in/in/F):";
                        oSheet.Cells[sheet1LineNo, 7] = Common.ExistingJPCP_sThermalContraction[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Crack Spacing (ft):";
                        oSheet.Cells[sheet1LineNo, 7] = Common.ExistingJPCP_sCrackSpacing[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Modulus (ksi):";
                        oSheet.Cells[sheet1LineNo, 7] = Common.ExistingJPCP_ResilientModulus[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                        // The header goes on this row and the values on the next. The increment at
                        // the end of the block skips past the value row.
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Load Transfer Efficiency (%)";
                        oSheet.Cells[sheet1LineNo, 7] = "Mean";
                        oSheet.Cells[sheet1LineNo, 8] = "Standard Dev.";
                        oSheet.Cells[sheet1LineNo + 1, 7] = Common.ExistingJPCP_sLTE[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo + 1, 7], oSheet.Cells[sheet1LineNo + 1, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        oSheet.Cells[sheet1LineNo + 1, 8] = Common.ExistingJPCP_sLTE_STD[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo + 1, 8], oSheet.Cells[sheet1LineNo + 1, 8]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        sheet1LineNo++;
                    }

                    if (Common.StructureMaterial2_stringExisinglayerMaterialType[j].Equals("Existing CRCP"))
                    {
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Poisson Ratio:";
                        oSheet.Cells[sheet1LineNo, 7] = Common.ExistingCRCP_sPoissonRatio[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Thermal Coefficient of Expansion (1e-6 in/in/F):";
                        oSheet.Cells[sheet1LineNo, 7] = Common.ExistingCRCP_sThermalContraction[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Crack Spacing (ft):";
                        oSheet.Cells[sheet1LineNo, 7] = Common.ExistingCRCP_sCrackSpacing[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Modulus (ksi):";
                        oSheet.Cells[sheet1LineNo, 7] = Common.ExistingCRCP_ResilientModulus[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Load Transfer Efficiency (%)";
                        oSheet.Cells[sheet1LineNo, 7] = "Mean";
                        oSheet.Cells[sheet1LineNo, 8] = "Standard Dev.";
                        oSheet.Cells[sheet1LineNo + 1, 7] = Common.ExistingCRCP_sLTE[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo + 1, 7], oSheet.Cells[sheet1LineNo + 1, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                        oSheet.Cells[sheet1LineNo + 1, 8] = Common.ExistingCRCP_sLTE_STD[Common.StructureMaterial2_ExisinglayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo + 1, 8], oSheet.Cells[sheet1LineNo + 1, 8]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        sheet1LineNo++;
                    }
                }

                //Base layer
                for (Int16 j = 0; j < Common.StructureMaterial2_totalSubbaselayers; j++)
                {
                    // Base layers are read through StructureMaterial2_SubbaselayerIndexNo, which
                    // is also 1-based into the material arrays.
                    layerNumber++;
                    sheetName = "Layer" + layerNumber.ToString() + "--Base Layer";
                    sheet1LineNo++;
                    sheet1LineNo++;
                    oSheet.Cells[sheet1LineNo, 3] = sheetName;
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 3], oSheet.Cells[sheet1LineNo, 3]) as Excel.Range;
                    BodyRange.Font.FontStyle = "Bold";

                    sheet1LineNo++;
                    oSheet.Cells[sheet1LineNo, 3] = "Layer Thickness (in):";
                    oSheet.Cells[sheet1LineNo, 7] = Common.StructureMaterial2_SubbaseThickness[j].ToString();
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                    BodyRange.Font.ColorIndex = 5;
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                    sheet1LineNo++;
                    oSheet.Cells[sheet1LineNo, 3] = "Material Type:";
                    oSheet.Cells[sheet1LineNo, 7] = Common.StructureMaterial2_stringSubbaselayerMaterialType[j];
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                    BodyRange.Font.ColorIndex = 5;
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                    // 'Granular Base' reads from the UnboundMaterial arrays and has a modulus
                    // level. Every other base type reads a single elastic modulus from the
                    // PCC_StabilizedMaterial arrays.
                    if (Common.StructureMaterial2_stringSubbaselayerMaterialType[j].Equals("Granular Base"))
                    {
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Poisson Ratio:";
                        oSheet.Cells[sheet1LineNo, 7] = Common.UnboundMaterial_sPoissonRatio[Common.StructureMaterial2_SubbaselayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Modulus Input Level:";

                        // Unbound levels are stored as lower-case text such as 'level1', unlike
                        // the 'Level 1' strings used for asphalt. Anything other than exactly
                        // 'level1' is shown as Level 2 with the typical modulus.
                        if (Common.UnboundMaterial_radioLevel[Common.StructureMaterial2_SubbaselayerIndexNo[j] - 1] == "level1")
                        {
                            oSheet.Cells[sheet1LineNo, 7] = "Level 1 (Monthly value):";
                            BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                            BodyRange.Font.ColorIndex = 5;
                            BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                            sheet1LineNo++;
                            sheet1LineNo++;
                            BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 4], oSheet.Cells[sheet1LineNo, 4]);
                            oSheet.Cells[sheet1LineNo, 4] = "Month";
                            BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                            BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                            BodyRange.Interior.ColorIndex = 35;
                            BodyRange.Font.Bold = true;
                            BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 5], oSheet.Cells[sheet1LineNo, 5]);
                            oSheet.Cells[sheet1LineNo, 5] = "Modulus(ksi)";
                            BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                            BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                            BodyRange.Interior.ColorIndex = 35;
                            BodyRange.Font.Bold = true;

                            //month outputs
                            for (temp = 0; temp < 12; temp++)
                            {
                                // Twelve fixed rows, one per month. Labels come from
                                // Common.month[0..11] and moduli from the 0..11 second index of
                                // UnboundMaterial_MonthlyModulus, so months are zero-based here,
                                // unlike the 1-to-12 calendar index used on the results sheet.
                                sheet1LineNo++;
                                oSheet.Cells[sheet1LineNo, 4] = Common.month[temp];
                                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 4], oSheet.Cells[sheet1LineNo, 4]);
                                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                                BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                                BodyRange.Interior.ColorIndex = 35;
                                BodyRange.Font.Bold = true;
                                oSheet.Cells[sheet1LineNo, 5] = Common.UnboundMaterial_MonthlyModulus[Common.StructureMaterial2_SubbaselayerIndexNo[j] - 1, temp];
                                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 5], oSheet.Cells[sheet1LineNo, 5]);
                                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                                BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                                BodyRange.Font.ColorIndex = 5;
                                BodyRange.Font.Size = 9;
                            }
                        }
                        else
                        {
                            oSheet.Cells[sheet1LineNo, 7] = "Level 2 (Typical value):";
                            BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                            BodyRange.Font.ColorIndex = 5;
                            BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                            sheet1LineNo++;
                            oSheet.Cells[sheet1LineNo, 3] = "Typical Modulus (ksi):";
                            oSheet.Cells[sheet1LineNo, 7] = Common.UnboundMaterial_TypicalModulus[Common.StructureMaterial2_SubbaselayerIndexNo[j] - 1];
                            BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                            BodyRange.Font.ColorIndex = 5;
                            BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        }
                    }
                    else
                    {
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Poisson Ratio:";
                        oSheet.Cells[sheet1LineNo, 7] = Common.PCC_StabilizedMaterial_sPoissonRatio[Common.StructureMaterial2_SubbaselayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 3] = "Modulus (ksi):";
                        oSheet.Cells[sheet1LineNo, 7] = Common.PCC_StabilizedMaterial_ElasticModulus[Common.StructureMaterial2_SubbaselayerIndexNo[j] - 1];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    }
                }

                //subgrade
                layerNumber++;
                // The subgrade always gets exactly one block, after all other layers, so
                // layerNumber ends at the total layer count.
                sheetName = "Layer" + layerNumber.ToString() + "--Subgrade";
                sheet1LineNo++;
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = sheetName;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 3], oSheet.Cells[sheet1LineNo, 3]) as Excel.Range;
                BodyRange.Font.FontStyle = "Bold";

                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "Poisson Ratio:";
                // The subgrade reads slot 2 of the UnboundMaterial arrays directly, with no index
                // table, for Poisson ratio, level, monthly modulus and typical modulus.
                oSheet.Cells[sheet1LineNo, 7] = Common.UnboundMaterial_sPoissonRatio[2];
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "Dynamic Modulus Input Level:";

                if (Common.UnboundMaterial_radioLevel[2] == "level1")
                {
                    oSheet.Cells[sheet1LineNo, 7] = "Level 1 (Monthly value):";
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                    BodyRange.Font.ColorIndex = 5;
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    sheet1LineNo++;
                    sheet1LineNo++;
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 4], oSheet.Cells[sheet1LineNo, 4]);
                    oSheet.Cells[sheet1LineNo, 4] = "Month";
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    BodyRange.Interior.ColorIndex = 35;
                    BodyRange.Font.Bold = true;
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 5], oSheet.Cells[sheet1LineNo, 5]);
                    oSheet.Cells[sheet1LineNo, 5] = "Modulus(ksi)";
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    BodyRange.Interior.ColorIndex = 35;
                    BodyRange.Font.Bold = true;

                    //month outputs
                    for (temp = 0; temp < 12; temp++)
                    {
                        sheet1LineNo++;
                        oSheet.Cells[sheet1LineNo, 4] = Common.month[temp];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 4], oSheet.Cells[sheet1LineNo, 4]);
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        BodyRange.Interior.ColorIndex = 35;
                        BodyRange.Font.Bold = true;
                        // Monthly subgrade moduli come from months 0 to 11 of slot 2 and are
                        // written as stored, in the smaller size-9 font used for table values.
                        oSheet.Cells[sheet1LineNo, 5] = Common.UnboundMaterial_MonthlyModulus[2, temp];
                        BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 5], oSheet.Cells[sheet1LineNo, 5]);
                        BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        BodyRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        BodyRange.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                        BodyRange.Font.ColorIndex = 5;
                        BodyRange.Font.Size = 9;
                    }
                }
                else
                {
                    oSheet.Cells[sheet1LineNo, 7] = "Level 2 (Typical value):";
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                    BodyRange.Font.ColorIndex = 5;
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                    sheet1LineNo++;
                    oSheet.Cells[sheet1LineNo, 3] = "Typical Modulus (ksi):";
                    oSheet.Cells[sheet1LineNo, 7] = Common.UnboundMaterial_TypicalModulus[2];
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                    BodyRange.Font.ColorIndex = 5;
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                }

                //Model Calibrations
                sheet1LineNo++;
                // The calibration section lists rutting K1 to K3, plus Br1 only for special
                // analysis. Crack propagation a1 to a3 and the reflective-cracking β follow.
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 2] = "Model Calibration Parameters";
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 2], oSheet.Cells[sheet1LineNo, 2]) as Excel.Range;
                BodyRange.Font.FontStyle = "Bold";
                BodyRange.Font.Size = 14;
                BodyRange.Font.ColorIndex = 11;

                sheet1LineNo++;
                sheet1LineNo++;
                //AC rutting k1,k2,k3
                oSheet.Cells[sheet1LineNo, 3] = "AC Rutting";
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 3], oSheet.Cells[sheet1LineNo, 3]) as Excel.Range;
                BodyRange.Font.FontStyle = "Bold";
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "K1";
                // Calibration coefficients are written as stored in Common, with the label in C
                // and the value in G like the other inputs.
                oSheet.Cells[sheet1LineNo, 7] = Common.Model_Rutting_k1;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "K2";
                oSheet.Cells[sheet1LineNo, 7] = Common.Model_Rutting_k2;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "K3";
                oSheet.Cells[sheet1LineNo, 7] = Common.Model_Rutting_k3;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                // Br1 adds a row only when Model_Rutting_ifSpecialAnalysis is set, so every later
                // row shifts down by one in that case.
                if (Common.Model_Rutting_ifSpecialAnalysis)
                {
                    sheet1LineNo++;
                    oSheet.Cells[sheet1LineNo, 3] = "Br1";
                    oSheet.Cells[sheet1LineNo, 7] = Common.Model_Rutting_Br1;
                    BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                    BodyRange.Font.ColorIndex = 5;
                    BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                }
                sheet1LineNo++;
                sheet1LineNo++;

                //Crack Propagation A1,A2,A3
                oSheet.Cells[sheet1LineNo, 3] = "Crack Propagation";
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 3], oSheet.Cells[sheet1LineNo, 3]) as Excel.Range;
                BodyRange.Font.FontStyle = "Bold";
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "a1";
                oSheet.Cells[sheet1LineNo, 7] = Common.Model_Crackpropagation_a1;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "a2";
                oSheet.Cells[sheet1LineNo, 7] = Common.Model_Crackpropagation_a2;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                sheet1LineNo++;
                oSheet.Cells[sheet1LineNo, 3] = "a3";
                oSheet.Cells[sheet1LineNo, 7] = Common.Model_Crackpropagation_a3;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                sheet1LineNo++;
                sheet1LineNo++;
                //reflective beta
                oSheet.Cells[sheet1LineNo, 3] = "Reflective Cracking";
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 3], oSheet.Cells[sheet1LineNo, 3]) as Excel.Range;
                BodyRange.Font.FontStyle = "Bold";
                sheet1LineNo++;
                // This is the last input row. The cursor is not advanced afterwards because
                // nothing else goes on this sheet.
                oSheet.Cells[sheet1LineNo, 3] = "β:";
                oSheet.Cells[sheet1LineNo, 7] = Common.Model_Beta;
                BodyRange = oSheet.get_Range(oSheet.Cells[sheet1LineNo, 7], oSheet.Cells[sheet1LineNo, 7]) as Excel.Range;
                BodyRange.Font.ColorIndex = 5;
                BodyRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                // end for the first sheet

                //change the sheet name
                oSheet.Name = "Input Summary";
                // The input sheet is done, so progress is set to 20 of 100. The results steps
                // below move it through at most 35 during the month rows, then 45, 60, 65, 70, 75
                // and 90, and a successful save sets 100.
                Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 20);

                //sheet 2 for results summary
                oSheet = (Excel._Worksheet)oBook.Worksheets["Sheet2"];
                // Results table layout: column A holds the month number and B the month and year.
                // One modulus column per layer follows in display order, then the prediction
                // columns. Row 1 holds headings, and row monthNo + 1 holds month monthNo.
                oSheet.Name = "General Results Summary Table";

                int monthNo, layerNo, dataNo, k;
                int addDatCol;
                string strName, strValue, rutDepth;

                monthNo = 0;
                layerNo = 0;
                dataNo = 0;
                // addDatCol counts the columns already used before the current group, so group
                // columns are layerNo + addDatCol and the first overlay lands in column C (3). It
                // grows by each group's size. From the subgrade on, the last written column is
                // always addDatCol + 1.
                addDatCol = 2;
                strName = "";
                strValue = "";
                oSheet.Cells[1, 1] = "Month No.";
                oSheet.Cells[1, 2] = "Month, Year";
                oSheet.get_Range("A1", "Z1").Font.Bold = true;
                oSheet.get_Range("A1", "Z1").VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                //find out max calc months for general design
                if (ifDesign != 0)
                {
                    // Trial runs can last different numbers of months. The longest values in
                    // calcMonthsArray and trialRuttingCalcMonths overwrite the shared calcMonths
                    // and ruttingCalcMonths fields, which any later reader then sees. For example,
                    // trial lengths of 120, 150 and 90 months give 150.
                    maxCalcMonths = 0;
                    for (Int16 i = 0; i < 3; i++)
                        if (calcMonthsArray[i] > maxCalcMonths) maxCalcMonths = calcMonthsArray[i];
                    calcMonths = maxCalcMonths;

                    maxRuttingCalcMonths = 0;
                    for (Int16 i = 0; i < 3; i++)
                        if (trialRuttingCalcMonths[i] > maxRuttingCalcMonths) maxRuttingCalcMonths = trialRuttingCalcMonths[i];

                    ruttingCalcMonths = maxRuttingCalcMonths;
                }

                //output months and years
                for (monthNo = 1; monthNo <= designMonths; monthNo++)
                {
                    // Pumps the window message queue so the form stays responsive and a stop
                    // request can set Common.ifUserTerminate. A break leaves only the current
                    // loop, so each later loop checks the flag again and exits on its first pass.
                    System.Windows.Forms.Application.DoEvents();
                    if (Common.ifUserTerminate) { break; }
                    // On every 20th month, progress moves from 20 toward 35 in integer steps. With
                    // 240 design months, month 120 gives 120*15/240 + 20 = 27.
                    if (monthNo % 20 == 0 && monthNo > 0) { int curValue = Convert.ToInt32(monthNo * 15 / designMonths + 20); Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, curValue); }
                    oSheet.Cells[monthNo + 1, 1] = monthNo.ToString();
                    // Month n is firstCalcDate plus n - 1 months, written as month/year text.
                    // Column B gets the mmm,yyyy format later.
                    int inputYear = firstCalcDate.AddMonths(monthNo - 1).Year;
                    int inputMonth = firstCalcDate.AddMonths(monthNo - 1).Month;
                    string dateString = inputMonth.ToString() + "/" + inputYear.ToString();
                    oSheet.Cells[monthNo + 1, 2] = dateString;
                }

                //output overlay modulus
                for (layerNo = 1; layerNo <= totalACoverlays; layerNo++)
                {
                    // dataNo counts layer columns across all groups for the 'LayerN' headings.
                    // After the subgrade it equals the number of layer columns, which puts the
                    // first prediction column at dataNo + 3.
                    dataNo++;
                    strName = "Layer" + dataNo.ToString() + "- Overlay Modulus (ksi)";
                    oSheet.Cells[1, layerNo + addDatCol] = strName;
                    for (monthNo = 1; monthNo <= designMonths; monthNo++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        if (Common.ifUserTerminate) { break; }
                        int inputMonth = firstCalcDate.AddMonths(monthNo - 1).Month;
                        // Modulus arrays are indexed by calendar month 1 to 12, not by month
                        // number. If firstCalcDate falls in November, month 3 of the table reads
                        // index 1. The stored value is divided by 6.89 and printed to one decimal,
                        // so 3445 becomes '500.0'.
                        strValue = (overlayModuluses[inputMonth][layerNo] / 6.89).ToString("0.0");
                        oSheet.Cells[monthNo + 1, layerNo + addDatCol] = strValue;
                    }
                }

                Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 45);

                // Moves addDatCol past the overlay columns so the existing-layer columns follow
                // them directly.
                addDatCol += Common.StructureMaterial2_totalACoverlayers;
                //output existing layer modulus
                for (layerNo = 1; layerNo <= Common.StructureMaterial2_totalExistinglayers; layerNo++)
                {
                    dataNo++;
                    // The heading is chosen by exact material text. Any type other than Existing
                    // AC or Existing JPCP is labelled CRCP.
                    if (Common.StructureMaterial2_stringExisinglayerMaterialType[layerNo - 1].Equals("Existing AC"))
                        strName = "Layer" + dataNo.ToString() + "- Existing AC Modulus (ksi)";
                    else if (Common.StructureMaterial2_stringExisinglayerMaterialType[layerNo - 1].Equals("Existing JPCP"))
                        strName = "Layer" + dataNo.ToString() + "- Existing JPCP  Modulus (ksi)";
                    else
                        strName = "Layer" + dataNo.ToString() + "- Existing CRCP Modulus (ksi)";
                    oSheet.Cells[1, layerNo + addDatCol] = strName;

                    if (Common.StructureMaterial2_stringExisinglayerMaterialType[layerNo - 1].Equals("Existing AC"))
                    {
                        for (monthNo = 1; monthNo <= designMonths; monthNo++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            if (Common.ifUserTerminate) { break; }
                            int inputMonth = firstCalcDate.AddMonths(monthNo - 1).Month;
                            // Existing AC moduli vary by calendar month and are printed as stored,
                            // without the 6.89 division used for the overlay and base values.
                            strValue = monthlyModulusExistingAC[inputMonth].ToString("0.0");
                            oSheet.Cells[monthNo + 1, layerNo + addDatCol] = strValue;
                        }
                    }
                    else
                    {
                        for (monthNo = 1; monthNo <= designMonths; monthNo++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            if (Common.ifUserTerminate) { break; }
                            // Non-AC existing layers get one constant modulus in every row, read
                            // from this layer's slot after the overlays.
                            strValue = GI_Modulus[totalACoverlays + layerNo].ToString("0.0");
                            oSheet.Cells[monthNo + 1, layerNo + addDatCol] = strValue;
                        }
                    }
                }

                Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 60);

                // Moves addDatCol past the existing-layer columns, ready for the base group.
                addDatCol += Common.StructureMaterial2_totalExistinglayers;
                //output base layer modulus
                for (layerNo = 1; layerNo <= Common.StructureMaterial2_totalSubbaselayers; layerNo++)
                {
                    dataNo++;
                    strName = "Layer" + dataNo.ToString() + "- Base Layer Modulus (ksi)";
                    oSheet.Cells[1, layerNo + addDatCol] = strName;
                    for (monthNo = 1; monthNo <= designMonths; monthNo++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        if (Common.ifUserTerminate) { break; }
                        int inputMonth = firstCalcDate.AddMonths(monthNo - 1).Month;
                        // Base layers use a jagged array indexed [calendar month][layer], divided
                        // by 6.89 and printed to one decimal like the overlays.
                        strValue = (monthlyModulusBaseLayer[inputMonth][layerNo] / 6.89).ToString("0.0");
                        oSheet.Cells[monthNo + 1, layerNo + addDatCol] = strValue;
                    }
                }

                Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 65);

                addDatCol += Common.StructureMaterial2_totalSubbaselayers;
                //subgrade
                dataNo++;
                // The subgrade heading goes in column 1 + addDatCol, directly after the base
                // columns.
                strName = "Layer" + dataNo.ToString() + "- Subgrade Layer Modulus (ksi)";
                oSheet.Cells[1, 1 + addDatCol] = strName;
                for (monthNo = 1; monthNo <= designMonths; monthNo++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    if (Common.ifUserTerminate) { break; }
                    int inputMonth = firstCalcDate.AddMonths(monthNo - 1).Month;
                    // The subgrade's slot in the GI_ arrays comes after all overlay, existing and
                    // base layers, counting from 1. Two overlays, one existing and one base layer
                    // give slot 5. 'level2' gives one constant modulus for every month; any other
                    // level reads the calendar-month value, printed with default formatting
                    // instead of one decimal.
                    if (GI_UnboundMaterial_level[totalACoverlays + totalExistinglayers + totalBaselayers + 1] == "level2")
                        strValue = GI_Modulus[totalACoverlays + totalExistinglayers + totalBaselayers + 1].ToString("0.0");
                    else
                        strValue = GI_UnboundMaterial_MonthlyModulus[totalACoverlays + totalExistinglayers + totalBaselayers + 1][inputMonth].ToString();
                    oSheet.Cells[monthNo + 1, 1 + addDatCol] = strValue;
                }

                Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 70);

                //output reflective cracking
                if (ifDesign == 0)
                {
                    // Analysis run: one reflective-cracking column directly after the layer
                    // columns, then total rut depth, then per-layer rut depth when there is more
                    // than one overlay.
                    addDatCol++;
                    strName = "Reflective Cracking Rate (%)";
                    oSheet.Cells[1, 1 + addDatCol] = strName;
                    // Covers calcMonths + 1 rows, so monthRC is read through index calcMonths + 1.
                    // This can stop short of designMonths, leaving later rows in the column blank.
                    for (monthNo = 1; monthNo <= calcMonths + 1; monthNo++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        if (Common.ifUserTerminate) { break; }
                        int inputMonth = monthNo;
                        strValue = monthRC[inputMonth].ToString();
                        oSheet.Cells[monthNo + 1, 1 + addDatCol] = strValue;
                    }

                    Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 75);

                    //output total rutting
                    addDatCol++;
                    strName = "Overlay Total Rut Depth (in)";
                    oSheet.Cells[1, 1 + addDatCol] = strName;

                    // Rutting rows stop at ruttingCalcMonths, which can differ from the number of
                    // cracking rows.
                    for (monthNo = 1; monthNo <= ruttingCalcMonths; monthNo++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        if (Common.ifUserTerminate) { break; }
                        int inputMonth = monthNo;
                        rutDepth = totalRuttingDepth[inputMonth].ToString();
                        oSheet.Cells[monthNo + 1, 1 + addDatCol] = rutDepth;
                    }

                    //individual layer rutting
                    if (totalACoverlays > 1)
                    {
                        // Per-layer columns are written only for two or more overlays. They read
                        // RuttingDepth, which is indexed [month][layer].
                        for (layerNo = 1; layerNo <= totalACoverlays; layerNo++)
                        {
                            addDatCol++;
                            strName = "Layer" + layerNo.ToString() + " Rut Depth (in)";
                            oSheet.Cells[1, 1 + addDatCol] = strName;
                            for (monthNo = 1; monthNo <= ruttingCalcMonths; monthNo++)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                if (Common.ifUserTerminate) { break; }
                                int inputMonth = monthNo;
                                rutDepth = RuttingDepth[inputMonth][layerNo].ToString();
                                oSheet.Cells[monthNo + 1, 1 + addDatCol] = rutDepth;
                            }
                        }
                    }

                    //format months and years
                    oRng = oSheet.get_Range("B1", "B1");
                    // Applies the mmm,yyyy format to all of column B, which affects the month/year
                    // cells Excel stored as dates.
                    oRng.EntireColumn.NumberFormatLocal = "mmm,yyyy";

                    //set design data format
                    oRng = oSheet.get_Range("A1", "A1").get_Resize(System.Reflection.Missing.Value, addDatCol + 1);
                    // The header row spans A through the last written column, addDatCol + 1
                    // columns in all. Leaving the row count as Missing keeps it one row high. The
                    // column width and wrapping let the long headings show in full.
                    oRng.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    oRng.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    oRng.Interior.ColorIndex = 35;
                    oRng.EntireColumn.ColumnWidth = 12;
                    oRng.WrapText = true;

                    // The body block is designMonths rows from row 2 across the same columns, so
                    // shorter prediction columns still get borders on their empty cells.
                    oRng = oSheet.get_Range("A2", "A2").get_Resize(designMonths, addDatCol + 1);
                    oRng.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    oRng.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    oRng.Font.ColorIndex = 5;

                    // Charts are built only when no stop was requested, since the prediction
                    // columns may be only partly written after a stop.
                    if (!Common.ifUserTerminate)
                    {
                        //output rutting
                        oRng = oSheet.get_Range("A2", "A2").get_Resize(ruttingCalcMonths, System.Reflection.Missing.Value);
                        // The X values are the month numbers in column A for ruttingCalcMonths
                        // rows. With one overlay, the Y range is the single total-rutting column.
                        // Otherwise it runs from the total column across the per-layer columns;
                        // with two overlays that is addDatCol - 1 to addDatCol + 1.
                        if (totalACoverlays == 1)
                        { BodyRange = oSheet.get_Range(oSheet.Cells[2, addDatCol + 1], oSheet.Cells[2, addDatCol + 1]).get_Resize(ruttingCalcMonths, System.Reflection.Missing.Value); }
                        else
                        {
                            BodyRange = oSheet.get_Range(oSheet.Cells[2, addDatCol + 1 - totalACoverlays], oSheet.Cells[2, addDatCol + 1]).get_Resize(ruttingCalcMonths, System.Reflection.Missing.Value);
                        }

                        oChart3 = (Excel._Chart)oBook.Charts.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                        // ChartWizard plots BodyRange as an XY scatter by columns, one series per
                        // column, with the chart and axis titles from the string arguments. The
                        // two zeros mean no rows or columns are used as labels.
                        oChart3.ChartWizard(BodyRange, Excel.XlChartType.xlXYScatter, System.Reflection.Missing.Value, Excel.XlRowCol.xlColumns, 0, 0, System.Reflection.Missing.Value, "AC Rutting (in)", "Months", "AC Rutting (in)", System.Reflection.Missing.Value);
                        oSeries3 = (Excel.Series)oChart3.SeriesCollection(1);
                        oSeries3.XValues = oRng;
                        oSeries3.Name = "Total Rutting of Overlay (inch)";
                        //for more than 1 overlay layer
                        if (totalACoverlays > 1)
                        {
                            for (layerNo = 1; layerNo <= totalACoverlays; layerNo++)
                            {
                                // SeriesCollection is 1-based. Series 1 is total rutting, and
                                // series layerNo + 1 is overlay layer layerNo, matching the column
                                // order written above.
                                oSeries3 = (Excel.Series)oChart3.SeriesCollection(layerNo + 1);
                                oSeries3.Name = "Layer" + layerNo.ToString() + " AC Rutting (in)";
                            }
                        }
                        // Location turns the chart into its own chart sheet named 'Rutting', and
                        // Move places it before Sheet3.
                        oChart3.Location(Excel.XlChartLocation.xlLocationAsNewSheet, "Rutting");
                        oChart3.Move(oBook.Sheets["Sheet3"], System.Reflection.Missing.Value);
                        oChart3.SizeWithWindow = true;

                        //output reflective cracking
                        oRng = oSheet.get_Range("A2", "A2").get_Resize(calcMonths + 2, System.Reflection.Missing.Value);
                        // Reflective cracking is in column dataNo + 3, the first column after the
                        // layer columns. With one overlay, one existing layer, one base layer and
                        // the subgrade, dataNo is 4, the layers fill columns 3 to 6, and cracking
                        // is column 7. Both ranges cover calcMonths + 2 rows from row 2.
                        BodyRange = oSheet.get_Range(oSheet.Cells[2, dataNo + 3], oSheet.Cells[2, dataNo + 3]).get_Resize(calcMonths + 2, System.Reflection.Missing.Value);
                        oChart2 = (Excel._Chart)oBook.Charts.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                        oChart2.ChartWizard(BodyRange, Excel.XlChartType.xlXYScatter, System.Reflection.Missing.Value, Excel.XlRowCol.xlColumns, 0, 0, System.Reflection.Missing.Value, "Reflective Cracking Rate (%)", "Months", "Reflective Cracking Rate (%)", System.Reflection.Missing.Value);
                        oSeries2 = (Excel.Series)oChart2.SeriesCollection(1);
                        oSeries2.XValues = oRng;
                        oSeries2.Name = "Reflective Cracking";
                        oChart2.Location(Excel.XlChartLocation.xlLocationAsNewSheet, "Reflective Cracking");
                        // Placed right after the results table, so the tabs end up as Input
                        // Summary, General Results Summary Table, Reflective Cracking, Rutting,
                        // Sheet3.
                        oChart2.Move(System.Reflection.Missing.Value, oBook.Sheets["General Results Summary Table"]);
                        oChart2.SizeWithWindow = true;

                        Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 90);
                    }
                }
                else	//for trial thickness analysis and over lay thickness calculation
                {
                    // Trial run: three reflective-cracking columns, one per trial thickness in
                    // tryThick, then three total-rutting columns. All of them are skipped if a
                    // stop has already been requested.
                    if (!Common.ifUserTerminate)
                    {
                        //output reflective cracking
                        for (int T = 0; T < 3; T++)
                        {
                            addDatCol++;
                            // Headings name the designed layer and the trial thickness to one
                            // decimal, so the three columns differ only by tryThick[T].
                            strName = "Reflective Cracking Rate (%) When Layer" + Common.designLayerNumber.ToString() + " Trial_H= " + tryThick[T].ToString("0.0") + " inch";
                            oSheet.Cells[1, 1 + addDatCol] = strName;
                            // Each trial writes its own number of rows: calcMonthsArray[T] + 1 for
                            // cracking and trialRuttingCalcMonths[T] for rutting. The values come
                            // from the per-trial jagged arrays monthRCArray[T] and
                            // trialTotalRuttingDepth[T].
                            for (monthNo = 1; monthNo <= calcMonthsArray[T] + 1; monthNo++)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                if (Common.ifUserTerminate) { break; }
                                int inputMonth = monthNo;
                                strValue = monthRCArray[T][inputMonth].ToString();
                                oSheet.Cells[monthNo + 1, 1 + addDatCol] = strValue;
                            }
                        }

                        //output rutting
                        for (int T = 0; T < 3; T++)
                        {
                            addDatCol++;
                            strName = "Total AC Rutting (in) When Layer" + Common.designLayerNumber.ToString() + " Trial_H= " + tryThick[T].ToString("0.0") + " inch";
                            oSheet.Cells[1, 1 + addDatCol] = strName;
                            for (monthNo = 1; monthNo <= trialRuttingCalcMonths[T]; monthNo++)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                if (Common.ifUserTerminate) { break; }
                                int inputMonth = monthNo;
                                rutDepth = trialTotalRuttingDepth[T][inputMonth].ToString();
                                oSheet.Cells[monthNo + 1, 1 + addDatCol] = rutDepth;
                            }
                        }
                    }

                    //format months and years
                    oRng = oSheet.get_Range("B1", "B1");
                    oRng.EntireColumn.NumberFormatLocal = "mmm,yyyy";

                    //set design data format
                    oRng = oSheet.get_Range("A1", "A1").get_Resize(System.Reflection.Missing.Value, addDatCol + 1);
                    oRng.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    oRng.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    oRng.Interior.ColorIndex = 35;
                    oRng.EntireColumn.ColumnWidth = 12;
                    oRng.WrapText = true;

                    oRng = oSheet.get_Range("A2", "A2").get_Resize(designMonths, addDatCol + 1);
                    oRng.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    oRng.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                    oRng.Font.ColorIndex = 5;

                    if (!Common.ifUserTerminate)
                    {
                        //output rutting
                        oRng = oSheet.get_Range("A2", "A2").get_Resize(maxRuttingCalcMonths, System.Reflection.Missing.Value);
                        // The three trial rutting columns are the last three written, addDatCol -
                        // 1 to addDatCol + 1. They are sized to the longest trial,
                        // maxRuttingCalcMonths rows.
                        BodyRange = oSheet.get_Range(oSheet.Cells[2, addDatCol - 1], oSheet.Cells[2, addDatCol + 1]).get_Resize(maxRuttingCalcMonths, System.Reflection.Missing.Value);

                        oChart3 = (Excel._Chart)oBook.Charts.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                        oChart3.ChartWizard(BodyRange, Excel.XlChartType.xlXYScatter, System.Reflection.Missing.Value, Excel.XlRowCol.xlColumns, 0, 0, System.Reflection.Missing.Value, "Total AC Rutting (in)", "Months", "Total AC Rutting (in)", System.Reflection.Missing.Value);
                        oSeries3 = (Excel.Series)oChart3.SeriesCollection(1);
                        oSeries3.XValues = oRng;
                        // Series k shows trial k - 1 of tryThick, following the column order
                        // written above.
                        for (k = 1; k <= 3; k++)
                        {
                            oSeries3 = (Excel.Series)oChart3.SeriesCollection(k);
                            oSeries3.Name = "Total Rutting When Layer" + Common.designLayerNumber.ToString() + " Trial H= " + tryThick[k - 1].ToString("0.0") + "in";
                        }
                        oChart3.Location(Excel.XlChartLocation.xlLocationAsNewSheet, "Rutting");
                        oChart3.Move(oBook.Sheets["Sheet3"], System.Reflection.Missing.Value);
                        oChart3.SizeWithWindow = true;

                        //output reflective cracking
                        oRng = oSheet.get_Range("A2", "A2").get_Resize(maxCalcMonths + 2, System.Reflection.Missing.Value);
                        // The three trial cracking columns follow the layer columns directly,
                        // dataNo + 3 to dataNo + 5, and span maxCalcMonths + 2 rows.
                        BodyRange = oSheet.get_Range(oSheet.Cells[2, dataNo + 3], oSheet.Cells[2, dataNo + 5]).get_Resize(maxCalcMonths + 2, System.Reflection.Missing.Value);

                        oChart2 = (Excel._Chart)oBook.Charts.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                        oChart2.ChartWizard(BodyRange, Excel.XlChartType.xlXYScatter, System.Reflection.Missing.Value, Excel.XlRowCol.xlColumns, 0, 0, System.Reflection.Missing.Value, "Reflective Cracking Rate (%)", "Months", "Reflective Cracking", System.Reflection.Missing.Value);

                        oSeries2 = (Excel.Series)oChart2.SeriesCollection(1);
                        oSeries2.XValues = oRng;

                        for (k = 1; k <= 3; k++)
                        {
                            oSeries2 = (Excel.Series)oChart2.SeriesCollection(k);
                            oSeries2.Name = "Layer" + Common.designLayerNumber.ToString() + " Trial H= " + tryThick[k - 1].ToString("0.0") + "in";
                        }
                        oChart2.Location(Excel.XlChartLocation.xlLocationAsNewSheet, "Reflective Cracking");
                        oChart2.Move(System.Reflection.Missing.Value, oBook.Sheets["General Results Summary Table"]);
                        oChart2.SizeWithWindow = true;

                        Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 90);
                    }
                }

                oExcel.Visible = false;
                oExcel.UserControl = false;
                // A stop request returns here without saving. The finally block still runs,
                // closing the workbook with sheetSaved false and quitting Excel.
                if (Common.ifUserTerminate) return;

                // Removes an earlier export first so SaveAs writes to a free path. If another
                // program holds the file open, Delete throws and the catch block reports it.
                if (File.Exists(outputFileName))
                    File.Delete(outputFileName);

                // Saves in the xlWorkbookNormal format to match the .xls name, with no passwords,
                // no read-only recommendation, no backup copy and the access mode unchanged.
                oBook.SaveAs(outputFileName, Excel.XlFileFormat.xlWorkbookNormal, null, null, false, false, Excel.XlSaveAsAccessMode.xlNoChange, false, false, null, null, null);
                sheetSaved = true;
                Common.mainForm.setProgressBarValue(Common.mainForm.ProgressBarSaveToExcel, 100);
            }
            catch (Exception ex)
            {
                // Any failure in the try, including COM errors raised by Excel, is shown as a
                // message box with the exception's Message and Source. The method then returns
                // normally after the finally block.
                string errorMessage = "Error: ";
                errorMessage += ex.Message;
                errorMessage += " Line: ";
                errorMessage += ex.Source;
                System.Windows.Forms.MessageBox.Show(errorMessage, "Error");
            }
            finally
            {
                // Closing is wrapped in its own empty catch, so a failure here, for example oExcel
                // being null because Excel never started, does not stop the Quit and release steps
                // below.
                try
                {
                    oExcel.Visible = false;
                    oExcel.UserControl = false;
                    // Close saves only when sheetSaved is true. Closing every workbook afterwards
                    // leaves Excel with nothing open before Quit.
                    oBook.Close(sheetSaved, null, null);
                    oExcel.Workbooks.Close();

                }
                catch { }

                // Excel is told to Quit first. Each ReleaseComObject then drops the runtime's
                // reference to one held object, so the Excel process can end.
                if (oExcel != null)
                    oExcel.Quit();
                if (oSheet != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(oSheet);
                }

                if (oBook != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(oBook);
                }

                if (oExcel != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(oExcel);
                }
                if (oChart3 != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(oChart3);
                }
                if (oRng != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(oRng);
                }
                if (BodyRange != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(BodyRange);
                }
                // Nulling the locals and collecting once more lets any remaining runtime wrappers
                // for Excel objects be finalized now instead of at some later collection.
                oSheet = null;
                oBook = null;
                oExcel = null;
                oChart3 = null;
                oRng = null;
                BodyRange = null;

                GC.Collect();
            }
        }
    }
}
