/*
 * Edits the material properties of one stabilized base or subbase layer, held in the shared
 * Common.PCC_StabilizedMaterial_* string arrays. The caller sets IndexNo, IfClickOK, MaterialType
 * and Thickness before showing the dialog. On load the eight property boxes are filled from fixed
 * defaults or from the arrays. Pressing OK runs the blank checks, and the values go back into the
 * arrays only when every box is filled. Each save also marks the project as unsaved and
 * inconsistent.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace JALRAZO
{
	/// <summary>
	/// Material properties of a stabilized base or subbase layer, slot IndexNo of the
	/// PCC_StabilizedMaterial_* arrays.
	/// </summary>
	public class FormPCC_StabilizedMaterial : System.Windows.Forms.Form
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
		private AMS.TextBox.NumericTextBox numTxtBoxMinResilientModulus;
		private System.Windows.Forms.Label label4;
		private AMS.TextBox.NumericTextBox numTxtBoxTotalUnitWeight;
		private System.Windows.Forms.Label labelRuptureModulus;
		private AMS.TextBox.NumericTextBox numTxtBoxRuptureModulus;
		private System.Windows.Forms.Label labelElasticModulus;
		private AMS.TextBox.NumericTextBox numTxtBoxElasticModulus;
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
		/// Write-only: the value is shown in a read-only label and is never read back by this form.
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
		/// The getter re-reads the box on every call. The box is ReadOnly, so it returns what the
		/// setter placed there.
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
		/// 1-based: Load and Click index the arrays at indexNo-1. With the default of 0, a load
		/// that reads the arrays, or any save, would index -1 and throw IndexOutOfRangeException.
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

		/// <summary>
		/// 0 selects the defaults in Load, and any other value loads the stored slot. This form
		/// only reads the flag, so the caller must set it.
		/// </summary>
		private int ifClickOK =0;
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

		public FormPCC_StabilizedMaterial()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the controls are released by
			// base.Dispose.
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
            this.numTxtBoxMinResilientModulus = new AMS.TextBox.NumericTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numTxtBoxTotalUnitWeight = new AMS.TextBox.NumericTextBox();
            this.labelRuptureModulus = new System.Windows.Forms.Label();
            this.numTxtBoxRuptureModulus = new AMS.TextBox.NumericTextBox();
            this.labelElasticModulus = new System.Windows.Forms.Label();
            this.numTxtBoxElasticModulus = new AMS.TextBox.NumericTextBox();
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
            this.groupBox1.Controls.Add(this.numTxtBoxMinResilientModulus);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.numTxtBoxTotalUnitWeight);
            this.groupBox1.Controls.Add(this.labelRuptureModulus);
            this.groupBox1.Controls.Add(this.numTxtBoxRuptureModulus);
            this.groupBox1.Controls.Add(this.labelElasticModulus);
            this.groupBox1.Controls.Add(this.numTxtBoxElasticModulus);
            this.groupBox1.Location = new System.Drawing.Point(8, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(608, 120);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Stabilized Material Properties";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Minimum Resilient Modulus (ksi):";
            // 
            // numTxtBoxMinResilientModulus
            // 
            this.numTxtBoxMinResilientModulus.AllowNegative = false;
            this.numTxtBoxMinResilientModulus.DigitsInGroup = 0;
            this.numTxtBoxMinResilientModulus.Flags = 0;
            this.numTxtBoxMinResilientModulus.Location = new System.Drawing.Point(224, 22);
            this.numTxtBoxMinResilientModulus.MaxDecimalPlaces = 4;
            this.numTxtBoxMinResilientModulus.MaxLength = 15;
            this.numTxtBoxMinResilientModulus.MaxWholeDigits = 9;
            this.numTxtBoxMinResilientModulus.Name = "numTxtBoxMinResilientModulus";
            this.numTxtBoxMinResilientModulus.Prefix = "";
            this.numTxtBoxMinResilientModulus.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxMinResilientModulus.RangeMin = 0;
            this.numTxtBoxMinResilientModulus.Size = new System.Drawing.Size(72, 22);
            this.numTxtBoxMinResilientModulus.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "Unit Weight (pcf):";
            // 
            // numTxtBoxTotalUnitWeight
            // 
            this.numTxtBoxTotalUnitWeight.AllowNegative = false;
            this.numTxtBoxTotalUnitWeight.DigitsInGroup = 0;
            this.numTxtBoxTotalUnitWeight.Flags = 0;
            this.numTxtBoxTotalUnitWeight.Location = new System.Drawing.Point(224, 54);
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
            // labelRuptureModulus
            // 
            this.labelRuptureModulus.Location = new System.Drawing.Point(16, 88);
            this.labelRuptureModulus.Name = "labelRuptureModulus";
            this.labelRuptureModulus.Size = new System.Drawing.Size(200, 16);
            this.labelRuptureModulus.TabIndex = 4;
            this.labelRuptureModulus.Text = "Modulus of Rupture (psi):";
            // 
            // numTxtBoxRuptureModulus
            // 
            this.numTxtBoxRuptureModulus.AllowNegative = false;
            this.numTxtBoxRuptureModulus.DigitsInGroup = 0;
            this.numTxtBoxRuptureModulus.Flags = 0;
            this.numTxtBoxRuptureModulus.Location = new System.Drawing.Point(224, 86);
            this.numTxtBoxRuptureModulus.MaxDecimalPlaces = 4;
            this.numTxtBoxRuptureModulus.MaxLength = 15;
            this.numTxtBoxRuptureModulus.MaxWholeDigits = 9;
            this.numTxtBoxRuptureModulus.Name = "numTxtBoxRuptureModulus";
            this.numTxtBoxRuptureModulus.Prefix = "";
            this.numTxtBoxRuptureModulus.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxRuptureModulus.RangeMin = 0;
            this.numTxtBoxRuptureModulus.Size = new System.Drawing.Size(72, 22);
            this.numTxtBoxRuptureModulus.TabIndex = 5;
            // 
            // labelElasticModulus
            // 
            this.labelElasticModulus.Location = new System.Drawing.Point(320, 24);
            this.labelElasticModulus.Name = "labelElasticModulus";
            this.labelElasticModulus.Size = new System.Drawing.Size(192, 16);
            this.labelElasticModulus.TabIndex = 6;
            this.labelElasticModulus.Text = "Elastic Modulus (ksi):";
            // 
            // numTxtBoxElasticModulus
            // 
            this.numTxtBoxElasticModulus.AllowNegative = false;
            this.numTxtBoxElasticModulus.DigitsInGroup = 0;
            this.numTxtBoxElasticModulus.Flags = 0;
            this.numTxtBoxElasticModulus.Location = new System.Drawing.Point(520, 22);
            this.numTxtBoxElasticModulus.MaxDecimalPlaces = 4;
            this.numTxtBoxElasticModulus.MaxLength = 15;
            this.numTxtBoxElasticModulus.MaxWholeDigits = 9;
            this.numTxtBoxElasticModulus.Name = "numTxtBoxElasticModulus";
            this.numTxtBoxElasticModulus.Prefix = "";
            this.numTxtBoxElasticModulus.RangeMax = 1.7976931348623157E+308;
            this.numTxtBoxElasticModulus.RangeMin = 0;
            this.numTxtBoxElasticModulus.Size = new System.Drawing.Size(72, 22);
            this.numTxtBoxElasticModulus.TabIndex = 7;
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
            // FormPCC_StabilizedMaterial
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
            this.Name = "FormPCC_StabilizedMaterial";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stabilized Material";
            this.Load += new System.EventHandler(this.FormPCC_StabilizedMaterial_Load);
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
		private void FormPCC_StabilizedMaterial_Load(object sender, System.EventArgs e)
		{
			if(this.IfClickOK==0)
			{
				numTxtBoxPoissonRatio.Text         = "0.2";
				numTxtBoxTotalUnitWeight.Text      = "148";
				numTxtBoxMinResilientModulus.Text  = "200";
				numTxtBoxRuptureModulus.Text       = "200";
				numTxtBoxElasticModulus.Text       = "200";
				numTxtBoxHeatCapacity.Text         = "0.23";
				numTxtBoxThermalConductivity.Text  = "0.67";
				// The expansion box is in units of 1e-6 in/in/F, per its label, so 5.5 here means
				// 5.5e-6.
				numTxtBoxThermalContraction.Text   = "5.5";
			}
			else
			{
				numTxtBoxPoissonRatio.Text         = Common.PCC_StabilizedMaterial_sPoissonRatio[indexNo-1];
				numTxtBoxTotalUnitWeight.Text      = Common.PCC_StabilizedMaterial_sTotalUnitWeight[indexNo-1];
				numTxtBoxMinResilientModulus.Text  = Common.PCC_StabilizedMaterial_MinResilientModulus[indexNo-1];
				numTxtBoxRuptureModulus.Text       = Common.PCC_StabilizedMaterial_RuptureModulus[indexNo-1];
				numTxtBoxElasticModulus.Text       = Common.PCC_StabilizedMaterial_ElasticModulus[indexNo-1];
				numTxtBoxHeatCapacity.Text         = Common.PCC_StabilizedMaterial_sHeatCapacity[indexNo-1];
				numTxtBoxThermalConductivity.Text  = Common.PCC_StabilizedMaterial_sThermalConductivity[indexNo-1];
				numTxtBoxThermalContraction.Text   = Common.PCC_StabilizedMaterial_sThermalContraction[indexNo-1];
			}
		}

		/// <summary>
		/// Returns true when any modulus, the unit weight or a thermal property is blank.
		/// </summary>
		private bool checkGeneralProperties()
		{
			bool ifNotComplete=false;
			// Trim makes a whitespace-only box count as blank. Poisson ratio and expansion are
			// left out because the OK handlers check them first, each with its own message.
			if(numTxtBoxMinResilientModulus.Text.Trim()=="" || numTxtBoxTotalUnitWeight.Text.Trim()=="" ||
				numTxtBoxRuptureModulus.Text.Trim()=="" || numTxtBoxElasticModulus.Text.Trim()=="" ||
				numTxtBoxThermalConductivity.Text.Trim()=="" || numTxtBoxHeatCapacity.Text.Trim()=="")
			{
				ifNotComplete = true;
			}
			return ifNotComplete;
		}

		private void buttonOK_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The first failing check decides the single message shown. For example, with both
			// Poisson ratio and unit weight blank, only "Poisson Ratio needed." appears.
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
				// Raising Click lets the save path in buttonOK_Click run from this mouse path too.
				this.InvokeOnClick(buttonOK, EventArgs.Empty);
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// A key raises Click without MouseDown, whose message then names what is missing.
			if(numTxtBoxPoissonRatio.Text.Trim()=="" || numTxtBoxThermalContraction.Text.Trim()=="" || checkGeneralProperties())
			{
				// The button's DialogResult OK would otherwise close the dialog after Click
				// returns. None keeps it open so the user can fill the blank box.
				this.DialogResult = DialogResult.None;
				// Passing null for the mouse arguments works because the MouseDown handler never
				// reads e.
				buttonOK_MouseDown(sender, null);
				return;
			}
			// This is reached only after all checks pass, so no slot is ever left half-written.
			// Thickness and material type are not stored here.
			Common.PCC_StabilizedMaterial_sPoissonRatio[indexNo-1]         = numTxtBoxPoissonRatio.Text;
			Common.PCC_StabilizedMaterial_sTotalUnitWeight[indexNo-1]      = numTxtBoxTotalUnitWeight.Text;
			Common.PCC_StabilizedMaterial_MinResilientModulus[indexNo-1]   = numTxtBoxMinResilientModulus.Text;
			Common.PCC_StabilizedMaterial_RuptureModulus[indexNo-1]        = numTxtBoxRuptureModulus.Text;
			Common.PCC_StabilizedMaterial_ElasticModulus[indexNo-1]        = numTxtBoxElasticModulus.Text;
			Common.PCC_StabilizedMaterial_sHeatCapacity[indexNo-1]         = numTxtBoxHeatCapacity.Text;
			Common.PCC_StabilizedMaterial_sThermalConductivity[indexNo-1]  = numTxtBoxThermalConductivity.Text;
			Common.PCC_StabilizedMaterial_sThermalContraction[indexNo-1]   = numTxtBoxThermalContraction.Text;
			// Any confirmed edit marks the project as needing a save and clears the consistency
			// flag, even when the values did not change.
			Common.ifNeedSave     = true;
			Common.ifConsistent   = false;
		}
	}
}
