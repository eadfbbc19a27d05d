/*
 * Edits the properties of one asphalt layer, which live in the static Common arrays at slot
 * indexNo-1. Load copies that slot into the controls and into local buffers for the dynamic
 * modulus table and the fracture rows. It also snapshots the binder test data and rutting rows,
 * because the two sub-dialogs write those into Common directly. The level and binder radio buttons
 * drive what is visible through updateControlStatus. OK validates on mouse down and then stores
 * every entry in buttonOK_Click; Cancel, or any close other than OK, restores the snapshots.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace JALRAZO
{
	/// <summary>
	/// Material properties of an asphalt (AC overlay) layer, slot IndexNo of the AsphaltModulus_*
	/// and SuperpaveBinderGrading* arrays. The dynamic modulus comes from test data (Level 1),
	/// from gradation, volumetrics and the binder grade (Level 2) or from the binder grade alone
	/// (Level 3).
	/// </summary>
	public class FormAsphaltModulus : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelMaterialType;
		private System.Windows.Forms.Label label2;
		private AMS.TextBox.NumericTextBox numericTxtThickness;
		private System.Windows.Forms.Label label5;
		private AMS.TextBox.NumericTextBox numTxtBoxPoissonRatio;
		private System.Windows.Forms.Label label6;
		private AMS.TextBox.NumericTextBox numTxtBoxReferenceTemperature;
		private System.Windows.Forms.GroupBox groupBoxLevel;
		private System.Windows.Forms.RadioButton radioLevel1;
		private System.Windows.Forms.RadioButton radioLevel2;
		private System.Windows.Forms.RadioButton radioLevel3;
		private System.Windows.Forms.GroupBox groupBoxDynamicModulus;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown numericUpDownTemperatures;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.NumericUpDown numericUpDownFrequencies;
		private System.Windows.Forms.Panel panel1;
		private SourceGrid.Grid grid1;
		private System.Windows.Forms.GroupBox groupBoxGradation;
		private System.Windows.Forms.Label label9;
		private AMS.TextBox.NumericTextBox numTxtBox3_4Retain;
		private System.Windows.Forms.Label label10;
		private AMS.TextBox.NumericTextBox numTxtBox3_8Retain;
		private System.Windows.Forms.Label label11;
		private AMS.TextBox.NumericTextBox numTxtBoxNo4Retain;
		private System.Windows.Forms.Label label12;
		private AMS.TextBox.NumericTextBox numTxtBoxNo200Pass;
		private System.Windows.Forms.GroupBox groupBoxVolumetric;
		private System.Windows.Forms.Label label13;
		private AMS.TextBox.NumericTextBox numTxtBoxEffectiveBindContent;
		private System.Windows.Forms.Label label14;
		private AMS.TextBox.NumericTextBox numTxtBoxAirVoid;
		private System.Windows.Forms.Label label15;
		private AMS.TextBox.NumericTextBox numTxtBoxVMA;
		private System.Windows.Forms.GroupBox groupBoxBinder;
		private System.Windows.Forms.RadioButton radioBinderGrading;
		private System.Windows.Forms.RadioButton radioBinderTestData;
		private System.Windows.Forms.Label labelPG;
		private System.Windows.Forms.ComboBox comboBoxHighTemp;
		private System.Windows.Forms.ComboBox comboBoxLowTemp;
		private System.Windows.Forms.Button buttonBinderTestData;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label16;
		private AMS.TextBox.NumericTextBox numTxtBoxTotalUnitWeight;
		private System.Windows.Forms.Label label17;
		private AMS.TextBox.NumericTextBox numTxtBoxThermalConductivity;
		private System.Windows.Forms.Label label18;
		private AMS.TextBox.NumericTextBox numTxtBoxHeatCapacity;
		private System.Windows.Forms.Label label42;
		private AMS.TextBox.NumericTextBox numTxtBoxThermalContraction;
		private System.Windows.Forms.Label labelRutting;
		private System.Windows.Forms.Button buttonRuttingProperties;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.GroupBox groupBoxFracture;
		private System.Windows.Forms.Label labelFractureTemperatures;
		private System.Windows.Forms.NumericUpDown numericUpDownFractureTemperatures;
		private SourceGrid.Grid gridFracture;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private string m_str_materialType="";
		private string m_str_thickness="";

		/// <summary>
		/// Built anew by each initGrid and reused by initFractureGrid for its cells, so initGrid
		/// has to run before the fracture grid is first drawn.
		/// </summary>
		private SourceGrid.CellVisualProperties m_VisualProperties;
		private SourceGrid.ICellModel m_CellEditor_DataItem;

		/// <summary>
		/// Write-only. The text goes to the read-only label, on OK into
		/// AsphaltModulus_sMaterialType, and to the rutting dialog.
		/// </summary>
		public string MaterialType
		{
			set
			{
				m_str_materialType       = value;
				labelMaterialType.Text = value;
			}
		}

		/// <summary>
		/// The getter re-reads the box each time and refreshes the field from it. The box is
		/// read-only, so it returns what the setter put there.
		/// </summary>
		public string Thickness
		{
			get
			{
				m_str_thickness = numericTxtThickness.Text.ToString();
				return m_str_thickness;
			}
			set
			{
				m_str_thickness  = value;
				numericTxtThickness.Text   = value;
			}
		}

		private int indexNo=0;

		/// <summary>
		/// Must be set before ShowDialog. Load indexes every shared array at indexNo-1, so the
		/// default 0 gives index -1 and an IndexOutOfRangeException.
		/// </summary>
		public int IndexNo
		{
			get
			{
				return indexNo;
			}
			set
			{
				indexNo  = value;
			}
		}

		private int ifClickOK =0;
		/// <summary>
		/// 0 makes Load show defaults instead of the stored entries. This form reads the value and
		/// never changes it.
		/// </summary>
		public int IfClickOK
		{
			get
			{
				return ifClickOK;
			}
			set
			{
				ifClickOK  = value;
			}
		}

		public FormAsphaltModulus()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelMaterialType = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericTxtThickness = new AMS.TextBox.NumericTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numTxtBoxPoissonRatio = new AMS.TextBox.NumericTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.numTxtBoxReferenceTemperature = new AMS.TextBox.NumericTextBox();
            this.groupBoxLevel = new System.Windows.Forms.GroupBox();
            this.radioLevel1 = new System.Windows.Forms.RadioButton();
            this.radioLevel2 = new System.Windows.Forms.RadioButton();
            this.radioLevel3 = new System.Windows.Forms.RadioButton();
            this.groupBoxDynamicModulus = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownTemperatures = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownFrequencies = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grid1 = new SourceGrid.Grid();
            this.groupBoxGradation = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.numTxtBox3_4Retain = new AMS.TextBox.NumericTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.numTxtBox3_8Retain = new AMS.TextBox.NumericTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.numTxtBoxNo4Retain = new AMS.TextBox.NumericTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.numTxtBoxNo200Pass = new AMS.TextBox.NumericTextBox();
            this.groupBoxVolumetric = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.numTxtBoxEffectiveBindContent = new AMS.TextBox.NumericTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.numTxtBoxAirVoid = new AMS.TextBox.NumericTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.numTxtBoxVMA = new AMS.TextBox.NumericTextBox();
            this.groupBoxBinder = new System.Windows.Forms.GroupBox();
            this.radioBinderGrading = new System.Windows.Forms.RadioButton();
            this.radioBinderTestData = new System.Windows.Forms.RadioButton();
            this.labelPG = new System.Windows.Forms.Label();
            this.comboBoxHighTemp = new System.Windows.Forms.ComboBox();
            this.comboBoxLowTemp = new System.Windows.Forms.ComboBox();
            this.buttonBinderTestData = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.numTxtBoxTotalUnitWeight = new AMS.TextBox.NumericTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.numTxtBoxThermalConductivity = new AMS.TextBox.NumericTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.numTxtBoxHeatCapacity = new AMS.TextBox.NumericTextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.numTxtBoxThermalContraction = new AMS.TextBox.NumericTextBox();
            this.labelRutting = new System.Windows.Forms.Label();
            this.buttonRuttingProperties = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxFracture = new System.Windows.Forms.GroupBox();
            this.labelFractureTemperatures = new System.Windows.Forms.Label();
            this.numericUpDownFractureTemperatures = new System.Windows.Forms.NumericUpDown();
            this.gridFracture = new SourceGrid.Grid();
            this.groupBox4.SuspendLayout();
            this.groupBoxLevel.SuspendLayout();
            this.groupBoxDynamicModulus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTemperatures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrequencies)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBoxGradation.SuspendLayout();
            this.groupBoxVolumetric.SuspendLayout();
            this.groupBoxBinder.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBoxFracture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFractureTemperatures)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.labelMaterialType);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.numericTxtThickness);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.numTxtBoxPoissonRatio);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.numTxtBoxReferenceTemperature);
            this.groupBox4.Location = new System.Drawing.Point(8, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(664, 88);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Material Type:";
            // 
            // labelMaterialType
            // 
            this.labelMaterialType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelMaterialType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelMaterialType.ForeColor = System.Drawing.Color.Black;
            this.labelMaterialType.Location = new System.Drawing.Point(112, 16);
            this.labelMaterialType.Name = "labelMaterialType";
            this.labelMaterialType.Size = new System.Drawing.Size(256, 23);
            this.labelMaterialType.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(480, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Thickness(inch):";
            // 
            // numericTxtThickness
            // 
            this.numericTxtThickness.AllowNegative = true;
            this.numericTxtThickness.DigitsInGroup = 0;
            this.numericTxtThickness.Flags = 0;
            this.numericTxtThickness.Location = new System.Drawing.Point(592, 14);
            this.numericTxtThickness.MaxDecimalPlaces = 4;
            this.numericTxtThickness.MaxWholeDigits = 9;
            this.numericTxtThickness.Name = "numericTxtThickness";
            this.numericTxtThickness.Prefix = "";
            this.numericTxtThickness.RangeMax = 1.7976931348623157E+308;
            this.numericTxtThickness.RangeMin = -1.7976931348623157E+308;
            this.numericTxtThickness.ReadOnly = true;
            this.numericTxtThickness.Size = new System.Drawing.Size(56, 22);
            this.numericTxtThickness.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 23);
            this.label5.TabIndex = 4;
            this.label5.Text = "Poisson Ratio:";
            // 
            // numTxtBoxPoissonRatio
            // 
            this.numTxtBoxPoissonRatio.AllowNegative = true;
            this.numTxtBoxPoissonRatio.DigitsInGroup = 0;
            this.numTxtBoxPoissonRatio.Flags = 0;
            this.numTxtBoxPoissonRatio.Location = new System.Drawing.Point(112, 54);
            this.numTxtBoxPoissonRatio.MaxDecimalPlaces = 4;
            this.numTxtBoxPoissonRatio.MaxLength = 15;
            this.numTxtBoxPoissonRatio.MaxWholeDigits = 9;
            this.numTxtBoxPoissonRatio.Name = "numTxtBoxPoissonRatio";
            this.numTxtBoxPoissonRatio.Prefix = "";
            this.numTxtBoxPoissonRatio.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxPoissonRatio.RangeMin = -1.7976931348623157E+308;
            this.numTxtBoxPoissonRatio.Size = new System.Drawing.Size(56, 22);
            this.numTxtBoxPoissonRatio.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(400, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(184, 23);
            this.label6.TabIndex = 6;
            this.label6.Text = "Reference Temperature (F):";
            // 
            // numTxtBoxReferenceTemperature
            // 
            this.numTxtBoxReferenceTemperature.AllowNegative = true;
            this.numTxtBoxReferenceTemperature.DigitsInGroup = 0;
            this.numTxtBoxReferenceTemperature.Flags = 0;
            this.numTxtBoxReferenceTemperature.Location = new System.Drawing.Point(592, 54);
            this.numTxtBoxReferenceTemperature.MaxDecimalPlaces = 4;
            this.numTxtBoxReferenceTemperature.MaxLength = 15;
            this.numTxtBoxReferenceTemperature.MaxWholeDigits = 9;
            this.numTxtBoxReferenceTemperature.Name = "numTxtBoxReferenceTemperature";
            this.numTxtBoxReferenceTemperature.Prefix = "";
            this.numTxtBoxReferenceTemperature.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxReferenceTemperature.RangeMin = -1.7976931348623157E+308;
            this.numTxtBoxReferenceTemperature.Size = new System.Drawing.Size(56, 22);
            this.numTxtBoxReferenceTemperature.TabIndex = 7;
            // 
            // groupBoxLevel
            // 
            this.groupBoxLevel.Controls.Add(this.radioLevel1);
            this.groupBoxLevel.Controls.Add(this.radioLevel2);
            this.groupBoxLevel.Controls.Add(this.radioLevel3);
            this.groupBoxLevel.Location = new System.Drawing.Point(8, 104);
            this.groupBoxLevel.Name = "groupBoxLevel";
            this.groupBoxLevel.Size = new System.Drawing.Size(664, 56);
            this.groupBoxLevel.TabIndex = 1;
            this.groupBoxLevel.TabStop = false;
            this.groupBoxLevel.Text = "Dynamic Modulus Input Level";
            // 
            // radioLevel1
            // 
            this.radioLevel1.Location = new System.Drawing.Point(16, 24);
            this.radioLevel1.Name = "radioLevel1";
            this.radioLevel1.Size = new System.Drawing.Size(208, 20);
            this.radioLevel1.TabIndex = 0;
            this.radioLevel1.Text = "Level 1: Test Data";
            this.radioLevel1.CheckedChanged += new System.EventHandler(this.radioInput_CheckedChanged);
            // 
            // radioLevel2
            // 
            this.radioLevel2.Location = new System.Drawing.Point(232, 24);
            this.radioLevel2.Name = "radioLevel2";
            this.radioLevel2.Size = new System.Drawing.Size(208, 20);
            this.radioLevel2.TabIndex = 1;
            this.radioLevel2.Text = "Level 2: Witczak Model";
            this.radioLevel2.CheckedChanged += new System.EventHandler(this.radioInput_CheckedChanged);
            // 
            // radioLevel3
            // 
            this.radioLevel3.Checked = true;
            this.radioLevel3.Location = new System.Drawing.Point(448, 24);
            this.radioLevel3.Name = "radioLevel3";
            this.radioLevel3.Size = new System.Drawing.Size(208, 20);
            this.radioLevel3.TabIndex = 2;
            this.radioLevel3.TabStop = true;
            this.radioLevel3.Text = "Level 3: Default Value";
            this.radioLevel3.CheckedChanged += new System.EventHandler(this.radioInput_CheckedChanged);
            // 
            // groupBoxDynamicModulus
            // 
            this.groupBoxDynamicModulus.Controls.Add(this.label7);
            this.groupBoxDynamicModulus.Controls.Add(this.numericUpDownTemperatures);
            this.groupBoxDynamicModulus.Controls.Add(this.label8);
            this.groupBoxDynamicModulus.Controls.Add(this.numericUpDownFrequencies);
            this.groupBoxDynamicModulus.Controls.Add(this.panel1);
            this.groupBoxDynamicModulus.Location = new System.Drawing.Point(8, 168);
            this.groupBoxDynamicModulus.Name = "groupBoxDynamicModulus";
            this.groupBoxDynamicModulus.Size = new System.Drawing.Size(664, 248);
            this.groupBoxDynamicModulus.TabIndex = 2;
            this.groupBoxDynamicModulus.TabStop = false;
            this.groupBoxDynamicModulus.Text = "Dynamic Modulus E* (ksi)";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(128, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "No. of Temperatures";
            // 
            // numericUpDownTemperatures
            // 
            this.numericUpDownTemperatures.Location = new System.Drawing.Point(152, 24);
            this.numericUpDownTemperatures.Maximum = new System.Decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownTemperatures.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTemperatures.Name = "numericUpDownTemperatures";
            this.numericUpDownTemperatures.ReadOnly = true;
            this.numericUpDownTemperatures.Size = new System.Drawing.Size(56, 22);
            this.numericUpDownTemperatures.TabIndex = 1;
            this.numericUpDownTemperatures.Value = new System.Decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownTemperatures.ValueChanged += new System.EventHandler(this.numericUpDownTableSize_ValueChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(240, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 16);
            this.label8.TabIndex = 2;
            this.label8.Text = "No. of Frequencies";
            // 
            // numericUpDownFrequencies
            // 
            this.numericUpDownFrequencies.Location = new System.Drawing.Point(368, 24);
            this.numericUpDownFrequencies.Maximum = new System.Decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownFrequencies.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownFrequencies.Name = "numericUpDownFrequencies";
            this.numericUpDownFrequencies.ReadOnly = true;
            this.numericUpDownFrequencies.Size = new System.Drawing.Size(56, 22);
            this.numericUpDownFrequencies.TabIndex = 3;
            this.numericUpDownFrequencies.Value = new System.Decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDownFrequencies.ValueChanged += new System.EventHandler(this.numericUpDownTableSize_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.grid1);
            this.panel1.Location = new System.Drawing.Point(16, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(632, 180);
            this.panel1.TabIndex = 4;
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
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.EnableMultiSelection = true;
            this.grid1.EnableRowColSpan = true;
            this.grid1.FixedCols = 0;
            this.grid1.FixedRows = 0;
            this.grid1.GridContextMenu = SourceGrid.GridContextMenu.ColumnResize | SourceGrid.GridContextMenu.RowResize | SourceGrid.GridContextMenu.AutoSize | SourceGrid.GridContextMenu.ClearSelection | SourceGrid.GridContextMenu.CopyPasteSelection;
            this.grid1.GridScrollPosition = new System.Drawing.Point(0, 0);
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.Redraw = true;
            this.grid1.Rows = 0;
            this.grid1.Size = new System.Drawing.Size(628, 176);
            this.grid1.TabIndex = 0;
            this.grid1.ToolTipActive = true;
            // 
            // groupBoxGradation
            // 
            this.groupBoxGradation.Controls.Add(this.label9);
            this.groupBoxGradation.Controls.Add(this.numTxtBox3_4Retain);
            this.groupBoxGradation.Controls.Add(this.label10);
            this.groupBoxGradation.Controls.Add(this.numTxtBox3_8Retain);
            this.groupBoxGradation.Controls.Add(this.label11);
            this.groupBoxGradation.Controls.Add(this.numTxtBoxNo4Retain);
            this.groupBoxGradation.Controls.Add(this.label12);
            this.groupBoxGradation.Controls.Add(this.numTxtBoxNo200Pass);
            this.groupBoxGradation.Location = new System.Drawing.Point(8, 168);
            this.groupBoxGradation.Name = "groupBoxGradation";
            this.groupBoxGradation.Size = new System.Drawing.Size(328, 136);
            this.groupBoxGradation.TabIndex = 3;
            this.groupBoxGradation.TabStop = false;
            this.groupBoxGradation.Text = "Aggregate Gradation";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(216, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "% Retained 3/4 inch Sieve:";
            // 
            // numTxtBox3_4Retain
            // 
            this.numTxtBox3_4Retain.AllowNegative = false;
            this.numTxtBox3_4Retain.DigitsInGroup = 0;
            this.numTxtBox3_4Retain.Flags = 0;
            this.numTxtBox3_4Retain.Location = new System.Drawing.Point(240, 24);
            this.numTxtBox3_4Retain.MaxDecimalPlaces = 4;
            this.numTxtBox3_4Retain.MaxLength = 15;
            this.numTxtBox3_4Retain.MaxWholeDigits = 9;
            this.numTxtBox3_4Retain.Name = "numTxtBox3_4Retain";
            this.numTxtBox3_4Retain.Prefix = "";
            this.numTxtBox3_4Retain.RangeMax = 1.7976931348623157E+308;
            this.numTxtBox3_4Retain.RangeMin = 0;
            this.numTxtBox3_4Retain.Size = new System.Drawing.Size(72, 22);
            this.numTxtBox3_4Retain.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 54);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(216, 16);
            this.label10.TabIndex = 2;
            this.label10.Text = "% Retained 3/8 inch Sieve:";
            // 
            // numTxtBox3_8Retain
            // 
            this.numTxtBox3_8Retain.AllowNegative = false;
            this.numTxtBox3_8Retain.DigitsInGroup = 0;
            this.numTxtBox3_8Retain.Flags = 0;
            this.numTxtBox3_8Retain.Location = new System.Drawing.Point(240, 52);
            this.numTxtBox3_8Retain.MaxDecimalPlaces = 4;
            this.numTxtBox3_8Retain.MaxLength = 15;
            this.numTxtBox3_8Retain.MaxWholeDigits = 9;
            this.numTxtBox3_8Retain.Name = "numTxtBox3_8Retain";
            this.numTxtBox3_8Retain.Prefix = "";
            this.numTxtBox3_8Retain.RangeMax = 1.7976931348623157E+308;
            this.numTxtBox3_8Retain.RangeMin = 0;
            this.numTxtBox3_8Retain.Size = new System.Drawing.Size(72, 22);
            this.numTxtBox3_8Retain.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(16, 82);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(216, 16);
            this.label11.TabIndex = 4;
            this.label11.Text = "% Retained #4 Sieve:";
            // 
            // numTxtBoxNo4Retain
            // 
            this.numTxtBoxNo4Retain.AllowNegative = false;
            this.numTxtBoxNo4Retain.DigitsInGroup = 0;
            this.numTxtBoxNo4Retain.Flags = 0;
            this.numTxtBoxNo4Retain.Location = new System.Drawing.Point(240, 80);
            this.numTxtBoxNo4Retain.MaxDecimalPlaces = 4;
            this.numTxtBoxNo4Retain.MaxLength = 15;
            this.numTxtBoxNo4Retain.MaxWholeDigits = 9;
            this.numTxtBoxNo4Retain.Name = "numTxtBoxNo4Retain";
            this.numTxtBoxNo4Retain.Prefix = "";
            this.numTxtBoxNo4Retain.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxNo4Retain.RangeMin = 0;
            this.numTxtBoxNo4Retain.Size = new System.Drawing.Size(72, 22);
            this.numTxtBoxNo4Retain.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(16, 110);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(216, 16);
            this.label12.TabIndex = 6;
            this.label12.Text = "% Passing #200 Sieve:";
            // 
            // numTxtBoxNo200Pass
            // 
            this.numTxtBoxNo200Pass.AllowNegative = false;
            this.numTxtBoxNo200Pass.DigitsInGroup = 0;
            this.numTxtBoxNo200Pass.Flags = 0;
            this.numTxtBoxNo200Pass.Location = new System.Drawing.Point(240, 108);
            this.numTxtBoxNo200Pass.MaxDecimalPlaces = 4;
            this.numTxtBoxNo200Pass.MaxLength = 15;
            this.numTxtBoxNo200Pass.MaxWholeDigits = 9;
            this.numTxtBoxNo200Pass.Name = "numTxtBoxNo200Pass";
            this.numTxtBoxNo200Pass.Prefix = "";
            this.numTxtBoxNo200Pass.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxNo200Pass.RangeMin = 0;
            this.numTxtBoxNo200Pass.Size = new System.Drawing.Size(72, 22);
            this.numTxtBoxNo200Pass.TabIndex = 7;
            // 
            // groupBoxVolumetric
            // 
            this.groupBoxVolumetric.Controls.Add(this.label13);
            this.groupBoxVolumetric.Controls.Add(this.numTxtBoxEffectiveBindContent);
            this.groupBoxVolumetric.Controls.Add(this.label14);
            this.groupBoxVolumetric.Controls.Add(this.numTxtBoxAirVoid);
            this.groupBoxVolumetric.Controls.Add(this.label15);
            this.groupBoxVolumetric.Controls.Add(this.numTxtBoxVMA);
            this.groupBoxVolumetric.Location = new System.Drawing.Point(344, 168);
            this.groupBoxVolumetric.Name = "groupBoxVolumetric";
            this.groupBoxVolumetric.Size = new System.Drawing.Size(328, 136);
            this.groupBoxVolumetric.TabIndex = 4;
            this.groupBoxVolumetric.TabStop = false;
            this.groupBoxVolumetric.Text = "Volumetric Properties";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(16, 26);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(216, 16);
            this.label13.TabIndex = 0;
            this.label13.Text = "Effective Binder Content (%):";
            // 
            // numTxtBoxEffectiveBindContent
            // 
            this.numTxtBoxEffectiveBindContent.AllowNegative = false;
            this.numTxtBoxEffectiveBindContent.DigitsInGroup = 0;
            this.numTxtBoxEffectiveBindContent.Flags = 0;
            this.numTxtBoxEffectiveBindContent.Location = new System.Drawing.Point(240, 24);
            this.numTxtBoxEffectiveBindContent.MaxDecimalPlaces = 4;
            this.numTxtBoxEffectiveBindContent.MaxLength = 15;
            this.numTxtBoxEffectiveBindContent.MaxWholeDigits = 9;
            this.numTxtBoxEffectiveBindContent.Name = "numTxtBoxEffectiveBindContent";
            this.numTxtBoxEffectiveBindContent.Prefix = "";
            this.numTxtBoxEffectiveBindContent.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxEffectiveBindContent.RangeMin = 0;
            this.numTxtBoxEffectiveBindContent.Size = new System.Drawing.Size(72, 22);
            this.numTxtBoxEffectiveBindContent.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(16, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(216, 16);
            this.label14.TabIndex = 2;
            this.label14.Text = "Air Void (%):";
            // 
            // numTxtBoxAirVoid
            // 
            this.numTxtBoxAirVoid.AllowNegative = false;
            this.numTxtBoxAirVoid.DigitsInGroup = 0;
            this.numTxtBoxAirVoid.Flags = 0;
            this.numTxtBoxAirVoid.Location = new System.Drawing.Point(240, 52);
            this.numTxtBoxAirVoid.MaxDecimalPlaces = 4;
            this.numTxtBoxAirVoid.MaxLength = 15;
            this.numTxtBoxAirVoid.MaxWholeDigits = 9;
            this.numTxtBoxAirVoid.Name = "numTxtBoxAirVoid";
            this.numTxtBoxAirVoid.Prefix = "";
            this.numTxtBoxAirVoid.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxAirVoid.RangeMin = 0;
            this.numTxtBoxAirVoid.Size = new System.Drawing.Size(72, 22);
            this.numTxtBoxAirVoid.TabIndex = 3;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(16, 82);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(216, 16);
            this.label15.TabIndex = 4;
            this.label15.Text = "VMA (%):";
            // 
            // numTxtBoxVMA
            // 
            this.numTxtBoxVMA.AllowNegative = false;
            this.numTxtBoxVMA.DigitsInGroup = 0;
            this.numTxtBoxVMA.Flags = 0;
            this.numTxtBoxVMA.Location = new System.Drawing.Point(240, 80);
            this.numTxtBoxVMA.MaxDecimalPlaces = 4;
            this.numTxtBoxVMA.MaxLength = 15;
            this.numTxtBoxVMA.MaxWholeDigits = 9;
            this.numTxtBoxVMA.Name = "numTxtBoxVMA";
            this.numTxtBoxVMA.Prefix = "";
            this.numTxtBoxVMA.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxVMA.RangeMin = 0;
            this.numTxtBoxVMA.Size = new System.Drawing.Size(72, 22);
            this.numTxtBoxVMA.TabIndex = 5;
            // 
            // groupBoxBinder
            // 
            this.groupBoxBinder.Controls.Add(this.radioBinderGrading);
            this.groupBoxBinder.Controls.Add(this.radioBinderTestData);
            this.groupBoxBinder.Controls.Add(this.labelPG);
            this.groupBoxBinder.Controls.Add(this.comboBoxHighTemp);
            this.groupBoxBinder.Controls.Add(this.comboBoxLowTemp);
            this.groupBoxBinder.Controls.Add(this.buttonBinderTestData);
            this.groupBoxBinder.Location = new System.Drawing.Point(8, 312);
            this.groupBoxBinder.Name = "groupBoxBinder";
            this.groupBoxBinder.Size = new System.Drawing.Size(664, 96);
            this.groupBoxBinder.TabIndex = 5;
            this.groupBoxBinder.TabStop = false;
            this.groupBoxBinder.Text = "Asphalt Binder";
            // 
            // radioBinderGrading
            // 
            this.radioBinderGrading.Checked = true;
            this.radioBinderGrading.Location = new System.Drawing.Point(16, 24);
            this.radioBinderGrading.Name = "radioBinderGrading";
            this.radioBinderGrading.Size = new System.Drawing.Size(208, 20);
            this.radioBinderGrading.TabIndex = 0;
            this.radioBinderGrading.TabStop = true;
            this.radioBinderGrading.Text = "Superpave Binder Grading";
            this.radioBinderGrading.CheckedChanged += new System.EventHandler(this.radioInput_CheckedChanged);
            // 
            // radioBinderTestData
            // 
            this.radioBinderTestData.Location = new System.Drawing.Point(16, 56);
            this.radioBinderTestData.Name = "radioBinderTestData";
            this.radioBinderTestData.Size = new System.Drawing.Size(208, 20);
            this.radioBinderTestData.TabIndex = 4;
            this.radioBinderTestData.Text = "Superpave Binder Test Data";
            this.radioBinderTestData.CheckedChanged += new System.EventHandler(this.radioInput_CheckedChanged);
            // 
            // labelPG
            // 
            this.labelPG.Location = new System.Drawing.Point(240, 27);
            this.labelPG.Name = "labelPG";
            this.labelPG.Size = new System.Drawing.Size(136, 16);
            this.labelPG.TabIndex = 1;
            this.labelPG.Text = "Performance Grade PG";
            // 
            // comboBoxHighTemp
            // 
            this.comboBoxHighTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHighTemp.Location = new System.Drawing.Point(384, 24);
            this.comboBoxHighTemp.Name = "comboBoxHighTemp";
            this.comboBoxHighTemp.Size = new System.Drawing.Size(64, 22);
            this.comboBoxHighTemp.TabIndex = 2;
            // 
            // comboBoxLowTemp
            // 
            this.comboBoxLowTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLowTemp.Location = new System.Drawing.Point(456, 24);
            this.comboBoxLowTemp.Name = "comboBoxLowTemp";
            this.comboBoxLowTemp.Size = new System.Drawing.Size(64, 22);
            this.comboBoxLowTemp.TabIndex = 3;
            // 
            // buttonBinderTestData
            // 
            this.buttonBinderTestData.BackColor = System.Drawing.Color.Salmon;
            this.buttonBinderTestData.Location = new System.Drawing.Point(240, 54);
            this.buttonBinderTestData.Name = "buttonBinderTestData";
            this.buttonBinderTestData.Size = new System.Drawing.Size(64, 24);
            this.buttonBinderTestData.TabIndex = 5;
            this.buttonBinderTestData.Text = "Edit";
            this.buttonBinderTestData.UseVisualStyleBackColor = false;
            this.buttonBinderTestData.Click += new System.EventHandler(this.buttonBinderTestData_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.numTxtBoxTotalUnitWeight);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.numTxtBoxThermalConductivity);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.numTxtBoxHeatCapacity);
            this.groupBox3.Controls.Add(this.label42);
            this.groupBox3.Controls.Add(this.numTxtBoxThermalContraction);
            this.groupBox3.Location = new System.Drawing.Point(8, 424);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(664, 88);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Thermal Properties";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(424, 26);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(168, 16);
            this.label16.TabIndex = 2;
            this.label16.Text = "Unit Weight (pcf):";
            // 
            // numTxtBoxTotalUnitWeight
            // 
            this.numTxtBoxTotalUnitWeight.AllowNegative = false;
            this.numTxtBoxTotalUnitWeight.DigitsInGroup = 0;
            this.numTxtBoxTotalUnitWeight.Flags = 0;
            this.numTxtBoxTotalUnitWeight.Location = new System.Drawing.Point(592, 24);
            this.numTxtBoxTotalUnitWeight.MaxDecimalPlaces = 4;
            this.numTxtBoxTotalUnitWeight.MaxLength = 15;
            this.numTxtBoxTotalUnitWeight.MaxWholeDigits = 9;
            this.numTxtBoxTotalUnitWeight.Name = "numTxtBoxTotalUnitWeight";
            this.numTxtBoxTotalUnitWeight.Prefix = "";
            this.numTxtBoxTotalUnitWeight.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxTotalUnitWeight.RangeMin = 0;
            this.numTxtBoxTotalUnitWeight.Size = new System.Drawing.Size(56, 22);
            this.numTxtBoxTotalUnitWeight.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(16, 58);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(328, 16);
            this.label17.TabIndex = 4;
            this.label17.Text = "Thermal conductivity (BTU/hr-ft-F):";
            // 
            // numTxtBoxThermalConductivity
            // 
            this.numTxtBoxThermalConductivity.AllowNegative = true;
            this.numTxtBoxThermalConductivity.DigitsInGroup = 0;
            this.numTxtBoxThermalConductivity.Flags = 0;
            this.numTxtBoxThermalConductivity.Location = new System.Drawing.Point(352, 56);
            this.numTxtBoxThermalConductivity.MaxDecimalPlaces = 4;
            this.numTxtBoxThermalConductivity.MaxLength = 15;
            this.numTxtBoxThermalConductivity.MaxWholeDigits = 9;
            this.numTxtBoxThermalConductivity.Name = "numTxtBoxThermalConductivity";
            this.numTxtBoxThermalConductivity.Prefix = "";
            this.numTxtBoxThermalConductivity.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxThermalConductivity.RangeMin = -1.7976931348623157E+308;
            this.numTxtBoxThermalConductivity.Size = new System.Drawing.Size(56, 22);
            this.numTxtBoxThermalConductivity.TabIndex = 5;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(424, 58);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(168, 16);
            this.label18.TabIndex = 6;
            this.label18.Text = "Heat capacity (BTU/lb-F):";
            // 
            // numTxtBoxHeatCapacity
            // 
            this.numTxtBoxHeatCapacity.AllowNegative = true;
            this.numTxtBoxHeatCapacity.DigitsInGroup = 0;
            this.numTxtBoxHeatCapacity.Flags = 0;
            this.numTxtBoxHeatCapacity.Location = new System.Drawing.Point(592, 56);
            this.numTxtBoxHeatCapacity.MaxDecimalPlaces = 4;
            this.numTxtBoxHeatCapacity.MaxLength = 15;
            this.numTxtBoxHeatCapacity.MaxWholeDigits = 9;
            this.numTxtBoxHeatCapacity.Name = "numTxtBoxHeatCapacity";
            this.numTxtBoxHeatCapacity.Prefix = "";
            this.numTxtBoxHeatCapacity.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxHeatCapacity.RangeMin = -1.7976931348623157E+308;
            this.numTxtBoxHeatCapacity.Size = new System.Drawing.Size(56, 22);
            this.numTxtBoxHeatCapacity.TabIndex = 7;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(16, 26);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(328, 16);
            this.label42.TabIndex = 0;
            this.label42.Text = "Thermal Coefficient of Expansion (1e-6 in/in/F):";
            // 
            // numTxtBoxThermalContraction
            // 
            this.numTxtBoxThermalContraction.AllowNegative = true;
            this.numTxtBoxThermalContraction.DigitsInGroup = 0;
            this.numTxtBoxThermalContraction.Flags = 0;
            this.numTxtBoxThermalContraction.Location = new System.Drawing.Point(352, 24);
            this.numTxtBoxThermalContraction.MaxDecimalPlaces = 8;
            this.numTxtBoxThermalContraction.MaxLength = 15;
            this.numTxtBoxThermalContraction.MaxWholeDigits = 10;
            this.numTxtBoxThermalContraction.Name = "numTxtBoxThermalContraction";
            this.numTxtBoxThermalContraction.Prefix = "";
            this.numTxtBoxThermalContraction.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxThermalContraction.RangeMin = -1.7976931348623157E+308;
            this.numTxtBoxThermalContraction.Size = new System.Drawing.Size(56, 22);
            this.numTxtBoxThermalContraction.TabIndex = 1;
            // 
            // labelRutting
            // 
            this.labelRutting.Location = new System.Drawing.Point(16, 532);
            this.labelRutting.Name = "labelRutting";
            this.labelRutting.Size = new System.Drawing.Size(128, 16);
            this.labelRutting.TabIndex = 7;
            this.labelRutting.Text = "Rutting Properties:";
            // 
            // buttonRuttingProperties
            // 
            this.buttonRuttingProperties.BackColor = System.Drawing.Color.Salmon;
            this.buttonRuttingProperties.Location = new System.Drawing.Point(152, 528);
            this.buttonRuttingProperties.Name = "buttonRuttingProperties";
            this.buttonRuttingProperties.Size = new System.Drawing.Size(64, 24);
            this.buttonRuttingProperties.TabIndex = 8;
            this.buttonRuttingProperties.Text = "Edit";
            this.buttonRuttingProperties.UseVisualStyleBackColor = false;
            this.buttonRuttingProperties.Click += new System.EventHandler(this.buttonRuttingProperties_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonOK.Location = new System.Drawing.Point(432, 524);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(104, 32);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonOK_MouseDown);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(560, 524);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(104, 32);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBoxFracture
            // 
            this.groupBoxFracture.Controls.Add(this.labelFractureTemperatures);
            this.groupBoxFracture.Controls.Add(this.numericUpDownFractureTemperatures);
            this.groupBoxFracture.Controls.Add(this.gridFracture);
            this.groupBoxFracture.Location = new System.Drawing.Point(680, 8);
            this.groupBoxFracture.Name = "groupBoxFracture";
            this.groupBoxFracture.Size = new System.Drawing.Size(264, 208);
            this.groupBoxFracture.TabIndex = 11;
            this.groupBoxFracture.TabStop = false;
            this.groupBoxFracture.Text = "Fracture Properties";
            // 
            // labelFractureTemperatures
            // 
            this.labelFractureTemperatures.Location = new System.Drawing.Point(16, 26);
            this.labelFractureTemperatures.Name = "labelFractureTemperatures";
            this.labelFractureTemperatures.Size = new System.Drawing.Size(128, 16);
            this.labelFractureTemperatures.TabIndex = 0;
            this.labelFractureTemperatures.Text = "No. of Temperatures";
            // 
            // numericUpDownFractureTemperatures
            // 
            this.numericUpDownFractureTemperatures.Location = new System.Drawing.Point(152, 24);
            this.numericUpDownFractureTemperatures.Maximum = new System.Decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownFractureTemperatures.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownFractureTemperatures.Name = "numericUpDownFractureTemperatures";
            this.numericUpDownFractureTemperatures.ReadOnly = true;
            this.numericUpDownFractureTemperatures.Size = new System.Drawing.Size(56, 22);
            this.numericUpDownFractureTemperatures.TabIndex = 1;
            this.numericUpDownFractureTemperatures.ValueChanged += new System.EventHandler(this.numericUpDownFractureTemperatures_ValueChanged);
            // 
            // gridFracture
            // 
            this.gridFracture.AutoSizeMinHeight = 20;
            this.gridFracture.AutoStretchColumnsToFitWidth = true;
            this.gridFracture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridFracture.FixedRows = 1;
            this.gridFracture.Location = new System.Drawing.Point(16, 56);
            this.gridFracture.Name = "gridFracture";
            this.gridFracture.Size = new System.Drawing.Size(232, 140);
            this.gridFracture.TabIndex = 2;
            // 
            // FormAsphaltModulus
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(952, 568);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBoxLevel);
            this.Controls.Add(this.groupBoxDynamicModulus);
            this.Controls.Add(this.groupBoxGradation);
            this.Controls.Add(this.groupBoxVolumetric);
            this.Controls.Add(this.groupBoxBinder);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.labelRutting);
            this.Controls.Add(this.buttonRuttingProperties);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxFracture);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAsphaltModulus";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Asphalt Layer";
            this.Load += new System.EventHandler(this.FormAsphaltModulus_Load);
            this.Closed += new System.EventHandler(this.FormAsphaltModulus_Closed);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBoxLevel.ResumeLayout(false);
            this.groupBoxDynamicModulus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTemperatures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrequencies)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBoxGradation.ResumeLayout(false);
            this.groupBoxGradation.PerformLayout();
            this.groupBoxVolumetric.ResumeLayout(false);
            this.groupBoxVolumetric.PerformLayout();
            this.groupBoxBinder.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFractureTemperatures)).EndInit();
            this.groupBoxFracture.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		// Flags of the two sub-dialogs (0 not confirmed, 1 confirmed). They reach Common only on OK.
		private int superpaveTestDataOKEdit=0;
		/// <summary>
		/// Both flags are passed on or shown as green Edit buttons; they are stored in Common only
		/// by buttonOK_Click.
		/// </summary>
		private int ruttingPropertiesOKEdit=0;

		// The dynamic modulus table as edited; it reaches Common only on OK. Rows of the grid are
		// temperatures and columns frequencies, as in AsphaltModulus_DynamicModulusValues.
		private string[] temperatureValues=new string[10];
		private string[] frequencyValues=new string[10];
		private string[,] dynamicModulusValues=new string[10,10];
		/// <summary>
		/// The counts the grid is drawn with. When ValueChanged fires, the up-down controls already
		/// hold the new count, so these fields say which cells the grid still has.
		/// </summary>
		private int previousTemperatureNumbers;
		private int previousFrequencyNumbers;
		/// <summary>
		/// True only during Load. Setting the stored counts there must not save from a grid that
		/// has not been drawn yet, since that would read cells that do not exist.
		/// </summary>
		private bool directlyDrawGrid=true;

		// The fracture rows (temperature, Paris law A and n) as edited; they reach Common only on OK.
		private string[] fractureTemperatureValues=new string[5];
		private string[] fractureAValues=new string[5];
		private string[] fractureNValues=new string[5];

		// What the binder test data and rutting dialogs may write into Common before this dialog's
		// OK; buttonCancel_Click puts it back.
		private int tempTestData_Temps=0;
		/// <summary>
		/// Length 1 only until Load resizes each array to the second dimension of its Common array.
		/// </summary>
		private string[] tempTestData_TempValues=new String[1];
		private string[] tempTestData_GValues=new String[1];
		private string[] tempTestData_DeltaValues=new String[1];
		private int tempRutting_Temps=0;
		private string[] tempRutting_TempValues=new String[1];
		private string[] tempRutting_AValues=new String[1];
		private string[] tempRutting_nValues=new String[1];

		/// <summary>
		/// indexNo is 1-based and every shared array is read at indexNo-1. A layer never confirmed
		/// (IfClickOK 0) is shown with the defaults (Level 3, PG 64-22). Nothing is written to
		/// Common before OK except by the two sub-dialogs.
		/// </summary>
		private void FormAsphaltModulus_Load(object sender, System.EventArgs e)
		{
			int i, j, k;

			// Taken first, before any sub-dialog can run, so Cancel restores the rows exactly as
			// they were when the dialog opened.
			tempTestData_Temps       = Common.SuperpaveBinderTestData_Temperatures[indexNo-1];
			// GetLength(1) is the width of one layer's row in the shared table, so the snapshot
			// covers every slot and not only the temperatures in use.
			tempTestData_TempValues  = new string[Common.SuperpaveBinderTestData_TemperatureValues.GetLength(1)];
			tempTestData_GValues     = new string[tempTestData_TempValues.Length];
			tempTestData_DeltaValues = new string[tempTestData_TempValues.Length];
			for(i=0;i<tempTestData_TempValues.Length;i++)
			{
				tempTestData_TempValues[i]  = Common.SuperpaveBinderTestData_TemperatureValues[indexNo-1,i];
				tempTestData_GValues[i]     = Common.SuperpaveBinderTestData_GValues[indexNo-1,i];
				tempTestData_DeltaValues[i] = Common.SuperpaveBinderTestData_DeltaValues[indexNo-1,i];
			}
			tempRutting_Temps       = Common.RuttingPropertyData_Temperatures[indexNo-1];
			tempRutting_TempValues  = new string[Common.RuttingPropertyData_TemperatureValues.GetLength(1)];
			tempRutting_AValues     = new string[tempRutting_TempValues.Length];
			tempRutting_nValues     = new string[tempRutting_TempValues.Length];
			for(i=0;i<tempRutting_TempValues.Length;i++)
			{
				tempRutting_TempValues[i] = Common.RuttingPropertyData_TemperatureValues[indexNo-1,i];
				tempRutting_AValues[i]    = Common.RuttingPropertyData_AValues[indexNo-1,i];
				tempRutting_nValues[i]    = Common.RuttingPropertyData_nValues[indexNo-1,i];
			}

			// The grade is picked by position in the two temperature lists; the positions are
			// what Common keeps (pgHighTempIndex, pgLowTempIndex).
			for(i=0;i<Common.SuperpaveBinderGrading_highTemperatureValues.Length;i++)
				comboBoxHighTemp.Items.Add(Common.SuperpaveBinderGrading_highTemperatureValues[i]);
			for(i=0;i<Common.SuperpaveBinderGrading_lowTemperatureValues.Length;i++)
				comboBoxLowTemp.Items.Add(Common.SuperpaveBinderGrading_lowTemperatureValues[i]);

			// Only these fields take defaults. The gradation boxes and both tables below are read
			// from Common in either case. Each Checked assignment fires radioInput_CheckedChanged
			// on the way.
			if(this.IfClickOK==0)
			{
				radioLevel3.Checked                  = true;
				numTxtBoxPoissonRatio.Text           = "0.35";
				numTxtBoxReferenceTemperature.Text   = "70";
				numTxtBoxEffectiveBindContent.Text   = "11";
				numTxtBoxAirVoid.Text                = "8.5";
				numTxtBoxVMA.Text                    = "17";
				numTxtBoxTotalUnitWeight.Text        = "148";
				numTxtBoxHeatCapacity.Text           = "0.23";
				numTxtBoxThermalConductivity.Text    = "0.67";
				numTxtBoxThermalContraction.Text     = "13.5";
				radioBinderGrading.Checked           = true;
				// These are positions in the lists just filled. A list with fewer items makes
				// SelectedIndex throw ArgumentOutOfRangeException.
				comboBoxHighTemp.SelectedIndex       = 3;
				comboBoxLowTemp.SelectedIndex        = 2;
			}
			else
			{
				// Any stored name other than the two tested ones, null included, falls back to
				// Level 3.
				if(Common.AsphaltModulus_sRadioButtonLevelName[indexNo-1]=="Level 1")
					radioLevel1.Checked = true;
				else if(Common.AsphaltModulus_sRadioButtonLevelName[indexNo-1]=="Level 2")
					radioLevel2.Checked = true;
				else
					radioLevel3.Checked = true;
				numTxtBoxPoissonRatio.Text           = Common.AsphaltModulus_sPoissonRatio[indexNo-1];
				numTxtBoxReferenceTemperature.Text   = Common.AsphaltModulus_sReferenceTemperature[indexNo-1];
				numTxtBoxEffectiveBindContent.Text   = Common.AsphaltModulus_sEffectiveBindContent[indexNo-1];
				numTxtBoxAirVoid.Text                = Common.AsphaltModulus_sAirVoid[indexNo-1];
				numTxtBoxVMA.Text                    = Common.AsphaltModulus_sVMA[indexNo-1];
				numTxtBoxTotalUnitWeight.Text        = Common.AsphaltModulus_sTotalUnitWeight[indexNo-1];
				numTxtBoxHeatCapacity.Text           = Common.AsphaltModulus_sHeatCapacity[indexNo-1];
				numTxtBoxThermalConductivity.Text    = Common.AsphaltModulus_sThermalConductivity[indexNo-1];
				numTxtBoxThermalContraction.Text     = Common.AsphaltModulus_sThermalContraction[indexNo-1];
				// Both radios sit in groupBoxBinder, so checking one unchecks the other. At Level
				// 3, updateControlStatus forces grading back on whatever was stored.
				radioBinderGrading.Checked           = Common.AsphaltModulus_ifBinderGrading[indexNo-1];
				radioBinderTestData.Checked          = Common.AsphaltModulus_ifBinderTestData[indexNo-1];
				comboBoxHighTemp.SelectedIndex       = Common.SuperpaveBinderGradingpgHighTempIndex[indexNo-1];
				comboBoxLowTemp.SelectedIndex        = Common.SuperpaveBinderGradingpgLowTempIndex[indexNo-1];
			}
			// Read even for a layer that was never confirmed, so these boxes show whatever the
			// slot holds.
			numTxtBox3_4Retain.Text  = Common.AsphaltModulus_s3_4Retain[indexNo-1];
			numTxtBox3_8Retain.Text  = Common.AsphaltModulus_s3_8Retain[indexNo-1];
			numTxtBoxNo4Retain.Text  = Common.AsphaltModulus_sNo4Retain[indexNo-1];
			numTxtBoxNo200Pass.Text  = Common.AsphaltModulus_sNo200Pass[indexNo-1];

			superpaveTestDataOKEdit  = Common.AsphaltModulus_SuperpaveTestData_OKEdit[indexNo-1];
			ruttingPropertiesOKEdit  = Common.AsphaltModulus_RuttingProperties_OKEdit[indexNo-1];
			if(superpaveTestDataOKEdit==1) buttonBinderTestData.BackColor = System.Drawing.Color.LightGreen;
			if(ruttingPropertiesOKEdit==1) buttonRuttingProperties.BackColor = System.Drawing.Color.LightGreen;

			// The whole 10 by 10 block is copied, not only the counted part. Hidden values
			// therefore reappear in the grid when a count is raised.
			for(j=0;j<10;j++)
			{
				temperatureValues[j] = Common.AsphaltModulus_TemperatureValues[indexNo-1,j];
				frequencyValues[j]   = Common.AsphaltModulus_FrequencyValues[indexNo-1,j];
				for(k=0;k<10;k++)
					dynamicModulusValues[j,k] = Common.AsphaltModulus_DynamicModulusValues[indexNo-1,j,k];
			}
			// directlyDrawGrid is still true, so these do not save or redraw.
			numericUpDownTemperatures.Value = Common.AsphaltModulus_NoOfTemperatures[indexNo-1];
			numericUpDownFrequencies.Value  = Common.AsphaltModulus_NoOfFrequencies[indexNo-1];
			initGrid();
			// The counts the grid was drawn with, used by saving and validation. ValueChanged does
			// not fire when a count equals the designer value.
			previousTemperatureNumbers	= (int)numericUpDownTemperatures.Value;
			previousFrequencyNumbers	= (int)numericUpDownFrequencies.Value;
			// From here on a change of either count saves the visible cells and redraws the grid.
			directlyDrawGrid = false;

			for(j=0;j<5;j++)
			{
				fractureTemperatureValues[j] = Common.FracturePropertyData_TemperatureValues[indexNo-1,j];
				fractureAValues[j]           = Common.FracturePropertyData_AValues[indexNo-1,j];
				fractureNValues[j]           = Common.FracturePropertyData_nValues[indexNo-1,j];
			}
			// Must follow initGrid, because the ValueChanged this may fire draws with
			// m_VisualProperties and m_CellEditor_DataItem. The count must be 1 to 5. The explicit
			// initFractureGrid call after it covers an unchanged count, where no event fires.
			numericUpDownFractureTemperatures.Value = Common.FracturePropertyData_Temperatures[indexNo-1];
			initFractureGrid();

			// Runs last so the visibility matches the final level and binder choice after all the
			// assignments above.
			updateControlStatus();
		}

		private void radioInput_CheckedChanged(object sender, System.EventArgs e)
		{
			updateControlStatus();
		}

		/// <summary>
		/// Level 1 shows the test data table; Level 2 gradation, volumetrics and the binder; Level 3
		/// the binder grade alone, so binder test data can be chosen at Level 2 only.
		/// </summary>
		private void updateControlStatus()
		{
			// The modulus table and the gradation group both sit at top 168, and at most one of
			// them is visible.
			groupBoxDynamicModulus.Visible  = radioLevel1.Checked;
			groupBoxGradation.Visible       = radioLevel2.Checked;
			groupBoxVolumetric.Visible      = radioLevel2.Checked;
			groupBoxBinder.Visible          = !radioLevel1.Checked;
			
			// Gradation and volumetrics span 168 to 304, so at Level 2 the binder group goes below
			// them at 312. Otherwise it takes their place at 168.
			if(radioLevel2.Checked)
				groupBoxBinder.Top = 312;
			else
				groupBoxBinder.Top = 168;
			// This change fires radioInput_CheckedChanged and re-enters this method. The nested
			// call finds the same level and grading already checked, changes nothing further, and
			// returns.
			if(radioLevel3.Checked)
				radioBinderGrading.Checked = true;
			radioBinderGrading.Visible      = radioLevel2.Checked;
			radioBinderTestData.Visible     = radioLevel2.Checked;
			buttonBinderTestData.Visible    = radioLevel2.Checked;
			// The Edit button and the PG lists follow the binder radio even while the radios are
			// hidden.
			buttonBinderTestData.Enabled    = radioBinderTestData.Checked;
			comboBoxHighTemp.Enabled        = radioBinderGrading.Checked;
			comboBoxLowTemp.Enabled         = radioBinderGrading.Checked;
		}

		/// <summary>
		/// Rebuilds the grid from the local table: two header rows (the second holds the
		/// frequencies), then one row per temperature with its moduli. Example: 5 temperatures and
		/// 6 frequencies give a 7 x 7 grid.
		/// </summary>
		private void initGrid()
		{
			this.Cursor			= Cursors.WaitCursor;

			int rows			= (int)numericUpDownTemperatures.Value;
			int cols			= (int)numericUpDownFrequencies.Value;

			// The two extra rows are the title row and the frequency row; the extra column holds
			// the temperatures.
			grid1.Redim(rows + 2, cols + 1);

			grid1.FixedRows						= 2;
			grid1.FixedCols						= 1;
			grid1.Selection.SelectionMode		= SourceGrid.GridSelectionMode.Cell;
			
			grid1.AutoStretchColumnsToFitWidth  = true;
			grid1.AutoSizeMinHeight				= 20;

			// A Decimal editor model, shared by every editable cell of both grids.
			m_CellEditor_DataItem	= SourceGrid.Utility.CreateCellModel( typeof(System.Decimal), 0, true );

			grid1[ 0, 0] = new SourceGrid.ColHeader("Temperature(°F)", false, null, null);
			// The title covers both header rows, which leaves cell (1,0) hidden; checkModulusInput
			// skips it for that reason.
			grid1[ 0, 0].RowSpan   = 2;
			grid1[ 0, 0].TextAlignment   = ContentAlignment.MiddleCenter;
			
			grid1[ 0, 1] = new SourceGrid.ColHeader("Frequency(Hz)", false, null, null);
			grid1[ 0, 1].ColSpan   = cols;
			grid1[ 0, 1].TextAlignment   = ContentAlignment.MiddleCenter;

			m_VisualProperties = new SourceGrid.CellVisualProperties( false );
			m_VisualProperties.EditableMode = SourceGrid.EditableMode.SingleClick;
			m_VisualProperties.Border.SetColor( Color.LightSalmon);

			// Row 1 column c holds frequencyValues[c-1]. Row r from 2 holds temperature r-2 in
			// column 0 and its moduli in columns 1 to cols.
			for (int col = 1; col < cols + 1; col++)
			{
				grid1[ 1, col] = new SourceGrid.Cell(frequencyValues[col-1]);
				grid1[ 1, col].VisualProperties = m_VisualProperties;
				grid1[ 1, col].Model = m_CellEditor_DataItem;
			}
			for (int row = 2; row < rows + 2; row++)
			{
				grid1[ row, 0] = new SourceGrid.Cell(temperatureValues[row-2]);
				grid1[ row, 0].VisualProperties = m_VisualProperties;
				grid1[ row, 0].Model = m_CellEditor_DataItem;
				for (int col = 1; col < cols + 1; col++)
				{
					grid1[ row, col] = new SourceGrid.Cell(dynamicModulusValues[row-2,col-1]);
					grid1[ row, col].VisualProperties = m_VisualProperties;
					grid1[ row, col].Model = m_CellEditor_DataItem;
				}
			}

			grid1.AutoSizeAll();
			this.Cursor				= Cursors.Arrow;
		}

		/// <summary>
		/// Rebuilds the fracture grid from the local rows: a header row, then one row per
		/// temperature with its A and n. It uses the cell model and look that initGrid made.
		/// </summary>
		private void initFractureGrid()
		{
			int rows = (int)numericUpDownFractureTemperatures.Value;

			gridFracture.Redim(rows + 1, 3);
			gridFracture[ 0, 0] = new SourceGrid.ColHeader("Temperature (F)");
			gridFracture[ 0, 1] = new SourceGrid.ColHeader("A");
			gridFracture[ 0, 2] = new SourceGrid.ColHeader("n");
			for (int row = 1; row < rows + 1; row++)
			{
				gridFracture[ row, 0] = new SourceGrid.Cell(fractureTemperatureValues[row-1]);
				gridFracture[ row, 1] = new SourceGrid.Cell(fractureAValues[row-1]);
				gridFracture[ row, 2] = new SourceGrid.Cell(fractureNValues[row-1]);
				for (int col = 0; col < 3; col++)
				{
					gridFracture[ row, col].VisualProperties = m_VisualProperties;
					gridFracture[ row, col].Model = m_CellEditor_DataItem;
				}
			}
			gridFracture.AutoSizeAll();
		}

		/// <summary>
		/// Copies the rows the fracture grid shows into the local rows; a null cell gives "".
		/// Rows beyond the count stay, and come back if the count goes up again.
		/// </summary>
		private void saveFractureData()
		{
			// gridFracture.Rows still reflects the old count, because the save runs before the
			// redraw.
			for (int row = 1; row < gridFracture.Rows; row++)
			{
				fractureTemperatureValues[row-1] = Convert.ToString(gridFracture[row,0].Value);
				fractureAValues[row-1]           = Convert.ToString(gridFracture[row,1].Value);
				fractureNValues[row-1]           = Convert.ToString(gridFracture[row,2].Value);
			}
		}

		/// <summary>
		/// Saves the rows drawn so far and redraws with the new count. When Load sets the count the
		/// grid has no rows yet, so nothing is saved.
		/// </summary>
		private void numericUpDownFractureTemperatures_ValueChanged(object sender, System.EventArgs e)
		{
			saveFractureData();
			initFractureGrid();
		}

		/// <summary>
		/// Gives "" for a cell with no value, so a blank cell is stored as an empty string rather
		/// than null.
		/// </summary>
		private string cellText(int row, int col)
		{
			if(grid1[row,col].Value!=null)
				return grid1[row,col].Value.ToString();
			else
				return "";
		}

		/// <summary>
		/// Copies the cells drawn under the previous counts into the local table. Values beyond
		/// the counts stay, and come back if a count goes up again.
		/// </summary>
		private void saveDynamicModulusData()
		{
			// Example: lowering the temperatures from 5 to 4. The grid still has 7 rows, so rows 2
			// to 6 go to temperatures 0 to 4. initGrid then draws 6 rows, and temperatureValues[4]
			// waits for the count to return to 5.
			for (int col = 1; col < previousFrequencyNumbers + 1; col++)
				frequencyValues[col-1] = cellText(1, col);
			for (int row = 2; row < previousTemperatureNumbers + 2; row++)
			{
				temperatureValues[row-2] = cellText(row, 0);
				for (int col = 1; col < previousFrequencyNumbers + 1; col++)
					dynamicModulusValues[row-2,col-1] = cellText(row, col);
			}
		}

		/// <summary>
		/// Saves under the old counts, redraws, and only then records the new counts.
		/// </summary>
		private void numericUpDownTableSize_ValueChanged(object sender, System.EventArgs e)
		{
			if(!directlyDrawGrid)
			{
				// Saving must come before initGrid, which replaces every cell with values from the
				// local table.
				saveDynamicModulusData();
				initGrid();
			}
			// Also runs during Load, so the counts follow the controls even while nothing is
			// drawn.
			previousTemperatureNumbers	= (int)numericUpDownTemperatures.Value;
			previousFrequencyNumbers	= (int)numericUpDownFrequencies.Value;
		}

		/// <summary>
		/// Returns true (incomplete) at the first empty frequency, temperature or modulus cell.
		/// </summary>
		private bool checkModulusInput()
		{
			// Example with 5 temperatures and 6 frequencies: rows 1 to 6 and columns 0 to 6, with
			// (1,0) skipped. That is 6 frequency cells plus 5 rows of 7, so 41 cells are checked.
			for (int row = 1; row < previousTemperatureNumbers + 2; row++)
			{
				for (int col = 0; col < previousFrequencyNumbers + 1; col++)
				{
					if(row==1 && col==0) continue;
					if(grid1[row,col].Value==null || grid1[row,col].ToString().Equals(""))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns true when the reference temperature, unit weight, thermal conductivity or heat
		/// capacity is blank.
		/// </summary>
		private bool checkGeneralProperties()
		{
			// Poisson ratio and thermal expansion are checked separately in buttonOK_MouseDown so
			// each gets its own message.
			return numTxtBoxReferenceTemperature.Text.Trim()=="" || numTxtBoxTotalUnitWeight.Text.Trim()=="" ||
				numTxtBoxThermalConductivity.Text.Trim()=="" || numTxtBoxHeatCapacity.Text.Trim()=="";
		}

		/// <summary>
		/// Returns true when any gradation or volumetric entry is blank.
		/// </summary>
		private bool checkGradationInput()
		{
			return numTxtBox3_4Retain.Text.Trim()=="" || numTxtBox3_8Retain.Text.Trim()=="" ||
				numTxtBoxNo4Retain.Text.Trim()=="" || numTxtBoxNo200Pass.Text.Trim()=="" ||
				numTxtBoxEffectiveBindContent.Text.Trim()=="" || numTxtBoxAirVoid.Text.Trim()=="" || numTxtBoxVMA.Text.Trim()=="";
		}

		/// <summary>
		/// Validation runs on mouse down. Only when every check passes is the click raised through
		/// InvokeOnClick, which reaches buttonOK_Click and stores the entries. A grade with no
		/// entry in SuperpaveBinderGrading_RTFO_A (for example PG 46-10) is not a binder grade.
		/// </summary>
		private void buttonOK_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The checks run in this order and only the first failing one is reported. MouseDown
			// fires for any mouse button, and the handler does not look at which one.
			if( numTxtBoxPoissonRatio.Text.Trim()=="")
			{ 
				System.Windows.Forms.MessageBox.Show("Poisson Ratio needed.");
			}
			else if(numTxtBoxThermalContraction.Text.Trim()=="")
			{
				System.Windows.Forms.MessageBox.Show("Thermal Coefficient of Expansion Needed.");
			}				
			else if(checkGeneralProperties())
			{
				System.Windows.Forms.MessageBox.Show("General Properties incomplete.");
			}	
			else if(radioLevel1.Checked && checkModulusInput())
			{
				System.Windows.Forms.MessageBox.Show("Modulus Data Inputs incomplete!");
			}
			else if(radioLevel2.Checked && checkGradationInput())
			{
				System.Windows.Forms.MessageBox.Show("Gradation and Volumetric Properties incomplete.");
			}
			else if(!radioLevel1.Checked && Common.SuperpaveBinderGrading_RTFO_A[comboBoxHighTemp.SelectedIndex, comboBoxLowTemp.SelectedIndex]=="")
			{
				System.Windows.Forms.MessageBox.Show("PG " + comboBoxHighTemp.Text + comboBoxLowTemp.Text + " is not a binder grade.");
			}
			else
			{
				// This reaches buttonOK_Click and so stores all entries into Common.
				this.InvokeOnClick(buttonOK, EventArgs.Empty);
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// A key raises Click without MouseDown, whose message then names what is missing.
			if(numTxtBoxPoissonRatio.Text.Trim()=="" || numTxtBoxThermalContraction.Text.Trim()=="" || checkGeneralProperties() ||
				(radioLevel1.Checked && checkModulusInput()) || (radioLevel2.Checked && checkGradationInput()) ||
				(!radioLevel1.Checked && Common.SuperpaveBinderGrading_RTFO_A[comboBoxHighTemp.SelectedIndex, comboBoxLowTemp.SelectedIndex]==""))
			{
				// None keeps the dialog open even though buttonOK's own DialogResult is OK.
				this.DialogResult = DialogResult.None;
				// Passes null for the mouse arguments, which buttonOK_MouseDown never reads. Since
				// some check has failed here, it only shows the message.
				buttonOK_MouseDown(sender, null);
				return;
			}
			int j, k;

			// Every write below goes to slot indexNo-1, including the gradation and volumetric
			// values at any level.
			Common.AsphaltModulus_sMaterialType[indexNo-1] = m_str_materialType;
			// SIFCalc.saveToGeneralInput and the result output test for exactly these three names.
			if(radioLevel1.Checked)
				Common.AsphaltModulus_sRadioButtonLevelName[indexNo-1] = "Level 1";
			else if(radioLevel2.Checked)
				Common.AsphaltModulus_sRadioButtonLevelName[indexNo-1] = "Level 2";
			else
				Common.AsphaltModulus_sRadioButtonLevelName[indexNo-1] = "Level 3";

			Common.AsphaltModulus_sPoissonRatio[indexNo-1]          = numTxtBoxPoissonRatio.Text;
			Common.AsphaltModulus_sReferenceTemperature[indexNo-1]  = numTxtBoxReferenceTemperature.Text;
			Common.AsphaltModulus_s3_4Retain[indexNo-1]             = numTxtBox3_4Retain.Text;
			Common.AsphaltModulus_s3_8Retain[indexNo-1]             = numTxtBox3_8Retain.Text;
			Common.AsphaltModulus_sNo4Retain[indexNo-1]             = numTxtBoxNo4Retain.Text;
			Common.AsphaltModulus_sNo200Pass[indexNo-1]             = numTxtBoxNo200Pass.Text;
			Common.AsphaltModulus_sEffectiveBindContent[indexNo-1]  = numTxtBoxEffectiveBindContent.Text;
			Common.AsphaltModulus_sAirVoid[indexNo-1]               = numTxtBoxAirVoid.Text;
			Common.AsphaltModulus_sVMA[indexNo-1]                   = numTxtBoxVMA.Text;
			Common.AsphaltModulus_sTotalUnitWeight[indexNo-1]       = numTxtBoxTotalUnitWeight.Text;
			Common.AsphaltModulus_sHeatCapacity[indexNo-1]          = numTxtBoxHeatCapacity.Text;
			Common.AsphaltModulus_sThermalConductivity[indexNo-1]   = numTxtBoxThermalConductivity.Text;
			Common.AsphaltModulus_sThermalContraction[indexNo-1]    = numTxtBoxThermalContraction.Text;

			Common.AsphaltModulus_ifBinderGrading[indexNo-1]        = radioBinderGrading.Checked;
			Common.AsphaltModulus_ifBinderTestData[indexNo-1]       = radioBinderTestData.Checked;
			// The grade string is the high temperature followed by the low one without its sign,
			// for example 64 and -22 give "6422".
			Common.SuperpaveBinderGradingpgHighTempIndex[indexNo-1] = comboBoxHighTemp.SelectedIndex;
			Common.SuperpaveBinderGradingpgLowTempIndex[indexNo-1]  = comboBoxLowTemp.SelectedIndex;
			Common.SuperpaveBinderGradingTypeString[indexNo-1]      = Common.SuperpaveBinderGrading_highTemperatureValues[comboBoxHighTemp.SelectedIndex]
				+ Common.SuperpaveBinderGrading_lowTemperatureValues[comboBoxLowTemp.SelectedIndex].TrimStart('-');
			// Set to 1 when grading is chosen, and never cleared by this method.
			if(radioBinderGrading.Checked)
				Common.AsphaltModulus_SuperpaveBinderGrading_OKEdit[indexNo-1] = 1;
			// The local sub-dialog flags reach Common only here; a Cancel leaves the earlier
			// values in place.
			Common.AsphaltModulus_SuperpaveTestData_OKEdit[indexNo-1]   = superpaveTestDataOKEdit;
			Common.AsphaltModulus_RuttingProperties_OKEdit[indexNo-1]   = ruttingPropertiesOKEdit;

			// Picks up edits still in the grid cells. The stored counts are those the grid is
			// drawn with, and all 100 cells are written.
			saveDynamicModulusData();
			Common.AsphaltModulus_NoOfTemperatures[indexNo-1] = previousTemperatureNumbers;
			Common.AsphaltModulus_NoOfFrequencies[indexNo-1]  = previousFrequencyNumbers;
			for(j=0;j<10;j++)
			{
				Common.AsphaltModulus_TemperatureValues[indexNo-1,j] = temperatureValues[j];
				Common.AsphaltModulus_FrequencyValues[indexNo-1,j]   = frequencyValues[j];
				for(k=0;k<10;k++)
					Common.AsphaltModulus_DynamicModulusValues[indexNo-1,j,k] = dynamicModulusValues[j,k];
			}

			// Likewise for the fracture rows; the stored count is the one the grid shows.
			saveFractureData();
			Common.FracturePropertyData_Temperatures[indexNo-1] = (int)numericUpDownFractureTemperatures.Value;
			for(j=0;j<5;j++)
			{
				Common.FracturePropertyData_TemperatureValues[indexNo-1,j] = fractureTemperatureValues[j];
				Common.FracturePropertyData_AValues[indexNo-1,j]           = fractureAValues[j];
				Common.FracturePropertyData_nValues[indexNo-1,j]           = fractureNValues[j];
			}

			// Marks the project as changed and as needing a new consistency check.
			Common.ifNeedSave     = true;
			Common.ifConsistent   = false;			
		}

		/// <summary>
		/// Puts back the binder test data and rutting rows that the two sub-dialogs may have
		/// written since this dialog opened.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			int i;
			// Cancel closes with DialogResult Cancel, so FormAsphaltModulus_Closed calls this
			// again. Restoring the same snapshot twice gives the same result.
			Common.SuperpaveBinderTestData_Temperatures[indexNo-1] = tempTestData_Temps;
			for(i=0;i<tempTestData_TempValues.Length;i++)
			{
				Common.SuperpaveBinderTestData_TemperatureValues[indexNo-1,i] = tempTestData_TempValues[i];
				Common.SuperpaveBinderTestData_GValues[indexNo-1,i]           = tempTestData_GValues[i];
				Common.SuperpaveBinderTestData_DeltaValues[indexNo-1,i]       = tempTestData_DeltaValues[i];
			}
			Common.RuttingPropertyData_Temperatures[indexNo-1] = tempRutting_Temps;
			for(i=0;i<tempRutting_TempValues.Length;i++)
			{
				Common.RuttingPropertyData_TemperatureValues[indexNo-1,i] = tempRutting_TempValues[i];
				Common.RuttingPropertyData_AValues[indexNo-1,i]           = tempRutting_AValues[i];
				Common.RuttingPropertyData_nValues[indexNo-1,i]           = tempRutting_nValues[i];
			}
		}

		/// <summary>
		/// The title bar's close button ends the dialog without Cancel's Click, so the rows are
		/// put back here too unless OK closed it.
		/// </summary>
		private void FormAsphaltModulus_Closed(object sender, System.EventArgs e)
		{
			// When buttonOK_Click sets None the form stays open, so this runs only when the dialog
			// really closes.
			if(this.DialogResult!=DialogResult.OK)
				buttonCancel_Click(sender, e);
		}

		/// <summary>
		/// The binder test data dialog writes its rows into Common itself; its OK turns the Edit
		/// button green.
		/// </summary>
		private void buttonBinderTestData_Click(object sender, System.EventArgs e)
		{
			FormSuperpaveBinderTestData l_FormSuperpaveBinderTestData = new FormSuperpaveBinderTestData();
			// Only the slot number is passed. Whatever the dialog writes there is undone by this
			// dialog's Cancel or close, using the Load snapshot.
			l_FormSuperpaveBinderTestData.IndexNo = indexNo;

			if (l_FormSuperpaveBinderTestData.ShowDialog() == DialogResult.OK)
			{
				// A cancelled sub-dialog leaves the flag and the colour as they were.
				superpaveTestDataOKEdit = 1;
				buttonBinderTestData.BackColor = System.Drawing.Color.LightGreen;
			}
		}

		/// <summary>
		/// The rutting property dialog writes its rows into Common itself; its OK turns the Edit
		/// button green.
		/// </summary>
		private void buttonRuttingProperties_Click(object sender, System.EventArgs e)
		{
			FormRuttingPropertyData l_FormRuttingPropertyData = new FormRuttingPropertyData();
			l_FormRuttingPropertyData.IndexNo = indexNo;
			// The dialog gets the local flag, so a confirmation made earlier in this same session
			// counts even before OK stores it.
			l_FormRuttingPropertyData.IfClickOK = ruttingPropertiesOKEdit;
			l_FormRuttingPropertyData.MaterialType = m_str_materialType;

			if (l_FormRuttingPropertyData.ShowDialog() == DialogResult.OK)
			{
				ruttingPropertiesOKEdit = 1;
				buttonRuttingProperties.BackColor = System.Drawing.Color.LightGreen;
			}
		}
	}
}
