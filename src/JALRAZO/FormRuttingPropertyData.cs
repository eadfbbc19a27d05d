/*
 * Lets the user edit one entry of the shared rutting property tables in Common: a count of
 * temperatures from 1 to 4 and, for each temperature, a temperature, an alpha and a mu value, all
 * stored as strings. On Load the entry's stored rows are copied aside and drawn into a grid below
 * two header rows. Changing the count first writes the grid's current rows back to Common and then
 * redraws the grid at the new size from Common. OK requires every shown cell to be filled before
 * it writes the rows back and sets the Common flags, while Cancel or any close other than OK
 * copies the saved rows back.
 */
using System;
using System.Drawing;
using JALRAZO;
using SourceGrid;
using AMS.TextBox;

namespace JALRAZO
{
	/// <summary>
	/// Summary description for FormRuttingPropertyData.
	/// </summary>
	public class FormRuttingPropertyData:System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Panel panel1;
		private  SourceGrid.Grid grid1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		/// <summary>
		/// Number of data rows the grid currently shows. saveTestData relies on it, so it must
		/// still hold the old count when the spinner changes, and it is updated only after the save
		/// and redraw.
		/// </summary>
		private int previousTemperatureNumbers = 0;
		private string m_str_materialType = "";
		
		/// <summary>
		/// One-based position of the entry in the Common arrays. Every access uses indexNo - 1, so
		/// it must be set before the form loads, because the default 0 would index -1.
		/// </summary>
		private int indexNo = 0;

		private int ifClickOK = 0;

		private SourceGrid.CellVisualProperties m_VisualProperties;
		private SourceGrid.CellVisualProperties m_VisualProperties_ro;
		private SourceGrid.ICellModel m_CellEditor_G;
		private SourceGrid.ICellModel m_CellEditor_Delta;

		//if directly draw grid
		private bool directlyDrawGrid = true;

		/// <summary>
		/// Snapshot of the entry taken in Load, used to put the Common arrays back when the dialog
		/// ends without OK.
		/// </summary>
		private int tempRutting_Temps = 0;
		private string[] tempRutting_TempValues = new string[1];
		private string[] tempRutting_AValues =     new string[1];
		private string[] tempRutting_nValues =     new string[1];
		
		public FormRuttingPropertyData()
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
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.grid1 = new SourceGrid.Grid();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonOK.Location = new System.Drawing.Point(104, 296);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(104, 32);
			this.buttonOK.TabIndex = 16;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonOK_MouseDown);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCancel.Location = new System.Drawing.Point(240, 296);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(104, 32);
			this.buttonCancel.TabIndex = 15;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.grid1);
			this.panel1.Location = new System.Drawing.Point(24, 32);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(392, 232);
			this.panel1.TabIndex = 17;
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
			this.grid1.GridContextMenu = SourceGrid.GridContextMenu.Cell;
			this.grid1.GridScrollPosition = new System.Drawing.Point(0, 0);
			this.grid1.Location = new System.Drawing.Point(0, 0);
			this.grid1.Name = "grid1";
			this.grid1.Redraw = true;
			this.grid1.Rows = 0;
			this.grid1.Size = new System.Drawing.Size(384, 232);
			this.grid1.TabIndex = 0;
			this.grid1.ToolTipActive = true;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(32, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(144, 16);
			this.label1.TabIndex = 18;
			this.label1.Text = "Number of Temperatures";
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(208, 8);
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
			this.numericUpDown1.Size = new System.Drawing.Size(64, 22);
			this.numericUpDown1.TabIndex = 19;
			this.numericUpDown1.Value = new System.Decimal(new int[] {
																		 4,
																		 0,
																		 0,
																		 0});
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			// 
			// FormRuttingPropertyData
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(440, 338);
			this.Controls.Add(this.numericUpDown1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormRuttingPropertyData";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Rutting Property Data";
			this.Load += new System.EventHandler(this.FormRuttingPropertyData_Load);
			this.Closed += new System.EventHandler(this.FormRuttingPropertyData_Closed);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public int IndexNo
		{
			get
			{
				return indexNo;
			}
			set
			{
				indexNo = value;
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
				ifClickOK = value;
			}
		}

		public string MaterialType
		{
			set
			{
				m_str_materialType = value;
			}
		}

		/// <summary>
		/// Copies the grid's rows into the entry in Common and stores an empty string for any null
		/// cell. Grid row i maps to slot i - 2 because rows 0 and 1 hold the headers, so with 3
		/// temperatures rows 2, 3 and 4 fill slots 0, 1 and 2. Slots past the count are left
		/// untouched, so lowering the count from 4 to 2 and raising it again brings the old rows
		/// back.
		/// </summary>
		private void saveTestData()
		{
			Common.RuttingPropertyData_Temperatures[indexNo-1] = previousTemperatureNumbers;
			for(int i = 2; i < previousTemperatureNumbers + 2; i ++)
			{
				if(grid1[i, 0].Value != null)
					Common.RuttingPropertyData_TemperatureValues[indexNo - 1, i - 2] = grid1[i,0].Value.ToString();
				else
					Common.RuttingPropertyData_TemperatureValues[indexNo - 1, i - 2] = "";
				if(grid1[i, 1].Value != null)
					Common.RuttingPropertyData_AValues[indexNo - 1, i - 2] = grid1[i,1].Value.ToString();
				else
					Common.RuttingPropertyData_AValues[indexNo - 1, i - 2] = "";
				if(grid1[i, 2].Value != null)
					Common.RuttingPropertyData_nValues[indexNo - 1, i - 2] = grid1[i,2].Value.ToString();
				else
					Common.RuttingPropertyData_nValues[indexNo - 1, i - 2] = "";
			}
		}

		private void initGrid()
		{
			int count1 = Convert.ToInt32(numericUpDown1.Value);
			
			// Two extra rows hold the headers, which span rows 0 and 1; the three columns are
			// temperature, alpha and mu.
			grid1.Redim(count1 + 2, 3);

			grid1.FixedRows = 2;
			grid1.Selection.SelectionMode = SourceGrid.GridSelectionMode.Cell;
			grid1.AutoStretchColumnsToFitWidth = true;
			grid1.AutoSizeMinHeight = 20;

			m_CellEditor_G = SourceGrid.Utility.CreateCellModel(typeof(Decimal),0,true);
			m_CellEditor_Delta = SourceGrid.Utility.CreateCellModel(typeof(Decimal), 0,true);

			grid1[0, 0] = new SourceGrid.ColHeader("Temperature (F)");
			grid1[0,0].RowSpan = 2;
			grid1[0,0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

			grid1[0, 1] = new SourceGrid.ColHeader("alpha ");
			grid1[0,1].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			grid1[0,1].RowSpan = 2;
			
			grid1[0, 2] = new SourceGrid.ColHeader("mu "); 
			grid1[0,2].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			grid1[0, 2].RowSpan = 2;
			
			m_VisualProperties = new SourceGrid.CellVisualProperties(false);
			m_VisualProperties.EditableMode = EditableMode.Focus;	

		
			m_VisualProperties_ro= new SourceGrid.CellVisualProperties(false);
			m_VisualProperties_ro.BackColor = SystemColors.Control;
			m_VisualProperties_ro.Border.SetColor(Color.LightSalmon);
			m_VisualProperties_ro.EditableMode = EditableMode.None;		
			
			for (int r = 2; r < count1 + 2; r++)
			{
				
				// Each row is filled from Common and not from the old grid, which is why the
				// spinner handler saves the grid before redrawing it.
				grid1[r, 0] = new SourceGrid.Cell(Common.RuttingPropertyData_TemperatureValues[indexNo-1, r-2]);
				grid1[r, 0].VisualProperties = m_VisualProperties;
				grid1[r, 0].Model = m_CellEditor_G;
				grid1[r, 0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;


				grid1[r, 1] = new SourceGrid.Cell(Common.RuttingPropertyData_AValues[indexNo-1, r-2]);
				grid1[r, 1].Model = m_CellEditor_G;
				grid1[r, 1].VisualProperties = m_VisualProperties;

				grid1[r, 2] = new SourceGrid.Cell(Common.RuttingPropertyData_nValues[indexNo-1, r-2]);
				grid1[r, 2].Model = m_CellEditor_Delta;
				grid1[r, 2].VisualProperties = m_VisualProperties;
				
			}
			
			grid1.AutoSizeAll();
		}

		private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
			// During Load the spinner is set before any data rows are drawn, so saving and
			// redrawing are skipped until Load clears the flag.
			if(!directlyDrawGrid)
			{
				saveTestData();
				initGrid();
			}

			previousTemperatureNumbers = Convert.ToInt32(numericUpDown1.Value);
		}

		/// <summary>
		/// Returns true when the input is incomplete. It stops at the first shown row whose
		/// temperature, alpha or mu cell has blank text after trimming.
		/// </summary>
		private bool checkTestDataInput()
		{
			bool if_incomplets = false;
			for(int i = 2; i < previousTemperatureNumbers + 2; i ++)
			{
				if(grid1[i, 0].ToString().Trim().Equals(""))
				{
					if_incomplets = true;
					return if_incomplets;
				}

				if(grid1[i, 1].ToString().Trim().Equals(""))
				{
					if_incomplets = true;
					return if_incomplets;
				}

				if(grid1[i, 2].ToString().Trim().Equals(""))
				{
					if_incomplets = true;
					return if_incomplets;
				}

			}
			return if_incomplets;
		}
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if(checkTestDataInput())
			{
				System.Windows.Forms.MessageBox.Show("Test Data Inputs are incomplete!");
				// Setting None cancels the close that the button's OK DialogResult would otherwise
				// cause, so the dialog stays open for the user to correct the input.
				this.DialogResult = System.Windows.Forms.DialogResult.None;
				return;
			}

			// save the test data.
			saveTestData();
			Common.ifNeedSave = true;

			Common.ifConsistent = false;
		}

		private void buttonOK_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(checkTestDataInput())
			{
				System.Windows.Forms.MessageBox.Show("Test Data Inputs are incomplete!");
				return;
			}
			else
			{
				// Runs the Click handler straight from the mouse press once the completeness check
				// passes.
				this.InvokeOnClick(this.buttonOK, EventArgs.Empty);
			}

		}

		private void FormRuttingPropertyData_Load(object sender, System.EventArgs e)
		{
			tempRutting_Temps = Common.RuttingPropertyData_Temperatures[indexNo - 1];
			tempRutting_TempValues = new string[tempRutting_Temps];
			tempRutting_AValues =     new string[tempRutting_Temps];
			tempRutting_nValues =     new string[tempRutting_Temps];

			for (int i = 0; i < tempRutting_Temps; i ++)
			{
				tempRutting_TempValues[i] = Common.RuttingPropertyData_TemperatureValues[indexNo - 1, i];
				tempRutting_AValues[i] = Common.RuttingPropertyData_AValues[indexNo - 1, i];
				tempRutting_nValues[i] = Common.RuttingPropertyData_nValues[indexNo - 1, i];
			}

			// The spinner accepts only values from 1 to 4, so a stored count outside that range
			// makes this assignment throw. If the value already equals the spinner's current
			// value, ValueChanged does not fire, which is why the count is read back after the
			// grid is drawn.
			numericUpDown1.Value = (Decimal)Common.RuttingPropertyData_Temperatures[indexNo-1];

			initGrid();

			previousTemperatureNumbers = (int)numericUpDown1.Value;

			// From here on, each spinner change saves the grid and then redraws it.
			directlyDrawGrid = false;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Only the first tempRutting_Temps slots are restored, matching the count the entry
			// had when the dialog opened.
			Common.RuttingPropertyData_Temperatures[indexNo - 1] = tempRutting_Temps;
			
			for (int i = 0; i < tempRutting_Temps; i ++)
			{
				Common.RuttingPropertyData_TemperatureValues[indexNo - 1, i] = tempRutting_TempValues[i];
				Common.RuttingPropertyData_AValues[indexNo - 1, i] = tempRutting_AValues[i];
				Common.RuttingPropertyData_nValues[indexNo - 1, i] = tempRutting_nValues[i];
			}
		}

		/// <summary>
		/// The title bar's close button ends the dialog without Cancel's Click, so the rows are
		/// put back here too unless OK closed it.
		/// </summary>
		private void FormRuttingPropertyData_Closed(object sender, System.EventArgs e)
		{
			if(this.DialogResult != System.Windows.Forms.DialogResult.OK)
				buttonCancel_Click(sender, e);
		}
	}
}
