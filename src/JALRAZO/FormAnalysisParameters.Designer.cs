namespace JALRAZO {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    public class FormAnalysisParameters : System.Windows.Forms.Form {
        private System.Windows.Forms.GroupBox groupBox1;
				private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonOK;

        private System.Windows.Forms.Button buttonCancel;
				private System.Windows.Forms.CheckBox checkACTopCracking;
				
				private System.Windows.Forms.CheckBox checkACBottomCracking;
        private System.Windows.Forms.CheckBox checkLowTempCracking;
        private System.Windows.Forms.CheckBox checkReflectiveCracking;
				private System.Windows.Forms.CheckBox checkChemFatigueCracking;
				private System.Windows.Forms.CheckBox checkRutting;
				private System.Windows.Forms.CheckBox checkTerminalIRI;
				private System.Windows.Forms.TextBox textProjectName;
				private AMS.TextBox.NumericTextBox numTextInitialIRI;
				private AMS.TextBox.NumericTextBox numTextLimit_TerminalIRI;
				private AMS.TextBox.NumericTextBox numTextLimit_ACTopCracking;
				private AMS.TextBox.NumericTextBox numTextLimit_ACBottomCracking;
				private AMS.TextBox.NumericTextBox numTextLimit_LowTempCracking;
				private AMS.TextBox.NumericTextBox numTextLimit_ReflectiveCracking;
				private AMS.TextBox.NumericTextBox numTextLimit_ChemFatigueCracking;
				private AMS.TextBox.NumericTextBox numTextLimit_Rutting;
				private AMS.TextBox.NumericTextBox numTextReliability_TerminalIRI;
				private AMS.TextBox.NumericTextBox numTextReliability_ACTopCracking;
				private AMS.TextBox.NumericTextBox numTextReliability_ACBottomCracking;
				private AMS.TextBox.NumericTextBox numTextReliability_LowTempCracking;
				private AMS.TextBox.NumericTextBox numTextReliability_ReflectiveCracking;
				private AMS.TextBox.NumericTextBox numTextReliability_ChemFatigueCracking;
				private AMS.TextBox.NumericTextBox numTextReliability_Rutting;
				private System.Windows.Forms.Label label5;
				private System.Windows.Forms.Label label6;
				private System.Windows.Forms.ToolTip toolTip1;
				private System.ComponentModel.IContainer components;
     
        public FormAnalysisParameters() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) {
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
        private void InitializeComponent() {
					this.components = new System.ComponentModel.Container();
					this.groupBox1 = new System.Windows.Forms.GroupBox();
					this.numTextInitialIRI = new AMS.TextBox.NumericTextBox();
					this.textProjectName = new System.Windows.Forms.TextBox();
					this.label2 = new System.Windows.Forms.Label();
					this.label1 = new System.Windows.Forms.Label();
					this.groupBox2 = new System.Windows.Forms.GroupBox();
					this.label5 = new System.Windows.Forms.Label();
					this.numTextReliability_ACTopCracking = new AMS.TextBox.NumericTextBox();
					this.numTextReliability_Rutting = new AMS.TextBox.NumericTextBox();
					this.numTextReliability_ChemFatigueCracking = new AMS.TextBox.NumericTextBox();
					this.numTextReliability_ReflectiveCracking = new AMS.TextBox.NumericTextBox();
					this.numTextReliability_LowTempCracking = new AMS.TextBox.NumericTextBox();
					this.numTextReliability_ACBottomCracking = new AMS.TextBox.NumericTextBox();
					this.numTextReliability_TerminalIRI = new AMS.TextBox.NumericTextBox();
					this.numTextLimit_ACTopCracking = new AMS.TextBox.NumericTextBox();
					this.numTextLimit_Rutting = new AMS.TextBox.NumericTextBox();
					this.numTextLimit_ChemFatigueCracking = new AMS.TextBox.NumericTextBox();
					this.numTextLimit_ReflectiveCracking = new AMS.TextBox.NumericTextBox();
					this.numTextLimit_LowTempCracking = new AMS.TextBox.NumericTextBox();
					this.numTextLimit_ACBottomCracking = new AMS.TextBox.NumericTextBox();
					this.numTextLimit_TerminalIRI = new AMS.TextBox.NumericTextBox();
					this.checkRutting = new System.Windows.Forms.CheckBox();
					this.checkChemFatigueCracking = new System.Windows.Forms.CheckBox();
					this.checkReflectiveCracking = new System.Windows.Forms.CheckBox();
					this.checkLowTempCracking = new System.Windows.Forms.CheckBox();
					this.checkACBottomCracking = new System.Windows.Forms.CheckBox();
					this.checkACTopCracking = new System.Windows.Forms.CheckBox();
					this.label4 = new System.Windows.Forms.Label();
					this.label3 = new System.Windows.Forms.Label();
					this.checkTerminalIRI = new System.Windows.Forms.CheckBox();
					this.label6 = new System.Windows.Forms.Label();
					this.groupBox3 = new System.Windows.Forms.GroupBox();
					this.radioButton2 = new System.Windows.Forms.RadioButton();
					this.radioButton1 = new System.Windows.Forms.RadioButton();
					this.buttonOK = new System.Windows.Forms.Button();
					this.buttonCancel = new System.Windows.Forms.Button();
					this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
					this.groupBox1.SuspendLayout();
					this.groupBox2.SuspendLayout();
					this.groupBox3.SuspendLayout();
					this.SuspendLayout();
					// 
					// groupBox1
					// 
					this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.numTextInitialIRI,
																																	this.textProjectName,
																																	this.label2,
																																	this.label1});
					this.groupBox1.Location = new System.Drawing.Point(0, 192);
					this.groupBox1.Name = "groupBox1";
					this.groupBox1.Size = new System.Drawing.Size(328, 56);
					this.groupBox1.TabIndex = 0;
					this.groupBox1.TabStop = false;
					this.groupBox1.Visible = false;
					// 
					// numTextInitialIRI
					// 
					this.numTextInitialIRI.AllowNegative = true;
					this.numTextInitialIRI.DigitsInGroup = 0;
					this.numTextInitialIRI.Enabled = false;
					this.numTextInitialIRI.Flags = 0;
					this.numTextInitialIRI.Location = new System.Drawing.Point(120, 56);
					this.numTextInitialIRI.MaxDecimalPlaces = 2;
					this.numTextInitialIRI.MaxLength = 6;
					this.numTextInitialIRI.MaxWholeDigits = 3;
					this.numTextInitialIRI.Name = "numTextInitialIRI";
					this.numTextInitialIRI.Prefix = "";
					this.numTextInitialIRI.RangeMax = 1.7976931348623157E+308;
					this.numTextInitialIRI.RangeMin = -1.7976931348623157E+308;
					this.numTextInitialIRI.Size = new System.Drawing.Size(56, 22);
					this.numTextInitialIRI.TabIndex = 4;
					// 
					// textProjectName
					// 
					this.textProjectName.Location = new System.Drawing.Point(120, 16);
					this.textProjectName.Name = "textProjectName";
					this.textProjectName.ReadOnly = true;
					this.textProjectName.Size = new System.Drawing.Size(168, 22);
					this.textProjectName.TabIndex = 2;
					this.textProjectName.Text = "";
					// 
					// label2
					// 
					this.label2.Enabled = false;
					this.label2.Location = new System.Drawing.Point(16, 56);
					this.label2.Name = "label2";
					this.label2.Size = new System.Drawing.Size(112, 24);
					this.label2.TabIndex = 1;
					this.label2.Text = "Initial IRI(in/mi):";
					// 
					// label1
					// 
					this.label1.Location = new System.Drawing.Point(16, 24);
					this.label1.Name = "label1";
					this.label1.Size = new System.Drawing.Size(104, 24);
					this.label1.TabIndex = 0;
					this.label1.Text = "Project Name:";
					// 
					// groupBox2
					// 
					this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.label5,
																																	this.numTextReliability_ACTopCracking,
																																	this.numTextReliability_Rutting,
																																	this.numTextReliability_ChemFatigueCracking,
																																	this.numTextReliability_ReflectiveCracking,
																																	this.numTextReliability_LowTempCracking,
																																	this.numTextReliability_ACBottomCracking,
																																	this.numTextReliability_TerminalIRI,
																																	this.numTextLimit_ACTopCracking,
																																	this.numTextLimit_Rutting,
																																	this.numTextLimit_ChemFatigueCracking,
																																	this.numTextLimit_ReflectiveCracking,
																																	this.numTextLimit_LowTempCracking,
																																	this.numTextLimit_ACBottomCracking,
																																	this.numTextLimit_TerminalIRI,
																																	this.checkRutting,
																																	this.checkChemFatigueCracking,
																																	this.checkReflectiveCracking,
																																	this.checkLowTempCracking,
																																	this.checkACBottomCracking,
																																	this.checkACTopCracking,
																																	this.label4,
																																	this.label3,
																																	this.checkTerminalIRI,
																																	this.label6});
					this.groupBox2.Location = new System.Drawing.Point(8, 16);
					this.groupBox2.Name = "groupBox2";
					this.groupBox2.Size = new System.Drawing.Size(328, 104);
					this.groupBox2.TabIndex = 1;
					this.groupBox2.TabStop = false;
					this.groupBox2.Text = "Performance Criteria";
					// 
					// label5
					// 
					this.label5.Location = new System.Drawing.Point(16, 40);
					this.label5.Name = "label5";
					this.label5.Size = new System.Drawing.Size(176, 23);
					this.label5.TabIndex = 37;
					this.label5.Text = "Reflective Cracking Rate (%)";
					// 
					// numTextReliability_ACTopCracking
					// 
					this.numTextReliability_ACTopCracking.AllowNegative = true;
					this.numTextReliability_ACTopCracking.DigitsInGroup = 0;
					this.numTextReliability_ACTopCracking.Enabled = false;
					this.numTextReliability_ACTopCracking.Flags = 0;
					this.numTextReliability_ACTopCracking.Location = new System.Drawing.Point(384, 72);
					this.numTextReliability_ACTopCracking.MaxDecimalPlaces = 2;
					this.numTextReliability_ACTopCracking.MaxLength = 6;
					this.numTextReliability_ACTopCracking.MaxWholeDigits = 3;
					this.numTextReliability_ACTopCracking.Name = "numTextReliability_ACTopCracking";
					this.numTextReliability_ACTopCracking.Prefix = "";
					this.numTextReliability_ACTopCracking.RangeMax = 1.7976931348623157E+308;
					this.numTextReliability_ACTopCracking.RangeMin = -1.7976931348623157E+308;
					this.numTextReliability_ACTopCracking.Size = new System.Drawing.Size(56, 22);
					this.numTextReliability_ACTopCracking.TabIndex = 36;
					this.numTextReliability_ACTopCracking.Text = "100";
					// 
					// numTextReliability_Rutting
					// 
					this.numTextReliability_Rutting.AllowNegative = true;
					this.numTextReliability_Rutting.DigitsInGroup = 0;
					this.numTextReliability_Rutting.Flags = 0;
					this.numTextReliability_Rutting.Location = new System.Drawing.Point(384, 240);
					this.numTextReliability_Rutting.MaxDecimalPlaces = 2;
					this.numTextReliability_Rutting.MaxLength = 6;
					this.numTextReliability_Rutting.MaxWholeDigits = 3;
					this.numTextReliability_Rutting.Name = "numTextReliability_Rutting";
					this.numTextReliability_Rutting.Prefix = "";
					this.numTextReliability_Rutting.RangeMax = 1.7976931348623157E+308;
					this.numTextReliability_Rutting.RangeMin = -1.7976931348623157E+308;
					this.numTextReliability_Rutting.Size = new System.Drawing.Size(56, 22);
					this.numTextReliability_Rutting.TabIndex = 35;
					this.numTextReliability_Rutting.Text = "50";
					// 
					// numTextReliability_ChemFatigueCracking
					// 
					this.numTextReliability_ChemFatigueCracking.AllowNegative = true;
					this.numTextReliability_ChemFatigueCracking.DigitsInGroup = 0;
					this.numTextReliability_ChemFatigueCracking.Enabled = false;
					this.numTextReliability_ChemFatigueCracking.Flags = 0;
					this.numTextReliability_ChemFatigueCracking.Location = new System.Drawing.Point(384, 208);
					this.numTextReliability_ChemFatigueCracking.MaxDecimalPlaces = 2;
					this.numTextReliability_ChemFatigueCracking.MaxLength = 6;
					this.numTextReliability_ChemFatigueCracking.MaxWholeDigits = 3;
					this.numTextReliability_ChemFatigueCracking.Name = "numTextReliability_ChemFatigueCracking";
					this.numTextReliability_ChemFatigueCracking.Prefix = "";
					this.numTextReliability_ChemFatigueCracking.RangeMax = 1.7976931348623157E+308;
					this.numTextReliability_ChemFatigueCracking.RangeMin = -1.7976931348623157E+308;
					this.numTextReliability_ChemFatigueCracking.Size = new System.Drawing.Size(56, 22);
					this.numTextReliability_ChemFatigueCracking.TabIndex = 34;
					this.numTextReliability_ChemFatigueCracking.Text = "50";
					// 
					// numTextReliability_ReflectiveCracking
					// 
					this.numTextReliability_ReflectiveCracking.AllowNegative = true;
					this.numTextReliability_ReflectiveCracking.DigitsInGroup = 0;
					this.numTextReliability_ReflectiveCracking.Flags = 0;
					this.numTextReliability_ReflectiveCracking.Location = new System.Drawing.Point(384, 176);
					this.numTextReliability_ReflectiveCracking.MaxDecimalPlaces = 2;
					this.numTextReliability_ReflectiveCracking.MaxLength = 6;
					this.numTextReliability_ReflectiveCracking.MaxWholeDigits = 3;
					this.numTextReliability_ReflectiveCracking.Name = "numTextReliability_ReflectiveCracking";
					this.numTextReliability_ReflectiveCracking.Prefix = "";
					this.numTextReliability_ReflectiveCracking.RangeMax = 1.7976931348623157E+308;
					this.numTextReliability_ReflectiveCracking.RangeMin = -1.7976931348623157E+308;
					this.numTextReliability_ReflectiveCracking.Size = new System.Drawing.Size(56, 22);
					this.numTextReliability_ReflectiveCracking.TabIndex = 33;
					this.numTextReliability_ReflectiveCracking.Text = "50";
					// 
					// numTextReliability_LowTempCracking
					// 
					this.numTextReliability_LowTempCracking.AllowNegative = true;
					this.numTextReliability_LowTempCracking.DigitsInGroup = 0;
					this.numTextReliability_LowTempCracking.Enabled = false;
					this.numTextReliability_LowTempCracking.Flags = 0;
					this.numTextReliability_LowTempCracking.Location = new System.Drawing.Point(384, 144);
					this.numTextReliability_LowTempCracking.MaxDecimalPlaces = 2;
					this.numTextReliability_LowTempCracking.MaxLength = 6;
					this.numTextReliability_LowTempCracking.MaxWholeDigits = 3;
					this.numTextReliability_LowTempCracking.Name = "numTextReliability_LowTempCracking";
					this.numTextReliability_LowTempCracking.Prefix = "";
					this.numTextReliability_LowTempCracking.RangeMax = 1.7976931348623157E+308;
					this.numTextReliability_LowTempCracking.RangeMin = -1.7976931348623157E+308;
					this.numTextReliability_LowTempCracking.Size = new System.Drawing.Size(56, 22);
					this.numTextReliability_LowTempCracking.TabIndex = 32;
					this.numTextReliability_LowTempCracking.Text = "50";
					// 
					// numTextReliability_ACBottomCracking
					// 
					this.numTextReliability_ACBottomCracking.AllowNegative = true;
					this.numTextReliability_ACBottomCracking.DigitsInGroup = 0;
					this.numTextReliability_ACBottomCracking.Enabled = false;
					this.numTextReliability_ACBottomCracking.Flags = 0;
					this.numTextReliability_ACBottomCracking.Location = new System.Drawing.Point(384, 104);
					this.numTextReliability_ACBottomCracking.MaxDecimalPlaces = 2;
					this.numTextReliability_ACBottomCracking.MaxLength = 6;
					this.numTextReliability_ACBottomCracking.MaxWholeDigits = 3;
					this.numTextReliability_ACBottomCracking.Name = "numTextReliability_ACBottomCracking";
					this.numTextReliability_ACBottomCracking.Prefix = "";
					this.numTextReliability_ACBottomCracking.RangeMax = 1.7976931348623157E+308;
					this.numTextReliability_ACBottomCracking.RangeMin = -1.7976931348623157E+308;
					this.numTextReliability_ACBottomCracking.Size = new System.Drawing.Size(56, 22);
					this.numTextReliability_ACBottomCracking.TabIndex = 31;
					this.numTextReliability_ACBottomCracking.Text = "50";
					// 
					// numTextReliability_TerminalIRI
					// 
					this.numTextReliability_TerminalIRI.AllowNegative = true;
					this.numTextReliability_TerminalIRI.DigitsInGroup = 0;
					this.numTextReliability_TerminalIRI.Enabled = false;
					this.numTextReliability_TerminalIRI.Flags = 0;
					this.numTextReliability_TerminalIRI.Location = new System.Drawing.Point(384, 40);
					this.numTextReliability_TerminalIRI.MaxDecimalPlaces = 2;
					this.numTextReliability_TerminalIRI.MaxLength = 6;
					this.numTextReliability_TerminalIRI.MaxWholeDigits = 3;
					this.numTextReliability_TerminalIRI.Name = "numTextReliability_TerminalIRI";
					this.numTextReliability_TerminalIRI.Prefix = "";
					this.numTextReliability_TerminalIRI.RangeMax = 1.7976931348623157E+308;
					this.numTextReliability_TerminalIRI.RangeMin = -1.7976931348623157E+308;
					this.numTextReliability_TerminalIRI.Size = new System.Drawing.Size(56, 22);
					this.numTextReliability_TerminalIRI.TabIndex = 30;
					this.numTextReliability_TerminalIRI.Text = "50";
					// 
					// numTextLimit_ACTopCracking
					// 
					this.numTextLimit_ACTopCracking.AllowNegative = true;
					this.numTextLimit_ACTopCracking.DigitsInGroup = 0;
					this.numTextLimit_ACTopCracking.Enabled = false;
					this.numTextLimit_ACTopCracking.Flags = 0;
					this.numTextLimit_ACTopCracking.Location = new System.Drawing.Point(248, 384);
					this.numTextLimit_ACTopCracking.MaxDecimalPlaces = 2;
					this.numTextLimit_ACTopCracking.MaxLength = 6;
					this.numTextLimit_ACTopCracking.MaxWholeDigits = 3;
					this.numTextLimit_ACTopCracking.Name = "numTextLimit_ACTopCracking";
					this.numTextLimit_ACTopCracking.Prefix = "";
					this.numTextLimit_ACTopCracking.RangeMax = 1.7976931348623157E+308;
					this.numTextLimit_ACTopCracking.RangeMin = -1.7976931348623157E+308;
					this.numTextLimit_ACTopCracking.Size = new System.Drawing.Size(56, 22);
					this.numTextLimit_ACTopCracking.TabIndex = 29;
					this.numTextLimit_ACTopCracking.Text = "100";
					// 
					// numTextLimit_Rutting
					// 
					this.numTextLimit_Rutting.AllowNegative = false;
					this.numTextLimit_Rutting.DigitsInGroup = 0;
					this.numTextLimit_Rutting.Flags = 65536;
					this.numTextLimit_Rutting.Location = new System.Drawing.Point(248, 72);
					this.numTextLimit_Rutting.MaxDecimalPlaces = 3;
					this.numTextLimit_Rutting.MaxLength = 6;
					this.numTextLimit_Rutting.MaxWholeDigits = 3;
					this.numTextLimit_Rutting.Name = "numTextLimit_Rutting";
					this.numTextLimit_Rutting.Prefix = "";
					this.numTextLimit_Rutting.RangeMax = 2;
					this.numTextLimit_Rutting.RangeMin = 0;
					this.numTextLimit_Rutting.Size = new System.Drawing.Size(56, 22);
					this.numTextLimit_Rutting.TabIndex = 28;
					this.numTextLimit_Rutting.Text = "0.15";
					this.toolTip1.SetToolTip(this.numTextLimit_Rutting, "between 0 and 2");
					this.numTextLimit_Rutting.Leave += new System.EventHandler(this.numTextLimit_Rutting_Leave);
					// 
					// numTextLimit_ChemFatigueCracking
					// 
					this.numTextLimit_ChemFatigueCracking.AllowNegative = true;
					this.numTextLimit_ChemFatigueCracking.DigitsInGroup = 0;
					this.numTextLimit_ChemFatigueCracking.Enabled = false;
					this.numTextLimit_ChemFatigueCracking.Flags = 0;
					this.numTextLimit_ChemFatigueCracking.Location = new System.Drawing.Point(248, 296);
					this.numTextLimit_ChemFatigueCracking.MaxDecimalPlaces = 2;
					this.numTextLimit_ChemFatigueCracking.MaxLength = 6;
					this.numTextLimit_ChemFatigueCracking.MaxWholeDigits = 3;
					this.numTextLimit_ChemFatigueCracking.Name = "numTextLimit_ChemFatigueCracking";
					this.numTextLimit_ChemFatigueCracking.Prefix = "";
					this.numTextLimit_ChemFatigueCracking.RangeMax = 1.7976931348623157E+308;
					this.numTextLimit_ChemFatigueCracking.RangeMin = -1.7976931348623157E+308;
					this.numTextLimit_ChemFatigueCracking.Size = new System.Drawing.Size(56, 22);
					this.numTextLimit_ChemFatigueCracking.TabIndex = 27;
					this.numTextLimit_ChemFatigueCracking.Text = "25";
					// 
					// numTextLimit_ReflectiveCracking
					// 
					this.numTextLimit_ReflectiveCracking.AllowNegative = false;
					this.numTextLimit_ReflectiveCracking.DigitsInGroup = 0;
					this.numTextLimit_ReflectiveCracking.Flags = 65536;
					this.numTextLimit_ReflectiveCracking.Location = new System.Drawing.Point(248, 40);
					this.numTextLimit_ReflectiveCracking.MaxDecimalPlaces = 2;
					this.numTextLimit_ReflectiveCracking.MaxLength = 6;
					this.numTextLimit_ReflectiveCracking.MaxWholeDigits = 3;
					this.numTextLimit_ReflectiveCracking.Name = "numTextLimit_ReflectiveCracking";
					this.numTextLimit_ReflectiveCracking.Prefix = "";
					this.numTextLimit_ReflectiveCracking.RangeMax = 50;
					this.numTextLimit_ReflectiveCracking.RangeMin = 0;
					this.numTextLimit_ReflectiveCracking.Size = new System.Drawing.Size(56, 22);
					this.numTextLimit_ReflectiveCracking.TabIndex = 26;
					this.numTextLimit_ReflectiveCracking.Text = "0";
					this.toolTip1.SetToolTip(this.numTextLimit_ReflectiveCracking, "between 0 and 50");
					// 
					// numTextLimit_LowTempCracking
					// 
					this.numTextLimit_LowTempCracking.AllowNegative = true;
					this.numTextLimit_LowTempCracking.DigitsInGroup = 0;
					this.numTextLimit_LowTempCracking.Enabled = false;
					this.numTextLimit_LowTempCracking.Flags = 0;
					this.numTextLimit_LowTempCracking.Location = new System.Drawing.Point(248, 456);
					this.numTextLimit_LowTempCracking.MaxDecimalPlaces = 2;
					this.numTextLimit_LowTempCracking.MaxLength = 6;
					this.numTextLimit_LowTempCracking.MaxWholeDigits = 3;
					this.numTextLimit_LowTempCracking.Name = "numTextLimit_LowTempCracking";
					this.numTextLimit_LowTempCracking.Prefix = "";
					this.numTextLimit_LowTempCracking.RangeMax = 1.7976931348623157E+308;
					this.numTextLimit_LowTempCracking.RangeMin = -1.7976931348623157E+308;
					this.numTextLimit_LowTempCracking.Size = new System.Drawing.Size(56, 22);
					this.numTextLimit_LowTempCracking.TabIndex = 25;
					this.numTextLimit_LowTempCracking.Text = "0";
					// 
					// numTextLimit_ACBottomCracking
					// 
					this.numTextLimit_ACBottomCracking.AllowNegative = true;
					this.numTextLimit_ACBottomCracking.DigitsInGroup = 0;
					this.numTextLimit_ACBottomCracking.Enabled = false;
					this.numTextLimit_ACBottomCracking.Flags = 0;
					this.numTextLimit_ACBottomCracking.Location = new System.Drawing.Point(248, 416);
					this.numTextLimit_ACBottomCracking.MaxDecimalPlaces = 2;
					this.numTextLimit_ACBottomCracking.MaxLength = 6;
					this.numTextLimit_ACBottomCracking.MaxWholeDigits = 3;
					this.numTextLimit_ACBottomCracking.Name = "numTextLimit_ACBottomCracking";
					this.numTextLimit_ACBottomCracking.Prefix = "";
					this.numTextLimit_ACBottomCracking.RangeMax = 1.7976931348623157E+308;
					this.numTextLimit_ACBottomCracking.RangeMin = -1.7976931348623157E+308;
					this.numTextLimit_ACBottomCracking.Size = new System.Drawing.Size(56, 22);
					this.numTextLimit_ACBottomCracking.TabIndex = 24;
					this.numTextLimit_ACBottomCracking.Text = "500";
					// 
					// numTextLimit_TerminalIRI
					// 
					this.numTextLimit_TerminalIRI.AllowNegative = true;
					this.numTextLimit_TerminalIRI.DigitsInGroup = 0;
					this.numTextLimit_TerminalIRI.Enabled = false;
					this.numTextLimit_TerminalIRI.Flags = 0;
					this.numTextLimit_TerminalIRI.Location = new System.Drawing.Point(248, 352);
					this.numTextLimit_TerminalIRI.MaxDecimalPlaces = 2;
					this.numTextLimit_TerminalIRI.MaxLength = 6;
					this.numTextLimit_TerminalIRI.MaxWholeDigits = 3;
					this.numTextLimit_TerminalIRI.Name = "numTextLimit_TerminalIRI";
					this.numTextLimit_TerminalIRI.Prefix = "";
					this.numTextLimit_TerminalIRI.RangeMax = 1.7976931348623157E+308;
					this.numTextLimit_TerminalIRI.RangeMin = -1.7976931348623157E+308;
					this.numTextLimit_TerminalIRI.Size = new System.Drawing.Size(56, 22);
					this.numTextLimit_TerminalIRI.TabIndex = 23;
					this.numTextLimit_TerminalIRI.Text = "172";
					// 
					// checkRutting
					// 
					this.checkRutting.Location = new System.Drawing.Point(24, 168);
					this.checkRutting.Name = "checkRutting";
					this.checkRutting.Size = new System.Drawing.Size(168, 24);
					this.checkRutting.TabIndex = 20;
					this.checkRutting.Text = "Rutting ";
					// 
					// checkChemFatigueCracking
					// 
					this.checkChemFatigueCracking.Enabled = false;
					this.checkChemFatigueCracking.Location = new System.Drawing.Point(24, 288);
					this.checkChemFatigueCracking.Name = "checkChemFatigueCracking";
					this.checkChemFatigueCracking.Size = new System.Drawing.Size(168, 32);
					this.checkChemFatigueCracking.TabIndex = 17;
					this.checkChemFatigueCracking.Text = "Chemically Stabilized Layer Fatigue Cracking";
					// 
					// checkReflectiveCracking
					// 
					this.checkReflectiveCracking.Location = new System.Drawing.Point(24, 136);
					this.checkReflectiveCracking.Name = "checkReflectiveCracking";
					this.checkReflectiveCracking.Size = new System.Drawing.Size(168, 24);
					this.checkReflectiveCracking.TabIndex = 14;
					this.checkReflectiveCracking.Text = "Reflective cracking";
					// 
					// checkLowTempCracking
					// 
					this.checkLowTempCracking.Enabled = false;
					this.checkLowTempCracking.Location = new System.Drawing.Point(24, 448);
					this.checkLowTempCracking.Name = "checkLowTempCracking";
					this.checkLowTempCracking.Size = new System.Drawing.Size(168, 32);
					this.checkLowTempCracking.TabIndex = 11;
					this.checkLowTempCracking.Text = "Low Temporature cracking";
					// 
					// checkACBottomCracking
					// 
					this.checkACBottomCracking.Enabled = false;
					this.checkACBottomCracking.Location = new System.Drawing.Point(24, 416);
					this.checkACBottomCracking.Name = "checkACBottomCracking";
					this.checkACBottomCracking.Size = new System.Drawing.Size(168, 32);
					this.checkACBottomCracking.TabIndex = 8;
					this.checkACBottomCracking.Text = "AC Bottom Up Cracking alligator cracking (%)";
					// 
					// checkACTopCracking
					// 
					this.checkACTopCracking.Enabled = false;
					this.checkACTopCracking.Location = new System.Drawing.Point(24, 376);
					this.checkACTopCracking.Name = "checkACTopCracking";
					this.checkACTopCracking.Size = new System.Drawing.Size(216, 32);
					this.checkACTopCracking.TabIndex = 5;
					this.checkACTopCracking.Text = "AC Top down Cracking Long Cracking (ft/mile)";
					// 
					// label4
					// 
					this.label4.Location = new System.Drawing.Point(384, 16);
					this.label4.Name = "label4";
					this.label4.Size = new System.Drawing.Size(80, 16);
					this.label4.TabIndex = 4;
					this.label4.Text = "Reliability";
					// 
					// label3
					// 
					this.label3.Location = new System.Drawing.Point(256, 16);
					this.label3.Name = "label3";
					this.label3.Size = new System.Drawing.Size(32, 14);
					this.label3.TabIndex = 3;
					this.label3.Text = "Limit";
					// 
					// checkTerminalIRI
					// 
					this.checkTerminalIRI.Enabled = false;
					this.checkTerminalIRI.Location = new System.Drawing.Point(24, 352);
					this.checkTerminalIRI.Name = "checkTerminalIRI";
					this.checkTerminalIRI.Size = new System.Drawing.Size(168, 24);
					this.checkTerminalIRI.TabIndex = 0;
					this.checkTerminalIRI.Text = "Terminal IRI (in/mile)";
					// 
					// label6
					// 
					this.label6.Location = new System.Drawing.Point(16, 72);
					this.label6.Name = "label6";
					this.label6.Size = new System.Drawing.Size(112, 23);
					this.label6.TabIndex = 37;
					this.label6.Text = "AC Rutting (in)";
					// 
					// groupBox3
					// 
					this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.radioButton2,
																																	this.radioButton1});
					this.groupBox3.Location = new System.Drawing.Point(328, 8);
					this.groupBox3.Name = "groupBox3";
					this.groupBox3.Size = new System.Drawing.Size(152, 80);
					this.groupBox3.TabIndex = 1;
					this.groupBox3.TabStop = false;
					this.groupBox3.Text = "Analysis Type";
					this.groupBox3.Visible = false;
					// 
					// radioButton2
					// 
					this.radioButton2.Checked = true;
					this.radioButton2.Location = new System.Drawing.Point(32, 48);
					this.radioButton2.Name = "radioButton2";
					this.radioButton2.Size = new System.Drawing.Size(96, 24);
					this.radioButton2.TabIndex = 1;
					this.radioButton2.TabStop = true;
					this.radioButton2.Text = "Deterministic";
					// 
					// radioButton1
					// 
					this.radioButton1.Enabled = false;
					this.radioButton1.Location = new System.Drawing.Point(32, 24);
					this.radioButton1.Name = "radioButton1";
					this.radioButton1.TabIndex = 0;
					this.radioButton1.Text = "Probabilistic";
					// 
					// buttonOK
					// 
					this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
					this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
					this.buttonOK.Location = new System.Drawing.Point(48, 136);
					this.buttonOK.Name = "buttonOK";
					this.buttonOK.Size = new System.Drawing.Size(104, 32);
					this.buttonOK.TabIndex = 10;
					this.buttonOK.Text = "OK";
					this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
					this.buttonOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonOK_MouseDown);
					// 
					// buttonCancel
					// 
					this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
					this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
					this.buttonCancel.Location = new System.Drawing.Point(184, 136);
					this.buttonCancel.Name = "buttonCancel";
					this.buttonCancel.Size = new System.Drawing.Size(104, 32);
					this.buttonCancel.TabIndex = 9;
					this.buttonCancel.Text = "Cancel";
					// 
					// FormAnalysisParameters
					// 
					this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
					this.ClientSize = new System.Drawing.Size(346, 176);
					this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																this.buttonOK,
																																this.buttonCancel,
																																this.groupBox2,
																																this.groupBox1,
																																this.groupBox3});
					this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
					this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
					this.MaximizeBox = false;
					this.MinimizeBox = false;
					this.Name = "FormAnalysisParameters";
					this.ShowInTaskbar = false;
					this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
					this.Text = "Analysis Parameters and Performance Criteria";
					this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAnalysisParameters_Closing);
					this.Load += new System.EventHandler(this.FormAnalysisParameters_Load);
					this.groupBox1.ResumeLayout(false);
					this.groupBox2.ResumeLayout(false);
					this.groupBox3.ResumeLayout(false);
					this.ResumeLayout(false);

				}
				#endregion
			
				private void FormAnalysisParameters_Load(object sender, System.EventArgs e) {
				 
					this.textProjectName.Text = JALRAZO.Common.projectName;
					this.numTextInitialIRI.Text=JALRAZO.Common.initialIRI.ToString();

				 

					switch(JALRAZO.Common.typeOfDesign){
						case 1:
							this.checkChemFatigueCracking.Enabled = false;
							this.numTextLimit_ChemFatigueCracking.Enabled = false;
							this.numTextReliability_ChemFatigueCracking.Enabled = false;

							this.checkReflectiveCracking.Enabled = false;
							this.numTextLimit_ReflectiveCracking.Enabled = false;
							this.numTextReliability_ReflectiveCracking.Enabled = false;
							break;

						case 2:
							this.checkReflectiveCracking.Enabled = false;
							this.numTextLimit_ReflectiveCracking.Enabled = false;
							this.numTextReliability_ReflectiveCracking.Enabled = false;
							break;

						case 3:
							this.checkChemFatigueCracking.Enabled = false;
							this.numTextLimit_ChemFatigueCracking.Enabled = false;
							this.numTextReliability_ChemFatigueCracking.Enabled = false;

							this.checkACTopCracking.Enabled = false;
							this.numTextLimit_ACTopCracking.Enabled = false;
							this.numTextReliability_ACTopCracking.Enabled = false;

							this.checkACBottomCracking.Enabled = false;
							this.numTextLimit_ACBottomCracking.Enabled = false;
							this.numTextReliability_ACBottomCracking.Enabled = false;
							break;

						case 4:								
							this.checkChemFatigueCracking.Enabled = false;
							this.numTextLimit_ChemFatigueCracking.Enabled = false;
							this.numTextReliability_ChemFatigueCracking.Enabled = false;

							this.checkACTopCracking.Enabled = false;
							this.numTextLimit_ACTopCracking.Enabled = false;
							this.numTextReliability_ACTopCracking.Enabled = false;

							this.checkACBottomCracking.Enabled = false;
							this.numTextLimit_ACBottomCracking.Enabled = false;
							this.numTextReliability_ACBottomCracking.Enabled = false;
							break;

						case 5:
						case 6:
						case 7:
							this.checkChemFatigueCracking.Enabled = false;
							this.numTextLimit_ChemFatigueCracking.Enabled = false;
							this.numTextReliability_ChemFatigueCracking.Enabled = false;
							break;
					};

					this.checkTerminalIRI.Checked  = JALRAZO.Common.bTerminalIRI;
					this.checkACTopCracking.Checked = JALRAZO.Common.bACTopCracking;
					this.checkACBottomCracking.Checked = JALRAZO.Common.bACBottomCracking;
					this.checkLowTempCracking.Checked = JALRAZO.Common.bLowTempCracking;
					this.checkReflectiveCracking.Checked = JALRAZO.Common.bReflectiveCracking;
					this.checkChemFatigueCracking.Checked = JALRAZO.Common.bChemFatigueCracking ;
					this.checkRutting.Checked = JALRAZO.Common.bRutting;


					this.numTextLimit_TerminalIRI.Text  = JALRAZO.Common.intLimit_TerminalIRI.ToString() ;
					this.numTextLimit_ACTopCracking.Text  = JALRAZO.Common.intLimit_ACTopCracking.ToString() ;
					this.numTextLimit_ACBottomCracking.Text = JALRAZO.Common.intLimit_ACBottomCracking.ToString() ;
					this.numTextLimit_LowTempCracking.Text = JALRAZO.Common.intLimit_LowTempCracking.ToString() ;
					this.numTextLimit_ReflectiveCracking.Text = JALRAZO.Common.AnalysisParameters_ReflectiveCracking.ToString() ;
					this.numTextLimit_Rutting.Text  = JALRAZO.Common.intLimit_Rutting.ToString() ;
					this.numTextLimit_ChemFatigueCracking.Text  = JALRAZO.Common.intLimit_ChemFatigueCracking.ToString(); 

					this.numTextReliability_TerminalIRI.Text  = JALRAZO.Common.intReliability_TerminalIRI.ToString() ;
					this.numTextReliability_ACTopCracking.Text  = JALRAZO.Common.intReliability_ACTopCracking.ToString(); 
					this.numTextReliability_ACBottomCracking.Text = JALRAZO.Common.intReliability_ACBottomCracking.ToString();
					this.numTextReliability_LowTempCracking.Text = JALRAZO.Common.intReliability_LowTempCracking.ToString() ;
					this.numTextReliability_ReflectiveCracking.Text = JALRAZO.Common.intReliability_ReflectiveCracking.ToString() ;
					this.numTextReliability_ChemFatigueCracking.Text = JALRAZO.Common.intReliability_ChemFatigueCracking.ToString() ;
					this.numTextReliability_Rutting.Text = JALRAZO.Common.intReliability_Rutting.ToString() ;

				}

				private void FormAnalysisParameters_Closing(object sender, System.ComponentModel.CancelEventArgs e) {

				}

				private void buttonOK_Click(object sender, System.EventArgs e) {
					if(checkParameters()==true){
						MessageBox.Show("The Reflective Cracking Rate limit should be between 0 and 50.");
						this.DialogResult = DialogResult.None;
						return;
					}
					JALRAZO.Common.bTerminalIRI = this.checkTerminalIRI.Checked;
					JALRAZO.Common.bACTopCracking = this.checkACTopCracking.Checked;
					JALRAZO.Common.bACBottomCracking = this.checkACBottomCracking.Checked;
					JALRAZO.Common.bLowTempCracking = this.checkLowTempCracking.Checked;
					JALRAZO.Common.bReflectiveCracking = this.checkReflectiveCracking.Checked;
					JALRAZO.Common.bChemFatigueCracking=	this.checkChemFatigueCracking.Checked;
					JALRAZO.Common.bRutting = this.checkRutting.Checked;


					JALRAZO.Common.intLimit_TerminalIRI  = Convert.ToDouble(this.numTextLimit_TerminalIRI.Text) ;
					JALRAZO.Common.intLimit_ACTopCracking  = Convert.ToDouble(this.numTextLimit_ACTopCracking.Text) ;
					JALRAZO.Common.intLimit_ACBottomCracking  = Convert.ToDouble(this.numTextLimit_ACBottomCracking.Text) ;
					JALRAZO.Common.intLimit_LowTempCracking  = Convert.ToDouble(this.numTextLimit_LowTempCracking.Text) ;
					JALRAZO.Common.AnalysisParameters_ReflectiveCracking  = ToDoubleOrCurrent(this.numTextLimit_ReflectiveCracking.Text, JALRAZO.Common.AnalysisParameters_ReflectiveCracking) ;
					JALRAZO.Common.intLimit_Rutting  = ToDoubleOrCurrent(this.numTextLimit_Rutting.Text, JALRAZO.Common.intLimit_Rutting) ;
					JALRAZO.Common.intLimit_ChemFatigueCracking  = Convert.ToDouble(this.numTextLimit_ChemFatigueCracking.Text) ;

					JALRAZO.Common.intReliability_TerminalIRI  = Convert.ToDouble(this.numTextReliability_TerminalIRI.Text) ;
					JALRAZO.Common.intReliability_ACTopCracking  = Convert.ToDouble(this.numTextReliability_ACTopCracking.Text) ;
					JALRAZO.Common.intReliability_ACBottomCracking  = Convert.ToDouble(this.numTextReliability_ACBottomCracking.Text) ;
					JALRAZO.Common.intReliability_LowTempCracking  = Convert.ToDouble(this.numTextReliability_LowTempCracking.Text) ;
					JALRAZO.Common.intReliability_ReflectiveCracking  = ToDoubleOrCurrent(this.numTextReliability_ReflectiveCracking.Text, JALRAZO.Common.intReliability_ReflectiveCracking) ;
					JALRAZO.Common.intReliability_ChemFatigueCracking  = Convert.ToDouble(this.numTextReliability_ChemFatigueCracking.Text) ;
					JALRAZO.Common.intReliability_Rutting  = ToDoubleOrCurrent(this.numTextReliability_Rutting.Text, JALRAZO.Common.intReliability_Rutting) ;

					JALRAZO.Common.ifNeedSave = true;

					JALRAZO.Common.ifConsistent=false;
 
				}

				private static double ToDoubleOrCurrent(string text, double current) {
					if(text.Trim() == "")
						return current;
					return Convert.ToDouble(text);
				}

				private void textReliability_ReflectiveCracking_TextChanged(object sender, System.EventArgs e) {

				}

				private bool checkParameters(){
					bool error = false;

					if((numTextLimit_ReflectiveCracking.Text.Trim() == "")){
						error = true;
						return error;
					}else if(Convert.ToDouble(numTextLimit_ReflectiveCracking.Text) > 50.001){
						error = true;
						return error;
					}


					return error;
				}

				private void buttonOK_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
					if(checkParameters()==true){

						MessageBox.Show("The Reflective Cracking Rate limit should be between 0 and 50.");
					}
					else{
						this.InvokeOnClick(this.buttonOK, EventArgs.Empty);
					}
				}

				private void numTextLimit_Rutting_Leave(object sender, System.EventArgs e) {
					if(numTextLimit_Rutting.Text.Trim() == "" || Convert.ToDouble(numTextLimit_Rutting.Text) > 2){
						MessageBox.Show("The AC Rutting limit should be between 0 and 2.");
						numTextLimit_Rutting.Focus();
					}
				}

    }

}
