/*
 * Shows axle-load distribution factors per season and vehicle class in a SourceGrid, read from a
 * default XML file picked by axle count. Every radio button handler reads both radio groups and
 * calls LoadDistributionFactors, which rebuilds the whole grid either as raw factors with a Total
 * column or as running sums across the 39 weight columns. Because each switch reloads from the
 * file, edits made in the grid do not carry over to another view. In the raw view, editing a
 * factor recomputes that row's Total. Closing with OK is blocked until every Total equals 100.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using SourceGrid;

namespace JALRAZO
{
	/// <summary>
	/// Summary description for FormAxleLoadDistribution.
	/// </summary>
	public class FormAxleLoadDistribution : System.Windows.Forms.Form
	{
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private SourceGrid.Grid grid1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioSingle;
        private System.Windows.Forms.RadioButton radioTandem;
        private System.Windows.Forms.RadioButton radioTridem;
        private System.Windows.Forms.RadioButton radioQuad;
        private System.Windows.Forms.RadioButton radioCumulative;
        private System.Windows.Forms.RadioButton radioDistribution;
        /// <summary>
        /// Cell models and visual settings shared by every cell of a column;
        /// LoadDistributionFactors creates them again on each reload before any row uses them.
        /// </summary>
        private SourceGrid.ICellModel m_CellEditor_Season = null;
        private SourceGrid.ICellModel m_CellEditor_VehicleClass = null;
        private SourceGrid.ICellModel m_CellEditor_Total = null;
        private SourceGrid.CellVisualProperties m_VisualProperties = null;
        private SourceGrid.CellVisualProperties m_VisualProperties_ro=null;//readonly
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// One model per weight column; 39 matches the weight-bin count used by every loop and
        /// column offset below.
        /// </summary>
        private SourceGrid.ICellModel[] m_CellEditor_xxx = new ICellModel[39];        

		public FormAxleLoadDistribution()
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioDistribution = new System.Windows.Forms.RadioButton();
            this.radioCumulative = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioQuad = new System.Windows.Forms.RadioButton();
            this.radioTandem = new System.Windows.Forms.RadioButton();
            this.radioTridem = new System.Windows.Forms.RadioButton();
            this.radioSingle = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grid1 = new SourceGrid.Grid();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioDistribution);
            this.groupBox1.Controls.Add(this.radioCumulative);
            this.groupBox1.Location = new System.Drawing.Point(16, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 72);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "View";
            // 
            // radioDistribution
            // 
            this.radioDistribution.Checked = true;
            this.radioDistribution.Location = new System.Drawing.Point(24, 40);
            this.radioDistribution.Name = "radioDistribution";
            this.radioDistribution.Size = new System.Drawing.Size(184, 24);
            this.radioDistribution.TabIndex = 1;
            this.radioDistribution.TabStop = true;
            this.radioDistribution.Text = "Distribution";
            this.radioDistribution.CheckedChanged += new System.EventHandler(this.radioCumulativeChanged);
            // 
            // radioCumulative
            // 
            this.radioCumulative.Location = new System.Drawing.Point(24, 16);
            this.radioCumulative.Name = "radioCumulative";
            this.radioCumulative.Size = new System.Drawing.Size(184, 24);
            this.radioCumulative.TabIndex = 0;
            this.radioCumulative.Text = "Cumulative Distribution";
            this.radioCumulative.CheckedChanged += new System.EventHandler(this.radioCumulativeChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioQuad);
            this.groupBox2.Controls.Add(this.radioTandem);
            this.groupBox2.Controls.Add(this.radioTridem);
            this.groupBox2.Controls.Add(this.radioSingle);
            this.groupBox2.Location = new System.Drawing.Point(280, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(336, 72);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Axles";
            // 
            // radioQuad
            // 
            this.radioQuad.Location = new System.Drawing.Point(144, 40);
            this.radioQuad.Name = "radioQuad";
            this.radioQuad.Size = new System.Drawing.Size(128, 24);
            this.radioQuad.TabIndex = 5;
            this.radioQuad.Text = "Quad Axle";
            this.radioQuad.CheckedChanged += new System.EventHandler(this.radioAxleNumberChanged);
            // 
            // radioTandem
            // 
            this.radioTandem.Location = new System.Drawing.Point(144, 16);
            this.radioTandem.Name = "radioTandem";
            this.radioTandem.Size = new System.Drawing.Size(128, 24);
            this.radioTandem.TabIndex = 4;
            this.radioTandem.Text = "Tandem Axle";
            this.radioTandem.CheckedChanged += new System.EventHandler(this.radioAxleNumberChanged);
            // 
            // radioTridem
            // 
            this.radioTridem.Location = new System.Drawing.Point(16, 40);
            this.radioTridem.Name = "radioTridem";
            this.radioTridem.Size = new System.Drawing.Size(112, 24);
            this.radioTridem.TabIndex = 3;
            this.radioTridem.Text = "Tridem Axle";
            this.radioTridem.CheckedChanged += new System.EventHandler(this.radioAxleNumberChanged);
            // 
            // radioSingle
            // 
            this.radioSingle.Checked = true;
            this.radioSingle.Location = new System.Drawing.Point(16, 16);
            this.radioSingle.Name = "radioSingle";
            this.radioSingle.Size = new System.Drawing.Size(88, 24);
            this.radioSingle.TabIndex = 2;
            this.radioSingle.TabStop = true;
            this.radioSingle.Text = "Single Axle";
            this.radioSingle.CheckedChanged += new System.EventHandler(this.radioAxleNumberChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Location = new System.Drawing.Point(16, 104);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(600, 248);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Axle Factors by Axle Type";
            this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.grid1);
            this.panel1.Location = new System.Drawing.Point(8, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(576, 200);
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
            this.grid1.GridContextMenu = SourceGrid.GridContextMenu.DefaultMenu;
            this.grid1.GridScrollPosition = new System.Drawing.Point(0, 0);
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.Redraw = false;
            this.grid1.Rows = 0;
            this.grid1.Size = new System.Drawing.Size(576, 200);
            this.grid1.TabIndex = 0;
            this.grid1.ToolTipActive = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.Location = new System.Drawing.Point(216, 368);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(104, 32);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(352, 368);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(104, 32);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormAxleLoadDistribution
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(640, 418);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAxleLoadDistribution";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Axle Load Distribution";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAxleLoadDistribution_Closing);
            this.Load += new System.EventHandler(this.FormAxleLoadDistribution_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Opens in the single-axle raw view, matching the designer defaults where radioSingle and
        /// radioDistribution start checked.
        /// </summary>
        private void FormAxleLoadDistribution_Load(object sender, System.EventArgs e)
        {
            LoadDistributionFactors(1,false);

        }

        private void groupBox3_Enter(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// In WinForms, CheckedChanged fires both for the button being unchecked and for the one
        /// being checked, so one click reloads the grid twice; the second call sees the final
        /// state.
        /// </summary>
        private void radioAxleNumberChanged(object sender, System.EventArgs e)
        {
            // Stays 1 if no axle button is checked.
            int numberAxles=1;
            if(radioSingle.Checked) numberAxles=1;
            else if(radioTandem.Checked) numberAxles=2;
            else if(radioTridem.Checked) numberAxles=3;
            else if(radioQuad.Checked) numberAxles=4;

            // Read from the other group so the current view mode is kept.
            bool cumulative = radioCumulative.Checked?true:false;
            LoadDistributionFactors(numberAxles, cumulative);
        }

        /// <summary>
        /// Same mapping as radioAxleNumberChanged, so both groups always reload with the combined
        /// selection.
        /// </summary>
        private void radioCumulativeChanged(object sender, System.EventArgs e)
        {
            int numberAxles=1;
            if(radioSingle.Checked) numberAxles=1;
            else if(radioTandem.Checked) numberAxles=2;
            else if(radioTridem.Checked) numberAxles=3;
            else if(radioQuad.Checked) numberAxles=4;

            bool cumulative = radioCumulative.Checked?true:false;
            LoadDistributionFactors(numberAxles, cumulative);
        }

        /// <summary>
        /// Rebuilds grid1 from the XML file for numberAxles (1 to 4) in either the raw or
        /// cumulative layout, replacing all rows, headers and cell models.
        /// </summary>
        private void LoadDistributionFactors(int numberAxles, bool cumulative)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Drawing is suspended and the grid hidden during the rebuild; the finally block
                // restores both even when loading fails.
                grid1.Redraw = false;
                grid1.EnableRowColSpan = false;
                grid1.Visible = false;
                int i;
                int weight;

                if (cumulative == false)
                {
                    // One header row and 43 columns: row header, Season, Veh. Class, Total, then
                    // 39 weight columns starting at index 4.
                    grid1.Redim(1,4 + 39); 

                    grid1.FixedRows = 1;
                    grid1.FixedCols = 4;
                    grid1.Selection.SelectionMode = GridSelectionMode.Row;


                    // Out-of-range counts fall back to 1; the handlers only pass 1 to 4.
                    if(numberAxles > 4 || numberAxles<1)
                        numberAxles=1;

                    //---create header cells
                    grid1[0, 0] = new SourceGrid.CellHeader(">    ");
                    
                    // 需要为控件自定义的编辑模式
                    m_CellEditor_Season = Utility.CreateCellModel(typeof(string),"");                    
                    grid1[0, 1] = new SourceGrid.ColHeader( "Season");

                    m_CellEditor_VehicleClass = Utility.CreateCellModel(typeof(int), 0);
                    grid1[0, 2] = new SourceGrid.ColHeader( "Veh. Class");

                    m_CellEditor_Total = Utility.CreateCellModel(typeof(int), 0);
                    grid1[0, 3] = new SourceGrid.ColHeader( "Total");
                    for (i = 0; i < 39; i++) 
                    {   
                        // Header weight grows by 1000 per bin, scaled by axle count. For tandem
                        // (2), i = 0 gives 1000*3*2 = 6000 and i = 38 gives 1000*41*2 = 82000.
                        weight = 1000*(i+3)*numberAxles;
                        // 需要为控件自定义的编辑模式
                        m_CellEditor_xxx[i] = Utility.CreateCellModel(typeof(decimal), 0.0);                                          
                        grid1[0, i + 4] = new SourceGrid.ColHeader( weight.ToString());
                    }
                    //---create the custom visual settings
                    m_VisualProperties = new SourceGrid.CellVisualProperties(false);
                    m_VisualProperties.EditableMode = EditableMode.F2Key;

                    //for columns 0,1,2 and 3
                    m_VisualProperties_ro = new SourceGrid.CellVisualProperties(false);
                    // The first four columns share this non-editable style; the weight columns use
                    // m_VisualProperties, which opens an editor on F2.
                    m_VisualProperties_ro.BackColor = SystemColors.Control;
                    m_VisualProperties_ro.Border.SetColor( Color.LightSalmon );
                    m_VisualProperties_ro.EditableMode = EditableMode.None;
                
                    //load the default xml factors
                    XmlDocument doc = new XmlDocument();
                    // For tandem this yields executivePath\Default\LoadDist-TandemAxle.xml with
                    // the XPath //LoadDistribution-Tandem, which matches every such element
                    // anywhere in the document.
                    string fileName = Common.executivePath + "\\Default";
                    string nodePath = "//LoadDistribution-";
                    switch(numberAxles)
                    {
                        case 1:
                            fileName += "\\LoadDist-SingleAxle.xml";
                            nodePath += "Single";
                            break;
                        case 2:
                            fileName += "\\LoadDist-TandemAxle.xml";
                            nodePath += "Tandem";
                            break;
                        case 3:
                            fileName += "\\LoadDist-TridemAxle.xml";
                            nodePath += "Tridem";
                            break;
                        case 4:
                            fileName += "\\LoadDist-QuadAxle.xml";
                            nodePath += "Quad";
                            break;
                        default:
                            fileName += "\\LoadDist-SingleAxle.xml";
                            nodePath += "Single";
                            break;
                    }
                    // A missing or malformed file throws here and is reported by the catch,
                    // leaving only the header row built.
                    doc.Load(fileName);

                    XmlNodeList nodes = doc.SelectNodes(nodePath);
                    // One data row per matching element, after the header row.
                    grid1.Rows = nodes.Count + 1;
                
                    int row =1;
                    foreach (XmlNode node in nodes) 
                    {
                        grid1[row, 0] = new SourceGrid.CellHeader("    ");

                        // Children are read by position: 0 is season, 1 is vehicle class, 2 is the
                        // stored total, and 3 onward are the factors for the weight bins in order.
                        grid1[row, 1] = new SourceGrid.Cell(node.ChildNodes[0].InnerText);
                        grid1[row, 1].Model = m_CellEditor_Season; // 需要为控件自定义的编辑模式
                        grid1[row, 1].VisualProperties = m_VisualProperties_ro;

                        grid1[row, 2] = new SourceGrid.Cell(node.ChildNodes[1].InnerText);
                        grid1[row, 2].Model = m_CellEditor_VehicleClass;
                        grid1[row, 2].VisualProperties = m_VisualProperties_ro;

                        decimal total = 0;
                        // Total is shown as stored in the file until a factor in the row changes,
                        // which triggers a recompute.
                        grid1[row, 3] = new SourceGrid.Cell(node.ChildNodes[2].InnerText);
                        grid1[row, 3].Model = m_CellEditor_Total;
                        grid1[row, 3].VisualProperties = m_VisualProperties_ro;
                        for (i = 0; i < 39; i++)
                        { 
                            // Elements with fewer factors are padded with "0". Children past the
                            // 42nd are ignored.
                            if (i+3 <node.ChildNodes.Count)
                            {
                                grid1[row, i + 4] = new SourceGrid.Cell((node.ChildNodes[i+3]).InnerText);
                            }
                            else
                            {
                                grid1[row, i + 4] = new SourceGrid.Cell("0");
                            }
                            // Only the raw view hooks ValueChanged, so totals are recomputed only
                            // here.
                            grid1[row, i + 4].ValueChanged+=new EventHandler(FormAxleLoadDistribution_LoadValueChanged);
                            grid1[row, i + 4].Model = m_CellEditor_xxx[i]; // 需要为控件自定义的编辑模式
                            grid1[row, i + 4].VisualProperties = m_VisualProperties;
                        }
                        row++;
                    }

                    //---automatic size all cells
                    grid1.AutoSizeAll();
                }
                else
                {

                    // The cumulative layout has no Total column. With 42 columns, three of them
                    // fixed, the weight columns start at index 3 rather than 4.
                    grid1.Rows = 1;
                    grid1.Cols = 4 + 39-1;
                    grid1.FixedRows = 1;
                    grid1.FixedCols = 3;
                    grid1.Selection.SelectionMode = GridSelectionMode.Row;
                    grid1.AutoStretchColumnsToFitWidth = true;

                    // Same clamp as in the raw branch.
                    if(numberAxles > 4 || numberAxles<1)
                        numberAxles=1;

                    //---create header cells

                    grid1[0, 0] = new SourceGrid.CellHeader(">    ");

                    // 需要为控件自定义的编辑模式
                    m_CellEditor_Season = Utility.CreateCellModel(typeof(string), "");                    
                    grid1[0, 1] = new SourceGrid.ColHeader("Season" );

                    m_CellEditor_VehicleClass = Utility.CreateCellModel(typeof(int), 0);
                    grid1[0, 2] = new SourceGrid.ColHeader("Veh. Class");


                    for (i = 0; i < 39; i++)
                    {
                        weight = 1000 * (i + 3) * numberAxles;
                        // 需要为控件自定义的编辑模式
                        m_CellEditor_xxx[i] = Utility.CreateCellModel(typeof(decimal), 0.0);    
                        // Same weight labels as the raw view, shifted one column left.
                        grid1[0, i + 3] = new SourceGrid.ColHeader(weight.ToString());
                    }
                    //---create the custom visual settings
                    m_VisualProperties = new SourceGrid.CellVisualProperties(false);
                    // These cells are editable, but no ValueChanged handler is attached, so edits
                    // here change nothing else.
                    m_VisualProperties.EditableMode = EditableMode.F2Key;

                    //for columns 0,1,2 and 3
                    m_VisualProperties_ro = new SourceGrid.CellVisualProperties(false);
                    m_VisualProperties_ro.BackColor = SystemColors.Control;
                    m_VisualProperties_ro.Border.SetColor(Color.LightSalmon);
                    m_VisualProperties_ro.EditableMode = EditableMode.None;

                    //load the default xml factors
                    XmlDocument doc = new XmlDocument();
                    string fileName = Common.executivePath + "\\Default";
                    string nodePath = "//LoadDistribution-";
                    switch (numberAxles)
                    {
                        case 1:
                            fileName += "\\LoadDist-SingleAxle.xml";
                            nodePath += "Single";
                            break;
                        case 2:
                            fileName += "\\LoadDist-TandemAxle.xml";
                            nodePath += "Tandem";
                            break;
                        case 3:
                            fileName += "\\LoadDist-TridemAxle.xml";
                            nodePath += "Tridem";
                            break;
                        case 4:
                            fileName += "\\LoadDist-QuadAxle.xml";
                            nodePath += "Quad";
                            break;
                        default:
                            fileName += "\\LoadDist-SingleAxle.xml";
                            nodePath += "Single";
                            break;
                    }
                    // Same file and XPath selection as the raw branch.
                    doc.Load(fileName);

                    XmlNodeList nodes = doc.SelectNodes(nodePath);
                    grid1.Rows = nodes.Count + 1;

                    int row = 1;
                    foreach (XmlNode node in nodes)
                    {
                        grid1[row, 0] = new SourceGrid.CellHeader("    ");

                        grid1[row, 1] = new SourceGrid.Cell((node.ChildNodes[0]).InnerText);
                        grid1[row, 1].Model = m_CellEditor_Season; // 需要为控件自定义的编辑模式
                        grid1[row, 1].VisualProperties = m_VisualProperties_ro;

                        grid1[row, 2] = new SourceGrid.Cell((node.ChildNodes[1]).InnerText);
                        grid1[row, 2].Model = m_CellEditor_VehicleClass;
                        grid1[row, 2].VisualProperties = m_VisualProperties_ro;

                        decimal total = 0;
                        decimal subtotal=0;
                        for (i = 0; i < 39; i++)
                        {
                            if (i + 3 <node.ChildNodes.Count)
                            {
                                // Parsed with InvariantCulture so "12.5" reads the same under any
                                // locale. Text that is not a number throws into the catch, leaving
                                // rows filled up to that point.
                                subtotal = decimal.Parse(node.ChildNodes[i+3].InnerText, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                subtotal = 0;
                            }
                            
                            // Running sum across bins. Factors 2, 5 and 10 give cells showing 2, 7
                            // and 17, so the last cell holds the row's overall total.
                            total += subtotal;

                            grid1[row, i+3] = new SourceGrid.Cell(total);
                            grid1[row, i+3].Model = m_CellEditor_xxx[i]; 
                            grid1[row, i+3].VisualProperties = m_VisualProperties;
                        }
                        row++;
                    }

                    //---automatic size all cells
                    grid1.AutoSizeAll();

                }
            }
            catch (Exception err)
            {
                // Any load or parse error is only reported, and the grid keeps whatever was built.
                MessageBox.Show(err.Message, "Error");
            }
            finally
            {
                grid1.Visible = true;
                grid1.Redraw = true;
            }
            // Reached after both success and a caught error, since the catch does not rethrow.
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Recomputes the Total of the edited row in the raw view and marks it red when it exceeds
        /// 100.
        /// </summary>
        private void FormAxleLoadDistribution_LoadValueChanged(object sender, System.EventArgs e)
        {
            // The focused cell's row is taken as the edited row, because sender is not used.
            int row = grid1.FocusCell.Row;
            bool cumulative = radioCumulative.Checked ? true : false;
            // Cumulative cells have no Total column; column 3 there is the first weight bin.
            if (cumulative) 
                return; 
        
            decimal total=0;
            // Columns 4 to 42 are the 39 factor columns of the raw layout.
            for (int i = 4; i < 4 + 39; i++)
            {
                // Values are turned into invariant strings and parsed back so that the text loaded
                // from the file and the decimals from the editor both sum correctly. Text that is
                // not a number throws.
                total += decimal.Parse(Convert.ToString(grid1[row, i].Value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);                
            }
            grid1[row, 3].Value = total.ToString();
            // Only totals above 100 turn red; totals below 100 stay black but are still rejected
            // on closing.
            if (total>100)
            {
                grid1[row, 3].ForeColor = Color.Red;
            }
            else
            {
                grid1[row, 3].ForeColor = Color.Black;
            }
            // Resizes columns to fit the new total text.
            grid1.AutoSizeAll();
        }

        /// <summary>
        /// Validates totals before the dialog closes, cancelling the close on the first bad row.
        /// </summary>
        private void FormAxleLoadDistribution_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Clicking Cancel gives it focus, so closing with Cancel skips validation.
            if (this.buttonCancel.Focused)
                return;

            bool cumulative = radioCumulative.Checked ? true : false;
            // The cumulative layout has no Total column, so no check is made.
            if (cumulative)
                return;

            for(int k=1;k<this.grid1.Rows;k++)
            {
                // Each data row needs a Total of exactly 100; for example, 99.9 or 100.1 blocks
                // closing.
                if (Convert.ToDecimal(grid1[k, 3].Value) !=100)
                {
                    MessageBox.Show("All the total must be 100!");
                    e.Cancel = true;
                    return;
                }
            }
        }

    }//end FormAxleLoadDistribution

}//end namespace JALRAZO
