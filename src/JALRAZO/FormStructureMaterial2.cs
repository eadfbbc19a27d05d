using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using SourceGrid;
using AMS.TextBox;
using System.Reflection;
using System.Resources;

namespace JALRAZO
{
	/// <summary>
	/// Summary description for FormStructureMaterial.
	/// </summary>
	public class FormStructureMaterial2 : System.Windows.Forms.Form
	{

		#region "Windows Form Designer generated code"
		/// <summary>
		/// Three group boxes hold the count radios for the surface, base and subbase tiers; the
		/// grid's first column takes its row captions from the group box text, which Load rewrites
		/// per design type.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Each radio's Text is the layer count it stands for. radioNoLayer_MouseDown compares that
		/// text as a string against the current count to decide whether to add or remove rows.
		/// </summary>
		private System.Windows.Forms.RadioButton radioAsphaltLayer1;
		private System.Windows.Forms.RadioButton radioAsphaltLayer2;
		private System.Windows.Forms.RadioButton radioAsphaltLayer3;
		private System.Windows.Forms.RadioButton radioBaseLayer1;
		private System.Windows.Forms.RadioButton radioBaseLayer0;
		private System.Windows.Forms.RadioButton radioBaseLayer2;
		private System.Windows.Forms.RadioButton radioSubbaseLayer0;
		private System.Windows.Forms.RadioButton radioSubbaseLayer1;
		private System.Windows.Forms.RadioButton radioSubbaseLayer2;
		#endregion

		/// <summary>
		/// Rows 0 to 2 are fixed headers. Data rows start at row 3 in the order surface, base,
		/// subbase, with the subgrade row always last. Columns 0 to 5 hold label, image, thickness,
		/// material combo, interface and the Edit/OK button.
		/// </summary>
		private Grid grid1;

		/// <summary>
		/// m_VisualProperties is the editable style and m_VisualProperties_ro is the grey,
		/// read-only one. Both are built in DrawGridLayers and reused when radioNoLayer_MouseDown
		/// inserts rows, so rows can only be added after the grid has been drawn once.
		/// </summary>
		private CellVisualProperties m_VisualProperties;
		private CellVisualProperties m_VisualProperties_ro;

		/// <summary>
		/// These cell models are shared by every row. The thickness model is a decimal editor and
		/// the interface model a string editor; DrawGridLayers creates them and row insertion
		/// reuses them.
		/// </summary>
		private ICellModel m_CellEditor_Thickness;
		private ICellModel m_CellEditor_MaterialType;
		private ICellModel m_CellEditor_Interface;
		private ICellModel m_CellEditor_Modulus;
		private ICellModel m_CellEditor_Edit;

		private UnboundMaterial2[] data_unboundMaterial;

		/// <summary>
		/// Reset on each Load to three surface slots and two slots each for base and subbase.
		/// AsphaltLayer_MaterialTypeValueChanged fills a slot at the grid row minus 3.
		/// </summary>
		private string[] material_asphalt ;
		private string[] material_base ;
		private string[] material_subbase;
		private string material_subgrade ;

		/// <summary>
		/// Filled in parallel with the material arrays above, from the "possion" attribute of the
		/// matching material.xml element.
		/// </summary>
		private string[] modulus_asphalt;
		private string[] modulus_base ;
		private string[] modulus_subbase;
		private string modulus_subgrade ;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// These are the live layer counts per tier. Their defaults 2, 1 and 0 match the radios the
		/// designer checks. UpdateNoOfLayers overwrites them from the radios, and every row-range
		/// calculation in the grid code is based on them.
		/// </summary>
		private int asphalt_layer = 2;
		private int base_layer = 1;
		private int subbase_layer = 0;

		/// <summary>
		/// These are the option lists for the material combos, rebuilt from material.xml by
		/// generateMaterialTypeArray. Common stores material types as positions in these lists, so
		/// list order must stay stable between sessions.
		/// </summary>
		private System.Collections.Specialized.StringCollection l_CmbArr_Asphalt = new System.Collections.Specialized.StringCollection();
		private System.Collections.Specialized.StringCollection l_CmbArr_Base = new System.Collections.Specialized.StringCollection();
		private System.Collections.Specialized.StringCollection l_CmbArr_Subbase = new System.Collections.Specialized.StringCollection();
		private System.Collections.Specialized.StringCollection l_CmbArr_Subgrade = new System.Collections.Specialized.StringCollection();

		/// <summary>
		/// Used by l_ComboBox_SelectedIndexChanged: 0 means the next call comes from a programmatic
		/// revert and should commit without asking again.
		/// </summary>
		private int eventflag = 1;
		/// <summary>
		/// This is the thickness a row showed before it was turned into the design layer and its
		/// cell replaced by "?". buttonOK_Click writes it back to Common for the row whose design
		/// status is set.
		/// </summary>
		private string tempThickness = "3";
		/// <summary>
		/// Grid1_Check_DoubleClick sets this to 1 when its scan finds a row already marked as the
		/// design layer, and the branch that handles that case resets it to 0.
		/// </summary>
		private int flag = 0;
		/// <summary>
		/// Row index of the design layer found by the scan in Grid1_Check_DoubleClick; only
		/// meaningful while flag is 1.
		/// </summary>
		private int designLayerRow =0;
		/// <summary>
		/// The caption a row had before it was relabelled "Design Layer", kept so the caption can
		/// be restored when the mark moves or is cleared.
		/// </summary>
		private string tempLayerName = "";



		/// <summary>
		/// Only builds the controls. Everything that reads Common runs in the Load handler, so
		/// Common must be set up before the dialog is shown, not before it is constructed.
		/// </summary>
		public FormStructureMaterial2()
		{
			InitializeComponent();

			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes designer components only on an explicit Dispose call, not during
			// finalization, then lets the base form release its own handle.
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
		/// The designer starts with the 3-surface, 0-base and 2-base radios hidden, and all nine
		/// radios share radioNoLayerChanged and radioNoLayer_MouseDown. OK and Cancel carry
		/// DialogResult values, so a click closes the modal dialog unless a handler resets
		/// DialogResult. Load and Closed are wired here too.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioAsphaltLayer3 = new System.Windows.Forms.RadioButton();
			this.radioAsphaltLayer2 = new System.Windows.Forms.RadioButton();
			this.radioAsphaltLayer1 = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radioBaseLayer2 = new System.Windows.Forms.RadioButton();
			this.radioBaseLayer1 = new System.Windows.Forms.RadioButton();
			this.radioBaseLayer0 = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.radioSubbaseLayer2 = new System.Windows.Forms.RadioButton();
			this.radioSubbaseLayer1 = new System.Windows.Forms.RadioButton();
			this.radioSubbaseLayer0 = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.grid1 = new SourceGrid.Grid();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioAsphaltLayer3);
			this.groupBox2.Controls.Add(this.radioAsphaltLayer2);
			this.groupBox2.Controls.Add(this.radioAsphaltLayer1);
			this.groupBox2.Location = new System.Drawing.Point(8, 26);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(192, 51);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Asphalt Layer(s)";

			this.radioAsphaltLayer3.Location = new System.Drawing.Point(136, 17);
			this.radioAsphaltLayer3.Name = "radioAsphaltLayer3";
			this.radioAsphaltLayer3.Size = new System.Drawing.Size(32, 26);
			this.radioAsphaltLayer3.TabIndex = 2;
			this.radioAsphaltLayer3.Text = "3";
			this.radioAsphaltLayer3.Visible = false;
			this.radioAsphaltLayer3.CheckedChanged += new System.EventHandler(this.radioNoLayerChanged);
			this.radioAsphaltLayer3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioNoLayer_MouseDown);
			// 
			// radioAsphaltLayer2
			// 
			this.radioAsphaltLayer2.Checked = true;
			this.radioAsphaltLayer2.Location = new System.Drawing.Point(112, 17);
			this.radioAsphaltLayer2.Name = "radioAsphaltLayer2";
			this.radioAsphaltLayer2.Size = new System.Drawing.Size(32, 26);
			this.radioAsphaltLayer2.TabIndex = 1;
			this.radioAsphaltLayer2.TabStop = true;
			this.radioAsphaltLayer2.Text = "2";
			this.radioAsphaltLayer2.CheckedChanged += new System.EventHandler(this.radioNoLayerChanged);
			this.radioAsphaltLayer2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioNoLayer_MouseDown);
			// 
			// radioAsphaltLayer1
			// 
			this.radioAsphaltLayer1.Location = new System.Drawing.Point(56, 17);
			this.radioAsphaltLayer1.Name = "radioAsphaltLayer1";
			this.radioAsphaltLayer1.Size = new System.Drawing.Size(32, 26);
			this.radioAsphaltLayer1.TabIndex = 0;
			this.radioAsphaltLayer1.Text = "1";
			this.radioAsphaltLayer1.CheckedChanged += new System.EventHandler(this.radioNoLayerChanged);
			this.radioAsphaltLayer1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioNoLayer_MouseDown);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.radioBaseLayer2);
			this.groupBox3.Controls.Add(this.radioBaseLayer1);
			this.groupBox3.Controls.Add(this.radioBaseLayer0);
			this.groupBox3.Location = new System.Drawing.Point(216, 26);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(168, 51);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Base Layer(s)";
			// 
			// radioBaseLayer2
			// 
			this.radioBaseLayer2.Location = new System.Drawing.Point(136, 17);
			this.radioBaseLayer2.Name = "radioBaseLayer2";
			this.radioBaseLayer2.Size = new System.Drawing.Size(32, 26);
			this.radioBaseLayer2.TabIndex = 2;
			this.radioBaseLayer2.Text = "2";
			this.radioBaseLayer2.Visible = false;
			this.radioBaseLayer2.CheckedChanged += new System.EventHandler(this.radioNoLayerChanged);
			this.radioBaseLayer2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioNoLayer_MouseDown);
			// 
			// radioBaseLayer1
			// 
			this.radioBaseLayer1.Checked = true;
			this.radioBaseLayer1.Location = new System.Drawing.Point(72, 17);
			this.radioBaseLayer1.Name = "radioBaseLayer1";
			this.radioBaseLayer1.Size = new System.Drawing.Size(32, 26);
			this.radioBaseLayer1.TabIndex = 1;
			this.radioBaseLayer1.TabStop = true;
			this.radioBaseLayer1.Text = "1";
			this.radioBaseLayer1.CheckedChanged += new System.EventHandler(this.radioNoLayerChanged);
			this.radioBaseLayer1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioNoLayer_MouseDown);
			// 
			// radioBaseLayer0
			// 
			this.radioBaseLayer0.Location = new System.Drawing.Point(16, 17);
			this.radioBaseLayer0.Name = "radioBaseLayer0";
			this.radioBaseLayer0.Size = new System.Drawing.Size(32, 26);
			this.radioBaseLayer0.TabIndex = 0;
			this.radioBaseLayer0.Text = "0";
			this.radioBaseLayer0.Visible = false;
			this.radioBaseLayer0.CheckedChanged += new System.EventHandler(this.radioNoLayerChanged);
			this.radioBaseLayer0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioNoLayer_MouseDown);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.radioSubbaseLayer2);
			this.groupBox4.Controls.Add(this.radioSubbaseLayer1);
			this.groupBox4.Controls.Add(this.radioSubbaseLayer0);
			this.groupBox4.Location = new System.Drawing.Point(400, 26);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(192, 51);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Subbase Layer(s)";
			// 
			// radioSubbaseLayer2
			// 
			this.radioSubbaseLayer2.Location = new System.Drawing.Point(136, 17);
			this.radioSubbaseLayer2.Name = "radioSubbaseLayer2";
			this.radioSubbaseLayer2.Size = new System.Drawing.Size(32, 26);
			this.radioSubbaseLayer2.TabIndex = 2;
			this.radioSubbaseLayer2.Text = "2";
			this.radioSubbaseLayer2.CheckedChanged += new System.EventHandler(this.radioNoLayerChanged);
			this.radioSubbaseLayer2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioNoLayer_MouseDown);
			// 
			// radioSubbaseLayer1
			// 
			this.radioSubbaseLayer1.Location = new System.Drawing.Point(80, 17);
			this.radioSubbaseLayer1.Name = "radioSubbaseLayer1";
			this.radioSubbaseLayer1.Size = new System.Drawing.Size(32, 26);
			this.radioSubbaseLayer1.TabIndex = 1;
			this.radioSubbaseLayer1.Text = "1";
			this.radioSubbaseLayer1.CheckedChanged += new System.EventHandler(this.radioNoLayerChanged);
			this.radioSubbaseLayer1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioNoLayer_MouseDown);
			// 
			// radioSubbaseLayer0
			// 
			this.radioSubbaseLayer0.Checked = true;
			this.radioSubbaseLayer0.Location = new System.Drawing.Point(16, 17);
			this.radioSubbaseLayer0.Name = "radioSubbaseLayer0";
			this.radioSubbaseLayer0.Size = new System.Drawing.Size(32, 26);
			this.radioSubbaseLayer0.TabIndex = 0;
			this.radioSubbaseLayer0.TabStop = true;
			this.radioSubbaseLayer0.Text = "0";
			this.radioSubbaseLayer0.CheckedChanged += new System.EventHandler(this.radioNoLayerChanged);
			this.radioSubbaseLayer0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioNoLayer_MouseDown);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.grid1);
			this.panel1.Location = new System.Drawing.Point(8, 94);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(592, 367);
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
			this.grid1.EnableMultiSelection = true;
			this.grid1.EnableRowColSpan = true;
			this.grid1.FixedCols = 0;
			this.grid1.FixedRows = 0;
			this.grid1.GridContextMenu = SourceGrid.GridContextMenu.Default;
			this.grid1.GridScrollPosition = new System.Drawing.Point(0, 0);
			this.grid1.Location = new System.Drawing.Point(0, 0);
			this.grid1.Name = "grid1";
			this.grid1.Redraw = true;
			this.grid1.Rows = 0;
			this.grid1.Size = new System.Drawing.Size(590, 358);
			this.grid1.TabIndex = 0;
			this.grid1.ToolTipActive = true;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonOK.Location = new System.Drawing.Point(184, 478);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(104, 34);
			this.buttonOK.TabIndex = 14;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonOK_MouseDown);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCancel.Location = new System.Drawing.Point(320, 478);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(104, 34);
			this.buttonCancel.TabIndex = 13;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// FormStructureMaterial2
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 16);
			this.ClientSize = new System.Drawing.Size(689, 519);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormStructureMaterial2";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "                                                                                                                             ";
			this.Load += new System.EventHandler(this.FormStructureMaterial_Load);
			this.Closed += new System.EventHandler(this.FormStructureMaterial2_Closed);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Restores Common from the Temp snapshot taken on Load, one array at a time. Slot counts
		/// are fixed: 3 surface slots, 2 existing-layer slots and 5 unbound-material slots with 12
		/// monthly values each. Variable-length rows are copied only up to their stored count;
		/// cells beyond the count keep whatever Common already held.
		/// </summary>
		private void copyFromTempToCommon()
		{

			int i,j;

			// The counts of three come from the three surface layer slots; the same bound applies
			// to every asphalt and binder array below.
			for(i = 0; i < 3; i++)
				Common.AsphaltModulus_ifBinderGrading[i] = Temp.AsphaltModulus_ifBinderGrading[i];

			for(i = 0; i < 3; i++)
				Common.AsphaltModulus_ifBinderTestData[i] = Temp.AsphaltModulus_ifBinderTestData[i];

			for(i = 0; i < 3; i++)
				Common.AsphaltModulus_sRadioButtonLevelName[i] = Temp.AsphaltModulus_sRadioButtonLevelName[i];

			for(i = 0; i < 3; i++)
				Common.AsphaltModulus_sPoissonRatio[i] = Temp.AsphaltModulus_sPoissonRatio[i];

			for(i = 0; i < 3; i++)
				Common.AsphaltModulus_SuperpaveBinderGrading_OKEdit[i] = Temp.AsphaltModulus_SuperpaveBinderGrading_OKEdit[i];

			for(i = 0; i < 3; i++)
				Common.AsphaltModulus_SuperpaveTestData_OKEdit[i] = Temp.AsphaltModulus_SuperpaveTestData_OKEdit[i];

			for(i = 0; i < 3; i++)
				Common.AsphaltModulus_FractureProperties_OKEdit[i] = Temp.AsphaltModulus_FractureProperties_OKEdit[i];

			for(i = 0; i < 3; i++)
				Common.AsphaltModulus_RuttingProperties_OKEdit[i] = Temp.AsphaltModulus_RuttingProperties_OKEdit[i];
			
			for(i = 0; i < 3; i++)
				Common.AsphaltModulus_s3_4Retain[i] = Temp.AsphaltModulus_s3_4Retain[i];
		
			for(i = 0; i < 3; i++)
				Common.AsphaltModulus_s3_8Retain[i] = Temp.AsphaltModulus_s3_8Retain[i];
		
			for(i = 0; i < 3; i++)
				Common.AsphaltModulus_sNo4Retain[i] = Temp.AsphaltModulus_sNo4Retain[i];
		
			for(i = 0; i < 3; i++)
				Common.AsphaltModulus_sNo200Pass[i] = Temp.AsphaltModulus_sNo200Pass[i];
		
			for(i = 0; i < 3; i++)
				Common.AsphaltModulus_sAirVoid[i] = Temp.AsphaltModulus_sAirVoid[i];

			for(i = 0; i < 3; i++)
				Common.AsphaltModulus_sVMA[i] = Temp.AsphaltModulus_sVMA[i];

			for(i = 0; i < 3; i++)
				Common.AsphaltModulus_sThermalContraction[i] = Temp.AsphaltModulus_sThermalContraction[i];

			// Each count is copied before the loops that use it, because those loops read the
			// count from Common. Swapping the order would bound the copy by the old count.
			for(i = 0; i < 3; i++)
			{
				// The temperature and frequency counts define the shape of the copied table. For
				// example, with 4 temperatures and 3 frequencies in slot 1, 4 temperatures, 3
				// frequencies and 4 × 3 = 12 modulus values are copied.
				Common.AsphaltModulus_NoOfTemperatures[i] = Temp.AsphaltModulus_NoOfTemperatures[i];
				Common.AsphaltModulus_NoOfFrequencies[i] = Temp.AsphaltModulus_NoOfFrequencies[i];

				for (j=0; j < Common.AsphaltModulus_NoOfTemperatures[i]; j++)
				    Common.AsphaltModulus_TemperatureValues[i,j] = Temp.AsphaltModulus_TemperatureValues[i,j];

				for (j=0; j < Common.AsphaltModulus_NoOfFrequencies[i]; j++)
				    Common.AsphaltModulus_FrequencyValues[i,j] = Temp.AsphaltModulus_FrequencyValues[i,j];

				// The dynamic modulus table is indexed [slot, temperature, frequency], so both
				// counts must already be in place.
				for (j=0; j < Common.AsphaltModulus_NoOfTemperatures[i]; j++)
				    for (int k=0; k < Common.AsphaltModulus_NoOfFrequencies[i]; k++)
				        Common.AsphaltModulus_DynamicModulusValues[i,j,k] = Temp.AsphaltModulus_DynamicModulusValues[i,j,k];
			}

			// Binder test data uses the same pattern: the per-slot temperature count is copied
			// first, and then the three value tables below are bounded by it.
			for(i = 0; i < 3; i++)
				Common.SuperpaveBinderTestData_Temperatures[i] = Temp.SuperpaveBinderTestData_Temperatures[i];

			for(i = 0; i < 3; i++)
				for (j=0; j < Common.SuperpaveBinderTestData_Temperatures[i]; j++)
					Common.SuperpaveBinderTestData_TemperatureValues[i,j] = Temp.SuperpaveBinderTestData_TemperatureValues[i,j];

			for(i = 0; i < 3; i++)
				for (j=0; j < Common.SuperpaveBinderTestData_Temperatures[i]; j++)
					Common.SuperpaveBinderTestData_GValues[i,j] = Temp.SuperpaveBinderTestData_GValues[i,j];

			for(i = 0; i < 3; i++)
				for (j=0; j < Common.SuperpaveBinderTestData_Temperatures[i]; j++)
					Common.SuperpaveBinderTestData_DeltaValues[i,j] = Temp.SuperpaveBinderTestData_DeltaValues[i,j];

			// Fracture properties follow the same count-then-values pattern, with A and n values
			// listed per temperature.
			for(i = 0; i < 3; i++)
				Common.FracturePropertyData_Temperatures[i] = Temp.FracturePropertyData_Temperatures[i];

			for(i = 0; i < 3; i++)
				for (j=0; j < Common.FracturePropertyData_Temperatures[i]; j++)
					Common.FracturePropertyData_TemperatureValues[i,j] = Temp.FracturePropertyData_TemperatureValues[i,j];

			for(i = 0; i < 3; i++)
				for (j=0; j < Common.FracturePropertyData_Temperatures[i]; j++)
					Common.FracturePropertyData_AValues[i,j] = Temp.FracturePropertyData_AValues[i,j];

			for(i = 0; i < 3; i++)
				for (j=0; j < Common.FracturePropertyData_Temperatures[i]; j++)
					Common.FracturePropertyData_nValues[i,j] = Temp.FracturePropertyData_nValues[i,j];

			// Rutting properties use the same layout as fracture properties: a count per slot,
			// then temperatures, A values and n values up to that count.
			for(i = 0; i < 3; i++)
				Common.RuttingPropertyData_Temperatures[i] = Temp.RuttingPropertyData_Temperatures[i];

			for(i = 0; i < 3; i++)
				for (j=0; j < Common.RuttingPropertyData_Temperatures[i]; j++)
					Common.RuttingPropertyData_TemperatureValues[i,j] = Temp.RuttingPropertyData_TemperatureValues[i,j];

			for(i = 0; i < 3; i++)
				for (j=0; j < Common.RuttingPropertyData_Temperatures[i]; j++)
					Common.RuttingPropertyData_AValues[i,j] = Temp.RuttingPropertyData_AValues[i,j];

			for(i = 0; i < 3; i++)
				for (j=0; j < Common.RuttingPropertyData_Temperatures[i]; j++)
					Common.RuttingPropertyData_nValues[i,j] = Temp.RuttingPropertyData_nValues[i,j];

			// The existing-pavement arrays have two slots, one per possible existing-layer row.
			for(i = 0; i < 2; i++)
				Common.ExistingAC_ifLTE[i] = Temp.ExistingAC_ifLTE[i];

			for(i = 0; i < 2; i++)
				Common.ExistingAC_Temperatures[i] = Temp.ExistingAC_Temperatures[i];

			// The existing AC temperature and resilient modulus tables are bounded by
			// ExistingAC_Temperatures, which was copied just above.
			for(i = 0; i < 2; i++)
				for (j=0; j < Common.ExistingAC_Temperatures[i]; j++)
 					Common.ExistingAC_TemperatureValues[i,j] = Temp.ExistingAC_TemperatureValues[i,j];

			for(i = 0; i < 2; i++)
				for (j=0; j < Common.ExistingAC_Temperatures[i]; j++)
					Common.ExistingAC_ResilientModulus[i,j] = Temp.ExistingAC_ResilientModulus[i,j];

			for(i = 0; i < 2; i++)
				Common.ExistingAC_sPoissonRatio[i] = Temp.ExistingAC_sPoissonRatio[i];

			for(i = 0; i < 2; i++)
				Common.ExistingAC_sCrackSpacing[i] = Temp.ExistingAC_sCrackSpacing[i];

			for(i = 0; i < 2; i++)
				Common.ExistingAC_sLTE[i] = Temp.ExistingAC_sLTE[i];

			for(i = 0; i < 2; i++)
				Common.ExistingAC_sLTE_STD[i] = Temp.ExistingAC_sLTE_STD[i];

			for(i = 0; i < 2; i++)
				Common.ExistingAC_sThermalContraction[i] = Temp.ExistingAC_sThermalContraction[i];

            // The distress choice flags are copied together for each slot, so the two slots can't
            // mix settings from the two sides.
            for (i = 0; i < 2; i++)
            {
                Common.ExistingAC_ifRadioButtonLight[i] = Temp.ExistingAC_ifRadioButtonLight[i];
                Common.ExistingAC_ifRadioButtonMedium[i] = Temp.ExistingAC_ifRadioButtonMedium[i];
                Common.ExistingAC_ifRadioButtonHeavy[i] = Temp.ExistingAC_ifRadioButtonHeavy[i];
                Common.ExistingAC_ifRadioButtonAlligator[i] = Temp.ExistingAC_ifRadioButtonAlligator[i];
                Common.ExistingAC_ifRadioButtonLongitudinal[i] = Temp.ExistingAC_ifRadioButtonLongitudinal[i];
                Common.ExistingAC_ifRadioButtonTransverse[i] = Temp.ExistingAC_ifRadioButtonTransverse[i];
                Common.ExistingAC_ifRadioButtonBlock[i] = Temp.ExistingAC_ifRadioButtonBlock[i];
                Common.ExistingAC_ifRadioInputLTE[i] = Temp.ExistingAC_ifRadioInputLTE[i];
            }

			// The CRCP and JPCP existing-pavement values are single entries per slot, so no count
			// is needed.
			for(i = 0; i < 2; i++)
				Common.ExistingCRCP_ResilientModulus[i] = Temp.ExistingCRCP_ResilientModulus[i];

			for(i = 0; i < 2; i++)
				Common.ExistingCRCP_sPoissonRatio[i] = Temp.ExistingCRCP_sPoissonRatio[i];

			for(i = 0; i < 2; i++)
				Common.ExistingCRCP_sCrackSpacing[i] = Temp.ExistingCRCP_sCrackSpacing[i];

			for(i = 0; i < 2; i++)
				Common.ExistingCRCP_sLTE[i] = Temp.ExistingCRCP_sLTE[i];

			for(i = 0; i < 2; i++)
				Common.ExistingCRCP_sLTE_STD[i] = Temp.ExistingCRCP_sLTE_STD[i];

			for(i = 0; i < 2; i++)
				Common.ExistingCRCP_sThermalContraction[i] = Temp.ExistingCRCP_sThermalContraction[i];

			for(i = 0; i < 2; i++)
				Common.ExistingJPCP_ResilientModulus[i] = Temp.ExistingJPCP_ResilientModulus[i];

			for(i = 0; i < 2; i++)
				Common.ExistingJPCP_sPoissonRatio[i] = Temp.ExistingJPCP_sPoissonRatio[i];

			for(i = 0; i < 2; i++)
				Common.ExistingJPCP_sCrackSpacing[i] = Temp.ExistingJPCP_sCrackSpacing[i];

			for(i = 0; i < 2; i++)
				Common.ExistingJPCP_sLTE[i] = Temp.ExistingJPCP_sLTE[i];

			for(i = 0; i < 2; i++)
				Common.ExistingJPCP_sLTE_STD[i] = Temp.ExistingJPCP_sLTE_STD[i];

			for(i = 0; i < 2; i++)
				Common.ExistingJPCP_sThermalContraction[i] = Temp.ExistingJPCP_sThermalContraction[i];

			// The stabilized material values also have two slots each.
			for(i = 0; i < 2; i++)
				Common.PCC_StabilizedMaterial_sPoissonRatio[i] = Temp.PCC_StabilizedMaterial_sPoissonRatio[i];

			for(i = 0; i < 2; i++)
				Common.PCC_StabilizedMaterial_MinResilientModulus[i] = Temp.PCC_StabilizedMaterial_MinResilientModulus[i];

			for(i = 0; i < 2; i++)
				Common.PCC_StabilizedMaterial_RuptureModulus[i] = Temp.PCC_StabilizedMaterial_RuptureModulus[i];

			for(i = 0; i < 2; i++)
				Common.PCC_StabilizedMaterial_ElasticModulus[i] = Temp.PCC_StabilizedMaterial_ElasticModulus[i];

			for(i = 0; i < 2; i++)
				Common.PCC_StabilizedMaterial_sThermalContraction[i] = Temp.PCC_StabilizedMaterial_sThermalContraction[i];

		    // The unbound material arrays have five slots, more than the other groups.
		    for(i = 0; i < 5; i++)
				Common.UnboundMaterial_sPoissonRatio[i] = Temp.UnboundMaterial_sPoissonRatio[i];

			for(i = 0; i < 5; i++)
				Common.UnboundMaterial_TypicalModulus[i] = Temp.UnboundMaterial_TypicalModulus[i];

			// The monthly moduli are always copied for all 12 months, with no stored count.
			for(i = 0; i < 5; i++)
				for (j=0; j < 12; j++)
					Common.UnboundMaterial_MonthlyModulus[i,j] = Temp.UnboundMaterial_MonthlyModulus[i,j];

			for(i = 0; i < 5; i++)
				Common.UnboundMaterial_radioLevel[i] = Temp.UnboundMaterial_radioLevel[i];

		    // The binder grading selections are copied last. They have no bound that depends on
		    // the counts above.
		    for(i = 0; i < 3; i++)
				Common.SuperpaveBinderGradingpgHighTempIndex[i] = Temp.SuperpaveBinderGradingpgHighTempIndex[i];

			for(i = 0; i < 3; i++)
				Common.SuperpaveBinderGradingpgLowTempIndex[i] = Temp.SuperpaveBinderGradingpgLowTempIndex[i];

			for(i = 0; i < 3; i++)
				Common.SuperpaveBinderGradingTypeString[i] = Temp.SuperpaveBinderGradingTypeString[i];
		}

		/// <summary>
		/// Takes the snapshot that Cancel and non-OK closes restore. It mirrors
		/// copyFromTempToCommon field for field, but here the counts are copied into Temp first and
		/// the Temp counts bound the value loops. Any field added to one method must be added to
		/// the other, or it will not survive a cancel.
		/// </summary>
		private void copyFromCommonToTemp()
		{
			int i,j;

			for(i = 0; i < 3; i++)
				Temp.AsphaltModulus_ifBinderGrading[i] = Common.AsphaltModulus_ifBinderGrading[i];

			for(i = 0; i < 3; i++)
				Temp.AsphaltModulus_ifBinderTestData[i] = Common.AsphaltModulus_ifBinderTestData[i];

			for(i = 0; i < 3; i++)
				Temp.AsphaltModulus_sRadioButtonLevelName[i] = Common.AsphaltModulus_sRadioButtonLevelName[i];

			for(i = 0; i < 3; i++)
				Temp.AsphaltModulus_sPoissonRatio[i] = Common.AsphaltModulus_sPoissonRatio[i];

			for(i = 0; i < 3; i++)
				Temp.AsphaltModulus_SuperpaveBinderGrading_OKEdit[i] = Common.AsphaltModulus_SuperpaveBinderGrading_OKEdit[i];

			for(i = 0; i < 3; i++)
				Temp.AsphaltModulus_SuperpaveTestData_OKEdit[i] = Common.AsphaltModulus_SuperpaveTestData_OKEdit[i];

			for(i = 0; i < 3; i++)
				Temp.AsphaltModulus_FractureProperties_OKEdit[i] = Common.AsphaltModulus_FractureProperties_OKEdit[i];

			for(i = 0; i < 3; i++)
				Temp.AsphaltModulus_RuttingProperties_OKEdit[i] = Common.AsphaltModulus_RuttingProperties_OKEdit[i];
			
			for(i = 0; i < 3; i++)
				Temp.AsphaltModulus_s3_4Retain[i] = Common.AsphaltModulus_s3_4Retain[i];
		
			for(i = 0; i < 3; i++)
				Temp.AsphaltModulus_s3_8Retain[i] = Common.AsphaltModulus_s3_8Retain[i];
		
			for(i = 0; i < 3; i++)
				Temp.AsphaltModulus_sNo4Retain[i] = Common.AsphaltModulus_sNo4Retain[i];
		
			for(i = 0; i < 3; i++)
				Temp.AsphaltModulus_sNo200Pass[i] = Common.AsphaltModulus_sNo200Pass[i];
		
			for(i = 0; i < 3; i++)
				Temp.AsphaltModulus_sAirVoid[i] = Common.AsphaltModulus_sAirVoid[i];

			for(i = 0; i < 3; i++)
				Temp.AsphaltModulus_sVMA[i] = Common.AsphaltModulus_sVMA[i];

			for(i = 0; i < 3; i++)
				Temp.AsphaltModulus_sThermalContraction[i] = Common.AsphaltModulus_sThermalContraction[i];

			// The surface counts must reach Temp before the value loops, because those loops are
			// bounded by the Temp copies.
			for(i = 0; i < 3; i++)
			{
				Temp.AsphaltModulus_NoOfTemperatures[i] = Common.AsphaltModulus_NoOfTemperatures[i];
				Temp.AsphaltModulus_NoOfFrequencies[i] = Common.AsphaltModulus_NoOfFrequencies[i];

				for (j=0; j < Temp.AsphaltModulus_NoOfTemperatures[i]; j++)
				    Temp.AsphaltModulus_TemperatureValues[i,j] = Common.AsphaltModulus_TemperatureValues[i,j];

                for (j = 0; j < Temp.AsphaltModulus_NoOfFrequencies[i]; j++)
                    Temp.AsphaltModulus_FrequencyValues[i,j] = Common.AsphaltModulus_FrequencyValues[i,j];

                for (j = 0; j < Temp.AsphaltModulus_NoOfTemperatures[i]; j++)
                    for (int k = 0; k < Temp.AsphaltModulus_NoOfFrequencies[i]; k++)
                        Temp.AsphaltModulus_DynamicModulusValues[i, j, k] = Common.AsphaltModulus_DynamicModulusValues[i, j, k];
			}

			// As in the reverse copy, each temperature count goes into Temp before the tables that
			// depend on it.
			for(i = 0; i < 3; i++)
				Temp.SuperpaveBinderTestData_Temperatures[i] = Common.SuperpaveBinderTestData_Temperatures[i];

			for(i = 0; i < 3; i++)
				for (j=0; j < Temp.SuperpaveBinderTestData_Temperatures[i]; j++)
					Temp.SuperpaveBinderTestData_TemperatureValues[i,j] = Common.SuperpaveBinderTestData_TemperatureValues[i,j];

			for(i = 0; i < 3; i++)
				for (j=0; j < Temp.SuperpaveBinderTestData_Temperatures[i]; j++)
					Temp.SuperpaveBinderTestData_GValues[i,j] = Common.SuperpaveBinderTestData_GValues[i,j];

			for(i = 0; i < 3; i++)
				for (j=0; j < Temp.SuperpaveBinderTestData_Temperatures[i]; j++)
					Temp.SuperpaveBinderTestData_DeltaValues[i,j] = Common.SuperpaveBinderTestData_DeltaValues[i,j];

			for(i = 0; i < 3; i++)
				Temp.FracturePropertyData_Temperatures[i] = Common.FracturePropertyData_Temperatures[i];

			for(i = 0; i < 3; i++)
				for (j=0; j < Temp.FracturePropertyData_Temperatures[i]; j++)
					Temp.FracturePropertyData_TemperatureValues[i,j] = Common.FracturePropertyData_TemperatureValues[i,j];

			for(i = 0; i < 3; i++)
				for (j=0; j < Temp.FracturePropertyData_Temperatures[i]; j++)
					Temp.FracturePropertyData_AValues[i,j] = Common.FracturePropertyData_AValues[i,j];

			for(i = 0; i < 3; i++)
				for (j=0; j < Temp.FracturePropertyData_Temperatures[i]; j++)
					Temp.FracturePropertyData_nValues[i,j] = Common.FracturePropertyData_nValues[i,j];

			for(i = 0; i < 3; i++)
				Temp.RuttingPropertyData_Temperatures[i] = Common.RuttingPropertyData_Temperatures[i];

			for(i = 0; i < 3; i++)
				for (j=0; j < Temp.RuttingPropertyData_Temperatures[i]; j++)
					Temp.RuttingPropertyData_TemperatureValues[i,j] = Common.RuttingPropertyData_TemperatureValues[i,j];

			for(i = 0; i < 3; i++)
				for (j=0; j < Temp.RuttingPropertyData_Temperatures[i]; j++)
					Temp.RuttingPropertyData_AValues[i,j] = Common.RuttingPropertyData_AValues[i,j];

			for(i = 0; i < 3; i++)
				for (j=0; j < Temp.RuttingPropertyData_Temperatures[i]; j++)
					Temp.RuttingPropertyData_nValues[i,j] = Common.RuttingPropertyData_nValues[i,j];

			// The existing-AC count is copied first here as well, for the same reason.
			for(i = 0; i < 2; i++)
				Temp.ExistingAC_ifLTE[i] = Common.ExistingAC_ifLTE[i];

			for(i = 0; i < 2; i++)
				Temp.ExistingAC_Temperatures[i] = Common.ExistingAC_Temperatures[i];

			for(i = 0; i < 2; i++)
				for (j=0; j < Temp.ExistingAC_Temperatures[i]; j++)
 					Temp.ExistingAC_TemperatureValues[i,j] = Common.ExistingAC_TemperatureValues[i,j];

			for(i = 0; i < 2; i++)
				for (j=0; j < Temp.ExistingAC_Temperatures[i]; j++)
					Temp.ExistingAC_ResilientModulus[i,j] = Common.ExistingAC_ResilientModulus[i,j];

			for(i = 0; i < 2; i++)
				Temp.ExistingAC_sPoissonRatio[i] = Common.ExistingAC_sPoissonRatio[i];

			for(i = 0; i < 2; i++)
				Temp.ExistingAC_sCrackSpacing[i] = Common.ExistingAC_sCrackSpacing[i];

			for(i = 0; i < 2; i++)
				Temp.ExistingAC_sLTE[i] = Common.ExistingAC_sLTE[i];

			for(i = 0; i < 2; i++)
				Temp.ExistingAC_sLTE_STD[i] = Common.ExistingAC_sLTE_STD[i];

			for(i = 0; i < 2; i++)
				Temp.ExistingAC_sThermalContraction[i] = Common.ExistingAC_sThermalContraction[i];

            for (i = 0; i < 2; i++)
            {
                Temp.ExistingAC_ifRadioButtonLight[i] = Common.ExistingAC_ifRadioButtonLight[i];
                Temp.ExistingAC_ifRadioButtonMedium[i] = Common.ExistingAC_ifRadioButtonMedium[i];
                Temp.ExistingAC_ifRadioButtonHeavy[i] = Common.ExistingAC_ifRadioButtonHeavy[i];
                Temp.ExistingAC_ifRadioButtonAlligator[i] = Common.ExistingAC_ifRadioButtonAlligator[i];
                Temp.ExistingAC_ifRadioButtonLongitudinal[i] = Common.ExistingAC_ifRadioButtonLongitudinal[i];
                Temp.ExistingAC_ifRadioButtonTransverse[i] = Common.ExistingAC_ifRadioButtonTransverse[i];
                Temp.ExistingAC_ifRadioButtonBlock[i] = Common.ExistingAC_ifRadioButtonBlock[i];
                Temp.ExistingAC_ifRadioInputLTE[i] = Common.ExistingAC_ifRadioInputLTE[i];
            }

			for(i = 0; i < 2; i++)
				Temp.ExistingCRCP_ResilientModulus[i] = Common.ExistingCRCP_ResilientModulus[i];

			for(i = 0; i < 2; i++)
				Temp.ExistingCRCP_sPoissonRatio[i] = Common.ExistingCRCP_sPoissonRatio[i];

			for(i = 0; i < 2; i++)
				Temp.ExistingCRCP_sCrackSpacing[i] = Common.ExistingCRCP_sCrackSpacing[i];

			for(i = 0; i < 2; i++)
				Temp.ExistingCRCP_sLTE[i] = Common.ExistingCRCP_sLTE[i];

			for(i = 0; i < 2; i++)
				Temp.ExistingCRCP_sLTE_STD[i] = Common.ExistingCRCP_sLTE_STD[i];

			for(i = 0; i < 2; i++)
				Temp.ExistingCRCP_sThermalContraction[i] = Common.ExistingCRCP_sThermalContraction[i];

			for(i = 0; i < 2; i++)
				Temp.ExistingJPCP_ResilientModulus[i] = Common.ExistingJPCP_ResilientModulus[i];

			for(i = 0; i < 2; i++)
				Temp.ExistingJPCP_sPoissonRatio[i] = Common.ExistingJPCP_sPoissonRatio[i];

			for(i = 0; i < 2; i++)
				Temp.ExistingJPCP_sCrackSpacing[i] = Common.ExistingJPCP_sCrackSpacing[i];

			for(i = 0; i < 2; i++)
				Temp.ExistingJPCP_sLTE[i] = Common.ExistingJPCP_sLTE[i];

			for(i = 0; i < 2; i++)
				Temp.ExistingJPCP_sLTE_STD[i] = Common.ExistingJPCP_sLTE_STD[i];

			for(i = 0; i < 2; i++)
				Temp.ExistingJPCP_sThermalContraction[i] = Common.ExistingJPCP_sThermalContraction[i];

			for(i = 0; i < 2; i++)
				Temp.PCC_StabilizedMaterial_sPoissonRatio[i] = Common.PCC_StabilizedMaterial_sPoissonRatio[i];

			for(i = 0; i < 2; i++)
				Temp.PCC_StabilizedMaterial_MinResilientModulus[i] = Common.PCC_StabilizedMaterial_MinResilientModulus[i];

			for(i = 0; i < 2; i++)
				Temp.PCC_StabilizedMaterial_RuptureModulus[i] = Common.PCC_StabilizedMaterial_RuptureModulus[i];

			for(i = 0; i < 2; i++)
				Temp.PCC_StabilizedMaterial_ElasticModulus[i] = Common.PCC_StabilizedMaterial_ElasticModulus[i];

			for(i = 0; i < 2; i++)
				Temp.PCC_StabilizedMaterial_sThermalContraction[i] = Common.PCC_StabilizedMaterial_sThermalContraction[i];

		    // The unbound and binder grading arrays have fixed bounds, so their order carries no
		    // dependency.
		    for(i = 0; i < 5; i++)
				Temp.UnboundMaterial_sPoissonRatio[i] = Common.UnboundMaterial_sPoissonRatio[i];

			for(i = 0; i < 5; i++)
				Temp.UnboundMaterial_TypicalModulus[i] = Common.UnboundMaterial_TypicalModulus[i];

			for(i = 0; i < 5; i++)
				for (j=0; j < 12; j++)
					Temp.UnboundMaterial_MonthlyModulus[i,j] = Common.UnboundMaterial_MonthlyModulus[i,j];

			for(i = 0; i < 5; i++)
				Temp.UnboundMaterial_radioLevel[i] = Common.UnboundMaterial_radioLevel[i];

		    for(i = 0; i < 3; i++)
				Temp.SuperpaveBinderGradingpgHighTempIndex[i] = Common.SuperpaveBinderGradingpgHighTempIndex[i];

			for(i = 0; i < 3; i++)
				Temp.SuperpaveBinderGradingpgLowTempIndex[i] = Common.SuperpaveBinderGradingpgLowTempIndex[i];

			for(i = 0; i < 3; i++)
				Temp.SuperpaveBinderGradingTypeString[i] = Common.SuperpaveBinderGradingTypeString[i];
		}

		



		/// <summary>
		/// Builds the dialog state in a fixed order. First the snapshot, then captions by design
		/// type, then radios from Common, then counts from the radios, then combo lists, and only
		/// then the grid, which reads all of these.
		/// </summary>
		private void FormStructureMaterial_Load(object sender, System.EventArgs e)
		{
			// Taken before anything else, so the snapshot holds Common exactly as it was when the
			// dialog opened.
			this.copyFromCommonToTemp();

			// Per-session scratch arrays, cleared so that values from a previous showing of the
			// form do not carry over.
			material_asphalt = new string[]{"","",""};
			material_base = new string[]{"",""};
			material_subbase = new string[]{"",""};
			material_subgrade = "";

			modulus_asphalt = new string[]{"","",""};
			modulus_base = new string[]{"",""};
			modulus_subbase = new string[]{"",""};
			modulus_subgrade = "";

			// Design types 1 and 2 are labelled as new-pavement layers. Types 3 to 7 relabel the
			// tiers as overlay and existing pavement, and disable the 0- and 2-existing radios so
			// the existing-layer count stays at one. Any other value shows a message and leaves
			// the designer captions.
			switch(Common.typeOfDesign)
			{
				// Types 1 and 2 share the same captions and keep all base radios enabled.
				case 1:
				case 2:
					groupBox2.Text = "Asphalt Layer";
					groupBox3.Text = "Base Layer";
					groupBox4.Text = "Subbase Layer";
					break;
				// Each of types 3 to 7 differs only in the caption of the existing-layer tier,
				// which also becomes the label of that grid row.
				case 3:
					groupBox2.Text = "AC OverLay";
					groupBox3.Text = "Existing AC";
					groupBox4.Text = "Existing Base";
					radioBaseLayer0.Enabled = false;
					radioBaseLayer2.Enabled = false;
					break;
				case 4:
					groupBox2.Text = "AC OverLay";
					groupBox3.Text = "Existing JPCP(JRCP)";
					groupBox4.Text = "Existing Base";
					radioBaseLayer0.Enabled = false;
					radioBaseLayer2.Enabled = false;
					break;
				case 5:
					groupBox2.Text = "AC OverLay";
					groupBox3.Text = "Existing CRCP";
					groupBox4.Text = "Existing Base";
					radioBaseLayer0.Enabled = false;
					radioBaseLayer2.Enabled = false;
					break;
				case 6:
					groupBox2.Text = "AC OverLay";
					groupBox3.Text = "Existing JPCP(fractured)";
					groupBox4.Text = "Existing Base";
					radioBaseLayer0.Enabled = false;
					radioBaseLayer2.Enabled = false;
					break;
				case 7:
					groupBox2.Text = "AC OverLay";
					groupBox3.Text = "Existing CRCP(fractured)";
					groupBox4.Text = "Existing Base";
					radioBaseLayer0.Enabled = false;
					radioBaseLayer2.Enabled = false;
					break;
				// Loading continues after the message, so the grid is still built, with the
				// designer captions.
				default:
					MessageBox.Show("You should Choose Pavement Type First!");
					break;
			}

			// Must run before UpdateNoOfLayers, which reads the radio states this sets.
			this.setRadioButtonStatus();

			// Setting Checked has already raised CheckedChanged, which updates the counts. This
			// call refreshes them again in case no radio changed state.
			this.UpdateNoOfLayers();
			// Must run before DrawGridLayers, because each combo's initial value is looked up by
			// index in these lists.
			this.generateMaterialTypeArray();
			// Draws the grid using the counts and lists prepared above.
			this.DrawGridLayers();
			Refresh();
		}

		/// <summary>
		/// Rebuilds the whole grid from the counts and Common. Rows are sized as 3 headers, plus
		/// the layer rows, plus 1 subgrade row. Each row's cells, button state and button Tag come
		/// from Common's per-layer arrays at the row's position within its tier.
		/// </summary>
		private void DrawGridLayers()
		{
			// The layer images are embedded resources of this assembly, loaded once per row.
			Assembly l_assembly = Assembly.GetExecutingAssembly();
			// Painting is suspended while dozens of cells are replaced and resumed after the
			// column sizes are set.
			grid1.Redraw = false;

			// For example, 2 surface, 1 base and 0 subbase layers give 3 + 2 + 1 + 0 + 1 = 7 rows:
			// headers at 0–2, surface at 3–4, base at 5 and subgrade at 6.
			int rows = 3 + asphalt_layer + base_layer + subbase_layer +1;
			// Seven columns are allocated, though cells are written only into columns 0 to 5.
			grid1.Redim(rows, 7);
			// The label and image columns stay fixed while the rest scrolls.
			grid1.FixedRows = 3;
			grid1.FixedCols = 2;
			// Row selection sets the FocusCell row that radioNoLayer_MouseDown reads to decide
			// which layer row to remove.
			grid1.Selection.SelectionMode = GridSelectionMode.Row;
			grid1.AutoStretchColumnsToFitWidth = true;

			// The editable style opens its editor when the cell takes focus.
			m_VisualProperties = new CellVisualProperties(false);
			m_VisualProperties.EditableMode = SourceGrid.EditableMode.Focus;

			// The read-only style uses the system control colour and never opens an editor; it
			// marks the label column and the subgrade's blank thickness and interface cells.
			m_VisualProperties_ro = new CellVisualProperties(false);
			m_VisualProperties_ro.BackColor = System.Drawing.SystemColors.Control;
			m_VisualProperties_ro.EditableMode = EditableMode.None;

			// Thickness cells share a decimal editor, so typed text must parse as a number.
			m_CellEditor_Thickness = Utility.CreateCellModel(typeof(decimal), 0, true);

			m_CellEditor_MaterialType = Utility.CreateCellModel(typeof(string), "");

			m_CellEditor_Interface = Utility.CreateCellModel(typeof(string), "");

			m_CellEditor_Modulus = Utility.CreateCellModel(typeof(string), "");
			
			m_CellEditor_Edit = Utility.CreateCellModel(typeof(string), "");


			// The header is built in two tiers. "Status" and "Material Properties" span all three
			// header rows. "Pavement Structure" spans columns 1–4 of row 0, and rows 1–2 carry the
			// per-column titles.
			grid1[0, 0] = new ColHeader("Status", false, null, null);
			grid1[0, 0].RowSpan = 3;
			grid1[0, 0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			((CellHeader)grid1[0,0]).ResizeMode = CellResizeMode.None;
			

			// A span of 4 covers the Layer, Thickness, Material Type and Interface columns.
			grid1[0, 1] = new ColHeader("Pavement Structure", false, null, null);
			grid1[0, 1].ColSpan = 4;
			grid1[0, 1].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			((CellHeader)grid1[0,1]).ResizeMode = CellResizeMode.None;

			// Column 5 holds the Edit/OK buttons, so its header spans all three header rows.
			grid1[0, 5] = new ColHeader("Material Properties", false, null, null);
			grid1[0, 5].WordWrap = true;
			grid1[0, 5].RowSpan = 3;
			grid1[0, 5].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			((CellHeader)grid1[0,5]).ResizeMode = CellResizeMode.None;

			// Each per-column title spans rows 1 and 2, so the header rows are filled with no
			// gaps.
			grid1[1, 1] = new ColHeader("Layer", false, null, null);
			grid1[1, 1].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			grid1[1, 1].RowSpan = 2; 
			((CellHeader)grid1[1,1]).ResizeMode = CellResizeMode.None;
			

			grid1[1, 2] = new ColHeader("Thickness", false, null, null);
			grid1[1, 2].RowSpan = 2; 
			grid1[1, 2].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			((CellHeader)grid1[1,2]).ResizeMode = CellResizeMode.None;

			grid1[1, 3] = new ColHeader("Material Type", false, null, null);
			grid1[1, 3].WordWrap = true;
			grid1[1, 3].RowSpan = 2; 
			grid1[1, 3].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			((CellHeader)grid1[1,3]).ResizeMode = CellResizeMode.None;

			grid1[1, 4] = new ColHeader("Interface", false, null, null);
			grid1[1, 4].RowSpan = 2;
			grid1[1, 4].WordWrap = true;
			grid1[1, 4].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			((CellHeader)grid1[1,4]).ResizeMode = CellResizeMode.None;

			// The row count is set again after the header spans are placed.
			grid1.Rows = rows;

			// Data rows start right after the three fixed header rows.
			int i_row = 3;

			for (int i=0; i<asphalt_layer;i++)
			{
				// The caption is the tier's group box text plus a 1-based number, for example "AC
				// OverLay2" for the second overlay row.
				grid1[i_row+i, 0] = new Cell(groupBox2.Text.ToString()+(i+1).ToString());
				grid1[i_row+i, 0].VisualProperties = m_VisualProperties_ro;
				grid1[i_row+i, 0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
				
				grid1[i_row+i, 1] = new Cell("");
				// The image column holds only a picture; its cell text is empty.
				grid1[i_row+i, 1].Image = System.Drawing.Image.FromStream(l_assembly.GetManifestResourceStream("TxACOL.Materials.asphalt.bmp")); 
				grid1[i_row+i, 1].ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;

				// Thickness comes from Common at the row's position within the surface tier.
				grid1[i_row+i, 2] = new Cell(Common.StructureMaterial2_ACoverlayerThickness[i].ToString());
				grid1[i_row+i, 2].Model = m_CellEditor_Thickness;
				grid1[i_row+i, 2].VisualProperties = m_VisualProperties;

				// The stored material index selects the combo's starting text, so it must be a
				// valid position in the freshly loaded list, or the StringCollection indexer
				// throws.
				grid1[i_row+i, 3] = new CellComboBox(typeof(string),l_CmbArr_Asphalt[Common.StructureMaterial2_ACoverlayMaterialType[i]], l_CmbArr_Asphalt);
				// Tag keeps the last accepted material so hsNewComboxChanged can put it back when
				// a change is refused.
				grid1[i_row+i,3].Tag = grid1[i_row+i,3].Value;
				((CellComboBox)grid1[i_row+i,3]).ValueChanged += new EventHandler(hsNewComboxChanged);

				// The interface value is editable here, although DrawGridLayers later sets its
				// column width to 0.
				grid1[i_row+i, 4] = new Cell(Common.StructureMaterial2_ACoverlayerInterface[i].ToString());
				grid1[i_row+i, 4].Model = m_CellEditor_Interface;
				grid1[i_row+i, 4].VisualProperties = m_VisualProperties;

				// Edit status 0 shows a salmon "Edit", 1 a green "OK", and any other value a
				// yellow "Edit". buttonOK_Click maps these back: "OK" text becomes 1, yellow
				// becomes 2, anything else 0.
				if (Common.StructureMaterial2_ACoverlayerEditStatus[i] == 0)
				{
					//red
					grid1[i_row+i, 5] = new CellButton("Edit");
					grid1[i_row+i, 5].BackColor = System.Drawing.Color.Salmon;

				}
				else if (Common.StructureMaterial2_ACoverlayerEditStatus[i] == 1)
				{
					//green
					grid1[i_row+i, 5] = new CellButton("OK");
					grid1[i_row+i, 5].BackColor = System.Drawing.Color.LightGreen;
				}
				else
				{
					grid1[i_row+i, 5] = new CellButton("Edit");
					grid1[i_row+i, 5].BackColor = System.Drawing.Color.Yellow;

				}
				// Each tier wires its own click handler, which picks the property dialog for that
				// tier.
				grid1[i_row+i, 5].Click += new System.EventHandler(this.Grid1_AsphaltLayer_EditClick);
				grid1[i_row+i, 5].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
				((CellHeader)grid1[i_row+i,5]).ResizeMode = CellResizeMode.None;
				// The button's Tag carries the layer's stored index number, passed to the property
				// dialog as IndexNo and saved back by buttonOK_Click.
				grid1[i_row+i, 5].Tag = Common.StructureMaterial2_ACoverlayIndexNo[i];
				
				
				// A surface row whose design status is set becomes the design layer: red caption
				// "Design Layer", thickness shown as "?" and locked. The real thickness and
				// caption are kept in the temp fields.
				if (Common.StructureMaterial2_ACoverlayDesignStatus[i] == true)
				{
					grid1[i_row+i,0].ForeColor = System.Drawing.Color.Red;
					// Kept before the cell is overwritten with "?", because buttonOK_Click saves
					// this value instead of the placeholder.
					this.tempThickness = grid1[i_row+i,2].Value.ToString();
					this.tempLayerName = grid1[i_row+i, 0].Value.ToString();
					grid1[i_row+i, 0].Value = "Design Layer";
					grid1[i_row+i,2].Value = "?";
					grid1[i_row+i,2].EditableMode = EditableMode.None;

				}

			}

			// Base rows begin right after the last surface row.
			i_row += asphalt_layer;


			for (int i=0; i<base_layer;i++)
			{
				// Base captions carry no number, unlike the surface and subbase captions.
				grid1[i_row+i, 0] = new Cell(groupBox3.Text.ToString());
				grid1[i_row+i, 0].VisualProperties = m_VisualProperties_ro;
				grid1[i_row+i, 0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
				
				grid1[i_row+i, 1] = new Cell();
				grid1[i_row+i, 1].Image = System.Drawing.Image.FromStream(l_assembly.GetManifestResourceStream("TxACOL.Materials.base.bmp")); 
				grid1[i_row+i, 1].ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;

				// Base rows read the existing-layer arrays at their position within the base tier.
				grid1[i_row+i, 2] = new Cell(Common.StructureMaterial2_ExistingLayerThickness[i].ToString());
				grid1[i_row+i, 2].Model = m_CellEditor_Thickness;
				grid1[i_row+i, 2].VisualProperties = m_VisualProperties;

				// The base list depends on the design type chosen in generateMaterialTypeArray, so
				// the stored index refers to that list.
				grid1[i_row+i, 3] = new CellComboBox(typeof(string),l_CmbArr_Base[Common.StructureMaterial2_ExisinglayerMaterialType[i]],l_CmbArr_Base);
				grid1[i_row+i,3].Tag = grid1[i_row+i,3].Value;
				((CellComboBox)grid1[i_row+i,3]).ValueChanged += new EventHandler(hsNewComboxChanged);

				grid1[i_row+i, 4] = new Cell(Common.StructureMaterial2_ExistingLayerInterface[i].ToString());
				grid1[i_row+i, 4].Model = m_CellEditor_Interface;
				grid1[i_row+i, 4].VisualProperties = m_VisualProperties;

				if (Common.StructureMaterial2_ExistingLayerEditStatus[i] == 0)
				{
					//red
					grid1[i_row+i, 5] = new CellButton("Edit");
					grid1[i_row+i, 5].BackColor = System.Drawing.Color.Salmon;
				}
				else if (Common.StructureMaterial2_ExistingLayerEditStatus[i] == 1)
				{
					//green
					grid1[i_row+i, 5] = new CellButton("OK");
					grid1[i_row+i, 5].BackColor = System.Drawing.Color.LightGreen;
				}
				else
				{
					grid1[i_row+i, 5] = new CellButton("Edit");
					grid1[i_row+i, 5].BackColor = System.Drawing.Color.Yellow;
				}
				grid1[i_row+i, 5].Click += new System.EventHandler(this.Grid1_BaseLayer_EditClick);
				grid1[i_row+i, 5].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
				((CellHeader)grid1[i_row+i,5]).ResizeMode = CellResizeMode.None;
				// The base Tag comes from the existing-layer index numbers.
				grid1[i_row+i, 5].Tag = Common.StructureMaterial2_ExisinglayerIndexNo[i];
			}

			// Subbase rows begin after the base rows; with 0 base layers this is the row right
			// after the surface rows.
			i_row += base_layer;

			for (int i=0; i<subbase_layer;i++)
			{
				// Subbase captions are numbered from 1, like the surface rows.
				grid1[i_row+i, 0] = new Cell(groupBox4.Text.ToString()+(i+1).ToString());
				grid1[i_row+i, 0].VisualProperties = m_VisualProperties_ro;
				grid1[i_row+i, 0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
				
				grid1[i_row+i, 1] = new Cell();
				grid1[i_row+i, 1].Image = System.Drawing.Image.FromStream(l_assembly.GetManifestResourceStream("TxACOL.Materials.subbase.bmp")); 
				grid1[i_row+i, 1].ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;

				grid1[i_row+i, 2] = new Cell( Common.StructureMaterial2_SubbaseThickness[i].ToString());
				grid1[i_row+i, 2].Model = m_CellEditor_Thickness;
				grid1[i_row+i, 2].VisualProperties = m_VisualProperties;

				grid1[i_row+i, 3] = new CellComboBox(typeof(string),l_CmbArr_Subbase[Common.StructureMaterial2_SubbaselayerMaterialType[i]],l_CmbArr_Subbase);
				grid1[i_row+i,3].Tag = grid1[i_row+i,3].Value;
				((CellComboBox)grid1[i_row+i,3]).ValueChanged += new EventHandler(hsNewComboxChanged);

				grid1[i_row+i, 4] = new Cell(Common.StructureMaterial2_SubbaseInterface[i].ToString());
				grid1[i_row+i, 4].Model = m_CellEditor_Interface;
				grid1[i_row+i, 4].VisualProperties = m_VisualProperties;

				if (Common.StructureMaterial2_SubbaseLayerEditStatus[i] == 0)
				{
					//red
					grid1[i_row+i, 5] = new CellButton("Edit");
					grid1[i_row+i, 5].BackColor = System.Drawing.Color.Salmon;
				}
				else if (Common.StructureMaterial2_SubbaseLayerEditStatus[i] == 1)
				{
					//green
					grid1[i_row+i, 5] = new CellButton("OK");
					grid1[i_row+i, 5].BackColor = System.Drawing.Color.LightGreen;
				}
				else
				{
					grid1[i_row+i, 5] = new CellButton("Edit");
					grid1[i_row+i, 5].BackColor = System.Drawing.Color.Yellow;
				}
				grid1[i_row+i, 5].Click += new System.EventHandler(this.Grid1_SubbaseLayer_EditClick);
				grid1[i_row+i, 5].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
				((CellHeader)grid1[i_row+i,5]).ResizeMode = CellResizeMode.None;
				grid1[i_row+i, 5].Tag = Common.StructureMaterial2_SubbaselayerIndexNo[i];
							}

			// This now points at the subgrade row, which is always the last row of the grid.
			i_row += subbase_layer;

			// The loop runs exactly once and builds the single subgrade row.
			for (int i=0; i<1;i++)
			{
				grid1[i_row+i, 0] = new Cell(" Subgrade Layer");
				grid1[i_row+i, 0].VisualProperties = m_VisualProperties_ro;
				grid1[i_row+i, 0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
				
				grid1[i_row+i, 1] = new Cell();
				grid1[i_row+i, 1].Image = System.Drawing.Image.FromStream(l_assembly.GetManifestResourceStream("TxACOL.Materials.subgrade.bmp")); 
				grid1[i_row+i, 1].ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;

				// The subgrade has no thickness or interface: both cells are blank and read-only,
				// and buttonOK_Click does not read them.
				grid1[i_row+i, 2] = new Cell("");
				grid1[i_row+i, 2].Model = m_CellEditor_Thickness;
				grid1[i_row+i, 2].VisualProperties = m_VisualProperties_ro;

				// The subgrade stores one material index rather than an array.
				grid1[i_row+i, 3] = new CellComboBox(typeof(string),
					l_CmbArr_Subgrade[Common.StructureMaterial2_SubgradeMaterialType],
					l_CmbArr_Subgrade);
				grid1[i_row+i,3].Tag = grid1[i_row+i,3].Value;
				((CellComboBox)grid1[i_row+i,3]).ValueChanged += new EventHandler(hsNewComboxChanged);

				// Blank read-only interface cell, matching the blank thickness cell.
				grid1[i_row+i, 4] = new Cell("");
				grid1[i_row+i, 4].Model = m_CellEditor_Interface;
				grid1[i_row+i, 4].VisualProperties = m_VisualProperties_ro;
				if (Common.StructureMaterial2_SubgradeEditStatus == 0)
				{
					//red
					grid1[i_row+i, 5] = new CellButton("Edit");
					grid1[i_row+i, 5].BackColor = System.Drawing.Color.Salmon;
				}
				else if (Common.StructureMaterial2_SubgradeEditStatus == 1)
				{
					//green
					grid1[i_row+i, 5] = new CellButton("OK");
					grid1[i_row+i, 5].BackColor = System.Drawing.Color.LightGreen;
				}
				else
				{
					grid1[i_row+i, 5] = new CellButton("Edit");
					grid1[i_row+i, 5].BackColor = System.Drawing.Color.Yellow;
				}

				grid1[i_row+i, 5].Click += new System.EventHandler(this.Grid1_SubgradeLayer_EditClick);
				grid1[i_row+i, 5].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
				((CellHeader)grid1[i_row+i,5]).ResizeMode = CellResizeMode.None;
			} 
			// Columns are auto-sized first, then fixed widths override the image, material and
			// button columns.
			grid1.AutoSizeAll();
			grid1.SetColWidth(1, 112);
			grid1.SetColWidth(3, 152);
			// A width of 0 hides the Interface column, but its cells remain and buttonOK_Click
			// still reads them.
			grid1.SetColWidth(4, 0);
			grid1.SetColWidth(5, 68);
			// Row 2 is the lower header row under the spanned titles.
			this.grid1.SetRowHeight(2, 20);
			// Painting resumes once all cells and sizes are in place.
			grid1.Redraw = true;

			
			((CellHeader)grid1[3, 5]).ResizeMode = CellResizeMode.None;
			((CellHeader)grid1[4, 5]).ResizeMode = CellResizeMode.None;

			this.Cursor = System.Windows.Forms.Cursors.Arrow;
		}

		/// <summary>
		/// Fills the four combo lists from material.xml under Common.executivePath. Each list takes
		/// the "name" attribute of the second child of every materialDefault element whose layer
		/// child matches the tier. List order follows document order, and Common's stored material
		/// indices are positions in it.
		/// </summary>
		private void generateMaterialTypeArray() 
		{
			XmlDocument xmldoc =  new XmlDocument();
			// The file is read on every Load, so changes to it take effect the next time the
			// dialog opens.
			xmldoc.Load(Common.executivePath + @"\Default\material.xml");

			l_CmbArr_Asphalt = new System.Collections.Specialized.StringCollection();

			// The surface list is the same for all design types.
			XmlNodeList materialNodelist =xmldoc.SelectNodes("/material/materialDefault[layer='surface']");
			XmlNode materialNode;
			foreach (XmlNode materialNode_loopVariable in materialNodelist)
			{
				materialNode = materialNode_loopVariable;
				// The name must be an attribute on the second child node. An element whose second
				// child lacks it makes the attribute lookup return null and the read throw.
				l_CmbArr_Asphalt.Add(materialNode.ChildNodes[1].Attributes["name"].InnerText);
			} 

			l_CmbArr_Base = new System.Collections.Specialized.StringCollection();

			// This selection is the fallback when the switch below hits its default branch.
			materialNodelist =xmldoc.SelectNodes("/material/materialDefault[layer='base']");
			// Types 3 to 7 draw the existing-pavement list from their own layer value instead of
			// 'base', matching the captions set in Load.
			switch(Common.typeOfDesign)
			{
				case 1:
				case 2:
					materialNodelist =xmldoc.SelectNodes("/material/materialDefault[layer='base']");
					break;
				case 3:
					materialNodelist =xmldoc.SelectNodes("/material/materialDefault[layer='Existing AC']");
					break;
				case 4:
					materialNodelist =xmldoc.SelectNodes("/material/materialDefault[layer='Existing JPCP']");
					break;
				case 5:
					materialNodelist =xmldoc.SelectNodes("/material/materialDefault[layer='Existing CRCP']");
					break;
				case 6:
					materialNodelist =xmldoc.SelectNodes("/material/materialDefault[layer='Existing JPCP_Fractured']");
					break;
				case 7:
					materialNodelist =xmldoc.SelectNodes("/material/materialDefault[layer='Existing CRCP_Fractured']");
					break;
				// The message repeats the one Load already showed for the same unknown type.
				default:
					MessageBox.Show("You should Choose Pavement Type First!");
					break;
			}

			// The base list is filled from whichever node set was chosen above.
			foreach (XmlNode materialNode_loopVariable in materialNodelist)
			{
				materialNode = materialNode_loopVariable;
				l_CmbArr_Base.Add(materialNode.ChildNodes[1].Attributes["name"].InnerText);
			} 

			l_CmbArr_Subbase = new System.Collections.Specialized.StringCollection();
			

			// The subbase and subgrade lists do not depend on the design type.
			materialNodelist =xmldoc.SelectNodes("/material/materialDefault[layer='subbase']");
			   
			foreach (XmlNode materialNode_loopVariable in materialNodelist)
			{
				materialNode = materialNode_loopVariable;
				l_CmbArr_Subbase.Add(materialNode.ChildNodes[1].Attributes["name"].InnerText);
			} 
			
			l_CmbArr_Subgrade = new System.Collections.Specialized.StringCollection();
			
			// Only the first entry matters until the user picks one; the stored index selects the
			// starting text.
			materialNodelist =xmldoc.SelectNodes("/material/materialDefault[layer='subgrade']");
			   
			foreach (XmlNode materialNode_loopVariable in materialNodelist)
			{
				materialNode = materialNode_loopVariable;
				l_CmbArr_Subgrade.Add(materialNode.ChildNodes[1].Attributes["name"].InnerText);
			} 


		}

		/// <summary>
		/// Maps Common's totals onto the radios. Each group's last branch catches any other value,
		/// so a surface total of 0 or 4 checks the 3-layer radio. Each Checked change raises
		/// radioNoLayerChanged.
		/// </summary>
		private void setRadioButtonStatus()
		{
			// A surface total of 1 or 2 selects that radio; anything else selects 3.
			if ( Common.StructureMaterial2_totalACoverlayers == 1) radioAsphaltLayer1.Checked = true;
			else if ( Common.StructureMaterial2_totalACoverlayers == 2) radioAsphaltLayer2.Checked = true;
			else radioAsphaltLayer3.Checked = true;

			// For the base tier, 0 and 1 are exact and anything else maps to 2.
			if ( Common.StructureMaterial2_totalExistinglayers == 0) radioBaseLayer0.Checked = true;
			else if ( Common.StructureMaterial2_totalExistinglayers == 1) radioBaseLayer1.Checked = true;
			else radioBaseLayer2.Checked = true;

			if ( Common.StructureMaterial2_totalSubbaselayers == 0) radioSubbaseLayer0.Checked = true;
			else if ( Common.StructureMaterial2_totalSubbaselayers == 1) radioSubbaseLayer1.Checked = true;
			else radioSubbaseLayer2.Checked = true;
		}

		/// <summary>
		/// Reads the counts back from the radios. The checks are independent, and since radios in
		/// one group box uncheck each other, the count ends up matching the one checked radio.
		/// </summary>
		private void UpdateNoOfLayers()
		{
			// With 1 surface layer checked, the 1-layer radio keeps whatever enabled state it
			// already had.
			if (radioAsphaltLayer1.Checked) 
				asphalt_layer = 1;
			if (radioAsphaltLayer2.Checked) 
			{
				asphalt_layer = 2;
				radioAsphaltLayer1.Enabled=true;
			}
			// Disabling the 1-layer radio while 3 layers are shown stops a direct 3-to-1 change,
			// because the removal path in radioNoLayer_MouseDown deletes only one focused row per
			// step.
			if (radioAsphaltLayer3.Checked) 
			{
				asphalt_layer = 3;
				radioAsphaltLayer1.Enabled=false;
			}

			// The base and subbase counts are simple mappings with no enable side effects.
			if (radioBaseLayer0.Checked) 
				base_layer = 0;
			if (radioBaseLayer1.Checked) 
				base_layer = 1;
			if (radioBaseLayer2.Checked) 
				base_layer = 2;

			if (radioSubbaseLayer0.Checked) 
				subbase_layer = 0;
			if (radioSubbaseLayer1.Checked) 
				subbase_layer = 1;
			if (radioSubbaseLayer2.Checked) 
				subbase_layer = 2;
		}

		#region EventHandlers

		/// <summary>
		/// Raised for both the radio being checked and the one being unchecked, so the counts are
		/// recomputed twice per switch; the second call sees the final state.
		/// </summary>
		private void radioNoLayerChanged(object sender, System.EventArgs e)
		{
			UpdateNoOfLayers();
		}

		/// <summary>
		/// Looks up the chosen surface material in material.xml by the name attribute of
		/// materialinfo. It stores the name and the "possion" attribute at the grid row minus 3;
		/// for example, row 4 fills slot 1. A name with no matching element leaves materialNode
		/// null, and the attribute read throws.
		/// </summary>
		private void AsphaltLayer_MaterialTypeValueChanged(object sender, System.EventArgs e)
		{

			XmlDocument xmldoc =  new XmlDocument();
			xmldoc.Load(Common.executivePath + @"\Default\material.xml");

			string material_str = ((Cell) sender).Value.ToString();
			int j = ((Cell) sender).Row;
			XmlNode materialNode;
			// The XPath compares materialinfo's name attribute with the cell text exactly,
			// including case.
			materialNode = xmldoc.SelectSingleNode("descendant::materialDefault[materialinfo/@name='"+material_str+ "']");

			// The row minus 3 gives the position within the surface tier, which starts at row 3.
			material_asphalt[j-3] = material_str;
			modulus_asphalt[j-3]  = materialNode.ChildNodes[1].Attributes["possion"].InnerText;		
		}

		/// <summary>
		/// Same lookup as the surface handler, but writes the single subgrade fields instead of an
		/// array slot.
		/// </summary>
		private void SubgradeLayer_MaterialTypeValueChanged(object sender, System.EventArgs e)
		{

			XmlDocument xmldoc =  new XmlDocument();
			xmldoc.Load(Common.executivePath + @"\Default\material.xml");

			string material_str = ((Cell) sender).Value.ToString();
			int j = ((Cell) sender).Row;
			XmlNode materialNode;
			materialNode = xmldoc.SelectSingleNode("descendant::materialDefault[materialinfo/@name='"+material_str+ "']");
			material_subgrade = material_str;
			modulus_subgrade  = materialNode.ChildNodes[1].Attributes["possion"].InnerText;		
		}

		private void BaseLayer_MaterialTypeValueChanged(object sender, System.EventArgs e)
		{
			XmlDocument xmldoc =  new XmlDocument();
			xmldoc.Load(Common.executivePath + @"\Default\material.xml");

			string material_str = ((Cell) sender).Value.ToString();
			int j = ((Cell) sender).Row;
			XmlNode materialNode;
			materialNode = xmldoc.SelectSingleNode("descendant::materialDefault[materialinfo/@name='"+material_str+ "']");
		}


		/// <summary>
		/// Asks for confirmation and, on OK, clears the Edit/OK cell of the same row so it no
		/// longer reads "OK".
		/// </summary>
		private void SubbaseLayer_MaterialTypeValueChanged(object sender, System.EventArgs e)
		{
			int j = ((Cell) sender).Row;

			// Confirmation is asked on every change; this handler does not check the button state
			// first.
			if (MessageBox.Show("Change Material Type? ","Change Material Type",MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
			{
				((Cell) grid1[j, 5]).Value="";
			}
		}

		/// <summary>
		/// Attached to every material combo. Changing a material on a row whose properties are
		/// confirmed ("OK") needs a Yes, because those properties belong to the old material.
		/// </summary>
		private void hsNewComboxChanged(object sender, System.EventArgs e)
		{
			int row = ((CellComboBox) sender).Row;
			// When the row is not yet confirmed, the new value is simply remembered in Tag as the
			// value to fall back to later.
			if ( grid1[row,5].DisplayText.ToString().Equals("OK"))
			{
				// Yes accepts the value into Tag and sets the button back to a salmon Edit, so the
				// row fails checkStructureInput until its properties are entered again. No
				// restores the Tag value with the handler detached, so the restore does not
				// trigger this prompt again.
				if (MessageBox.Show("Change Material Type? ","Change Material Type",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation)==DialogResult.Yes)
				{
					((CellComboBox)sender).Tag = ((CellComboBox)sender).Value ;
					((CellButton)grid1[row,5]).Value = new CellButton("Edit");
					// Salmon is the same colour DrawGridLayers uses for edit status 0, so OK saves
					// the row as status 0.
					grid1[row, 5].BackColor = System.Drawing.Color.Salmon;
				}
				else
				{
					((CellComboBox)sender).ValueChanged -=  new EventHandler(hsNewComboxChanged);
					((CellComboBox)sender).Value = ((CellComboBox)sender).Tag;
					((CellComboBox)sender).ValueChanged +=  new EventHandler(hsNewComboxChanged);
				}
			}
			else ((CellComboBox)sender).Tag = ((CellComboBox)sender).Value ;

		}
		/// <summary>
		/// Commits a combo change through BindObject_ValueChanged and asks for confirmation when
		/// the row is already "OK". eventflag marks a programmatic revert, so the next call commits
		/// without prompting and resets the flag.
		/// </summary>
		private void l_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int j = 0;
			j = ((CellComboBox)sender).Row ;

			// eventflag is 1 for user changes; 0 means the previous call just reverted the text.
			if (eventflag == 1)
			{
				string oldvalue = ((CellComboBox)sender).DisplayText.ToString();

				// On rows that are not confirmed, the change is committed right away.
				if (grid1[j,5].DisplayText.ToString().Equals("OK")==false)
					((CellComboBox)grid1[j,3]).BindObject_ValueChanged(sender,e);

				
				// A prompt is shown only when the row is confirmed and the committed value differs
				// from the displayed text.
				if ( grid1[j, 5].DisplayText.ToString().Equals("OK")&&  grid1[j, 3].Value != null && grid1[j,3].Value.ToString().Equals(oldvalue.ToString())==false )
				{
					string newvalue = grid1[j,3].Value.ToString();
					if (MessageBox.Show("Change Material Type? ","Change Material Type",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation)==DialogResult.Yes)
					{
						((CellComboBox)grid1[j,3]).BindObject_ValueChanged(sender,e);

						((CellButton)grid1[j,5]).Value = new CellButton("Edit");
						grid1[j, 5].BackColor = System.Drawing.Color.Salmon;
					}
					else
					{
						// Set before the text is reverted, so the resulting call takes the else
						// branch below.
						eventflag = 0;
					
						((System.Windows.Forms.ComboBox)sender).Text = grid1[j,3].Value.ToString();
					}
				}
				else if (grid1[j, 3].Value == null || grid1[j, 5].DisplayText.ToString().Equals("OK"))
				{
					((CellComboBox)grid1[j,3]).BindObject_ValueChanged(sender,e);
				}
			}
			else 
			{
				// Resets the flag and commits the reverted value without asking.
				eventflag = 1;
				((CellComboBox)grid1[j,3]).BindObject_ValueChanged(sender,e);
			}
		}

		/// <summary>
		/// Opens the surface property dialog for the clicked row. IfClickOK is 0 when the button
		/// reads "Edit" and 1 otherwise, IndexNo comes from the button Tag, and thickness comes
		/// from column 2 (a "?" on the design layer). Only a dialog OK turns the button into a
		/// green "OK".
		/// </summary>
		private void Grid1_AsphaltLayer_EditClick(object sender, System.EventArgs e)
		{
			int i = ((Cell) sender).Row;
			// This checks the combo's display text, while the other tiers check the cell Value.
			if (grid1[i, 3].DisplayText != null) 
			{
				string materialtype = ((CellComboBox)grid1[i, 3]).DisplayText;
				
				FormAsphaltModulus l_FormAsphaltModulus = new FormAsphaltModulus();
				l_FormAsphaltModulus.MaterialType = materialtype.ToString();

				// Tells the property dialog whether this row was already confirmed.
				if (grid1[i, 5].DisplayText.ToString().Equals("Edit"))
					l_FormAsphaltModulus.IfClickOK = 0;
				else
					l_FormAsphaltModulus.IfClickOK = 1;

				// The Tag set in DrawGridLayers or at row insertion identifies which stored slot
				// the dialog edits.
				l_FormAsphaltModulus.IndexNo = Convert.ToInt32(grid1[i, 5].Tag); 
				// The thickness is passed as displayed text, so the design layer passes "?".
				l_FormAsphaltModulus.Thickness = grid1[i, 2].Value.ToString(); 

				l_FormAsphaltModulus.Text = ((Cell)grid1[i, 0]).ToString();


				// Cancelling the property dialog leaves the button unchanged.
				if (l_FormAsphaltModulus.ShowDialog() == DialogResult.OK)
				{
					((CellButton)grid1[i, 5]).Value = new CellButton("OK");
					grid1[i, 5].BackColor = System.Drawing.Color.LightGreen;
					
				}
			
			}
			else 
			{
				MessageBox.Show("Please Choose Material Type First!" , "Choose Material First");
			}

		}

		/// <summary>
		/// Opens a property dialog chosen by design type and, for types 1 and 2, by material name.
		/// The name must equal the material.xml text exactly. Design types other than 1 to 7 open
		/// nothing.
		/// </summary>
		private void Grid1_BaseLayer_EditClick(object sender, System.EventArgs e)
		{
			int i = ((Cell) sender).Row;
			if (grid1[i, 3].Value != null) 
			{
				string materialtype = grid1[i, 3].Value.ToString();

				// Types 3 to 7 open one existing-pavement dialog per type, whatever material is
				// chosen.
				switch(Common.typeOfDesign)
				{
					case 1:
					case 2:
						// For new pavements, an asphalt permeable base uses the surface modulus
						// dialog.
						if (materialtype.ToString().Equals("Asphalt Permeable Base"))
						{
							FormAsphaltModulus l_FormAsphaltModulus = new FormAsphaltModulus();
							l_FormAsphaltModulus.MaterialType = materialtype.ToString();
							if (grid1[i, 5].DisplayText.ToString().Equals("Edit"))
								l_FormAsphaltModulus.IfClickOK = 0;
							else
								l_FormAsphaltModulus.IfClickOK = 1;
							// The Tag is offset by 3 here, so base slots follow the three surface
							// slots. For example, base Tag 1 becomes IndexNo 4.
							l_FormAsphaltModulus.IndexNo = Convert.ToInt32(grid1[i, 5].Tag) + 3; 
							l_FormAsphaltModulus.Thickness = grid1[i, 2].Value.ToString(); 
							l_FormAsphaltModulus.Text = ((Cell)grid1[i, 0]).ToString();

							if (l_FormAsphaltModulus.ShowDialog() == DialogResult.OK)
							{
								((CellButton)grid1[i, 5]).Value = new CellButton("OK");
								grid1[i, 5].BackColor = System.Drawing.Color.LightGreen;
							}
						}
						else if ((materialtype.ToString().Equals("Granular-Class 1 Base") || materialtype.ToString().Equals("Granular-Class 2 Base")) )
						{
							// Class 1 and Class 2 granular bases use the unbound material dialog,
							// built with the constructor that takes five arguments.
							FormUnboundMaterial l_FormUnboundMaterial = new FormUnboundMaterial(0,"","",false,false);	
							l_FormUnboundMaterial.MaterialType = materialtype.ToString();
							if (grid1[i, 5].DisplayText.ToString().Equals("Edit"))
								l_FormUnboundMaterial.IfClickOK = 0;
							else
								l_FormUnboundMaterial.IfClickOK = 1;

							l_FormUnboundMaterial.IndexNo = Convert.ToInt32(grid1[i, 5].Tag); 
							l_FormUnboundMaterial.Thickness = grid1[i, 2].Value.ToString(); 
							l_FormUnboundMaterial.Text = ((Cell)grid1[i, 0]).ToString();


							if (l_FormUnboundMaterial.ShowDialog() == DialogResult.OK)
							{
								((CellButton)grid1[i, 5]).Value = new CellButton("OK");
								grid1[i, 5].BackColor = System.Drawing.Color.LightGreen;

							}
						}
						else 
						{
							// Any other base material falls through to the stabilized material
							// dialog.
							FormPCC_StabilizedMaterial l_FormPCC_StabilizedMaterial = new FormPCC_StabilizedMaterial();
							l_FormPCC_StabilizedMaterial.MaterialType = materialtype.ToString();
							if (grid1[i, 5].DisplayText.ToString().Equals("Edit"))
								l_FormPCC_StabilizedMaterial.IfClickOK = 0;
							else
								l_FormPCC_StabilizedMaterial.IfClickOK = 1;

							l_FormPCC_StabilizedMaterial.IndexNo = Convert.ToInt32(grid1[i, 5].Tag); 
							l_FormPCC_StabilizedMaterial.Thickness = grid1[i, 2].Value.ToString(); 
							l_FormPCC_StabilizedMaterial.Text = ((Cell)grid1[i, 0]).ToString();

							if (l_FormPCC_StabilizedMaterial.ShowDialog() == DialogResult.OK)
							{
								((CellButton)grid1[i, 5]).Value = new CellButton("OK");
								grid1[i, 5].BackColor = System.Drawing.Color.LightGreen;

							}
						}
						break;
					// Existing AC receives the same material, confirmation state, index, thickness
					// and caption as the other dialogs.
					case 3:
						FormExistingAC l_FormExistingAC = new FormExistingAC();
						l_FormExistingAC.MaterialType = materialtype.ToString();
						if (grid1[i, 5].DisplayText.ToString().Equals("Edit"))
							l_FormExistingAC.IfClickOK = 0;
						else
							l_FormExistingAC.IfClickOK = 1;

						l_FormExistingAC.IndexNo = Convert.ToInt32(grid1[i, 5].Tag); 
						l_FormExistingAC.Thickness = grid1[i, 2].Value.ToString(); 
						l_FormExistingAC.Text = ((Cell)grid1[i, 0]).ToString();

						if (l_FormExistingAC.ShowDialog() == DialogResult.OK)
						{
							((CellButton)grid1[i, 5]).Value = new CellButton("OK");
							grid1[i, 5].BackColor = System.Drawing.Color.LightGreen;

						}
						break;

					case 4:
						FormExistingJPCP l_FormExistingJPCP = new FormExistingJPCP();
						l_FormExistingJPCP.MaterialType = materialtype.ToString();
						if (grid1[i, 5].DisplayText.ToString().Equals("Edit"))
							l_FormExistingJPCP.IfClickOK = 0;
						else
							l_FormExistingJPCP.IfClickOK = 1;
						l_FormExistingJPCP.IndexNo = Convert.ToInt32(grid1[i, 5].Tag); 
						l_FormExistingJPCP.Thickness = grid1[i, 2].Value.ToString(); 
						l_FormExistingJPCP.Text = ((Cell)grid1[i, 0]).ToString();

						if (l_FormExistingJPCP.ShowDialog() == DialogResult.OK)
						{
							((CellButton)grid1[i, 5]).Value = new CellButton("OK");
							grid1[i, 5].BackColor = System.Drawing.Color.LightGreen;

						}
						break;
					case 5:
						FormExistingCRCP l_FormExistingCRCP = new FormExistingCRCP();
						l_FormExistingCRCP.MaterialType = materialtype.ToString();
						if (grid1[i, 5].DisplayText.ToString().Equals("Edit"))
							l_FormExistingCRCP.IfClickOK = 0;
						else
							l_FormExistingCRCP.IfClickOK = 1;
						l_FormExistingCRCP.IndexNo = Convert.ToInt32(grid1[i, 5].Tag); 
						l_FormExistingCRCP.Thickness = grid1[i, 2].Value.ToString(); 
						l_FormExistingCRCP.Text = ((Cell)grid1[i, 0]).ToString();
						
						if (l_FormExistingCRCP.ShowDialog() == DialogResult.OK)
						{
							((CellButton)grid1[i, 5]).Value = new CellButton("OK");
							grid1[i, 5].BackColor = System.Drawing.Color.LightGreen;

						}
						break;
					// The fractured dialogs receive only the material and caption; no index,
					// thickness or confirmation state is passed.
					case 6:
						FormExistingJPCP_Fractured l_FormExistingJPCP_Fractured = new FormExistingJPCP_Fractured();
						l_FormExistingJPCP_Fractured.MaterialType = materialtype.ToString();
						l_FormExistingJPCP_Fractured.Text = ((Cell)grid1[i, 0]).ToString();

						if (l_FormExistingJPCP_Fractured.ShowDialog() == DialogResult.OK)
						{
							((CellButton)grid1[i, 5]).Value = new CellButton("OK");
							grid1[i, 5].BackColor = System.Drawing.Color.LightGreen;

						}
						break;
					
					case 7:
						FormExistingCRCP_Fractured l_FormExistingCRCP_Fractured = new FormExistingCRCP_Fractured();
						l_FormExistingCRCP_Fractured.MaterialType = materialtype.ToString();
						l_FormExistingCRCP_Fractured.Text = ((Cell)grid1[i, 0]).ToString();

						if (l_FormExistingCRCP_Fractured.ShowDialog() == DialogResult.OK)
						{
							((CellButton)grid1[i, 5]).Value = new CellButton("OK");
							grid1[i, 5].BackColor = System.Drawing.Color.LightGreen;

						}
						break;

				}
			
			}
			else 
			{
				MessageBox.Show("Please Choose Material Type First!" , "Choose Material First");
			}
		}

		/// <summary>
		/// "Granular Base" subbases use the unbound material dialog; every other subbase material
		/// uses the stabilized material dialog.
		/// </summary>
		private void Grid1_SubbaseLayer_EditClick(object sender, System.EventArgs e)
		{
			int i = ((Cell) sender).Row;
			if (grid1[i, 3].Value != null) 
			{
				string materialtype = grid1[i, 3].Value.ToString();

				// An exact, case-sensitive name match decides which of the two dialogs opens.
				if (grid1[i, 3].Value.ToString().Equals("Granular Base"))
				{
					FormUnboundMaterial l_FormUnboundMaterial = new FormUnboundMaterial();
					l_FormUnboundMaterial.MaterialType = materialtype.ToString();
					if (grid1[i, 5].DisplayText.ToString().Equals("Edit"))
						l_FormUnboundMaterial.IfClickOK = 0;
					else
						l_FormUnboundMaterial.IfClickOK = 1;

					l_FormUnboundMaterial.IndexNo = Convert.ToInt32(grid1[i, 5].Tag); 
					l_FormUnboundMaterial.Thickness = grid1[i, 2].Value.ToString(); 
					l_FormUnboundMaterial.Text = ((Cell)grid1[i, 0]).ToString();


					if (l_FormUnboundMaterial.ShowDialog() == DialogResult.OK)
					{
						((CellButton)grid1[i, 5]).Value = new CellButton("OK");
						grid1[i, 5].BackColor = System.Drawing.Color.LightGreen;

					}
				}
				else 
				{
					FormPCC_StabilizedMaterial l_FormPCC_StabilizedMaterial = new FormPCC_StabilizedMaterial();
					l_FormPCC_StabilizedMaterial.MaterialType = materialtype.ToString();
					if (grid1[i, 5].DisplayText.ToString().Equals("Edit"))
						l_FormPCC_StabilizedMaterial.IfClickOK = 0;
					else
						l_FormPCC_StabilizedMaterial.IfClickOK = 1;

					l_FormPCC_StabilizedMaterial.IndexNo = Convert.ToInt32(grid1[i, 5].Tag); 
					l_FormPCC_StabilizedMaterial.Thickness = grid1[i, 2].Value.ToString(); 
					l_FormPCC_StabilizedMaterial.Text = ((Cell)grid1[i, 0]).ToString();

					if (l_FormPCC_StabilizedMaterial.ShowDialog() == DialogResult.OK)
					{
						((CellButton)grid1[i, 5]).Value = new CellButton("OK");
						grid1[i, 5].BackColor = System.Drawing.Color.LightGreen;

					}
				}
			
			}
			else 
			{
				MessageBox.Show("Please Choose Material Type First!" , "Choose Material First");
			}
		}

		/// <summary>
		/// The subgrade always uses the unbound material dialog, whatever material is chosen.
		/// </summary>
		private void Grid1_SubgradeLayer_EditClick(object sender, System.EventArgs e)
		{
			int i = ((Cell) sender).Row;
			if (grid1[i, 3].Value != null) 
			{
				string materialtype = grid1[i, 3].Value.ToString();
				
					
					FormUnboundMaterial l_FormUnboundMaterial = new FormUnboundMaterial();
					l_FormUnboundMaterial.MaterialType = materialtype.ToString();
					if (grid1[i, 5].DisplayText.ToString().Equals("Edit"))
						l_FormUnboundMaterial.IfClickOK = 0;
					else
						l_FormUnboundMaterial.IfClickOK = 1;

					// The subgrade has no Tag, so its index is fixed at 3.
					l_FormUnboundMaterial.IndexNo = 3; 
					// The subgrade thickness cell is blank, so an empty string is passed.
					l_FormUnboundMaterial.Thickness = grid1[i, 2].Value.ToString(); 
					l_FormUnboundMaterial.Text = ((Cell)grid1[i, 0]).ToString();


					if (l_FormUnboundMaterial.ShowDialog() == DialogResult.OK)
					{
						((CellButton)grid1[i, 5]).Value = new CellButton("OK");
						grid1[i, 5].BackColor = System.Drawing.Color.LightGreen;

					}
			
			}
			else 
			{
				MessageBox.Show("Please Choose Material Type First!" , "Choose Material First");
			}
		}
		/// <summary>
		/// Flips the boolean value of the clicked row's first-column check box.
		/// </summary>
		private void Grid1_Check_Click(object sender, System.EventArgs e)
		{

			int row = ((Cell) sender).Row;
			
			if (((CellCheckBox)grid1[row,0]).Checked == true)
				grid1[row,0].Value = false;
			else
				grid1[row,0].Value = true;

		}

		/// <summary>
		/// Moves the single design-layer mark with a double-click. It clears the current mark,
		/// marks the clicked row, or moves the mark from another row to the clicked one. A marked
		/// row keeps its real thickness and caption in the temp fields and shows "?" and "Design
		/// Layer".
		/// </summary>
		private void Grid1_Check_DoubleClick(object sender, System.EventArgs e)
		{
			int row = ((Cell) sender).Row;
			// The subgrade row, the last row, can never be the design layer, so its mark is
			// cleared and nothing else changes.
			if (row == grid1.Rows - 1)
			{
				grid1[row,0].Value = false;
				return;
			}
				
			// Scans the layer rows, leaving out the subgrade, for an existing mark and stops at
			// the first one found.
			for (int i=3; i < grid1.Rows-1; i++)
			{
				if ((bool)grid1[i, 0].Value == true)
				{
					this.designLayerRow = i;
					flag = 1;
					break;
				}
			}
			
			// No mark yet: the clicked row becomes the design layer, and its thickness and caption
			// are stored for later restoring.
			if (flag ==0)
			{
				grid1[row,0].Value = true;
				grid1[row,0].ForeColor = System.Drawing.Color.Red;
				this.tempThickness = grid1[row,2].Value.ToString();
				this.tempLayerName = ((CellCheckBox)grid1[row, 0]).Caption.ToString();
				((CellCheckBox)grid1[row, 0]).Caption = "Design Layer";
				grid1[row,2].Value = "?";
				grid1[row,2].EditableMode = EditableMode.None;
			}
			else if (flag ==1 && row == designLayerRow) 
			{
				// Double-clicking the marked row again clears the mark and restores its stored
				// thickness and caption.
				grid1[row,0].Value = false;
				grid1[row,0].ForeColor = System.Drawing.Color.Black;
				grid1[row,2].Value = this.tempThickness;
				grid1[row,2].EditableMode = SourceGrid.EditableMode.Focus;
				((CellCheckBox)grid1[row, 0]).Caption = this.tempLayerName;
				flag = 0;
			}
			else if (flag ==1 && row != designLayerRow)
			{
				// Another row was marked: it is restored from the temp fields first, then the
				// clicked row's own values are stored and it is marked. For example, if row 4 is
				// marked and row 3 is double-clicked, row 4 is restored and row 3 becomes the
				// design layer.
				grid1[designLayerRow,0].Value = false;
				grid1[designLayerRow,0].ForeColor = System.Drawing.Color.Black;
				grid1[designLayerRow,2].Value = this.tempThickness;
				grid1[designLayerRow,2].EditableMode = SourceGrid.EditableMode.Focus;
				((CellCheckBox)grid1[designLayerRow, 0]).Caption = this.tempLayerName;

				grid1[row,0].Value = true;
				grid1[row,0].ForeColor = System.Drawing.Color.Red;
				this.tempThickness = grid1[row,2].Value.ToString();
				grid1[row,2].Value = "?";
				grid1[row,2].EditableMode = EditableMode.None;
				this.tempLayerName = ((CellCheckBox)grid1[row, 0]).Caption.ToString();
				((CellCheckBox)grid1[row, 0]).Caption = "Design Layer";
				flag = 0;
			}
		}

		private void grid1_SelectionChange(object sender, System.EventArgs e)
		{
		}


		private void radioNoLayer_Click(object sender, System.EventArgs e)
		{
			}

		/// <summary>
		/// Adds or removes grid rows when an unchecked count radio is pressed. The radio is checked
		/// only after the rows change, and its CheckedChanged updates the counts. Removal asks for
		/// confirmation and uses the focused row; addition inserts salmon Edit rows seeded from
		/// Common at the next slot positions.
		/// </summary>
		private void radioNoLayer_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// This holds the first surface row here; in the base and subbase branches it is
			// reassigned to the first row of that tier.
			int row_last_asphalt = 3;

			int l_index;
			// Pressing the radio that is already checked changes nothing.
			if ( ((RadioButton) sender).Checked == true ) return;

			int oldvalue, newvalue;
			// The group box that contains the radio decides which tier is changed.
			if (groupBox2.Contains((Control)sender))
			{
				// Compares the texts as strings, which works for single digits: pressing "1" while
				// 2 layers exist gives a negative result (remove), and "3" gives a positive one
				// (add).
				newvalue = ((Control)sender).Text.ToString().CompareTo(asphalt_layer.ToString());
				// Removal deletes one row, so it needs a focused row inside the surface range,
				// rows 3 to 3 + count − 1.
				if (newvalue < 0)
				{
					if (grid1.FocusCell !=null && grid1.FocusCell.Row >= 3 && grid1.FocusCell.Row <= row_last_asphalt + asphalt_layer - 1 ) 
					{
						l_index = grid1.FocusCell.Row;
						if (MessageBox.Show("Remove "+ grid1[l_index,0].Value.ToString() + "?","Remove Layers", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
						{
							// The row is removed before the radio is checked, so the count still
							// describes the old layout up to this point.
							grid1.RemoveRow(grid1.FocusCell.Row);
							((RadioButton) sender).Checked = true;
							// By now Checked has updated the count, so this focuses the new last
							// surface row.
							grid1[row_last_asphalt + asphalt_layer-1,1].Focus();
							// Renumbers the remaining surface captions from 1, closing the gap
							// left by the deleted row.
							for (int i=0; i< asphalt_layer; i++)
							{
								grid1[row_last_asphalt + i,0].Value = groupBox2.Text.ToString() + (i+1).ToString();
							}
						}
					}
					else MessageBox.Show("Please Select Related Layer First!");

				}
				else if (newvalue > 0)
				{
					// oldvalue is used here as the number of rows to add: 1, or 2 when going from
					// 1 layer straight to 3.
					oldvalue = 1;
					// The 1-to-3 case is the only surface change that adds two rows in one step.
					if (this.asphalt_layer == 1 && ((Control)sender).Text.ToString().Equals("3"))
					{
						oldvalue = 2;
						MessageBox.Show("Add  " + oldvalue.ToString() +" "+ groupBox2.Text.ToString() + "s."  , "Add Layers");
					}
					else
						MessageBox.Show("Add  " + oldvalue.ToString() +" "+ groupBox2.Text.ToString() + "."  , "Add Layers");

					Assembly l_assembly = Assembly.GetExecutingAssembly();

					this.Cursor = Cursors.WaitCursor;
					grid1.Redraw = false;

					// The count does not change inside this loop, so each pass inserts right after
					// the previous new row.
					for (int i=0; i< oldvalue; i++)
					{
						
						// The insertion point is the row just after the current surface rows.
						row_last_asphalt = 3 + asphalt_layer;
						grid1.AddRow(row_last_asphalt+i);

						grid1[row_last_asphalt+i, 0] = new Cell(groupBox2.Text.ToString()+(asphalt_layer +i+1).ToString());
						grid1[row_last_asphalt+i, 0].VisualProperties = m_VisualProperties_ro;
						grid1[row_last_asphalt+i, 0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
						
						grid1[row_last_asphalt+i, 1] = new Cell("");
						grid1[row_last_asphalt+i, 1].Image = System.Drawing.Image.FromStream(l_assembly.GetManifestResourceStream("TxACOL.Materials.asphalt.bmp")); 
						grid1[row_last_asphalt+i, 1].ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;

						// A new row is seeded from Common at slot count + i, so values kept from
						// an earlier larger layout reappear.
						grid1[row_last_asphalt+i, 2] = new Cell(Common.StructureMaterial2_ACoverlayerThickness[i+asphalt_layer].ToString());
						grid1[row_last_asphalt+i, 2].Model = m_CellEditor_Thickness;
						grid1[row_last_asphalt+i, 2].VisualProperties = m_VisualProperties;

						grid1[row_last_asphalt+i, 3] = new CellComboBox(typeof(string),
							l_CmbArr_Asphalt[Common.StructureMaterial2_ACoverlayMaterialType[i+asphalt_layer]],
							l_CmbArr_Asphalt);
						
						grid1[row_last_asphalt+i,3].Tag = grid1[row_last_asphalt+i,3].Value;
						((CellComboBox)grid1[row_last_asphalt+i,3]).ValueChanged += new EventHandler(this.hsNewComboxChanged);

						grid1[row_last_asphalt+i, 4] = new Cell(Common.StructureMaterial2_ACoverlayerInterface[i+asphalt_layer].ToString());
						grid1[row_last_asphalt+i, 4].Model = m_CellEditor_Interface;
						grid1[row_last_asphalt+i, 4].VisualProperties = m_VisualProperties;

					
						//red
						grid1[row_last_asphalt+i, 5] = new CellButton("Edit");
						grid1[row_last_asphalt+i, 5].Click += new System.EventHandler(this.Grid1_AsphaltLayer_EditClick);
						grid1[row_last_asphalt+i, 5].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
						((CellHeader)grid1[row_last_asphalt+i,5]).ResizeMode = CellResizeMode.None;
						grid1[row_last_asphalt+i, 5].BackColor = System.Drawing.Color.Salmon;

						
						// Surface Tags cycle through 1, 2 and 3. From one row, tag % 3 + 1 follows
						// the previous tag: after 1 comes 2, then 3. From two rows, 6 minus the
						// two earlier tags gives the one not in use; for example, tags 1 and 3
						// leave 2.
						if (this.asphalt_layer == 1) 
							grid1[row_last_asphalt+i, 5].Tag  = Convert.ToInt32(grid1[row_last_asphalt+i-1, 5].Tag) % 3 + 1;
						else
							grid1[row_last_asphalt+i, 5].Tag  = 6 - Convert.ToInt32(grid1[row_last_asphalt+i-1, 5].Tag) - Convert.ToInt32(grid1[row_last_asphalt+i-2, 5].Tag);
					}
					// Painting resumes before the radio is checked, which then updates the count.
					grid1.Redraw = true;
					this.Cursor = Cursors.Arrow;
					((RadioButton) sender).Checked = true;
				}
			}//asphalt

			else if (groupBox3.Contains((Control)sender))
			{
				// The base tier applies the same string comparison to the base count.
				newvalue = ((Control)sender).Text.ToString().CompareTo(base_layer.ToString());
				// Here this holds the first base row, right after the surface rows.
				row_last_asphalt = 3 + asphalt_layer;
				
				if (newvalue < 0)
				{
					// Going from 2 base rows straight to 0 removes both rows at once without
					// needing a focused row.
					if ( this.base_layer == 2 && ((Control)sender).Text.ToString().Equals("0"))
					{
						if (MessageBox.Show("Remove all " + groupBox3.Text.ToString() + "s?","Remove Layers", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
						{
							// Removes two rows starting at the first base row.
							grid1.RemoveRow(row_last_asphalt,2);
							((RadioButton) sender).Checked = true;
							// With 0 base rows left, this focuses the row just above the removed
							// block, the last surface row.
							grid1[row_last_asphalt + base_layer-1,1].Focus();
						}
					}
					else if (grid1.FocusCell !=null && grid1.FocusCell.Row > row_last_asphalt-1 && grid1.FocusCell.Row <= row_last_asphalt + base_layer -1 ) 
					{
						l_index = grid1.FocusCell.Row;
						if (MessageBox.Show("Remove "+ grid1[l_index,0].Value.ToString() + "?","Remove Layers", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
						{
							grid1.RemoveRow(l_index);
							((RadioButton) sender).Checked = true;
							grid1[row_last_asphalt + base_layer-1,1].Focus();
							for (int i=0; i< base_layer; i++)
							{
								grid1[row_last_asphalt +i,0].Value = groupBox3.Text.ToString();
							}
						}
					}
					else if( this.base_layer == 1 )
					{
						// With a single base row, that row is removed without needing focus, since
						// it is the only candidate.
						l_index = row_last_asphalt;
						if (MessageBox.Show("Remove "+ grid1[l_index,0].Value.ToString() + "?","Remove Layers", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
						{
							grid1.RemoveRow(l_index);
							((RadioButton) sender).Checked = true;
							grid1[row_last_asphalt + base_layer-1,1].Focus();
							for (int i=0; i< base_layer; i++)
							{
								grid1[row_last_asphalt +i,0].Value = groupBox3.Text.ToString();
							}
						}
					}
					else MessageBox.Show("Please Select Related Layer First!");

				}
				else if (newvalue > 0)
				{
					// Adds two rows when going from 0 straight to 2, otherwise one.
					oldvalue = 1;
					if (this.base_layer == 0 && ((Control)sender).Text.ToString().Equals("2"))
					{
						oldvalue = 2;
						MessageBox.Show("Add  " + oldvalue.ToString() +" "+ groupBox3.Text.ToString() + "s."  , "Add Layers");
					}
					else
						MessageBox.Show("Add  " + oldvalue.ToString() +" "+ groupBox3.Text.ToString() + "."  , "Add Layers");

					Assembly l_assembly = Assembly.GetExecutingAssembly();

					this.Cursor = Cursors.WaitCursor;
					grid1.Redraw = false;

					for (int i=0; i< oldvalue; i++)
					{
						
						// Base rows are inserted after the surface and existing base rows; the
						// count is fixed during the loop.
						row_last_asphalt = 3 + asphalt_layer + base_layer;
						grid1.AddRow(row_last_asphalt+i);

						// Inserted base captions carry a number, unlike those DrawGridLayers
						// builds.
						grid1[row_last_asphalt+i, 0] = new Cell(groupBox3.Text.ToString()+(base_layer +i+1).ToString());
						grid1[row_last_asphalt+i, 0].VisualProperties = m_VisualProperties_ro;
						grid1[row_last_asphalt+i, 0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
						
						grid1[row_last_asphalt+i, 1] = new Cell();
						grid1[row_last_asphalt+i, 1].Image = System.Drawing.Image.FromStream(l_assembly.GetManifestResourceStream("TxACOL.Materials.base.bmp")); 
						grid1[row_last_asphalt+i, 1].ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;

						grid1[row_last_asphalt+i, 2] = new Cell(Common.StructureMaterial2_ExistingLayerThickness[i+base_layer].ToString());
						grid1[row_last_asphalt+i, 2].Model = m_CellEditor_Thickness;
						grid1[row_last_asphalt+i, 2].VisualProperties = m_VisualProperties;

						grid1[row_last_asphalt+i, 3] = new CellComboBox(typeof(string),
							l_CmbArr_Base[Common.StructureMaterial2_ExisinglayerMaterialType[i+base_layer]],
							l_CmbArr_Base);

						grid1[row_last_asphalt+i,3].Tag = grid1[row_last_asphalt+i,3].Value;
						((CellComboBox)grid1[row_last_asphalt+i,3]).ValueChanged += new EventHandler(this.hsNewComboxChanged);

						grid1[row_last_asphalt+i, 4] = new Cell(Common.StructureMaterial2_ExistingLayerInterface[i+base_layer].ToString());
						grid1[row_last_asphalt+i, 4].Model = m_CellEditor_Interface;
						grid1[row_last_asphalt+i, 4].VisualProperties = m_VisualProperties;
						//red
						grid1[row_last_asphalt+i, 5] = new CellButton("Edit");
						grid1[row_last_asphalt+i, 5].Click += new System.EventHandler(this.Grid1_BaseLayer_EditClick);
						grid1[row_last_asphalt+i, 5].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
						((CellHeader)grid1[row_last_asphalt+i,5]).ResizeMode = CellResizeMode.None;
						grid1[row_last_asphalt+i, 5].BackColor = System.Drawing.Color.Salmon;
						// Base Tags are 1 and 2. From 0 rows the new rows get 1 and 2; otherwise
						// the tag alternates with tag % 2 + 1, so 1 gives 2 and 2 gives 1.
						if (this.base_layer == 0)
							grid1[row_last_asphalt+i, 5].Tag  = i + 1;
						else
							grid1[row_last_asphalt+i, 5].Tag  = Convert.ToInt32(grid1[row_last_asphalt+i-1, 5].Tag) % 2 + 1;
					}
					grid1.Redraw = true;
					this.Cursor = Cursors.Arrow;
					((RadioButton) sender).Checked = true;
				}
			} // base
			
			else if (groupBox4.Contains((Control)sender))
			{
				// The subbase tier applies the same rules, starting after the surface and base
				// rows.
				newvalue = ((Control)sender).Text.ToString().CompareTo(subbase_layer.ToString());
				row_last_asphalt = 3 + asphalt_layer + base_layer;
				
				if (newvalue < 0)
				{
					// Going from 2 subbase rows to 0 removes both rows at once.
					if ( this.subbase_layer == 2 && ((Control)sender).Text.ToString().Equals("0"))
					{
						if (MessageBox.Show("Remove all " + groupBox4.Text.ToString() + "s?","Remove Layers", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
						{
							grid1.RemoveRow(row_last_asphalt,2);
							((RadioButton) sender).Checked = true;
							grid1[row_last_asphalt + subbase_layer-1,1].Focus();
						}
					}
					else if (grid1.FocusCell !=null && grid1.FocusCell.Row > row_last_asphalt-1 && grid1.FocusCell.Row <= row_last_asphalt + subbase_layer -1 ) 
					{
						l_index = grid1.FocusCell.Row;
						if (MessageBox.Show("Remove "+ grid1[l_index,0].Value.ToString() + "?","Remove Layers", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
						{
							grid1.RemoveRow(l_index);
							((RadioButton) sender).Checked = true;
							grid1[row_last_asphalt + subbase_layer-1,1].Focus();
							for (int i=0; i< subbase_layer; i++)
							{
								grid1[row_last_asphalt +i,0].Value = groupBox4.Text.ToString() + (i+1).ToString();
							}
						}
					}
					else if( this.subbase_layer == 1 )
					{
						l_index = row_last_asphalt;
						if (MessageBox.Show("Remove "+ grid1[l_index,0].Value.ToString() + "?","Remove Layers", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
						{
							grid1.RemoveRow(l_index);
							((RadioButton) sender).Checked = true;

							grid1[row_last_asphalt + subbase_layer-1,1].Focus();
							for (int i=0; i< subbase_layer; i++)
							{
								grid1[row_last_asphalt +i,0].Value = groupBox3.Text.ToString();
							}
						}
					}
					else MessageBox.Show("Please Select Related Layer First!");

				}
				else if (newvalue > 0)
				{
					// Adds two subbase rows when going from 0 to 2, otherwise one.
					oldvalue = 1;
					if (this.subbase_layer == 0 && ((Control)sender).Text.ToString().Equals("2"))
					{
						oldvalue = 2;
						MessageBox.Show("Add  " + oldvalue.ToString() +" "+ groupBox4.Text.ToString() + "s."  , "Add Layers");
					}
					else
						MessageBox.Show("Add  " + oldvalue.ToString() +" "+ groupBox4.Text.ToString() + "."  , "Add Layers");

					Assembly l_assembly = Assembly.GetExecutingAssembly();

					this.Cursor = Cursors.WaitCursor;
					grid1.Redraw = false;

					for (int i=0; i< oldvalue; i++)
					{
						
						// New subbase rows go just before the subgrade row.
						row_last_asphalt = 3 + asphalt_layer + base_layer + subbase_layer;
						grid1.AddRow(row_last_asphalt+i);

						grid1[row_last_asphalt+i, 0] = new Cell(groupBox4.Text.ToString()+(subbase_layer +i+1).ToString());
						grid1[row_last_asphalt+i, 0].VisualProperties = m_VisualProperties_ro;
						grid1[row_last_asphalt+i, 0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
						
						grid1[row_last_asphalt+i, 1] = new Cell();
						grid1[row_last_asphalt+i, 1].Image = System.Drawing.Image.FromStream(l_assembly.GetManifestResourceStream("TxACOL.Materials.subbase.bmp")); 
						grid1[row_last_asphalt+i, 1].ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;

						grid1[row_last_asphalt+i, 2] = new Cell( Common.StructureMaterial2_SubbaseThickness[i+subbase_layer].ToString());
						grid1[row_last_asphalt+i, 2].Model = m_CellEditor_Thickness;
						grid1[row_last_asphalt+i, 2].VisualProperties = m_VisualProperties;

						grid1[row_last_asphalt+i, 3] = new CellComboBox(typeof(string),
							l_CmbArr_Subbase[Common.StructureMaterial2_SubbaselayerMaterialType[i+subbase_layer]],
							l_CmbArr_Subbase);
						grid1[row_last_asphalt+i,3].Tag = grid1[row_last_asphalt+i,3].Value;
						((CellComboBox)grid1[row_last_asphalt+i,3]).ValueChanged += new EventHandler(this.hsNewComboxChanged);						
						grid1[row_last_asphalt+i, 4] = new Cell(Common.StructureMaterial2_SubbaseInterface[i+subbase_layer].ToString());
						grid1[row_last_asphalt+i, 4].Model = m_CellEditor_Interface;
						grid1[row_last_asphalt+i, 4].VisualProperties = m_VisualProperties;
						//red
						grid1[row_last_asphalt+i, 5] = new CellButton("Edit");
						grid1[row_last_asphalt+i, 5].Click += new System.EventHandler(this.Grid1_SubbaseLayer_EditClick);
						grid1[row_last_asphalt+i, 5].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
						((CellHeader)grid1[row_last_asphalt+i,5]).ResizeMode = CellResizeMode.None;
						grid1[row_last_asphalt+i, 5].BackColor = System.Drawing.Color.Salmon;

						// Subbase Tags follow the same 1-and-2 scheme as the base tier.
						if (this.subbase_layer == 0)
							grid1[row_last_asphalt+i, 5].Tag  = i + 1;
						else
							grid1[row_last_asphalt+i, 5].Tag  = Convert.ToInt32(grid1[row_last_asphalt+i-1, 5].Tag) % 2 + 1;
					}
					grid1.Redraw = true;
					this.Cursor = Cursors.Arrow;
					((RadioButton) sender).Checked = true;
				}
			} // subbase
          
		}

		/// <summary>
		/// Saves the grid into Common once checkStructureInput passes. It writes the tier totals,
		/// then walks the rows in the same order DrawGridLayers used, saving thickness, material as
		/// text and list index, interface, edit status and Tag. Finally it flags the project as
		/// changed and not consistent.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// If the check fails, DialogResult is set to None, which keeps the modal dialog open
			// even though the button carries OK.
			if(this.checkStructureInput() == false)
			{
				MessageBox.Show("Structure & Material information incomplete!");
				// Setting None here cancels the close that the button's own DialogResult would
				// cause.
				this.DialogResult = DialogResult.None;
				return;
			}
		
			// The totals are taken from the radios, matching what checkStructureInput just
			// validated.
			if (radioAsphaltLayer1.Checked) Common.StructureMaterial2_totalACoverlayers = 1;
			if (radioAsphaltLayer2.Checked) Common.StructureMaterial2_totalACoverlayers = 2;
			if (radioAsphaltLayer3.Checked) Common.StructureMaterial2_totalACoverlayers = 3;
				
			if (radioBaseLayer0.Checked) Common.StructureMaterial2_totalExistinglayers = 0;
			if (radioBaseLayer1.Checked) Common.StructureMaterial2_totalExistinglayers = 1;
			if (radioBaseLayer2.Checked) Common.StructureMaterial2_totalExistinglayers = 2;

			if (radioSubbaseLayer0.Checked) Common.StructureMaterial2_totalSubbaselayers = 0;
			if (radioSubbaseLayer1.Checked) Common.StructureMaterial2_totalSubbaselayers = 1;
			if (radioSubbaseLayer2.Checked) Common.StructureMaterial2_totalSubbaselayers = 2;


			// The walk starts at the first data row and advances by each saved total, so the grid
			// layout must match the radios.
			int row = 3;
			for (int i=0; i<Common.StructureMaterial2_totalACoverlayers; i++)
			{
				// The design layer shows "?", so its stored real thickness is saved instead. The
				// design status is then cleared for every surface slot.
				if (Common.StructureMaterial2_ACoverlayDesignStatus[i] == false) 
					Common.StructureMaterial2_ACoverlayerThickness[i] = Convert.ToDouble(grid1[i+row, 2].Value.ToString());
				else
					Common.StructureMaterial2_ACoverlayerThickness[i] =Convert.ToDouble(this.tempThickness);
				Common.StructureMaterial2_ACoverlayDesignStatus[i] = false;

				// The material is stored as text and as a position in the combo list; a name
				// missing from the list gives IndexOf −1.
				Common.StructureMaterial2_stringACoverlayMaterialType[i] = grid1[i+row, 3].Value.ToString();
				Common.StructureMaterial2_ACoverlayMaterialType[i] = l_CmbArr_Asphalt.IndexOf(Common.StructureMaterial2_stringACoverlayMaterialType[i]);
				Common.StructureMaterial2_ACoverlayerInterface[i] = Convert.ToDouble(grid1[i+row, 4].Value.ToString());

				// The text and colour are mapped back to the status codes DrawGridLayers reads:
				// "OK" gives 1, yellow gives 2, anything else 0.
				if (grid1[i+row,5].DisplayText.ToString().Equals("OK")) 
					Common.StructureMaterial2_ACoverlayerEditStatus[i] = 1;
				else if (grid1[i+row, 5].BackColor == System.Drawing.Color.Yellow) 
					Common.StructureMaterial2_ACoverlayerEditStatus[i] = 2;
				else 
					Common.StructureMaterial2_ACoverlayerEditStatus[i] = 0;

				// The button Tag is saved as the layer's index number for the next Load.
				Common.StructureMaterial2_ACoverlayIndexNo[i] = Convert.ToInt32(grid1[i+row, 5].Tag);

			}

			row += Common.StructureMaterial2_totalACoverlayers;
			// Base rows follow the surface rows; the same fields are saved into the existing-layer
			// arrays.
			for (int i=0; i<Common.StructureMaterial2_totalExistinglayers; i++)
			{
				Common.StructureMaterial2_ExistingLayerThickness[i] = Convert.ToDouble(grid1[i+row, 2].Value.ToString());
				Common.StructureMaterial2_stringExisinglayerMaterialType[i] = grid1[i+row, 3].Value.ToString();
				Common.StructureMaterial2_ExisinglayerMaterialType[i] = l_CmbArr_Base.IndexOf(Common.StructureMaterial2_stringExisinglayerMaterialType[i]);
				Common.StructureMaterial2_ExistingLayerInterface[i] = Convert.ToDouble(grid1[i+row, 4].Value.ToString());

				if (grid1[i+row,5].DisplayText.ToString().Equals("OK")) 
					Common.StructureMaterial2_ExistingLayerEditStatus[i] = 1;
				else if (grid1[i+row, 5].BackColor == System.Drawing.Color.Yellow) 
					Common.StructureMaterial2_ExistingLayerEditStatus[i] = 2;
				else 
					Common.StructureMaterial2_ExistingLayerEditStatus[i] = 0;

				Common.StructureMaterial2_ExisinglayerIndexNo[i] = Convert.ToInt32(grid1[i+row, 5].Tag);
			}

			row += Common.StructureMaterial2_totalExistinglayers;
			// Subbase rows follow the base rows.
			for (int i=0; i<Common.StructureMaterial2_totalSubbaselayers; i++)
			{
				Common.StructureMaterial2_SubbaseThickness[i] = Convert.ToDouble(grid1[i+row, 2].Value.ToString());
				Common.StructureMaterial2_stringSubbaselayerMaterialType[i] = grid1[i+row, 3].Value.ToString();
				Common.StructureMaterial2_SubbaselayerMaterialType[i] = l_CmbArr_Subbase.IndexOf(Common.StructureMaterial2_stringSubbaselayerMaterialType[i]);
				Common.StructureMaterial2_SubbaseInterface[i] = Convert.ToDouble(grid1[i+row, 4].Value.ToString());

				if (grid1[i+row,5].DisplayText.ToString().Equals("OK")) 
					Common.StructureMaterial2_SubbaseLayerEditStatus[i] = 1;
				else if (grid1[i+row, 5].BackColor == System.Drawing.Color.Yellow) 
					Common.StructureMaterial2_SubbaseLayerEditStatus[i] = 2;
				else 
					Common.StructureMaterial2_SubbaseLayerEditStatus[i] = 0;

				Common.StructureMaterial2_SubbaselayerIndexNo[i] = Convert.ToInt32(grid1[i+row, 5].Tag);
			}

			row += Common.StructureMaterial2_totalSubbaselayers;

			// The subgrade saves only its material and status; its blank thickness and interface
			// are not read.
			Common.StructureMaterial2_stringSubgradeMaterialType = grid1[row, 3].Value.ToString();
			Common.StructureMaterial2_SubgradeMaterialType = l_CmbArr_Subgrade.IndexOf(Common.StructureMaterial2_stringSubgradeMaterialType);
			if (grid1[row,5].DisplayText.ToString().Equals("OK")) 
				Common.StructureMaterial2_SubgradeEditStatus = 1;
			else if (grid1[row, 5].BackColor == System.Drawing.Color.Yellow) 
				Common.StructureMaterial2_SubgradeEditStatus = 2;
			else 
				Common.StructureMaterial2_SubgradeEditStatus = 0;

			// Marks the project as needing a save and as no longer consistent with earlier
			// results.
			Common.ifNeedSave = true;
			Common.ifConsistent = false;
		}

		/// <summary>
		/// Restores the material property arrays from the snapshot taken on Load. The structure
		/// fields in Common are written only on OK, so they need no restoring here.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.copyFromTempToCommon();
		}

		/// <summary>
		/// The title bar's close button ends the dialog without Cancel's Click, so the snapshot is
		/// put back here too unless OK closed it.
		/// </summary>
		private void FormStructureMaterial2_Closed(object sender, System.EventArgs e)
		{
			// A Cancel close runs this restore a second time, which leaves Common unchanged
			// because the same snapshot is copied again.
			if(this.DialogResult!=DialogResult.OK)
				buttonCancel_Click(sender, e);
		}

		/// <summary>
		/// Runs the completeness check on mouse-down. If it passes, the OK button's click is raised
		/// directly, which runs buttonOK_Click.
		/// </summary>
		private void buttonOK_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.checkStructureInput() == false)
			{
				MessageBox.Show("Structure & Material information incomplete!");
				return;
			}
			// InvokeOnClick raises the OK button's Click event from here rather than waiting for
			// the mouse to be released.
			this.InvokeOnClick(this.buttonOK, EventArgs.Empty);

		}
		
		/// <summary>
		/// Returns false at the first layer row whose button does not read "OK" or whose thickness
		/// text is blank, then checks that the subgrade button reads "OK". The design layer's "?"
		/// counts as non-blank. For example, with 2 surface rows, 1 base and 0 subbase, it checks
		/// rows 3, 4 and 5, then subgrade row 6.
		/// </summary>
		private bool checkStructureInput()
		{
			bool ifStructureOK = true;
			int l_asphalt_layer = 0;
			int l_base_layer = 0;
			int l_subbase_layer = 0;

			// The counts are read from the radios rather than the count fields, so the check
			// follows the checked radios.
			if (this.radioAsphaltLayer1.Checked) l_asphalt_layer = 1;
			if (this.radioAsphaltLayer2.Checked) l_asphalt_layer = 2;
			if (this.radioAsphaltLayer3.Checked) l_asphalt_layer = 3;

			if (this.radioBaseLayer0.Checked) l_base_layer = 0;
			if (this.radioBaseLayer1.Checked) l_base_layer = 1;
			if (this.radioBaseLayer2.Checked) l_base_layer = 2;

			if (this.radioSubbaseLayer0.Checked) l_subbase_layer = 0;
			if (this.radioSubbaseLayer1.Checked) l_subbase_layer = 1;
			if (this.radioSubbaseLayer2.Checked) l_subbase_layer = 2;

			// Rows are walked in the order DrawGridLayers builds them, starting after the headers.
			int row = 3;
			for (int i=0; i<l_asphalt_layer; i++)
			{
				// A thickness cell whose Value is null would throw here rather than fail the
				// check.
				if (this.grid1[i+row,5].DisplayText.ToString() != "OK" || this.grid1[i+row,2].Value.ToString().Trim() == "" )
				{
					ifStructureOK = false;
					return ifStructureOK;
				}
			}

			row += l_asphalt_layer;

			for (int i=0;i<l_base_layer;i++)
			{
				if (this.grid1[i+row,5].DisplayText.ToString() != "OK" || this.grid1[i+row,2].Value.ToString().Trim() == "" )
				{
					ifStructureOK = false;
					return ifStructureOK;
				}
			}

			row += l_base_layer;

			for (int i=0; i<l_subbase_layer; i++)
			{
				if (this.grid1[i+row,5].DisplayText.ToString() != "OK" || this.grid1[i+row,2].Value.ToString().Trim() == "" )
				{
					ifStructureOK = false;
					return ifStructureOK;
				}
			}

			row += l_subbase_layer;

			// The subgrade has no thickness to check; only its button state matters.
			if (this.grid1[row,5].DisplayText.ToString().Equals("OK")==false) 
			{
				ifStructureOK = false;
				return ifStructureOK;
			}
	
			return ifStructureOK;
		}

		#endregion
	
	}


}
