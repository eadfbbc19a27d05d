/*
 * Edits a table of monthly adjustment factors: one row per month, with a read-only month label and
 * ten editable decimal columns headed Class_4 to Class_13. On Load the grid is filled from MA.xml
 * in the Default folder under Common.executivePath. Load MAF replaces the table from a chosen
 * file, and Export MAF writes the grid back out in the same element order. Both loaders read a
 * row's month and class values by child position, so a file written by the export reads back into
 * the same cells. Each load recreates the cell models and visual properties, and each one is
 * shared by every cell of its column.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SourceGrid;
using System.Xml;

namespace JALRAZO
{
	/// <summary>
	/// Summary description for FormMonthlyAdjustment.
	/// </summary>
	public class FormMonthlyAdjustment : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Panel panel1;
		private SourceGrid.Grid grid1;
		private System.Windows.Forms.Button buttonLoadMAF;
		private System.Windows.Forms.Button buttonExportMAF;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public FormMonthlyAdjustment()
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
				if (components != null) 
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
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grid1 = new SourceGrid.Grid();
            this.buttonLoadMAF = new System.Windows.Forms.Button();
            this.buttonExportMAF = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(24, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(496, 312);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Monthly Adjustment Factors";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.grid1);
            this.panel1.Location = new System.Drawing.Point(16, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(464, 264);
            this.panel1.TabIndex = 1;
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
            this.grid1.Size = new System.Drawing.Size(464, 264);
            this.grid1.TabIndex = 1;
            this.grid1.ToolTipActive = true;
            // 
            // buttonLoadMAF
            // 
            this.buttonLoadMAF.Location = new System.Drawing.Point(24, 16);
            this.buttonLoadMAF.Name = "buttonLoadMAF";
            this.buttonLoadMAF.Size = new System.Drawing.Size(176, 32);
            this.buttonLoadMAF.TabIndex = 1;
            this.buttonLoadMAF.Text = "Load MAF From File";
            this.buttonLoadMAF.Click += new System.EventHandler(this.buttonLoadMAF_Click);
            // 
            // buttonExportMAF
            // 
            this.buttonExportMAF.Location = new System.Drawing.Point(232, 16);
            this.buttonExportMAF.Name = "buttonExportMAF";
            this.buttonExportMAF.Size = new System.Drawing.Size(176, 32);
            this.buttonExportMAF.TabIndex = 2;
            this.buttonExportMAF.Text = "Export to MAF File";
            this.buttonExportMAF.Click += new System.EventHandler(this.buttonExportMAF_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.Location = new System.Drawing.Point(152, 392);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(104, 32);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(288, 392);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(104, 32);
            this.buttonCancel.TabIndex = 13;
            this.buttonCancel.Text = "Cancel";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "maf";
            this.openFileDialog1.Filter = "MAF files|*.maf";
            this.openFileDialog1.InitialDirectory = "C:\\JALRAZO\\default";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "maf";
            this.saveFileDialog1.Filter = "MAF files|*.maf";
            this.saveFileDialog1.InitialDirectory = "C:\\JALRAZO\\default";
            // 
            // FormMonthlyAdjustment
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(546, 434);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonExportMAF);
            this.Controls.Add(this.buttonLoadMAF);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMonthlyAdjustment";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Monthly Adjustment";
            this.Load += new System.EventHandler(this.FormMonthlyAdjustment_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// One decimal editor per class column: index k serves grid column k+2 and header
		/// Class_(k+4), and every data row of that column shares it.
		/// </summary>
		ICellModel[] m_CellEditor_Class = new ICellModel[10];
		ICellModel m_CellEditor_Month = null;
		/// <summary>
		/// Editable class cells use one property set, and editing starts on F2. The _ro set greys
		/// the month cells and blocks editing there.
		/// </summary>
		CellVisualProperties m_VisualProperties = null;
		CellVisualProperties m_VisualProperties_ro = null;

		private void FormMonthlyAdjustment_Load(object sender, System.EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// Resets the grid to a single header row of 12 columns: row header, month, then ten
			// classes. Data rows are added once the file's row count is known. The two fixed
			// columns keep the row header and month in view while scrolling sideways.
			grid1.Redim(1,12);
			grid1.FixedRows = 1;
			grid1.FixedCols = 2;
			grid1.Selection.SelectionMode = SourceGrid.GridSelectionMode.Cell;
			grid1.AutoStretchColumnsToFitWidth = true;

			grid1[0,0] = new SourceGrid.CellHeader("    ");
			this.m_CellEditor_Month = SourceGrid.Utility.CreateCellModel(typeof(string),"");
			grid1[0,1] = new SourceGrid.ColHeader("Month");

			for (int k=0; k<10; k++)
			{
				int classNumber = k+4;
				this.m_CellEditor_Class[k] = SourceGrid.Utility.CreateCellModel(typeof(decimal),0.0);
				grid1[0,k+2] = new SourceGrid.ColHeader("Class_"+classNumber.ToString());
			}


			m_VisualProperties = new CellVisualProperties(false);
			m_VisualProperties.EditableMode = EditableMode.F2Key;
			m_VisualProperties_ro= new CellVisualProperties(false);
			m_VisualProperties_ro.BackColor = System.Drawing.SystemColors.Control;
			m_VisualProperties_ro.Border.SetColor(Color.LightSalmon);
			m_VisualProperties_ro.EditableMode = EditableMode.None;

			XmlDocument doc = new XmlDocument();
			// With no resolver, external DTDs and entities referenced by the file are not fetched
			// while loading.
			doc.XmlResolver = null;
			doc.Load(Common.executivePath+ "\\Default\\MA.xml");
			// Matches every Ma element at any depth beneath a dataroot, in document order, and
			// each match becomes one grid row.
			XmlNodeList nodeList = doc.SelectNodes("//dataroot//Ma");
			// One header row plus one row per Ma element. With no Ma elements, only the header row
			// remains.
			grid1.Rows = nodeList.Count+1;
			int m=1;
			foreach(XmlNode node in nodeList)
			{
				grid1[m,0] = new SourceGrid.CellHeader();

				// The first child element holds the month label, shown read-only.
				grid1[m,1] = new SourceGrid.Cell(node.ChildNodes[0].InnerText);
				grid1[m,1].Model = this.m_CellEditor_Month;
				grid1[m,1].VisualProperties = m_VisualProperties_ro;

				for (int k=0; k<10; k++)
				{
					// A class whose child is missing shows "0". With four children, k = 0..2 fill
					// Class_4 to Class_6 from children 1..3, and Class_7 onward get "0". Children
					// past the eleventh are ignored.
					if (k+1 >= node.ChildNodes.Count)
						grid1[m,k+2] = new SourceGrid.Cell("0");
					else
						grid1[m,k+2] = new SourceGrid.Cell(node.ChildNodes[k+1].InnerText);
					grid1[m,k+2].Model = this.m_CellEditor_Class[k];
					grid1[m,k+2].VisualProperties = m_VisualProperties;
				}
				m++;
			}
			grid1.AutoSizeAll();

			this.Cursor = System.Windows.Forms.Cursors.Arrow;
		}

		private void buttonExportMAF_Click(object sender, System.EventArgs e)
		{
			if (saveFileDialog1.ShowDialog() == DialogResult.Cancel)
				return;
			string fileName = saveFileDialog1.FileName;
			try
			{
				XmlTextWriter textWriter = new XmlTextWriter(fileName,null);
				
				//按格式写入
				textWriter.Formatting = Formatting.Indented;
				
				//写入XML声明
				textWriter.WriteStartDocument();
				
				//写入注释
				textWriter.WriteComment("Comments: Monthly Adjustment XML File");
				
				//写入根元素
				textWriter.WriteStartElement("dataroot");

				// Row 0 is the header, so data rows 1 to Rows-1 are written, one Ma element each.
				int rows = grid1.Rows;
				for (int row=1; row<rows; row++)
				{
					textWriter.WriteStartElement("Ma", "");

					// The month goes first and the classes follow in column order, which matches
					// the positional read in both loaders. The element names themselves are never
					// read back.
					textWriter.WriteStartElement("MonthlyAdjustment", "");
					textWriter.WriteString(grid1[row,1].ToString());
					textWriter.WriteEndElement();

					for (int k=0; k<10; k++)
					{
						// Produces Class_x0020_4 through Class_x0020_13 for grid columns 2 through
						// 11.
						string tempClassString = "Class_x0020_"+(k+4).ToString();
						textWriter.WriteStartElement(tempClassString, "");
						textWriter.WriteString(grid1[row,k+2].ToString());
						textWriter.WriteEndElement();
					}

					textWriter.WriteEndElement();
				}
				//写入XML结束标记
				textWriter.WriteEndDocument();
				
				//关闭XML文件
				textWriter.Close();
			}
			catch(Exception)
			{
				// Any failure, from creating the file through writing it, ends here with this
				// message, and the form stays open.
				MessageBox.Show("Failed in opening or creating file: "+fileName);
				
			}
		}

		/// <summary>
		/// This repeats the load done in FormMonthlyAdjustment_Load for a chosen file. The file is
		/// read before the grid is reset, so one that cannot be read leaves the grid as it was.
		/// </summary>
		private void buttonLoadMAF_Click(object sender, System.EventArgs e)
		{
			if (openFileDialog1.ShowDialog() == DialogResult.Cancel)
				return;
			string fileName = openFileDialog1.FileName;

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			try
			{
				doc.Load(fileName);
			}
			catch(Exception)
			{
				MessageBox.Show("Failed in opening file: "+fileName);
				return;
			}

			grid1.Redim(1,12);
			grid1.FixedRows = 1;
			grid1.FixedCols = 2;
			grid1.Selection.SelectionMode = SourceGrid.GridSelectionMode.Cell;
			grid1.AutoStretchColumnsToFitWidth = true;

			grid1[0,0] = new SourceGrid.CellHeader("    ");
			// Fresh models and visual properties replace the fields. The previous data cells were
			// already dropped when Redim cut the grid to one row.
			this.m_CellEditor_Month = SourceGrid.Utility.CreateCellModel(typeof(string),"");
			grid1[0,1] = new SourceGrid.ColHeader("Month");

			for (int k=0; k<10; k++)
			{
				int classNumber = k+4;
				this.m_CellEditor_Class[k] = SourceGrid.Utility.CreateCellModel(typeof(decimal),0.0);
				grid1[0,k+2] = new SourceGrid.ColHeader("Class_"+classNumber.ToString());
			}


			m_VisualProperties = new CellVisualProperties(false);
			m_VisualProperties.EditableMode = EditableMode.F2Key;
			m_VisualProperties_ro= new CellVisualProperties(false);
			m_VisualProperties_ro.BackColor = System.Drawing.SystemColors.Control;
			m_VisualProperties_ro.Border.SetColor(Color.LightSalmon);
			m_VisualProperties_ro.EditableMode = EditableMode.None;

			// Uses the same query and row layout as Load, so the chosen file needs Ma elements
			// under a dataroot. A file with none leaves only the header row.
			XmlNodeList nodeList = doc.SelectNodes("//dataroot//Ma");
			grid1.Rows = nodeList.Count+1;
			int m=1;
			foreach(XmlNode node in nodeList)
			{
				grid1[m,0] = new SourceGrid.CellHeader();

				grid1[m,1] = new SourceGrid.Cell(node.ChildNodes[0].InnerText);
				grid1[m,1].Model = this.m_CellEditor_Month;
				grid1[m,1].VisualProperties = m_VisualProperties_ro;

				for (int k=0; k<10; k++)
				{
					if (k+1 >= node.ChildNodes.Count)
						grid1[m,k+2] = new SourceGrid.Cell("0");
					else
						grid1[m,k+2] = new SourceGrid.Cell(node.ChildNodes[k+1].InnerText);
					grid1[m,k+2].Model = this.m_CellEditor_Class[k];
					grid1[m,k+2].VisualProperties = m_VisualProperties;
				}
				m++;
			}
			grid1.AutoSizeAll();
		}
	}
}
