/*
 * Edits one layer's nine material properties, held as strings in parallel Common arrays.
 * layerArrays, boxes() and defaultValues share one index order, from modulus at 0 to expansion
 * coefficient at 8, and both Load and the OK Click handler walk them by that index. The caller
 * sets IndexNo and IfClickOK before showing the form, since Load reads them. A passing OK copies
 * the box texts into slot IndexNo-1 and sets two Common flags; FormExistingCRCP reuses all of this
 * by replacing layerArrays and defaultValues.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace JALRAZO
{
	/// <summary>
	/// Material properties of an existing JPCP (JRCP) layer, slot IndexNo of the ExistingJPCP_*
	/// arrays.
	/// </summary>
	public class FormExistingJPCP : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelMaterialType;
		private System.Windows.Forms.Label label2;
		private AMS.TextBox.NumericTextBox numericTxtThickness;
		private System.Windows.Forms.Label label5;
		private AMS.TextBox.NumericTextBox numTxtBoxPoissonRatio;
		private System.Windows.Forms.Label label42;
		private AMS.TextBox.NumericTextBox numTxtBoxThermalContraction;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label3;
		private AMS.TextBox.NumericTextBox numTxtBoxResilientModulus;
		private System.Windows.Forms.Label label4;
		private AMS.TextBox.NumericTextBox numTxtBoxTotalUnitWeight;
		protected System.Windows.Forms.Label labelCrackSpacing;
		private AMS.TextBox.NumericTextBox numTxtBoxCrackSpacing;
		private System.Windows.Forms.Label labelMeanLTE;
		private AMS.TextBox.NumericTextBox numTxtBoxLTE;
		private System.Windows.Forms.Label labelLTEStd;
		private AMS.TextBox.NumericTextBox numTxtBoxLTE_STD;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label10;
		private AMS.TextBox.NumericTextBox numTxtBoxThermalConductivity;
		private System.Windows.Forms.Label label13;
		private AMS.TextBox.NumericTextBox numTxtBoxHeatCapacity;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private string m_str_materialType="";
		private string m_str_thickness="";

		/// <summary>
		/// Setter only; the text goes to a read-only label and is not written back to Common.
		/// </summary>
		public string MaterialType
		{
			set
			{
				m_str_materialType       = value;
				labelMaterialType.Text = value;
			}
		}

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
		/// Stays 0 unless set; OK writes at indexNo-1, so IndexNo must be at least 1. For example,
		/// IndexNo 2 edits slot 1 of every array.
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
		/// Load tests only whether this is 0; this form never changes it, so marking a layer
		/// confirmed is up to the caller.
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

		/// <summary>
		/// The Common arrays the boxes edit, in the order of boxes(), and the values a layer never
		/// confirmed starts with. FormExistingCRCP puts the ExistingCRCP_* arrays and its own
		/// defaults here.
		/// </summary>
		protected string[][] layerArrays;
		/// <summary>
		/// Same order as boxes(): for example, "15" at index 3 goes to the spacing box and "70" at
		/// index 4 goes to mean LTE, whose box range is set to 0 to 100.
		/// </summary>
		protected string[] defaultValues = {"4000","0.15","148","15","70","10","0.23","0.67","5.5"};

		public FormExistingJPCP()
		{
			InitializeComponent();
			// Only the array references are stored, so writes land in the arrays these Common
			// fields hold now; FormExistingCRCP's constructor runs after this one and replaces the
			// field.
			layerArrays = new string[][]{Common.ExistingJPCP_ResilientModulus, Common.ExistingJPCP_sPoissonRatio,
				Common.ExistingJPCP_sTotalUnitWeight, Common.ExistingJPCP_sCrackSpacing, Common.ExistingJPCP_sLTE,
				Common.ExistingJPCP_sLTE_STD, Common.ExistingJPCP_sHeatCapacity, Common.ExistingJPCP_sThermalConductivity,
				Common.ExistingJPCP_sThermalContraction};
		}

		/// <summary>
		/// Builds a new array on each call; reordering it without also reordering layerArrays and
		/// defaultValues would pair boxes with the wrong property.
		/// </summary>
		private AMS.TextBox.NumericTextBox[] boxes()
		{
			return new AMS.TextBox.NumericTextBox[]{numTxtBoxResilientModulus, numTxtBoxPoissonRatio, numTxtBoxTotalUnitWeight,
				numTxtBoxCrackSpacing, numTxtBoxLTE, numTxtBoxLTE_STD, numTxtBoxHeatCapacity, numTxtBoxThermalConductivity,
				numTxtBoxThermalContraction};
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
            this.label42 = new System.Windows.Forms.Label();
            this.numTxtBoxThermalContraction = new AMS.TextBox.NumericTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numTxtBoxResilientModulus = new AMS.TextBox.NumericTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numTxtBoxTotalUnitWeight = new AMS.TextBox.NumericTextBox();
            this.labelCrackSpacing = new System.Windows.Forms.Label();
            this.numTxtBoxCrackSpacing = new AMS.TextBox.NumericTextBox();
            this.labelMeanLTE = new System.Windows.Forms.Label();
            this.numTxtBoxLTE = new AMS.TextBox.NumericTextBox();
            this.labelLTEStd = new System.Windows.Forms.Label();
            this.numTxtBoxLTE_STD = new AMS.TextBox.NumericTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.numTxtBoxThermalConductivity = new AMS.TextBox.NumericTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.numTxtBoxHeatCapacity = new AMS.TextBox.NumericTextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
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
            this.groupBox4.Controls.Add(this.label42);
            this.groupBox4.Controls.Add(this.numTxtBoxThermalContraction);
            this.groupBox4.Location = new System.Drawing.Point(8, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(608, 88);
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
            this.label2.Location = new System.Drawing.Point(448, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Thickness(inch):";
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
            this.numericTxtThickness.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(448, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 23);
            this.label5.TabIndex = 6;
            this.label5.Text = "Poisson Ratio:";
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
            this.numTxtBoxPoissonRatio.TabIndex = 7;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(8, 56);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(304, 16);
            this.label42.TabIndex = 4;
            this.label42.Text = "Thermal Coefficient of Expansion (1e-6 in/in/F):";
            // 
            // numTxtBoxThermalContraction
            // 
            this.numTxtBoxThermalContraction.AllowNegative = true;
            this.numTxtBoxThermalContraction.DigitsInGroup = 0;
            this.numTxtBoxThermalContraction.Flags = 0;
            this.numTxtBoxThermalContraction.Location = new System.Drawing.Point(320, 56);
            this.numTxtBoxThermalContraction.MaxDecimalPlaces = 8;
            this.numTxtBoxThermalContraction.MaxLength = 15;
            this.numTxtBoxThermalContraction.MaxWholeDigits = 10;
            this.numTxtBoxThermalContraction.Name = "numTxtBoxThermalContraction";
            this.numTxtBoxThermalContraction.Prefix = "";
            this.numTxtBoxThermalContraction.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxThermalContraction.RangeMin = -1.7976931348623157E+308;
            this.numTxtBoxThermalContraction.Size = new System.Drawing.Size(56, 22);
            this.numTxtBoxThermalContraction.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.numTxtBoxResilientModulus);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.numTxtBoxTotalUnitWeight);
            this.groupBox1.Controls.Add(this.labelCrackSpacing);
            this.groupBox1.Controls.Add(this.numTxtBoxCrackSpacing);
            this.groupBox1.Controls.Add(this.labelMeanLTE);
            this.groupBox1.Controls.Add(this.numTxtBoxLTE);
            this.groupBox1.Controls.Add(this.labelLTEStd);
            this.groupBox1.Controls.Add(this.numTxtBoxLTE_STD);
            this.groupBox1.Location = new System.Drawing.Point(8, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(608, 120);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Slab Properties";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(168, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Modulus (ksi):";
            // 
            // numTxtBoxResilientModulus
            // 
            this.numTxtBoxResilientModulus.AllowNegative = false;
            this.numTxtBoxResilientModulus.DigitsInGroup = 0;
            this.numTxtBoxResilientModulus.Flags = 0;
            this.numTxtBoxResilientModulus.Location = new System.Drawing.Point(192, 22);
            this.numTxtBoxResilientModulus.MaxDecimalPlaces = 4;
            this.numTxtBoxResilientModulus.MaxLength = 15;
            this.numTxtBoxResilientModulus.MaxWholeDigits = 9;
            this.numTxtBoxResilientModulus.Name = "numTxtBoxResilientModulus";
            this.numTxtBoxResilientModulus.Prefix = "";
            this.numTxtBoxResilientModulus.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxResilientModulus.RangeMin = 0;
            this.numTxtBoxResilientModulus.Size = new System.Drawing.Size(72, 22);
            this.numTxtBoxResilientModulus.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(168, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "Unit Weight (pcf):";
            // 
            // numTxtBoxTotalUnitWeight
            // 
            this.numTxtBoxTotalUnitWeight.AllowNegative = false;
            this.numTxtBoxTotalUnitWeight.DigitsInGroup = 0;
            this.numTxtBoxTotalUnitWeight.Flags = 0;
            this.numTxtBoxTotalUnitWeight.Location = new System.Drawing.Point(192, 54);
            this.numTxtBoxTotalUnitWeight.MaxDecimalPlaces = 4;
            this.numTxtBoxTotalUnitWeight.MaxLength = 15;
            this.numTxtBoxTotalUnitWeight.MaxWholeDigits = 9;
            this.numTxtBoxTotalUnitWeight.Name = "numTxtBoxTotalUnitWeight";
            this.numTxtBoxTotalUnitWeight.Prefix = "";
            this.numTxtBoxTotalUnitWeight.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxTotalUnitWeight.RangeMin = 0;
            this.numTxtBoxTotalUnitWeight.Size = new System.Drawing.Size(72, 22);
            this.numTxtBoxTotalUnitWeight.TabIndex = 3;
            // 
            // labelCrackSpacing
            // 
            this.labelCrackSpacing.Location = new System.Drawing.Point(16, 88);
            this.labelCrackSpacing.Name = "labelCrackSpacing";
            this.labelCrackSpacing.Size = new System.Drawing.Size(168, 16);
            this.labelCrackSpacing.TabIndex = 4;
            this.labelCrackSpacing.Text = "Joint Spacing (ft):";
            // 
            // numTxtBoxCrackSpacing
            // 
            this.numTxtBoxCrackSpacing.AllowNegative = false;
            this.numTxtBoxCrackSpacing.DigitsInGroup = 0;
            this.numTxtBoxCrackSpacing.Flags = 0;
            this.numTxtBoxCrackSpacing.Location = new System.Drawing.Point(192, 86);
            this.numTxtBoxCrackSpacing.MaxDecimalPlaces = 4;
            this.numTxtBoxCrackSpacing.MaxLength = 15;
            this.numTxtBoxCrackSpacing.MaxWholeDigits = 9;
            this.numTxtBoxCrackSpacing.Name = "numTxtBoxCrackSpacing";
            this.numTxtBoxCrackSpacing.Prefix = "";
            this.numTxtBoxCrackSpacing.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxCrackSpacing.RangeMin = 0;
            this.numTxtBoxCrackSpacing.Size = new System.Drawing.Size(72, 22);
            this.numTxtBoxCrackSpacing.TabIndex = 5;
            // 
            // labelMeanLTE
            // 
            this.labelMeanLTE.Location = new System.Drawing.Point(320, 24);
            this.labelMeanLTE.Name = "labelMeanLTE";
            this.labelMeanLTE.Size = new System.Drawing.Size(192, 16);
            this.labelMeanLTE.TabIndex = 6;
            this.labelMeanLTE.Text = "Mean LTE (%):";
            // 
            // numTxtBoxLTE
            // 
            this.numTxtBoxLTE.AllowNegative = false;
            this.numTxtBoxLTE.DigitsInGroup = 0;
            this.numTxtBoxLTE.Flags = 65536;
            this.numTxtBoxLTE.Location = new System.Drawing.Point(520, 22);
            this.numTxtBoxLTE.MaxDecimalPlaces = 4;
            this.numTxtBoxLTE.MaxLength = 15;
            this.numTxtBoxLTE.MaxWholeDigits = 9;
            this.numTxtBoxLTE.Name = "numTxtBoxLTE";
            this.numTxtBoxLTE.Prefix = "";
            this.numTxtBoxLTE.RangeMax = ((double)(100));
            this.numTxtBoxLTE.RangeMin = ((double)(0));
            this.numTxtBoxLTE.Size = new System.Drawing.Size(72, 22);
            this.numTxtBoxLTE.TabIndex = 7;
            // 
            // labelLTEStd
            // 
            this.labelLTEStd.Location = new System.Drawing.Point(320, 56);
            this.labelLTEStd.Name = "labelLTEStd";
            this.labelLTEStd.Size = new System.Drawing.Size(192, 16);
            this.labelLTEStd.TabIndex = 8;
            this.labelLTEStd.Text = "LTE Standard Deviation (%):";
            // 
            // numTxtBoxLTE_STD
            // 
            this.numTxtBoxLTE_STD.AllowNegative = false;
            this.numTxtBoxLTE_STD.DigitsInGroup = 0;
            this.numTxtBoxLTE_STD.Flags = 0;
            this.numTxtBoxLTE_STD.Location = new System.Drawing.Point(520, 54);
            this.numTxtBoxLTE_STD.MaxDecimalPlaces = 4;
            this.numTxtBoxLTE_STD.MaxLength = 15;
            this.numTxtBoxLTE_STD.MaxWholeDigits = 9;
            this.numTxtBoxLTE_STD.Name = "numTxtBoxLTE_STD";
            this.numTxtBoxLTE_STD.Prefix = "";
            this.numTxtBoxLTE_STD.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxLTE_STD.RangeMin = 0;
            this.numTxtBoxLTE_STD.Size = new System.Drawing.Size(72, 22);
            this.numTxtBoxLTE_STD.TabIndex = 9;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.numTxtBoxThermalConductivity);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.numTxtBoxHeatCapacity);
            this.groupBox3.Location = new System.Drawing.Point(8, 232);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(608, 88);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Thermal Properties";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(312, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "Thermal conductivity (BTU/hr-ft-F):";
            // 
            // numTxtBoxThermalConductivity
            // 
            this.numTxtBoxThermalConductivity.AllowNegative = true;
            this.numTxtBoxThermalConductivity.DigitsInGroup = 0;
            this.numTxtBoxThermalConductivity.Flags = 0;
            this.numTxtBoxThermalConductivity.Location = new System.Drawing.Point(520, 22);
            this.numTxtBoxThermalConductivity.MaxDecimalPlaces = 4;
            this.numTxtBoxThermalConductivity.MaxLength = 15;
            this.numTxtBoxThermalConductivity.MaxWholeDigits = 9;
            this.numTxtBoxThermalConductivity.Name = "numTxtBoxThermalConductivity";
            this.numTxtBoxThermalConductivity.Prefix = "";
            this.numTxtBoxThermalConductivity.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxThermalConductivity.RangeMin = -1.7976931348623157E+308;
            this.numTxtBoxThermalConductivity.Size = new System.Drawing.Size(72, 22);
            this.numTxtBoxThermalConductivity.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(16, 56);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(312, 16);
            this.label13.TabIndex = 2;
            this.label13.Text = "Heat capacity (BTU/lb-F):";
            // 
            // numTxtBoxHeatCapacity
            // 
            this.numTxtBoxHeatCapacity.AllowNegative = true;
            this.numTxtBoxHeatCapacity.DigitsInGroup = 0;
            this.numTxtBoxHeatCapacity.Flags = 0;
            this.numTxtBoxHeatCapacity.Location = new System.Drawing.Point(520, 54);
            this.numTxtBoxHeatCapacity.MaxDecimalPlaces = 4;
            this.numTxtBoxHeatCapacity.MaxLength = 15;
            this.numTxtBoxHeatCapacity.MaxWholeDigits = 9;
            this.numTxtBoxHeatCapacity.Name = "numTxtBoxHeatCapacity";
            this.numTxtBoxHeatCapacity.Prefix = "";
            this.numTxtBoxHeatCapacity.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxHeatCapacity.RangeMin = -1.7976931348623157E+308;
            this.numTxtBoxHeatCapacity.Size = new System.Drawing.Size(72, 22);
            this.numTxtBoxHeatCapacity.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonOK.Location = new System.Drawing.Point(184, 336);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(104, 32);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonOK_MouseDown);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(344, 336);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(104, 32);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormExistingJPCP
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(624, 384);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExistingJPCP";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Existing JPCP";
            this.Load += new System.EventHandler(this.FormExistingJPCP_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// indexNo is 1-based and every shared array is read at indexNo-1. A layer never confirmed
		/// (IfClickOK 0) is shown with the defaults; nothing is written to Common before OK, so
		/// Cancel leaves it unchanged.
		/// </summary>
		private void FormExistingJPCP_Load(object sender, System.EventArgs e)
		{
			AMS.TextBox.NumericTextBox[] box = boxes();
			// With IfClickOK nonzero and IndexNo 3, box k shows layerArrays[k][2].
			for(int k=0; k<box.Length; k++)
				box[k].Text = (this.IfClickOK==0) ? defaultValues[k] : layerArrays[k][indexNo-1];
		}

		/// <summary>
		/// Returns true when any slab or thermal property is blank.
		/// </summary>
		private bool checkGeneralProperties()
		{
			// Checks seven boxes; Poisson ratio and expansion coefficient are checked first in
			// buttonOK_MouseDown so each gets its own message.
			bool ifNotComplete=false;
			if(numTxtBoxResilientModulus.Text.Trim()=="" || numTxtBoxTotalUnitWeight.Text.Trim()=="" ||
				numTxtBoxCrackSpacing.Text.Trim()=="" || numTxtBoxLTE.Text.Trim()=="" || numTxtBoxLTE_STD.Text.Trim()=="" ||
				numTxtBoxThermalConductivity.Text.Trim()=="" || numTxtBoxHeatCapacity.Text.Trim()=="")
			{
				ifNotComplete = true;
			}
			return ifNotComplete;
		}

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
			else
			{
				// Raises Click, so buttonOK_Click below repeats the check and then saves.
				this.InvokeOnClick(buttonOK, EventArgs.Empty);
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// A key raises Click without MouseDown, whose message then names what is missing.
			if(numTxtBoxPoissonRatio.Text.Trim()=="" || numTxtBoxThermalContraction.Text.Trim()=="" || checkGeneralProperties())
			{
				// The button's DialogResult OK is applied to the form before Click handlers run;
				// resetting it to None keeps the dialog open.
				this.DialogResult = DialogResult.None;
				// Some box is blank here, so MouseDown takes a message branch and never reaches
				// InvokeOnClick again; it does not read its null event args.
				buttonOK_MouseDown(sender, null);
				return;
			}
			AMS.TextBox.NumericTextBox[] box = boxes();
			for(int k=0; k<box.Length; k++) layerArrays[k][indexNo-1] = box[k].Text;
			Common.ifNeedSave     = true;
			Common.ifConsistent   = false;
		}
	}
}
