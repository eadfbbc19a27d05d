/*
 * Runs a dialog that sets a project's climate input, either by loading an existing .icm climate
 * file or by building a new one from hourly station files. For a new file,
 * buttonGenerateNewFile_Click reads a station list. The user then picks one station, or types a
 * location and ticks some of the six nearest stations that stationInterpolate finds;
 * onGenerate_Click merges those hour by hour with inverse-distance weights. onGenerate_Click then
 * rewrites the chosen hourly series into climate.tmp in the project's working folder, adding daily
 * sun and radiation values from GetRadiation and an hourly water-table depth from GetWaterTable,
 * and finally writes a summary header at the top. The water-table grid switches between one annual
 * cell and four seasonal cells in checkBoxSeasonal_CheckedChanged, which parks the values in
 * Common so they survive the switch, and buttonOK_Click copies the final settings into Common.
 */
namespace JALRAZO
{
    using SourceGrid;
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// The handlers share state through fields, so they depend on order. ListStations fills
    /// arrayStation before a list selection is read. stationInterpolate fills indexRecord,
    /// sixDistance and the plot points before onGenerate_Click merges stations. GetRadiation fills
    /// the sun tables before the hourly conversion reads them.
    /// </summary>
    public class FormClimaticDataInput : Form
    {
        private CheckBox checkBox1;
        private Button buttonOK;
        private Button buttonCancel;
        private OpenFileDialog openFileDialog1;
        private GroupBox groupGenerate;
        private GroupBox groupStations;
        private Panel panel1;
        private Grid grid1;
        private Label labelStationLocation;
        private ListBox lbWeatherStation;
        private CheckBox checkBoxSeasonal;
        private Label label4;
        private Label label3;
        private Label label2;
        private RadioButton radioInterpolate;
        private RadioButton radioSpecific;
        private GroupBox groupBox2;
        private Label labelCurrentClimateFile;
        private Button buttonGenerateNewFile;
        private Button buttonLoadExistingFile;
        private TextBox txtElevation;
        private TextBox txtLongitude;
        private TextBox txtLatitude;
        private CheckBox m_Site6;
        private CheckBox m_Site5;
        private CheckBox m_Site4;
        private CheckBox m_Site3;
        private CheckBox m_Site2;
        private CheckBox m_Site1;
        private Label label5;
        private Label lblMonths;
        private PictureBox pictureBox1;
        private Button onGenerate;
        private ProgressBar progressGenerate;
        private SaveFileDialog saveFileDialog1;
        private Button btnAcceptStation;
        private Label lblicmFileName;
        private GroupBox groupWeatherStation;
        private GroupBox groupRadioButton;
        /// <summary>
        /// Path of the .icm file in use. It is seeded from Common when the form loads and replaced
        /// when a file is loaded or a generated file is saved.
        /// </summary>
        private string icmFileName;
        /// <summary>
        /// Shared cell styles: an editable one that starts editing on a single click, and a
        /// read-only one with a control-colored background. Each grid rebuild creates new instances
        /// and assigns them to the cells.
        /// </summary>
        private CellVisualProperties m_VisualProperties;
        private CellVisualProperties m_VisualProperties_ro;
        private ICellModel m_CellEditor_DepthOfWaterTable;
        private ICellModel m_CellEditor_Month;
        private ICellModel m_CellEditor_AverageTemp;
        private ICellModel m_CellEditor_SDTemp;
        private ICellModel m_CellEditor_DailyTempDrop;
        private ICellModel m_CellEditor_MoistureEffect;
        /// <summary>
        /// Station lines in the same sorted order as the list box items, so a list box
        /// SelectedIndex indexes straight into this array.
        /// </summary>
        private string[] arrayStation;
        /// <summary>
        /// Target location in decimal degrees, drawn as the hub of the station plot.
        /// </summary>
        private float centerLatitude;
        private float centerLongitude;
        /// <summary>
        /// Depths read by GetWaterTable: dWaterTable in the annual case, and the four seasonal
        /// values as anchors for interpolation. onGenerate_Click zeroes them and then reads them
        /// from the grid.
        /// </summary>
        private double dWaterTable;
        private double dSpring;
        private double dSummer;
        private double dFall;
        private double dWinter;
        private Container components = null;
        /// <summary>
        /// Every line of the station list file, the first line included. indexRecord values are
        /// positions in this collection, not in arrayStation.
        /// </summary>
        private StringCollection stationCollection = new StringCollection();
        /// <summary>
        /// For ranks 0 to 5, the stationCollection position of the nth-nearest station and its
        /// distance. stationInterpolate fills both, and the merge reads them for each ticked site
        /// box.
        /// </summary>
        private int[] indexRecord = new int[6];
        private double[] sixDistance = new double[6];
        /// <summary>
        /// Station number from field 0 of the list selection. It names the .hcd file used when
        /// interpolation is off and stays empty until a station is selected.
        /// </summary>
        private string selectedStationNumber = "";
        /// <summary>
        /// Per-day values indexed [month - 1, day - 1], filled by GetRadiation and read when each
        /// day's line is written. Pairs absent from the radiation file keep their previous values,
        /// which start at zero.
        /// </summary>
        private double[,] dSunRise = new double[12, 31];
        private double[,] dSunSet = new double[12, 31];
        private double[,] dRadiation = new double[12, 31];
        /// <summary>
        /// Decimal-degree coordinates of the six ranked stations, used only for the plot. They stay
        /// zero until stationInterpolate runs.
        /// </summary>
        private float[] pointLatitude = new float[6];
        private float[] pointLongitude = new float[6];

        public FormClimaticDataInput()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The components container is disposed only on the disposing path; the base form then
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Counts whole months between two dates given as text that starts with YYYYMMDD. The day
        /// difference is turned back into a date with FromOADate, whose zero point is 30 Dec 1899.
        /// Years past 1900 times 12 plus that date's month give the count, minus one unless more
        /// than 15 days are left over. Example: 20000101 to 20010101 is 366 days, which gives 31
        /// Dec 1900, so 0 × 12 + 12 = 12; 31 − 1 = 30 &gt; 15, so the result stays 12. A 10-day gap
        /// gives 9 Jan 1900, so 1 − 1 = 0.
        /// </summary>
        private int CalcMonths(string startDateString, string endDateString)
        {
            // Only the first eight characters are read, so longer timestamps such as YYYYMMDDHH
            // are accepted. Shorter or non-numeric text throws.
            int startYear = Convert.ToInt32(startDateString.Substring(0, 4));
            int startMonth = Convert.ToInt32(startDateString.Substring(4, 2));
            int startDay = Convert.ToInt32(startDateString.Substring(6, 2));
            DateTime startDate = new DateTime(startYear, startMonth, startDay);
            int endYear = Convert.ToInt32(endDateString.Substring(0, 4));
            int endMonth = Convert.ToInt32(endDateString.Substring(4, 2));
            int endDay = Convert.ToInt32(endDateString.Substring(6, 2));
            return ((((DateTime.FromOADate(new DateTime(endYear, endMonth, endDay).ToOADate() - startDate.ToOADate()).Year - 1900) * 12) + DateTime.FromOADate(new DateTime(endYear, endMonth, endDay).ToOADate() - startDate.ToOADate()).Month) - (((DateTime.FromOADate(new DateTime(endYear, endMonth, endDay).ToOADate() - startDate.ToOADate()).Day - 1) > 15) ? 0 : 1));
        }

        /// <summary>
        /// Loads the station list and opens the controls for building a new file. If the list file
        /// cannot be read, a message names it and nothing else on the form changes.
        /// </summary>
        private void buttonGenerateNewFile_Click(object sender, EventArgs e)
        {
            try
            {
                this.stationCollection = this.ReadFile(Common.executivePath + @"\hcd\station_TX.dat");
            }
            catch (Exception)
            {
                MessageBox.Show(Common.executivePath + @"\hcd\station_TX.dat Not Found.");
                return;
            }
            // The first line is skipped. From the second line on, a line whose first comma sits at
            // index 4 gets a leading zero, so "1234,..." becomes "01234,..." and field 0 is five
            // characters wide when later used as a file name.
            int index = 1;
            while (index < this.stationCollection.Count)
            {
                if (this.stationCollection[index].IndexOf(",") == 4)
                {
                    this.stationCollection[index] = this.stationCollection[index].Insert(0, "0");
                }
                // IndexOf with start 6 and count 4 searches positions 6 to 9 only; if none of them
                // holds a comma, the character at index 9 is dropped. This runs after the zero
                // padding, so the positions refer to the padded line.
                if (this.stationCollection[index].IndexOf(",", 6, 4) < 0)
                {
                    this.stationCollection[index] = this.stationCollection[index].ToString().Remove(9, 1);
                }
                index++;
            }
            this.ListStations();
            this.onGenerate.Visible = true;
            this.btnAcceptStation.Visible = false;
            this.groupRadioButton.Enabled = true;
            this.groupGenerate.Enabled = true;
            this.groupWeatherStation.Visible = true;
            this.checkBoxSeasonal.Enabled = true;
            this.lbWeatherStation.Enabled = true;
            // Loading an existing file leaves the water-table cells read-only, so they are made
            // editable again here: four cells in the seasonal layout and one in the annual layout.
            if (this.checkBoxSeasonal.Checked)
            {
                this.grid1[1, 1].VisualProperties = this.m_VisualProperties;
                this.grid1[2, 1].VisualProperties = this.m_VisualProperties;
                this.grid1[3, 1].VisualProperties = this.m_VisualProperties;
                this.grid1[4, 1].VisualProperties = this.m_VisualProperties;
            }
            else
            {
                this.grid1[1, 1].VisualProperties = this.m_VisualProperties;
            }
        }

        /// <summary>
        /// Fills the form from an .icm file picked by the user and locks the inputs, leaving Accept
        /// Station as the way forward. The first line holds the date range as YYYYMMDD-YYYYMMDD.
        /// The second line holds the header written at the end of onGenerate_Click: longitude,
        /// latitude, elevation, annual depth, then four seasonal depths.
        /// </summary>
        private void buttonLoadExistingFile_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.InitialDirectory = Common.executivePath + @"\projects";
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.icmFileName = this.openFileDialog1.FileName;
                FileStream stream = null;
                try
                {
                    stream = new FileStream(this.icmFileName, FileMode.Open, FileAccess.Read);
                }
                catch (Exception)
                {
                    MessageBox.Show("Missing File: " + this.icmFileName);
                    return;
                }
                StreamReader reader = new StreamReader(stream);
                // At end of file ReadLine returns null, so an empty file makes ToString throw
                // here.
                string input = reader.ReadLine().ToString();
                // Characters 0–7 and 9–16 are the dates on either side of the dash, for example
                // 20000101-20051231.
                int months = this.CalcMonths(input.Substring(0, 8), input.Substring(9, 8));
                input = reader.ReadLine().ToString();
                // Field order follows the header writer: longitude is field 0 and latitude is
                // field 1, so the text boxes are filled crosswise.
                this.txtLatitude.Text = input.Split(new char[] { ',' })[1].ToString();
                this.txtLongitude.Text = input.Split(new char[] { ',' })[0].ToString();
                this.txtElevation.Text = input.Split(new char[] { ',' })[2].ToString();
                // An annual depth of -1 marks a seasonal file. onGenerate_Click writes -1.0, which
                // formats as "-1".
                if (input.Split(new char[] { ',' })[3].ToString() == "-1")
                {
                    // Setting false and then true makes CheckedChanged fire at least once and end
                    // in its seasonal branch. The grid is therefore rebuilt with four season rows
                    // before they are filled, whatever the box showed before. Each firing also
                    // copies the grid's current values into Common.
                    this.checkBoxSeasonal.Checked = false;
                    this.checkBoxSeasonal.Checked = true;
                    this.grid1[1, 1].Value = input.Split(new char[] { ',' })[4].ToString();
                    this.grid1[2, 1].Value = input.Split(new char[] { ',' })[5].ToString();
                    this.grid1[3, 1].Value = input.Split(new char[] { ',' })[6].ToString();
                    this.grid1[4, 1].Value = input.Split(new char[] { ',' })[7].ToString();
                    this.grid1[1, 1].VisualProperties = this.m_VisualProperties_ro;
                    this.grid1[2, 1].VisualProperties = this.m_VisualProperties_ro;
                    this.grid1[3, 1].VisualProperties = this.m_VisualProperties_ro;
                    this.grid1[4, 1].VisualProperties = this.m_VisualProperties_ro;
                }
                else
                {
                    // The same step in reverse leaves the one-row annual grid, whose data cell
                    // receives field 3.
                    this.checkBoxSeasonal.Checked = true;
                    this.checkBoxSeasonal.Checked = false;
                    this.grid1[1, 1].Value = input.Split(new char[] { ',' })[3].ToString();
                    this.grid1[1, 1].VisualProperties = this.m_VisualProperties_ro;
                }
                // The inputs are disabled or hidden so the loaded file is taken as is. The label
                // shows the month count from CalcMonths.
                reader.Close();
                this.checkBoxSeasonal.Enabled = false;
                this.btnAcceptStation.Visible = true;
                this.btnAcceptStation.Enabled = true;
                this.onGenerate.Visible = false;
                this.buttonOK.Visible = false;
                this.txtElevation.ReadOnly = true;
                this.txtElevation.Enabled = false;
                this.txtLatitude.ReadOnly = true;
                this.txtLatitude.Enabled = false;
                this.txtLongitude.ReadOnly = true;
                this.txtLongitude.Enabled = false;
                this.labelStationLocation.Text = "";
                this.lblMonths.Text = "";
                this.m_Site1.Visible = false;
                this.m_Site2.Visible = false;
                this.m_Site3.Visible = false;
                this.m_Site4.Visible = false;
                this.m_Site5.Visible = false;
                this.m_Site6.Visible = false;
                this.pictureBox1.Visible = false;
                this.groupRadioButton.Enabled = false;
                this.lbWeatherStation.Enabled = false;
                this.labelCurrentClimateFile.Text = this.icmFileName + "  Available Data: " + months.ToString() + " Months";
            }
        }

        /// <summary>
        /// Copies the chosen .icm over the project's climate.tmp, the same working file
        /// onGenerate_Click writes. It then raises buttonOK's click so the settings reach Common.
        /// Because buttonOK carries DialogResult.OK, a form shown modally then closes with OK.
        /// </summary>
        private void btnAcceptStation_Click(object sender, EventArgs e)
        {
            string path = Common.projectFolderName + @"\_" + Common.projectName + @"\climate.tmp";
            Common.ClimateInput_currentFileName = this.icmFileName;
            // Overwrite is on, so an earlier climate.tmp is replaced. If icmFileName names no
            // readable file, the copy throws and the click is not raised.
            File.Copy(this.icmFileName, path, true);
            this.InvokeOnClick(this.buttonOK, new EventArgs());
        }

        /// <summary>
        /// Publishes the form state to Common and marks the project as changed and not consistent.
        /// Grid cells are stored through ToString, and a missing cell stores an empty string.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            Common.ClimateInput_currentFileName = this.icmFileName;
            Common.ClimateInput_latitude = this.txtLatitude.Text;
            Common.ClimateInput_longitude = this.txtLongitude.Text;
            Common.ClimateInput_Elevation = this.txtElevation.Text;
            Common.ClimateInput_ifSeasonal = this.checkBoxSeasonal.Checked;
            if (this.checkBoxSeasonal.Checked)
            {
                for (int i = 0; i <= 3; i++)
                {
                    if (this.grid1[i + 1, 1] != null)
                    {
                        Common.ClimateInput_seasonWaterTable[i] = this.grid1[i + 1, 1].ToString();
                    }
                    else
                    {
                        Common.ClimateInput_seasonWaterTable[i] = "";
                    }
                }
            }
            else if (this.grid1[1, 1] != null)
            {
                Common.ClimateInput_annualWaterTable = this.grid1[1, 1].ToString();
            }
            else
            {
                Common.ClimateInput_annualWaterTable = "";
            }
            // Both flags are set on every click, even when no value changed.
            Common.ifNeedSave = true;
            Common.ifConsistent = false;
        }

        /// <summary>
        /// Rebuilds the water-table grid for the layout the box now shows. The cells of the layout
        /// being left are first copied into Common: the annual cell into
        /// ClimateInput_annualWaterTable, the four season cells into ClimateInput_seasonWaterTable.
        /// The new layout is then filled from Common, so values survive switching back and forth.
        /// The handler also runs when code sets Checked, which other methods use to force a
        /// rebuild.
        /// </summary>
        private void checkBoxSeasonal_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxSeasonal.Checked)
            {
                if (this.grid1[1, 1] != null)
                {
                    Common.ClimateInput_annualWaterTable = this.grid1[1, 1].ToString();
                }
                else
                {
                    Common.ClimateInput_annualWaterTable = "";
                }
                this.Cursor = Cursors.WaitCursor;
                // Redim clears the grid to 2 × 2 before the header and rows are added, and the
                // header spans both columns.
                this.grid1.Redim(2, 2);
                this.grid1.FixedRows = 1;
                this.grid1.FixedCols = 1;
                this.grid1.Selection.SelectionMode = GridSelectionMode.Cell;
                this.grid1.AutoStretchColumnsToFitWidth = true;
                this.m_CellEditor_DepthOfWaterTable = Utility.CreateCellModel(typeof(string), "\t");
                this.grid1[0, 0] = new ColHeader("Depth Of Water Table (ft)", false, null, null);
                this.grid1[0, 0].ColSpan = 2;
                this.grid1[0, 0].TextAlignment = ContentAlignment.MiddleCenter;
                // New style objects replace the fields. Cells styled before this rebuild keep the
                // old instances, while later assignments use the new ones.
                this.m_VisualProperties = new CellVisualProperties(false);
                this.m_VisualProperties.EditableMode = EditableMode.SingleClick;
                this.m_VisualProperties_ro = new CellVisualProperties(false);
                this.m_VisualProperties_ro.BackColor = SystemColors.Control;
                this.m_VisualProperties_ro.Border.SetColor(Color.LightSalmon);
                this.m_VisualProperties_ro.EditableMode = EditableMode.None;
                // Rows 1–4 are spring, summer, fall and winter, the order onGenerate_Click and
                // buttonOK_Click expect when they read grid1[1..4, 1].
                this.grid1.Rows = 5;
                string[] seasonLabels = { "Spring  (April)", "Summer  (July)", "Fall  (October)", "Winter  (January)" };
                for (int i = 1; i < this.grid1.Rows; i++)
                {
                    this.grid1[i, 0] = new Cell(seasonLabels[i - 1]);
                    this.grid1[i, 0].VisualProperties = this.m_VisualProperties_ro;
                    this.grid1[i, 1] = new Cell(Common.ClimateInput_seasonWaterTable[i - 1]);
                    this.grid1[i, 1].Model = this.m_CellEditor_DepthOfWaterTable;
                    this.grid1[i, 1].VisualProperties = this.m_VisualProperties;
                }
                this.grid1.AutoSizeAll();
                this.Cursor = Cursors.Arrow;
            }
            else
            {
                // The four season rows are saved first because the Redim below discards them.
                for (int j = 0; j <= 3; j++)
                {
                    if (this.grid1[j + 1, 1] != null)
                    {
                        Common.ClimateInput_seasonWaterTable[j] = this.grid1[j + 1, 1].ToString();
                    }
                    else
                    {
                        Common.ClimateInput_seasonWaterTable[j] = "";
                    }
                }
                this.Cursor = Cursors.WaitCursor;
                this.grid1.Redim(2, 2);
                this.grid1.FixedRows = 1;
                this.grid1.FixedCols = 1;
                this.grid1.Selection.SelectionMode = GridSelectionMode.Cell;
                this.grid1.AutoStretchColumnsToFitWidth = true;
                this.m_CellEditor_DepthOfWaterTable = Utility.CreateCellModel(typeof(string), "\t");
                this.grid1[0, 0] = new ColHeader("Depth Of Water Table (ft)", false, null, null);
                this.grid1[0, 0].ColSpan = 2;
                this.grid1[0, 0].TextAlignment = ContentAlignment.MiddleCenter;
                this.m_VisualProperties = new CellVisualProperties(false);
                this.m_VisualProperties.EditableMode = EditableMode.SingleClick;
                this.m_VisualProperties_ro = new CellVisualProperties(false);
                this.m_VisualProperties_ro.BackColor = SystemColors.Control;
                this.m_VisualProperties_ro.Border.SetColor(Color.LightSalmon);
                this.m_VisualProperties_ro.EditableMode = EditableMode.None;
                // The annual layout has one data row. Cell [1, 1] is the cell read by
                // onGenerate_Click and buttonOK_Click when the box is unchecked.
                this.grid1.Rows = 2;
                int index = 1;
                this.grid1[index, 0] = new Cell("Annual Average");
                this.grid1[index, 0].VisualProperties = this.m_VisualProperties_ro;
                this.grid1[index, 1] = new Cell(Common.ClimateInput_annualWaterTable);
                this.grid1[index, 1].Model = this.m_CellEditor_DepthOfWaterTable;
                this.grid1[index, 1].VisualProperties = this.m_VisualProperties;
                this.grid1.AutoSizeAll();
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Converts "degrees.minutes" text to decimal degrees, reading the part after the dot as
        /// minutes. A single digit counts as tens, so "38.2" gives 38 + 20/60 = 38.333, and
        /// "-96.11" gives -96 − 11/60 = -96.183. Text with no dot is parsed as a plain number, and
        /// a trailing dot gives zero minutes.
        /// </summary>
        private double ConvertToDecimal(string DegreeAndMinute)
        {
            int index = DegreeAndMinute.ToString().IndexOf(".");
            int length = DegreeAndMinute.ToString().Length;
            if (index != -1)
            {
                double degrees = Convert.ToDouble(DegreeAndMinute.ToString().Substring(0, index));
                double minutes = ((length - index) - 1) > 0 ? Convert.ToDouble(DegreeAndMinute.ToString().Substring(index + 1, (length - 1) - index)) : 0.0;
                if ((length - index) == 2)
                {
                    minutes *= 10.0;
                }
                // The sign comes from the text, not from the degrees, so "-0.30" still gives -0.5
                // even though the degree part parses as zero.
                if (DegreeAndMinute.ToString().Substring(0, 1).Equals("-"))
                {
                    return ((-Math.Abs(degrees) - (minutes / 60.0)));
                }
                return (Math.Abs(degrees) + (minutes / 60.0));
            }
            return Convert.ToDouble(DegreeAndMinute.ToString());
        }

        /// <summary>
        /// Orders two month/day pairs, returning -1, 0 or 1; the year plays no part.
        /// </summary>
        private int dateCompare(int month1, int day1, int month2, int day2)
        {
            int result = 0;
            if (month1 > month2)
            {
                result = 1;
            }
            if (month1 < month2)
            {
                result = -1;
            }
            if (month1 == month2)
            {
                if (day1 < day2)
                {
                    result = -1;
                }
                if (day1 > day2)
                {
                    result = 1;
                }
                if (day1 == day2)
                {
                    result = 0;
                }
            }
            return result;
        }

        /// <summary>
        /// Signed day count from the second date to the first, with both placed in 2000. That year
        /// is a leap year, so 29 February is accepted. Example: (6, 30, 3, 31) returns 91, and (3,
        /// 31, 6, 30) returns -91.
        /// </summary>
        private int dateMinus(int month1, int day1, int month2, int day2)
        {
            DateTime date1 = new DateTime(2000, month1, day1);
            DateTime date2 = new DateTime(2000, month2, day2);
            if (this.dateCompare(month1, day1, month2, day2) > 0)
            {
                return Convert.ToInt32(date1.ToOADate() - date2.ToOADate());
            }
            return -Convert.ToInt32(date2.ToOADate() - date1.ToOADate());
        }

        /// <summary>
        /// Great-circle distance by the spherical law of cosines from inputs in decimal degrees.
        /// The central angle in radians is scaled by 3957.0, and stationInterpolate labels the
        /// result in miles.
        /// </summary>
        private double dCalcDistance(double dLatitudeX, double dLongitudeX, double dLatitudeY, double dLongitudeY)
        {
            double degreesToRadians = 0.017453292519943295;
            double latitudeXRadians = dLatitudeX * degreesToRadians;
            double longitudeXRadians = dLongitudeX * degreesToRadians;
            double latitudeYRadians = dLatitudeY * degreesToRadians;
            double longitudeYRadians = dLongitudeY * degreesToRadians;
            double cosCentralAngle = (Math.Sin(latitudeXRadians) * Math.Sin(latitudeYRadians)) + ((Math.Cos(latitudeXRadians) * Math.Cos(latitudeYRadians)) * Math.Cos(longitudeXRadians - longitudeYRadians));
            // When both points coincide, rounding can push the cosine slightly above 1, where
            // Math.Acos returns NaN. Clamping makes that case give 0.
            if (cosCentralAngle > 1.0)
            {
                cosCentralAngle = 1.0;
            }
            return (3957.0 * Math.Acos(cosCentralAngle));
        }

        /// <summary>
        /// Shows the settings already stored in Common in a read-only state until the user loads or
        /// creates a file. The grid is first built in the annual layout. If Common marks the data
        /// as seasonal, setting the box to true fires CheckedChanged, which rebuilds the grid with
        /// four season rows.
        /// </summary>
        private void FormClimaticDataInput_Load(object sender, EventArgs e)
        {
            this.buttonOK.Visible = false;
            this.labelCurrentClimateFile.Text = Common.ClimateInput_currentFileName;
            this.icmFileName = Common.ClimateInput_currentFileName;
            this.Cursor = Cursors.WaitCursor;
            this.grid1.Redim(2, 2);
            this.grid1.FixedRows = 1;
            this.grid1.FixedCols = 1;
            this.grid1.Selection.SelectionMode = GridSelectionMode.Cell;
            this.grid1.AutoStretchColumnsToFitWidth = true;
            this.m_CellEditor_DepthOfWaterTable = Utility.CreateCellModel(typeof(string), "\t\t");
            this.grid1[0, 0] = new ColHeader("Depth Of Water Table (ft)", false, null, null);
            this.grid1[0, 0].ColSpan = 2;
            this.grid1[0, 0].TextAlignment = ContentAlignment.MiddleCenter;
            this.m_VisualProperties = new CellVisualProperties(false);
            this.m_VisualProperties.EditableMode = EditableMode.SingleClick;
            this.m_VisualProperties_ro = new CellVisualProperties(false);
            this.m_VisualProperties_ro.BackColor = SystemColors.Control;
            this.m_VisualProperties_ro.Border.SetColor(Color.LightSalmon);
            this.m_VisualProperties_ro.EditableMode = EditableMode.None;
            this.grid1.Rows = 2;
            int index = 1;
            this.grid1[index, 0] = new Cell("Annual Average");
            this.grid1[index, 0].VisualProperties = this.m_VisualProperties_ro;
            this.grid1[index, 1] = new Cell(Common.ClimateInput_annualWaterTable);
            this.grid1[index, 1].Model = this.m_CellEditor_DepthOfWaterTable;
            this.grid1[index, 1].VisualProperties = this.m_VisualProperties;
            this.grid1.AutoSizeAll();
            this.Cursor = Cursors.Arrow;
            this.btnAcceptStation.Visible = false;
            this.groupRadioButton.Enabled = false;
            this.txtLongitude.Text = Common.ClimateInput_longitude;
            this.txtElevation.Text = Common.ClimateInput_Elevation;
            this.txtLatitude.Text = Common.ClimateInput_latitude;
            this.txtElevation.Enabled = false;
            this.txtLatitude.Enabled = false;
            this.txtLongitude.Enabled = false;
            if (!Common.ClimateInput_ifSeasonal)
            {
                this.checkBoxSeasonal.Checked = false;
            }
            else
            {
                this.checkBoxSeasonal.Checked = true;
            }
            // Cell [1, 1] exists in both layouts, so it is locked here; the loop below locks the
            // other season cells when the seasonal layout is active.
            this.grid1[1, 1].VisualProperties = this.m_VisualProperties_ro;
            this.checkBoxSeasonal.Checked = Common.ClimateInput_ifSeasonal;
            this.checkBoxSeasonal.Enabled = false;
            if (this.checkBoxSeasonal.Checked)
            {
                for (index = 1; index <= 4; index++)
                {
                    this.grid1[index, 1].VisualProperties = this.m_VisualProperties_ro;
                }
            }
            this.onGenerate.Visible = false;
            this.btnAcceptStation.Visible = false;
            // The four stations placed in the list at construction are removed. The list is
            // refilled only by ListStations, after the station file is read.
            this.lbWeatherStation.Items.Clear();
        }

        /// <summary>
        /// Returns the water-table depth for a month and day. The annual mode returns dWaterTable.
        /// The seasonal mode interpolates in straight lines between anchors: spring on 31 Mar,
        /// summer on 30 Jun, fall on 30 Sep, and winter 91 days later. Example: with spring 10 and
        /// summer 20, 15 May is 45 days past 31 Mar, giving 10 + (10/91) × 45 = 14.95.
        /// </summary>
        private double GetWaterTable(int iMonth, int iDay)
        {
            double depth = 0.0;
            if (this.checkBoxSeasonal.Checked)
            {
                // The three "after" tests overlap: a late date passes several of them. They run in
                // date order, so the last one that passes sets the value.
                if (this.dateCompare(iMonth, iDay, 3, 31) > 0)
                {
                    depth = this.dSpring + ((((this.dSummer - this.dSpring) / ((double)this.dateMinus(6, 30, 3, 31))) * this.dateMinus(iMonth, iDay, 3, 31)));
                }
                if (this.dateCompare(iMonth, iDay, 6, 30) > 0)
                {
                    depth = this.dSummer + ((((this.dFall - this.dSummer) / ((double)this.dateMinus(9, 30, 6, 30))) * this.dateMinus(iMonth, iDay, 6, 30)));
                }
                if (this.dateCompare(iMonth, iDay, 9, 30) > 0)
                {
                    depth = this.dFall + ((((this.dWinter - this.dFall) / ((double)this.dateMinus(12, 30, 9, 30))) * this.dateMinus(iMonth, iDay, 9, 30)));
                }
                // Dates up to 31 Mar run from winter back toward spring over 366 − 275 = 91 days.
                // The offset counts the days left until 31 Mar, so 1 Jan, 90 days before, gives
                // spring + (winter − spring) × 90/91, close to winter, and 31 Mar gives spring.
                if (this.dateCompare(iMonth, iDay, 3, 31) <= 0)
                {
                    depth = this.dSpring + ((((this.dWinter - this.dSpring) / ((double)(366 - this.dateMinus(12, 31, 3, 31)))) * this.dateMinus(3, 31, iMonth, iDay)));
                }
            }
            else
            {
                return this.dWaterTable;
            }
            return depth;
        }

        /// <summary>
        /// Fills dSunRise, dSunSet and dRadiation for each month and day listed in rad.dat, using
        /// the latitude in txtLatitude. Each line holds the month in columns 0–1, the day in 4–5, a
        /// declination in degrees in 7–14 and a factor in 17–22. If the file cannot be read, a
        /// message is shown and the tables keep their earlier contents, which onGenerate_Click
        /// still uses.
        /// </summary>
        private void GetRadiation()
        {
            string path = Common.executivePath + @"\Default\rad.dat";
            // These locals hide the fields of the same names, so the station list and the list box
            // order are left untouched.
            StringCollection stationCollection = new StringCollection();
            stationCollection.Clear();
            try
            {
                stationCollection = this.ReadFile(path);
            }
            catch (Exception)
            {
                MessageBox.Show(path.ToString() + " Not Found.");
                return;
            }
            string[] arrayStation = new string[stationCollection.Count];
            stationCollection.CopyTo(arrayStation, 0);
            double[,] declinationDegrees = new double[12, 31];
            double[,] radiationFactors = new double[12, 31];
            for (int i = 0; i < stationCollection.Count; i++)
            {
                int month = Convert.ToInt32(arrayStation[i].Substring(0, 2));
                int day = Convert.ToInt32(arrayStation[i].Substring(4, 2));
                declinationDegrees[month - 1, day - 1] = Convert.ToDouble(arrayStation[i].Substring(7, 8));
                radiationFactors[month - 1, day - 1] = Convert.ToDouble(arrayStation[i].Substring(17, 6));
                double degreesToRadians = 0.017453292519943295;
                // Latitude is parsed again on every line. Text that ConvertToDecimal cannot read
                // throws out of this method.
                double latitude = this.ConvertToDecimal(this.txtLatitude.Text.ToString());
                double latitudeRadians = latitude * degreesToRadians;
                double radiansPerHour = 15.0 * degreesToRadians;
                double declinationRadians = declinationDegrees[month - 1, day - 1] * degreesToRadians;
                double sinDeclination = Math.Sin(declinationRadians);
                if (declinationRadians < 0.0)
                {
                    sinDeclination = -Math.Sin(Math.Abs(declinationRadians));
                }
                double cosDeclination = Math.Cos(declinationRadians);
                if (declinationRadians < 0.0)
                {
                    cosDeclination = Math.Cos(Math.Abs(declinationRadians));
                }
                // Sunset hour angle from cos h = −tan(latitude) × tan(declination). Acos of the
                // absolute value is reflected through 180° when the cosine is negative, so h lies
                // between 0 and 180°. Example: declination 0 gives cos h = 0 and h = 90°, which is
                // 6 hours from noon, so sunrise is 6.0 and sunset 18.0.
                double cosHourAngle = -(Math.Sin(latitudeRadians) * sinDeclination) / (Math.Cos(latitudeRadians) * cosDeclination);
                double acuteHourAngle = Math.Acos(Math.Abs(cosHourAngle));
                double hourAngle = (cosHourAngle < 0.0) ? ((180.0 * degreesToRadians) - acuteHourAngle) : acuteHourAngle;
                // Each hour is 15°, so dividing the angle by 15° in radians gives hours. Sunrise
                // and sunset sit symmetrically around 12.0.
                double hoursFromNoon = hourAngle / radiansPerHour;
                this.dSunRise[month - 1, day - 1] = 12.0 - hoursFromNoon;
                this.dSunSet[month - 1, day - 1] = 12.0 + hoursFromNoon;
                double tanHourAngle = Math.Sin(hourAngle) / Math.Cos(hourAngle);
                // Daily radiation is the file factor times sin(latitude) × sin(declination) × (h −
                // tan h), scaled by a fixed constant.
                this.dRadiation[month - 1, day - 1] = 3397.257753262361 * radiationFactors[month - 1, day - 1] * Math.Sin(latitudeRadians) * sinDeclination * (hourAngle - tanHourAngle);
            }
        }

        /// <summary>
        /// Empty handler wired to groupGenerate.Enter.
        /// </summary>
        private void groupGenerate_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Creates, places and wires the controls. The list box selection and both radio buttons
        /// share radioInterpolate_CheckedChanged, and the latitude and longitude boxes validate on
        /// Leave. The six site check boxes, the plot and the progress bar start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox1 = new CheckBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.groupGenerate = new GroupBox();
            this.progressGenerate = new ProgressBar();
            this.groupStations = new GroupBox();
            this.pictureBox1 = new PictureBox();
            this.m_Site6 = new CheckBox();
            this.m_Site5 = new CheckBox();
            this.m_Site4 = new CheckBox();
            this.m_Site3 = new CheckBox();
            this.m_Site2 = new CheckBox();
            this.m_Site1 = new CheckBox();
            this.panel1 = new Panel();
            this.grid1 = new Grid();
            this.groupWeatherStation = new GroupBox();
            this.labelStationLocation = new Label();
            this.lbWeatherStation = new ListBox();
            this.label5 = new Label();
            this.lblMonths = new Label();
            this.checkBoxSeasonal = new CheckBox();
            this.label4 = new Label();
            this.txtElevation = new TextBox();
            this.label3 = new Label();
            this.txtLongitude = new TextBox();
            this.label2 = new Label();
            this.txtLatitude = new TextBox();
            this.groupRadioButton = new GroupBox();
            this.radioInterpolate = new RadioButton();
            this.radioSpecific = new RadioButton();
            this.onGenerate = new Button();
            this.btnAcceptStation = new Button();
            this.groupBox2 = new GroupBox();
            this.labelCurrentClimateFile = new Label();
            this.buttonGenerateNewFile = new Button();
            this.buttonLoadExistingFile = new Button();
            this.lblicmFileName = new Label();
            this.saveFileDialog1 = new SaveFileDialog();
            this.groupGenerate.SuspendLayout();
            this.groupStations.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupWeatherStation.SuspendLayout();
            this.groupRadioButton.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.checkBox1.Location = new Point(32, 24);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(56, 24);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "checkBox1";
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonOK.Location = new Point(288, 560);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(104, 32);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonCancel.Location = new Point(432, 560);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(104, 32);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.openFileDialog1.Filter = "Climate Data(*.icm)|*.icm";
            this.groupGenerate.Controls.Add(this.progressGenerate);
            this.groupGenerate.Controls.Add(this.groupStations);
            this.groupGenerate.Controls.Add(this.panel1);
            this.groupGenerate.Controls.Add(this.groupWeatherStation);
            this.groupGenerate.Controls.Add(this.checkBoxSeasonal);
            this.groupGenerate.Controls.Add(this.label4);
            this.groupGenerate.Controls.Add(this.txtElevation);
            this.groupGenerate.Controls.Add(this.label3);
            this.groupGenerate.Controls.Add(this.txtLongitude);
            this.groupGenerate.Controls.Add(this.label2);
            this.groupGenerate.Controls.Add(this.txtLatitude);
            this.groupGenerate.Controls.Add(this.groupRadioButton);
            this.groupGenerate.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupGenerate.Location = new Point(8, 96);
            this.groupGenerate.Name = "groupGenerate";
            this.groupGenerate.Size = new Size(856, 448);
            this.groupGenerate.TabIndex = 14;
            this.groupGenerate.TabStop = false;
            this.groupGenerate.Enter += new EventHandler(this.groupGenerate_Enter);
            this.progressGenerate.Cursor = Cursors.WaitCursor;
            this.progressGenerate.Location = new Point(248, 413);
            this.progressGenerate.Name = "progressGenerate";
            this.progressGenerate.Size = new Size(600, 23);
            this.progressGenerate.Step = 1;
            this.progressGenerate.TabIndex = 13;
            this.progressGenerate.Visible = false;
            this.groupStations.Controls.Add(this.pictureBox1);
            this.groupStations.Controls.Add(this.m_Site6);
            this.groupStations.Controls.Add(this.m_Site5);
            this.groupStations.Controls.Add(this.m_Site4);
            this.groupStations.Controls.Add(this.m_Site3);
            this.groupStations.Controls.Add(this.m_Site2);
            this.groupStations.Controls.Add(this.m_Site1);
            this.groupStations.Location = new Point(248, 192);
            this.groupStations.Name = "groupStations";
            this.groupStations.Size = new Size(600, 208);
            this.groupStations.TabIndex = 12;
            this.groupStations.TabStop = false;
            this.pictureBox1.Location = new Point(384, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(208, 160);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new PaintEventHandler(this.pictureBox1_Paint);
            this.m_Site6.Font = new Font("Tahoma", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_Site6.Location = new Point(8, 176);
            this.m_Site6.Name = "m_Site6";
            this.m_Site6.Size = new Size(360, 24);
            this.m_Site6.TabIndex = 11;
            this.m_Site6.Text = "m_Site6";
            this.m_Site6.Visible = false;
            this.m_Site5.Font = new Font("Tahoma", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_Site5.Location = new Point(8, 144);
            this.m_Site5.Name = "m_Site5";
            this.m_Site5.Size = new Size(360, 24);
            this.m_Site5.TabIndex = 10;
            this.m_Site5.Text = "m_Site5";
            this.m_Site5.Visible = false;
            this.m_Site4.Font = new Font("Tahoma", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_Site4.Location = new Point(8, 112);
            this.m_Site4.Name = "m_Site4";
            this.m_Site4.Size = new Size(360, 24);
            this.m_Site4.TabIndex = 9;
            this.m_Site4.Text = "m_Site4";
            this.m_Site4.Visible = false;
            this.m_Site3.Font = new Font("Times New Roman", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_Site3.Location = new Point(8, 80);
            this.m_Site3.Name = "m_Site3";
            this.m_Site3.Size = new Size(360, 24);
            this.m_Site3.TabIndex = 8;
            this.m_Site3.Text = "m_Site3";
            this.m_Site3.Visible = false;
            this.m_Site2.Font = new Font("Tahoma", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_Site2.Location = new Point(8, 48);
            this.m_Site2.Name = "m_Site2";
            this.m_Site2.Size = new Size(360, 24);
            this.m_Site2.TabIndex = 7;
            this.m_Site2.Text = "m_Site2";
            this.m_Site2.Visible = false;
            this.m_Site1.Font = new Font("Tahoma", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_Site1.Location = new Point(8, 16);
            this.m_Site1.Name = "m_Site1";
            this.m_Site1.Size = new Size(360, 24);
            this.m_Site1.TabIndex = 6;
            this.m_Site1.Text = "m_Site1";
            this.m_Site1.Visible = false;
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.grid1);
            this.panel1.Location = new Point(656, 88);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(192, 104);
            this.panel1.TabIndex = 10;
            this.panel1.Visible = false;
            this.grid1.AutoSizeMinHeight = 10;
            this.grid1.AutoSizeMinWidth = 10;
            this.grid1.AutoStretchColumnsToFitWidth = false;
            this.grid1.BackColor = Color.White;
            this.grid1.CellsContainerCursor = Cursors.Default;
            this.grid1.CellsContainerToolTipText = "";
            this.grid1.Cols = 0;
            this.grid1.CustomScrollArea = new Size(0, 0);
            this.grid1.CustomScrollPosition = new Point(0, 0);
            this.grid1.Dock = DockStyle.Fill;
            this.grid1.EnableMultiSelection = true;
            this.grid1.EnableRowColSpan = true;
            this.grid1.FixedCols = 0;
            this.grid1.FixedRows = 0;
            this.grid1.GridContextMenu = GridContextMenu.Column;
            this.grid1.GridScrollPosition = new Point(0, 0);
            this.grid1.Location = new Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.Redraw = true;
            this.grid1.Rows = 0;
            this.grid1.Size = new Size(188, 100);
            this.grid1.TabIndex = 0;
            this.grid1.ToolTipActive = true;
            this.grid1.Visible = false;
            this.groupWeatherStation.Controls.Add(this.labelStationLocation);
            this.groupWeatherStation.Controls.Add(this.lbWeatherStation);
            this.groupWeatherStation.Controls.Add(this.label5);
            this.groupWeatherStation.Controls.Add(this.lblMonths);
            this.groupWeatherStation.Location = new Point(8, 64);
            this.groupWeatherStation.Name = "groupWeatherStation";
            this.groupWeatherStation.Size = new Size(224, 376);
            this.groupWeatherStation.TabIndex = 9;
            this.groupWeatherStation.TabStop = false;
            this.groupWeatherStation.Text = "Select Weather Station";
            this.labelStationLocation.Location = new Point(8, 312);
            this.labelStationLocation.Name = "labelStationLocation";
            this.labelStationLocation.Size = new Size(208, 24);
            this.labelStationLocation.TabIndex = 1;
            this.lbWeatherStation.ItemHeight = 14;
            this.lbWeatherStation.Items.AddRange(new object[] { "AUSTIN, TX", "COLLEGE STATION,TX", "HOUSTON, TX", "SAN ANTONIO, TX" });
            this.lbWeatherStation.Location = new Point(8, 32);
            this.lbWeatherStation.Name = "lbWeatherStation";
            this.lbWeatherStation.Size = new Size(200, 242);
            this.lbWeatherStation.TabIndex = 0;
            this.lbWeatherStation.SelectedIndexChanged += new EventHandler(this.radioInterpolate_CheckedChanged);
            this.label5.Location = new Point(8, 288);
            this.label5.Name = "label5";
            this.label5.Size = new Size(176, 24);
            this.label5.TabIndex = 1;
            this.label5.Text = "Station Location:";
            this.lblMonths.Location = new Point(8, 336);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Size = new Size(168, 24);
            this.lblMonths.TabIndex = 1;
            this.lblMonths.Text = "Available Data Months:";
            this.checkBoxSeasonal.Enabled = false;
            this.checkBoxSeasonal.Location = new Point(696, 56);
            this.checkBoxSeasonal.Name = "checkBoxSeasonal";
            this.checkBoxSeasonal.TabIndex = 8;
            this.checkBoxSeasonal.Text = "Seasonal";
            this.checkBoxSeasonal.Visible = false;
            this.checkBoxSeasonal.CheckedChanged += new EventHandler(this.checkBoxSeasonal_CheckedChanged);
            this.label4.Location = new Point(336, 152);
            this.label4.Name = "label4";
            this.label4.Size = new Size(112, 23);
            this.label4.TabIndex = 7;
            this.label4.Text = "Elevation (ft)";
            this.txtElevation.Location = new Point(248, 152);
            this.txtElevation.Name = "txtElevation";
            this.txtElevation.ReadOnly = true;
            this.txtElevation.Size = new Size(72, 22);
            this.txtElevation.TabIndex = 6;
            this.txtElevation.Text = "1205";
            this.label3.Location = new Point(336, 120);
            this.label3.Name = "label3";
            this.label3.Size = new Size(168, 23);
            this.label3.TabIndex = 5;
            this.label3.Text = "Longitude (degrees.minutes)";
            this.txtLongitude.Location = new Point(248, 120);
            this.txtLongitude.Name = "txtLongitude";
            this.txtLongitude.ReadOnly = true;
            this.txtLongitude.Size = new Size(72, 22);
            this.txtLongitude.TabIndex = 4;
            this.txtLongitude.Text = "-96.11";
            this.txtLongitude.Leave += new EventHandler(this.txtLongitude_Leave);
            this.label2.Location = new Point(336, 88);
            this.label2.Name = "label2";
            this.label2.Size = new Size(168, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "Latitude (degrees.minutes)";
            this.txtLatitude.Location = new Point(248, 88);
            this.txtLatitude.Name = "txtLatitude";
            this.txtLatitude.ReadOnly = true;
            this.txtLatitude.Size = new Size(72, 22);
            this.txtLatitude.TabIndex = 2;
            this.txtLatitude.Text = "38.2";
            this.txtLatitude.Leave += new EventHandler(this.txtLatitude_Leave);
            this.groupRadioButton.Controls.Add(this.radioInterpolate);
            this.groupRadioButton.Controls.Add(this.radioSpecific);
            this.groupRadioButton.Location = new Point(8, 8);
            this.groupRadioButton.Name = "groupRadioButton";
            this.groupRadioButton.Size = new Size(672, 48);
            this.groupRadioButton.TabIndex = 1;
            this.groupRadioButton.TabStop = false;
            this.radioInterpolate.Enabled = false;
            this.radioInterpolate.Location = new Point(304, 16);
            this.radioInterpolate.Name = "radioInterpolate";
            this.radioInterpolate.Size = new Size(280, 24);
            this.radioInterpolate.TabIndex = 2;
            this.radioInterpolate.Text = "Interpolate climatic data for a given location";
            this.radioInterpolate.CheckedChanged += new EventHandler(this.radioInterpolate_CheckedChanged);
            this.radioSpecific.Checked = true;
            this.radioSpecific.Location = new Point(16, 16);
            this.radioSpecific.Name = "radioSpecific";
            this.radioSpecific.Size = new Size(280, 24);
            this.radioSpecific.TabIndex = 1;
            this.radioSpecific.TabStop = true;
            this.radioSpecific.Text = "Climatic data for a specific weather station";
            this.radioSpecific.CheckedChanged += new EventHandler(this.radioInterpolate_CheckedChanged);
            this.onGenerate.Location = new Point(232, 560);
            this.onGenerate.Name = "onGenerate";
            this.onGenerate.Size = new Size(192, 32);
            this.onGenerate.TabIndex = 11;
            this.onGenerate.Text = "Generate";
            this.onGenerate.Click += new EventHandler(this.onGenerate_Click);
            this.btnAcceptStation.Location = new Point(264, 560);
            this.btnAcceptStation.Name = "btnAcceptStation";
            this.btnAcceptStation.Size = new Size(152, 32);
            this.btnAcceptStation.TabIndex = 11;
            this.btnAcceptStation.Text = "Accept Station";
            this.btnAcceptStation.Visible = false;
            this.btnAcceptStation.Click += new EventHandler(this.btnAcceptStation_Click);
            this.groupBox2.Controls.Add(this.labelCurrentClimateFile);
            this.groupBox2.Controls.Add(this.buttonGenerateNewFile);
            this.groupBox2.Controls.Add(this.buttonLoadExistingFile);
            this.groupBox2.Controls.Add(this.lblicmFileName);
            this.groupBox2.Location = new Point(8, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(856, 88);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.labelCurrentClimateFile.Location = new Point(192, 16);
            this.labelCurrentClimateFile.Name = "labelCurrentClimateFile";
            this.labelCurrentClimateFile.Size = new Size(560, 14);
            this.labelCurrentClimateFile.TabIndex = 3;
            this.buttonGenerateNewFile.Font = new Font("Georgia", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.buttonGenerateNewFile.Location = new Point(440, 40);
            this.buttonGenerateNewFile.Name = "buttonGenerateNewFile";
            this.buttonGenerateNewFile.Size = new Size(240, 32);
            this.buttonGenerateNewFile.TabIndex = 2;
            this.buttonGenerateNewFile.Text = "Create New Climatic Data File";
            this.buttonGenerateNewFile.Click += new EventHandler(this.buttonGenerateNewFile_Click);
            this.buttonLoadExistingFile.Font = new Font("Georgia", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.buttonLoadExistingFile.Location = new Point(152, 40);
            this.buttonLoadExistingFile.Name = "buttonLoadExistingFile";
            this.buttonLoadExistingFile.Size = new Size(240, 32);
            this.buttonLoadExistingFile.TabIndex = 1;
            this.buttonLoadExistingFile.Text = "Load Existing Climatic Data File";
            this.buttonLoadExistingFile.Click += new EventHandler(this.buttonLoadExistingFile_Click);
            this.lblicmFileName.Location = new Point(24, 16);
            this.lblicmFileName.Name = "lblicmFileName";
            this.lblicmFileName.Size = new Size(184, 14);
            this.lblicmFileName.TabIndex = 0;
            this.lblicmFileName.Text = "Current Climatic Data File:";
            this.saveFileDialog1.DefaultExt = "icm";
            this.saveFileDialog1.Filter = "Climatic Data (*.icm)|*.icm";
            this.saveFileDialog1.InitialDirectory = @"\projects";
            this.saveFileDialog1.Title = "Save generated climatic data file.";
            base.AutoScaleBaseSize = new Size(6, 15);
            this.ClientSize = new Size(874, 600);
            base.Controls.Add(this.groupGenerate);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.btnAcceptStation);
            base.Controls.Add(this.onGenerate);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormClimaticDataInput";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "Climatic Data Input";
            base.Load += new EventHandler(this.FormClimaticDataInput_Load);
            this.groupGenerate.ResumeLayout(false);
            this.groupStations.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupWeatherStation.ResumeLayout(false);
            this.groupRadioButton.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the list box from the station lines containing "| TX", sorted by myCompareClass on
        /// characters 10–12. arrayStation keeps that same order, and each item shows field 2 with
        /// '|' turned back into ','. stationCollection still holds every line, so a position in
        /// arrayStation and a position in stationCollection refer to different lines.
        /// </summary>
        private void ListStations()
        {
            StringCollection values = new StringCollection();
            values.Clear();
            this.lbWeatherStation.Items.Clear();
            for (int i = 0; i < this.stationCollection.Count; i++)
            {
                if (this.stationCollection[i].IndexOf("| TX") != -1)
                {
                    values.Add(this.stationCollection[i]);
                }
            }
            myCompareClass comparer = new myCompareClass();
            this.arrayStation = new string[values.Count];
            values.CopyTo(this.arrayStation, 0);
            Array.Sort(this.arrayStation, comparer);
            this.lbWeatherStation.Items.Clear();
            for (int j = 0; j < values.Count; j++)
            {
                this.lbWeatherStation.Items.Add(this.arrayStation[j].ToString().Split(new char[] { ',' })[2].Replace("|", ","));
            }
        }

        /// <summary>
        /// Adds one hour to a YYYYMMDDHH timestamp and returns it zero-padded in the same format;
        /// DateTime handles the day, month and year rollover. Example: "2000123123" becomes
        /// "2001010100". Only the first ten characters are read.
        /// </summary>
        private string NextTime(string dateString)
        {
            int year = Convert.ToInt32(dateString.Substring(0, 4));
            int month = Convert.ToInt32(dateString.Substring(4, 2));
            int day = Convert.ToInt32(dateString.Substring(6, 2));
            int hour = Convert.ToInt32(dateString.Substring(8, 2));
            DateTime dateTime = new DateTime(year, month, day, hour, 0, 0);
            dateTime = dateTime.AddHours(1.0);
            string yearText = dateTime.Year.ToString();
            string monthText = dateTime.Month.ToString();
            string dayText = dateTime.Day.ToString();
            string hourText = dateTime.Hour.ToString();
            if (dateTime.Month <= 9)
            {
                monthText = "0" + monthText;
            }
            if (dateTime.Day <= 9)
            {
                dayText = "0" + dayText;
            }
            if (dateTime.Hour <= 9)
            {
                hourText = "0" + hourText;
            }
            return ((yearText + monthText + dayText + hourText));
        }

        /// <summary>
        /// Builds a new climate file. It first validates the depths and the elevation. In
        /// interpolation mode it merges the ticked stations into hcd.tmp; otherwise it uses the
        /// selected station's .hcd file directly. That hourly source is rewritten into the
        /// project's climate.tmp with one sun and radiation line per day and a water-table depth on
        /// every hour. A summary header is then written over blank placeholder lines, and the
        /// result is copied to an .icm path chosen by the user. Every failure shows a message and
        /// returns, leaving files as far as they were written.
        /// </summary>
        private void onGenerate_Click(object sender, EventArgs e)
        {
            double elevation;
            // Zeroing first makes a blank cell fail the positive-depth test below instead of
            // reusing a value from an earlier run.
            this.dWinter = this.dFall = this.dSummer = this.dSpring = this.dWaterTable = 0.0;
            if (this.checkBoxSeasonal.Checked)
            {
                // Depths are read only when all four season cells hold text. Otherwise they stay
                // zero and the check below rejects them.
                if ((((this.grid1[1, 1].Value.ToString().Trim() != "") && (this.grid1[2, 1].Value.ToString().Trim() != "")) && (this.grid1[3, 1].Value.ToString().Trim() != "")) && (this.grid1[4, 1].Value.ToString().Trim() != ""))
                {
                    this.dSpring = Convert.ToDouble(this.grid1[1, 1].DisplayText.ToString());
                    this.dSummer = Convert.ToDouble(this.grid1[2, 1].DisplayText.ToString());
                    this.dFall = Convert.ToDouble(this.grid1[3, 1].DisplayText.ToString());
                    this.dWinter = Convert.ToDouble(this.grid1[4, 1].DisplayText.ToString());
                    // dWaterTable takes the spring value here; the header later replaces it with
                    // -1 for seasonal files.
                    this.dWaterTable = Convert.ToDouble(this.grid1[1, 1].DisplayText.ToString());
                }
                if (((this.dSpring <= 0.0) || (this.dSummer <= 0.0)) || ((this.dFall <= 0.0) || (this.dWinter <= 0.0)))
                {
                    MessageBox.Show("A positive depth of water table must be entered!");
                    return;
                }
            }
            else
            {
                if (this.grid1[1, 1].Value.ToString().Trim() != "")
                {
                    this.dWaterTable = Convert.ToDouble(this.grid1[1, 1].DisplayText.ToString());
                }
                if (this.dWaterTable <= 0.0)
                {
                    MessageBox.Show("A positive depth of water table must be entered!");
                    return;
                }
            }
            // Elevation is parsed as a plain number. In interpolation mode it sets the temperature
            // shift for each station, and the header stores it rounded to a whole number.
            if (this.txtElevation.Text.ToString() != "")
            {
                try
                {
                    elevation = Convert.ToDouble(this.txtElevation.Text.ToString());
                }
                catch (Exception)
                {
                    MessageBox.Show("Elevation Input is not legal.");
                    return;
                }
            }
            else
            {
                MessageBox.Show("An elevation must be entered.");
                return;
            }
            // num3 and lineCount are reused. During merging they count contributing stations per
            // hour and hours processed; during conversion they count days written and hourly
            // lines.
            long num3 = 0L;
            long lineCount = 0L;
            string sourcePath;
            if (this.radioInterpolate.Checked)
            {
                int site;
                int startMonth = 12;
                int startYear = 10000;
                int endYear = 1;
                int endMonth = 1;
                // One reader per rank. siteActive marks ranks whose file is open and not yet
                // exhausted.
                FileStream[] streams = new FileStream[6];
                StreamReader[] rd = new StreamReader[6];
                // SetChildIndex puts m_Site1..m_Site6 at Controls positions 0–5. Controls[site]
                // below then matches indexRecord[site] and sixDistance[site]. Without this, the
                // designer's add order (m_Site6 first) would reverse the mapping.
                this.groupStations.Controls.SetChildIndex(this.m_Site1, 0);
                this.groupStations.Controls.SetChildIndex(this.m_Site2, 1);
                this.groupStations.Controls.SetChildIndex(this.m_Site3, 2);
                this.groupStations.Controls.SetChildIndex(this.m_Site4, 3);
                this.groupStations.Controls.SetChildIndex(this.m_Site5, 4);
                this.groupStations.Controls.SetChildIndex(this.m_Site6, 5);
                int[] siteActive = new int[6];
                for (site = 0; site < 6; site++)
                {
                    if (((CheckBox)this.groupStations.Controls[site]).Checked)
                    {
                        // indexRecord maps the rank to a stationCollection line, whose field 0
                        // names the .hcd file. A missing file stops the run with a message giving
                        // the 1-based rank.
                        string stationNumber = this.stationCollection[this.indexRecord[site]].ToString().Split(new char[] { ',' })[0].ToString();
                        string path = Common.executivePath + @"\hcd\" + stationNumber + ".hcd";
                        try
                        {
                            streams[site] = new FileStream(path, FileMode.Open, FileAccess.Read);
                        }
                        catch (Exception)
                        {
                            string[] messageParts = new string[] { "station#", (site + 1).ToString(), ":  ", path, " file is missing" };
                            MessageBox.Show(string.Concat(messageParts));
                            return;
                        }
                        rd[site] = new StreamReader(streams[site]);
                        string hcdLine = rd[site].ReadLine().ToString();
                        // Across the ticked stations, startYear/startMonth keep the earliest start year and
                        // month, and endYear/endMonth keep the latest end year and month. The merged file
                        // spans from the earliest start to the latest end, starting at hour 01 of
                        // each month.
                        if (Convert.ToInt32(hcdLine.Substring(0, 4)) < startYear)
                        {
                            startYear = Convert.ToInt32(hcdLine.Substring(0, 4));
                            startMonth = Convert.ToInt32(hcdLine.Substring(4, 2));
                        }
                        else if (Convert.ToInt32(hcdLine.Substring(0, 4)) == startYear)
                        {
                            if (Convert.ToInt32(hcdLine.Substring(4, 2)) < startMonth)
                            {
                                startMonth = Convert.ToInt32(hcdLine.Substring(4, 2));
                            }
                        }
                        // Rewinding and building a fresh reader is needed because the first reader
                        // has already buffered past the first line.
                        streams[site].Position = 0L;
                        rd[site] = new StreamReader(streams[site]);
                        rd[site].DiscardBufferedData();
                        // Jumps to 48 bytes before the end. The first ReadLine usually starts
                        // mid-line and is discarded; the second returns a complete line, which is
                        // taken as the last record. This depends on the final record fitting in
                        // that window. DiscardBufferedData keeps the reader from returning text
                        // buffered before the seek.
                        rd[site].BaseStream.Seek(-48L, SeekOrigin.End);
                        hcdLine = rd[site].ReadLine().ToString();
                        hcdLine = rd[site].ReadLine().ToString();
                        if (Convert.ToInt32(hcdLine.Substring(0, 4)) > endYear)
                        {
                            endYear = Convert.ToInt32(hcdLine.Substring(0, 4));
                            endMonth = Convert.ToInt32(hcdLine.Substring(4, 2));
                        }
                        else if (Convert.ToInt32(hcdLine.Substring(0, 4)) == endYear)
                        {
                            if (Convert.ToInt32(hcdLine.Substring(4, 2)) > endMonth)
                            {
                                endMonth = Convert.ToInt32(hcdLine.Substring(4, 2));
                            }
                        }
                        // Rewound again so the merge loop reads each file from its first record.
                        streams[site].Position = 0L;
                        rd[site] = new StreamReader(streams[site]);
                        siteActive[site] = 1;
                    }
                }
                // startYear keeps its 10000 start value only when no site box was ticked, because any
                // opened file lowers it.
                if (startYear == 10000)
                {
                    MessageBox.Show("No Station Selected!");
                    return;
                }
                // Both bounds are YYYYMM followed by "0100", which is day 01, hour 00. Because the
                // loop stops on reaching endTime, merged data ends just before hour 00 on the
                // first day of the latest end month; an end of 200512 gives endTime "2005120100".
                string currentTime = ((startMonth <= 9) ? (startYear.ToString() + "0" + startMonth.ToString()) : (startYear.ToString() + startMonth.ToString())) + "0100";
                string endTime = ((endMonth <= 9) ? (endYear.ToString() + "0" + endMonth.ToString()) : (endYear.ToString() + endMonth.ToString())) + "0100";
                string[] pendingLines = new string[6];
                double temperatureSum = 0.0;
                double windSpeedSum = 0.0;
                double percentSunshineSum = 0.0;
                double precipitationSum = 0.0;
                double humiditySum = 0.0;
                double weightSum = 0.0;
                // An empty string in pendingLines means no record is held, so the next pass reads
                // a fresh line.
                for (site = 0; site < 6; site++)
                {
                    pendingLines[site] = "";
                }
                FileStream mergedStream;
                try
                {
                    // hcd.tmp sits in the program folder and is recreated on each merge; it
                    // becomes the hourly source for the conversion below.
                    mergedStream = new FileStream(Common.executivePath + @"\hcd.tmp", FileMode.Create, FileAccess.Write);
                }
                catch (Exception)
                {
                    MessageBox.Show("Failed in opening or creating file: hcd.tmp");
                    return;
                }
                StreamWriter writer = new StreamWriter(mergedStream);
                // dayCount and hourOfDay only drive the progress bar.
                int dayCount = 0;
                int hourOfDay = 0;
                this.progressGenerate.Visible = true;
                lineCount = 0L;
                try
                {
                    // Merge loop. Each pass builds one hourly record for the timestamp in currentTime. It
                    // averages every open station that has a line for that exact hour. The loop
                    // ends when currentTime reaches endTime, so the final hour itself is not written.
                    while (currentTime != endTime)
                    {
                        // hourOfDay counts hours within a day. The bar value is days × 100 / 365 / 12,
                        // so a 12-year span fills it. With integer division, the value is 0 for
                        // roughly the first 44 days.
                        if (hourOfDay == 24)
                        {
                            dayCount++;
                            hourOfDay = 0;
                            this.progressGenerate.Value = (dayCount * 100) / 365 / 12;
                        }
                        hourOfDay++;
                        lineCount += 1L;
                        for (site = 0; site < 6; site++)
                        {
                            string record;
                            if (siteActive[site] != 0)
                            {
                                // pendingLines holds a line that was read but belongs to a later
                                // hour. It is used again on the next pass instead of reading
                                // another line. This lets stations whose records start later stay
                                // aligned with the others.
                                if (pendingLines[site] == "")
                                {
                                    record = rd[site].ReadLine();
                                    // At end of file, the rank is dropped from later hours and its
                                    // reader closed. The rest of this pass skips it because record
                                    // is null.
                                    if (record == null)
                                    {
                                        siteActive[site] = 0;
                                        rd[site].Close();
                                    }
                                }
                                else
                                {
                                    record = pendingLines[site];
                                }
                                if (record != null)
                                {
                                    // A first comma at index 9 means a nine-character timestamp
                                    // with a one-digit hour. Inserting "0" at index 8 pads it, so
                                    // "200001015" becomes "2000010105" and can match currentTime.
                                    if (record.IndexOf(",") == 9)
                                    {
                                        record = record.Insert(8, "0");
                                    }
                                }
                                if (record != null)
                                {
                                    // Only an exact ten-character match contributes. Any other
                                    // record is held in pendingLines and offered again on the next
                                    // hour.
                                    if (record.Substring(0, 10).Equals(currentTime))
                                    {
                                        string fieldText;
                                        double temperature;
                                        double windSpeed;
                                        double percentSunshine;
                                        double precipitation;
                                        double humidity;
                                        pendingLines[site] = "";
                                        num3 += 1L;
                                        // The split limit of 6 keeps extra commas inside field 5.
                                        // Fields 1–5 are read as temperature, wind speed, percent
                                        // sunshine, precipitation and humidity, and a blank field
                                        // counts as 0.
                                        fieldText = record.Split(new char[] { ',' }, 6)[1];
                                        if (fieldText != "")
                                        {
                                            temperature = Convert.ToDouble(fieldText);
                                        }
                                        else
                                        {
                                            temperature = 0.0;
                                        }
                                        fieldText = record.Split(new char[] { ',' }, 6)[2];
                                        if (fieldText != "")
                                        {
                                            windSpeed = Convert.ToDouble(fieldText);
                                        }
                                        else
                                        {
                                            windSpeed = 0.0;
                                        }
                                        fieldText = record.Split(new char[] { ',' }, 6)[3];
                                        if (fieldText != "")
                                        {
                                            percentSunshine = Convert.ToDouble(fieldText);
                                        }
                                        else
                                        {
                                            percentSunshine = 0.0;
                                        }
                                        fieldText = record.Split(new char[] { ',' }, 6)[4];
                                        if (fieldText != "")
                                        {
                                            precipitation = Convert.ToDouble(fieldText);
                                        }
                                        else
                                        {
                                            precipitation = 0.0;
                                        }
                                        fieldText = record.Split(new char[] { ',' }, 6)[5];
                                        if (fieldText != "")
                                        {
                                            humidity = Convert.ToDouble(fieldText);
                                        }
                                        else
                                        {
                                            humidity = 0.0;
                                        }
                                        // elevationDifference is the site elevation minus the station elevation.
                                        // Field 1 is lowered by 3.5 for each 1000 of that
                                        // difference before weighting. For example, a 2000
                                        // difference gives a shift of -7.0.
                                        double distance = this.sixDistance[site];
                                        double elevationDifference = elevation - Convert.ToDouble(this.stationCollection[this.indexRecord[site]].ToString().Split(new char[] { ',' }, 8)[6].ToString());
                                        // A distance below 0.0005 formats as "0.000" and is raised
                                        // to 0.001. This avoids division by zero and gives that
                                        // station a weight of 1,000,000, which dominates the
                                        // average.
                                        if (distance.ToString("0.000").Equals("0.000"))
                                        {
                                            distance = 0.001;
                                        }
                                        // This is inverse-distance-squared weighting. weightSum sums
                                        // the weights, and temperatureSum–humiditySum sum weight × value. For
                                        // example, stations at 10 and 20 miles get weights 0.01
                                        // and 0.0025, which is a 4:1 share.
                                        weightSum += 1.0 / Math.Pow(distance, 2.0);
                                        temperature -= (elevationDifference / 1000.0) * 3.5;
                                        temperatureSum += temperature / Math.Pow(distance, 2.0);
                                        windSpeedSum += windSpeed / Math.Pow(distance, 2.0);
                                        percentSunshineSum += percentSunshine / Math.Pow(distance, 2.0);
                                        precipitationSum += precipitation / Math.Pow(distance, 2.0);
                                        humiditySum += humidity / Math.Pow(distance, 2.0);
                                    }
                                    else
                                    {
                                        pendingLines[site] = record;
                                    }
                                }
                            }
                        }
                        // The means are computed before the contributor check. With no contributor
                        // weightSum is 0 and they are NaN, but they are not written in that case.
                        double meanTemperature = temperatureSum / weightSum;
                        double meanWindSpeed = windSpeedSum / weightSum;
                        double meanPercentSunshine = percentSunshineSum / weightSum;
                        double meanPrecipitation = precipitationSum / weightSum;
                        double meanHumidity = humiditySum / weightSum;
                        // With at least one contributor, the hour is written in the same field
                        // order as an .hcd file, so the conversion below reads hcd.tmp like any
                        // station file. With none, the merge stops with a month-level message and
                        // hcd.tmp ends at that point.
                        if (num3 != 0L)
                        {
                            string[] mergedLineParts = new string[11];
                            mergedLineParts[0] = currentTime.ToString();
                            mergedLineParts[1] = ",";
                            mergedLineParts[2] = meanTemperature.ToString("0.0");
                            mergedLineParts[3] = ",";
                            mergedLineParts[4] = meanWindSpeed.ToString("0.0");
                            mergedLineParts[5] = ",";
                            mergedLineParts[6] = meanPercentSunshine.ToString("0");
                            mergedLineParts[7] = ",";
                            mergedLineParts[8] = meanPrecipitation.ToString("0.00");
                            mergedLineParts[9] = ",";
                            mergedLineParts[10] = meanHumidity.ToString("0.0");
                            writer.WriteLine(string.Concat(mergedLineParts));
                        }
                        else
                        {
                            MessageBox.Show("Missing Data of " + currentTime.Substring(0, 6) + ".");
                            for (site = 0; site < 6; site++)
                            {
                                if (siteActive[site] == 1)
                                {
                                    rd[site].Close();
                                }
                            }
                            writer.Close();
                            this.progressGenerate.Visible = false;
                            return;
                        }
                        // The sums and the contributor count are cleared for the next hour before
                        // currentTime advances.
                        temperatureSum = 0.0;
                        windSpeedSum = 0.0;
                        percentSunshineSum = 0.0;
                        precipitationSum = 0.0;
                        humiditySum = 0.0;
                        weightSum = 0.0;
                        num3 = 0L;
                        currentTime = this.NextTime(currentTime);
                    }
                }
                catch (Exception)
                {
                    // Any read or parse error during the merge reports the hour count reached,
                    // closes the open readers and the writer, and hides the bar.
                    MessageBox.Show("Line " + lineCount.ToString() + " has error data.");
                    for (site = 0; site < 6; site++)
                    {
                        if (siteActive[site] == 1)
                        {
                            rd[site].Close();
                        }
                    }
                    writer.Close();
                    this.progressGenerate.Visible = false;
                    return;
                }
                writer.Close();
                this.progressGenerate.Visible = false;
                sourcePath = Common.executivePath + @"\hcd.tmp";
            }
            else
            {
                sourcePath = Common.executivePath + @"\hcd\" + this.selectedStationNumber.ToString() + ".hcd";
            }
            // The sun and radiation tables must be filled before the loop below reads them on each
            // hour-00 line; they use the current latitude text.
            this.GetRadiation();
            FileStream sourceStream;
            try
            {
                sourceStream = new FileStream(sourcePath, FileMode.Open, FileAccess.Read);
            }
            catch (Exception)
            {
                MessageBox.Show("Missing station file: " + sourcePath);
                return;
            }
            FileStream climateStream;
            try
            {
                // climate.tmp in the project's working folder is truncated and rewritten;
                // btnAcceptStation_Click writes the same file from a loaded .icm.
                climateStream = new FileStream(Common.projectFolderName + @"\_" + Common.projectName + @"\climate.tmp", FileMode.Create, FileAccess.Write);
            }
            catch (Exception)
            {
                MessageBox.Show("Failed in opening or creating file: climate.tmp");
                return;
            }
            StreamReader reader = new StreamReader(sourceStream);
            StreamWriter climateWriter = new StreamWriter(climateStream);
            // AutoFlush pushes every line into the stream. This matters because the header code
            // later repositions the same stream and wraps it in new writers.
            climateWriter.AutoFlush = true;
            string line = reader.ReadLine().ToString();
            // firstLine keeps the first record for the header's start date. value is the timestamp
            // each line must carry; it starts as the first line's timestamp with a one-digit hour
            // padded.
            string firstLine = line;
            string value = (line.Split(new char[] { ',' }, 6)[0].ToString().Length == 9) ? line.Split(new char[] { ',' }, 6)[0].ToString().Insert(8, "0") : line.Substring(0, 10);
            // The two blank lines reserve room at the top of the file for the header written after
            // the loop.
            climateWriter.WriteLine("                           ");
            climateWriter.WriteLine("                                                                                                                                                                                                                                                                                  ");
            num3 = 0L;
            lineCount = 0L;
            double meanAnnualTemperature = 0.0;
            int[] lastYear = new int[12];
            long[] DataDays = new long[12];
            long[] yearCount = new long[12];
            double[] jul = new double[12];
            double[] Rain = new double[12];
            double[] TMean = new double[12];
            double[] DtoICE = new double[12];
            double dayMaxTemperature = 0.0;
            double dayMinTemperature = 0.0;
            int trackedDay = -1;
            string lastDayLine = "";
            this.progressGenerate.Visible = true;
            try
            {
                do
                {
                    int year;
                    int month;
                    int day;
                    int hour;
                    string fieldText;
                    double temperature;
                    double windSpeed;
                    double percentSunshine;
                    double precipitation;
                    double humidity;
                    // A nine-character timestamp has a one-digit hour, and padding it lets the
                    // fixed-position reads below work.
                    string timestampField = line.Split(new char[] { ',' }, 6)[0].ToString();
                    if (timestampField.Length == 9)
                    {
                        line = line.Insert(8, "0");
                    }
                    year = Convert.ToInt32(line.Substring(0, 4));
                    month = Convert.ToInt32(line.Substring(4, 2));
                    day = Convert.ToInt32(line.Substring(6, 2));
                    hour = Convert.ToInt32(line.Substring(8, 2));
                    fieldText = line.Split(new char[] { ',' }, 6)[1];
                    if (fieldText != "")
                    {
                        temperature = Convert.ToDouble(fieldText);
                    }
                    else
                    {
                        temperature = 0.0;
                    }
                    fieldText = line.Split(new char[] { ',' }, 6)[2];
                    if (fieldText != "")
                    {
                        windSpeed = Convert.ToDouble(fieldText);
                    }
                    else
                    {
                        windSpeed = 0.0;
                    }
                    fieldText = line.Split(new char[] { ',' }, 6)[3];
                    if (fieldText != "")
                    {
                        percentSunshine = Convert.ToDouble(fieldText);
                    }
                    else
                    {
                        percentSunshine = 0.0;
                    }
                    fieldText = line.Split(new char[] { ',' }, 6)[4];
                    if (fieldText != "")
                    {
                        precipitation = Convert.ToDouble(fieldText);
                    }
                    else
                    {
                        precipitation = 0.0;
                    }
                    fieldText = line.Split(new char[] { ',' }, 6)[5];
                    if (fieldText != "")
                    {
                        humidity = Convert.ToDouble(fieldText);
                    }
                    else
                    {
                        humidity = 0.0;
                    }
                    // Hour 00 starts a new day. A daily line with the sunrise, sunset and
                    // radiation for that month and day is written ahead of the 24 hourly lines.
                    // lastDayLine keeps the last such line so the header can record the end date.
                    if (hour == 0)
                    {
                        string[] dayLineParts = new string[11];
                        dayLineParts[0] = month.ToString();
                        dayLineParts[1] = " ";
                        dayLineParts[2] = day.ToString();
                        dayLineParts[3] = " ";
                        dayLineParts[4] = year.ToString();
                        dayLineParts[5] = " ";
                        dayLineParts[6] = this.dSunRise[month - 1, day - 1].ToString("0.0000");
                        dayLineParts[7] = " ";
                        dayLineParts[8] = this.dSunSet[month - 1, day - 1].ToString("0.0000");
                        dayLineParts[9] = " ";
                        dayLineParts[10] = this.dRadiation[month - 1, day - 1].ToString("0.00");
                        string dayLine = string.Concat(dayLineParts);
                        climateWriter.WriteLine(dayLine);
                        lastDayLine = line;
                        num3 += 1L;
                        // num3 counts days here, so the bar reaches 100 after 1500 days; 750 days
                        // gives 50.
                        if ((num3 / 15L) > 100L)
                        {
                            this.progressGenerate.Value = 100;
                        }
                        else
                        {
                            this.progressGenerate.Value = Convert.ToInt32(num3 / 15L);
                        }
                    }
                    // The hourly line holds hour, temperature to one decimal, precipitation
                    // rounded to a whole number, wind speed and percent sunshine. The day's
                    // water-table depth is appended when the line is written.
                    string[] hourLineParts = new string[9];
                    hourLineParts[0] = hour.ToString();
                    hourLineParts[1] = " ";
                    hourLineParts[2] = temperature.ToString("0.0");
                    hourLineParts[3] = " ";
                    hourLineParts[4] = precipitation.ToString("0");
                    hourLineParts[5] = " ";
                    hourLineParts[6] = windSpeed.ToString("0.0");
                    hourLineParts[7] = " ";
                    hourLineParts[8] = percentSunshine.ToString("0");
                    string hourLine = string.Concat(hourLineParts);
                    lineCount += 1L;
                    // Monthly accumulators: sums of humidity, precipitation and temperature, and
                    // the hour count per month. yearCount grows whenever a month appears in a year
                    // different from the last one recorded for it; with chronological input that
                    // is the number of years the month appears in.
                    meanAnnualTemperature += temperature;
                    jul[month - 1] += humidity;
                    Rain[month - 1] += precipitation;
                    TMean[month - 1] += temperature;
                    DataDays[month - 1] += 1L;
                    if (lastYear[month - 1] != year)
                    {
                        yearCount[month - 1] += 1L;
                        lastYear[month - 1] = year;
                    }
                    // dayMaxTemperature and dayMinTemperature track the maximum and minimum of field 1 over the current
                    // day. On the first hour of a new day, the previous day's midrange is compared
                    // with 32. The positive shortfall is added to the month of the new day, so a
                    // month's first day also receives the last day of the previous month.
                    if (day == trackedDay)
                    {
                        if (temperature > dayMaxTemperature)
                        {
                            dayMaxTemperature = temperature;
                        }
                        if (temperature < dayMinTemperature)
                        {
                            dayMinTemperature = temperature;
                        }
                    }
                    else
                    {
                        if (trackedDay != -1)
                        {
                            double degreesBelowFreezing = (32.0 - ((dayMaxTemperature + dayMinTemperature) / 2.0));
                            if (degreesBelowFreezing > 0.0)
                            {
                                DtoICE[month - 1] += degreesBelowFreezing;
                            }
                        }
                        dayMaxTemperature = temperature;
                        dayMinTemperature = temperature;
                        trackedDay = day;
                    }
                    climateWriter.WriteLine(hourLine + " " + this.GetWaterTable(month, day).ToString("0.0"));
                    // Every line must carry the expected next hour, so a gap or a repeat stops the
                    // run. The check runs after the write, so climate.tmp then ends with the
                    // out-of-step line and has no header.
                    if (!line.Substring(0, 10).Equals(value.Substring(0, 10)))
                    {
                        MessageBox.Show("Missing data for (year/month)= " + line.Substring(0, 6) + " Line " + lineCount.ToString() + "\n Pleae select other sites.");
                        reader.Close();
                        sourceStream.Close();
                        climateWriter.Close();
                        climateStream.Close();
                        this.progressGenerate.Value = 0;
                        this.progressGenerate.Visible = false;
                        return;
                    }
                    value = this.NextTime(value);
                }
                while ((line = reader.ReadLine()) != null);
            }
            catch (Exception)
            {
                // A parse error reports the number of hourly lines read so far and closes both
                // files, leaving climate.tmp partly written.
                MessageBox.Show("Line " + lineCount.ToString() + " has error data.");
                reader.Close();
                sourceStream.Close();
                climateWriter.Close();
                climateStream.Close();
                this.progressGenerate.Value = 0;
                this.progressGenerate.Visible = false;
                return;
            }
            this.progressGenerate.Visible = false;
            double freezingIndex = 0.0;
            double annualPrecipitation = 0.0;
            meanAnnualTemperature = 0.0;
            // Sums become statistics here. Humidity and temperature are divided by hours to give
            // monthly means. Precipitation and the freezing sums are divided by years to give
            // per-year monthly totals, and the twelve totals add up to annual precipitation and
            // the freezing index. A month with no hours stops the run before the header is
            // written.
            for (int i = 0; i < 12; i++)
            {
                if (DataDays[i] == 0L)
                {
                    MessageBox.Show("A weather station must have at least 12 months to be used for analysis.");
                    return;
                }
                jul[i] = jul[i] / Convert.ToDouble(DataDays[i]);
                TMean[i] = TMean[i] / Convert.ToDouble(DataDays[i]);
                meanAnnualTemperature += TMean[i];
                if (yearCount[i] == 0L)
                {
                    MessageBox.Show("A weather station must have at least 12 months to be used for analysis.");
                    return;
                }
                Rain[i] = Rain[i] / Convert.ToDouble(yearCount[i]);
                annualPrecipitation += Rain[i];
                DtoICE[i] = DtoICE[i] / Convert.ToDouble(yearCount[i]);
                freezingIndex += DtoICE[i];
            }
            // meanAnnualTemperature is reused here. The hourly running sum from the loop is discarded and replaced
            // by the mean of the 12 monthly means.
            meanAnnualTemperature /= 12.0;
            // The stream is rewound and wrapped in a new writer, so the first header line
            // overwrites the start of the first placeholder. The line joins the first record's
            // date and the last day's date, such as 20000101-20051231: 17 characters plus the line
            // break.
            climateWriter.BaseStream.Position = 0L;
            climateWriter = new StreamWriter(climateWriter.BaseStream);
            climateWriter.WriteLine(firstLine.Substring(0, 8) + "-" + lastDayLine.Substring(0, 8));
            climateWriter.Flush();
            reader.Close();
            // Offset 19 (19) is the start of the second placeholder line. The long blank line
            // written before the data must be wider than the longitude-to-monthly-radiation text
            // written here. Otherwise that text overwrites the first hourly records.
            climateWriter.BaseStream.Position = 19L;
            climateWriter = new StreamWriter(climateWriter.BaseStream);
            // These are parsed as plain numbers, not through ConvertToDecimal, so the header keeps
            // the degrees.minutes values as typed, such as -96.11.
            double latitude = Convert.ToDouble(this.txtLatitude.Text.ToString());
            double longitude = Convert.ToDouble(this.txtLongitude.Text.ToString());
            // The depths are read from the grid again, and the mode not in use is written as -1.
            // buttonLoadExistingFile_Click relies on that -1 to tell seasonal files from annual
            // ones.
            if (this.checkBoxSeasonal.Checked)
            {
                this.dSpring = Convert.ToDouble(this.grid1[1, 1].DisplayText.ToString());
                this.dSummer = Convert.ToDouble(this.grid1[2, 1].DisplayText.ToString());
                this.dFall = Convert.ToDouble(this.grid1[3, 1].DisplayText.ToString());
                this.dWinter = Convert.ToDouble(this.grid1[4, 1].DisplayText.ToString());
                this.dWaterTable = -1.0;
            }
            else
            {
                this.dWaterTable = Convert.ToDouble(this.grid1[1, 1].DisplayText.ToString());
                this.dSpring = -1.0;
                this.dSummer = -1.0;
                this.dFall = -1.0;
                this.dWinter = -1.0;
            }
            // Header field order: longitude, latitude, elevation, annual depth, four seasonal
            // depths, mean annual temperature, freezing index and annual precipitation, followed
            // by the twelve monthly humidity means. buttonLoadExistingFile_Click reads the first
            // eight fields by position. Depths use default ToString, unlike the fixed formats of
            // the other fields.
            climateWriter.Write(string.Concat(new string[] { longitude.ToString("0.00"), ",", latitude.ToString("0.00"), ",", elevation.ToString("0"), ",", this.dWaterTable.ToString(), ",", this.dSpring.ToString(), ",", this.dSummer.ToString(), ",", this.dFall.ToString(), ",", this.dWinter.ToString(), ",", meanAnnualTemperature.ToString("0.0000"), ",", freezingIndex.ToString("0.00000"), ",", annualPrecipitation.ToString("0.0000") }));
            for (int i = 0; i < 12; i++)
            {
                climateWriter.Write("," + jul[i].ToString("0.0000"));
            }
            climateWriter.Close();
            string sourceFileName = Common.projectFolderName + @"\_" + Common.projectName + @"\climate.tmp";
            this.saveFileDialog1.InitialDirectory = Common.executivePath + @"\projects";
            // On confirmation, the finished climate.tmp is copied to the chosen .icm path and
            // buttonOK's click is raised, so the new name and settings reach Common. On cancel,
            // only the current file name in Common is cleared, and climate.tmp keeps the generated
            // data.
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.saveFileDialog1.FileName;
                this.icmFileName = fileName;
                File.Copy(sourceFileName, fileName, true);
                this.InvokeOnClick(this.buttonOK, EventArgs.Empty);
            }
            else
            {
                Common.ClimateInput_currentFileName = "";
            }
        }

        /// <summary>
        /// Draws the target and the six ranked stations, mapping longitude to x and latitude to y
        /// inside margins of 15 and 12 pixels, with y inverted so north is up. The bounds are the
        /// extremes of the six stations, widened to include the target. Example: longitudes from
        /// -98 to -96, a target at -97 and a right edge of 193 give x = 15 + 1 × 178 / 2 = 104.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(Color.Red, 2f);
            Font font = new Font(FontFamily.GenericSansSerif, 8f);
            SolidBrush brush = new SolidBrush(Color.Maroon);
            Graphics graphics = e.Graphics;
            graphics.Clear(SystemColors.Control);
            float width = this.pictureBox1.Size.Width - 15f;
            float height = this.pictureBox1.Size.Height - 12f;
            float x = 15f;
            float y = 12f;
            float maxLongitude = 0f;
            float minLongitude = 0f;
            float maxLatitude = 0f;
            float minLatitude = 0f;
            float[] sortedCoordinates = new float[6];
            this.pointLatitude.CopyTo(sortedCoordinates, 0);
            // Sorting a copy of the six values puts the minimum at index 0 and the maximum at
            // index 5.
            Array.Sort(sortedCoordinates);
            maxLatitude = sortedCoordinates[5];
            minLatitude = sortedCoordinates[0];
            if (maxLatitude < this.centerLatitude)
            {
                maxLatitude = this.centerLatitude;
            }
            if (minLatitude > this.centerLatitude)
            {
                minLatitude = this.centerLatitude;
            }
            this.pointLongitude.CopyTo(sortedCoordinates, 0);
            Array.Sort(sortedCoordinates);
            maxLongitude = sortedCoordinates[5];
            minLongitude = sortedCoordinates[0];
            if (maxLongitude < this.centerLongitude)
            {
                maxLongitude = this.centerLongitude;
            }
            if (minLongitude > this.centerLongitude)
            {
                minLongitude = this.centerLongitude;
            }
            float pointX = x + (((this.centerLongitude - minLongitude) * (width - x)) / (maxLongitude - minLongitude));
            float pointY = height + (((this.centerLatitude - minLatitude) * (y - height)) / (maxLatitude - minLatitude));
            PointF centerPoint = new PointF(pointX, pointY);
            PointF[] stationPoints = new PointF[6];
            for (int i = 0; i < 6; i++)
            {
                pointX = x + (((this.pointLongitude[i] - minLongitude) * (width - x)) / (maxLongitude - minLongitude));
                pointY = height + (((this.pointLatitude[i] - minLatitude) * (y - height)) / (maxLatitude - minLatitude));
                stationPoints[i] = new PointF(pointX, pointY);
                // Each station is joined to the target by a red line and labeled #1 to #6 in rank
                // order, matching the site check boxes.
                graphics.DrawLine(pen, centerPoint, stationPoints[i]);
                graphics.DrawString("#" + (i + 1).ToString(), font, brush, stationPoints[i]);
            }
        }

        /// <summary>
        /// Reads every line of a text file into a collection. A missing file throws from the
        /// FileStream constructor; callers catch that and show a message.
        /// </summary>
        private StringCollection ReadFile(string filePath)
        {
            FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            StreamReader reader = new StreamReader(stream);
            StringCollection values = new StringCollection();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                values.Add(line);
            }
            reader.Close();
            return values;
        }

        /// <summary>
        /// Shared handler for the station list and both radio buttons; a radio switch raises it
        /// once for each button. A selection fills the location boxes, the location label and
        /// selectedStationNumber from the sorted station line, and the month count runs from field
        /// 7's date to Common.hcdEndTime. Interpolation is offered only once a station is selected,
        /// and choosing it makes the location editable and ranks nearby stations.
        /// </summary>
        private void radioInterpolate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.lbWeatherStation.SelectedIndex != -1)
            {
                // Station line fields: 0 station number, 2 name, 3 location text, 4 latitude, 5
                // longitude, 6 elevation and 7 data start date. The split limit of 8 leaves any
                // further commas inside field 7.
                this.txtLatitude.Text = this.arrayStation[this.lbWeatherStation.SelectedIndex].ToString().Split(new char[] { ',' }, 8)[4].ToString();
                this.txtLongitude.Text = this.arrayStation[this.lbWeatherStation.SelectedIndex].ToString().Split(new char[] { ',' }, 8)[5].ToString();
                this.txtElevation.Text = this.arrayStation[this.lbWeatherStation.SelectedIndex].ToString().Split(new char[] { ',' }, 8)[6].ToString();
                this.labelStationLocation.Text = this.arrayStation[this.lbWeatherStation.SelectedIndex].ToString().Split(new char[] { ',' }, 8)[3].ToString();
                this.selectedStationNumber = this.arrayStation[this.lbWeatherStation.SelectedIndex].ToString().Split(new char[] { ',' }, 8)[0].ToString();
                string endDateString = this.arrayStation[this.lbWeatherStation.SelectedIndex].ToString().Split(new char[] { ',' }, 8)[7].ToString();
                int months = this.CalcMonths(endDateString, Common.hcdEndTime);
                this.lblMonths.Text = "Available Data Months:  " + months.ToString();
            }
            if (this.lbWeatherStation.SelectedIndex >= 0)
            {
                this.radioInterpolate.Enabled = true;
            }
            else
            {
                this.radioInterpolate.Enabled = false;
                this.onGenerate.Enabled = false;
            }
            if (this.radioSpecific.Checked)
            {
                this.m_Site1.Visible = false;
                this.m_Site2.Visible = false;
                this.m_Site3.Visible = false;
                this.m_Site4.Visible = false;
                this.m_Site5.Visible = false;
                this.m_Site6.Visible = false;
                this.pictureBox1.Visible = false;
                this.txtLatitude.ReadOnly = true;
                this.txtLongitude.ReadOnly = true;
                this.txtElevation.ReadOnly = true;
            }
            else if (this.radioInterpolate.Checked)
            {
                this.txtLatitude.ReadOnly = false;
                this.txtLongitude.ReadOnly = false;
                this.txtElevation.ReadOnly = false;
                this.txtLatitude.Enabled = true;
                this.txtLongitude.Enabled = true;
                this.txtElevation.Enabled = true;
                this.stationInterpolate();
                this.onGenerate.Enabled = true;
            }
        }

        /// <summary>
        /// Ranks stations by distance from the location in the text boxes and shows the six nearest
        /// as site check boxes and on the plot. It needs at least six lines in stationCollection,
        /// and each line must hold readable coordinates in fields 4 and 5.
        /// </summary>
        private void stationInterpolate()
        {
            double latitude = this.ConvertToDecimal(this.txtLatitude.Text.ToString());
            double longitude = this.ConvertToDecimal(this.txtLongitude.Text.ToString());
            double[] distances = new double[this.stationCollection.Count];
            for (int i = 0; i < this.stationCollection.Count; i++)
            {
                string latitudeText = this.stationCollection[i].ToString().Split(new char[] { ',' }, 8)[4].ToString();
                string longitudeText = this.stationCollection[i].ToString().Split(new char[] { ',' }, 8)[5].ToString();
                double dLatitudeX = this.ConvertToDecimal(latitudeText);
                double dLongitudeX = this.ConvertToDecimal(longitudeText);
                distances[i] = this.dCalcDistance(latitude, longitude, dLatitudeX, dLongitudeX);
            }
            double[] unsortedDistances = new double[this.stationCollection.Count];
            distances.CopyTo(unsortedDistances, 0);
            // Six passes of a selection sort: pass i swaps any smaller later distance into slot i.
            // Slots 0–5 end up holding the six smallest distances in ascending order, while the
            // rest of the array is left partly reordered.
            for (int i = 0; i < 6; i++)
            {
                for (int j = i + 1; j < this.stationCollection.Count; j++)
                {
                    if (distances[i] > distances[j])
                    {
                        double swapDistance = distances[i];
                        distances[i] = distances[j];
                        distances[j] = swapDistance;
                        this.indexRecord[i] = j;
                    }
                }
            }
            for (int i = 0; i < 6; i++)
            {
                this.sixDistance[i] = distances[i];
            }
            // indexRecord is rebuilt by matching each ranked distance, rounded to five decimals,
            // against the unsorted copy, and the first match is taken. When a distance equals the
            // previous rank's, the search keeps going and the last match is kept, so two tied
            // stations get different lines.
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < this.stationCollection.Count; j++)
                {
                    if (distances[i].ToString("0.00000").Equals(unsortedDistances[j].ToString("0.00000")))
                    {
                        this.indexRecord[i] = j;
                        if (i == 0 || !distances[i].ToString("0.00000").Equals(distances[i - 1].ToString("0.00000")))
                        {
                            break;
                        }
                    }
                }
            }
            // Each check box label shows the rank, distance in miles, name, location text,
            // coordinates, elevation, and the months of data from the start date to
            // Common.hcdEndTime.
            string[] siteLabels = new string[6];
            for (int i = 0; i < 6; i++)
            {
                string dataStart = this.stationCollection[this.indexRecord[i]].ToString().Split(new char[] { ',' }, 8)[7].ToString();
                string[] labelParts = new string[] { "#", (i + 1).ToString(), "   ", distances[i].ToString("0.0"), " miles, ", this.stationCollection[this.indexRecord[i]].ToString().Split(new char[] { ',' }, 8)[2].Replace("|", ","), ", ", this.stationCollection[this.indexRecord[i]].ToString().Split(new char[] { ',' }, 8)[3].ToString(), ", Lat. ", this.stationCollection[this.indexRecord[i]].ToString().Split(new char[] { ',' }, 8)[4].ToString(), ", Lon. ", this.stationCollection[this.indexRecord[i]].ToString().Split(new char[] { ',' }, 8)[5].ToString(), ", Ele. ", this.stationCollection[this.indexRecord[i]].ToString().Split(new char[] { ',' }, 8)[6].ToString(), ",  Months. ", this.CalcMonths(dataStart.Substring(0, 8), Common.hcdEndTime).ToString() };
                siteLabels[i] = string.Concat(labelParts);
                this.pointLatitude[i] = Convert.ToSingle(this.ConvertToDecimal(this.stationCollection[this.indexRecord[i]].ToString().Split(new char[] { ',' }, 8)[4].ToString()));
                this.pointLongitude[i] = Convert.ToSingle(this.ConvertToDecimal(this.stationCollection[this.indexRecord[i]].ToString().Split(new char[] { ',' }, 8)[5].ToString()));
            }
            this.m_Site1.Text = siteLabels[0];
            this.m_Site2.Text = siteLabels[1];
            this.m_Site3.Text = siteLabels[2];
            this.m_Site4.Text = siteLabels[3];
            this.m_Site5.Text = siteLabels[4];
            this.m_Site6.Text = siteLabels[5];
            this.m_Site1.Visible = true;
            this.m_Site2.Visible = true;
            this.m_Site3.Visible = true;
            this.m_Site4.Visible = true;
            this.m_Site5.Visible = true;
            this.m_Site6.Visible = true;
            // The target point is set before Refresh, so the repaint uses the new ranking.
            this.centerLatitude = Convert.ToSingle(this.ConvertToDecimal(this.txtLatitude.Text.ToString()));
            this.centerLongitude = Convert.ToSingle(this.ConvertToDecimal(this.txtLongitude.Text.ToString()));
            this.pictureBox1.Refresh();
            this.pictureBox1.Visible = true;
        }

        /// <summary>
        /// Checks that the latitude parses and lies strictly between 0 and 66, then re-ranks the
        /// stations. Unreadable or out-of-range text only shows a message and keeps the old
        /// ranking.
        /// </summary>
        private void txtLatitude_Leave(object sender, EventArgs e)
        {
            double latitude;
            try
            {
                latitude = this.ConvertToDecimal(this.txtLatitude.Text.ToString());
            }
            catch (Exception)
            {
                MessageBox.Show("Latitude is a number greater than 0 and  less than \n66(artic circle) in the northern hemisphere.");
                return;
            }
            if ((latitude <= 0.0) || (latitude >= 66.0))
            {
                MessageBox.Show("Latitude is a number greater than 0 and less than \n66(artic circle) in the northern hemisphere.");
            }
            else
            {
                this.stationInterpolate();
            }
        }

        /// <summary>
        /// Same check for longitude, which must lie strictly between -180 and 0.
        /// </summary>
        private void txtLongitude_Leave(object sender, EventArgs e)
        {
            double longitude;
            try
            {
                longitude = this.ConvertToDecimal(this.txtLongitude.Text.ToString());
            }
            catch (Exception)
            {
                MessageBox.Show("Longitude is a number greater than -180 and  less than 0 \n in the western hemisphere.");
                return;
            }
            if ((longitude <= -180.0) || (longitude >= 0.0))
            {
                MessageBox.Show("Longitude is a number greater than -180 and  less than 0 \n in the western hemisphere.");
            }
            else
            {
                this.stationInterpolate();
            }
        }

        /// <summary>
        /// Orders station lines by characters 10–12, compared without regard to case. A line
        /// shorter than 13 characters makes Substring throw during Array.Sort.
        /// </summary>
        public class myCompareClass : IComparer
        {
            int IComparer.Compare(object x, object y)
            {
                return new CaseInsensitiveComparer().Compare(x.ToString().Substring(10, 3), y.ToString().Substring(10, 3));
            }
        }
    }
}
