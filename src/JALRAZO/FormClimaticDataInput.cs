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
        private string icmFileName;
        private CellVisualProperties m_VisualProperties;
        private CellVisualProperties m_VisualProperties_ro;
        private ICellModel m_CellEditor_DepthOfWaterTable;
        private ICellModel m_CellEditor_Month;
        private ICellModel m_CellEditor_AverageTemp;
        private ICellModel m_CellEditor_SDTemp;
        private ICellModel m_CellEditor_DailyTempDrop;
        private ICellModel m_CellEditor_MoistureEffect;
        private string[] arrayStation;
        private float centerLatitude;
        private float centerLongitude;
        private double dWaterTable;
        private double dSpring;
        private double dSummer;
        private double dFall;
        private double dWinter;
        private Container components = null;
        private StringCollection stationCollection = new StringCollection();
        private int[] indexRecord = new int[6];
        private double[] sixDistance = new double[6];
        private string selectedStationNumber = "";
        private double[,] dSunRise = new double[12, 0x1f];
        private double[,] dSunSet = new double[12, 0x1f];
        private double[,] dRadiation = new double[12, 0x1f];
        private float[] pointLatitude = new float[6];
        private float[] pointLongitude = new float[6];

        public FormClimaticDataInput()
        {
            this.InitializeComponent();
        }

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
        /// Both arguments start with yyyyMMdd. The day difference is turned into a date through OLE
        /// Automation dates. Months are then counted from that date's year, offset by 1900, and its
        /// month. One is taken off unless more than 15 days remain. The result is an approximate
        /// whole-month count, and an end date before the start throws.
        /// </summary>
        private int CalcMonths(string startDateString, string endDateString)
        {
            int num = Convert.ToInt32((string)startDateString.Substring(0, 4));
            int num2 = Convert.ToInt32((string)startDateString.Substring(4, 2));
            int num3 = Convert.ToInt32((string)startDateString.Substring(6, 2));
            DateTime time = new DateTime(num, num2, num3);
            int num4 = Convert.ToInt32((string)endDateString.Substring(0, 4));
            int num5 = Convert.ToInt32((string)endDateString.Substring(4, 2));
            int num6 = Convert.ToInt32((string)endDateString.Substring(6, 2));
            return ((((DateTime.FromOADate(new DateTime(num4, num5, num6).ToOADate() - time.ToOADate()).Year - 0x76c) * 12) + DateTime.FromOADate(new DateTime(num4, num5, num6).ToOADate() - time.ToOADate()).Month) - (((DateTime.FromOADate(new DateTime(num4, num5, num6).ToOADate() - time.ToOADate()).Day - 1) > 15) ? 0 : 1));
        }

        /// <summary>
        /// Loads the station list and normalizes each line after the header. A comma at index 4
        /// gets a leading 0, so the first field always has 5 characters before the comma. A line
        /// with no comma in positions 6–9 loses the character at 9. ListStations and the field
        /// splits rely on this fixed layout.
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
            // Index 0 is skipped, so the first line of station_TX.dat is never rewritten.
            int index = 1;
            while (index < this.stationCollection.Count)
            {
                if (this.stationCollection[index].IndexOf(",") == 4)
                {
                    this.stationCollection[index] = this.stationCollection[index].Insert(0, "0");
                }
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
        /// Loads an existing .icm file. Line one holds "start-end" dates at 0–7 and 9–16. Line two
        /// holds longitude, latitude, elevation and either the annual depth or -1 followed by four
        /// seasonal depths.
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
                string input = reader.ReadLine().ToString();
                int num2 = this.CalcMonths(input.Substring(0, 8), input.Substring(9, 8));
                input = reader.ReadLine().ToString();
                this.txtLatitude.Text = input.Split(new char[] { ',' })[1].ToString();
                this.txtLongitude.Text = input.Split(new char[] { ',' })[0].ToString();
                this.txtElevation.Text = input.Split(new char[] { ',' })[2].ToString();
                if (input.Split(new char[] { ',' })[3].ToString() == "-1")
                {
                    // The box is set to the opposite state first and then to the wanted one, so
                    // CheckedChanged always fires and rebuilds the grid with the right row count
                    // before the cells are filled.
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
                    this.checkBoxSeasonal.Checked = true;
                    this.checkBoxSeasonal.Checked = false;
                    this.grid1[1, 1].Value = input.Split(new char[] { ',' })[3].ToString();
                    // Loaded values are shown read-only. The OK path copies this file as it is, so
                    // edits in the grid would not reach it.
                    this.grid1[1, 1].VisualProperties = this.m_VisualProperties_ro;
                }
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
                this.labelCurrentClimateFile.Text = this.icmFileName + "  Available Data: " + num2.ToString() + " Months";
            }
        }

        /// <summary>
        /// Copies the chosen file into the project as climate.tmp, which is the same place
        /// onGenerate_Click writes. The OK handler is then run so the shared Common fields are
        /// updated.
        /// </summary>
        private void btnAcceptStation_Click(object sender, EventArgs e)
        {
            string path = Common.projectFolderName + @"\_" + Common.projectName + @"\climate.tmp";
            Common.ClimateInput_currentFileName = this.icmFileName;
            File.Copy(this.icmFileName, path, true);
            this.InvokeOnClick(this.buttonOK, new EventArgs());
        }

        /// <summary>
        /// Copies the dialog state into Common and marks the project as changed and not yet
        /// consistent. Cells are stored with ToString() on the cell, not on its Value.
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
            Common.ifNeedSave = true;
            Common.ifConsistent = false;
        }

        /// <summary>
        /// Swaps the grid between four seasonal rows and one annual row. The rows being removed are
        /// saved into Common first, so switching back shows what was typed. The cell models and
        /// visual properties are rebuilt each time, so any read-only styling set earlier is lost.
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
                this.grid1.Rows = 5;
                string[] strArray = { "Spring  (April)", "Summer  (July)", "Fall  (October)", "Winter  (January)" };
                for (int i = 1; i < this.grid1.Rows; i++)
                {
                    this.grid1[i, 0] = new Cell(strArray[i - 1]);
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
        /// Parses "degrees.minutes" into decimal degrees. A single digit after the point is taken
        /// as tens of minutes. For example, "38.2" gives 38 + 20/60 = 38.3333, "-96.11" gives -(96
        /// + 11/60) = -96.1833, and "38" is returned as 38. The sign is taken from a leading '-' so
        /// that it applies to the minutes too.
        /// </summary>
        private double ConvertToDecimal(string DegreeAndMinute)
        {
            int index = DegreeAndMinute.ToString().IndexOf(".");
            int num2 = DegreeAndMinute.ToString().Length;
            if (index != -1)
            {
                double num3 = Convert.ToDouble(DegreeAndMinute.ToString().Substring(0, index));
                double num4 = ((num2 - index) - 1) > 0 ? Convert.ToDouble(DegreeAndMinute.ToString().Substring(index + 1, (num2 - 1) - index)) : 0.0;
                if ((num2 - index) == 2)
                {
                    num4 *= 10.0;
                }
                if (DegreeAndMinute.ToString().Substring(0, 1).Equals("-"))
                {
                    return ((-Math.Abs(num3) - (num4 / 60.0)));
                }
                return (Math.Abs(num3) + (num4 / 60.0));
            }
            return Convert.ToDouble(DegreeAndMinute.ToString());
        }

        /// <summary>
        /// Returns -1, 0 or 1 by month first, then day. The year is ignored.
        /// </summary>
        private int dateCompare(int month1, int day1, int month2, int day2)
        {
            int num = 0;
            if (month1 > month2)
            {
                num = 1;
            }
            if (month1 < month2)
            {
                num = -1;
            }
            if (month1 == month2)
            {
                if (day1 < day2)
                {
                    num = -1;
                }
                if (day1 > day2)
                {
                    num = 1;
                }
                if (day1 == day2)
                {
                    num = 0;
                }
            }
            return num;
        }

        /// <summary>
        /// Difference in days between two month/day pairs. Year 2000 is used because it is a leap
        /// year, so Feb 29 is accepted. The signed result is positive when the first date is later.
        /// </summary>
        private int dateMinus(int month1, int day1, int month2, int day2)
        {
            DateTime time = new DateTime(0x7d0, month1, day1);
            DateTime time2 = new DateTime(0x7d0, month2, day2);
            if (this.dateCompare(month1, day1, month2, day2) > 0)
            {
                return Convert.ToInt32((double)(time.ToOADate() - time2.ToOADate()));
            }
            return -Convert.ToInt32((double)(time2.ToOADate() - time.ToOADate()));
        }

        /// <summary>
        /// Great-circle distance in miles by the spherical law of cosines. 0.01745… converts
        /// degrees to radians. The cosine is clamped at 1 because rounding can push it just above
        /// 1, and Acos would then return NaN for two identical points.
        /// </summary>
        private double dCalcDistance(double dLatitudeX, double dLongitudeX, double dLatitudeY, double dLongitudeY)
        {
            double num = 0.017453292519943295;
            double num2 = dLatitudeX * num;
            double num3 = dLongitudeX * num;
            double num4 = dLatitudeY * num;
            double num5 = dLongitudeY * num;
            double d = (Math.Sin(num2) * Math.Sin(num4)) + ((Math.Cos(num2) * Math.Cos(num4)) * Math.Cos(num3 - num5));
            if (d > 1.0)
            {
                d = 1.0;
            }
            return (3957.0 * Math.Acos(d));
        }

        /// <summary>
        /// Restores the last state from Common and shows it read-only. Setting Checked before
        /// styling cell [1,1] matters, because a change of Checked rebuilds the grid and would
        /// replace the read-only cell.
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
            this.grid1[1, 1].VisualProperties = this.m_VisualProperties_ro;
            // Assigning the same value again does not raise CheckedChanged, so the grid keeps the
            // rows built by the branch above.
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
            this.lbWeatherStation.Items.Clear();
        }

        /// <summary>
        /// Returns the depth of the water table for a month and day. When not seasonal, it is the
        /// single annual value. When seasonal, it is interpolated linearly between anchors at Mar
        /// 31 (spring), Jun 30 (summer), Sep 30 (fall) and Dec 30 (winter), and wraps from winter
        /// back to spring. The later if-blocks override the earlier ones, so their order matters.
        /// </summary>
        private double GetWaterTable(int iMonth, int iDay)
        {
            double num = 0.0;
            if (this.checkBoxSeasonal.Checked)
            {
                if (this.dateCompare(iMonth, iDay, 3, 0x1f) > 0)
                {
                    num = this.dSpring + ((((this.dSummer - this.dSpring) / ((double)this.dateMinus(6, 30, 3, 0x1f))) * this.dateMinus(iMonth, iDay, 3, 0x1f)));
                }
                if (this.dateCompare(iMonth, iDay, 6, 30) > 0)
                {
                    num = this.dSummer + ((((this.dFall - this.dSummer) / ((double)this.dateMinus(9, 30, 6, 30))) * this.dateMinus(iMonth, iDay, 6, 30)));
                }
                if (this.dateCompare(iMonth, iDay, 9, 30) > 0)
                {
                    // This segment spans the 91 days from Sep 30 to Dec 30. Dec 31 is 92 days in,
                    // so it lands slightly beyond the winter value.
                    num = this.dFall + ((((this.dWinter - this.dFall) / ((double)this.dateMinus(12, 30, 9, 30))) * this.dateMinus(iMonth, iDay, 9, 30)));
                }
                if (this.dateCompare(iMonth, iDay, 3, 0x1f) <= 0)
                {
                    // The wrap segment uses 366 − 275 = 91 days, where 275 is Mar 31 to Dec 31.
                    // The fraction is the number of days still left before Mar 31. For example,
                    // Jan 1 gives 90/91 of the way from spring toward winter, and Mar 31 gives
                    // spring.
                    num = this.dSpring + ((((this.dWinter - this.dSpring) / ((double)(0x16e - this.dateMinus(12, 0x1f, 3, 0x1f)))) * this.dateMinus(3, 0x1f, iMonth, iDay)));
                }
            }
            else
            {
                return this.dWaterTable;
            }
            return num;
        }

        /// <summary>
        /// Reads one rad.dat line per month and day. Columns 7–14 are used as an angle in degrees
        /// and columns 17–22 as a factor. From the site latitude it derives the sunrise and sunset
        /// hours (12 ∓ hour angle / 15°) and a daily radiation value into the three 12×31 tables.
        /// </summary>
        private void GetRadiation()
        {
            string path = Common.executivePath + @"\Default\rad.dat";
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
            double[,] numArray = new double[12, 0x1f];
            double[,] numArray2 = new double[12, 0x1f];
            for (int i = 0; i < stationCollection.Count; i++)
            {
                int index = Convert.ToInt32(arrayStation[i].Substring(0, 2));
                int num3 = Convert.ToInt32(arrayStation[i].Substring(4, 2));
                numArray[index - 1, num3 - 1] = Convert.ToDouble(arrayStation[i].Substring(7, 8));
                numArray2[index - 1, num3 - 1] = Convert.ToDouble(arrayStation[i].Substring(0x11, 6));
                double num5 = 0.017453292519943295;
                // The latitude is parsed again for every rad.dat line. It must be valid
                // degrees.minutes, or the whole calculation throws out of onGenerate_Click.
                double num6 = this.ConvertToDecimal(this.txtLatitude.Text.ToString());
                double num7 = num6 * num5;
                double num8 = 15.0 * num5;
                double num9 = numArray[index - 1, num3 - 1] * num5;
                // Math.Sin is already odd and Math.Cos already even, so the negative-angle
                // branches give the same results as the plain calls.
                double num10 = Math.Sin(num9);
                if (num9 < 0.0)
                {
                    num10 = -Math.Sin(Math.Abs(num9));
                }
                double num11 = Math.Cos(num9);
                if (num9 < 0.0)
                {
                    num11 = Math.Cos(Math.Abs(num9));
                }
                // cos of the hour angle is -tan(latitude)·tan(angle). Acos of the absolute value
                // is mirrored about 90° when it is negative, which keeps the result in 0–180°. A
                // value beyond ±1 would give NaN.
                double num12 = -(Math.Sin(num7) * num10) / (Math.Cos(num7) * num11);
                double num13 = Math.Acos(Math.Abs(num12));
                double num14 = (num12 < 0.0) ? ((180.0 * num5) - num13) : num13;
                double num15 = num14 / num8;
                this.dSunRise[index - 1, num3 - 1] = 12.0 - num15;
                this.dSunSet[index - 1, num3 - 1] = 12.0 + num15;
                double num16 = Math.Sin(num14) / Math.Cos(num14);
                this.dRadiation[index - 1, num3 - 1] = 3397.257753262361 * numArray2[index - 1, num3 - 1] * Math.Sin(num7) * num10 * (num14 - num16);
            }
        }

        private void groupGenerate_Enter(object sender, EventArgs e)
        {
        }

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
            this.checkBox1.Location = new Point(0x20, 0x18);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(0x38, 0x18);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "checkBox1";
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonOK.Location = new Point(0x120, 560);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(0x68, 0x20);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonCancel.Location = new Point(0x1b0, 560);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(0x68, 0x20);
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
            this.groupGenerate.Location = new Point(8, 0x60);
            this.groupGenerate.Name = "groupGenerate";
            this.groupGenerate.Size = new Size(0x358, 0x1c0);
            this.groupGenerate.TabIndex = 14;
            this.groupGenerate.TabStop = false;
            this.groupGenerate.Enter += new EventHandler(this.groupGenerate_Enter);
            this.progressGenerate.Cursor = Cursors.WaitCursor;
            this.progressGenerate.Location = new Point(0xf8, 0x19d);
            this.progressGenerate.Name = "progressGenerate";
            this.progressGenerate.Size = new Size(600, 0x17);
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
            this.groupStations.Location = new Point(0xf8, 0xc0);
            this.groupStations.Name = "groupStations";
            this.groupStations.Size = new Size(600, 0xd0);
            this.groupStations.TabIndex = 12;
            this.groupStations.TabStop = false;
            this.pictureBox1.Location = new Point(0x180, 0x20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0xd0, 0xa0);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new PaintEventHandler(this.pictureBox1_Paint);
            this.m_Site6.Font = new Font("Tahoma", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_Site6.Location = new Point(8, 0xb0);
            this.m_Site6.Name = "m_Site6";
            this.m_Site6.Size = new Size(360, 0x18);
            this.m_Site6.TabIndex = 11;
            this.m_Site6.Text = "m_Site6";
            this.m_Site6.Visible = false;
            this.m_Site5.Font = new Font("Tahoma", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_Site5.Location = new Point(8, 0x90);
            this.m_Site5.Name = "m_Site5";
            this.m_Site5.Size = new Size(360, 0x18);
            this.m_Site5.TabIndex = 10;
            this.m_Site5.Text = "m_Site5";
            this.m_Site5.Visible = false;
            this.m_Site4.Font = new Font("Tahoma", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_Site4.Location = new Point(8, 0x70);
            this.m_Site4.Name = "m_Site4";
            this.m_Site4.Size = new Size(360, 0x18);
            this.m_Site4.TabIndex = 9;
            this.m_Site4.Text = "m_Site4";
            this.m_Site4.Visible = false;
            this.m_Site3.Font = new Font("Times New Roman", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_Site3.Location = new Point(8, 80);
            this.m_Site3.Name = "m_Site3";
            this.m_Site3.Size = new Size(360, 0x18);
            this.m_Site3.TabIndex = 8;
            this.m_Site3.Text = "m_Site3";
            this.m_Site3.Visible = false;
            this.m_Site2.Font = new Font("Tahoma", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_Site2.Location = new Point(8, 0x30);
            this.m_Site2.Name = "m_Site2";
            this.m_Site2.Size = new Size(360, 0x18);
            this.m_Site2.TabIndex = 7;
            this.m_Site2.Text = "m_Site2";
            this.m_Site2.Visible = false;
            this.m_Site1.Font = new Font("Tahoma", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.m_Site1.Location = new Point(8, 0x10);
            this.m_Site1.Name = "m_Site1";
            this.m_Site1.Size = new Size(360, 0x18);
            this.m_Site1.TabIndex = 6;
            this.m_Site1.Text = "m_Site1";
            this.m_Site1.Visible = false;
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.grid1);
            this.panel1.Location = new Point(0x290, 0x58);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0xc0, 0x68);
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
            this.grid1.Size = new Size(0xbc, 100);
            this.grid1.TabIndex = 0;
            this.grid1.ToolTipActive = true;
            this.grid1.Visible = false;
            this.groupWeatherStation.Controls.Add(this.labelStationLocation);
            this.groupWeatherStation.Controls.Add(this.lbWeatherStation);
            this.groupWeatherStation.Controls.Add(this.label5);
            this.groupWeatherStation.Controls.Add(this.lblMonths);
            this.groupWeatherStation.Location = new Point(8, 0x40);
            this.groupWeatherStation.Name = "groupWeatherStation";
            this.groupWeatherStation.Size = new Size(0xe0, 0x178);
            this.groupWeatherStation.TabIndex = 9;
            this.groupWeatherStation.TabStop = false;
            this.groupWeatherStation.Text = "Select Weather Station";
            this.labelStationLocation.Location = new Point(8, 0x138);
            this.labelStationLocation.Name = "labelStationLocation";
            this.labelStationLocation.Size = new Size(0xd0, 0x18);
            this.labelStationLocation.TabIndex = 1;
            this.lbWeatherStation.ItemHeight = 14;
            this.lbWeatherStation.Items.AddRange(new object[] { "AUSTIN, TX", "COLLEGE STATION,TX", "HOUSTON, TX", "SAN ANTONIO, TX" });
            this.lbWeatherStation.Location = new Point(8, 0x20);
            this.lbWeatherStation.Name = "lbWeatherStation";
            this.lbWeatherStation.Size = new Size(200, 0xf2);
            this.lbWeatherStation.TabIndex = 0;
            this.lbWeatherStation.SelectedIndexChanged += new EventHandler(this.radioInterpolate_CheckedChanged);
            this.label5.Location = new Point(8, 0x120);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0xb0, 0x18);
            this.label5.TabIndex = 1;
            this.label5.Text = "Station Location:";
            this.lblMonths.Location = new Point(8, 0x150);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Size = new Size(0xa8, 0x18);
            this.lblMonths.TabIndex = 1;
            this.lblMonths.Text = "Available Data Months:";
            this.checkBoxSeasonal.Enabled = false;
            this.checkBoxSeasonal.Location = new Point(0x2b8, 0x38);
            this.checkBoxSeasonal.Name = "checkBoxSeasonal";
            this.checkBoxSeasonal.TabIndex = 8;
            this.checkBoxSeasonal.Text = "Seasonal";
            this.checkBoxSeasonal.Visible = false;
            this.checkBoxSeasonal.CheckedChanged += new EventHandler(this.checkBoxSeasonal_CheckedChanged);
            this.label4.Location = new Point(0x150, 0x98);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x70, 0x17);
            this.label4.TabIndex = 7;
            this.label4.Text = "Elevation (ft)";
            this.txtElevation.Location = new Point(0xf8, 0x98);
            this.txtElevation.Name = "txtElevation";
            this.txtElevation.ReadOnly = true;
            this.txtElevation.Size = new Size(0x48, 0x16);
            this.txtElevation.TabIndex = 6;
            this.txtElevation.Text = "1205";
            this.label3.Location = new Point(0x150, 120);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0xa8, 0x17);
            this.label3.TabIndex = 5;
            this.label3.Text = "Longitude (degrees.minutes)";
            this.txtLongitude.Location = new Point(0xf8, 120);
            this.txtLongitude.Name = "txtLongitude";
            this.txtLongitude.ReadOnly = true;
            this.txtLongitude.Size = new Size(0x48, 0x16);
            this.txtLongitude.TabIndex = 4;
            this.txtLongitude.Text = "-96.11";
            this.txtLongitude.Leave += new EventHandler(this.txtLongitude_Leave);
            this.label2.Location = new Point(0x150, 0x58);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0xa8, 0x17);
            this.label2.TabIndex = 3;
            this.label2.Text = "Latitude (degrees.minutes)";
            this.txtLatitude.Location = new Point(0xf8, 0x58);
            this.txtLatitude.Name = "txtLatitude";
            this.txtLatitude.ReadOnly = true;
            this.txtLatitude.Size = new Size(0x48, 0x16);
            this.txtLatitude.TabIndex = 2;
            this.txtLatitude.Text = "38.2";
            this.txtLatitude.Leave += new EventHandler(this.txtLatitude_Leave);
            this.groupRadioButton.Controls.Add(this.radioInterpolate);
            this.groupRadioButton.Controls.Add(this.radioSpecific);
            this.groupRadioButton.Location = new Point(8, 8);
            this.groupRadioButton.Name = "groupRadioButton";
            this.groupRadioButton.Size = new Size(0x2a0, 0x30);
            this.groupRadioButton.TabIndex = 1;
            this.groupRadioButton.TabStop = false;
            this.radioInterpolate.Enabled = false;
            this.radioInterpolate.Location = new Point(0x130, 0x10);
            this.radioInterpolate.Name = "radioInterpolate";
            this.radioInterpolate.Size = new Size(280, 0x18);
            this.radioInterpolate.TabIndex = 2;
            this.radioInterpolate.Text = "Interpolate climatic data for a given location";
            this.radioInterpolate.CheckedChanged += new EventHandler(this.radioInterpolate_CheckedChanged);
            this.radioSpecific.Checked = true;
            this.radioSpecific.Location = new Point(0x10, 0x10);
            this.radioSpecific.Name = "radioSpecific";
            this.radioSpecific.Size = new Size(280, 0x18);
            this.radioSpecific.TabIndex = 1;
            this.radioSpecific.TabStop = true;
            this.radioSpecific.Text = "Climatic data for a specific weather station";
            this.radioSpecific.CheckedChanged += new EventHandler(this.radioInterpolate_CheckedChanged);
            this.onGenerate.Location = new Point(0xe8, 560);
            this.onGenerate.Name = "onGenerate";
            this.onGenerate.Size = new Size(0xc0, 0x20);
            this.onGenerate.TabIndex = 11;
            this.onGenerate.Text = "Generate";
            this.onGenerate.Click += new EventHandler(this.onGenerate_Click);
            this.btnAcceptStation.Location = new Point(0x108, 560);
            this.btnAcceptStation.Name = "btnAcceptStation";
            this.btnAcceptStation.Size = new Size(0x98, 0x20);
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
            this.groupBox2.Size = new Size(0x358, 0x58);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.labelCurrentClimateFile.Location = new Point(0xc0, 0x10);
            this.labelCurrentClimateFile.Name = "labelCurrentClimateFile";
            this.labelCurrentClimateFile.Size = new Size(0x230, 14);
            this.labelCurrentClimateFile.TabIndex = 3;
            this.buttonGenerateNewFile.Font = new Font("Georgia", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.buttonGenerateNewFile.Location = new Point(440, 40);
            this.buttonGenerateNewFile.Name = "buttonGenerateNewFile";
            this.buttonGenerateNewFile.Size = new Size(240, 0x20);
            this.buttonGenerateNewFile.TabIndex = 2;
            this.buttonGenerateNewFile.Text = "Create New Climatic Data File";
            this.buttonGenerateNewFile.Click += new EventHandler(this.buttonGenerateNewFile_Click);
            this.buttonLoadExistingFile.Font = new Font("Georgia", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.buttonLoadExistingFile.Location = new Point(0x98, 40);
            this.buttonLoadExistingFile.Name = "buttonLoadExistingFile";
            this.buttonLoadExistingFile.Size = new Size(240, 0x20);
            this.buttonLoadExistingFile.TabIndex = 1;
            this.buttonLoadExistingFile.Text = "Load Existing Climatic Data File";
            this.buttonLoadExistingFile.Click += new EventHandler(this.buttonLoadExistingFile_Click);
            this.lblicmFileName.Location = new Point(0x18, 0x10);
            this.lblicmFileName.Name = "lblicmFileName";
            this.lblicmFileName.Size = new Size(0xb8, 14);
            this.lblicmFileName.TabIndex = 0;
            this.lblicmFileName.Text = "Current Climatic Data File:";
            this.saveFileDialog1.DefaultExt = "icm";
            this.saveFileDialog1.Filter = "Climatic Data (*.icm)|*.icm";
            this.saveFileDialog1.InitialDirectory = @"\projects";
            this.saveFileDialog1.Title = "Save generated climatic data file.";
            base.AutoScaleBaseSize = new Size(6, 15);
            this.ClientSize = new Size(0x36a, 600);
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
        /// Keeps only lines containing "| TX", sorts them with myCompareClass, and lists field 2
        /// with '|' shown as ','. arrayStation stays in the same order as the list box, so
        /// SelectedIndex can index into it directly.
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
        /// Adds one hour to a yyyyMMddHH stamp and returns it zero-padded in the same form.
        /// DateTime handles day, month and year rollover, including leap days.
        /// </summary>
        private string NextTime(string dateString)
        {
            int year = Convert.ToInt32(dateString.Substring(0, 4));
            int num2 = Convert.ToInt32(dateString.Substring(4, 2));
            int num3 = Convert.ToInt32(dateString.Substring(6, 2));
            int num4 = Convert.ToInt32(dateString.Substring(8, 2));
            DateTime time = new DateTime(year, num2, num3, num4, 0, 0);
            time = time.AddHours(1.0);
            string str = time.Year.ToString();
            string str2 = time.Month.ToString();
            string str3 = time.Day.ToString();
            string str4 = time.Hour.ToString();
            if (time.Month <= 9)
            {
                str2 = "0" + str2;
            }
            if (time.Day <= 9)
            {
                str3 = "0" + str3;
            }
            if (time.Hour <= 9)
            {
                str4 = "0" + str4;
            }
            return ((str + str2 + str3 + str4));
        }

        private void onGenerate_Click(object sender, EventArgs e)
        {
            double num2;
            // All depths are reset so that a grid cell left empty fails the positive-depth check
            // instead of reusing the value from an earlier run.
            this.dWinter = this.dFall = this.dSummer = this.dSpring = this.dWaterTable = 0.0;
            if (this.checkBoxSeasonal.Checked)
            {
                if ((((this.grid1[1, 1].Value.ToString().Trim() != "") && (this.grid1[2, 1].Value.ToString().Trim() != "")) && (this.grid1[3, 1].Value.ToString().Trim() != "")) && (this.grid1[4, 1].Value.ToString().Trim() != ""))
                {
                    this.dSpring = Convert.ToDouble(this.grid1[1, 1].DisplayText.ToString());
                    this.dSummer = Convert.ToDouble(this.grid1[2, 1].DisplayText.ToString());
                    this.dFall = Convert.ToDouble(this.grid1[3, 1].DisplayText.ToString());
                    this.dWinter = Convert.ToDouble(this.grid1[4, 1].DisplayText.ToString());
                    // In seasonal mode, dWaterTable takes the spring value only so that it is
                    // non-zero. GetWaterTable ignores it while the box is checked.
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
            if (this.txtElevation.Text.ToString() != "")
            {
                try
                {
                    num2 = Convert.ToDouble(this.txtElevation.Text.ToString());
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
            long num3 = 0L;
            long num4 = 0L;
            string sourcePath;
            if (this.radioInterpolate.Checked)
            {
                int num5;
                int num6 = 12;
                int num7 = 0x2710;
                int num8 = 1;
                int num9 = 1;
                FileStream[] streams = new FileStream[6];
                StreamReader[] rd = new StreamReader[6];
                // SetChildIndex puts m_Site1..m_Site6 at Controls positions 0–5. Controls[num5]
                // below then matches indexRecord[num5] and sixDistance[num5]. Without this, the
                // designer's add order (m_Site6 first) would reverse the mapping.
                this.groupStations.Controls.SetChildIndex(this.m_Site1, 0);
                this.groupStations.Controls.SetChildIndex(this.m_Site2, 1);
                this.groupStations.Controls.SetChildIndex(this.m_Site3, 2);
                this.groupStations.Controls.SetChildIndex(this.m_Site4, 3);
                this.groupStations.Controls.SetChildIndex(this.m_Site5, 4);
                this.groupStations.Controls.SetChildIndex(this.m_Site6, 5);
                int[] numArray2 = new int[6];
                for (num5 = 0; num5 < 6; num5++)
                {
                    if (((CheckBox)this.groupStations.Controls[num5]).Checked)
                    {
                        string str = this.stationCollection[this.indexRecord[num5]].ToString().Split(new char[] { ',' })[0].ToString();
                        string path = Common.executivePath + @"\hcd\" + str + ".hcd";
                        try
                        {
                            streams[num5] = new FileStream(path, FileMode.Open, FileAccess.Read);
                        }
                        catch (Exception)
                        {
                            string[] textArray1 = new string[] { "station#", (num5 + 1).ToString(), ":  ", path, " file is missing" };
                            MessageBox.Show(string.Concat(textArray1));
                            return;
                        }
                        rd[num5] = new StreamReader(streams[num5]);
                        string str3 = rd[num5].ReadLine().ToString();
                        // Across the ticked stations, num7/num6 keep the earliest start year and
                        // month, and num8/num9 keep the latest end year and month. The merged file
                        // spans from the earliest start to the latest end, starting at hour 01 of
                        // each month.
                        if (Convert.ToInt32(str3.Substring(0, 4)) < num7)
                        {
                            num7 = Convert.ToInt32(str3.Substring(0, 4));
                            num6 = Convert.ToInt32(str3.Substring(4, 2));
                        }
                        else if (Convert.ToInt32(str3.Substring(0, 4)) == num7)
                        {
                            if (Convert.ToInt32(str3.Substring(4, 2)) < num6)
                            {
                                num6 = Convert.ToInt32(str3.Substring(4, 2));
                            }
                        }
                        // The file is read twice: once from the start for the first timestamp, and
                        // once from 48 bytes before the end. The first ReadLine after the seek
                        // discards the partial line there, and the second returns the last record.
                        // This assumes the last line is shorter than 48 bytes.
                        streams[num5].Position = 0L;
                        rd[num5] = new StreamReader(streams[num5]);
                        rd[num5].DiscardBufferedData();
                        rd[num5].BaseStream.Seek(-48L, SeekOrigin.End);
                        str3 = rd[num5].ReadLine().ToString();
                        str3 = rd[num5].ReadLine().ToString();
                        if (Convert.ToInt32(str3.Substring(0, 4)) > num8)
                        {
                            num8 = Convert.ToInt32(str3.Substring(0, 4));
                            num9 = Convert.ToInt32(str3.Substring(4, 2));
                        }
                        else if (Convert.ToInt32(str3.Substring(0, 4)) == num8)
                        {
                            if (Convert.ToInt32(str3.Substring(4, 2)) > num9)
                            {
                                num9 = Convert.ToInt32(str3.Substring(4, 2));
                            }
                        }
                        // The stream is rewound, and a new reader is made so the merge loop below
                        // starts at the first record.
                        streams[num5].Position = 0L;
                        rd[num5] = new StreamReader(streams[num5]);
                        numArray2[num5] = 1;
                    }
                }
                // num7 keeps its 10000 start value only when no site box was ticked, because any
                // opened file lowers it.
                if (num7 == 0x2710)
                {
                    MessageBox.Show("No Station Selected!");
                    return;
                }
                string str4 = ((num6 <= 9) ? (num7.ToString() + "0" + num6.ToString()) : (num7.ToString() + num6.ToString())) + "0100";
                string str5 = ((num9 <= 9) ? (num8.ToString() + "0" + num9.ToString()) : (num8.ToString() + num9.ToString())) + "0100";
                string[] strArray2 = new string[6];
                double num12 = 0.0;
                double num13 = 0.0;
                double num14 = 0.0;
                double num15 = 0.0;
                double num16 = 0.0;
                double num17 = 0.0;
                for (num5 = 0; num5 < 6; num5++)
                {
                    strArray2[num5] = "";
                }
                FileStream stream2;
                try
                {
                    stream2 = new FileStream(Common.executivePath + @"\hcd.tmp", FileMode.Create, FileAccess.Write);
                }
                catch (Exception)
                {
                    MessageBox.Show("Failed in opening or creating file: hcd.tmp");
                    return;
                }
                StreamWriter writer = new StreamWriter(stream2);
                int num18 = 0;
                int num19 = 0;
                this.progressGenerate.Visible = true;
                num4 = 0L;
                try
                {
                    // Merge loop. Each pass builds one hourly record for the timestamp in str4. It
                    // averages every open station that has a line for that exact hour. The loop
                    // ends when str4 reaches str5, so the final hour itself is not written.
                    while (str4 != str5)
                    {
                        // num19 counts hours within a day. The bar value is days × 100 / 365 / 12,
                        // so a 12-year span fills it. With integer division, the value is 0 for
                        // roughly the first 44 days.
                        if (num19 == 0x18)
                        {
                            num18++;
                            num19 = 0;
                            this.progressGenerate.Value = (num18 * 100) / 0x16d / 12;
                        }
                        num19++;
                        num4 += 1L;
                        for (num5 = 0; num5 < 6; num5++)
                        {
                            string s;
                            if (numArray2[num5] != 0)
                            {
                                // strArray2 holds a line that was read but belongs to a later
                                // hour. It is used again on the next pass instead of reading
                                // another line. This lets stations whose records start later stay
                                // aligned with the others.
                                if (strArray2[num5] == "")
                                {
                                    s = rd[num5].ReadLine();
                                    // When a station's file runs out, it is dropped from the merge
                                    // by clearing its flag. Its reader is closed here, and the
                                    // cleanup code skips it because the flag is now 0.
                                    if (s == null)
                                    {
                                        numArray2[num5] = 0;
                                        rd[num5].Close();
                                    }
                                }
                                else
                                {
                                    s = strArray2[num5];
                                }
                                if (s != null)
                                {
                                    // A comma at index 9 means the hour was written with one
                                    // digit, as in yyyyMMddH. A 0 is inserted before it so that
                                    // Substring(0, 10) compares as yyyyMMddHH.
                                    if (s.IndexOf(",") == 9)
                                    {
                                        s = s.Insert(8, "0");
                                    }
                                }
                                if (s != null)
                                {
                                    if (s.Substring(0, 10).Equals(str4))
                                    {
                                        string str6;
                                        double num20;
                                        double num21;
                                        double num22;
                                        double num23;
                                        double num24;
                                        strArray2[num5] = "";
                                        num3 += 1L;
                                        str6 = s.Split(new char[] { ',' }, 6)[1];
                                        if (str6 != "")
                                        {
                                            num20 = Convert.ToDouble(str6);
                                        }
                                        else
                                        {
                                            num20 = 0.0;
                                        }
                                        str6 = s.Split(new char[] { ',' }, 6)[2];
                                        if (str6 != "")
                                        {
                                            num21 = Convert.ToDouble(str6);
                                        }
                                        else
                                        {
                                            num21 = 0.0;
                                        }
                                        str6 = s.Split(new char[] { ',' }, 6)[3];
                                        if (str6 != "")
                                        {
                                            num22 = Convert.ToDouble(str6);
                                        }
                                        else
                                        {
                                            num22 = 0.0;
                                        }
                                        str6 = s.Split(new char[] { ',' }, 6)[4];
                                        if (str6 != "")
                                        {
                                            num23 = Convert.ToDouble(str6);
                                        }
                                        else
                                        {
                                            num23 = 0.0;
                                        }
                                        str6 = s.Split(new char[] { ',' }, 6)[5];
                                        if (str6 != "")
                                        {
                                            num24 = Convert.ToDouble(str6);
                                        }
                                        else
                                        {
                                            num24 = 0.0;
                                        }
                                        // num26 is the site elevation minus the station elevation.
                                        // Field 1 is lowered by 3.5 for each 1000 of that
                                        // difference before weighting. For example, a 2000
                                        // difference gives a shift of -7.0.
                                        double num25 = this.sixDistance[num5];
                                        double num26 = num2 - Convert.ToDouble(this.stationCollection[this.indexRecord[num5]].ToString().Split(new char[] { ',' }, 8)[6].ToString());
                                        // When the site coincides with a station to three
                                        // decimals, the distance is clamped to 0.001 mile. This
                                        // avoids dividing by zero in the 1/d² weight. The nearly
                                        // infinite weight makes that station dominate the average.
                                        if (num25.ToString("0.000").Equals("0.000"))
                                        {
                                            num25 = 0.001;
                                        }
                                        // This is inverse-distance-squared weighting. num17 sums
                                        // the weights, and num12–num16 sum weight × value. For
                                        // example, stations at 10 and 20 miles get weights 0.01
                                        // and 0.0025, which is a 4:1 share.
                                        num17 += 1.0 / Math.Pow(num25, 2.0);
                                        num20 -= (num26 / 1000.0) * 3.5;
                                        num12 += num20 / Math.Pow(num25, 2.0);
                                        num13 += num21 / Math.Pow(num25, 2.0);
                                        num14 += num22 / Math.Pow(num25, 2.0);
                                        num15 += num23 / Math.Pow(num25, 2.0);
                                        num16 += num24 / Math.Pow(num25, 2.0);
                                    }
                                    else
                                    {
                                        strArray2[num5] = s;
                                    }
                                }
                            }
                        }
                        double num27 = num12 / num17;
                        double num28 = num13 / num17;
                        double num29 = num14 / num17;
                        double num30 = num15 / num17;
                        double num31 = num16 / num17;
                        // num3 counts the stations that contributed to this hour. At zero, the
                        // weighted averages would be 0/0, so generation stops and reports the year
                        // and month instead of writing NaN.
                        if (num3 != 0L)
                        {
                            string[] textArray2 = new string[11];
                            textArray2[0] = str4.ToString();
                            textArray2[1] = ",";
                            textArray2[2] = num27.ToString("0.0");
                            textArray2[3] = ",";
                            textArray2[4] = num28.ToString("0.0");
                            textArray2[5] = ",";
                            textArray2[6] = num29.ToString("0");
                            textArray2[7] = ",";
                            textArray2[8] = num30.ToString("0.00");
                            textArray2[9] = ",";
                            textArray2[10] = num31.ToString("0.0");
                            writer.WriteLine(string.Concat(textArray2));
                        }
                        else
                        {
                            MessageBox.Show("Missing Data of " + str4.Substring(0, 6) + ".");
                            for (num5 = 0; num5 < 6; num5++)
                            {
                                if (numArray2[num5] == 1)
                                {
                                    rd[num5].Close();
                                }
                            }
                            writer.Close();
                            this.progressGenerate.Visible = false;
                            return;
                        }
                        // The accumulators are reset before the next hour, because each hour's
                        // average must use only that hour's lines.
                        num12 = 0.0;
                        num13 = 0.0;
                        num14 = 0.0;
                        num15 = 0.0;
                        num16 = 0.0;
                        num17 = 0.0;
                        num3 = 0L;
                        str4 = this.NextTime(str4);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Line " + num4.ToString() + " has error data.");
                    for (num5 = 0; num5 < 6; num5++)
                    {
                        if (numArray2[num5] == 1)
                        {
                            rd[num5].Close();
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
            // Radiation and sun times are computed for the current latitude before the hourly
            // pass, because each day's header line reads from these tables.
            this.GetRadiation();
            FileStream stream3;
            try
            {
                stream3 = new FileStream(sourcePath, FileMode.Open, FileAccess.Read);
            }
            catch (Exception)
            {
                MessageBox.Show("Missing station file: " + sourcePath);
                return;
            }
            FileStream stream4;
            try
            {
                stream4 = new FileStream(Common.projectFolderName + @"\_" + Common.projectName + @"\climate.tmp", FileMode.Create, FileAccess.Write);
            }
            catch (Exception)
            {
                MessageBox.Show("Failed in opening or creating file: climate.tmp");
                return;
            }
            StreamReader reader = new StreamReader(stream3);
            StreamWriter writer2 = new StreamWriter(stream4);
            writer2.AutoFlush = true;
            string line = reader.ReadLine().ToString();
            string str7 = line;
            // value is the timestamp the next line is expected to carry. It advances one hour per
            // line through NextTime. Any line whose first 10 characters differ from it stops
            // generation as a gap in the data.
            string value = (line.Split(new char[] { ',' }, 6)[0].ToString().Length == 9) ? line.Split(new char[] { ',' }, 6)[0].ToString().Insert(8, "0") : line.Substring(0, 10);
            // These two blank lines only reserve room. Their widths set how much header text can
            // be patched in later at offsets 0 and 19.
            writer2.WriteLine("                           ");
            writer2.WriteLine("                                                                                                                                                                                                                                                                                  ");
            num3 = 0L;
            num4 = 0L;
            double num32 = 0.0;
            int[] lastYear = new int[12];
            long[] DataDays = new long[12];
            long[] yearCount = new long[12];
            double[] jul = new double[12];
            double[] Rain = new double[12];
            double[] TMean = new double[12];
            double[] DtoICE = new double[12];
            double num33 = 0.0;
            double num34 = 0.0;
            int num35 = -1;
            string str8 = "";
            this.progressGenerate.Visible = true;
            try
            {
                do
                {
                    int num45;
                    int num46;
                    int num47;
                    int num48;
                    string str10;
                    double num50;
                    double num51;
                    double num52;
                    double num53;
                    double num54;
                    string str9 = line.Split(new char[] { ',' }, 6)[0].ToString();
                    if (str9.Length == 9)
                    {
                        line = line.Insert(8, "0");
                    }
                    num45 = Convert.ToInt32(line.Substring(0, 4));
                    num46 = Convert.ToInt32(line.Substring(4, 2));
                    num47 = Convert.ToInt32(line.Substring(6, 2));
                    num48 = Convert.ToInt32(line.Substring(8, 2));
                    str10 = line.Split(new char[] { ',' }, 6)[1];
                    if (str10 != "")
                    {
                        num50 = Convert.ToDouble(str10);
                    }
                    else
                    {
                        num50 = 0.0;
                    }
                    str10 = line.Split(new char[] { ',' }, 6)[2];
                    if (str10 != "")
                    {
                        num51 = Convert.ToDouble(str10);
                    }
                    else
                    {
                        num51 = 0.0;
                    }
                    str10 = line.Split(new char[] { ',' }, 6)[3];
                    if (str10 != "")
                    {
                        num52 = Convert.ToDouble(str10);
                    }
                    else
                    {
                        num52 = 0.0;
                    }
                    str10 = line.Split(new char[] { ',' }, 6)[4];
                    if (str10 != "")
                    {
                        num53 = Convert.ToDouble(str10);
                    }
                    else
                    {
                        num53 = 0.0;
                    }
                    str10 = line.Split(new char[] { ',' }, 6)[5];
                    if (str10 != "")
                    {
                        num54 = Convert.ToDouble(str10);
                    }
                    else
                    {
                        num54 = 0.0;
                    }
                    // Hour 00 starts a new day. A daily line with the sunrise, sunset and
                    // radiation for that month and day is written ahead of the 24 hourly lines.
                    // str8 keeps the last such line so the header can record the end date.
                    if (num48 == 0)
                    {
                        string[] textArray3 = new string[11];
                        textArray3[0] = num46.ToString();
                        textArray3[1] = " ";
                        textArray3[2] = num47.ToString();
                        textArray3[3] = " ";
                        textArray3[4] = num45.ToString();
                        textArray3[5] = " ";
                        textArray3[6] = this.dSunRise[num46 - 1, num47 - 1].ToString("0.0000");
                        textArray3[7] = " ";
                        textArray3[8] = this.dSunSet[num46 - 1, num47 - 1].ToString("0.0000");
                        textArray3[9] = " ";
                        textArray3[10] = this.dRadiation[num46 - 1, num47 - 1].ToString("0.00");
                        string str11 = string.Concat(textArray3);
                        writer2.WriteLine(str11);
                        str8 = line;
                        num3 += 1L;
                        // The bar counts days divided by 15, capped at 100. That fills it after
                        // about 1500 days. Longer records simply stay at 100.
                        if ((num3 / 15L) > 100L)
                        {
                            this.progressGenerate.Value = 100;
                        }
                        else
                        {
                            this.progressGenerate.Value = Convert.ToInt32((long) (num3 / 15L));
                        }
                    }
                    // The hourly line is written in the order hour, field 1, field 4, field 2,
                    // field 3, followed by the water table for that date. This is not the column
                    // order of the source file.
                    string[] textArray4 = new string[9];
                    textArray4[0] = num48.ToString();
                    textArray4[1] = " ";
                    textArray4[2] = num50.ToString("0.0");
                    textArray4[3] = " ";
                    textArray4[4] = num53.ToString("0");
                    textArray4[5] = " ";
                    textArray4[6] = num51.ToString("0.0");
                    textArray4[7] = " ";
                    textArray4[8] = num52.ToString("0");
                    string s = string.Concat(textArray4);
                    num4 += 1L;
                    num32 += num50;
                    jul[num46 - 1] += num54;
                    Rain[num46 - 1] += num53;
                    TMean[num46 - 1] += num50;
                    DataDays[num46 - 1] += 1L;
                    // yearCount counts the distinct years seen for each month. Rain and DtoICE are
                    // divided by it, which gives per-year monthly values, while jul and TMean are
                    // divided by the number of hourly records instead.
                    if (lastYear[num46 - 1] != num45)
                    {
                        yearCount[num46 - 1] += 1L;
                        lastYear[num46 - 1] = num45;
                    }
                    // num33 and num34 track the maximum and minimum of field 1 over the current
                    // day. On the first hour of a new day, the previous day's midrange is compared
                    // with 32. The positive shortfall is added to the month of the new day, so a
                    // month's first day also receives the last day of the previous month.
                    if (num47 == num35)
                    {
                        if (num50 > num33)
                        {
                            num33 = num50;
                        }
                        if (num50 < num34)
                        {
                            num34 = num50;
                        }
                    }
                    else
                    {
                        if (num35 != -1)
                        {
                            double num55 = (32.0 - ((num33 + num34) / 2.0));
                            if (num55 > 0.0)
                            {
                                DtoICE[num46 - 1] += num55;
                            }
                        }
                        num33 = num50;
                        num34 = num50;
                        num35 = num47;
                    }
                    writer2.WriteLine(s + " " + this.GetWaterTable(num46, num47).ToString("0.0"));
                    // This check runs only after the mismatched line has already been written and
                    // counted. The partially written climate.tmp is left behind when the method
                    // returns.
                    if (!line.Substring(0, 10).Equals(value.Substring(0, 10)))
                    {
                        MessageBox.Show("Missing data for (year/month)= " + line.Substring(0, 6) + " Line " + num4.ToString() + "\n Pleae select other sites.");
                        reader.Close();
                        stream3.Close();
                        writer2.Close();
                        stream4.Close();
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
                MessageBox.Show("Line " + num4.ToString() + " has error data.");
                reader.Close();
                stream3.Close();
                writer2.Close();
                stream4.Close();
                this.progressGenerate.Value = 0;
                this.progressGenerate.Visible = false;
                return;
            }
            this.progressGenerate.Visible = false;
            double num37 = 0.0;
            double num38 = 0.0;
            num32 = 0.0;
            for (int i = 0; i < 12; i++)
            {
                // A calendar month with no records at all would make every average for it divide
                // by zero. At least one record for each of the 12 months is required before the
                // summary is written.
                if (DataDays[i] == 0L)
                {
                    MessageBox.Show("A weather station must have at least 12 months to be used for analysis.");
                    return;
                }
                jul[i] = jul[i] / Convert.ToDouble(DataDays[i]);
                TMean[i] = TMean[i] / Convert.ToDouble(DataDays[i]);
                num32 += TMean[i];
                if (yearCount[i] == 0L)
                {
                    MessageBox.Show("A weather station must have at least 12 months to be used for analysis.");
                    return;
                }
                Rain[i] = Rain[i] / Convert.ToDouble(yearCount[i]);
                num38 += Rain[i];
                DtoICE[i] = DtoICE[i] / Convert.ToDouble(yearCount[i]);
                num37 += DtoICE[i];
            }
            // num32 is reused here. The hourly running sum from the loop is discarded and replaced
            // by the mean of the 12 monthly means.
            num32 /= 12.0;
            // The header is patched after the data has been written. Line one is rewritten as
            // "yyyyMMdd-yyyyMMdd", which is 17 characters plus CRLF, so it ends at offset 19. The
            // 27-space placeholder written earlier must stay at least that wide, or this overwrite
            // runs into the next line.
            writer2.BaseStream.Position = 0L;
            // A fresh StreamWriter is made after each reposition because the old writer may still
            // hold buffered text meant for the earlier position.
            writer2 = new StreamWriter(writer2.BaseStream);
            writer2.WriteLine(str7.Substring(0, 8) + "-" + str8.Substring(0, 8));
            writer2.Flush();
            reader.Close();
            // Offset 0x13 (19) is the start of the second placeholder line. The long blank line
            // written before the data must be wider than the longitude-to-monthly-radiation text
            // written here. Otherwise that text overwrites the first hourly records.
            writer2.BaseStream.Position = 0x13L;
            writer2 = new StreamWriter(writer2.BaseStream);
            double num39 = Convert.ToDouble(this.txtLatitude.Text.ToString());
            double num40 = Convert.ToDouble(this.txtLongitude.Text.ToString());
            if (this.checkBoxSeasonal.Checked)
            {
                this.dSpring = Convert.ToDouble(this.grid1[1, 1].DisplayText.ToString());
                this.dSummer = Convert.ToDouble(this.grid1[2, 1].DisplayText.ToString());
                this.dFall = Convert.ToDouble(this.grid1[3, 1].DisplayText.ToString());
                // The -1 written here is the seasonal marker that buttonLoadExistingFile_Click
                // tests on reload. dWaterTable has already served its purpose for GetWaterTable
                // during the hourly pass, so overwriting it now is harmless.
                this.dWinter = Convert.ToDouble(this.grid1[4, 1].DisplayText.ToString());
                this.dWaterTable = -1.0;
            }
            else
            {
                this.dWaterTable = Convert.ToDouble(this.grid1[1, 1].DisplayText.ToString());
                // Unused seasonal slots are written as -1 so the header always carries the same
                // number of fields.
                this.dSpring = -1.0;
                this.dSummer = -1.0;
                this.dFall = -1.0;
                this.dWinter = -1.0;
            }
            writer2.Write(string.Concat(new string[] { num40.ToString("0.00"), ",", num39.ToString("0.00"), ",", num2.ToString("0"), ",", this.dWaterTable.ToString(), ",", this.dSpring.ToString(), ",", this.dSummer.ToString(), ",", this.dFall.ToString(), ",", this.dWinter.ToString(), ",", num32.ToString("0.0000"), ",", num37.ToString("0.00000"), ",", num38.ToString("0.0000") }));
            for (int i = 0; i < 12; i++)
            {
                writer2.Write("," + jul[i].ToString("0.0000"));
            }
            writer2.Close();
            string sourceFileName = Common.projectFolderName + @"\_" + Common.projectName + @"\climate.tmp";
            this.saveFileDialog1.InitialDirectory = Common.executivePath + @"\projects";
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
        /// Scales the site and the six stations into the picture box. The bounding box is widened
        /// to include the site. Latitude is mapped with y decreasing as latitude increases, so
        /// north is up. The 15 and 12 pixel margins leave room for the "#n" labels.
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
            float num5 = 0f;
            float num6 = 0f;
            float num7 = 0f;
            float num8 = 0f;
            float[] numArray = new float[6];
            this.pointLatitude.CopyTo(numArray, 0);
            Array.Sort(numArray);
            num7 = numArray[5];
            num8 = numArray[0];
            if (num7 < this.centerLatitude)
            {
                num7 = this.centerLatitude;
            }
            if (num8 > this.centerLatitude)
            {
                num8 = this.centerLatitude;
            }
            this.pointLongitude.CopyTo(numArray, 0);
            Array.Sort(numArray);
            num5 = numArray[5];
            num6 = numArray[0];
            if (num5 < this.centerLongitude)
            {
                num5 = this.centerLongitude;
            }
            if (num6 > this.centerLongitude)
            {
                num6 = this.centerLongitude;
            }
            float num9 = x + (((this.centerLongitude - num6) * (width - x)) / (num5 - num6));
            float num10 = height + (((this.centerLatitude - num8) * (y - height)) / (num7 - num8));
            PointF tf = new PointF(num9, num10);
            PointF[] tfArray = new PointF[6];
            for (int i = 0; i < 6; i++)
            {
                num9 = x + (((this.pointLongitude[i] - num6) * (width - x)) / (num5 - num6));
                num10 = height + (((this.pointLatitude[i] - num8) * (y - height)) / (num7 - num8));
                tfArray[i] = new PointF(num9, num10);
                graphics.DrawLine(pen, tf, tfArray[i]);
                graphics.DrawString("#" + (i + 1).ToString(), font, brush, tfArray[i]);
            }
        }

        private StringCollection ReadFile(string filePath)
        {
            FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            StreamReader reader = new StreamReader(stream);
            StringCollection values = new StringCollection();
            string str;
            while ((str = reader.ReadLine()) != null)
            {
                values.Add(str);
            }
            reader.Close();
            return values;
        }

        /// <summary>
        /// This handler serves the list box and both radio buttons. When a station is selected,
        /// fields 4, 5, 6, 3, 0 and 7 of its line fill latitude, longitude, elevation, location,
        /// station number and data start. The specific or interpolate mode is then applied.
        /// </summary>
        private void radioInterpolate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.lbWeatherStation.SelectedIndex != -1)
            {
                this.txtLatitude.Text = this.arrayStation[this.lbWeatherStation.SelectedIndex].ToString().Split(new char[] { ',' }, 8)[4].ToString();
                this.txtLongitude.Text = this.arrayStation[this.lbWeatherStation.SelectedIndex].ToString().Split(new char[] { ',' }, 8)[5].ToString();
                this.txtElevation.Text = this.arrayStation[this.lbWeatherStation.SelectedIndex].ToString().Split(new char[] { ',' }, 8)[6].ToString();
                this.labelStationLocation.Text = this.arrayStation[this.lbWeatherStation.SelectedIndex].ToString().Split(new char[] { ',' }, 8)[3].ToString();
                this.selectedStationNumber = this.arrayStation[this.lbWeatherStation.SelectedIndex].ToString().Split(new char[] { ',' }, 8)[0].ToString();
                string endDateString = this.arrayStation[this.lbWeatherStation.SelectedIndex].ToString().Split(new char[] { ',' }, 8)[7].ToString();
                // The months of data run from the station's start date to Common.hcdEndTime, which
                // must also begin with yyyyMMdd.
                int num = this.CalcMonths(endDateString, Common.hcdEndTime);
                this.lblMonths.Text = "Available Data Months:  " + num.ToString();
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
                // Switching to interpolation makes the coordinates editable. The nearest stations
                // are recomputed at once for the station just selected.
                this.txtElevation.Enabled = true;
                this.stationInterpolate();
                this.onGenerate.Enabled = true;
            }
        }

        /// <summary>
        /// Finds the six stations nearest the typed latitude and longitude. It fills the m_Site
        /// boxes, indexRecord, sixDistance, pointLatitude and pointLongitude, and redraws the map.
        /// At least six entries in stationCollection are needed.
        /// </summary>
        private void stationInterpolate()
        {
            double num = this.ConvertToDecimal(this.txtLatitude.Text.ToString());
            double num2 = this.ConvertToDecimal(this.txtLongitude.Text.ToString());
            double[] numArray = new double[this.stationCollection.Count];
            for (int i = 0; i < this.stationCollection.Count; i++)
            {
                string s = this.stationCollection[i].ToString().Split(new char[] { ',' }, 8)[4].ToString();
                string s2 = this.stationCollection[i].ToString().Split(new char[] { ',' }, 8)[5].ToString();
                double dLatitudeX = this.ConvertToDecimal(s);
                double dLongitudeX = this.ConvertToDecimal(s2);
                numArray[i] = this.dCalcDistance(num, num2, dLatitudeX, dLongitudeX);
            }
            double[] numArray2 = new double[this.stationCollection.Count];
            numArray.CopyTo(numArray2, 0);
            // This is a partial selection sort. Only the first six places are ordered, which is
            // all the boxes need. indexRecord is set here, but it is recomputed below by matching
            // distances.
            for (int i = 0; i < 6; i++)
            {
                for (int j = i + 1; j < this.stationCollection.Count; j++)
                {
                    if (numArray[i] > numArray[j])
                    {
                        double num6 = numArray[i];
                        numArray[i] = numArray[j];
                        numArray[j] = num6;
                        this.indexRecord[i] = j;
                    }
                }
            }
            for (int i = 0; i < 6; i++)
            {
                this.sixDistance[i] = numArray[i];
            }
            // Each sorted distance is mapped back to its station by comparing values rounded to
            // five decimals. When two stations tie, the search continues past the first match.
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < this.stationCollection.Count; j++)
                {
                    if (numArray[i].ToString("0.00000").Equals(numArray2[j].ToString("0.00000")))
                    {
                        this.indexRecord[i] = j;
                        if (i == 0 || !numArray[i].ToString("0.00000").Equals(numArray[i - 1].ToString("0.00000")))
                        {
                            break;
                        }
                    }
                }
            }
            string[] strArray2 = new string[6];
            for (int i = 0; i < 6; i++)
            {
                string str4 = this.stationCollection[this.indexRecord[i]].ToString().Split(new char[] { ',' }, 8)[7].ToString();
                string[] textArray1 = new string[] { "#", (i + 1).ToString(), "   ", numArray[i].ToString("0.0"), " miles, ", this.stationCollection[this.indexRecord[i]].ToString().Split(new char[] { ',' }, 8)[2].Replace("|", ","), ", ", this.stationCollection[this.indexRecord[i]].ToString().Split(new char[] { ',' }, 8)[3].ToString(), ", Lat. ", this.stationCollection[this.indexRecord[i]].ToString().Split(new char[] { ',' }, 8)[4].ToString(), ", Lon. ", this.stationCollection[this.indexRecord[i]].ToString().Split(new char[] { ',' }, 8)[5].ToString(), ", Ele. ", this.stationCollection[this.indexRecord[i]].ToString().Split(new char[] { ',' }, 8)[6].ToString(), ",  Months. ", this.CalcMonths(str4.Substring(0, 8), Common.hcdEndTime).ToString() };
                strArray2[i] = string.Concat(textArray1);
                this.pointLatitude[i] = Convert.ToSingle(this.ConvertToDecimal(this.stationCollection[this.indexRecord[i]].ToString().Split(new char[] { ',' }, 8)[4].ToString()));
                this.pointLongitude[i] = Convert.ToSingle(this.ConvertToDecimal(this.stationCollection[this.indexRecord[i]].ToString().Split(new char[] { ',' }, 8)[5].ToString()));
            }
            this.m_Site1.Text = strArray2[0];
            this.m_Site2.Text = strArray2[1];
            this.m_Site3.Text = strArray2[2];
            this.m_Site4.Text = strArray2[3];
            this.m_Site5.Text = strArray2[4];
            this.m_Site6.Text = strArray2[5];
            this.m_Site1.Visible = true;
            this.m_Site2.Visible = true;
            this.m_Site3.Visible = true;
            this.m_Site4.Visible = true;
            this.m_Site5.Visible = true;
            this.m_Site6.Visible = true;
            // The center point is stored only after the six stations, so the paint that Refresh
            // triggers sees a consistent set of seven points.
            this.centerLatitude = Convert.ToSingle(this.ConvertToDecimal(this.txtLatitude.Text.ToString()));
            this.centerLongitude = Convert.ToSingle(this.ConvertToDecimal(this.txtLongitude.Text.ToString()));
            this.pictureBox1.Refresh();
            this.pictureBox1.Visible = true;
        }

        /// <summary>
        /// Only latitudes strictly between 0 and 66 trigger a new search. Outside that range a
        /// message is shown and the previous stations stay.
        /// </summary>
        private void txtLatitude_Leave(object sender, EventArgs e)
        {
            double num;
            try
            {
                num = this.ConvertToDecimal(this.txtLatitude.Text.ToString());
            }
            catch (Exception)
            {
                MessageBox.Show("Latitude is a number greater than 0 and  less than \n66(artic circle) in the northern hemisphere.");
                return;
            }
            if ((num <= 0.0) || (num >= 66.0))
            {
                MessageBox.Show("Latitude is a number greater than 0 and less than \n66(artic circle) in the northern hemisphere.");
            }
            else
            {
                this.stationInterpolate();
            }
        }

        /// <summary>
        /// Only longitudes strictly between -180 and 0 trigger a new search.
        /// </summary>
        private void txtLongitude_Leave(object sender, EventArgs e)
        {
            double num;
            try
            {
                num = this.ConvertToDecimal(this.txtLongitude.Text.ToString());
            }
            catch (Exception)
            {
                MessageBox.Show("Longitude is a number greater than -180 and  less than 0 \n in the western hemisphere.");
                return;
            }
            if ((num <= -180.0) || (num >= 0.0))
            {
                MessageBox.Show("Longitude is a number greater than -180 and  less than 0 \n in the western hemisphere.");
            }
            else
            {
                this.stationInterpolate();
            }
        }

        /// <summary>
        /// Orders station lines case-insensitively by characters 10–12 only. Every line must be at
        /// least 13 characters long.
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
