/*
 * Edits the stored properties of one layer, picked by IndexNo, in Common's static per-layer arrays
 * at index IndexNo-1. Load may first seed defaults, then snapshots the temperature and modulus
 * rows and fills the controls. The crack type and severity radio handlers overwrite crack spacing,
 * LTE and grid row 1 with preset values. The grid is always rebuilt from Common, so changing the
 * temperature count first saves the visible rows into Common. OK validates, writes the fields back
 * and marks Common as needing a save; Cancel, or closing without OK, puts back the snapshotted
 * rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace JALRAZO
{
	/// <summary>
	/// Summary description for FormExistingAC.
	/// </summary>
	public class FormExistingAC : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label labelMaterialType;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numericUpDown1;

		private int m_num_layer=1;
		private System.Windows.Forms.Panel panel1;
		private SourceGrid.Grid grid1;
		private string m_str_materialType="";
		private string m_str_thickness="";
		private string m_str_poisson="";	
		private System.Windows.Forms.Label label5;
		private AMS.TextBox.NumericTextBox numericTxtThickness;
		private AMS.TextBox.NumericTextBox numTxtBoxPoissonRatio;
		private AMS.TextBox.NumericTextBox numTxtBoxTotalUnitWeight;
		private AMS.TextBox.NumericTextBox numTxtBoxThermalContraction;
		private AMS.TextBox.NumericTextBox numTxtBoxThermalConductivity;
		private AMS.TextBox.NumericTextBox numTxtBoxHeatCapacity;
		private AMS.TextBox.NumericTextBox numTxtBoxCrackSpacing;
		private AMS.TextBox.NumericTextBox numTxtBoxLTE;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.GroupBox groupBoxLTE;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label15;
		private AMS.TextBox.NumericTextBox numTxtBoxLTE_STD;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.RadioButton radioButtonAlligator;
		private System.Windows.Forms.RadioButton radioButtonLongitudinal;
		private System.Windows.Forms.RadioButton radioButtonTransverse;
		private System.Windows.Forms.RadioButton radioButtonBlock;
		private System.Windows.Forms.RadioButton radioButtonLight;
		private System.Windows.Forms.RadioButton radioButtonMedium;
		private System.Windows.Forms.RadioButton radioButtonHeavy;
		private System.Windows.Forms.Label labelCackingSpace;
		private System.Windows.Forms.ToolTip toolTip1;

		private SourceGrid.CellVisualProperties m_VisualProperties;
		private SourceGrid.CellVisualProperties m_VisualProperties_ro;
		private SourceGrid.ICellModel m_CellEditor_DataItem;
		private System.Windows.Forms.GroupBox groupBoxTransverseCracking;
		private System.Windows.Forms.RadioButton radioButtonInputLTE;
		private System.Windows.Forms.RadioButton radioButtonInputSeverityLevel;
		private AMS.TextBox.NumericTextBox numericTextBoxTransverseCrackingLTE;
		private System.Windows.Forms.GroupBox groupBoxSeverityLevel;
		private System.Windows.Forms.Label labelLTEStd;
		private System.Windows.Forms.Label labelMeanLTE;
		/// <summary>
		/// Number of grid rows currently shown; the save and the completeness check both walk rows
		/// 1 to this value.
		/// </summary>
		private int previousTemperatureNumbers;
		/// <summary>
		/// Only stores the number and sets a fixed title; the number is not put into the title
		/// text.
		/// </summary>
		public int Layer
		{
			set
			{
				m_num_layer=value;
				this.Text = "Stabilized Materials Layer ";
			}
		}


		/// <summary>
		/// Shows the given name in the read-only label at the top of the dialog.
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
		/// The getter reads the text box each time, so it returns what the box shows rather than
		/// the last value set.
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

		public string Poisson
		{
			get
			{
				return m_str_poisson; 
			}
			set
			{
				m_str_poisson    = value;
			}

		}

		private int indexNo=0;

		/// <summary>
		/// One-based layer number; every Common access uses indexNo-1, so it must be set to 1 or
		/// more before the form loads, otherwise the array index is -1.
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
		/// When 0, Load writes default values into Common for this layer before reading them back
		/// into the controls.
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
		public FormExistingAC()
		{
			InitializeComponent();
		}

		/// <summary>
		/// While true, a change of the temperature count neither saves nor redraws the grid; Load
		/// clears it once the stored rows are drawn.
		/// </summary>
		private bool directlyDrawGrid=true;
		/// <summary>
		/// Builds the controls and titles the dialog with the given row number.
		/// </summary>
		public FormExistingAC(int row,
						string materialType,string thickness)
		{
			InitializeComponent();

			this.Text = "Material Name - Layer " + row.ToString();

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
            components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBoxSeverityLevel = new System.Windows.Forms.GroupBox();
            this.radioButtonLight = new System.Windows.Forms.RadioButton();
            this.radioButtonMedium = new System.Windows.Forms.RadioButton();
            this.radioButtonHeavy = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioButtonAlligator = new System.Windows.Forms.RadioButton();
            this.radioButtonLongitudinal = new System.Windows.Forms.RadioButton();
            this.radioButtonTransverse = new System.Windows.Forms.RadioButton();
            this.radioButtonBlock = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numTxtBoxTotalUnitWeight = new AMS.TextBox.NumericTextBox();
            this.groupBoxLTE = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBoxTransverseCracking = new System.Windows.Forms.GroupBox();
            this.radioButtonInputLTE = new System.Windows.Forms.RadioButton();
            this.labelCackingSpace = new System.Windows.Forms.Label();
            this.numTxtBoxCrackSpacing = new AMS.TextBox.NumericTextBox();
            this.radioButtonInputSeverityLevel = new System.Windows.Forms.RadioButton();
            this.numericTextBoxTransverseCrackingLTE = new AMS.TextBox.NumericTextBox();
            this.numTxtBoxLTE_STD = new AMS.TextBox.NumericTextBox();
            this.labelLTEStd = new System.Windows.Forms.Label();
            this.labelMeanLTE = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.numTxtBoxLTE = new AMS.TextBox.NumericTextBox();
            this.numTxtBoxPoissonRatio = new AMS.TextBox.NumericTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericTxtThickness = new AMS.TextBox.NumericTextBox();
            this.labelMaterialType = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grid1 = new SourceGrid.Grid();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.numTxtBoxHeatCapacity = new AMS.TextBox.NumericTextBox();
            this.numTxtBoxThermalConductivity = new AMS.TextBox.NumericTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numTxtBoxThermalContraction = new AMS.TextBox.NumericTextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBoxSeverityLevel.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBoxLTE.SuspendLayout();
            this.groupBoxTransverseCracking.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBoxSeverityLevel);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.numTxtBoxTotalUnitWeight);
            this.groupBox1.Controls.Add(this.groupBoxLTE);
            this.groupBox1.Controls.Add(this.groupBoxTransverseCracking);
            this.groupBox1.Location = new System.Drawing.Point(8, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(608, 192);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Main Cracking Pattern";
            // 
            // groupBoxSeverityLevel
            // 
            this.groupBoxSeverityLevel.Controls.Add(this.radioButtonLight);
            this.groupBoxSeverityLevel.Controls.Add(this.radioButtonMedium);
            this.groupBoxSeverityLevel.Controls.Add(this.radioButtonHeavy);
            this.groupBoxSeverityLevel.Location = new System.Drawing.Point(464, 24);
            this.groupBoxSeverityLevel.Name = "groupBoxSeverityLevel";
            this.groupBoxSeverityLevel.Size = new System.Drawing.Size(128, 160);
            this.groupBoxSeverityLevel.TabIndex = 13;
            this.groupBoxSeverityLevel.TabStop = false;
            this.groupBoxSeverityLevel.Text = "Severity Level";
            // 
            // radioButtonLight
            // 
            this.radioButtonLight.Location = new System.Drawing.Point(16, 32);
            this.radioButtonLight.Name = "radioButtonLight";
            this.radioButtonLight.Size = new System.Drawing.Size(104, 16);
            this.radioButtonLight.TabIndex = 0;
            this.radioButtonLight.Text = "Low";
            this.radioButtonLight.CheckedChanged += new System.EventHandler(this.selectedChangedOfCrackSeverity);
            // 
            // radioButtonMedium
            // 
            this.radioButtonMedium.Checked = true;
            this.radioButtonMedium.Location = new System.Drawing.Point(16, 64);
            this.radioButtonMedium.Name = "radioButtonMedium";
            this.radioButtonMedium.Size = new System.Drawing.Size(104, 16);
            this.radioButtonMedium.TabIndex = 0;
            this.radioButtonMedium.TabStop = true;
            this.radioButtonMedium.Text = "Medium";
            this.radioButtonMedium.CheckedChanged += new System.EventHandler(this.selectedChangedOfCrackSeverity);
            // 
            // radioButtonHeavy
            // 
            this.radioButtonHeavy.Location = new System.Drawing.Point(16, 96);
            this.radioButtonHeavy.Name = "radioButtonHeavy";
            this.radioButtonHeavy.Size = new System.Drawing.Size(104, 16);
            this.radioButtonHeavy.TabIndex = 0;
            this.radioButtonHeavy.Text = "High";
            this.radioButtonHeavy.CheckedChanged += new System.EventHandler(this.selectedChangedOfCrackSeverity);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioButtonAlligator);
            this.groupBox5.Controls.Add(this.radioButtonLongitudinal);
            this.groupBox5.Controls.Add(this.radioButtonTransverse);
            this.groupBox5.Controls.Add(this.radioButtonBlock);
            this.groupBox5.Location = new System.Drawing.Point(16, 24);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(168, 160);
            this.groupBox5.TabIndex = 12;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Cracking Type";
            // 
            // radioButtonAlligator
            // 
            this.radioButtonAlligator.Location = new System.Drawing.Point(16, 24);
            this.radioButtonAlligator.Name = "radioButtonAlligator";
            this.radioButtonAlligator.Size = new System.Drawing.Size(120, 16);
            this.radioButtonAlligator.TabIndex = 10;
            this.radioButtonAlligator.Text = "Alligator Cracking";
            this.radioButtonAlligator.CheckedChanged += new System.EventHandler(this.selectedChangedOfCrackType);
            // 
            // radioButtonLongitudinal
            // 
            this.radioButtonLongitudinal.Location = new System.Drawing.Point(16, 56);
            this.radioButtonLongitudinal.Name = "radioButtonLongitudinal";
            this.radioButtonLongitudinal.Size = new System.Drawing.Size(144, 16);
            this.radioButtonLongitudinal.TabIndex = 10;
            this.radioButtonLongitudinal.Text = "Longitudinal Cracking";
            this.radioButtonLongitudinal.CheckedChanged += new System.EventHandler(this.selectedChangedOfCrackType);
            // 
            // radioButtonTransverse
            // 
            this.radioButtonTransverse.Checked = true;
            this.radioButtonTransverse.Location = new System.Drawing.Point(16, 88);
            this.radioButtonTransverse.Name = "radioButtonTransverse";
            this.radioButtonTransverse.Size = new System.Drawing.Size(136, 16);
            this.radioButtonTransverse.TabIndex = 10;
            this.radioButtonTransverse.TabStop = true;
            this.radioButtonTransverse.Text = "Transverse Cracking";
            this.radioButtonTransverse.CheckedChanged += new System.EventHandler(this.selectedChangedOfCrackType);
            // 
            // radioButtonBlock
            // 
            this.radioButtonBlock.Location = new System.Drawing.Point(16, 120);
            this.radioButtonBlock.Name = "radioButtonBlock";
            this.radioButtonBlock.Size = new System.Drawing.Size(104, 16);
            this.radioButtonBlock.TabIndex = 10;
            this.radioButtonBlock.Text = "Block Cracking";
            this.radioButtonBlock.CheckedChanged += new System.EventHandler(this.selectedChangedOfCrackType);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 208);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "Unit weight (pcf)";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(160, 200);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "LTE(%)";
            this.label4.Visible = false;
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // numTxtBoxTotalUnitWeight
            // 
            this.numTxtBoxTotalUnitWeight.AllowNegative = true;
            this.numTxtBoxTotalUnitWeight.DigitsInGroup = 0;
            this.numTxtBoxTotalUnitWeight.Flags = 0;
            this.numTxtBoxTotalUnitWeight.Location = new System.Drawing.Point(464, 208);
            this.numTxtBoxTotalUnitWeight.MaxDecimalPlaces = 4;
            this.numTxtBoxTotalUnitWeight.MaxLength = 15;
            this.numTxtBoxTotalUnitWeight.MaxWholeDigits = 9;
            this.numTxtBoxTotalUnitWeight.Name = "numTxtBoxTotalUnitWeight";
            this.numTxtBoxTotalUnitWeight.Prefix = "";
            this.numTxtBoxTotalUnitWeight.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxTotalUnitWeight.RangeMin = -1.7976931348623157E+308;
            this.numTxtBoxTotalUnitWeight.Size = new System.Drawing.Size(100, 22);
            this.numTxtBoxTotalUnitWeight.TabIndex = 9;
            this.numTxtBoxTotalUnitWeight.Visible = false;
            // 
            // groupBoxLTE
            // 
            this.groupBoxLTE.Controls.Add(this.label8);
            this.groupBoxLTE.Controls.Add(this.label15);
            this.groupBoxLTE.Location = new System.Drawing.Point(264, 216);
            this.groupBoxLTE.Name = "groupBoxLTE";
            this.groupBoxLTE.Size = new System.Drawing.Size(256, 80);
            this.groupBoxLTE.TabIndex = 11;
            this.groupBoxLTE.TabStop = false;
            this.groupBoxLTE.Visible = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(24, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 16);
            this.label8.TabIndex = 10;
            this.label8.Text = "Mean";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(16, 48);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(88, 16);
            this.label15.TabIndex = 10;
            this.label15.Text = "Standard Dev.";
            // 
            // groupBoxTransverseCracking
            // 
            this.groupBoxTransverseCracking.Controls.Add(this.radioButtonInputLTE);
            this.groupBoxTransverseCracking.Controls.Add(this.labelCackingSpace);
            this.groupBoxTransverseCracking.Controls.Add(this.numTxtBoxCrackSpacing);
            this.groupBoxTransverseCracking.Controls.Add(this.radioButtonInputSeverityLevel);
            this.groupBoxTransverseCracking.Controls.Add(this.numericTextBoxTransverseCrackingLTE);
            this.groupBoxTransverseCracking.Controls.Add(this.numTxtBoxLTE_STD);
            this.groupBoxTransverseCracking.Controls.Add(this.labelLTEStd);
            this.groupBoxTransverseCracking.Controls.Add(this.labelMeanLTE);
            this.groupBoxTransverseCracking.Location = new System.Drawing.Point(200, 24);
            this.groupBoxTransverseCracking.Name = "groupBoxTransverseCracking";
            this.groupBoxTransverseCracking.Size = new System.Drawing.Size(248, 160);
            this.groupBoxTransverseCracking.TabIndex = 11;
            this.groupBoxTransverseCracking.TabStop = false;
            this.groupBoxTransverseCracking.Text = "Transverse Cracking Options";
            // 
            // radioButtonInputLTE
            // 
            this.radioButtonInputLTE.Location = new System.Drawing.Point(192, 24);
            this.radioButtonInputLTE.Name = "radioButtonInputLTE";
            this.radioButtonInputLTE.Size = new System.Drawing.Size(48, 24);
            this.radioButtonInputLTE.TabIndex = 10;
            this.radioButtonInputLTE.Text = "LTE";
            this.radioButtonInputLTE.Visible = false;
            this.radioButtonInputLTE.CheckedChanged += new System.EventHandler(this.radioButtonInputLTE_CheckedChanged);
            // 
            // labelCackingSpace
            // 
            this.labelCackingSpace.Location = new System.Drawing.Point(16, 61);
            this.labelCackingSpace.Name = "labelCackingSpace";
            this.labelCackingSpace.Size = new System.Drawing.Size(112, 16);
            this.labelCackingSpace.TabIndex = 4;
            this.labelCackingSpace.Text = "Crack Spacing (ft):";
            // 
            // numTxtBoxCrackSpacing
            // 
            this.numTxtBoxCrackSpacing.AllowNegative = true;
            this.numTxtBoxCrackSpacing.DigitsInGroup = 0;
            this.numTxtBoxCrackSpacing.Flags = 0;
            this.numTxtBoxCrackSpacing.Location = new System.Drawing.Point(192, 57);
            this.numTxtBoxCrackSpacing.MaxDecimalPlaces = 4;
            this.numTxtBoxCrackSpacing.MaxLength = 15;
            this.numTxtBoxCrackSpacing.MaxWholeDigits = 9;
            this.numTxtBoxCrackSpacing.Name = "numTxtBoxCrackSpacing";
            this.numTxtBoxCrackSpacing.Prefix = "";
            this.numTxtBoxCrackSpacing.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxCrackSpacing.RangeMin = -1.7976931348623157E+308;
            this.numTxtBoxCrackSpacing.Size = new System.Drawing.Size(48, 22);
            this.numTxtBoxCrackSpacing.TabIndex = 9;
            // 
            // radioButtonInputSeverityLevel
            // 
            this.radioButtonInputSeverityLevel.Checked = true;
            this.radioButtonInputSeverityLevel.Location = new System.Drawing.Point(16, 24);
            this.radioButtonInputSeverityLevel.Name = "radioButtonInputSeverityLevel";
            this.radioButtonInputSeverityLevel.Size = new System.Drawing.Size(104, 24);
            this.radioButtonInputSeverityLevel.TabIndex = 10;
            this.radioButtonInputSeverityLevel.TabStop = true;
            this.radioButtonInputSeverityLevel.Text = "Severity Level";
            this.radioButtonInputSeverityLevel.CheckedChanged += new System.EventHandler(this.radioButtonInputLTE_CheckedChanged);
            // 
            // numericTextBoxTransverseCrackingLTE
            // 
            this.numericTextBoxTransverseCrackingLTE.AllowNegative = false;
            this.numericTextBoxTransverseCrackingLTE.DigitsInGroup = 0;
            this.numericTextBoxTransverseCrackingLTE.Flags = 65536;
            this.numericTextBoxTransverseCrackingLTE.Location = new System.Drawing.Point(192, 88);
            this.numericTextBoxTransverseCrackingLTE.MaxDecimalPlaces = 4;
            this.numericTextBoxTransverseCrackingLTE.MaxLength = 15;
            this.numericTextBoxTransverseCrackingLTE.MaxWholeDigits = 9;
            this.numericTextBoxTransverseCrackingLTE.Name = "numericTextBoxTransverseCrackingLTE";
            this.numericTextBoxTransverseCrackingLTE.Prefix = "";
            this.numericTextBoxTransverseCrackingLTE.RangeMax = ((double)(100));
            this.numericTextBoxTransverseCrackingLTE.RangeMin = ((double)(0));
            this.numericTextBoxTransverseCrackingLTE.Size = new System.Drawing.Size(48, 22);
            this.numericTextBoxTransverseCrackingLTE.TabIndex = 9;
            this.numericTextBoxTransverseCrackingLTE.Text = "65";
            this.numericTextBoxTransverseCrackingLTE.Visible = false;
            this.numericTextBoxTransverseCrackingLTE.Leave += new System.EventHandler(this.numericTextBoxTransverseCrackingLTE_Leave);
            // 
            // numTxtBoxLTE_STD
            // 
            this.numTxtBoxLTE_STD.AllowNegative = true;
            this.numTxtBoxLTE_STD.DigitsInGroup = 0;
            this.numTxtBoxLTE_STD.Flags = 0;
            this.numTxtBoxLTE_STD.Location = new System.Drawing.Point(192, 119);
            this.numTxtBoxLTE_STD.MaxDecimalPlaces = 4;
            this.numTxtBoxLTE_STD.MaxLength = 15;
            this.numTxtBoxLTE_STD.MaxWholeDigits = 9;
            this.numTxtBoxLTE_STD.Name = "numTxtBoxLTE_STD";
            this.numTxtBoxLTE_STD.Prefix = "";
            this.numTxtBoxLTE_STD.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxLTE_STD.RangeMin = -1.7976931348623157E+308;
            this.numTxtBoxLTE_STD.Size = new System.Drawing.Size(48, 22);
            this.numTxtBoxLTE_STD.TabIndex = 9;
            this.numTxtBoxLTE_STD.Text = "5";
            this.numTxtBoxLTE_STD.Visible = false;
            // 
            // labelLTEStd
            // 
            this.labelLTEStd.Location = new System.Drawing.Point(16, 119);
            this.labelLTEStd.Name = "labelLTEStd";
            this.labelLTEStd.Size = new System.Drawing.Size(168, 16);
            this.labelLTEStd.TabIndex = 4;
            this.labelLTEStd.Text = "LTE Standard Deviation:";
            this.labelLTEStd.Visible = false;
            // 
            // labelMeanLTE
            // 
            this.labelMeanLTE.Location = new System.Drawing.Point(16, 90);
            this.labelMeanLTE.Name = "labelMeanLTE";
            this.labelMeanLTE.Size = new System.Drawing.Size(112, 16);
            this.labelMeanLTE.TabIndex = 4;
            this.labelMeanLTE.Text = "Mean LTE (%):";
            this.labelMeanLTE.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(0, 520);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(192, 16);
            this.checkBox1.TabIndex = 10;
            this.checkBox1.Text = "Load Transfer Efficiency (%)";
            this.checkBox1.Visible = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // numTxtBoxLTE
            // 
            this.numTxtBoxLTE.AllowNegative = true;
            this.numTxtBoxLTE.DigitsInGroup = 0;
            this.numTxtBoxLTE.Flags = 0;
            this.numTxtBoxLTE.Location = new System.Drawing.Point(608, 560);
            this.numTxtBoxLTE.MaxDecimalPlaces = 4;
            this.numTxtBoxLTE.MaxLength = 15;
            this.numTxtBoxLTE.MaxWholeDigits = 9;
            this.numTxtBoxLTE.Name = "numTxtBoxLTE";
            this.numTxtBoxLTE.Prefix = "";
            this.numTxtBoxLTE.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxLTE.RangeMin = -1.7976931348623157E+308;
            this.numTxtBoxLTE.Size = new System.Drawing.Size(64, 22);
            this.numTxtBoxLTE.TabIndex = 9;
            this.numTxtBoxLTE.Text = "70";
            this.numTxtBoxLTE.Visible = false;
            // 
            // numTxtBoxPoissonRatio
            // 
            this.numTxtBoxPoissonRatio.AllowNegative = true;
            this.numTxtBoxPoissonRatio.DigitsInGroup = 0;
            this.numTxtBoxPoissonRatio.Flags = 0;
            this.numTxtBoxPoissonRatio.Location = new System.Drawing.Point(544, 56);
            this.numTxtBoxPoissonRatio.MaxDecimalPlaces = 4;
            this.numTxtBoxPoissonRatio.MaxLength = 15;
            this.numTxtBoxPoissonRatio.MaxWholeDigits = 9;
            this.numTxtBoxPoissonRatio.Name = "numTxtBoxPoissonRatio";
            this.numTxtBoxPoissonRatio.Prefix = "";
            this.numTxtBoxPoissonRatio.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxPoissonRatio.RangeMin = -1.7976931348623157E+308;
            this.numTxtBoxPoissonRatio.Size = new System.Drawing.Size(48, 22);
            this.numTxtBoxPoissonRatio.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(448, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 23);
            this.label5.TabIndex = 4;
            this.label5.Text = "Poisson Ratio:";
            // 
            // numericTxtThickness
            // 
            this.numericTxtThickness.AllowNegative = true;
            this.numericTxtThickness.DigitsInGroup = 0;
            this.numericTxtThickness.Flags = 0;
            this.numericTxtThickness.Location = new System.Drawing.Point(552, 16);
            this.numericTxtThickness.MaxDecimalPlaces = 4;
            this.numericTxtThickness.MaxWholeDigits = 9;
            this.numericTxtThickness.Name = "numericTxtThickness";
            this.numericTxtThickness.Prefix = "";
            this.numericTxtThickness.RangeMax = 1.7976931348623157E+308;
            this.numericTxtThickness.RangeMin = -1.7976931348623157E+308;
            this.numericTxtThickness.ReadOnly = true;
            this.numericTxtThickness.Size = new System.Drawing.Size(40, 22);
            this.numericTxtThickness.TabIndex = 12;
            // 
            // labelMaterialType
            // 
            this.labelMaterialType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelMaterialType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelMaterialType.ForeColor = System.Drawing.Color.Black;
            this.labelMaterialType.Location = new System.Drawing.Point(112, 16);
            this.labelMaterialType.Name = "labelMaterialType";
            this.labelMaterialType.Size = new System.Drawing.Size(256, 23);
            this.labelMaterialType.TabIndex = 11;
            this.labelMaterialType.Text = "label14";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(448, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Thickness(inch):";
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.numericUpDown1);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new System.Drawing.Point(136, 304);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(344, 152);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "FWD Backcalculated Modulus";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.grid1);
            this.panel1.Location = new System.Drawing.Point(32, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(284, 88);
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
            this.grid1.Size = new System.Drawing.Size(280, 84);
            this.grid1.TabIndex = 0;
            this.grid1.ToolTipActive = true;
            this.grid1.Load += new System.EventHandler(this.grid1_Load);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(176, 24);
            this.numericUpDown1.Maximum = new System.Decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.ReadOnly = true;
            this.numericUpDown1.Size = new System.Drawing.Size(104, 22);
            this.numericUpDown1.TabIndex = 3;
            this.numericUpDown1.Value = new System.Decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(32, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 23);
            this.label6.TabIndex = 2;
            this.label6.Text = "No. of Temperatures";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.numTxtBoxHeatCapacity);
            this.groupBox3.Controls.Add(this.numTxtBoxThermalConductivity);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Location = new System.Drawing.Point(32, 544);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(584, 104);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Thermal Properties";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label7.Location = new System.Drawing.Point(160, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 14);
            this.label7.TabIndex = 14;
            this.label7.Text = "0";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(32, 72);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(312, 23);
            this.label13.TabIndex = 13;
            this.label13.Text = "Heat capacity (BTU/U-F    ):";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label12.Location = new System.Drawing.Point(224, 48);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 14);
            this.label12.TabIndex = 12;
            this.label12.Text = "0";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label11.Location = new System.Drawing.Point(272, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(16, 14);
            this.label11.TabIndex = 11;
            this.label11.Text = "-6";
            // 
            // numTxtBoxHeatCapacity
            // 
            this.numTxtBoxHeatCapacity.AllowNegative = true;
            this.numTxtBoxHeatCapacity.DigitsInGroup = 0;
            this.numTxtBoxHeatCapacity.Flags = 0;
            this.numTxtBoxHeatCapacity.Location = new System.Drawing.Point(464, 72);
            this.numTxtBoxHeatCapacity.MaxDecimalPlaces = 4;
            this.numTxtBoxHeatCapacity.MaxLength = 15;
            this.numTxtBoxHeatCapacity.MaxWholeDigits = 9;
            this.numTxtBoxHeatCapacity.Name = "numTxtBoxHeatCapacity";
            this.numTxtBoxHeatCapacity.Prefix = "";
            this.numTxtBoxHeatCapacity.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxHeatCapacity.RangeMin = -1.7976931348623157E+308;
            this.numTxtBoxHeatCapacity.Size = new System.Drawing.Size(100, 22);
            this.numTxtBoxHeatCapacity.TabIndex = 10;
            // 
            // numTxtBoxThermalConductivity
            // 
            this.numTxtBoxThermalConductivity.AllowNegative = true;
            this.numTxtBoxThermalConductivity.DigitsInGroup = 0;
            this.numTxtBoxThermalConductivity.Flags = 0;
            this.numTxtBoxThermalConductivity.Location = new System.Drawing.Point(464, 48);
            this.numTxtBoxThermalConductivity.MaxDecimalPlaces = 4;
            this.numTxtBoxThermalConductivity.MaxLength = 15;
            this.numTxtBoxThermalConductivity.MaxWholeDigits = 9;
            this.numTxtBoxThermalConductivity.Name = "numTxtBoxThermalConductivity";
            this.numTxtBoxThermalConductivity.Prefix = "";
            this.numTxtBoxThermalConductivity.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxThermalConductivity.RangeMin = -1.7976931348623157E+308;
            this.numTxtBoxThermalConductivity.Size = new System.Drawing.Size(100, 22);
            this.numTxtBoxThermalConductivity.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(32, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(288, 23);
            this.label9.TabIndex = 2;
            this.label9.Text = "Mix-coefficient thermal contraction (in/in/F):";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(32, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(312, 23);
            this.label10.TabIndex = 4;
            this.label10.Text = "Thermal conductivity (BTU/hr-ft-F      ):";
            // 
            // numTxtBoxThermalContraction
            // 
            this.numTxtBoxThermalContraction.AllowNegative = true;
            this.numTxtBoxThermalContraction.DigitsInGroup = 0;
            this.numTxtBoxThermalContraction.Flags = 0;
            this.numTxtBoxThermalContraction.Location = new System.Drawing.Point(312, 56);
            this.numTxtBoxThermalContraction.MaxDecimalPlaces = 8;
            this.numTxtBoxThermalContraction.MaxLength = 15;
            this.numTxtBoxThermalContraction.MaxWholeDigits = 10;
            this.numTxtBoxThermalContraction.Name = "numTxtBoxThermalContraction";
            this.numTxtBoxThermalContraction.Prefix = "";
            this.numTxtBoxThermalContraction.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxThermalContraction.RangeMin = -1.7976931348623157E+308;
            this.numTxtBoxThermalContraction.Size = new System.Drawing.Size(56, 22);
            this.numTxtBoxThermalContraction.TabIndex = 8;
            this.toolTip1.SetToolTip(this.numTxtBoxThermalContraction, " Limestone: 12.5 \n Gravel: 14.0 \n Others: 13.5");
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonOK.Location = new System.Drawing.Point(184, 464);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(104, 32);
            this.buttonOK.TabIndex = 18;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonOK_MouseDown);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(344, 464);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(104, 32);
            this.buttonCancel.TabIndex = 17;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label42);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.labelMaterialType);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.numericTxtThickness);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.numTxtBoxPoissonRatio);
            this.groupBox4.Controls.Add(this.numTxtBoxThermalContraction);
            this.groupBox4.Location = new System.Drawing.Point(8, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(608, 88);
            this.groupBox4.TabIndex = 19;
            this.groupBox4.TabStop = false;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(8, 56);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(272, 16);
            this.label42.TabIndex = 13;
            this.label42.Text = "Thermal Coefficient of Expansion (1e-6 in/in/F):";
            // 
            // FormExistingAC
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(674, 504);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.numTxtBoxLTE);
            this.Controls.Add(this.checkBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExistingAC";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Existing AC";
            this.Load += new System.EventHandler(this.FormExistingAC_Load);
            this.Closed += new System.EventHandler(this.FormExistingAC_Closed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxSeverityLevel.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBoxLTE.ResumeLayout(false);
            this.groupBoxTransverseCracking.ResumeLayout(false);
            this.groupBoxTransverseCracking.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		private void groupBox2_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void grid1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		/// <summary>
		/// The order matters: defaults, then a snapshot, then a one-row grid, then radio buttons
		/// whose handlers write presets, and then the stored values that override those presets.
		/// </summary>
		private void FormExistingAC_Load(object sender, System.EventArgs e)
		{
			if(this.IfClickOK==0)
			{
				Common.ExistingAC_sPoissonRatio[indexNo-1]		="0.35";
				Common.ExistingAC_sCrackSpacing[indexNo-1]		="15";
				
				
				Common.ExistingAC_ifRadioButtonLight[indexNo-1] 	= false;
				Common.ExistingAC_ifRadioButtonMedium[indexNo-1]	= true;
				Common.ExistingAC_ifRadioButtonHeavy[indexNo-1]  	= false;
				Common.ExistingAC_ifRadioButtonAlligator[indexNo-1]        = false;
				Common.ExistingAC_ifRadioButtonLongitudinal[indexNo-1]     = false;
				Common.ExistingAC_ifRadioButtonTransverse[indexNo-1]       = true;
				Common.ExistingAC_ifRadioButtonBlock[indexNo-1]            = false;
				Common.ExistingAC_ifRadioInputLTE[indexNo-1]   	= false;
			}

			// Snapshot used by buttonCancel_Click to restore the rows, because spinner changes
			// write into Common before OK is pressed.
			tempExistingAC_Temps = Common.ExistingAC_Temperatures[indexNo-1];
			tempExistingAC_TempValues		= new string[tempExistingAC_Temps];
			tempExistingAC_Moduluses		= new string [tempExistingAC_Temps];
			
			for(int inumTemp=0;inumTemp<tempExistingAC_Temps;inumTemp++)
			{
				tempExistingAC_TempValues[inumTemp]  = Common.ExistingAC_TemperatureValues[indexNo-1,inumTemp];
				
				tempExistingAC_Moduluses[inumTemp] = Common.ExistingAC_ResilientModulus[indexNo-1,inumTemp];
			}



			// The designer value is 3, so this raises ValueChanged; with directlyDrawGrid true it
			// only sets previousTemperatureNumbers to 1.
			numericUpDown1.Value					= 1;
			
			// The radio handlers below write grid1[1,0] and grid1[1,1], so a grid with a row 1 has
			// to exist before they run.
			initGrid();
			
			numTxtBoxPoissonRatio.Text = Common.ExistingAC_sPoissonRatio[indexNo-1];
			numTxtBoxTotalUnitWeight.Text 			= Common.ExistingAC_sTotalUnitWeight[indexNo-1];
			
			checkBox1.Checked						= Common.ExistingAC_ifLTE[indexNo-1];
			
			// Setting these raises selectedChangedOfCrackType and selectedChangedOfCrackSeverity,
			// which write type defaults into crack spacing, LTE and grid row 1. The stored values
			// are therefore loaded after them, and the grid is redrawn from Common below.
			radioButtonAlligator.Checked  = Common.ExistingAC_ifRadioButtonAlligator[indexNo-1];
			radioButtonLongitudinal.Checked = Common.ExistingAC_ifRadioButtonLongitudinal[indexNo-1];
			radioButtonTransverse.Checked = Common.ExistingAC_ifRadioButtonTransverse[indexNo-1];
			radioButtonBlock.Checked  = Common.ExistingAC_ifRadioButtonBlock[indexNo-1];
			radioButtonInputLTE.Checked = Common.ExistingAC_ifRadioInputLTE[indexNo-1];

			radioButtonLight.Checked  = Common.ExistingAC_ifRadioButtonLight[indexNo-1];
			radioButtonMedium.Checked = Common.ExistingAC_ifRadioButtonMedium[indexNo-1];
			radioButtonHeavy.Checked  = Common.ExistingAC_ifRadioButtonHeavy[indexNo-1];
			
			// Loaded after the radio buttons, since selectedChangedOfCrackType sets crack spacing
			// to 15 or 5.
			numTxtBoxCrackSpacing.Text = Common.ExistingAC_sCrackSpacing[indexNo-1];
			
			// LTE goes to the transverse box only in LTE input mode, the same test buttonOK_Click
			// uses when saving it.
			if(groupBoxTransverseCracking.Visible && radioButtonInputLTE.Checked)
			{
				numericTextBoxTransverseCrackingLTE.Text = Common.ExistingAC_sLTE[indexNo-1];
				groupBoxSeverityLevel.Visible = false;
			}
			else
			{
				numTxtBoxLTE.Text = Common.ExistingAC_sLTE[indexNo-1];
				groupBoxSeverityLevel.Visible = true;
			}

			numTxtBoxLTE_STD.Text = Common.ExistingAC_sLTE_STD[indexNo-1];
			
			numTxtBoxThermalContraction.Text    = Common.ExistingAC_sThermalContraction[indexNo-1];
			numTxtBoxThermalConductivity.Text   = Common.ExistingAC_sThermalConductivity[indexNo-1];
			numTxtBoxHeatCapacity.Text   = Common.ExistingAC_sHeatCapacity[indexNo-1];
			
			// directlyDrawGrid is still true, so this does not save the visible row (it may hold
			// the defaults written above) over the stored rows; initGrid draws them from Common.
			numericUpDown1.Value	= Common.ExistingAC_Temperatures[indexNo-1];
			
			// From here on, spinner changes save the visible rows before the grid is redrawn.
			directlyDrawGrid		= false;
			initGrid();
			previousTemperatureNumbers	= (int)numericUpDown1.Value;	

			// Same child visibility rule as checkBox1_CheckedChanged; repeated because setting
			// Checked to its current value raises no event.
			if(checkBox1.Checked)
			{
				foreach(Control control in groupBoxLTE.Controls)
					control.Visible     = true;
			}
			else 
			{
				foreach(Control control in groupBoxLTE.Controls)
					control.Visible     = false;
			}

		}
			
		/// <summary>
		/// Runs for the radio button being cleared and the one being set, so it reads the checked
		/// states rather than the sender. Transverse uses a crack spacing of 15 and keeps its
		/// options group; other types use 5. Example: Longitudinal with Heavy severity gives LTE
		/// 55, one grid row of 77 and 500.
		/// </summary>
		private void selectedChangedOfCrackType(object sender, System.EventArgs e)
		{
			if(radioButtonTransverse.Checked)
			{
				numTxtBoxCrackSpacing.Text = "15";
				groupBoxTransverseCracking.Visible = true;
				numTxtBoxCrackSpacing.Visible = true;
				
				if(!radioButtonInputLTE.Checked)
					groupBoxSeverityLevel.Visible = true;
				else
					groupBoxSeverityLevel.Visible = false;
			}
			else if(radioButtonAlligator.Checked)
			{
				numTxtBoxCrackSpacing.Text= "5";
				numTxtBoxLTE_STD.Text = "5";
				groupBoxTransverseCracking.Visible = false;
				numTxtBoxCrackSpacing.Visible = false;
				groupBoxSeverityLevel.Visible = true;
			}
			else
			{
				numTxtBoxCrackSpacing.Text= "5";
				numTxtBoxLTE_STD.Text = "5";
				groupBoxTransverseCracking.Visible = false;
				numTxtBoxCrackSpacing.Visible = false;
				groupBoxSeverityLevel.Visible = true;

			}

			// Alligator sets LTE to 90 and takes the row-1 modulus from severity: Low 100, Medium
			// 75, High 50; other types take LTE from severity: Low 85, Medium 70, High 55.
			if(!radioButtonAlligator.Checked)
			{
				if(radioButtonLight.Checked)    numTxtBoxLTE.Text = "85";
				if(radioButtonMedium.Checked)   numTxtBoxLTE.Text = "70";
				if(radioButtonHeavy.Checked)    numTxtBoxLTE.Text = "55";
				// After Load, a change in count saves the old rows to Common and redraws a single
				// row before row 1 is overwritten here.
				numericUpDown1.Value				= 1;
				grid1[ 1,0].Value   = "77";
				grid1[ 1,1].Value   = "500";
			}
			else
			{
				numTxtBoxLTE.Text = "90";
				numericUpDown1.Value				= 1;
				grid1[ 1,0].Value   = "77";
				if(radioButtonLight.Checked)  grid1[ 1,1].Value   = "100";
				if(radioButtonMedium.Checked) grid1[ 1,1].Value   = "75";
				if(radioButtonHeavy.Checked)  grid1[ 1,1].Value   = "50";
			}
				
		}
			
		/// <summary>
		/// Applies the same severity mapping as selectedChangedOfCrackType without changing crack
		/// spacing or group visibility; only Alligator also resets the grid to one row.
		/// </summary>
		private void selectedChangedOfCrackSeverity(object sender, System.EventArgs e)
		{
			numTxtBoxLTE_STD.Text = "5";
			
			if(!radioButtonAlligator.Checked)
			{
				if(radioButtonLight.Checked)    numTxtBoxLTE.Text = "85";
				if(radioButtonMedium.Checked)   numTxtBoxLTE.Text = "70";
				if(radioButtonHeavy.Checked)    numTxtBoxLTE.Text = "55";
			}
			else
			{
				numTxtBoxLTE.Text = "90";
				numericUpDown1.Value				= 1;
				grid1[ 1,0].Value   = "77";
				if(radioButtonLight.Checked)  grid1[ 1,1].Value   = "100";
				if(radioButtonMedium.Checked) grid1[ 1,1].Value   = "75";
				if(radioButtonHeavy.Checked)  grid1[ 1,1].Value   = "50";
			}
				
		}
			
			
		/// <summary>
		/// Rebuilds the grid from Common and not from the current cells, so unsaved edits are lost
		/// unless saveResilientModulusData runs first. Row 0 holds the two headers and rows 1 to N
		/// hold temperature and modulus, N being the spinner value (1 to 4).
		/// </summary>
		private void initGrid()
		{ 
			this.Cursor			= Cursors.WaitCursor;
			
			int rows			= (int)numericUpDown1.Value;

			// One extra row for the header, so a count of 3 gives a grid of 4 rows by 2 columns.
			grid1.Redim(rows + 1, 2);

			grid1.FixedRows						= 1;
			grid1.FixedCols						= 2;
			grid1.Selection.SelectionMode		= SourceGrid.GridSelectionMode.Cell;
			
			grid1.AutoStretchColumnsToFitWidth  = true;
			grid1.AutoSizeMinHeight				= 20;

			// One decimal editor model is shared by every data cell in both columns.
			m_CellEditor_DataItem	= SourceGrid.Utility.CreateCellModel( typeof(System.Decimal), 0, true );
			
			grid1[ 0, 0] = new SourceGrid.ColHeader("Temperature(°F)", false, null, null);
			grid1[ 0, 0].ColSpan   = 1;
			grid1[ 0, 0].TextAlignment   = ContentAlignment.MiddleCenter;
			
			grid1[ 0, 1] = new SourceGrid.ColHeader("Modulus(ksi)", false, null, null);
			grid1[ 0, 1].ColSpan   = 1;
			grid1[ 0, 1].TextAlignment   = ContentAlignment.MiddleCenter;


			m_VisualProperties = new SourceGrid.CellVisualProperties( false );
				
			m_VisualProperties.EditableMode = SourceGrid.EditableMode.SingleClick;
			m_VisualProperties.Border.SetColor( Color.LightSalmon);

			m_VisualProperties_ro = new SourceGrid.CellVisualProperties( false );
				
			m_VisualProperties_ro.BackColor			= SystemColors.Control;
			m_VisualProperties_ro.EditableMode      = SourceGrid.EditableMode.None;


			for (int row = 1; row < rows + 1; row++)
			{
				grid1[ row, 0] = new SourceGrid.Cell(Common.ExistingAC_TemperatureValues[indexNo-1,row-1]);
				grid1[ row, 0].VisualProperties = m_VisualProperties;
				grid1[ row, 0].Model = m_CellEditor_DataItem;
				
				grid1[ row, 1] = new SourceGrid.Cell(Common.ExistingAC_ResilientModulus[indexNo-1,row-1]);
				grid1[ row, 1].Model = m_CellEditor_DataItem;
				grid1[ row, 1].VisualProperties = m_VisualProperties;
			}
				
			grid1.AutoSizeAll();
			this.Cursor				= Cursors.Arrow;
		}
			
			
		/// <summary>
		/// Returns true when a temperature or modulus cell is null or empty, stopping at the first
		/// one found.
		/// </summary>
		private bool checkModulusInput()
		{
			bool ifNotComplete=false;
			for (int row = 1; row < previousTemperatureNumbers + 1; row++)
			{
				
				if(grid1[row,0].Value==null || grid1[row,0].ToString().Equals("")) 
				{
					ifNotComplete=true;
					return ifNotComplete;
				}

				if(grid1[row,1].Value==null || grid1[row,1].ToString().Equals(""))
				{
					ifNotComplete=true;
					return ifNotComplete;
				}

			}
			return ifNotComplete;
			
		}

		/// <summary>
		/// Returns true when crack spacing is blank, or when the LTE checkbox is checked and the
		/// LTE box is blank.
		/// </summary>
		private bool checkGeneralProperties()
		{
			bool ifNotComplete=false;

	
			if(numTxtBoxCrackSpacing.Text.Trim()=="")				
			{ 
				ifNotComplete = true;
				return ifNotComplete;
			}
			if(checkBox1.Checked)
			{
				if(numTxtBoxLTE.Text.Trim()=="")						
				{ 
					ifNotComplete = true;
					return ifNotComplete;
				}
			}
			return ifNotComplete;
			
		}


		/// <summary>
		/// Load fills these with the stored count and rows; Cancel writes them back.
		/// </summary>
		private int tempExistingAC_Temps=0;
		private string[] tempExistingAC_TempValues=new String[1];
		private string[] tempExistingAC_Moduluses=new String[1];
		
		/// <summary>
		/// Writes the row count and rows 1 to previousTemperatureNumbers into Common, storing an
		/// empty string for a null cell. Rows beyond the count stay in Common, so going from 3 to 2
		/// and back to 3 brings row 3 back.
		/// </summary>
		private	void saveResilientModulusData()
		{
			Common.ExistingAC_Temperatures[indexNo-1]=previousTemperatureNumbers;
			
			for (int row = 1; row < previousTemperatureNumbers + 1; row++)
			{
				if(grid1[row,0].Value!=null)
					Common.ExistingAC_TemperatureValues[indexNo-1,row-1]	=grid1[row,0].Value.ToString();
				else
					Common.ExistingAC_TemperatureValues[indexNo-1,row-1]	="";
				
				if(grid1[row,1].Value!=null)
					Common.ExistingAC_ResilientModulus[indexNo-1,row-1]	=grid1[row,1].Value.ToString();
				else
					Common.ExistingAC_ResilientModulus[indexNo-1,row-1]	="";
			}

			
			
		}
		
		/// <summary>
		/// previousTemperatureNumbers still holds the old count here, so the save walks the rows
		/// the grid had before the change; for 3 to 2 it saves three rows and then draws two.
		/// </summary>
		private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
			if(!directlyDrawGrid)
			{	saveResilientModulusData();
				initGrid();
			}
			previousTemperatureNumbers	= Convert.ToInt32(numericUpDown1.Value);
		}

		private void label4_Click(object sender, System.EventArgs e)
		{
		
		}

	
		/// <summary>
		/// Checks the inputs in a fixed order and reports only the first missing one; when all are
		/// present it raises the button's Click itself.
		/// </summary>
		private void buttonOK_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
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
			else if(checkModulusInput())
			{
				System.Windows.Forms.MessageBox.Show("Modulus Data Inputs incomplete!");
			}
			else
			{
								
				this.InvokeOnClick(buttonOK, EventArgs.Empty);
				
			}
		
		}
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// A key raises Click without MouseDown, whose message then names what is missing.
			if(numTxtBoxPoissonRatio.Text.Trim()=="" || numTxtBoxThermalContraction.Text.Trim()=="" || checkGeneralProperties() || checkModulusInput())
			{
				// The button's DialogResult is OK, so without this reset a click would close the
				// dialog even with missing input.
				this.DialogResult = DialogResult.None;
				buttonOK_MouseDown(sender, null);
				return;
			}
			Common.ExistingAC_sPoissonRatio[indexNo-1]			=numTxtBoxPoissonRatio.Text;
			
			Common.ExistingAC_sTotalUnitWeight[indexNo-1] = numTxtBoxTotalUnitWeight.Text;
			
			Common.ExistingAC_sCrackSpacing[indexNo-1]			=numTxtBoxCrackSpacing.Text;
			
			Common.ExistingAC_ifLTE[indexNo-1]		            = checkBox1.Checked;
			// The standard deviation is stored only when the LTE checkbox is checked; otherwise
			// Common keeps its earlier value.
			if(checkBox1.Checked)
			{	Common.ExistingAC_sLTE_STD[indexNo-1] = numTxtBoxLTE_STD.Text;
			}
			
			// Mirrors Load: LTE comes from the transverse box in LTE input mode and from
			// numTxtBoxLTE otherwise.
			if(groupBoxTransverseCracking.Visible && radioButtonInputLTE.Checked)
				Common.ExistingAC_sLTE[indexNo-1] = numericTextBoxTransverseCrackingLTE.Text;
			else
				Common.ExistingAC_sLTE[indexNo-1] = numTxtBoxLTE.Text;
			
			Common.ExistingAC_ifRadioButtonAlligator[indexNo-1]          = radioButtonAlligator.Checked;
			Common.ExistingAC_ifRadioButtonLongitudinal[indexNo-1]          = radioButtonLongitudinal.Checked;
			Common.ExistingAC_ifRadioButtonTransverse[indexNo-1]          = radioButtonTransverse.Checked;
			Common.ExistingAC_ifRadioButtonBlock[indexNo-1]          = radioButtonBlock.Checked;
			Common.ExistingAC_ifRadioInputLTE[indexNo-1]          = radioButtonInputLTE.Checked;
			Common.ExistingAC_ifRadioButtonLight[indexNo-1]          = radioButtonLight.Checked;
			Common.ExistingAC_ifRadioButtonMedium[indexNo-1]          = radioButtonMedium.Checked;
			Common.ExistingAC_ifRadioButtonHeavy[indexNo-1]          = radioButtonHeavy.Checked;
			Common.ExistingAC_sThermalContraction[indexNo-1]    = numTxtBoxThermalContraction.Text ;
			Common.ExistingAC_sThermalConductivity[indexNo-1]   = numTxtBoxThermalConductivity.Text;
			Common.ExistingAC_sHeatCapacity[indexNo-1]   = numTxtBoxHeatCapacity.Text;	

			// Saves the grid last, using the current row count.
			saveResilientModulusData();
			// Marks the data as changed and no longer consistent for the rest of the program.
			Common.ifNeedSave     = true;
			Common.ifConsistent   = false;			
		}

		/// <summary>
		/// Shows or hides the children of groupBoxLTE; the group box's own visibility is not
		/// changed.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBox1.Checked)
			{
				foreach(Control control in groupBoxLTE.Controls)
					control.Visible     = true;
			}
			else 
			{
				foreach(Control control in groupBoxLTE.Controls)
					control.Visible     = false;
			}

		}

		private void grid1_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Puts back the row count and rows snapshotted in Load; rows above the snapshot count that
		/// spinner changes saved remain in Common.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Common.ExistingAC_Temperatures[indexNo-1]=tempExistingAC_Temps;
				
			for(int inumTemp=0;inumTemp<tempExistingAC_Temps;inumTemp++)
			{
				Common.ExistingAC_TemperatureValues[indexNo-1,inumTemp]=tempExistingAC_TempValues[inumTemp];
				Common.ExistingAC_ResilientModulus[indexNo-1,inumTemp]=tempExistingAC_Moduluses[inumTemp];
			}
		}

		/// <summary>
		/// The title bar's close button ends the dialog without Cancel's Click, so the rows are
		/// put back here too unless OK closed it.
		/// </summary>
		private void FormExistingAC_Closed(object sender, System.EventArgs e)
		{
			if(this.DialogResult!=DialogResult.OK)
				buttonCancel_Click(sender, e);
		}

		private void selectedChangedOfCrackTypeOrSeverity()
		{
		}


		/// <summary>
		/// Wired to both the LTE and the Severity Level radio buttons and reads only the LTE
		/// button. LTE mode shows the mean box reset to 70, sets the standard deviation to 5 and
		/// hides the severity group; the other mode hides the LTE fields and shows the severity
		/// group.
		/// </summary>
		private void radioButtonInputLTE_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioButtonInputLTE.Checked)
			{
				numericTextBoxTransverseCrackingLTE.Visible = true;
				numericTextBoxTransverseCrackingLTE.Text = "70";
				numTxtBoxLTE_STD.Text = "5";
				labelMeanLTE.Visible = true;
				groupBoxSeverityLevel.Visible = false;
			}
			else
			{
				numericTextBoxTransverseCrackingLTE.Visible = false;
				numTxtBoxLTE_STD.Visible = false;
				labelMeanLTE.Visible = false;
				labelLTEStd.Visible = false;
				groupBoxSeverityLevel.Visible = true;
			}
		}

		/// <summary>
		/// Warns and returns focus only when the text parses as a number above 100; for example 120
		/// warns, while empty or unparsable text passes.
		/// </summary>
		private void numericTextBoxTransverseCrackingLTE_Leave(object sender, System.EventArgs e)
		{
			double lte;
			if(double.TryParse(numericTextBoxTransverseCrackingLTE.Text, out lte) && lte>100)
			{
				MessageBox.Show("The LTE value should be between 0 and 100. ");
				numericTextBoxTransverseCrackingLTE.Focus();
			}
		}

			
	}
}
