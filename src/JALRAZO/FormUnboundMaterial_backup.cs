/*
 * A modal dialog edits one unbound layer's material inputs: material type, Poisson ratio, input
 * level, modulus values and several ICM parameters. Both constructors build the designer controls,
 * then fill three SourceGrid tables in initGridControls: 12 monthly modulus rows, 12 monthly K1–K3
 * rows, and one af–df row. After that, updateControlStatus shows one of four modulus panels,
 * chosen by the input-level radios and the non-linear FE flag. It runs again on Load, on every
 * level-radio click and whenever NonLinearFE is set. Values move in and out through the
 * properties, and the OK handler keeps the dialog open while a needed typical modulus is blank.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AMS.TextBox;
using SourceGrid;
using Grid=SourceGrid.Grid;


namespace JALRAZO
{
    /// <summary>
    /// Window title and labels are plain strings here; the layer number, thickness and last-layer
    /// flag do not change what the dialog shows.
    /// </summary>
    public class FormUnboundMaterial_backup : Form
    {
        // Windows Form Designer Controls
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private GroupBox groupBox3;
        private GroupBox groupBox5;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private GroupBox groupBox6;
        private Label label8;
        private NumericTextBox numericTextBox5;
        private NumericTextBox numericTextBox6;
        private Label label9;
        private NumericTextBox numericTextBox7;
        private Label label10;
        private NumericTextBox numericTextBox8;
        private Label label11;
        private GroupBox groupBox7;
        private NumericTextBox numericTextBox9;
        private NumericTextBox numericTextBox10;
        private NumericTextBox numericTextBox11;
        private NumericTextBox numericTextBox12;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private GroupBox groupBox8;
        private Panel panel3;
        private SourceGrid.Grid grid3;
        private Label labelMaterialType;
        private RadioButton radioLevel3;
        private RadioButton radioLevel2;
        private RadioButton radioLevel1;
        private GroupBox groupICMInput;
        private SourceGrid.Grid grid1;
        private SourceGrid.Grid grid2;
        private Button buttonOK;
        private Button buttonCancel;
        private CheckBox cbSoilWaterCurvePamaters;
        private Label label3;
        private NumericTextBox numericTextBox1;
        private Panel panelTypicalModulusMonthly;
        private Panel panelAverageModulusMonthly;
        private Panel panelAverageModulus;
        private NumericTextBox numTextAverageK3;
        private Label label7;
        private NumericTextBox numTextAverageK2;
        private Label label6;
        private NumericTextBox numTextAverageK1;
        private Label label5;
        private Label label4;
        private Panel panelTypicalModulus;
        private NumericTextBox numTextModulus;
        private Button btnModulus;
        private Label label12;
        private GroupBox groupBox2;
        private NumericTextBox numericTxtPoisson;


        // Non-windows-designer components
        SourceGrid.CellVisualProperties m_VisualProperties1;    // editable
        SourceGrid.CellVisualProperties m_VisualProperties2;    // editable
        SourceGrid.CellVisualProperties m_VisualProperties;     // editable 
        SourceGrid.CellVisualProperties m_VisualProperties_ro;  // read only

        /// <summary>
        /// One cell model per editable column, all created in initGridControls with typeof(String);
        /// every row of a column shares the same model object.
        /// </summary>
        SourceGrid.ICellModel m_CellEditor_Modulus;
        SourceGrid.ICellModel m_CellEditor_K1;
        SourceGrid.ICellModel m_CellEditor_K2;
        SourceGrid.ICellModel m_CellEditor_K3;
        SourceGrid.ICellModel m_CellEditor_af;
        SourceGrid.ICellModel m_CellEditor_bf;
        SourceGrid.ICellModel m_CellEditor_cf;
        SourceGrid.ICellModel m_CellEditor_df;


        /// <summary>
        /// Write-only. Re-runs updateControlStatus at once, so a change between linear and
        /// non-linear FE swaps the visible modulus panel without waiting for Load.
        /// </summary>
        public bool NonLinearFE
        {
            set
            {
                m_non_linear_FE = value;
                updateControlStatus();
            }
        }
        /// <summary>
        /// Stores the layer number in m_num_layer and resets the title to fixed text; the number
        /// itself never reaches the title.
        /// </summary>
        public int Layer
        {
            set
            {
                m_num_layer = value;
                this.Text = "Unbound Layer ";
            }
        }
        /// <summary>
        /// Shown in the bordered label at the top of the first group; the designer text "label13"
        /// stays until this is set.
        /// </summary>
        public string MaterialType
        {
            set
            {
                m_str_materialType = value;
                labelMaterialType.Text = value;
            }
        }
        /// <summary>
        /// The getter rereads the text box every time, so it returns the user's latest edit and
        /// refreshes m_str_poisson as a side effect.
        /// </summary>
        public string Poisson
        {
            get
            {
                m_str_poisson = this.numericTxtPoisson.Text.ToString();
                return m_str_poisson;
            }
            set
            {
                m_str_poisson = value;
                this.numericTxtPoisson.Text = value;
            }
        }
        public bool LastLayer
        {
            set
            {
                m_lastlayer = value;
                this.Text = "Unbound Layer";
            }
        }
        /// <summary>
        /// Maps the checked radio to 3, 2 or 1, and to -1 if none is checked. The setter ignores
        /// any other value and leaves the current choice. Setting Checked in code doesn't raise the
        /// Click handlers wired to the radios, so the panels catch up only on the next
        /// updateControlStatus call, such as the one in the Load handler.
        /// </summary>
        public int InputLevel
        {
            get
            {
                if (radioLevel3.Checked)
                    return 3;
                else if (radioLevel2.Checked)
                    return 2;
                else if (radioLevel1.Checked)
                    return 1;
                else
                    return -1;
            }
            set
            {
                if (value == 3)
                    radioLevel3.Checked = true;
                else if (value == 2)
                    radioLevel2.Checked = true;
                else if (value == 1)
                    radioLevel1.Checked = true;
            }
        }
        public double Modulus
        {
            get
            {
                return Convert.ToDouble(numTextModulus.Text);
            }
            set
            {
                numTextModulus.Text = value.ToString();
            }
        }
        /// <summary>
        /// Same pattern as Modulus: blank text throws on read. Unlike the typical modulus, the OK
        /// handler doesn't check the K boxes.
        /// </summary>
        public double AverageK1
        {
            get
            {
                return Convert.ToDouble(numTextAverageK1.Text);
            }
            set
            {
                numTextAverageK1.Text = value.ToString();
            }
        }
        public double AverageK2
        {
            get
            {
                return Convert.ToDouble(numTextAverageK2.Text);
            }
            set
            {
                numTextAverageK2.Text = value.ToString();
            }
        }
        public double AverageK3
        {
            get
            {
                return Convert.ToDouble(numTextAverageK3.Text);
            }
            set
            {
                numTextAverageK3.Text = value.ToString();
            }
        }
        /// <summary>
        /// Writes only grid1 row 1, column 1, which is the first month row because row 0 is the
        /// header. The value is stored as a double in a cell built with a String model.
        /// </summary>
        public double MonthModulus
        {
            set
            {
                grid1[1, 1].Value = value;
            }
        }
        #region Parent/Child Control Code

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Defaults to true, so a form made with the parameterless constructor starts with the
        /// K1–K3 panels rather than the typical modulus.
        /// </summary>
        bool m_non_linear_FE = true;
        int m_num_layer = 1;
        string m_str_materialType = "";
        string m_str_poisson = "";
        bool m_lastlayer = false;


        /// <summary>
        /// InitializeComponent must run first, because initGridControls and updateControlStatus
        /// touch controls it creates.
        /// </summary>
        public FormUnboundMaterial_backup()
        {
            InitializeComponent();
            initGridControls();
            updateControlStatus();

        }
        /// <summary>
        /// Of the parameters, only non_linear_FE affects the form; layer, materialType, thickness
        /// and lastlayer are not stored.
        /// </summary>
        public FormUnboundMaterial_backup(int layer, string materialType, string thickness,
            bool lastlayer, bool non_linear_FE)
        {
            InitializeComponent();
            initGridControls();

            this.Text = "Unbound Layer";
            m_non_linear_FE = non_linear_FE;
            updateControlStatus();

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericTxtPoisson = new AMS.TextBox.NumericTextBox();
            this.labelMaterialType = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioLevel1 = new System.Windows.Forms.RadioButton();
            this.radioLevel2 = new System.Windows.Forms.RadioButton();
            this.radioLevel3 = new System.Windows.Forms.RadioButton();
            this.groupICMInput = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grid3 = new SourceGrid.Grid();
            this.cbSoilWaterCurvePamaters = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.numericTextBox1 = new AMS.TextBox.NumericTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.numericTextBox9 = new AMS.TextBox.NumericTextBox();
            this.numericTextBox10 = new AMS.TextBox.NumericTextBox();
            this.numericTextBox11 = new AMS.TextBox.NumericTextBox();
            this.numericTextBox12 = new AMS.TextBox.NumericTextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.numericTextBox8 = new AMS.TextBox.NumericTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.numericTextBox7 = new AMS.TextBox.NumericTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.numericTextBox6 = new AMS.TextBox.NumericTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.numericTextBox5 = new AMS.TextBox.NumericTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.panelAverageModulusMonthly = new System.Windows.Forms.Panel();
            this.grid2 = new SourceGrid.Grid();
            this.panelAverageModulus = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.numTextAverageK3 = new AMS.TextBox.NumericTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numTextAverageK2 = new AMS.TextBox.NumericTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.numTextAverageK1 = new AMS.TextBox.NumericTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panelTypicalModulusMonthly = new System.Windows.Forms.Panel();
            this.grid1 = new SourceGrid.Grid();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelTypicalModulus = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.numTextModulus = new AMS.TextBox.NumericTextBox();
            this.btnModulus = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupICMInput.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panelAverageModulusMonthly.SuspendLayout();
            this.panelAverageModulus.SuspendLayout();
            this.panelTypicalModulusMonthly.SuspendLayout();
            this.panelTypicalModulus.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numericTxtPoisson);
            this.groupBox1.Controls.Add(this.labelMaterialType);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.ForeColor = System.Drawing.Color.Red;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(272, 96);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // numericTxtPoisson
            // 
            this.numericTxtPoisson.AllowNegative = true;
            this.numericTxtPoisson.DigitsInGroup = 0;
            this.numericTxtPoisson.Flags = 0;
            this.numericTxtPoisson.Location = new System.Drawing.Point(112, 48);
            this.numericTxtPoisson.MaxDecimalPlaces = 4;
            this.numericTxtPoisson.MaxWholeDigits = 9;
            this.numericTxtPoisson.Name = "numericTxtPoisson";
            this.numericTxtPoisson.Prefix = "";
            this.numericTxtPoisson.RangeMax = 1.7976931348623157E+308;
            this.numericTxtPoisson.RangeMin = -1.7976931348623157E+308;
            this.numericTxtPoisson.TabIndex = 6;
            // 
            // labelMaterialType
            // 
            this.labelMaterialType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelMaterialType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMaterialType.ForeColor = System.Drawing.Color.Black;
            this.labelMaterialType.Location = new System.Drawing.Point(112, 16);
            this.labelMaterialType.Name = "labelMaterialType";
            this.labelMaterialType.Size = new System.Drawing.Size(144, 23);
            this.labelMaterialType.TabIndex = 5;
            this.labelMaterialType.Text = "label13";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "Poisson Ratio:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Material Type:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioLevel1);
            this.groupBox3.Controls.Add(this.radioLevel2);
            this.groupBox3.Controls.Add(this.radioLevel3);
            this.groupBox3.Location = new System.Drawing.Point(8, 128);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(272, 104);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Input Level";
            // 
            // radioLevel1
            // 
            this.radioLevel1.Location = new System.Drawing.Point(16, 64);
            this.radioLevel1.Name = "radioLevel1";
            this.radioLevel1.Size = new System.Drawing.Size(248, 24);
            this.radioLevel1.TabIndex = 3;
            this.radioLevel1.Text = "Level 1: Typical value + ICM Adjustment";
            this.radioLevel1.Click += new System.EventHandler(this.radioLevel_CheckedChanged);
            // 
            // radioLevel2
            // 
            this.radioLevel2.Location = new System.Drawing.Point(16, 40);
            this.radioLevel2.Name = "radioLevel2";
            this.radioLevel2.Size = new System.Drawing.Size(200, 24);
            this.radioLevel2.TabIndex = 2;
            this.radioLevel2.Text = "Level 2: Seasonal design value";
            this.radioLevel2.Click += new System.EventHandler(this.radioLevel_CheckedChanged);
            this.radioLevel2.CheckedChanged += new System.EventHandler(this.radioLevel2_CheckedChanged);
            // 
            // radioLevel3
            // 
            this.radioLevel3.Checked = true;
            this.radioLevel3.Location = new System.Drawing.Point(16, 16);
            this.radioLevel3.Name = "radioLevel3";
            this.radioLevel3.Size = new System.Drawing.Size(200, 24);
            this.radioLevel3.TabIndex = 1;
            this.radioLevel3.TabStop = true;
            this.radioLevel3.Text = "Level 3: Typical design value";
            this.radioLevel3.Click += new System.EventHandler(this.radioLevel_CheckedChanged);
            // 
            // groupICMInput
            // 
            this.groupICMInput.Controls.Add(this.groupBox8);
            this.groupICMInput.Controls.Add(this.groupBox7);
            this.groupICMInput.Controls.Add(this.groupBox6);
            this.groupICMInput.Controls.Add(this.groupBox5);
            this.groupICMInput.Location = new System.Drawing.Point(8, 280);
            this.groupICMInput.Name = "groupICMInput";
            this.groupICMInput.Size = new System.Drawing.Size(632, 336);
            this.groupICMInput.TabIndex = 2;
            this.groupICMInput.TabStop = false;
            this.groupICMInput.Text = "ICM Input";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.panel3);
            this.groupBox8.Controls.Add(this.cbSoilWaterCurvePamaters);
            this.groupBox8.Location = new System.Drawing.Point(8, 208);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(264, 112);
            this.groupBox8.TabIndex = 5;
            this.groupBox8.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.grid3);
            this.panel3.Location = new System.Drawing.Point(8, 32);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(248, 72);
            this.panel3.TabIndex = 1;
            this.panel3.Visible = false;
            // 
            // grid3
            // 
            this.grid3.AutoSizeMinHeight = 10;
            this.grid3.AutoSizeMinWidth = 10;
            this.grid3.AutoStretchColumnsToFitWidth = false;
            this.grid3.BackColor = System.Drawing.Color.White;
            this.grid3.CellsContainerCursor = System.Windows.Forms.Cursors.Default;
            this.grid3.CellsContainerToolTipText = "";
            this.grid3.Cols = 0;
            this.grid3.CustomScrollArea = new System.Drawing.Size(0, 0);
            this.grid3.CustomScrollPosition = new System.Drawing.Point(0, 0);
            this.grid3.EnableMultiSelection = true;
            this.grid3.EnableRowColSpan = true;
            this.grid3.FixedCols = 0;
            this.grid3.FixedRows = 0;
            this.grid3.GridContextMenu = SourceGrid.GridContextMenu.All;
            this.grid3.GridScrollPosition = new System.Drawing.Point(0, 0);
            this.grid3.Location = new System.Drawing.Point(0, 0);
            this.grid3.Name = "grid3";
            this.grid3.Redraw = true;
            this.grid3.Rows = 0;
            this.grid3.Size = new System.Drawing.Size(248, 64);
            this.grid3.TabIndex = 0;
            this.grid3.ToolTipActive = true;
            // 
            // cbSoilWaterCurvePamaters
            // 
            this.cbSoilWaterCurvePamaters.Location = new System.Drawing.Point(8, 8);
            this.cbSoilWaterCurvePamaters.Name = "cbSoilWaterCurvePamaters";
            this.cbSoilWaterCurvePamaters.Size = new System.Drawing.Size(200, 24);
            this.cbSoilWaterCurvePamaters.TabIndex = 0;
            this.cbSoilWaterCurvePamaters.Text = "Soil Water Curve Parameters";
            this.cbSoilWaterCurvePamaters.CheckedChanged += new System.EventHandler(this.cbSoilWaterCurvePamaters_CheckedChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.numericTextBox1);
            this.groupBox7.Controls.Add(this.label3);
            this.groupBox7.Controls.Add(this.checkBox5);
            this.groupBox7.Controls.Add(this.checkBox4);
            this.groupBox7.Controls.Add(this.checkBox3);
            this.groupBox7.Controls.Add(this.checkBox2);
            this.groupBox7.Controls.Add(this.numericTextBox9);
            this.groupBox7.Controls.Add(this.numericTextBox10);
            this.groupBox7.Controls.Add(this.numericTextBox11);
            this.groupBox7.Controls.Add(this.numericTextBox12);
            this.groupBox7.Location = new System.Drawing.Point(280, 72);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(344, 248);
            this.groupBox7.TabIndex = 4;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Calculated/Derived Parameters";
            // 
            // numericTextBox1
            // 
            this.numericTextBox1.AllowNegative = true;
            this.numericTextBox1.DigitsInGroup = 0;
            this.numericTextBox1.Flags = 0;
            this.numericTextBox1.Location = new System.Drawing.Point(264, 120);
            this.numericTextBox1.MaxDecimalPlaces = 2;
            this.numericTextBox1.MaxLength = 6;
            this.numericTextBox1.MaxWholeDigits = 3;
            this.numericTextBox1.Name = "numericTextBox1";
            this.numericTextBox1.Prefix = "";
            this.numericTextBox1.RangeMax = 1.7976931348623157E+308;
            this.numericTextBox1.RangeMin = -1.7976931348623157E+308;
            this.numericTextBox1.ReadOnly = true;
            this.numericTextBox1.Size = new System.Drawing.Size(64, 22);
            this.numericTextBox1.TabIndex = 20;
            this.numericTextBox1.Text = "82.8";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(232, 24);
            this.label3.TabIndex = 19;
            this.label3.Text = "Calculated degree of saturation:";
            // 
            // checkBox5
            // 
            this.checkBox5.Location = new System.Drawing.Point(8, 96);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(248, 16);
            this.checkBox5.TabIndex = 18;
            this.checkBox5.Text = "Optimum gravimetric water content (%):";
            // 
            // checkBox4
            // 
            this.checkBox4.Location = new System.Drawing.Point(8, 72);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(240, 16);
            this.checkBox4.TabIndex = 17;
            this.checkBox4.Text = "Saturated hydraulic conductivity (ft/hr):";
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new System.Drawing.Point(8, 48);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(208, 16);
            this.checkBox3.TabIndex = 16;
            this.checkBox3.Text = "Specific gravity of solids. Gs:";
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(8, 24);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(208, 16);
            this.checkBox2.TabIndex = 15;
            this.checkBox2.Text = "Maximum dry unit weight (pcf):";
            // 
            // numericTextBox9
            // 
            this.numericTextBox9.AllowNegative = true;
            this.numericTextBox9.DigitsInGroup = 0;
            this.numericTextBox9.Flags = 0;
            this.numericTextBox9.Location = new System.Drawing.Point(264, 96);
            this.numericTextBox9.MaxDecimalPlaces = 2;
            this.numericTextBox9.MaxLength = 6;
            this.numericTextBox9.MaxWholeDigits = 3;
            this.numericTextBox9.Name = "numericTextBox9";
            this.numericTextBox9.Prefix = "";
            this.numericTextBox9.RangeMax = 1.7976931348623157E+308;
            this.numericTextBox9.RangeMin = -1.7976931348623157E+308;
            this.numericTextBox9.Size = new System.Drawing.Size(64, 22);
            this.numericTextBox9.TabIndex = 14;
            this.numericTextBox9.Text = "11.2";
            // 
            // numericTextBox10
            // 
            this.numericTextBox10.AllowNegative = true;
            this.numericTextBox10.DigitsInGroup = 0;
            this.numericTextBox10.Flags = 0;
            this.numericTextBox10.Location = new System.Drawing.Point(264, 72);
            this.numericTextBox10.MaxDecimalPlaces = 2;
            this.numericTextBox10.MaxLength = 6;
            this.numericTextBox10.MaxWholeDigits = 3;
            this.numericTextBox10.Name = "numericTextBox10";
            this.numericTextBox10.Prefix = "";
            this.numericTextBox10.RangeMax = 1.7976931348623157E+308;
            this.numericTextBox10.RangeMin = -1.7976931348623157E+308;
            this.numericTextBox10.Size = new System.Drawing.Size(64, 22);
            this.numericTextBox10.TabIndex = 12;
            this.numericTextBox10.Text = "37";
            // 
            // numericTextBox11
            // 
            this.numericTextBox11.AllowNegative = true;
            this.numericTextBox11.DigitsInGroup = 0;
            this.numericTextBox11.Flags = 0;
            this.numericTextBox11.Location = new System.Drawing.Point(264, 48);
            this.numericTextBox11.MaxDecimalPlaces = 2;
            this.numericTextBox11.MaxLength = 6;
            this.numericTextBox11.MaxWholeDigits = 3;
            this.numericTextBox11.Name = "numericTextBox11";
            this.numericTextBox11.Prefix = "";
            this.numericTextBox11.RangeMax = 1.7976931348623157E+308;
            this.numericTextBox11.RangeMin = -1.7976931348623157E+308;
            this.numericTextBox11.Size = new System.Drawing.Size(64, 22);
            this.numericTextBox11.TabIndex = 10;
            this.numericTextBox11.Text = "2.67";
            // 
            // numericTextBox12
            // 
            this.numericTextBox12.AllowNegative = true;
            this.numericTextBox12.DigitsInGroup = 0;
            this.numericTextBox12.Flags = 0;
            this.numericTextBox12.Location = new System.Drawing.Point(264, 24);
            this.numericTextBox12.MaxDecimalPlaces = 2;
            this.numericTextBox12.MaxLength = 6;
            this.numericTextBox12.MaxWholeDigits = 3;
            this.numericTextBox12.Name = "numericTextBox12";
            this.numericTextBox12.Prefix = "";
            this.numericTextBox12.RangeMax = 1.7976931348623157E+308;
            this.numericTextBox12.RangeMin = -1.7976931348623157E+308;
            this.numericTextBox12.Size = new System.Drawing.Size(64, 22);
            this.numericTextBox12.TabIndex = 8;
            this.numericTextBox12.Text = "122.3";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.numericTextBox8);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.numericTextBox7);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.numericTextBox6);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.numericTextBox5);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Location = new System.Drawing.Point(8, 72);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(264, 128);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Graduation and Plasticity Index";
            // 
            // numericTextBox8
            // 
            this.numericTextBox8.AllowNegative = true;
            this.numericTextBox8.DigitsInGroup = 0;
            this.numericTextBox8.Flags = 0;
            this.numericTextBox8.Location = new System.Drawing.Point(168, 96);
            this.numericTextBox8.MaxDecimalPlaces = 2;
            this.numericTextBox8.MaxLength = 6;
            this.numericTextBox8.MaxWholeDigits = 3;
            this.numericTextBox8.Name = "numericTextBox8";
            this.numericTextBox8.Prefix = "";
            this.numericTextBox8.RangeMax = 1.7976931348623157E+308;
            this.numericTextBox8.RangeMin = -1.7976931348623157E+308;
            this.numericTextBox8.Size = new System.Drawing.Size(64, 22);
            this.numericTextBox8.TabIndex = 14;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(16, 96);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(152, 23);
            this.label11.TabIndex = 13;
            this.label11.Text = "D60 (mm)";
            // 
            // numericTextBox7
            // 
            this.numericTextBox7.AllowNegative = true;
            this.numericTextBox7.DigitsInGroup = 0;
            this.numericTextBox7.Flags = 0;
            this.numericTextBox7.Location = new System.Drawing.Point(168, 72);
            this.numericTextBox7.MaxDecimalPlaces = 2;
            this.numericTextBox7.MaxLength = 6;
            this.numericTextBox7.MaxWholeDigits = 3;
            this.numericTextBox7.Name = "numericTextBox7";
            this.numericTextBox7.Prefix = "";
            this.numericTextBox7.RangeMax = 1.7976931348623157E+308;
            this.numericTextBox7.RangeMin = -1.7976931348623157E+308;
            this.numericTextBox7.Size = new System.Drawing.Size(64, 22);
            this.numericTextBox7.TabIndex = 12;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 72);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 23);
            this.label10.TabIndex = 11;
            this.label10.Text = "Passing #4 (%)";
            // 
            // numericTextBox6
            // 
            this.numericTextBox6.AllowNegative = true;
            this.numericTextBox6.DigitsInGroup = 0;
            this.numericTextBox6.Flags = 0;
            this.numericTextBox6.Location = new System.Drawing.Point(168, 48);
            this.numericTextBox6.MaxDecimalPlaces = 2;
            this.numericTextBox6.MaxLength = 6;
            this.numericTextBox6.MaxWholeDigits = 3;
            this.numericTextBox6.Name = "numericTextBox6";
            this.numericTextBox6.Prefix = "";
            this.numericTextBox6.RangeMax = 1.7976931348623157E+308;
            this.numericTextBox6.RangeMin = -1.7976931348623157E+308;
            this.numericTextBox6.Size = new System.Drawing.Size(64, 22);
            this.numericTextBox6.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(144, 23);
            this.label9.TabIndex = 9;
            this.label9.Text = "Passing #200 (%)";
            // 
            // numericTextBox5
            // 
            this.numericTextBox5.AllowNegative = true;
            this.numericTextBox5.DigitsInGroup = 0;
            this.numericTextBox5.Flags = 0;
            this.numericTextBox5.Location = new System.Drawing.Point(168, 24);
            this.numericTextBox5.MaxDecimalPlaces = 2;
            this.numericTextBox5.MaxLength = 6;
            this.numericTextBox5.MaxWholeDigits = 3;
            this.numericTextBox5.Name = "numericTextBox5";
            this.numericTextBox5.Prefix = "";
            this.numericTextBox5.RangeMax = 1.7976931348623157E+308;
            this.numericTextBox5.RangeMin = -1.7976931348623157E+308;
            this.numericTextBox5.Size = new System.Drawing.Size(64, 22);
            this.numericTextBox5.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(144, 23);
            this.label8.TabIndex = 0;
            this.label8.Text = "Plasticity Index";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioButton5);
            this.groupBox5.Controls.Add(this.radioButton6);
            this.groupBox5.Location = new System.Drawing.Point(8, 16);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(616, 48);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            // 
            // radioButton5
            // 
            this.radioButton5.Location = new System.Drawing.Point(360, 16);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(224, 24);
            this.radioButton5.TabIndex = 2;
            this.radioButton5.Text = "Uncompacted unbound materials";
            // 
            // radioButton6
            // 
            this.radioButton6.Checked = true;
            this.radioButton6.Location = new System.Drawing.Point(16, 16);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(200, 24);
            this.radioButton6.TabIndex = 1;
            this.radioButton6.TabStop = true;
            this.radioButton6.Text = "Compacted unbound materials";
            // 
            // panelAverageModulusMonthly
            // 
            this.panelAverageModulusMonthly.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelAverageModulusMonthly.Controls.Add(this.grid2);
            this.panelAverageModulusMonthly.Location = new System.Drawing.Point(64, 24);
            this.panelAverageModulusMonthly.Name = "panelAverageModulusMonthly";
            this.panelAverageModulusMonthly.Size = new System.Drawing.Size(224, 240);
            this.panelAverageModulusMonthly.TabIndex = 15;
            // 
            // grid2
            // 
            this.grid2.AutoSizeMinHeight = 10;
            this.grid2.AutoSizeMinWidth = 10;
            this.grid2.AutoStretchColumnsToFitWidth = false;
            this.grid2.BackColor = System.Drawing.Color.White;
            this.grid2.CellsContainerCursor = System.Windows.Forms.Cursors.Default;
            this.grid2.CellsContainerToolTipText = "";
            this.grid2.Cols = 0;
            this.grid2.CustomScrollArea = new System.Drawing.Size(0, 0);
            this.grid2.CustomScrollPosition = new System.Drawing.Point(0, 0);
            this.grid2.EnableMultiSelection = true;
            this.grid2.EnableRowColSpan = true;
            this.grid2.FixedCols = 0;
            this.grid2.FixedRows = 0;
            this.grid2.GridContextMenu = SourceGrid.GridContextMenu.All;
            this.grid2.GridScrollPosition = new System.Drawing.Point(0, 0);
            this.grid2.Location = new System.Drawing.Point(0, 0);
            this.grid2.Name = "grid2";
            this.grid2.Redraw = true;
            this.grid2.Rows = 0;
            this.grid2.Size = new System.Drawing.Size(224, 240);
            this.grid2.TabIndex = 0;
            this.grid2.ToolTipActive = true;
            // 
            // panelAverageModulus
            // 
            this.panelAverageModulus.Controls.Add(this.label4);
            this.panelAverageModulus.Controls.Add(this.numTextAverageK3);
            this.panelAverageModulus.Controls.Add(this.label7);
            this.panelAverageModulus.Controls.Add(this.numTextAverageK2);
            this.panelAverageModulus.Controls.Add(this.label6);
            this.panelAverageModulus.Controls.Add(this.numTextAverageK1);
            this.panelAverageModulus.Controls.Add(this.label5);
            this.panelAverageModulus.Location = new System.Drawing.Point(24, 32);
            this.panelAverageModulus.Name = "panelAverageModulus";
            this.panelAverageModulus.Size = new System.Drawing.Size(264, 72);
            this.panelAverageModulus.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 8);
            this.label4.Name = "label4";
            this.label4.TabIndex = 25;
            this.label4.Text = "Average Values:";
            // 
            // numTextAverageK3
            // 
            this.numTextAverageK3.AllowNegative = true;
            this.numTextAverageK3.DigitsInGroup = 0;
            this.numTextAverageK3.Flags = 0;
            this.numTextAverageK3.Location = new System.Drawing.Point(198, 32);
            this.numTextAverageK3.MaxDecimalPlaces = 2;
            this.numTextAverageK3.MaxLength = 6;
            this.numTextAverageK3.MaxWholeDigits = 3;
            this.numTextAverageK3.Name = "numTextAverageK3";
            this.numTextAverageK3.Prefix = "";
            this.numTextAverageK3.RangeMax = 1.7976931348623157E+308;
            this.numTextAverageK3.RangeMin = -1.7976931348623157E+308;
            this.numTextAverageK3.Size = new System.Drawing.Size(48, 22);
            this.numTextAverageK3.TabIndex = 24;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(174, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 23);
            this.label7.TabIndex = 23;
            this.label7.Text = "K3";
            // 
            // numTextAverageK2
            // 
            this.numTextAverageK2.AllowNegative = true;
            this.numTextAverageK2.DigitsInGroup = 0;
            this.numTextAverageK2.Flags = 0;
            this.numTextAverageK2.Location = new System.Drawing.Point(118, 32);
            this.numTextAverageK2.MaxDecimalPlaces = 2;
            this.numTextAverageK2.MaxLength = 6;
            this.numTextAverageK2.MaxWholeDigits = 3;
            this.numTextAverageK2.Name = "numTextAverageK2";
            this.numTextAverageK2.Prefix = "";
            this.numTextAverageK2.RangeMax = 1.7976931348623157E+308;
            this.numTextAverageK2.RangeMin = -1.7976931348623157E+308;
            this.numTextAverageK2.Size = new System.Drawing.Size(48, 22);
            this.numTextAverageK2.TabIndex = 22;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(94, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 23);
            this.label6.TabIndex = 21;
            this.label6.Text = "K2";
            // 
            // numTextAverageK1
            // 
            this.numTextAverageK1.AllowNegative = true;
            this.numTextAverageK1.DigitsInGroup = 0;
            this.numTextAverageK1.Flags = 0;
            this.numTextAverageK1.Location = new System.Drawing.Point(38, 32);
            this.numTextAverageK1.MaxDecimalPlaces = 2;
            this.numTextAverageK1.MaxLength = 6;
            this.numTextAverageK1.MaxWholeDigits = 3;
            this.numTextAverageK1.Name = "numTextAverageK1";
            this.numTextAverageK1.Prefix = "";
            this.numTextAverageK1.RangeMax = 1.7976931348623157E+308;
            this.numTextAverageK1.RangeMin = -1.7976931348623157E+308;
            this.numTextAverageK1.Size = new System.Drawing.Size(48, 22);
            this.numTextAverageK1.TabIndex = 20;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(14, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 23);
            this.label5.TabIndex = 19;
            this.label5.Text = "K1";
            // 
            // panelTypicalModulusMonthly
            // 
            this.panelTypicalModulusMonthly.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTypicalModulusMonthly.Controls.Add(this.grid1);
            this.panelTypicalModulusMonthly.Location = new System.Drawing.Point(96, 16);
            this.panelTypicalModulusMonthly.Name = "panelTypicalModulusMonthly";
            this.panelTypicalModulusMonthly.Size = new System.Drawing.Size(144, 240);
            this.panelTypicalModulusMonthly.TabIndex = 14;
            // 
            // grid1
            // 
            this.grid1.AutoSizeMinHeight = 10;
            this.grid1.AutoSizeMinWidth = 10;
            this.grid1.AutoStretchColumnsToFitWidth = false;
            this.grid1.BackColor = System.Drawing.Color.White;
            this.grid1.CellsContainerCursor = System.Windows.Forms.Cursors.Default;
            this.grid1.CellsContainerToolTipText = "";
            this.grid1.Cols = 0;
            this.grid1.CustomScrollArea = new System.Drawing.Size(0, 0);
            this.grid1.CustomScrollPosition = new System.Drawing.Point(0, 0);
            this.grid1.EnableMultiSelection = true;
            this.grid1.EnableRowColSpan = true;
            this.grid1.FixedCols = 0;
            this.grid1.FixedRows = 0;
            this.grid1.GridContextMenu = SourceGrid.GridContextMenu.Paste;
            this.grid1.GridScrollPosition = new System.Drawing.Point(0, 0);
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.Redraw = true;
            this.grid1.Rows = 0;
            this.grid1.Size = new System.Drawing.Size(144, 240);
            this.grid1.TabIndex = 0;
            this.grid1.ToolTipActive = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F);
            this.buttonOK.Location = new System.Drawing.Point(208, 624);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(104, 32);
            this.buttonOK.TabIndex = 19;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.buttonCancel.Location = new System.Drawing.Point(344, 624);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(104, 32);
            this.buttonCancel.TabIndex = 18;
            this.buttonCancel.Text = "Cancel";
            // 
            // panelTypicalModulus
            // 
            this.panelTypicalModulus.Controls.Add(this.label12);
            this.panelTypicalModulus.Controls.Add(this.numTextModulus);
            this.panelTypicalModulus.Controls.Add(this.btnModulus);
            this.panelTypicalModulus.Location = new System.Drawing.Point(24, 120);
            this.panelTypicalModulus.Name = "panelTypicalModulus";
            this.panelTypicalModulus.Size = new System.Drawing.Size(264, 64);
            this.panelTypicalModulus.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(16, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(136, 23);
            this.label12.TabIndex = 12;
            this.label12.Text = "Typical Modulus (psi)";
            // 
            // numTextModulus
            // 
            this.numTextModulus.AllowNegative = true;
            this.numTextModulus.DigitsInGroup = 0;
            this.numTextModulus.Flags = 0;
            this.numTextModulus.Location = new System.Drawing.Point(48, 32);
            this.numTextModulus.MaxDecimalPlaces = 2;
            this.numTextModulus.MaxLength = 6;
            this.numTextModulus.MaxWholeDigits = 3;
            this.numTextModulus.Name = "numTextModulus";
            this.numTextModulus.Prefix = "";
            this.numTextModulus.RangeMax = 1.7976931348623157E+308;
            this.numTextModulus.RangeMin = -1.7976931348623157E+308;
            this.numTextModulus.Size = new System.Drawing.Size(72, 22);
            this.numTextModulus.TabIndex = 11;
            // 
            // btnModulus
            // 
            this.btnModulus.Location = new System.Drawing.Point(128, 32);
            this.btnModulus.Name = "btnModulus";
            this.btnModulus.Size = new System.Drawing.Size(40, 23);
            this.btnModulus.TabIndex = 10;
            this.btnModulus.Text = "...";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panelAverageModulus);
            this.groupBox2.Controls.Add(this.panelTypicalModulus);
            this.groupBox2.Controls.Add(this.panelTypicalModulusMonthly);
            this.groupBox2.Controls.Add(this.panelAverageModulusMonthly);
            this.groupBox2.Location = new System.Drawing.Point(288, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(352, 272);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Modulus Input";
            // 
            // FormUnboundMaterial
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(650, 668);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupICMInput);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUnboundMaterial";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormUnboundMaterial";
            this.Load += new System.EventHandler(this.FormUnboundMaterial_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupICMInput.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.panelAverageModulusMonthly.ResumeLayout(false);
            this.panelAverageModulus.ResumeLayout(false);
            this.panelTypicalModulusMonthly.ResumeLayout(false);
            this.panelTypicalModulus.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Moves the typical-modulus panel onto the same spot as the average-modulus panel, 24,32.
        /// This works because updateControlStatus makes at most one of them visible.
        /// </summary>
        private void FormUnboundMaterial_Load(object sender, EventArgs e)
        {
            panelTypicalModulus.Left = 24;
            panelTypicalModulus.Top = 32;
            updateControlStatus();
        }

        #region UI Controls methods
        /// <summary>
        /// Builds all three grids. Row 0 is a fixed header and column 0 a fixed, read-only label
        /// column. The wait cursor covers the build.
        /// </summary>
        private void initGridControls()
        {
            this.Cursor = Cursors.WaitCursor;

            // TYPICAL MODULUS
            grid1.Redim(13, 2);
            // Redim(13, 2) gives one header row plus 12 month rows; fixing the first row and
            // column keeps them from scrolling or taking edits.
            grid1.FixedRows = 1;
            grid1.FixedCols = 1;
            grid1.Selection.SelectionMode = GridSelectionMode.Row;
            grid1.AutoStretchColumnsToFitWidth = true;

            // headers
            grid1[0, 0] = new SourceGrid.ColHeader("Month", false, null, null);
            grid1[0, 0].TextAlignment = ContentAlignment.MiddleCenter;
            grid1[0, 1] = new SourceGrid.ColHeader("Modulus (psi)", false, null, null);
            grid1[0, 1].TextAlignment = ContentAlignment.MiddleCenter;

            // One shared model for every editable cell in grid1's column 1.
            m_CellEditor_Modulus = SourceGrid.Utility.CreateCellModel(typeof(String), "\t\t");

            // Data cells in grid1 use m_VisualProperties1, and the K columns in grid2 use
            // m_VisualProperties2; both start editing on a single click.
            m_VisualProperties1 = new SourceGrid.CellVisualProperties(false);
            m_VisualProperties1.EditableMode = EditableMode.SingleClick;

            m_VisualProperties2 = new SourceGrid.CellVisualProperties(false);
            m_VisualProperties2.EditableMode = EditableMode.SingleClick;

            m_VisualProperties = new SourceGrid.CellVisualProperties(false);
            m_VisualProperties.EditableMode = EditableMode.SingleClick;

            // EditableMode 0 selects no edit trigger, so the month and "Value" cells are
            // display-only. The control-coloured background and salmon border mark them as such.
            m_VisualProperties_ro = new SourceGrid.CellVisualProperties(false);
            m_VisualProperties_ro.BackColor = SystemColors.Control;
            m_VisualProperties_ro.Border.SetColor(Color.LightSalmon);
            m_VisualProperties_ro.EditableMode = 0;

            // Rows 1..12 map to Common.month[0..11], so Common.month needs at least 12 entries;
            // row 1 is January's slot if that array starts there.
            for (int i = 1; i < 13; i++)
            {
                grid1[i, 0] = new SourceGrid.Cell(Common.month[i - 1]);
                grid1[i, 0].VisualProperties = m_VisualProperties_ro;
                grid1[i, 0].TextAlignment = ContentAlignment.MiddleCenter;

                grid1[i, 1] = new SourceGrid.Cell("");
                grid1[i, 1].Model = m_CellEditor_Modulus;
                grid1[i, 1].VisualProperties = m_VisualProperties1;
            }
            // Run after all cells exist so the column widths fit the header and month text.
            grid1.AutoSizeAll();




            // NON-LINEAR FE MODULUS MONTHLY
            grid2.Redim(13, 4);
            // Same layout as grid1, with three value columns, K1–K3, instead of one.
            grid2.FixedRows = 1;
            grid2.FixedCols = 1;
            grid2.Selection.SelectionMode = GridSelectionMode.Row;
            grid2.AutoStretchColumnsToFitWidth = true;

            // headers
            grid2[0, 0] = new SourceGrid.ColHeader("Month", false, null, null);
            grid2[0, 0].TextAlignment = ContentAlignment.MiddleCenter;
            grid2[0, 1] = new SourceGrid.ColHeader("K1", false, null, null);
            grid2[0, 1].TextAlignment = ContentAlignment.MiddleCenter;
            grid2[0, 2] = new SourceGrid.ColHeader("K2", false, null, null);
            grid2[0, 2].TextAlignment = ContentAlignment.MiddleCenter;
            grid2[0, 3] = new SourceGrid.ColHeader("K3", false, null, null);
            grid2[0, 3].TextAlignment = ContentAlignment.MiddleCenter;


            m_CellEditor_K1 = SourceGrid.Utility.CreateCellModel(typeof(String), "\t\t");
            m_CellEditor_K2 = SourceGrid.Utility.CreateCellModel(typeof(String), "\t\t");
            m_CellEditor_K3 = SourceGrid.Utility.CreateCellModel(typeof(String), "\t\t");


            // This F2-key instance replaces grid1's single-click one in the field, but grid2's
            // data cells below take m_VisualProperties2 instead.
            m_VisualProperties = new SourceGrid.CellVisualProperties(false);
            m_VisualProperties.EditableMode = EditableMode.F2Key;

            // A fresh read-only instance for grid2's month column; grid1's month cells keep the
            // earlier one.
            m_VisualProperties_ro = new SourceGrid.CellVisualProperties(false);
            m_VisualProperties_ro.BackColor = SystemColors.Control;
            m_VisualProperties_ro.Border.SetColor(Color.LightSalmon);
            m_VisualProperties_ro.EditableMode = 0;

            for (int i = 1; i < 13; i++)
            {
                grid2[i, 0] = new SourceGrid.Cell(Common.month[i - 1]);
                grid2[i, 0].VisualProperties = m_VisualProperties_ro;
                grid2[i, 0].TextAlignment = ContentAlignment.MiddleCenter;

                // Each K column gets its own model but the same visual properties object.
                grid2[i, 1] = new SourceGrid.Cell("");
                grid2[i, 1].Model = m_CellEditor_K1;
                grid2[i, 1].VisualProperties = m_VisualProperties2;

                grid2[i, 2] = new SourceGrid.Cell("");
                grid2[i, 2].Model = m_CellEditor_K2;
                grid2[i, 2].VisualProperties = m_VisualProperties2;

                grid2[i, 3] = new SourceGrid.Cell("");
                grid2[i, 3].Model = m_CellEditor_K3;
                grid2[i, 3].VisualProperties = m_VisualProperties2;
            }
            grid2.AutoSizeAll();

            // SOIL WATER CURVE
            grid3.Redim(2, 5);
            // Redim(2, 5) leaves one data row labelled "Value" with four parameter columns, af–df.
            grid3.FixedRows = 1;
            grid3.FixedCols = 1;
            grid3.Selection.SelectionMode = GridSelectionMode.Row;
            grid3.AutoStretchColumnsToFitWidth = true;

            // headers
            grid3[0, 0] = new SourceGrid.ColHeader("Parameter", false, null, null);
            grid3[0, 0].TextAlignment = ContentAlignment.MiddleCenter;
            grid3[0, 1] = new SourceGrid.ColHeader("af", false, null, null);
            grid3[0, 1].TextAlignment = ContentAlignment.MiddleCenter;
            grid3[0, 2] = new SourceGrid.ColHeader("bf", false, null, null);
            grid3[0, 2].TextAlignment = ContentAlignment.MiddleCenter;
            grid3[0, 3] = new SourceGrid.ColHeader("cf", false, null, null);
            grid3[0, 3].TextAlignment = ContentAlignment.MiddleCenter;
            grid3[0, 4] = new SourceGrid.ColHeader("df", false, null, null);
            grid3[0, 4].TextAlignment = ContentAlignment.MiddleCenter;

            m_CellEditor_af = SourceGrid.Utility.CreateCellModel(typeof(String), "\t\t");
            m_CellEditor_bf = SourceGrid.Utility.CreateCellModel(typeof(String), "\t\t");
            m_CellEditor_cf = SourceGrid.Utility.CreateCellModel(typeof(String), "\t\t");
            m_CellEditor_df = SourceGrid.Utility.CreateCellModel(typeof(String), "\t\t");

            m_VisualProperties = new SourceGrid.CellVisualProperties(false);
            m_VisualProperties.EditableMode = EditableMode.SingleClick;

            m_VisualProperties_ro = new SourceGrid.CellVisualProperties(false);
            m_VisualProperties_ro.BackColor = SystemColors.Control;
            m_VisualProperties_ro.Border.SetColor(Color.LightSalmon);
            m_VisualProperties_ro.EditableMode = 0;

            // Runs once, for i = 1, filling the single data row.
            for (int i = 1; i < 2; i++)
            {
                grid3[i, 0] = new SourceGrid.Cell("Value");
                grid3[i, 0].VisualProperties = m_VisualProperties_ro;

                grid3[i, 1] = new SourceGrid.Cell("");
                grid3[i, 1].Model = m_CellEditor_af;
                grid3[i, 1].VisualProperties = m_VisualProperties;

                grid3[i, 2] = new SourceGrid.Cell("");
                grid3[i, 2].Model = m_CellEditor_bf;
                grid3[i, 2].VisualProperties = m_VisualProperties;

                grid3[i, 3] = new SourceGrid.Cell("");
                grid3[i, 3].Model = m_CellEditor_cf;
                grid3[i, 3].VisualProperties = m_VisualProperties;

                grid3[i, 4] = new SourceGrid.Cell("");
                grid3[i, 4].Model = m_CellEditor_df;
                grid3[i, 4].VisualProperties = m_VisualProperties;
            }
            grid3.AutoSizeAll();
            // Resets the cursor to Arrow rather than to whatever it was before.
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Wired to Click on all three level radios, so any user choice of level recomputes the
        /// panels.
        /// </summary>
        private void radioLevel_CheckedChanged(object sender, EventArgs e)
        {
            updateControlStatus();
        }

        /// <summary>
        /// Modulus is read once OK closes the dialog, so OK is refused while the typical modulus
        /// box is the one in use and empty.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only the typical-modulus path (level 1 or 3 with linear FE) enables this box. Trim
            // makes whitespace-only input count as blank. Setting DialogResult to None cancels the
            // close that buttonOK's own DialogResult.OK would otherwise start.
            if (numTextModulus.Enabled && numTextModulus.Text.Trim() == "")
            {
                MessageBox.Show("Typical Modulus needed.");
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// First disables and hides every modulus control, then turns on exactly one panel. Level 2
        /// with non-linear FE shows the monthly K grid; level 2 with linear FE shows the monthly
        /// modulus grid. Any other level, including none checked, shows the K1–K3 boxes for
        /// non-linear FE, or the typical modulus box and button for linear FE. Levels 1 and 3 are
        /// treated alike.
        /// </summary>
        private void updateControlStatus()
        {
            Console.WriteLine("Update Controls");
            numTextModulus.Enabled = false;
            btnModulus.Enabled = false;
            numTextAverageK1.Enabled = false;
            numTextAverageK2.Enabled = false;
            numTextAverageK3.Enabled = false;
            panelAverageModulus.Visible = false;
            panelAverageModulusMonthly.Visible = false;
            panelTypicalModulus.Visible = false;
            panelTypicalModulusMonthly.Visible = false;
            // Common.climateType of 0 disables the whole ICM group; any other value enables it.
            // This is rechecked on every call.
            if (Common.climateType == 0)
                groupICMInput.Enabled = false;
            else
                groupICMInput.Enabled = true;
            if (radioLevel2.Checked)
            {
                if (m_non_linear_FE)
                {
                    panelAverageModulusMonthly.Visible = true;
                }
                else
                {
                    panelTypicalModulusMonthly.Visible = true;
                }
            }
            else
            {
                if (m_non_linear_FE)
                {
                    numTextAverageK1.Enabled = true;
                    numTextAverageK2.Enabled = true;
                    numTextAverageK3.Enabled = true;
                    panelAverageModulus.Visible = true;
                }
                else
                {
                    numTextModulus.Enabled = true;
                    btnModulus.Enabled = true;
                    panelTypicalModulus.Visible = true;
                }
            }
        }
        #endregion UI Controls methods

        /// <summary>
        /// Panel switching is done by the Click handler radioLevel_CheckedChanged, not here.
        /// </summary>
        private void radioLevel2_CheckedChanged(object sender, EventArgs e)
        {
        
        }

        /// <summary>
        /// panel3 starts hidden in the designer, so the af–df grid appears only while this box is
        /// checked and hides again when it is cleared.
        /// </summary>
        private void cbSoilWaterCurvePamaters_CheckedChanged(object sender, EventArgs e)
        {
            panel3.Visible = cbSoilWaterCurvePamaters.Checked;
        }

        private void tabControlModulusInput_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

    }

}
