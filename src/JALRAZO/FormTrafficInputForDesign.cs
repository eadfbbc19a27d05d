/*
 * Edits a design case's traffic inputs, which are kept as strings in static Common fields. Load
 * copies them into the numeric text boxes and the two status buttons. OK copies them back once
 * four fields are filled, then marks the project as needing save and as not consistent. The two
 * Edit buttons open child dialogs; on their OK the status turns green and goes to Common at once,
 * even if this dialog is later cancelled. The tire spacing box feeds Common.fTireCentralDistance,
 * which the picture box paint handler reads to draw a single axle with dual tires over two
 * pavement lines.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace JALRAZO
{
	/// <summary>
	/// Summary description for FormTrafficInput.
	/// </summary>
	public class FormTrafficInputForDesign : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		private System.Windows.Forms.GroupBox groupBox4;
		private AMS.TextBox.NumericTextBox numTxtDualTireSpacing;

		private System.Windows.Forms.Button buttonAxleSetRepetitions;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox3;

		private System.Windows.Forms.Panel panel1;
		private SourceGrid.Grid grid1;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.NumericUpDown numericTires;

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericAxles;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioUserDefined;
		private System.Windows.Forms.RadioButton radioQuadAxle;
		private System.Windows.Forms.RadioButton radioTridemAxle;
		private System.Windows.Forms.RadioButton radioTandemAxle;
		private System.Windows.Forms.RadioButton radioSingleAxle;
		private System.Windows.Forms.Button buttonTrafficGrowth;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label5;
		private AMS.TextBox.NumericTextBox numTxtMonthlyESALs;
		private AMS.TextBox.NumericTextBox numTxtTirePressure;
		private AMS.TextBox.NumericTextBox numTxtSpeed;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private AMS.TextBox.NumericTextBox numTxtADT_Begin;
		private AMS.TextBox.NumericTextBox numTxtADT_End;
		private AMS.TextBox.NumericTextBox numTxt20YearEASLs;
		private AMS.TextBox.NumericTextBox numTxtAxleLoad;

		private double Average_AxleSetRepetition	= 100;
		private System.Drawing.Image imageTireUp;
		private System.Drawing.Image imageTireDown;
        private decimal[,,] axleConfig;
        private decimal[,,] axleConfig_Single;
        private decimal[,,] axleConfig_Tandem;
        private decimal[,,] axleConfig_Tridem;
        private decimal[,,] axleConfig_Quad;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		/// <summary>
		/// Only builds the controls. Load then replaces the designer text defaults with Common
		/// values, except in the dual tire spacing box, which keeps its designer text 13.5.
		/// </summary>
		public FormTrafficInputForDesign()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
			  
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if( components != null )
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.numTxtMonthlyESALs = new AMS.TextBox.NumericTextBox();
			this.numTxtDualTireSpacing = new AMS.TextBox.NumericTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.numTxtAxleLoad = new AMS.TextBox.NumericTextBox();
			this.numTxtTirePressure = new AMS.TextBox.NumericTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.numTxtSpeed = new AMS.TextBox.NumericTextBox();
			this.numTxtADT_Begin = new AMS.TextBox.NumericTextBox();
			this.numTxtADT_End = new AMS.TextBox.NumericTextBox();
			this.numTxt20YearEASLs = new AMS.TextBox.NumericTextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.buttonAxleSetRepetitions = new System.Windows.Forms.Button();
			this.buttonTrafficGrowth = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.groupBox4.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.SuspendLayout();
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(32, 24);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(56, 24);
			this.checkBox1.TabIndex = 0;
			this.checkBox1.Text = "checkBox1";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonOK.Location = new System.Drawing.Point(176, 360);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(104, 32);
			this.buttonOK.TabIndex = 12;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonOK_MouseDown);
			
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCancel.Location = new System.Drawing.Point(320, 360);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(104, 32);
			this.buttonCancel.TabIndex = 11;
			this.buttonCancel.Text = "Cancel";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.label2);
			this.groupBox4.Controls.Add(this.label1);
			this.groupBox4.Controls.Add(this.numTxtMonthlyESALs);
			this.groupBox4.Controls.Add(this.numTxtDualTireSpacing);
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Controls.Add(this.numTxtAxleLoad);
			this.groupBox4.Controls.Add(this.numTxtTirePressure);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Controls.Add(this.numTxtSpeed);
			this.groupBox4.Controls.Add(this.numTxtADT_Begin);
			this.groupBox4.Controls.Add(this.numTxtADT_End);
			this.groupBox4.Controls.Add(this.numTxt20YearEASLs);
			this.groupBox4.Location = new System.Drawing.Point(26, 240);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(577, 112);
			this.groupBox4.TabIndex = 15;
			this.groupBox4.TabStop = false;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(319, 27);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(163, 37);
			this.label8.TabIndex = 12;
			this.label8.Text = "18 kip ESALs 20 YR (1 DIR) (millions):";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(10, 67);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(174, 19);
			this.label7.TabIndex = 11;
			this.label7.Text = "ADT-End 20 YR (Veh/Day):";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(10, 27);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(160, 19);
			this.label6.TabIndex = 10;
			this.label6.Text = "ADT-Beginning (Veh/Day):";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 120);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(144, 17);
			this.label2.TabIndex = 9;
			this.label2.Text = "Monthly Average ESALs";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(280, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 17);
			this.label1.TabIndex = 8;
			this.label1.Text = "Axle Load (kip)";
			// 
			// numTxtMonthlyESALs
			// 
			this.numTxtMonthlyESALs.AllowNegative = true;
			this.numTxtMonthlyESALs.DigitsInGroup = 0;
			this.numTxtMonthlyESALs.Flags = 0;
			this.numTxtMonthlyESALs.Location = new System.Drawing.Point(192, 120);
			this.numTxtMonthlyESALs.MaxDecimalPlaces = 4;
			this.numTxtMonthlyESALs.MaxLength = 15;
			this.numTxtMonthlyESALs.MaxWholeDigits = 9;
			this.numTxtMonthlyESALs.Name = "numTxtMonthlyESALs";
			this.numTxtMonthlyESALs.Prefix = "";
			this.numTxtMonthlyESALs.RangeMax = 1.7976931348623157E+308;
			this.numTxtMonthlyESALs.RangeMin = -1.7976931348623157E+308;
			this.numTxtMonthlyESALs.Size = new System.Drawing.Size(56, 22);
			this.numTxtMonthlyESALs.TabIndex = 7;
			this.numTxtMonthlyESALs.Text = "1000";
			// 
			// numTxtDualTireSpacing
			// 
			this.numTxtDualTireSpacing.AllowNegative = true;
			this.numTxtDualTireSpacing.DigitsInGroup = 0;
			this.numTxtDualTireSpacing.Flags = 0;
			this.numTxtDualTireSpacing.Location = new System.Drawing.Point(192, 128);
			this.numTxtDualTireSpacing.MaxDecimalPlaces = 4;
			this.numTxtDualTireSpacing.MaxLength = 15;
			this.numTxtDualTireSpacing.MaxWholeDigits = 9;
			this.numTxtDualTireSpacing.Name = "numTxtDualTireSpacing";
			this.numTxtDualTireSpacing.Prefix = "";
			this.numTxtDualTireSpacing.RangeMax = 30;
			this.numTxtDualTireSpacing.RangeMin = 0;
			this.numTxtDualTireSpacing.ReadOnly = true;
			this.numTxtDualTireSpacing.Size = new System.Drawing.Size(56, 22);
			this.numTxtDualTireSpacing.TabIndex = 6;
			this.numTxtDualTireSpacing.Text = "13.5";
			this.numTxtDualTireSpacing.Leave += new System.EventHandler(this.numTxtDualTireSpacing_Leave);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(264, 136);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 17);
			this.label4.TabIndex = 2;
			this.label4.Text = "Tire Pressure (psi)";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 136);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(168, 17);
			this.label3.TabIndex = 0;
			this.label3.Text = "Dual Tire Spacing X (inch)";
			// 
			// numTxtAxleLoad
			// 
			this.numTxtAxleLoad.AllowNegative = true;
			this.numTxtAxleLoad.DigitsInGroup = 0;
			this.numTxtAxleLoad.Flags = 0;
			this.numTxtAxleLoad.Location = new System.Drawing.Point(408, 112);
			this.numTxtAxleLoad.MaxDecimalPlaces = 4;
			this.numTxtAxleLoad.MaxLength = 15;
			this.numTxtAxleLoad.MaxWholeDigits = 9;
			this.numTxtAxleLoad.Name = "numTxtAxleLoad";
			this.numTxtAxleLoad.Prefix = "";
			this.numTxtAxleLoad.RangeMax = 1.7976931348623157E+308;
			this.numTxtAxleLoad.RangeMin = -1.7976931348623157E+308;
			this.numTxtAxleLoad.Size = new System.Drawing.Size(56, 22);
			this.numTxtAxleLoad.TabIndex = 7;
			this.numTxtAxleLoad.Text = "18";
			// 
			// numTxtTirePressure
			// 
			this.numTxtTirePressure.AllowNegative = true;
			this.numTxtTirePressure.DigitsInGroup = 0;
			this.numTxtTirePressure.Flags = 0;
			this.numTxtTirePressure.Location = new System.Drawing.Point(392, 128);
			this.numTxtTirePressure.MaxDecimalPlaces = 4;
			this.numTxtTirePressure.MaxLength = 15;
			this.numTxtTirePressure.MaxWholeDigits = 9;
			this.numTxtTirePressure.Name = "numTxtTirePressure";
			this.numTxtTirePressure.Prefix = "";
			this.numTxtTirePressure.RangeMax = 1.7976931348623157E+308;
			this.numTxtTirePressure.RangeMin = -1.7976931348623157E+308;
			this.numTxtTirePressure.Size = new System.Drawing.Size(56, 22);
			this.numTxtTirePressure.TabIndex = 7;
			this.numTxtTirePressure.Text = "100";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(319, 67);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(163, 22);
			this.label5.TabIndex = 9;
			this.label5.Text = "Operation Speed (mph):";
			// 
			// numTxtSpeed
			// 
			this.numTxtSpeed.AllowNegative = true;
			this.numTxtSpeed.DigitsInGroup = 0;
			this.numTxtSpeed.Flags = 0;
			this.numTxtSpeed.Location = new System.Drawing.Point(495, 64);
			this.numTxtSpeed.MaxDecimalPlaces = 4;
			this.numTxtSpeed.MaxLength = 15;
			this.numTxtSpeed.MaxWholeDigits = 9;
			this.numTxtSpeed.Name = "numTxtSpeed";
			this.numTxtSpeed.Prefix = "";
			this.numTxtSpeed.RangeMax = 1.7976931348623157E+308;
			this.numTxtSpeed.RangeMin = -1.7976931348623157E+308;
			this.numTxtSpeed.Size = new System.Drawing.Size(56, 22);
			this.numTxtSpeed.TabIndex = 7;
			this.numTxtSpeed.Text = "60";
			// 
			// numTxtADT_Begin
			// 
			this.numTxtADT_Begin.AllowNegative = true;
			this.numTxtADT_Begin.DigitsInGroup = 0;
			this.numTxtADT_Begin.Flags = 0;
			this.numTxtADT_Begin.Location = new System.Drawing.Point(187, 24);
			this.numTxtADT_Begin.MaxDecimalPlaces = 4;
			this.numTxtADT_Begin.MaxLength = 15;
			this.numTxtADT_Begin.MaxWholeDigits = 9;
			this.numTxtADT_Begin.Name = "numTxtADT_Begin";
			this.numTxtADT_Begin.Prefix = "";
			this.numTxtADT_Begin.RangeMax = 1.7976931348623157E+308;
			this.numTxtADT_Begin.RangeMin = -1.7976931348623157E+308;
			this.numTxtADT_Begin.Size = new System.Drawing.Size(56, 22);
			this.numTxtADT_Begin.TabIndex = 7;
			this.numTxtADT_Begin.Text = "2000";
			// 
			// numTxtADT_End
			// 
			this.numTxtADT_End.AllowNegative = true;
			this.numTxtADT_End.DigitsInGroup = 0;
			this.numTxtADT_End.Flags = 0;
			this.numTxtADT_End.Location = new System.Drawing.Point(187, 64);
			this.numTxtADT_End.MaxDecimalPlaces = 4;
			this.numTxtADT_End.MaxLength = 15;
			this.numTxtADT_End.MaxWholeDigits = 9;
			this.numTxtADT_End.Name = "numTxtADT_End";
			this.numTxtADT_End.Prefix = "";
			this.numTxtADT_End.RangeMax = 1.7976931348623157E+308;
			this.numTxtADT_End.RangeMin = -1.7976931348623157E+308;
			this.numTxtADT_End.Size = new System.Drawing.Size(56, 22);
			this.numTxtADT_End.TabIndex = 7;
			this.numTxtADT_End.Text = "3500";
			// 
			// numTxt20YearEASLs
			// 
			this.numTxt20YearEASLs.AllowNegative = true;
			this.numTxt20YearEASLs.DigitsInGroup = 0;
			this.numTxt20YearEASLs.Flags = 0;
			this.numTxt20YearEASLs.Location = new System.Drawing.Point(495, 24);
			this.numTxt20YearEASLs.MaxDecimalPlaces = 4;
			this.numTxt20YearEASLs.MaxLength = 15;
			this.numTxt20YearEASLs.MaxWholeDigits = 9;
			this.numTxt20YearEASLs.Name = "numTxt20YearEASLs";
			this.numTxt20YearEASLs.Prefix = "";
			this.numTxt20YearEASLs.RangeMax = 1.7976931348623157E+308;
			this.numTxt20YearEASLs.RangeMin = -1.7976931348623157E+308;
			this.numTxt20YearEASLs.Size = new System.Drawing.Size(56, 22);
			this.numTxt20YearEASLs.TabIndex = 7;
			this.numTxt20YearEASLs.Text = "3.0";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.buttonAxleSetRepetitions);
			this.groupBox2.Controls.Add(this.buttonTrafficGrowth);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label18);
			this.groupBox2.Location = new System.Drawing.Point(40, 480);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(496, 56);
			this.groupBox2.TabIndex = 13;
			this.groupBox2.TabStop = false;
			// 
			// buttonAxleSetRepetitions
			// 
			this.buttonAxleSetRepetitions.Location = new System.Drawing.Point(184, 24);
			this.buttonAxleSetRepetitions.Name = "buttonAxleSetRepetitions";
			this.buttonAxleSetRepetitions.Size = new System.Drawing.Size(56, 23);
			this.buttonAxleSetRepetitions.TabIndex = 24;
			this.buttonAxleSetRepetitions.Text = "Edit";
			this.buttonAxleSetRepetitions.Click += new System.EventHandler(this.buttonAxleSetRepetitions_Click);
			// 
			// buttonTrafficGrowth
			// 
			this.buttonTrafficGrowth.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonTrafficGrowth.Location = new System.Drawing.Point(416, 24);
			this.buttonTrafficGrowth.Name = "buttonTrafficGrowth";
			this.buttonTrafficGrowth.Size = new System.Drawing.Size(56, 24);
			this.buttonTrafficGrowth.TabIndex = 23;
			this.buttonTrafficGrowth.Text = "Edit";
			this.buttonTrafficGrowth.Click += new System.EventHandler(this.buttonTrafficGrowth_Click);
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.Location = new System.Drawing.Point(288, 28);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(120, 17);
			this.label10.TabIndex = 22;
			this.label10.Text = "Yearly EASL Growth:";
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label18.Location = new System.Drawing.Point(24, 28);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(152, 17);
			this.label18.TabIndex = 20;
			this.label18.Text = "Monthly ESAL Adjustment:";
			// 
			// pictureBox5
			// 
			this.pictureBox5.BackColor = System.Drawing.SystemColors.Info;
			this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pictureBox5.Location = new System.Drawing.Point(26, 24);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(577, 200);
			this.pictureBox5.TabIndex = 16;
			this.pictureBox5.TabStop = false;
			this.pictureBox5.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox5_Paint);
			// 
			// FormTrafficInputForDesign
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(630, 416);
			this.Controls.Add(this.pictureBox5);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormTrafficInputForDesign";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Traffic Load (ESALs) Input";
			this.Load += new System.EventHandler(this.FormTrafficInput_Load);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Stores the monthly adjustment status only as the Edit button's back color: 1 is
		/// LightGreen, 2 is Yellow, and any other value is Salmon. The getter decodes the color, so
		/// setting 5 gives Salmon and reads back as 0.
		/// </summary>
		private int OKMonthlyAdjustment_FormTrafficDesign
		{
			get
			{
				if (this.buttonAxleSetRepetitions.BackColor == Color.LightGreen)
					return 1;
				else if (this.buttonAxleSetRepetitions.BackColor == Color.Yellow)
					return 2;
				else
					return 0;	
			}
			set
			{
				if (value == 1) {
					this.buttonAxleSetRepetitions.BackColor = Color.LightGreen; } 
				else if (value == 2) {
					this.buttonAxleSetRepetitions.BackColor = Color.Yellow; } 
				else  {
					this.buttonAxleSetRepetitions.BackColor = Color.Salmon; } 
			}

		}

		/// <summary>
		/// Uses the same color encoding as the monthly status, here on the traffic growth Edit
		/// button.
		/// </summary>
		private int OKYearlyAdjustment_FormTrafficDesign
		{
			get
			{
				if (this.buttonTrafficGrowth.BackColor == Color.LightGreen)
					return 1;
				else if (this.buttonTrafficGrowth.BackColor == Color.Yellow)
					return 2;
				else
					return 0;	
			}
			set
			{
				if (value == 1) {
					this.buttonTrafficGrowth.BackColor = Color.LightGreen; } 
				else if (value == 2) {
					this.buttonTrafficGrowth.BackColor = Color.Yellow; } 
				else  {
					this.buttonTrafficGrowth.BackColor = Color.Salmon; } 
			}

		}		
	
		#endregion


		/// <summary>
		/// Copies the saved strings and both status codes from Common into the controls, so
		/// reopening the dialog shows the last values accepted with OK.
		/// </summary>
		private void FormTrafficInput_Load(object sender, System.EventArgs e)
		{						
			this.numTxtMonthlyESALs.Text	= Common.TrafficDesign_monthlyESALs;
			this.numTxtTirePressure.Text	= Common.TrafficDesign_tirePressure;
			this.numTxtAxleLoad.Text = Common.TrafficDesign_axleLoad;
			this.numTxtSpeed.Text			= Common.TrafficDesign_speed;

			this.numTxtADT_Begin.Text = Common.TrafficDesign_ADT_Begin;
			this.numTxtADT_End.Text = Common.TrafficDesign_ADT_End;
			this.numTxt20YearEASLs.Text = Common.TrafficDesign_20YearEASLs;

			this.OKMonthlyAdjustment_FormTrafficDesign = Common.TrafficDesign_OKMonthlyAdjustment;
			this.OKYearlyAdjustment_FormTrafficDesign = Common.TrafficDesign_OKYearlyAdjustment;

			// Forces an immediate repaint so the diagram uses the current
			// Common.fTireCentralDistance.
			this.pictureBox5.Refresh();			
		}

		

		private void pictureBox5_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g			= e.Graphics;
			g.Clear(Color.White);
			float fPicBoxWidth	= this.pictureBox5.Size.Width;
			float fPicBoxHeight = this.pictureBox5.Size.Height;
			
			Pen pen = new Pen(Color.Black, 1);
			// Draws two lines from 5% to 95% of the width, at three quarters and at half the
			// height. In the 577x200 box they sit at y=150 and y=100, from x≈28.9 to x≈548.2.
			g.DrawLine(pen, fPicBoxWidth/20.0f, fPicBoxHeight*3.0f/4.0f, fPicBoxWidth*19.0f/20.0f, fPicBoxHeight*3.0f/4.0f);
			g.DrawLine(pen, fPicBoxWidth/20.0f, fPicBoxHeight/2.0f, fPicBoxWidth*19.0f/20.0f, fPicBoxHeight/2.0f);
			
			System.Drawing.Font cUserDefinedFont	= new System.Drawing.Font(FontFamily.GenericSansSerif, 8);
			SolidBrush cBrush						= new SolidBrush(Color.Maroon);
			// Places the labels relative to those lines: the title at y=10, Existing Pavement
			// below the lower line at y=160, and AC Overlay between the lines at y=120.
			g.DrawString("Single Axle with Dual Tires (18 kip, 100psi)", cUserDefinedFont, cBrush, new PointF(fPicBoxWidth/2.0f - 103, fPicBoxHeight*3.0f/4.0f - 140));
			g.DrawString("Existing Pavement", cUserDefinedFont, cBrush, new PointF(fPicBoxWidth/2.0f - 39, fPicBoxHeight*3.0f/4.0f + 10));
			g.DrawString("AC Overlay", cUserDefinedFont, cBrush, new PointF(fPicBoxWidth/2.0f - 23, fPicBoxHeight*5.0f/8.0f - 5));

			float fTireSpacing			 = Common.fTireCentralDistance;
			float fWidth				 = fPicBoxWidth/50;
			float fHeight				 = fPicBoxHeight/8;
			// Divides the shared spacing by 0.72 to get the pixel gap between the two tires of a
			// pair, so 13.5 gives 18.75. The offset of each pair from the center is 2.7 times that
			// gap, here 50.625.
			float fTireSpacingAbsolute	 = fTireSpacing / 0.72f;

			float fTireWalkingDistance	 = 2.7f * fTireSpacingAbsolute;

			Pen pen1 = new Pen(Color.DarkBlue, 4);
			Pen pen2 = new Pen(Color.Maroon, 4);
		
			// Draws the left dual pair. Each tire is fWidth wide (11.54 for width 577) and fHeight
			// tall (25), with its top at y=75 so it stands on the y=100 line. With spacing 13.5
			// and center 288.5, the two tires start at x≈222.7 and x≈241.5.
			g.DrawRectangle(pen2, fPicBoxWidth/2.0f - fTireSpacingAbsolute/2.0f - fWidth/2.0f - fTireWalkingDistance, fPicBoxHeight/2.0f - fHeight, fWidth, fHeight);
			g.DrawRectangle(pen2, fPicBoxWidth/2.0f + fTireSpacingAbsolute/2.0f - fWidth/2.0f - fTireWalkingDistance, fPicBoxHeight/2.0f - fHeight, fWidth, fHeight);			
			
			// Draws the right pair as the mirror image, adding the offset instead of subtracting
			// it.
			g.DrawRectangle(pen2, fPicBoxWidth/2.0f - fTireSpacingAbsolute/2.0f - fWidth/2.0f + fTireWalkingDistance, fPicBoxHeight/2.0f - fHeight, fWidth, fHeight);
			g.DrawRectangle(pen2, fPicBoxWidth/2.0f + fTireSpacingAbsolute/2.0f - fWidth/2.0f + fTireWalkingDistance, fPicBoxHeight/2.0f - fHeight, fWidth, fHeight);
			
			// Draws the axle at tire mid-height (y=87.5) from center minus to center plus (gap +
			// offset), which is 219.1 to 357.9 for spacing 13.5.
			g.DrawLine(pen2, fPicBoxWidth/2.0f - fTireSpacingAbsolute - fTireWalkingDistance, fPicBoxHeight/2.0f - fHeight/2.0f,  fPicBoxWidth/2.0f + fTireSpacingAbsolute + fTireWalkingDistance, fPicBoxHeight/2.0f - fHeight/2.0f);
		}
	
		private void buttonAxleSetRepetitions_Click(object sender, System.EventArgs e)
		{
			// Passes the twelve monthly ratios to the dialog as doubles; Common stores them as
			// strings at index 0 (Jan) to 11 (Dec), so each string must parse as a number.
			FormAxleSetRepetition		f1	= new FormAxleSetRepetition();
			f1.Jan							= System.Convert.ToDouble(Common.MonthlyAxleSetRepitition_adjustRatio[0]);
			f1.Feb							= System.Convert.ToDouble(Common.MonthlyAxleSetRepitition_adjustRatio[1]);
			f1.Mar							= System.Convert.ToDouble(Common.MonthlyAxleSetRepitition_adjustRatio[2]);
			f1.Apr							= System.Convert.ToDouble(Common.MonthlyAxleSetRepitition_adjustRatio[3]);
			f1.May							= System.Convert.ToDouble(Common.MonthlyAxleSetRepitition_adjustRatio[4]);
			f1.Jun							= System.Convert.ToDouble(Common.MonthlyAxleSetRepitition_adjustRatio[5]);
			f1.Jul							= System.Convert.ToDouble(Common.MonthlyAxleSetRepitition_adjustRatio[6]);
			f1.Aug							= System.Convert.ToDouble(Common.MonthlyAxleSetRepitition_adjustRatio[7]);
			f1.Sep							= System.Convert.ToDouble(Common.MonthlyAxleSetRepitition_adjustRatio[8]);
			f1.Oct							= System.Convert.ToDouble(Common.MonthlyAxleSetRepitition_adjustRatio[9]);
			f1.Nov							= System.Convert.ToDouble(Common.MonthlyAxleSetRepitition_adjustRatio[10]);
			f1.Dec							= System.Convert.ToDouble(Common.MonthlyAxleSetRepitition_adjustRatio[11]);

			// Only on OK are the edited values written back as double.ToString() strings, and the
			// status turns green and is stored in Common immediately; Cancel leaves both
			// unchanged.
			if (f1.ShowDialog() == DialogResult.OK)
			{
				Common.MonthlyAxleSetRepitition_adjustRatio[0] = f1.Jan.ToString();
				Common.MonthlyAxleSetRepitition_adjustRatio[1] = f1.Feb.ToString();
				Common.MonthlyAxleSetRepitition_adjustRatio[2] = f1.Mar.ToString();
				Common.MonthlyAxleSetRepitition_adjustRatio[3] = f1.Apr.ToString();
				Common.MonthlyAxleSetRepitition_adjustRatio[4] = f1.May.ToString();
				Common.MonthlyAxleSetRepitition_adjustRatio[5] = f1.Jun.ToString();
				Common.MonthlyAxleSetRepitition_adjustRatio[6] = f1.Jul.ToString();
				Common.MonthlyAxleSetRepitition_adjustRatio[7] = f1.Aug.ToString();
				Common.MonthlyAxleSetRepitition_adjustRatio[8] = f1.Sep.ToString();
				Common.MonthlyAxleSetRepitition_adjustRatio[9] = f1.Oct.ToString();
				Common.MonthlyAxleSetRepitition_adjustRatio[10] = f1.Nov.ToString();
				Common.MonthlyAxleSetRepitition_adjustRatio[11] = f1.Dec.ToString();

                this.OKMonthlyAdjustment_FormTrafficDesign = 1;
                Common.TrafficDesign_OKMonthlyAdjustment = this.OKMonthlyAdjustment_FormTrafficDesign;
            }
		
		}

		private void buttonTrafficGrowth_Click(object sender, System.EventArgs e)
		{
			// Opens the growth dialog without passing data and reads nothing back from it; on OK
			// only the status turns green and is stored in Common.
			FormTrafficGrowthFactorForDesign f2		= new FormTrafficGrowthFactorForDesign();
			if (f2.ShowDialog() == DialogResult.OK)
			{
				this.OKYearlyAdjustment_FormTrafficDesign = 1;
				Common.TrafficDesign_OKYearlyAdjustment = this.OKYearlyAdjustment_FormTrafficDesign;
			}
		}
		
		private void pictureBox5_Click(object sender, System.EventArgs e)
		{
		}

		private void numTxtDualTireSpacing_Leave(object sender, System.EventArgs e)
		{
			Common.fTireCentralDistance = (float)Convert.ToDouble(this.numTxtDualTireSpacing.Text);
			this.pictureBox5.Refresh();
		}


		/// <summary>
		/// buttonOK has DialogResult OK, so a click closes the dialog unless DialogResult is reset
		/// to None, which is how incomplete input keeps it open.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (checkTrafficInput())
			{
				MessageBox.Show("Taffic input incomplete.");
				this.DialogResult = DialogResult.None;
				return;
			}
			// Copies the text back to Common as it stands; only the four fields tested by
			// checkTrafficInput are required to be non-blank.
			Common.TrafficDesign_monthlyESALs			= this.numTxtMonthlyESALs.Text;
			Common.TrafficDesign_tirePressure			= this.numTxtTirePressure.Text;
			Common.TrafficDesign_axleLoad = this.numTxtAxleLoad.Text;
			Common.TrafficDesign_speed					= this.numTxtSpeed.Text;

			Common.TrafficDesign_ADT_Begin = this.numTxtADT_Begin.Text;
			Common.TrafficDesign_ADT_End = this.numTxtADT_End.Text;
			Common.TrafficDesign_20YearEASLs = this.numTxt20YearEASLs.Text;

			Common.TrafficDesign_OKMonthlyAdjustment	= this.OKMonthlyAdjustment_FormTrafficDesign;
			Common.TrafficDesign_OKYearlyAdjustment		= this.OKYearlyAdjustment_FormTrafficDesign;

			// Marks the project as changed and as needing recalculation, whatever values were
			// edited.
			Common.ifNeedSave							= true;
			Common.ifConsistent							= false;
		}

        /// <summary>
        /// Returns true when input is incomplete, meaning ADT begin, ADT end, 20-year ESALs or
        /// speed is blank or only whitespace. Monthly ESALs, tire pressure and axle load are not
        /// checked.
        /// </summary>
        private bool checkTrafficInput()
        {
            bool needCheck = false;
            if (this.numTxtADT_Begin.Text.Trim() == "" || this.numTxtADT_End.Text.Trim() == "" || this.numTxt20YearEASLs.Text.Trim() == "" || this.numTxtSpeed.Text.Trim() == "")
            {
                needCheck = true;
                return needCheck;
            }
            else return needCheck;
        }

        /// <summary>
        /// On mouse down, shows the same incomplete-input message, or else raises buttonOK's Click
        /// handler at once through InvokeOnClick, which copies the values to Common.
        /// </summary>
        private void buttonOK_MouseDown(object sender, MouseEventArgs e)
        {
            if (checkTrafficInput())
            {
                MessageBox.Show("Taffic input incomplete.");
            }
            else
            {
                this.InvokeOnClick(this.buttonOK, EventArgs.Empty);
            }
        }

	}
}
