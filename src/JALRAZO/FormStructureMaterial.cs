/*
 * Shows a dialog where the user picks how many asphalt, base and subbase layers a pavement has,
 * then fills in a grid with one row per layer plus a subgrade row. Load creates the per-layer
 * material name arrays and calls UpdateNoOfLayers, which reads the radio buttons into three counts
 * and rebuilds the whole grid through DrawGridLayers; radioNoLayerChanged repeats that path when a
 * layer radio raises it. Each row's material drop-down is filled from material.xml under
 * Common.default_config_path. Picking an entry runs a per-layer handler that reloads the file,
 * looks the name up and writes Poisson ratio and modulus into the same row. The handlers turn a
 * grid row back into an array slot by subtracting the three header rows and the rows of the layer
 * groups above.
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
    /// The three layer counts and the material name arrays below are the state shared between the
    /// grid-drawing code and the material handlers, so they must change together.
    /// </summary>
    public class FormStructureMaterial : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// Style for cells the user types into; it is recreated on every DrawGridLayers call and
        /// the same instance is assigned to all such cells, so changing it affects every editable
        /// cell at once.
        /// </summary>
        private SourceGrid.CellVisualProperties m_VisualProperties;
        /// <summary>
        /// Read-only style for the status, material and subgrade thickness cells, recreated per
        /// redraw and shared in the same way.
        /// </summary>
        private SourceGrid.CellVisualProperties m_VisualProperties_ro;
        /// <summary>
        /// Cell models are recreated on each redraw, and one instance is assigned to every cell of
        /// its column; m_CellEditor_Edit serves all five model-parameter columns.
        /// </summary>
        private SourceGrid.ICellModel m_CellEditor_Thickness;
        private SourceGrid.ICellModel m_CellEditor_MaterialType;
        private SourceGrid.ICellModel m_CellEditor_PossionRatio;
        private SourceGrid.ICellModel m_CellEditor_Modulus;
        private SourceGrid.ICellModel m_CellEditor_Edit;
        private System.Windows.Forms.RadioButton radioAsphaltLayer1;
        private System.Windows.Forms.RadioButton radioAsphaltLayer2;
        private System.Windows.Forms.RadioButton radioAsphaltLayer3;
        private System.Windows.Forms.RadioButton radioBaseLayer1;
        private System.Windows.Forms.RadioButton radioBaseLayer0;
        private System.Windows.Forms.RadioButton radioBaseLayer2;
        private System.Windows.Forms.RadioButton radioSubbaseLayer0;
        private System.Windows.Forms.RadioButton radioSubbaseLayer1;
        private System.Windows.Forms.RadioButton radioSubbaseLayer2;
        private System.Windows.Forms.RadioButton radioNonLinearFE;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Rebuilt from scratch by DrawGridLayers: three fixed header rows, two fixed columns and
        /// eleven columns in all.
        /// </summary>
        private SourceGrid.Grid grid1;
        UnboundMaterial[] data_unboundMaterial;
        /// <summary>
        /// Layer counts set by UpdateNoOfLayers; the starting values match the radios checked in
        /// the designer (asphalt 2, base 1, subbase 0), and they drive both the grid's row count
        /// and the row offsets in the material handlers.
        /// </summary>
        int asphalt_layer = 2;
        int base_layer = 1;
        int subbase_layer = 0;
        /// <summary>
        /// Chosen material names, indexed from the top of each layer group; Load sizes them to the
        /// largest selectable count of each group (3, 2 and 2), so any radio choice fits.
        /// </summary>
        string[] material_asphalt;
        string[] material_base;
        string[] material_subbase;
        string material_subgrade;

        /// <summary>
        /// Only builds the controls; the grid stays empty until the Load event runs
        /// FormStructureMaterial_Load.
        /// </summary>
        public FormStructureMaterial() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // Designer components are released only on an explicit Dispose, not on the finalizer
            // path.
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioNonLinearFE = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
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
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioNonLinearFE);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(800, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Analysis Engine";
            // 
            // radioNonLinearFE
            // 
            this.radioNonLinearFE.Location = new System.Drawing.Point(528, 24);
            this.radioNonLinearFE.Name = "radioNonLinearFE";
            this.radioNonLinearFE.Size = new System.Drawing.Size(240, 24);
            this.radioNonLinearFE.TabIndex = 1;
            this.radioNonLinearFE.Text = "Non-Linear FE Program";
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(16, 24);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(240, 24);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Multilayer Elastic Program";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioAsphaltLayer3);
            this.groupBox2.Controls.Add(this.radioAsphaltLayer2);
            this.groupBox2.Controls.Add(this.radioAsphaltLayer1);
            this.groupBox2.Location = new System.Drawing.Point(8, 80);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(224, 48);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Asphalt Layer(s)";
            // 
            // radioAsphaltLayer3
            // 
            this.radioAsphaltLayer3.Location = new System.Drawing.Point(136, 16);
            this.radioAsphaltLayer3.Name = "radioAsphaltLayer3";
            this.radioAsphaltLayer3.Size = new System.Drawing.Size(32, 24);
            this.radioAsphaltLayer3.TabIndex = 2;
            this.radioAsphaltLayer3.Text = "3";
            this.radioAsphaltLayer3.Resize += new System.EventHandler(this.radioNoLayerChanged);
            // 
            // radioAsphaltLayer2
            // 
            this.radioAsphaltLayer2.Checked = true;
            this.radioAsphaltLayer2.Location = new System.Drawing.Point(72, 16);
            this.radioAsphaltLayer2.Name = "radioAsphaltLayer2";
            this.radioAsphaltLayer2.Size = new System.Drawing.Size(32, 24);
            this.radioAsphaltLayer2.TabIndex = 1;
            this.radioAsphaltLayer2.TabStop = true;
            this.radioAsphaltLayer2.Text = "2";
            this.radioAsphaltLayer2.CheckedChanged += new System.EventHandler(this.radioNoLayerChanged);
            // 
            // radioAsphaltLayer1
            // 
            this.radioAsphaltLayer1.Location = new System.Drawing.Point(16, 16);
            this.radioAsphaltLayer1.Name = "radioAsphaltLayer1";
            this.radioAsphaltLayer1.Size = new System.Drawing.Size(32, 24);
            this.radioAsphaltLayer1.TabIndex = 0;
            this.radioAsphaltLayer1.Text = "1";
            this.radioAsphaltLayer1.CheckedChanged += new System.EventHandler(this.radioNoLayerChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioBaseLayer2);
            this.groupBox3.Controls.Add(this.radioBaseLayer1);
            this.groupBox3.Controls.Add(this.radioBaseLayer0);
            this.groupBox3.Location = new System.Drawing.Point(304, 80);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(216, 48);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Base Layer(s)";
            // 
            // radioBaseLayer2
            // 
            this.radioBaseLayer2.Location = new System.Drawing.Point(136, 16);
            this.radioBaseLayer2.Name = "radioBaseLayer2";
            this.radioBaseLayer2.Size = new System.Drawing.Size(32, 24);
            this.radioBaseLayer2.TabIndex = 2;
            this.radioBaseLayer2.Text = "2";
            this.radioBaseLayer2.CheckedChanged += new System.EventHandler(this.radioNoLayerChanged);
            // 
            // radioBaseLayer1
            // 
            this.radioBaseLayer1.Checked = true;
            this.radioBaseLayer1.Location = new System.Drawing.Point(72, 16);
            this.radioBaseLayer1.Name = "radioBaseLayer1";
            this.radioBaseLayer1.Size = new System.Drawing.Size(32, 24);
            this.radioBaseLayer1.TabIndex = 1;
            this.radioBaseLayer1.TabStop = true;
            this.radioBaseLayer1.Text = "1";
            this.radioBaseLayer1.CheckedChanged += new System.EventHandler(this.radioNoLayerChanged);
            // 
            // radioBaseLayer0
            // 
            this.radioBaseLayer0.Location = new System.Drawing.Point(16, 16);
            this.radioBaseLayer0.Name = "radioBaseLayer0";
            this.radioBaseLayer0.Size = new System.Drawing.Size(32, 24);
            this.radioBaseLayer0.TabIndex = 0;
            this.radioBaseLayer0.Text = "0";
            this.radioBaseLayer0.CheckedChanged += new System.EventHandler(this.radioNoLayerChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioSubbaseLayer2);
            this.groupBox4.Controls.Add(this.radioSubbaseLayer1);
            this.groupBox4.Controls.Add(this.radioSubbaseLayer0);
            this.groupBox4.Location = new System.Drawing.Point(576, 80);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(232, 48);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Subbase Layer(s)";
            // 
            // radioSubbaseLayer2
            // 
            this.radioSubbaseLayer2.Location = new System.Drawing.Point(136, 16);
            this.radioSubbaseLayer2.Name = "radioSubbaseLayer2";
            this.radioSubbaseLayer2.Size = new System.Drawing.Size(32, 24);
            this.radioSubbaseLayer2.TabIndex = 2;
            this.radioSubbaseLayer2.Text = "2";
            this.radioSubbaseLayer2.CheckedChanged += new System.EventHandler(this.radioNoLayerChanged);
            // 
            // radioSubbaseLayer1
            // 
            this.radioSubbaseLayer1.Location = new System.Drawing.Point(72, 16);
            this.radioSubbaseLayer1.Name = "radioSubbaseLayer1";
            this.radioSubbaseLayer1.Size = new System.Drawing.Size(32, 24);
            this.radioSubbaseLayer1.TabIndex = 1;
            this.radioSubbaseLayer1.Text = "1";
            this.radioSubbaseLayer1.CheckedChanged += new System.EventHandler(this.radioNoLayerChanged);
            // 
            // radioSubbaseLayer0
            // 
            this.radioSubbaseLayer0.Checked = true;
            this.radioSubbaseLayer0.Location = new System.Drawing.Point(16, 16);
            this.radioSubbaseLayer0.Name = "radioSubbaseLayer0";
            this.radioSubbaseLayer0.Size = new System.Drawing.Size(32, 24);
            this.radioSubbaseLayer0.TabIndex = 0;
            this.radioSubbaseLayer0.TabStop = true;
            this.radioSubbaseLayer0.Text = "0";
            this.radioSubbaseLayer0.CheckedChanged += new System.EventHandler(this.radioNoLayerChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.grid1);
            this.panel1.Location = new System.Drawing.Point(8, 136);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 344);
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
            this.grid1.GridContextMenu = SourceGrid.GridContextMenu.Cell;
            this.grid1.GridScrollPosition = new System.Drawing.Point(0, 0);
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.Redraw = true;
            this.grid1.Rows = 0;
            this.grid1.Size = new System.Drawing.Size(792, 336);
            this.grid1.TabIndex = 0;
            this.grid1.ToolTipActive = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.Location = new System.Drawing.Point(288, 496);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(104, 32);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(424, 496);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(104, 32);
            this.buttonCancel.TabIndex = 13;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormStructureMaterial
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(818, 540);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStructureMaterial";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Structure & Material Properties";
            this.Load += new System.EventHandler(this.FormStructureMaterial_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Runs once per form load. The name arrays start as empty strings, so unselected layers
        /// read as empty rather than null. Later redraws do not clear them, so a slot keeps its
        /// last name after the layer count drops and rises again.
        /// </summary>
        private void FormStructureMaterial_Load(object sender, System.EventArgs e) {
            material_asphalt = new string[] { "", "", "" };
            material_base = new string[] { "", "" };
            material_subbase = new string[] { "", "" };
            material_subgrade = "";

            UpdateNoOfLayers();
        }

        /// <summary>
        /// Replaces every header and data cell from the current counts. It keeps no earlier values,
        /// so thickness, Poisson, modulus and parameter entries typed before a redraw come back as
        /// the initial zeros and blanks.
        /// </summary>
        private void DrawGridLayers() 
        {
            // Needed to read the layer bitmaps, which are embedded as manifest resources and shown
            // in column 1.
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();

            // The wait cursor and Redraw = false bracket the rebuild, so the grid repaints once at
            // the end rather than after each cell.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.grid1.Redraw = false;

            // Three header rows, one row per layer and one subgrade row: with the defaults 2, 1
            // and 0 this gives 3 + 2 + 1 + 0 + 1 = 7 rows, with the subgrade at row 6.
            int row_no = 3 + asphalt_layer + base_layer + subbase_layer + 1;
            XmlDocument doc = new XmlDocument();
            // With no resolver, external references in material.xml are not fetched while loading.
            doc.XmlResolver = null;
            doc.Load(Common.default_config_path + "/material.xml");
            XmlNode pavementData = doc.SelectSingleNode("descendant::materialDefault[materialinfo/@name='" + "Fatigue Resistant HMA" + "']");
            Console.WriteLine(pavementData.InnerXml);

            // Column layout: 0 status, 1 layer image, 2 thickness, 3 material, 4 Poisson ratio, 5
            // modulus, 6 to 10 model parameters; columns 0 and 1 are the fixed ones.
            grid1.Redim(row_no, 11);
            grid1.FixedRows = 3;
            grid1.FixedCols = 2;
            // A click selects a whole column rather than a single cell.
            grid1.Selection.SelectionMode = GridSelectionMode.Col;
            grid1.AutoStretchColumnsToFitWidth = true;

            m_VisualProperties = new SourceGrid.CellVisualProperties(false);
            m_VisualProperties.EditableMode = EditableMode.Focus;

            m_VisualProperties_ro = new SourceGrid.CellVisualProperties(false);
            m_VisualProperties_ro.BackColor = System.Drawing.SystemColors.Control;
            m_VisualProperties_ro.Border.SetColor(System.Drawing.Color.LightSalmon);
            m_VisualProperties_ro.EditableMode = EditableMode.None;

            m_CellEditor_Thickness = Utility.CreateCellModel(typeof(string), "");
            m_CellEditor_MaterialType = Utility.CreateCellModel(typeof(string), "");
            m_CellEditor_PossionRatio = Utility.CreateCellModel(typeof(string), "");
            m_CellEditor_Modulus = Utility.CreateCellModel(typeof(string), "");
            m_CellEditor_Edit = Utility.CreateCellModel(typeof(string), "");

            //row 0
            grid1[0, 0] = new ColHeader("Status", false, null, null);
            // The Status header covers all three header rows of column 0, so rows 1 and 2 of that
            // column get no cell of their own.
            grid1[0, 0].RowSpan = 3;
            grid1[0, 0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            // Each top-level header spans the columns beneath it: Pavement Structure covers 1-3,
            // Basic Properties 4-5 and Performance 6-10.
            grid1[0, 1] = new ColHeader("Pavement Structure", false, null, null);
            grid1[0, 1].ColSpan = 3;
            grid1[0, 1].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            grid1[0, 4] = new ColHeader("Basic Properties", false, null, null);
            grid1[0, 4].ColSpan = 2;
            grid1[0, 4].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            grid1[0, 6] = new ColHeader("Performance Models and Parameters", false, null, null);
            grid1[0, 6].ColSpan = 5;
            grid1[0, 6].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            //row 1
            grid1[1, 1] = new ColHeader("Layer", false, null, null);
            // Columns 1 to 5 use a single header spanning rows 1 and 2, while columns 6 to 10
            // split into a group row (Rut, Fatigue Cracking) and a sub-header row below it.
            grid1[1, 1].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            grid1[1, 1].RowSpan = 2;

            ColHeader c;
            c = new ColHeader("Thickness", false, null, null);
            grid1[1, 2] = c;
            grid1[1, 2].RowSpan = 2;
            grid1[1, 2].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            grid1[1, 3] = new ColHeader("Material Type", false, null, null);
            grid1[1, 3].WordWrap = true;
            grid1[1, 3].RowSpan = 2;
            grid1[1, 3].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            grid1[1, 4] = new ColHeader("Poisson Ratio", false, null, null);
            grid1[1, 4].RowSpan = 2;
            grid1[1, 4].WordWrap = true;
            grid1[1, 4].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            grid1[1, 5] = new ColHeader("Modulus (ksi)", false, null, null);
            grid1[1, 5].RowSpan = 2;
            grid1[1, 5].WordWrap = true;
            grid1[1, 5].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            grid1[1, 6] = new ColHeader("Rut", false, null, null);
            grid1[1, 6].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            grid1[1, 6].ColSpan = 2;

            grid1[1, 8] = new ColHeader("Fatigue Cracking", false, null, null);
            grid1[1, 8].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            grid1[1, 8].ColSpan = 3;

            // The two sub-headers under Rut are single characters built from char codes; K1 to K3
            // sit under Fatigue Cracking.
            grid1[2, 6] = new ColHeader(((char)945).ToString(), false, null, null);
            grid1[2, 6].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            grid1[2, 7] = new ColHeader(((char)956).ToString(), false, null, null);
            grid1[2, 7].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            grid1[2, 8] = new ColHeader("K1", false, null, null);
            grid1[2, 8].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            grid1[2, 9] = new ColHeader("K2", false, null, null);
            grid1[2, 9].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            grid1[2, 10] = new ColHeader("K3", false, null, null);
            grid1[2, 10].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;



            this.grid1.Rows = row_no;

            // row_start walks down the grid. It begins below the headers and is moved past each
            // group after that group's loop, so the rows stack as asphalt, base, subbase, then
            // subgrade.
            int row_start = 3;

            //physical layer 1
            for (int i = 0; i < asphalt_layer; i++) 
            {
                // The status check box starts checked and carries the layer label; layers are
                // numbered from 1 within their group.
                this.grid1[row_start + i, 0] = new SourceGrid.CellCheckBox(" Asphalt Layer " + (i + 1).ToString(), true);
                this.grid1[row_start + i, 0].VisualProperties = m_VisualProperties_ro;
                this.grid1[row_start + i, 0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                this.grid1[row_start + i, 1] = new SourceGrid.Cell("");
                // The resource name must match a bitmap embedded in this assembly for the image to
                // load.
                this.grid1[row_start + i, 1].Image = Image.FromStream(myAssembly.GetManifestResourceStream(
                     "JALRAZO.Materials.asphalt.bmp"));
                this.grid1[row_start + i, 1].ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;

                // Thickness starts at "0" for every layer except the subgrade, whose thickness
                // cell starts empty and read-only.
                this.grid1[row_start + i, 2] = new SourceGrid.Cell("0");
                this.grid1[row_start + i, 2].Model = this.m_CellEditor_Thickness;
                this.grid1[row_start + i, 2].VisualProperties = this.m_VisualProperties;

                // Each row gets its own ComboBox, listing every materialDefault whose layer
                // element is surface by the name attribute of that entry's second child node.
                System.Windows.Forms.ComboBox cb = new System.Windows.Forms.ComboBox();

                XmlNodeList materialNodeSel = doc.SelectNodes("/material/materialDefault[layer='surface']");
                foreach (XmlNode n in materialNodeSel) {
                    cb.Items.Add(n.ChildNodes[1].Attributes["name"].InnerText);
                }
                // DropDownList limits the value to the listed names, which are the strings the
                // material handlers look up.
                cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                cb.Width = 5;
                cb.BackColor = System.Drawing.SystemColors.Info;
                cb.SendToBack();
                // The cell wraps the combo and takes the combo's Text property as the cell value,
                // so the handler receives the displayed material name.
                grid1[row_start + i, 3] = new SourceGrid.CellControl(cb, typeof(System.Windows.Forms.ComboBox).GetProperty("Text"));
                grid1[row_start + i, 3].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                grid1[row_start + i, 3].VisualProperties = this.m_VisualProperties_ro;
                grid1[row_start + i, 3].BackColor = System.Drawing.SystemColors.Control;
                // A selection flows from the combo's SelectedIndexChanged to the cell's
                // BindObject_ValueChanged, then through the cell's ValueChanged to
                // AsphaltLayer_MaterialTypeValueChanged, which fills columns 4 and 5 of this row.
                cb.SelectedIndexChanged += new EventHandler(grid1[row_start + i, 3].BindObject_ValueChanged);
                grid1[row_start + i, 3].ValueChanged += new EventHandler(this.AsphaltLayer_MaterialTypeValueChanged);


                // Poisson ratio and modulus start blank and are overwritten whenever a material is
                // picked; they stay editable afterwards.
                grid1[row_start + i, 4] = new SourceGrid.Cell("");
                grid1[row_start + i, 4].Model = this.m_CellEditor_PossionRatio;
                grid1[row_start + i, 4].VisualProperties = this.m_VisualProperties;

                grid1[row_start + i, 5] = new SourceGrid.Cell("");
                grid1[row_start + i, 5].Model = this.m_CellEditor_Modulus;
                grid1[row_start + i, 5].VisualProperties = this.m_VisualProperties;

                // Five model-parameter cells, columns 6 to 10, all sharing m_CellEditor_Edit and
                // the editable style.
                for (int j = 0; j < 5; j++) 
                {
                    grid1[row_start + i, 6 + j] = new SourceGrid.Cell("");
                    grid1[row_start + i, 6 + j].Model = m_CellEditor_Edit;
                    grid1[row_start + i, 6 + j].VisualProperties = m_VisualProperties;
                }
            }
            // Move past the asphalt rows; base rows begin at 3 + asphalt_layer, which is the
            // offset BaseLayer_MaterialTypeValueChanged subtracts.
            row_start = row_start + asphalt_layer;


            //physical layer 2
            for (int i = 0; i < base_layer; i++) 
            {
                // Same row layout as the asphalt loop, but with base materials and the base
                // handler; when base_layer is 0 no base rows are drawn.
                this.grid1[row_start + i, 0] = new SourceGrid.CellCheckBox(" Base Layer " + (i + 1).ToString(), true);
                this.grid1[row_start + i, 0].VisualProperties = m_VisualProperties_ro;
                this.grid1[row_start + i, 0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                this.grid1[row_start + i, 1] = new SourceGrid.Cell();
                this.grid1[row_start + i, 1].Image = Image.FromStream(myAssembly.GetManifestResourceStream(
                    "JALRAZO.Materials.base.bmp"));
                this.grid1[row_start + i, 1].ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                this.grid1[row_start + i, 2] = new SourceGrid.Cell("0");
                this.grid1[row_start + i, 2].Model = this.m_CellEditor_Thickness;
                this.grid1[row_start + i, 2].VisualProperties = this.m_VisualProperties;

                System.Windows.Forms.ComboBox cb = new System.Windows.Forms.ComboBox();

                XmlNodeList materialNodeSel = doc.SelectNodes("/material/materialDefault[layer='base']");
                foreach (XmlNode n in materialNodeSel) {
                    cb.Items.Add(n.ChildNodes[1].Attributes["name"].InnerText);
                }
                cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                cb.Width = 5;
                cb.BackColor = System.Drawing.SystemColors.Info;
                cb.SendToBack();
                grid1[row_start + i, 3] = new SourceGrid.CellControl(cb, typeof(System.Windows.Forms.ComboBox).GetProperty("Text"));
                grid1[row_start + i, 3].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                grid1[row_start + i, 3].VisualProperties = this.m_VisualProperties_ro;
                grid1[row_start + i, 3].BackColor = System.Drawing.SystemColors.Control;
                cb.SelectedIndexChanged += new EventHandler(grid1[row_start + i, 3].BindObject_ValueChanged);
                // The base handler maps this row back to material_base by subtracting the header
                // rows and the asphalt rows.
                grid1[row_start + i, 3].ValueChanged += new EventHandler(this.BaseLayer_MaterialTypeValueChanged);


                grid1[row_start + i, 4] = new SourceGrid.Cell("");
                grid1[row_start + i, 4].Model = this.m_CellEditor_PossionRatio;
                grid1[row_start + i, 4].VisualProperties = this.m_VisualProperties;

                grid1[row_start + i, 5] = new SourceGrid.Cell("");
                grid1[row_start + i, 5].Model = this.m_CellEditor_Modulus;
                grid1[row_start + i, 5].VisualProperties = this.m_VisualProperties;

                for (int j = 0; j < 5; j++) 
                {
                    grid1[row_start + i, 6 + j] = new SourceGrid.Cell("");
                    grid1[row_start + i, 6 + j].Model = m_CellEditor_Edit;
                    grid1[row_start + i, 6 + j].VisualProperties = m_VisualProperties;
                }
            }
            // Subbase rows begin at 3 + asphalt_layer + base_layer.
            row_start = row_start + base_layer;

            //physical layer 3
            for (int i = 0; i < subbase_layer; i++) 
            {
                // Same layout again for subbase rows; none are drawn when subbase_layer is 0.
                this.grid1[row_start + i, 0] = new SourceGrid.CellCheckBox(" Subbase Layer " + (i + 1).ToString(), true);
                this.grid1[row_start + i, 0].VisualProperties = m_VisualProperties_ro;
                this.grid1[row_start + i, 0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                this.grid1[row_start + i, 1] = new SourceGrid.Cell();
                this.grid1[row_start + i, 1].Image = Image.FromStream(myAssembly.GetManifestResourceStream(
                     "JALRAZO.Materials.subbase.bmp"));
                this.grid1[row_start + i, 1].ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                this.grid1[row_start + i, 2] = new SourceGrid.Cell("0");
                this.grid1[row_start + i, 2].Model = this.m_CellEditor_Thickness;
                this.grid1[row_start + i, 2].VisualProperties = this.m_VisualProperties;

                System.Windows.Forms.ComboBox cb = new System.Windows.Forms.ComboBox();

                XmlNodeList materialNodeSel = doc.SelectNodes("/material/materialDefault[layer='subbase']");
                foreach (XmlNode n in materialNodeSel) {
                    cb.Items.Add(n.ChildNodes[1].Attributes["name"].InnerText);
                }
                cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                cb.Width = 5;
                cb.BackColor = System.Drawing.SystemColors.Info;
                cb.SendToBack();
                grid1[row_start + i, 3] = new SourceGrid.CellControl(cb, typeof(System.Windows.Forms.ComboBox).GetProperty("Text"));
                grid1[row_start + i, 3].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                grid1[row_start + i, 3].VisualProperties = this.m_VisualProperties_ro;
                grid1[row_start + i, 3].BackColor = System.Drawing.SystemColors.Control;
                cb.SelectedIndexChanged += new EventHandler(grid1[row_start + i, 3].BindObject_ValueChanged);
                grid1[row_start + i, 3].ValueChanged += new EventHandler(this.SubbaseLayer_MaterialTypeValueChanged);


                grid1[row_start + i, 4] = new SourceGrid.Cell("");
                grid1[row_start + i, 4].Model = this.m_CellEditor_PossionRatio;
                grid1[row_start + i, 4].VisualProperties = this.m_VisualProperties;

                grid1[row_start + i, 5] = new SourceGrid.Cell("");
                grid1[row_start + i, 5].Model = this.m_CellEditor_Modulus;
                grid1[row_start + i, 5].VisualProperties = this.m_VisualProperties;

                for (int j = 0; j < 5; j++) 
                {
                    grid1[row_start + i, 6 + j] = new SourceGrid.Cell("");
                    grid1[row_start + i, 6 + j].Model = m_CellEditor_Edit;
                    grid1[row_start + i, 6 + j].VisualProperties = m_VisualProperties;
                }
            }
            // The subgrade row is the last grid row, at index row_no - 1.
            row_start = row_start + subbase_layer;

            //Subgrade
            for (int i = 0; i < 1; i++) 
            {
                // Exactly one subgrade row is drawn, whatever the counts.
                this.grid1[row_start + i, 0] = new SourceGrid.CellCheckBox(" Subgrade Layer", true);
                this.grid1[row_start + i, 0].VisualProperties = m_VisualProperties_ro;
                this.grid1[row_start + i, 0].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                this.grid1[row_start + i, 1] = new SourceGrid.Cell();
                this.grid1[row_start + i, 1].Image = Image.FromStream(myAssembly.GetManifestResourceStream(
                     "JALRAZO.Materials.subgrade.bmp"));
                this.grid1[row_start + i, 1].ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                // Unlike the other layers, the subgrade thickness starts empty and uses the
                // read-only style.
                this.grid1[row_start + i, 2] = new SourceGrid.Cell("");
                this.grid1[row_start + i, 2].Model = this.m_CellEditor_Thickness;
                this.grid1[row_start + i, 2].VisualProperties = this.m_VisualProperties_ro;

                System.Windows.Forms.ComboBox cb = new System.Windows.Forms.ComboBox();

                // The subgrade combo lists the entries whose layer element is subgrade.
                XmlNodeList materialNodeSel = doc.SelectNodes("/material/materialDefault[layer='subgrade']");
                foreach (XmlNode n in materialNodeSel) {
                    cb.Items.Add(n.ChildNodes[1].Attributes["name"].InnerText);
                }
                cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                cb.Width = 5;
                cb.BackColor = System.Drawing.SystemColors.Info;
                cb.SendToBack();
                grid1[row_start + i, 3] = new SourceGrid.CellControl(cb, typeof(System.Windows.Forms.ComboBox).GetProperty("Text"));
                grid1[row_start + i, 3].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                grid1[row_start + i, 3].VisualProperties = this.m_VisualProperties_ro;
                grid1[row_start + i, 3].BackColor = System.Drawing.SystemColors.Control;
                cb.SelectedIndexChanged += new EventHandler(grid1[row_start + i, 3].BindObject_ValueChanged);
                // The subgrade handler stores into the single material_subgrade field, so it needs
                // no row arithmetic.
                grid1[row_start + i, 3].ValueChanged += new EventHandler(this.SubgradeLayer_MaterialTypeValueChanged);


                grid1[row_start + i, 4] = new SourceGrid.Cell("");
                grid1[row_start + i, 4].Model = this.m_CellEditor_PossionRatio;
                grid1[row_start + i, 4].VisualProperties = this.m_VisualProperties;

                grid1[row_start + i, 5] = new SourceGrid.Cell("");
                grid1[row_start + i, 5].Model = this.m_CellEditor_Modulus;
                grid1[row_start + i, 5].VisualProperties = this.m_VisualProperties;

                for (int j = 0; j < 5; j++) 
                {
                    grid1[row_start + i, 6 + j] = new SourceGrid.Cell("");
                    grid1[row_start + i, 6 + j].Model = m_CellEditor_Edit;
                    grid1[row_start + i, 6 + j].VisualProperties = m_VisualProperties;
                }
            }


            // Auto sizing runs first, and the fixed widths after it override columns 1, 3, 4, 5
            // and 6 to 9; columns 0, 2 and 10 keep their auto size.
            grid1.AutoSizeAll();
            grid1.SetColWidth(1, 112);
            grid1.SetColWidth(3, 152);
            grid1.SetColWidth(4, 48);
            grid1.SetColWidth(5, 48);
            for (int i = 6; i < 10; i++)
                grid1.SetColWidth(i, 51);

            // Turning Redraw back on repaints the rebuilt grid in one pass.
            grid1.Redraw = true;  //Performance : refresh size
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }

        //update no of layers
        private void UpdateNoOfLayers() {
            // Each group's radios are tested in order, and the last checked one sets the count; if
            // none in a group reports Checked, that count keeps its previous value.
            if (radioAsphaltLayer1.Checked) asphalt_layer = 1;
            if (radioAsphaltLayer2.Checked) asphalt_layer = 2;
            if (radioAsphaltLayer3.Checked) asphalt_layer = 3;
            if (radioBaseLayer0.Checked) base_layer = 0;
            if (radioBaseLayer1.Checked) base_layer = 1;
            if (radioBaseLayer2.Checked) base_layer = 2;
            if (radioSubbaseLayer0.Checked) subbase_layer = 0;
            if (radioSubbaseLayer1.Checked) subbase_layer = 1;
            if (radioSubbaseLayer2.Checked) subbase_layer = 2;

            // The grid is rebuilt on every call, even when the counts did not change.
            DrawGridLayers();
        }

        //redraw grid
        private void radioNoLayerChanged(object sender, System.EventArgs e) {
            // One click on a wired radio raises CheckedChanged for both the radio being unchecked
            // and the one being checked, so a single switch rebuilds the grid twice.
            UpdateNoOfLayers();
        }


        #region Grid

        //find the default material whose materialinfo carries the given name
        private static XmlNode FindMaterial(XmlDocument doc, string name)
        {
            // Scans every materialDefault in document order and returns the first whose
            // materialinfo name attribute equals the text exactly, case included; a name with no
            // match gives null.
            foreach (XmlNode node in doc.SelectNodes("descendant::materialDefault")) {
                foreach (XmlNode attr in node.SelectNodes("materialinfo/@name")) {
                    if (attr.Value == name) return node;
                }
            }
            return null;
        }

        //asphalt layer material value changed
        private void AsphaltLayer_MaterialTypeValueChanged(object sender, System.EventArgs e) 
        {
            // Reloads material.xml on every selection instead of reusing the document read in
            // DrawGridLayers, so edits to the file are picked up without redrawing.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(Common.default_config_path + "/material.xml");
            // The sender is the material cell: its Value is the combo's Text, and its Row locates
            // the layer.
            string tmptext = ((SourceGrid.Cell)sender).Value.ToString();
            int i = ((SourceGrid.Cell)sender).Row;
            // The lookup matches on materialinfo/@name, while the combo was filled from the name
            // on ChildNodes[1]; a listed name is found only when both refer to the same element.
            XmlNode pavementData = FindMaterial(doc, tmptext);

            // Asphalt rows start at row 3, so a selection in row 4 goes to material_asphalt[1].
            material_asphalt[i - 3] = tmptext;
            // Poisson ratio and modulus come from the "possion" and "modulus" attributes of the
            // entry's second child node and replace whatever columns 4 and 5 of the row held.
            grid1[i, 4].Value = pavementData.ChildNodes[1].Attributes["possion"].InnerText;
            grid1[i, 5].Value = pavementData.ChildNodes[1].Attributes["modulus"].InnerText;

            Console.WriteLine(pavementData.InnerXml);
        }


        //subgrade layer material value changed
        private void SubgradeLayer_MaterialTypeValueChanged(object sender, System.EventArgs e) 
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(Common.default_config_path + "/material.xml");
            string tmptext = ((SourceGrid.Cell)sender).Value.ToString();
            int i = ((SourceGrid.Cell)sender).Row;
            XmlNode pavementData = FindMaterial(doc, tmptext);

            // There is only one subgrade row, so its name goes to a single field instead of an
            // array.
            material_subgrade = tmptext;
            grid1[i, 4].Value = pavementData.ChildNodes[1].Attributes["possion"].InnerText;
            grid1[i, 5].Value = pavementData.ChildNodes[1].Attributes["modulus"].InnerText;

            Console.WriteLine(pavementData.InnerXml);
        }

        //base layer material value changed
        private void BaseLayer_MaterialTypeValueChanged(object sender, System.EventArgs e) 
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(Common.default_config_path + "/material.xml");
            string tmptext = ((SourceGrid.Cell)sender).Value.ToString();
            int i = ((SourceGrid.Cell)sender).Row;
            XmlNode pavementData = FindMaterial(doc, tmptext);

            // With 2 asphalt layers the first base row is 5, and 5 - 3 - 2 = 0 selects
            // material_base[0]; the offset stays correct because UpdateNoOfLayers changes
            // asphalt_layer and redraws the grid in the same call.
            material_base[i - 3 - asphalt_layer] = tmptext;
            grid1[i, 4].Value = pavementData.ChildNodes[1].Attributes["possion"].InnerText;
            grid1[i, 5].Value = pavementData.ChildNodes[1].Attributes["modulus"].InnerText;

            Console.WriteLine(pavementData.InnerXml);
        }

        //subbase layer material value changed
        private void SubbaseLayer_MaterialTypeValueChanged(object sender, System.EventArgs e) 
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(Common.default_config_path + "/material.xml");
            string tmptext = ((SourceGrid.Cell)sender).Value.ToString();
            int i = ((SourceGrid.Cell)sender).Row;
            XmlNode pavementData = FindMaterial(doc, tmptext);

            // With counts 2, 1 and 2, the subbase rows are 6 and 7, giving slots 6 - 3 - 2 - 1 = 0
            // and 1.
            material_subbase[i - 3 - asphalt_layer - base_layer] = tmptext;
            grid1[i, 4].Value = pavementData.ChildNodes[1].Attributes["possion"].InnerText;
            grid1[i, 5].Value = pavementData.ChildNodes[1].Attributes["modulus"].InnerText;

            Console.WriteLine(pavementData.InnerXml);
        }
        #endregion



        /// <summary>
        /// The button's DialogResult is OK, so the form closes after this handler runs. The handler
        /// only sets the two Common flags; the grid values and the name arrays stay in this form's
        /// fields.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e) {
            Common.ifNeedSave = true;
            Common.ifConsistent = false;
        }
    }
}
