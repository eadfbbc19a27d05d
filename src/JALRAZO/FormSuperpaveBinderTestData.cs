/*
 * Edits one record of Superpave binder test data held in Common's shared arrays. A record is a
 * temperature count from 1 to 10 and, per temperature, a temperature, a G value and a delta value,
 * all kept as strings. IndexNo picks the record and must be set before the form loads, because
 * every array access uses IndexNo - 1. Load shows the stored count and builds the grid from the
 * arrays. Each later count change copies the grid back into the arrays and rebuilds it, so entered
 * values survive shrinking and growing. OK keeps the form open until every shown cell has a value
 * and text, then saves and sets Common.ifNeedSave true and Common.ifConsistent false.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SourceGrid;

namespace JALRAZO
{
	/// <summary>
	/// Summary description for FormSuperpaveBinderTestData.
	/// </summary>
	public class FormSuperpaveBinderTestData : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Panel panel1;
		private SourceGrid.Grid grid1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		/// <summary>
		/// Row count the grid was last built with. saveTestData reads this many rows because,
		/// inside ValueChanged, the spinner already holds the new count.
		/// </summary>
		private int previousTemperatureNumbers;
		private int indexNo = 0;
		/// <summary>
		/// Stays true until Load has built the grid, so the ValueChanged raised by Load's own Value
		/// assignment neither saves nor rebuilds.
		/// </summary>
		private bool directlyDrawGrid = true;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormSuperpaveBinderTestData()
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
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(240, 296);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(104, 32);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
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
            this.grid1.GridContextMenu = ((SourceGrid.GridContextMenu)(((((SourceGrid.GridContextMenu.SelectAll | SourceGrid.GridContextMenu.Copy) 
            | SourceGrid.GridContextMenu.Paste) 
            | SourceGrid.GridContextMenu.Sort) 
            | SourceGrid.GridContextMenu.Resize)));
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
            this.numericUpDown1.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(64, 22);
            this.numericUpDown1.TabIndex = 19;
            this.numericUpDown1.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // FormSuperpaveBinderTestData
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(440, 338);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSuperpaveBinderTestData";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Superpave Binder Test Data";
            this.Load += new System.EventHandler(this.FormSuperpaveBinderTestData_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 1-based record number into the Common arrays. Set it before the form is shown, since
		/// Load reads the arrays at IndexNo - 1.
		/// </summary>
		public int IndexNo
		{
			get
			{
				return this.indexNo;
			}
			set
			{
				this.indexNo = value;
			}
		}

        private void FormSuperpaveBinderTestData_Load(object sender, System.EventArgs e)
        {
            // When the stored count differs from the designer default of 9, this raises
            // ValueChanged, which only records the count because directlyDrawGrid is still true.
            // The stored count must lie in 1 to 10, or the spinner rejects it.
            this.numericUpDown1.Value = Common.SuperpaveBinderTestData_Temperatures[this.indexNo-1];
            this.initGrid();
            this.previousTemperatureNumbers = Convert.ToInt32(this.numericUpDown1.Value);
            // From here on, every count change saves the grid and rebuilds it.
            this.directlyDrawGrid = false;
        }

        private void saveTestData()
        {
            // Grid row 2 maps to array entry 0, and cells with no value are stored as empty
            // strings.
            Common.SuperpaveBinderTestData_Temperatures[this.indexNo - 1] = this.previousTemperatureNumbers;
            
            for (int i = 2; i < this.previousTemperatureNumbers + 2;i++)
            {
                if (this.grid1[i, 0].Value != null)
                {
                    Common.SuperpaveBinderTestData_TemperatureValues[this.indexNo - 1, i - 2] = this.grid1[i, 0].Value.ToString();
                }
                else
                {
                    Common.SuperpaveBinderTestData_TemperatureValues[this.indexNo - 1, i - 2] = "";
                }
                if (this.grid1[i, 1].Value != null)
                {
                    Common.SuperpaveBinderTestData_GValues[indexNo - 1, i - 2] = this.grid1[i, 1].Value.ToString();
                }
                else
                {
                    Common.SuperpaveBinderTestData_GValues[indexNo - 1, i - 2] ="";
                }
                if (this.grid1[i, 2].Value != null)
                {
                    Common.SuperpaveBinderTestData_DeltaValues[indexNo - 1, i - 2] = this.grid1[i, 2].Value.ToString();
                }
                else
                {
                    Common.SuperpaveBinderTestData_DeltaValues[indexNo - 1, i - 2] = "";
                }
            }
        }

        CellVisualProperties m_VisualProperties = null;
        CellVisualProperties m_VisualProperties_ro = null;
        ICellModel m_CellEditor_G = null;
        ICellModel m_CellEditor_Delta = null;

        private void initGrid()
        {
            int tempNumbers = (int)this.numericUpDown1.Value;
            
            // Two header rows sit above one row per temperature, in three columns: temperature, G
            // and delta.
            grid1.Redim(tempNumbers + 2, 3);
            grid1.FixedRows = 2;
            grid1.Selection.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            grid1.AutoStretchColumnsToFitWidth = true;
            grid1.AutoSizeMinHeight = 20;


            // New models are made on each rebuild, and the temperature column shares the G model.
            this.m_CellEditor_G = SourceGrid.Utility.CreateCellModel(typeof(decimal), 0, true);
            this.m_CellEditor_Delta = SourceGrid.Utility.CreateCellModel(typeof(decimal), 0, true);

            grid1[0, 0] = new SourceGrid.ColHeader("Temperature (C)");
            // The temperature header spans both header rows. The frequency header spans the G and
            // delta columns on row 0, and their own headers sit on row 1.
            grid1[0, 0].RowSpan = 2;
            grid1[0, 0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            grid1[0, 1] = new SourceGrid.ColHeader("Angular frequency = 10 rad/sec");
            grid1[0, 1].ColSpan = 2;
            grid1[0, 1].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            grid1[1, 1] = new SourceGrid.ColHeader("G^ (Pa)");
            grid1[1, 1].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            grid1[1, 2] = new SourceGrid.ColHeader("Delta ");
            grid1[1, 2].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            
            m_VisualProperties = new CellVisualProperties(false);
            // Focus mode starts editing as soon as a cell receives focus.
            m_VisualProperties.EditableMode = EditableMode.Focus;
            m_VisualProperties_ro = new CellVisualProperties(false);
            m_VisualProperties_ro.BackColor = System.Drawing.SystemColors.Control;
            m_VisualProperties_ro.Border.SetColor(Color.LightSalmon);
            m_VisualProperties_ro.EditableMode = EditableMode.None;

            for (int i = 2; i < tempNumbers + 2; i++)
            {
                // Cells are filled from the record's stored strings, so rows beyond the last saved
                // count show whatever those entries already hold.
                grid1[i, 0] = new SourceGrid.Cell(Common.SuperpaveBinderTestData_TemperatureValues[indexNo - 1, i - 2]);
                grid1[i, 0].VisualProperties = m_VisualProperties;
                grid1[i, 0].Model = this.m_CellEditor_G;
                grid1[i, 0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                grid1[i, 1] = new SourceGrid.Cell(Common.SuperpaveBinderTestData_GValues[indexNo - 1, i - 2]);
                grid1[i, 1].Model = this.m_CellEditor_G;
                grid1[i, 1].VisualProperties = m_VisualProperties;
                grid1[i, 2] = new SourceGrid.Cell(Common.SuperpaveBinderTestData_DeltaValues[indexNo - 1, i - 2]);
                grid1[i, 2].Model = this.m_CellEditor_Delta;
                grid1[i, 2].VisualProperties = m_VisualProperties;
            }

            this.grid1.AutoSizeAll();
        }

        /// <summary>
        /// Going from 9 to 5 saves rows 2 to 10 into entries 0 to 8, then rebuilds five rows from
        /// entries 0 to 4. Entries 5 to 8 stay in the arrays and reappear if the count is raised
        /// again.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
        {
            if (!this.directlyDrawGrid)
            {
                this.saveTestData();
                this.initGrid();
            }
            this.previousTemperatureNumbers = Convert.ToInt32(this.numericUpDown1.Value);
        }

        /// <summary>
        /// Returns true, meaning incomplete, when any shown row has a null value or empty text in
        /// any of its three cells. It scans every row without stopping early.
        /// </summary>
        private bool checkTestDataInput()
        {
            bool flag = false;
            for (int i = 2; i < this.previousTemperatureNumbers + 2; i++)
            {
                if (this.grid1[i, 0].Value == null || this.grid1[i, 0].ToString().Equals(""))
                {
                    flag = true;
                }
                if (this.grid1[i, 1].Value == null || this.grid1[i, 1].ToString().Equals(""))
                {
                    flag = true;
                }
                if (this.grid1[i, 2].Value == null || this.grid1[i, 2].ToString().Equals(""))
                {
                    flag = true;
                }
            }
            return flag;
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            if (this.checkTestDataInput())
            {
                MessageBox.Show("Test Data Inputs are incomplete!");
                // The button's OK result has already been copied to the form before Click is
                // raised, so resetting it to None keeps the form open.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            this.saveTestData();
            Common.ifNeedSave = true;
            Common.ifConsistent = false;
        }

        /// <summary>
        /// Runs the same check on mouse-down. When the input is complete, InvokeOnClick raises
        /// buttonOK's Click straight away, ahead of the click that follows mouse-up.
        /// </summary>
        private void buttonOK_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.checkTestDataInput())
            {
                MessageBox.Show("Test Data Inputs are incomplete!");
                return;
            }
            else
            {
                this.InvokeOnClick(this.buttonOK, EventArgs.Empty);
            }
        }
	}
}
