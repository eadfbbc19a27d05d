/*
 * A modal dialog edits one unbound layer's Poisson ratio and modulus, reading and writing slot
 * indexNo-1 of the shared arrays in Common. On Load it may seed default values, fills the text
 * boxes and the 12-month grid from Common, and shows either the single typical-modulus box or the
 * monthly grid, depending on the stored level. OK checks the Poisson ratio and the input for the
 * chosen level. Only when all checks pass does it copy every value back to Common and mark the
 * project as needing a save. Callers must set IndexNo to 1 or more before showing the form,
 * because Load indexes Common with indexNo-1.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SourceGrid;

using AMS.TextBox;


namespace JALRAZO
{
	/// <summary>
	/// Summary description for FormUnboundMaterial.
	/// </summary>
	public class FormUnboundMaterial : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelMaterialType;
		private SourceGrid.Grid grid1;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Panel panelTypicalModulusMonthly;
		private SourceGrid.Grid grid2;
		private System.Windows.Forms.Panel panelAverageModulusMonthly;
		private System.Windows.Forms.Panel panelAverageModulus;
		private AMS.TextBox.NumericTextBox numTextAverageK3;
		private System.Windows.Forms.Label label7;
		private AMS.TextBox.NumericTextBox numTextAverageK2;
		private System.Windows.Forms.Label label6;
		private AMS.TextBox.NumericTextBox numTextAverageK1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel panelTypicalModulus;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label3;
		private AMS.TextBox.NumericTextBox numericTxtThickness;
		private AMS.TextBox.NumericTextBox numTxtBoxPoissonRatio;
		private AMS.TextBox.NumericTextBox numTxtBoxTypicalModulus;
		private System.Windows.Forms.RadioButton radioLevelMonthlyValue;
		private System.Windows.Forms.RadioButton radioLevelTypicalValue;
		private System.Windows.Forms.GroupBox groupBox3;
		
		/// <summary>
		/// Setting this re-runs updateControlStatus, so it needs the controls that
		/// InitializeComponent creates.
		/// </summary>
		public bool NonLinearFE
		{
			set
			{
				m_non_linear_FE = value;
				updateControlStatus();
			}
		}

		public int Layer
		{
			set
			{
				m_num_layer = value;
				this.Text = "Unbound Layer " ;
			}
		}

		public string MaterialType
		{
			set
			{
				m_str_materialType = value;
				labelMaterialType.Text = value;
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
				m_str_poisson = value;
			}
		}

		/// <summary>
		/// The getter reads the read-only thickness box again each time, so it returns what the box
		/// holds, not just the cached field.
		/// </summary>
		public string Thickness
		{
			get
			{
				m_str_thickness = ((System.Windows.Forms.Control)numericTxtThickness).Text.ToString();
				return m_str_thickness;
			}
			set
			{
				m_str_thickness = value;
				((System.Windows.Forms.Control)numericTxtThickness).Text = value;
			}
		}

		
		public int IndexNo
		{
			get
			{
				return indexNo;
			}
			set
			{
				indexNo=value;
			}
		}
		public int IfClickOK
		{
			get
			{
				return ifClickOK;
			}
			set
			{
				ifClickOK=value;
			}
		}

		public bool LastLayer
		{
			set
			{
				m_lastlayer = value;
				this.Text = "Unbound Layer" ;
			}
		}

		public double Modulus
		{
			get
			{
				return Convert.ToDouble(((System.Windows.Forms.Control)numTxtBoxTypicalModulus).Text);
			}
			set
			{
				((System.Windows.Forms.Control)numTxtBoxTypicalModulus).Text=value.ToString();
			}
		}
		/// <summary>
		/// This follows the same text-box pattern as Modulus; the K boxes sit on
		/// panelAverageModulus, which starts hidden.
		/// </summary>
		public double AverageK1
		{
			get
			{
				return Convert.ToDouble(((System.Windows.Forms.Control)numTextAverageK1).Text);
			}
			set
			{
				((System.Windows.Forms.Control)numTextAverageK1).Text=value.ToString();
			}
		}
		public double AverageK2
		{
			get
			{
				return Convert.ToDouble(((System.Windows.Forms.Control)numTextAverageK2).Text);
			}
			set
			{
				((System.Windows.Forms.Control)numTextAverageK2).Text=value.ToString();
			}
		}
		public double AverageK3
		{
			get
			{
				return Convert.ToDouble(((System.Windows.Forms.Control)numTextAverageK3).Text);
			}
			set
			{
				((System.Windows.Forms.Control)numTextAverageK3).Text=value.ToString();
			}
		}
		/// <summary>
		/// This writes only the first month row of the modulus column, so initGridControls must
		/// already have sized grid1 to 13 rows.
		/// </summary>
		public double MonthModulus
		{
			set
			{
				grid1[ 1, 1 ].Value = value;
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private bool m_non_linear_FE = true;

		private int m_num_layer = 1;
		private string m_str_materialType = "";
		private string m_str_poisson = "";
		private string m_str_thickness = "";
		
		private SourceGrid.CellVisualProperties m_VisualProperties1;
		private SourceGrid.CellVisualProperties m_VisualProperties2;
		private SourceGrid.CellVisualProperties m_VisualProperties;
		private SourceGrid.CellVisualProperties m_VisualProperties_ro;
		private SourceGrid.ICellModel m_CellEditor_Modulus;
		private SourceGrid.ICellModel m_CellEditor_K1;
		private SourceGrid.ICellModel m_CellEditor_K2;
		private SourceGrid.ICellModel m_CellEditor_K3;
		private SourceGrid.ICellModel m_CellEditor_af;
		private SourceGrid.ICellModel m_CellEditor_bf;
		private SourceGrid.ICellModel m_CellEditor_cf;
		private SourceGrid.ICellModel m_CellEditor_df;

		private int indexNo = 0;
		private int ifClickOK = 0;
		private bool m_lastlayer = false;
		/// <summary>
		/// Load indexes this table with the first three digits of the project ID minus one, and
		/// each entry selects a position in defaultModulusValue. The entries lie between 1 and 5,
		/// so they stay inside that six-entry array.
		/// </summary>
		private int[] subgradeModulusNoOfCounty={3,2,4,5,4,4,4,4,4,1,4,4,4,1,1,1,4,1,3,5,1,2,4,4,2,4,1,4,5,1,5,3,4,3,4,5,3,4,3,3,2,2,3,4,3,
													1,2,3,1,1,4,1,1,4,1,4,2,4,4,5,1,3,4,4,3,4,1,1,1,4,2,2,4,3,3,4,4,4,5,4,4,4,3,4,4,1,4,3,4,4,1,3,4,3,4,4,1,4,3,5,4,
													3,4,4,1,4,4,5,1,4,1,4,4,3,3,1,4,2,1,5,3,3,5,3,5,3,4,5,5,1,4,4,1,1,3,2,5,4,4,4,1,4,4,4,4,4,4,4,4,1,1,4,4,4,3,3,1,
													5,3,1,2,5,2,1,2,4,1,1,1,3,4,3,3,4,4,3,3,5,4,4,5,1,4,1,4,1,4,4,4,4,4,4,1,4,1,5,5,4,4,3,3,4,4,4,5,1,1,3,2,4,4,3,1,
													4,2,2,2,1,4,1,2,1,3,4,4,3,1,5,2,3,3,2,1,4,4,3,4,1,3,4,5,4,4,4,5,1,4,2,2,3,3,3,4,4};
		private double[] defaultModulusValue={0,20,16,12,8,4};
		public FormUnboundMaterial()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The grid is built here before Load, and Load rebuilds it once IndexNo is known.
		/// </summary>
		public FormUnboundMaterial(int layer, string materialType, string thickness, bool lastlayer, bool non_linear_FE) 
		{
		
			InitializeComponent();
			initGridControls();

			this.Text = "Unbound Layer";

			m_non_linear_FE = non_linear_FE;

			updateControlStatus();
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.numTxtBoxPoissonRatio = new AMS.TextBox.NumericTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.numericTxtThickness = new AMS.TextBox.NumericTextBox();
			this.labelMaterialType = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.radioLevelMonthlyValue = new System.Windows.Forms.RadioButton();
			this.radioLevelTypicalValue = new System.Windows.Forms.RadioButton();
			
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
			this.numTxtBoxTypicalModulus = new AMS.TextBox.NumericTextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.panelAverageModulusMonthly.SuspendLayout();
			this.panelAverageModulus.SuspendLayout();
			this.panelTypicalModulusMonthly.SuspendLayout();
			this.panelTypicalModulus.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			
			this.SuspendLayout();
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Location = new System.Drawing.Point(8, 472);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size=new System.Drawing.Size(464,56);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "General";
			// 
			// numTxtBoxPoissonRatio
			// 
			this.numTxtBoxPoissonRatio.AllowNegative = true;
			this.numTxtBoxPoissonRatio.DigitsInGroup = 0;
			this.numTxtBoxPoissonRatio.Flags = 0;
			this.numTxtBoxPoissonRatio.Location = new System.Drawing.Point(296, 44);
			this.numTxtBoxPoissonRatio.MaxDecimalPlaces = 4;
			this.numTxtBoxPoissonRatio.MaxWholeDigits = 9;
			this.numTxtBoxPoissonRatio.Name = "numTxtBoxPoissonRatio";
			this.numTxtBoxPoissonRatio.Prefix = "";
			this.numTxtBoxPoissonRatio.RangeMax = 1.7976931348623157E+308;
			this.numTxtBoxPoissonRatio.RangeMin = -1.7976931348623157E+308;
			this.numTxtBoxPoissonRatio.Size = new System.Drawing.Size(48, 22);
			this.numTxtBoxPoissonRatio.TabIndex = 6;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(200, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 14);
			this.label3.TabIndex = 2;
			this.label3.Text = "Poisson Ratio:";
			// 
			// numericTxtThickness
			// 
			this.numericTxtThickness.AllowNegative = true;
			this.numericTxtThickness.DigitsInGroup = 0;
			this.numericTxtThickness.Flags = 0;
			this.numericTxtThickness.Location = new System.Drawing.Point(112, 44);
			this.numericTxtThickness.MaxDecimalPlaces = 4;
			this.numericTxtThickness.MaxWholeDigits = 9;
			this.numericTxtThickness.Name = "numericTxtThickness";
			this.numericTxtThickness.Prefix = "";
			this.numericTxtThickness.RangeMax = 1.7976931348623157E+308;
			this.numericTxtThickness.RangeMin = -1.7976931348623157E+308;
			this.numericTxtThickness.ReadOnly = true;
			this.numericTxtThickness.Size = new System.Drawing.Size(40, 22);
			this.numericTxtThickness.TabIndex = 6;
			//
			//labelMaterialType
			//
			this.labelMaterialType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelMaterialType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelMaterialType.ForeColor = System.Drawing.Color.Black;
			this.labelMaterialType.Location = new System.Drawing.Point(112, 16);
			this.labelMaterialType.Name = "labelMaterialType";
			this.labelMaterialType.Size = new System.Drawing.Size(232, 23);
			this.labelMaterialType.TabIndex = 5;
			this.labelMaterialType.Text = "label13";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 14);
			this.label2.TabIndex = 2;
			this.label2.Text = "Thickness(inch):";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Material Type:";
			// 
			// radioLevelMonthlyValue
			// 
			this.radioLevelMonthlyValue.Location = new System.Drawing.Point(224, 104);
			this.radioLevelMonthlyValue.Name = "radioLevelMonthlyValue";
			this.radioLevelMonthlyValue.Size = new System.Drawing.Size(200, 24);
			this.radioLevelMonthlyValue.TabIndex = 2;
			this.radioLevelMonthlyValue.Text = "Level 1: Monthly design value";
			this.radioLevelMonthlyValue.Click += new System.EventHandler(this.radioLevel_CheckedChanged);
			this.radioLevelMonthlyValue.CheckedChanged += new System.EventHandler(this.radioLevel2_CheckedChanged);
			// 
			// radioLevelTypicalValue
			// 
			this.radioLevelTypicalValue.Checked = true;
			this.radioLevelTypicalValue.Location = new System.Drawing.Point(16, 104);
			this.radioLevelTypicalValue.Name = "radioLevelTypicalValue";
			this.radioLevelTypicalValue.Size = new System.Drawing.Size(200, 24);
			this.radioLevelTypicalValue.TabIndex = 1;
			this.radioLevelTypicalValue.TabStop = true;
			this.radioLevelTypicalValue.Text = "Level 2: Typical design value";
			this.radioLevelTypicalValue.Click += new System.EventHandler(this.radioLevel_CheckedChanged);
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
			this.grid2.GridContextMenu = SourceGrid.GridContextMenu.ColumnResize | SourceGrid.GridContextMenu.RowResize | SourceGrid.GridContextMenu.AutoSize | SourceGrid.GridContextMenu.ClearSelection | SourceGrid.GridContextMenu.CopyPasteSelection;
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
			this.panelAverageModulus.Visible = false;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 8);
			this.label4.Name = "label4";
			this.label4.TabIndex = 25;
			this.label4.Text = "Average Values:";						
			//
			//numTextAverageK3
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
			this.grid1.GridContextMenu = SourceGrid.GridContextMenu.AutoSize;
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
			this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonOK.Location = new System.Drawing.Point(120, 424);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(104, 32);
			this.buttonOK.TabIndex = 19;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonOK_MouseDown);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCancel.Location = new System.Drawing.Point(240, 424);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(104, 32);
			this.buttonCancel.TabIndex = 18;
			this.buttonCancel.Text = "Cancel";
			//
			// panelTypicalModulus
			// 
			this.panelTypicalModulus.Controls.Add(this.label12);
			this.panelTypicalModulus.Controls.Add(this.numTxtBoxTypicalModulus);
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
			this.label12.Text = "Typical Modulus (ksi)";
			// 
			// numTxtBoxTypicalModulus
			// 
			this.numTxtBoxTypicalModulus.AllowNegative = true;
			this.numTxtBoxTypicalModulus.DigitsInGroup = 0;
			this.numTxtBoxTypicalModulus.Flags = 0;
			this.numTxtBoxTypicalModulus.Location = new System.Drawing.Point(48, 32);
			this.numTxtBoxTypicalModulus.MaxDecimalPlaces = 2;
			this.numTxtBoxTypicalModulus.MaxLength = 10;
			this.numTxtBoxTypicalModulus.MaxWholeDigits = 7;
			this.numTxtBoxTypicalModulus.Name = "numTxtBoxTypicalModulus";
			this.numTxtBoxTypicalModulus.Prefix = "";
			this.numTxtBoxTypicalModulus.RangeMax = 1.7976931348623157E+308;
			this.numTxtBoxTypicalModulus.RangeMin = -1.7976931348623157E+308;
			this.numTxtBoxTypicalModulus.Size = new System.Drawing.Size(72, 22);
			this.numTxtBoxTypicalModulus.TabIndex = 11;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panelAverageModulus);
			this.groupBox2.Controls.Add(this.panelTypicalModulus);
			this.groupBox2.Controls.Add(this.panelTypicalModulusMonthly);
			this.groupBox2.Controls.Add(this.panelAverageModulusMonthly);
			this.groupBox2.Location = new System.Drawing.Point(40, 136);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(352, 272);
			this.groupBox2.TabIndex = 20;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Modulus Input";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.numTxtBoxPoissonRatio);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.numericTxtThickness);
			this.groupBox3.Controls.Add(this.labelMaterialType);
			this.groupBox3.Location = new System.Drawing.Point(8, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(400, 72);
			this.groupBox3.TabIndex = 21;
			this.groupBox3.TabStop = false;
			// 
			// FormUnboundMaterial
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(418, 464);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.radioLevelMonthlyValue);
			this.Controls.Add(this.radioLevelTypicalValue);
			this.Controls.Add(this.groupBox3);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormUnboundMaterial";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Unbound Material";
			this.Load += new System.EventHandler(this.FormUnboundMaterial_Load);
			this.panelAverageModulusMonthly.ResumeLayout(false);
			this.panelAverageModulus.ResumeLayout(false);
			this.panelTypicalModulusMonthly.ResumeLayout(false);
			this.panelTypicalModulus.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		
		/// <summary>
		/// Example: the project ID "012…" gives i=12, subgradeModulusNoOfCounty[11] is 4 and
		/// defaultModulusValue[4] is 8, so layer 3 gets "8" as its typical modulus and for all
		/// twelve months. The project ID needs at least three characters, or Substring throws.
		/// </summary>
		private void FormUnboundMaterial_Load(object sender, System.EventArgs e)
		{
			// Only layer 3 receives table defaults. Seeding runs only while IfClickOK is 0, so at
			// any other value the stored Common values are left as they are.
			if(indexNo==3)
			{
				if(IfClickOK==0)
				{
					int i=Convert.ToInt32(Common.ProjectIdentification_projectID.Substring(0,3));
					Common.UnboundMaterial_TypicalModulus[indexNo-1] = this.defaultModulusValue[subgradeModulusNoOfCounty[i-1]].ToString();
					for(int j=0;j<12;j++)
						Common.UnboundMaterial_MonthlyModulus[indexNo-1,j]=this.defaultModulusValue[subgradeModulusNoOfCounty[i-1]].ToString();
					Common.UnboundMaterial_sPoissonRatio[indexNo-1] = "0.4"; 
				}
			}
			else
			{
				// The other layers get only a default Poisson ratio; their moduli come from Common
				// unchanged.
				if(IfClickOK==0)
				{
					Common.UnboundMaterial_sPoissonRatio[indexNo-1] = "0.35"; 
				}				
			}
			
			// This moves the typical-modulus panel up from its designer position at (24,120) so it
			// sits at the top of the group box.
			panelTypicalModulus.Left = 24;
			panelTypicalModulus.Top = 32;
			
			// Any stored value other than "level1", including null, selects level 2.
			if(Common.UnboundMaterial_radioLevel[indexNo-1]=="level1")
				radioLevelMonthlyValue.Checked = true;
			else
				radioLevelTypicalValue.Checked = true;
			((System.Windows.Forms.Control)numTxtBoxPoissonRatio).Text=Common.UnboundMaterial_sPoissonRatio[indexNo-1];
			
			((System.Windows.Forms.Control)numTxtBoxTypicalModulus).Text=Common.UnboundMaterial_TypicalModulus[indexNo-1];				
			
				// The grid is rebuilt after Common is seeded so the month cells show the new
				// values, and visibility is applied after the radio button is set.
				initGridControls();
				updateControlStatus();
		}

		/// <summary>
		/// This builds a 13×2 grid: row 0 holds the headers, column 0 holds read-only month names,
		/// and column 1 holds editable decimal modulus cells. Calling it again replaces every cell.
		/// </summary>
		private void initGridControls()
		{
			this.Cursor = Cursors.WaitCursor;
			
			grid1.Redim(13, 2);
			grid1.FixedRows = 1;
			grid1.FixedCols = 1;
			grid1.Selection.SelectionMode = SourceGrid.GridSelectionMode.Column;
			grid1.AutoStretchColumnsToFitWidth = true;

			grid1[ 0, 0 ] = new ColHeader( "Month", false, null, null );
			grid1[ 0, 0 ].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

			grid1[ 0, 1 ] = new ColHeader( "Modulus (ksi)", false, null, null );
			grid1[ 0, 1 ].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

			m_CellEditor_Modulus = SourceGrid.Utility.CreateCellModel(typeof (decimal), 0, true);
			
			m_VisualProperties1 = new CellVisualProperties(false);
			m_VisualProperties1.EditableMode = EditableMode.SingleClick;
			m_VisualProperties2 = new CellVisualProperties(false);
			m_VisualProperties2.EditableMode = EditableMode.SingleClick;
			m_VisualProperties = new CellVisualProperties(false);
			m_VisualProperties.EditableMode = EditableMode.SingleClick;
			
			m_VisualProperties_ro = new CellVisualProperties(false);
			m_VisualProperties_ro.BackColor = System.Drawing.SystemColors.Control;
			m_VisualProperties_ro.Border.SetColor(Color.LightSalmon);
			m_VisualProperties_ro.EditableMode = EditableMode.None;

		// Common.month must have at least 12 entries.
		for (int row = 1; row < 13; row++)
			{
				grid1[row, 0] = new Cell(Common.month[row - 1]);
				grid1[row, 0].VisualProperties = m_VisualProperties_ro;
				grid1[row, 0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

				// When indexNo is 0, as it is when the constructor calls this before IndexNo is
				// set, the cells start empty instead of indexing Common at -1.
				grid1[row, 1] = new Cell(indexNo > 0 ? (object)Common.UnboundMaterial_MonthlyModulus[indexNo-1,row-1] : null);
				grid1[row, 1].Model = m_CellEditor_Modulus;
				grid1[row, 1].VisualProperties = m_VisualProperties1;
			}

			grid1.AutoSizeAll();

			this.Cursor=Cursors.Arrow;
		}

		private void radioLevel_CheckedChanged(object sender, System.EventArgs e)
		{
			updateControlStatus();
		}

		/// <summary>
		/// Every panel is hidden first, then exactly one of the two is shown. panelAverageModulus
		/// is never touched here and stays hidden as the designer leaves it.
		/// </summary>
		private void updateControlStatus()
		{
			panelAverageModulusMonthly.Visible=false;
			panelTypicalModulus.Visible=false;
			panelTypicalModulusMonthly.Visible=false;
			
			if (radioLevelMonthlyValue.Checked)
			{
				panelTypicalModulusMonthly.Visible = true;
			}
			else//level 2: typical design value
			{
				panelTypicalModulus.Visible = true;
			}
		}
	
		private void radioLevel2_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void tabControlModulusInput_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
	
		/// <summary>
		/// A true result means the input is incomplete. Any of the 12 month rows with a null value
		/// or empty text makes the result true.
		/// </summary>
		private bool checkModulusInput()
		{
			bool bReturn = false;
			//monthly data 
			for(int i=1;i<13;i++)
			{
				if(this.grid1[i,1].Value == null || this.grid1[i,1].ToString().Equals(""))
						bReturn = true;
			}
			return bReturn;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// A key raises Click without MouseDown, whose message then names what is missing.
			if(this.numTxtBoxPoissonRatio.Text.Trim()=="" || (this.radioLevelTypicalValue.Checked && checkTypicalModulus()) ||
				(this.radioLevelMonthlyValue.Checked && checkModulusInput()))
			{
				// Setting DialogResult to None overrides buttonOK's DialogResult.OK, so the dialog
				// stays open.
				this.DialogResult = DialogResult.None;
				buttonOK_MouseDown(sender, null);
				return;
			}
			// These strings are the ones Load compares against to restore the radio choice.
			if(this.radioLevelMonthlyValue.Checked)
				Common.UnboundMaterial_radioLevel[indexNo-1]="level1";
			else
				Common.UnboundMaterial_radioLevel[indexNo-1]="level2";
			Common.UnboundMaterial_sPoissonRatio[indexNo-1] = ((System.Windows.Forms.Control)numTxtBoxPoissonRatio).Text;
			Common.UnboundMaterial_TypicalModulus[indexNo-1] = ((System.Windows.Forms.Control)numTxtBoxTypicalModulus).Text;
			// All 12 monthly values are saved even when level 2 is chosen.
			for(int i=1;i<13;i++)
				Common.UnboundMaterial_MonthlyModulus[indexNo-1,i-1] = this.grid1[i,1].ToString();
			// These flags tell the rest of the program that the project changed.
			Common.ifNeedSave=true;
			Common.ifConsistent=false;
		}

		/// <summary>
		/// This shows one message for the first failed check, in this order: Poisson ratio, then
		/// typical modulus under level 2, then the monthly grid under level 1. Neither sender nor e
		/// is read, which lets Click pass null.
		/// </summary>
		private void buttonOK_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//Typical Modulus
			if(this.numTxtBoxPoissonRatio.Text.Trim()=="")
			{
				MessageBox.Show("Poisson Ratio needed.");
			}
			else
			{
				if(this.radioLevelTypicalValue.Checked)
				{
					if(checkTypicalModulus())
					{
						MessageBox.Show("Typical Modulus needed.");
						return ;
					}
				}
				//Monthly data
				if(this.radioLevelMonthlyValue.Checked)
				{
					if(checkModulusInput())
					{
						MessageBox.Show("Monthly Modulus Data Inputs are incomplete!");
					}
					else
					{
						// With level 1 and a complete grid, this raises Click itself, and Click
						// then saves the values.
						this.InvokeOnClick(buttonOK, EventArgs.Empty);
					}
				}
			}
			
		}
		/// <summary>
		/// Check the validatation of Data inputs of Typical Modulus.
		/// </summary>
		private bool checkTypicalModulus()
		{
			// A true result means the typical-modulus box is blank after trimming. The text is not
			// checked for being a number here.
			bool bReturn = false;
			if(this.numTxtBoxTypicalModulus.Text.Trim()=="")
			{
				bReturn = true;
				return bReturn;
			}
			else return bReturn;
		}
		
	}
}
