/*
 * Runs the main window of a pavement overlay design and analysis program, which keeps one
 * project's inputs in static Common fields and lets the user edit them through modal dialogs
 * opened from two tree views. Each tree node's image index doubles as a completion flag (0, 1 or
 * 2) that is copied to and from Common and saved with the project. open_FileOfName and
 * writeVariableToFile read and write the project's .apj file line by line in one fixed order, so
 * the two must change together. analysis() drives an external temperature generator and the
 * SIFCalc stages in sequence, optionally searching for an overlay thickness, and its results
 * appear as nodes that open sheets and charts of the project's Excel workbook. New projects live
 * under a hidden $Temp folder until saved, and every action that discards or closes a project
 * first asks to save when ifNeedSave or ifNeedSaveDueToOutput is set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;

namespace JALRAZO
{
	/// <summary>
	/// Summary description for FormMain.
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the 16x16 icons shared by the three tree views; image indexes 0, 1 and 2 on the
		/// project and input nodes are the completion states read and written by the formMain_OK
		/// properties, and 7, 8 and 9 are used on the results tree.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem7;
		/// <summary>
		/// Radio-style pair with miPavementPrediction, both hidden in the menu; their click
		/// handlers set Common.bPavementDesign to match the checked item, and that flag decides
		/// which traffic dialog the Traffic node opens.
		/// </summary>
		private System.Windows.Forms.MenuItem miPavementDesign;
		private System.Windows.Forms.MenuItem miPavementPrediction;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Panel panelLeft;
		/// <summary>
		/// Designer-built tree whose root has exactly three children in a fixed order; the
		/// formMain_OK properties and the rollup checks index those children by position, so
		/// reordering them in the designer changes which flag each property reads.
		/// </summary>
		private System.Windows.Forms.TreeView treeProject;
		private System.Windows.Forms.Panel panelLower;
		/// <summary>
		/// Same fixed-position layout as treeProject, for Traffic, Climate and Structure. The
		/// Traffic child may gain five sub-nodes at run time, which the sub-dialog branches of
		/// treeInputs_DoubleClick address as positions 0 to 4.
		/// </summary>
		private System.Windows.Forms.TreeView treeInputs;
		private System.Windows.Forms.Button buttonAnalysis;
		private System.Windows.Forms.Splitter splitter2;
		/// <summary>
		/// Filled only after a completed analysis or when a file with stored results is opened; its
		/// node texts are matched literally in treeResults_DoubleClick and mapped to sheet and
		/// chart names, so the labels built in both places must stay identical.
		/// </summary>
		private System.Windows.Forms.TreeView treeResults;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.MenuItem menuModelCalibration;
		private System.Windows.Forms.MenuItem menuUserModel;
		private System.Windows.Forms.MenuItem menuNew;
		private System.Windows.Forms.MenuItem menuOpen;
		private System.Windows.Forms.MenuItem menuSave;
		private System.Windows.Forms.MenuItem menuSaveAs;
		/// <summary>
		/// Both file dialogs are limited to the .apj extension; the chosen save name decides both
		/// the project name and its folder in saveAS_VariableToFile.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;

		/// <summary>
		/// Container that owns the two image lists; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBarButton toolBarButtonNew;
		private System.Windows.Forms.ToolBarButton toolBarButtonOpen;
		private System.Windows.Forms.ToolBarButton toolBarButtonSave;

		/// <summary>
		/// Public, unlike most controls here, so code outside the form can refresh the status area
		/// during a run.
		/// </summary>
		public System.Windows.Forms.Panel panelInformation;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Panel panelPicture;
		private System.Windows.Forms.Splitter splitter3;
		private System.Windows.Forms.Panel panelRightUp;

		private System.Windows.Forms.Label lblICMInfo;
		private System.Windows.Forms.Label lblGeneralInput;
		private System.Windows.Forms.Label lblCalculate;
		private System.Windows.Forms.Label lblSaveToExcel;
		private System.Windows.Forms.Label lblStatus;
		/// <summary>
		/// Shown only while analysis() runs, in place of buttonAnalysis; its click sets
		/// Common.ifUserTerminate, which the run checks between stages.
		/// </summary>
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.ProgressBar ProgressBarICM;
		/// <summary>
		/// Public together with ProgressBarSaveToExcel; this form itself only zeroes, shows and
		/// hides them, and setProgressBarValue is the public helper for moving a bar.
		/// </summary>
		public System.Windows.Forms.ProgressBar ProgressBarCalc;
		public System.Windows.Forms.ProgressBar ProgressBarSaveToExcel;
		/// <summary>
		/// Hidden button whose handler runs a fixed batch of stored projects through analysis and
		/// save.
		/// </summary>
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;

		/// <summary>
		/// True for a project created by menuNewAction and not yet saved under a chosen name, and
		/// also before any project exists. It sends saves through the save-as dialog, picks that
		/// dialog's start folder, makes save-as delete the $Temp folder afterwards, and keeps the
		/// No branch of the save prompts from reloading a file that does not exist.
		/// </summary>
		private bool ifNew= true;
		/// <summary>
		/// Workbook last opened for viewing results; closeXLSfile closes it before results are
		/// cleared, rewritten or copied. The form holds at most this one reference at a time.
		/// </summary>
		private Excel._Workbook	privateWB = null;


		public FormMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// disposing is true only when called through Dispose() rather than the finalizer,
			// which is the only time managed components such as the image lists are released.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMain));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuNew = new System.Windows.Forms.MenuItem();
			this.menuOpen = new System.Windows.Forms.MenuItem();
			this.menuSave = new System.Windows.Forms.MenuItem();
			this.menuSaveAs = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.miPavementDesign = new System.Windows.Forms.MenuItem();
			this.miPavementPrediction = new System.Windows.Forms.MenuItem();
			this.menuModelCalibration = new System.Windows.Forms.MenuItem();
			this.menuUserModel = new System.Windows.Forms.MenuItem();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.panelTop = new System.Windows.Forms.Panel();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButtonNew = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonOpen = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSave = new System.Windows.Forms.ToolBarButton();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.panelPicture = new System.Windows.Forms.Panel();
			this.panelRightUp = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.panelInformation = new System.Windows.Forms.Panel();
			this.ProgressBarICM = new System.Windows.Forms.ProgressBar();
			this.lblStatus = new System.Windows.Forms.Label();
			this.lblICMInfo = new System.Windows.Forms.Label();
			this.lblGeneralInput = new System.Windows.Forms.Label();
			this.lblCalculate = new System.Windows.Forms.Label();
			this.lblSaveToExcel = new System.Windows.Forms.Label();
			this.ProgressBarCalc = new System.Windows.Forms.ProgressBar();
			this.ProgressBarSaveToExcel = new System.Windows.Forms.ProgressBar();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.buttonAnalysis = new System.Windows.Forms.Button();
			this.panelLower = new System.Windows.Forms.Panel();
			this.btnStop = new System.Windows.Forms.Button();
			this.treeResults = new System.Windows.Forms.TreeView();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.treeInputs = new System.Windows.Forms.TreeView();
			this.treeProject = new System.Windows.Forms.TreeView();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.panelTop.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.panelPicture.SuspendLayout();
			this.panelRightUp.SuspendLayout();
			this.panelInformation.SuspendLayout();
			this.panelLeft.SuspendLayout();
			this.panelLower.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 656);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(950, 22);
			this.statusBar1.TabIndex = 4;
			this.statusBar1.Text = "statusBar1";
			this.statusBar1.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.statusBar1_PanelClick);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem1,
																					  this.menuItem4,
																					  this.menuItem2});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuNew,
																					  this.menuOpen,
																					  this.menuSave,
																					  this.menuSaveAs,
																					  this.menuItem7});
			this.menuItem1.Text = "File";
			// 
			// menuNew
			// 
			this.menuNew.Index = 0;
			this.menuNew.Text = "New";
			this.menuNew.Click += new System.EventHandler(this.menuNew_Click);
			// 
			// menuOpen
			// 
			this.menuOpen.Index = 1;
			this.menuOpen.Text = "Open...";
			this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
			// 
			// menuSave
			// 
			this.menuSave.Enabled = false;
			this.menuSave.Index = 2;
			this.menuSave.Text = "Save";
			this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
			// 
			// menuSaveAs
			// 
			this.menuSaveAs.Enabled = false;
			this.menuSaveAs.Index = 3;
			this.menuSaveAs.Text = "Save as...";
			this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 4;
			this.menuItem7.Text = "Exit";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.miPavementDesign,
																					  this.miPavementPrediction,
																					  this.menuModelCalibration,
																					  this.menuUserModel});
			this.menuItem4.Text = "Option";
			// 
			// miPavementDesign
			// 
			this.miPavementDesign.Checked = true;
			this.miPavementDesign.Index = 0;
			this.miPavementDesign.RadioCheck = true;
			this.miPavementDesign.Text = "Thickness Design";
			this.miPavementDesign.Visible = false;
			this.miPavementDesign.Click += new System.EventHandler(this.miPavementDesign_Click);
			// 
			// miPavementPrediction
			// 
			this.miPavementPrediction.Index = 1;
			this.miPavementPrediction.RadioCheck = true;
			this.miPavementPrediction.Text = "-";
			this.miPavementPrediction.Visible = false;
			// 
			// menuModelCalibration
			// 
			this.menuModelCalibration.Index = 2;
			this.menuModelCalibration.RadioCheck = true;
			this.menuModelCalibration.Text = "Performance Model && Calibration";
			this.menuModelCalibration.Click += new System.EventHandler(this.menuModelCalibration_Click);
			// 
			// menuUserModel
			// 
			this.menuUserModel.Index = 3;
			this.menuUserModel.RadioCheck = true;
			this.menuUserModel.Text = "-";
			this.menuUserModel.Visible = false;
			// 
			// imageList2
			// 
			this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.toolBar1);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(950, 32);
			this.panelTop.TabIndex = 15;
			this.panelTop.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
			// 
			// toolBar1
			// 
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarButtonNew,
																						this.toolBarButtonOpen,
																						this.toolBarButtonSave});
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList2;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(950, 28);
			this.toolBar1.TabIndex = 11;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarButtonNew
			// 
			this.toolBarButtonNew.ImageIndex = 0;
			this.toolBarButtonNew.ToolTipText = "New";
			// 
			// toolBarButtonOpen
			// 
			this.toolBarButtonOpen.ImageIndex = 1;
			this.toolBarButtonOpen.ToolTipText = "Open";
			// 
			// toolBarButtonSave
			// 
			this.toolBarButtonSave.ImageIndex = 2;
			this.toolBarButtonSave.ToolTipText = "Save";
			// 
			// panelBottom
			// 
			this.panelBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelBottom.Controls.Add(this.panelPicture);
			this.panelBottom.Controls.Add(this.splitter1);
			this.panelBottom.Controls.Add(this.panelLeft);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBottom.Location = new System.Drawing.Point(0, 32);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(950, 624);
			this.panelBottom.TabIndex = 16;
			// 
			// panelPicture
			// 
			this.panelPicture.Controls.Add(this.panelRightUp);
			this.panelPicture.Controls.Add(this.splitter3);
			this.panelPicture.Controls.Add(this.panelInformation);
			this.panelPicture.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPicture.Location = new System.Drawing.Point(268, 0);
			this.panelPicture.Name = "panelPicture";
			this.panelPicture.Size = new System.Drawing.Size(678, 620);
			this.panelPicture.TabIndex = 19;
			// 
			// panelRightUp
			// 
			this.panelRightUp.Controls.Add(this.button1);
			this.panelRightUp.Controls.Add(this.pictureBox2);
			this.panelRightUp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRightUp.Location = new System.Drawing.Point(0, 0);
			this.panelRightUp.Name = "panelRightUp";
			this.panelRightUp.Size = new System.Drawing.Size(678, 491);
			this.panelRightUp.TabIndex = 22;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(192, 256);
			this.button1.Name = "button1";
			this.button1.TabIndex = 14;
			this.button1.Text = "button1";
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// pictureBox2
			// 
			this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(0, 0);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(678, 491);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 13;
			this.pictureBox2.TabStop = false;
			// 
			// splitter3
			// 
			this.splitter3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter3.Location = new System.Drawing.Point(0, 491);
			this.splitter3.Name = "splitter3";
			this.splitter3.Size = new System.Drawing.Size(678, 5);
			this.splitter3.TabIndex = 21;
			this.splitter3.TabStop = false;
			// 
			// panelInformation
			// 
			this.panelInformation.BackColor = System.Drawing.SystemColors.Control;
			this.panelInformation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelInformation.Controls.Add(this.ProgressBarICM);
			this.panelInformation.Controls.Add(this.lblStatus);
			this.panelInformation.Controls.Add(this.lblICMInfo);
			this.panelInformation.Controls.Add(this.lblGeneralInput);
			this.panelInformation.Controls.Add(this.lblCalculate);
			this.panelInformation.Controls.Add(this.lblSaveToExcel);
			this.panelInformation.Controls.Add(this.ProgressBarCalc);
			this.panelInformation.Controls.Add(this.ProgressBarSaveToExcel);
			this.panelInformation.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelInformation.ForeColor = System.Drawing.Color.Black;
			this.panelInformation.Location = new System.Drawing.Point(0, 496);
			this.panelInformation.Name = "panelInformation";
			this.panelInformation.Size = new System.Drawing.Size(678, 124);
			this.panelInformation.TabIndex = 20;
			this.panelInformation.Paint += new System.Windows.Forms.PaintEventHandler(this.panelInformation_Paint);
			// 
			// ProgressBarICM
			// 
			this.ProgressBarICM.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.ProgressBarICM.Location = new System.Drawing.Point(472, 24);
			this.ProgressBarICM.Name = "ProgressBarICM";
			this.ProgressBarICM.Size = new System.Drawing.Size(192, 23);
			this.ProgressBarICM.Step = 1;
			this.ProgressBarICM.TabIndex = 14;
			this.ProgressBarICM.Visible = false;
			// 
			// lblStatus
			// 
			this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStatus.Location = new System.Drawing.Point(8, 8);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(544, 16);
			this.lblStatus.TabIndex = 0;
			this.lblStatus.Text = "Analysis Status";
			// 
			// lblICMInfo
			// 
			this.lblICMInfo.Location = new System.Drawing.Point(8, 30);
			this.lblICMInfo.Name = "lblICMInfo";
			this.lblICMInfo.Size = new System.Drawing.Size(448, 16);
			this.lblICMInfo.TabIndex = 0;
			// 
			// lblGeneralInput
			// 
			this.lblGeneralInput.Location = new System.Drawing.Point(8, 52);
			this.lblGeneralInput.Name = "lblGeneralInput";
			this.lblGeneralInput.Size = new System.Drawing.Size(440, 16);
			this.lblGeneralInput.TabIndex = 0;
			// 
			// lblCalculate
			// 
			this.lblCalculate.Location = new System.Drawing.Point(8, 74);
			this.lblCalculate.Name = "lblCalculate";
			this.lblCalculate.Size = new System.Drawing.Size(448, 16);
			this.lblCalculate.TabIndex = 0;
			// 
			// lblSaveToExcel
			// 
			this.lblSaveToExcel.Location = new System.Drawing.Point(8, 96);
			this.lblSaveToExcel.Name = "lblSaveToExcel";
			this.lblSaveToExcel.Size = new System.Drawing.Size(448, 16);
			this.lblSaveToExcel.TabIndex = 0;
			// 
			// ProgressBarCalc
			// 
			this.ProgressBarCalc.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.ProgressBarCalc.Location = new System.Drawing.Point(472, 72);
			this.ProgressBarCalc.Name = "ProgressBarCalc";
			this.ProgressBarCalc.Size = new System.Drawing.Size(192, 23);
			this.ProgressBarCalc.Step = 1;
			this.ProgressBarCalc.TabIndex = 14;
			this.ProgressBarCalc.Visible = false;
			// 
			// ProgressBarSaveToExcel
			// 
			this.ProgressBarSaveToExcel.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.ProgressBarSaveToExcel.Location = new System.Drawing.Point(472, 88);
			this.ProgressBarSaveToExcel.Name = "ProgressBarSaveToExcel";
			this.ProgressBarSaveToExcel.Size = new System.Drawing.Size(192, 23);
			this.ProgressBarSaveToExcel.Step = 1;
			this.ProgressBarSaveToExcel.TabIndex = 14;
			this.ProgressBarSaveToExcel.Visible = false;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(264, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(4, 620);
			this.splitter1.TabIndex = 4;
			this.splitter1.TabStop = false;
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.Add(this.buttonAnalysis);
			this.panelLeft.Controls.Add(this.panelLower);
			this.panelLeft.Controls.Add(this.treeProject);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(264, 620);
			this.panelLeft.TabIndex = 3;
			// 
			// buttonAnalysis
			// 
			this.buttonAnalysis.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonAnalysis.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonAnalysis.Location = new System.Drawing.Point(0, 589);
			this.buttonAnalysis.Name = "buttonAnalysis";
			this.buttonAnalysis.Size = new System.Drawing.Size(264, 31);
			this.buttonAnalysis.TabIndex = 20;
			this.buttonAnalysis.Text = "Analysis";
			this.buttonAnalysis.Click += new System.EventHandler(this.buttonAnalysis_Click);
			this.buttonAnalysis.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonAnalysis_MouseDown);
			// 
			// panelLower
			// 
			this.panelLower.Controls.Add(this.btnStop);
			this.panelLower.Controls.Add(this.treeResults);
			this.panelLower.Controls.Add(this.splitter2);
			this.panelLower.Controls.Add(this.treeInputs);
			this.panelLower.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLower.Location = new System.Drawing.Point(0, 96);
			this.panelLower.Name = "panelLower";
			this.panelLower.Size = new System.Drawing.Size(264, 524);
			this.panelLower.TabIndex = 18;
			// 
			// btnStop
			// 
			this.btnStop.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnStop.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnStop.ForeColor = System.Drawing.Color.Red;
			this.btnStop.Location = new System.Drawing.Point(0, 501);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(264, 23);
			this.btnStop.TabIndex = 22;
			this.btnStop.Text = "STOP";
			this.btnStop.Visible = false;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// treeResults
			// 
			this.treeResults.BackColor = System.Drawing.SystemColors.Control;
			this.treeResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeResults.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.treeResults.ImageList = this.imageList1;
			this.treeResults.Indent = 19;
			this.treeResults.ItemHeight = 18;
			this.treeResults.Location = new System.Drawing.Point(0, 235);
			this.treeResults.Name = "treeResults";
			this.treeResults.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																					new System.Windows.Forms.TreeNode("Results", new System.Windows.Forms.TreeNode[] {
																																										 new System.Windows.Forms.TreeNode("result1", 1, 0),
																																										 new System.Windows.Forms.TreeNode("result2", 1, 0)})});
			this.treeResults.Scrollable = false;
			this.treeResults.Size = new System.Drawing.Size(264, 289);
			this.treeResults.TabIndex = 21;
			this.treeResults.DoubleClick += new System.EventHandler(this.treeResults_DoubleClick);
			this.treeResults.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeResults_AfterSelect);
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter2.Location = new System.Drawing.Point(0, 232);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(264, 3);
			this.splitter2.TabIndex = 20;
			this.splitter2.TabStop = false;
			// 
			// treeInputs
			// 
			this.treeInputs.AllowDrop = true;
			this.treeInputs.BackColor = System.Drawing.SystemColors.Control;
			this.treeInputs.Cursor = System.Windows.Forms.Cursors.Hand;
			this.treeInputs.Dock = System.Windows.Forms.DockStyle.Top;
			this.treeInputs.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.treeInputs.HotTracking = true;
			this.treeInputs.ImageList = this.imageList1;
			this.treeInputs.ItemHeight = 18;
			this.treeInputs.Location = new System.Drawing.Point(0, 0);
			this.treeInputs.Name = "treeInputs";
			this.treeInputs.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																				   new System.Windows.Forms.TreeNode("Inputs", 0, 0, new System.Windows.Forms.TreeNode[] {
																																											  new System.Windows.Forms.TreeNode("Traffic", 0, 0),
																																											  new System.Windows.Forms.TreeNode("Climate", 0, 0),
																																											  new System.Windows.Forms.TreeNode("Structure & Material Properties", 0, 0)})});
			this.treeInputs.Scrollable = false;
			this.treeInputs.Size = new System.Drawing.Size(264, 232);
			this.treeInputs.TabIndex = 19;
			this.treeInputs.DoubleClick += new System.EventHandler(this.treeInputs_DoubleClick);
			this.treeInputs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeInputs_AfterSelect_1);
			// 
			// treeProject
			// 
			this.treeProject.BackColor = System.Drawing.SystemColors.Control;
			this.treeProject.Dock = System.Windows.Forms.DockStyle.Top;
			this.treeProject.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.treeProject.ImageList = this.imageList1;
			this.treeProject.Location = new System.Drawing.Point(0, 0);
			this.treeProject.Name = "treeProject";
			this.treeProject.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																					new System.Windows.Forms.TreeNode("Project", 0, 0, new System.Windows.Forms.TreeNode[] {
																																												new System.Windows.Forms.TreeNode("General Information", 0, 0),
																																												new System.Windows.Forms.TreeNode("Project Identification", 2, 2),
																																												new System.Windows.Forms.TreeNode("Analysis Parameters & Criteria", 2, 2)})});
			this.treeProject.Scrollable = false;
			this.treeProject.Size = new System.Drawing.Size(264, 96);
			this.treeProject.TabIndex = 0;
			this.treeProject.DoubleClick += new System.EventHandler(this.treeProject_DoubleClick);
			this.treeProject.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeProject_AfterSelect);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "apj";
			this.saveFileDialog1.Filter = "TxACOL Project (*.apj)|*.apj";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "apj";
			this.openFileDialog1.Filter = "TxACOL Project (*.apj)|*.apj";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 2;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem3});
			this.menuItem2.Text = "Help";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 0;
			this.menuItem3.Text = "About TxACOL...";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// FormMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(950, 678);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.statusBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Menu = this.mainMenu1;
			this.Name = "FormMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Texas Asphalt Concrete Overlay Design and Analysis System";
			this.Resize += new System.EventHandler(this.FormMain_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormMain_Closing);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.Closed += new System.EventHandler(this.FormMain_Closed);
			this.panelTop.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.panelPicture.ResumeLayout(false);
			this.panelRightUp.ResumeLayout(false);
			this.panelInformation.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			this.panelLower.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Main Entry	
		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread, and the Excel COM
		/// objects and common dialogs used by this form are all created on that thread.
		/// </summary>
		[STAThread]
		static void Main(string[] args) 
		{ 
			// The first command-line argument, when present, becomes the project file that
			// FormMain_Load opens; any further arguments are ignored.
			if(args.Length>0) Common.relatedFileName = args[0];
			// Storing the form in Common.mainForm gives other classes a static reference to the
			// running window before the message loop starts.
			Common.mainForm = new FormMain();
			Application.Run(Common.mainForm);
		}
		#endregion Main Entry


		#region public properties, flags
		
		/// <summary>
		/// Reads or sets the General Information node's completion flag as its image index. Both
		/// ImageIndex and SelectedImageIndex are written so the icon does not change when the node
		/// is selected. Every property in this region follows the same pattern, each bound to one
		/// node position.
		/// </summary>
		public int formMain_OKGeneralInformation
		{
			get
			{
				return treeProject.Nodes[0].Nodes[0].ImageIndex;
			}
			set
			{
				treeProject.Nodes[0].Nodes[0].ImageIndex=value;
				treeProject.Nodes[0].Nodes[0].SelectedImageIndex=value;
			}
		}		

		public int formMain_OKProjectIdentification
		{
			get
			{
				return treeProject.Nodes[0].Nodes[1].ImageIndex;
			}
			set
			{
				treeProject.Nodes[0].Nodes[1].ImageIndex=value;
				treeProject.Nodes[0].Nodes[1].SelectedImageIndex=value;
			}
		}		

		public int formMain_OKCriteria
		{
			get
			{
				return treeProject.Nodes[0].Nodes[2].ImageIndex;
			}
			set
			{
				treeProject.Nodes[0].Nodes[2].ImageIndex=value;
				treeProject.Nodes[0].Nodes[2].SelectedImageIndex=value;
			}
		}		

		/// <summary>
		/// Flag of the Traffic node, position 0 under Inputs; the performance traffic branch also
		/// recomputes it from its five sub-nodes.
		/// </summary>
		public int formMain_OKTrafficInput
		{
			get
			{
				return treeInputs.Nodes[0].Nodes[0].ImageIndex;
			}
			set
			{
				treeInputs.Nodes[0].Nodes[0].ImageIndex=value;
				treeInputs.Nodes[0].Nodes[0].SelectedImageIndex=value;
			}
		}		

		public int formMain_OKClimateInput
		{
			get
			{
				return treeInputs.Nodes[0].Nodes[1].ImageIndex;
			}
			set
			{
				treeInputs.Nodes[0].Nodes[1].ImageIndex=value;
				treeInputs.Nodes[0].Nodes[1].SelectedImageIndex=value;
			}
		}		

		public int formMain_OKStructureInput
		{
			get
			{
				return treeInputs.Nodes[0].Nodes[2].ImageIndex;
			}
			set
			{
				treeInputs.Nodes[0].Nodes[2].ImageIndex=value;
				treeInputs.Nodes[0].Nodes[2].SelectedImageIndex=value;
			}
		}		

		/// <summary>
		/// Flag of the Project root itself, which the dialog handlers recompute from its three
		/// children rather than any dialog setting it directly.
		/// </summary>
		public int formMain_OKTreeProjects
		{
			get
			{
				return treeProject.Nodes[0].ImageIndex;
			}
			set
			{
				treeProject.Nodes[0].ImageIndex=value;
				treeProject.Nodes[0].SelectedImageIndex=value;
			}
		}		

		/// <summary>
		/// Flag of the Inputs root, recomputed by treeInputs_DoubleClick from the Traffic, Climate
		/// and Structure flags after a top-level input dialog closes with OK.
		/// </summary>
		public int formMain_OKTreeInputs
		{
			get
			{
				return treeInputs.Nodes[0].ImageIndex;
			}
			set
			{
				treeInputs.Nodes[0].ImageIndex=value;
				treeInputs.Nodes[0].SelectedImageIndex=value;
			}
		}		


		#endregion public properties, flags

		#region Form Events

		/// <summary>
		/// Prepares the window with no project open: trees disabled, icons loaded from Common,
		/// leftover temporary folder removed, and a project opened only when a file name came from
		/// the command line.
		/// </summary>
		private void FormMain_Load(object sender, System.EventArgs e)
		{
			System.IO.DirectoryInfo projectsDir;

			Common.executivePath  = Application.StartupPath;
			// Relative paths from here on resolve against the projects folder beside the
			// executable; that folder must exist or this throws before the form finishes loading.
			// generate_thermalFile later moves the current directory to the startup folder.
			System.IO.Directory.SetCurrentDirectory(Common.executivePath.ToString() + "\\projects");
			
			treeProject.ExpandAll();
			treeInputs.ExpandAll();
			// Removes the placeholder result nodes the designer put under Results, leaving an
			// empty Results root.
			treeResults.Nodes[0].Nodes.Clear();

			WindowState=FormWindowState.Maximized;

			// Trees stay disabled until New or Open, so no input dialog can run without a project.
			treeProject.Enabled=false;
			treeInputs.Enabled=false;

			// Pushes whatever flags Common holds at startup into the node icons; with no project
			// loaded these are Common's initial values.
			formMain_OKGeneralInformation = Common.OK_GeneralInformation;
			formMain_OKProjectIdentification=Common.OK_ProjectIdentification;
			formMain_OKCriteria = Common.OK_CriteriaAnalysisParameters;
			formMain_OKTrafficInput = Common.OK_TrafficInput;
			formMain_OKClimateInput = Common.OK_ClimateInput;
			formMain_OKStructureInput = Common.OK_StructureInput;
			formMain_OKTreeInputs = Common.OK_TreeInputs;
			formMain_OKTreeProjects = Common.OK_TreeProject;


			// menuSave starts disabled in the designer, so the toolbar Save button is disabled to
			// match; both are enabled together when a project is created or opened.
			toolBar1.Buttons[2].Enabled=menuSave.Enabled;

			// A $Temp folder left by an earlier run, which holds unsaved new projects, is removed
			// with all its contents at every start.
			projectsDir = new System.IO.DirectoryInfo(Common.executivePath.ToString() + "\\$Temp");
			if(projectsDir.Exists==true) projectsDir.Delete(true);

			// relatedFileName is compared with "" rather than null. An unset null value also
			// passes this test and reaches open_FileOfName. A bare or relative name is taken from
			// projects/, the current folder, and opened by its full path.
			if(!(Common.relatedFileName == ""))open_FileOfName(System.IO.Path.GetFullPath(Common.relatedFileName));
				

		}
		#endregion FormMain_Load

		#region Tree Project

		/// <summary>
		/// Opens the dialog matching the selected Project node by its exact text. On OK the node's
		/// flag becomes 1 and the root flag is recomputed from the three children: all 1 gives 1,
		/// otherwise any 0 gives 0, otherwise 2. For example children 1, 2, 1 give 2, and 1, 0, 2
		/// give 0.
		/// </summary>
		private void treeProject_DoubleClick(object sender, System.EventArgs e)
		{
			int xPos;
			int yPos;

			if("General Information".Equals(treeProject.SelectedNode.Text))
			{
				FormGeneralInformation fgi = new FormGeneralInformation();

				// The dialog receives the current design type and design year through its
				// properties before it is shown.
				fgi.prop_typeOfDesign = Common.typeOfDesign;
				fgi.prop_designYear = Common.designYear;
				//open GUI window at a position sensitive to the dimensions of the main window...
				//the formula is: mainform's x location, plus the width of the treeview,
				//plus half of the width of the rest of the form (just the part not covered by the tree), minus half of the child window.
				xPos = ((this.Left) + (panelLeft.Width) + ((this.Width) - (panelLeft.Width) - (fgi.Width) - 20) / 2);
				// With Left 0, panelLeft.Width 264, Width 950 and a 400-wide dialog, xPos is 264 +
				// (950 - 264 - 400 - 20) / 2 = 397, moved to 297 below; with Top 0,
				// panelLeft.Height 620 and a 300-high dialog, yPos is 160, moved to 190. Every
				// dialog in this form is placed the same way with its own offsets.
				yPos = ((this.Top) + ((panelLeft.Height) - (fgi.Height)) / 2);
				fgi.Left = xPos-100;
				fgi.Top = yPos+30;
				if(fgi.ShowDialog()==DialogResult.OK)
				{
					formMain_OKGeneralInformation=1;
					// After this dialog closes with OK, the Structure node icon is refreshed from
					// Common.OK_StructureInput, so any change to that flag in Common shows in the
					// tree.
					formMain_OKStructureInput = Common.OK_StructureInput;
					//if any different, first effected one's image changed, others unchanged
					if( (treeProject.Nodes[0].Nodes[0].ImageIndex ==1 ) && 
						(treeProject.Nodes[0].Nodes[1].ImageIndex ==1 ) &&  
						(treeProject.Nodes[0].Nodes[2].ImageIndex ==1 )    )
					{formMain_OKTreeProjects = 1;}
					else if ((treeProject.Nodes[0].Nodes[0].ImageIndex ==0 ) || 
						(treeProject.Nodes[0].Nodes[1].ImageIndex ==0 ) ||  
						(treeProject.Nodes[0].Nodes[2].ImageIndex ==0 ) )
					{formMain_OKTreeProjects = 0;}
					else {formMain_OKTreeProjects = 2;}

				}
			}

			// Unlike the other two branches, the root recomputation here runs whether the dialog
			// returns OK or not; on cancel it only rereads unchanged child icons.
			if("Project Identification".Equals(treeProject.SelectedNode.Text))
			{
				FormProjectIdentification fpi = new FormProjectIdentification();
				xPos = ((this.Left) + (panelLeft.Width) + ((this.Width) - (panelLeft.Width) - (fpi.Width) - 20) / 2);
				yPos = ((this.Top) + ((panelLeft.Height) - (fpi.Height)) / 2);
				fpi.Left = xPos-80;
				fpi.Top = yPos+30;
				if(fpi.ShowDialog()==DialogResult.OK)
				{
					formMain_OKProjectIdentification=1;
				}	
				//if any different, first effected one's image changed, others unchanged
				if( (treeProject.Nodes[0].Nodes[0].ImageIndex ==1 ) && 
					(treeProject.Nodes[0].Nodes[1].ImageIndex ==1 ) &&  
					(treeProject.Nodes[0].Nodes[2].ImageIndex ==1 )    )
				{formMain_OKTreeProjects = 1;}
				else if ( (treeProject.Nodes[0].Nodes[0].ImageIndex ==0 ) || 
					(treeProject.Nodes[0].Nodes[1].ImageIndex ==0 ) ||  
					(treeProject.Nodes[0].Nodes[2].ImageIndex ==0 ) )
				{formMain_OKTreeProjects = 0;}
				else {formMain_OKTreeProjects = 2;}

			}	

			// Analysis Parameters starts at flag 2 for a new project, so it already passes
			// checkTreeNodes even if this dialog is never opened; OK raises it to 1.
			if("Analysis Parameters & Criteria".Equals(treeProject.SelectedNode.Text))
			{
				FormAnalysisParameters fap = new FormAnalysisParameters();
				xPos = ((this.Left) + (panelLeft.Width) + ((this.Width) - (panelLeft.Width) - (fap.Width) - 20) / 2);
				yPos = ((this.Top) + ((panelLeft.Height) - (fap.Height)) / 2);
				fap.Left = xPos-80;
				fap.Top = yPos+30;
				if(fap.ShowDialog()==DialogResult.OK)
				{
					formMain_OKCriteria=1;
					//if any different, first effected one's image changed, others unchanged
					if( (treeProject.Nodes[0].Nodes[0].ImageIndex ==1 ) && 
						(treeProject.Nodes[0].Nodes[1].ImageIndex ==1 ) &&  
						(treeProject.Nodes[0].Nodes[2].ImageIndex ==1 )    )
					{formMain_OKTreeProjects = 1;}
					else if ( (treeProject.Nodes[0].Nodes[0].ImageIndex ==0 ) || 
						(treeProject.Nodes[0].Nodes[1].ImageIndex ==0 ) ||  
						(treeProject.Nodes[0].Nodes[2].ImageIndex ==0 ) )
					{formMain_OKTreeProjects = 0;}
					else {formMain_OKTreeProjects = 2;}
				}
			}	

		}

		/// <summary>
		/// Resets every Common input to the defaults of a new project and clears the results tree.
		/// It must assign every value writeVariableToFile writes, because a new project can be
		/// saved or analysed straight away. Some arrays below are filled in place and so must
		/// already be allocated; others are replaced with freshly sized arrays, which fixes the
		/// sizes the reader and writer loop over: three AC overlay layers, two existing and two
		/// subbase layers, five unbound materials.
		/// </summary>
		private void new_VariablePrepare()
		{

			#region formMain public variables
			Common.OK_GeneralInformation=0;
			Common.OK_ProjectIdentification=0;
			// Criteria starts at 2 rather than 0, and checkTreeNodes only rejects 0, so only the
			// other five sections must be opened before analysis.
			Common.OK_CriteriaAnalysisParameters=2;
			Common.OK_TrafficInput=0;
			Common.OK_ClimateInput=0;
			Common.OK_StructureInput=0;
			Common.OK_TreeProject=0;
			Common.OK_TreeInputs=0;

			// The icons are set from the freshly reset flags, so the tree shows the new project's
			// state at once.
			formMain_OKGeneralInformation = Common.OK_GeneralInformation;
			formMain_OKProjectIdentification=Common.OK_ProjectIdentification;
			formMain_OKCriteria = Common.OK_CriteriaAnalysisParameters;
			formMain_OKTrafficInput = Common.OK_TrafficInput;
			formMain_OKClimateInput = Common.OK_ClimateInput;
			formMain_OKStructureInput = Common.OK_StructureInput;
			formMain_OKTreeInputs = Common.OK_TreeInputs;
			formMain_OKTreeProjects = Common.OK_TreeProject;
			#endregion formMain public variables


			#region General Information
			Common.typeOfDesign=3;
			Common.ifSpecifyConstructionInfo=false;
			Common.designYear=15;
			Common.baseConstructionMonth=6;
			Common.baseConstructionYear=1990;
			Common.layerConstructionMonth=6;
			Common.layerConstructionYear=2000;
			Common.trafficOpenMonth=6;
			Common.trafficOpenYear=2000;
			// An empty description is written as length 0 followed by an empty line, which the
			// reader consumes as a zero-length read.
			Common.GeneralInformation_Description=""; 
			
			#endregion General Information


			#region Project Identification
			Common.ProjectIdentification_location="01 Paris";
			Common.ProjectIdentification_projectID ="60  DELTA";
			Common.ProjectIdentification_sectionID = "";
			Common.ProjectIdentification_functionClass=0;
			// The project date is stamped with the current time but saved as yyyyMMdd, so the time
			// of day is dropped on the next save and load.
			Common.ProjectIdentification_projectDate=System.DateTime.Now;
			Common.ProjectIdentification_stationFormat=0;
			Common.ProjectIdentification_stationBegin=" ";
			Common.ProjectIdentification_stationEnd=" ";
			Common.ProjectIdentification_trafficDirection=0;
			
			#endregion Project Identification


			#region Analysis Parameters
			Common.AnalysisParameters_ReflectiveCracking=50;
			Common.intLimit_Rutting=0.5;
			#endregion Analysis Parameters


			#region Traffic For Design
			// Traffic values are kept as strings exactly as typed; nothing here parses them.
			Common.TrafficDesign_monthlyESALs="1000";
			Common.TrafficDesign_tirePressure="100";
			Common.TrafficDesign_axleLoad="18";
			Common.TrafficDesign_speed="60";
			Common.TrafficDesign_ADT_Begin="2000";
			Common.TrafficDesign_ADT_End="3500";
			Common.TrafficDesign_20YearEASLs="3.0";

			// Both adjustment flags start at 2, the same third state used for the criteria node.
			Common.TrafficDesign_OKMonthlyAdjustment=2;
			Common.TrafficDesign_OKYearlyAdjustment=2;				
			// The twelve monthly ratios are written into the existing array, so it must already
			// hold at least twelve slots.
			for(int monthNo=0; monthNo<12; monthNo++)
				  Common.MonthlyAxleSetRepitition_adjustRatio[monthNo] ="1";
			

			Common.TrafficGrowthFactorForDesign_ifNoGrowth=true;	
			Common.TrafficGrowthFactorForDesign_ifLinearGrowth=false;
			Common.TrafficGrowthFactorForDesign_ifCompoundGrowth=false;
			Common.TrafficGrowthFactorForDesign_growthRate="4";
			
			#endregion Traffic For Desing

			#region Climate Input
			Common.ClimateInput_currentFileName="";
			Common.ClimateInput_latitude="";
			Common.ClimateInput_longitude="";
			Common.ClimateInput_Elevation="";
			Common.ClimateInput_ifSeasonal=false;
			Common.ClimateInput_annualWaterTable="10";
			// Four seasonal water-table entries are reset in place; the file stores exactly four.
			for(int i=0; i<4; i++)
				Common.ClimateInput_seasonWaterTable[i]="10";
			#endregion Climate Input
			

			#region Structure & Material Properties/infomation
			Common.StructureMaterial2_totalACoverlayers=1;
			Common.StructureMaterial2_totalExistinglayers=1;
			Common.StructureMaterial2_totalSubbaselayers=1;

			// Per-layer arrays are reset in place: three AC overlay slots and two each for
			// existing and subbase layers, the same counts the file reader loops over.
			for(int i=0; i<3; i++)
				Common.StructureMaterial2_ACoverlayDesignStatus[i] = false;
			for(int i=0; i<3; i++)
				Common.StructureMaterial2_ACoverlayerThickness[i] = 2;
			for(int i=0; i<2; i++)
				Common.StructureMaterial2_ExistingLayerThickness[i] = 8;
			for(int i=0; i<2; i++)
				Common.StructureMaterial2_SubbaseThickness[i] = 8;
			for(int i=0; i<3; i++)
				Common.StructureMaterial2_ACoverlayMaterialType[i] = 1;
			for(int i=0; i<2; i++)
				Common.StructureMaterial2_ExisinglayerMaterialType[i] = 0;
			for(int i=0; i<2; i++)
				Common.StructureMaterial2_SubbaselayerMaterialType[i] = 0;
			Common.StructureMaterial2_SubgradeMaterialType = 0;

			// Material-type names are replaced with new arrays of empty strings; writing them
			// later yields lines of bare commas.
			Common.StructureMaterial2_stringACoverlayMaterialType = new string[]{"","",""};
			Common.StructureMaterial2_stringExisinglayerMaterialType = new string[]{"",""};
			Common.StructureMaterial2_stringSubbaselayerMaterialType = new string[]{"",""};
			Common.StructureMaterial2_stringSubgradeMaterialType = "";

			// New int arrays start every layer's edit status at 0.
			Common.StructureMaterial2_ACoverlayerEditStatus = new int[3];
			Common.StructureMaterial2_ExistingLayerEditStatus = new int[2];
			Common.StructureMaterial2_SubbaseLayerEditStatus = new int[2];
			Common.StructureMaterial2_SubgradeEditStatus = 0;
			
			// Layer index numbers start as 1-based positions within each group.
			Common.StructureMaterial2_ACoverlayIndexNo = new int[] {1,2,3};
			Common.StructureMaterial2_ExisinglayerIndexNo = new int[] {1,2};
			Common.StructureMaterial2_SubbaselayerIndexNo = new int[] {1,2};


			#endregion Structure & Material Properties/infomation
			#region ASPHALT CONCRETE PROPERTY
			Common.AsphaltModulus_ifBinderGrading = new bool[]{true,true,true};
			Common.AsphaltModulus_ifBinderTestData = new bool[] {false,false,false};
			Common.AsphaltModulus_sRadioButtonLevelName = new string[]{"Level 3","Level 3","Level 3"};
			Common.AsphaltModulus_sMaterialType = new string[] {"","",""};
			Common.AsphaltModulus_sPoissonRatio = new string[]{"0.35","0.35","0.35"};
			Common.AsphaltModulus_sReferenceTemperature = new string[]{"70","70","70"};
			Common.AsphaltModulus_SuperpaveBinderGrading_OKEdit = new int[3];
			Common.AsphaltModulus_SuperpaveTestData_OKEdit = new int[3];
			Common.AsphaltModulus_FractureProperties_OKEdit = new int[3];
			Common.AsphaltModulus_RuttingProperties_OKEdit = new int[3];
			Common.AsphaltModulus_s3_4Retain = new string[]{"","",""};
			Common.AsphaltModulus_s3_8Retain = new string[]{"","",""};
			Common.AsphaltModulus_sNo4Retain = new string[]{"","",""};
			Common.AsphaltModulus_sNo200Pass = new string[]{"","",""};
			Common.AsphaltModulus_sAirVoid = new string[]{"8.5","8.5","8.5"};
			Common.AsphaltModulus_sVMA = new string[]{"17","17","17"};
			Common.AsphaltModulus_sThermalContraction = new string[]{"13.5","13.5","13.5"};
			Common.AsphaltModulus_NoOfTemperatures = new int[]{5,5,5};
			Common.AsphaltModulus_NoOfFrequencies = new int[]{6,6,6};

			// Each AC layer row has ten temperature slots, of which the first five match
			// AsphaltModulus_NoOfTemperatures; only that many are written, so the blank slots
			// never reach the file.
			Common.AsphaltModulus_TemperatureValues=new string[,]{
																	 {"14","40","70","100","130","","","","",""},
																	 {"14","40","70","100","130","","","","",""},
																	 {"14","40","70","100","130","","","","",""}};
			// Frequency rows likewise hold ten slots with the first six in use, matching
			// AsphaltModulus_NoOfFrequencies.
			Common.AsphaltModulus_FrequencyValues = new string[,]
																{ 
																	{"25","10","5","1","0.5","0.1","","","",""},
																	{"25","10","5","1","0.5","0.1","","","",""},
																	{"25","10","5","1","0.5","0.1","","","",""}};
			// Dynamic modulus values start as nulls; the writer concatenates them as empty text,
			// giving rows of bare commas until the user enters data.
			Common.AsphaltModulus_DynamicModulusValues = new string[3,10,10];
			Common.SuperpaveBinderTestData_Temperatures = new int[]{1,1,1};

			// Binder test rows have twenty slots with one temperature in use, as
			// SuperpaveBinderTestData_Temperatures records; the G and delta rows start null.
			Common.SuperpaveBinderTestData_TemperatureValues = new string[,]{
																				{"58","","","","","","","","","","","","","","","","","","",""},
																				{"58","","","","","","","","","","","","","","","","","","",""},
																				{"58","","","","","","","","","","","","","","","","","","",""}};
			Common.SuperpaveBinderTestData_GValues = new string[3,20];
			Common.SuperpaveBinderTestData_DeltaValues = new string[3,20];
			Common.FracturePropertyData_Temperatures = new int[]{1,1,1};
			Common.FracturePropertyData_TemperatureValues = new string[,]{{"77","","","",""},
																			 {"77","","","",""},
																			 {"77","","","",""}};
			Common.FracturePropertyData_AValues = new string[3,5];
			Common.FracturePropertyData_nValues = new string[3,5];
			Common.RuttingPropertyData_Temperatures = new int[]{1,1,1};
			Common.RuttingPropertyData_TemperatureValues = new string[,] {{"104","","","",""},
																			 {"104","","","",""},
																			 {"104","","","",""}};
			Common.RuttingPropertyData_AValues = new string[3,5];
			Common.RuttingPropertyData_nValues = new string[3,5];
			// Existing AC data covers two layers; the radio-button arrays created as new bool[2]
			// start false, so only Medium and Transverse are selected by default.
			Common.ExistingAC_ifLTE = new bool[]{true,true};
			Common.ExistingAC_Temperatures = new int[] {1,1};

			Common.ExistingAC_TemperatureValues = new string[,]{{"77","","","","","","","","","","","","","","","","","","",""},
																   {"77","","","","","","","","","","","","","","","","","","",""}};
			Common.ExistingAC_ResilientModulus = new string[,]{{"500","","","","","","","","","","","","","","","","","","",""},
																  {"500","","","","","","","","","","","","","","","","","","",""}};
			Common.ExistingAC_sPoissonRatio = new string[]{"0.35","0.35"};
			Common.ExistingAC_sCrackSpacing = new string[]{"15","15"};
			Common.ExistingAC_sLTE = new string[]{"70","70"};
			Common.ExistingAC_sLTE_STD = new string[]{"10","10"};
			Common.ExistingAC_ifRadioButtonLight        = new bool[2];
			Common.ExistingAC_ifRadioButtonMedium       = new bool[]{true,true};
			Common.ExistingAC_ifRadioButtonHeavy= new bool[2];
			Common.ExistingAC_ifRadioButtonAlligator    = new bool[2];
			Common.ExistingAC_ifRadioButtonLongitudinal = new bool[2];

			Common.ExistingAC_ifRadioButtonTransverse   = new bool[]{true,true};
			Common.ExistingAC_ifRadioButtonBlock        = new bool[2];

			Common.ExistingAC_ifRadioInputLTE       = new bool[2];

			Common.ExistingAC_sThermalContraction = new string[]{"13.5","13.5"};
			Common.ExistingCRCP_ResilientModulus = new string[]{"3000","3000"};
			Common.ExistingCRCP_sPoissonRatio = new string[]{"0.15","0.15"};
			Common.ExistingCRCP_sCrackSpacing = new string[]{"10","10"};
			Common.ExistingCRCP_sLTE = new string[]{"90","90"};
			Common.ExistingCRCP_sLTE_STD = new string[]{"10","10"};
			Common.ExistingCRCP_sThermalContraction = new string[]{"5.5","5.5"};
			Common.ExistingJPCP_ResilientModulus = new string[]{"4000","4000"};
			Common.ExistingJPCP_sPoissonRatio = new string[]{"0.15","0.15"};
			Common.ExistingJPCP_sCrackSpacing = new string[]{"15","15"};
			Common.ExistingJPCP_sLTE = new string[]{"70","70"};
			Common.ExistingJPCP_sLTE_STD = new string[]{"10","10"};
			Common.ExistingJPCP_sThermalContraction = new string[]{"5.5","5.5"};
			Common.PCC_StabilizedMaterial_sPoissonRatio = new string[]{"0.2","0.2"};
			Common.PCC_StabilizedMaterial_MinResilientModulus = new string[]{"200","200"};
			Common.PCC_StabilizedMaterial_RuptureModulus = new string[]{"200","200"};
			Common.PCC_StabilizedMaterial_ElasticModulus = new string[]{"200","200"};
			Common.PCC_StabilizedMaterial_sThermalContraction = new string[]{"5.5","5.5"};
			// Unbound material arrays have five entries, each with twelve monthly moduli that
			// start null.
			Common.UnboundMaterial_sPoissonRatio = new string[]{"0.35","0.35","0.4","0.4","0.4"};
			
			Common.UnboundMaterial_TypicalModulus = new string[]{"50","50","30","30","30"};
			Common.UnboundMaterial_MonthlyModulus = new string[5,12];
			Common.UnboundMaterial_radioLevel = new string[]{"level2","level2","level2","level2","level2"};
			#endregion
			#region SuperpaveBinderGrading
			Common.SuperpaveBinderGradingpgHighTempIndex = new int[]{3,3,3};
			Common.SuperpaveBinderGradingpgLowTempIndex = new int[]{2,2,2};
			// The grading type string and its two temperature indexes are stored separately;
			// nothing here derives one from the other.
			Common.SuperpaveBinderGradingTypeString = new string[]{"6422","6422","6422"};
			#endregion SuperpaveBinderGrading
			#region
			Common.Model_ReflectiveCrackingC1 ="-4.20";
			Common.Model_Beta = "5.0";
			Common.Model_Crackpropagation_ifSpecialAnalysis = false;
			Common.Model_Rutting_ifSpecialAnalysis = false;
			Common.Model_Rutting_k1 = "1.0";
			Common.Model_Rutting_k2 = "1.0";
			Common.Model_Crackpropagation_a1 = "15";
			Common.Model_Crackpropagation_a2 = "30";
			Common.Model_Crackpropagation_a3 = "1200";
			#endregion

			// treeResultStatus 0 means no stored results, so the next save writes no workbook row
			// numbers.
			Common.treeResultStatus=0;
			treeResults.Nodes[0].Nodes.Clear();
		
	}


		/// <summary>
		/// Lets the user pick a project file and loads it. The dialog starts in the current
		/// project's folder, or in projects when the current project still lives in $Temp.
		/// Cancelling the dialog changes nothing.
		/// </summary>
		private void open_FileToVariable()
		{
			if(Common.projectFolderName != Common.executivePath.ToString() + "\\$Temp")
			openFileDialog1.InitialDirectory = Common.projectFolderName;
			else openFileDialog1.InitialDirectory = Common.executivePath.ToString() + "\\projects";
			openFileDialog1.FileName = "";
			string prjFileName = "";

			if(openFileDialog1.ShowDialog()==DialogResult.OK)
			{
				prjFileName=openFileDialog1.FileName;
				// closeXLSfile runs after open_FileOfName returns, including when the file could
				// not be opened, so the old results workbook is closed either way.
				open_FileOfName(prjFileName);
				closeXLSfile();
				
			}
		}

		/// <summary>
		/// Loads a project file into Common by reading its lines in exactly the order
		/// writeVariableToFile writes them; headings and labels are skipped or cut off, never
		/// checked. Most lines are value then label, and Split with a limit keeps only the text
		/// before the first comma, so string values must not contain commas. Afterwards it rebuilds
		/// the tree icons, the results tree and the saved-state flags. Conversion errors are not
		/// caught here and reach the caller.
		/// </summary>
		private void open_FileOfName(string prjFileName)
		{
			string line;
			
			int pos,dotPos;

			// The project name is the text between the last backslash (or slash) and the last dot, and the
			// folder is everything before it. For example, "C:\\work\\Road.apj"
			// gives name "Road" and folder "C:\\work". A path with no dot makes dotPos -1, and
			// Substring then throws.
			pos = prjFileName.LastIndexOfAny("\\/".ToCharArray());
			dotPos = prjFileName.LastIndexOf(".");

			System.IO.FileStream inProject;
			try
			{
				// Only opening the stream is guarded; a missing or locked file shows a message and
				// returns before any Common value changes.
				inProject = new System.IO.FileStream(prjFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			}
			catch(System.Exception)
			{
				MessageBox.Show("Missing File: "+prjFileName);
				return;
			}
			// Name and folder are taken only after the file opened, so a failed open keeps the
			// current project's identity.
			Common.projectName = prjFileName.Substring(pos+1, (dotPos-pos-1));
			Common.projectFolderName = prjFileName.Substring(0,pos);

			System.IO.StreamReader sr= new System.IO.StreamReader(inProject);
			//General Information
			sr.ReadLine();
			line=sr.ReadLine().ToString();
			Common.typeOfDesign=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine().ToString();
			Common.ifSpecifyConstructionInfo=System.Convert.ToBoolean(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine().ToString();
			Common.designYear=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine().ToString();
			Common.baseConstructionMonth=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine().ToString();
			Common.baseConstructionYear=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine().ToString();
			Common.layerConstructionMonth=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine().ToString();
			Common.layerConstructionYear=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine().ToString();
			Common.trafficOpenMonth=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine().ToString();
			Common.trafficOpenYear=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine().ToString();
			int nLength;
			// The description is stored as its character count followed by the raw text, so it may
			// contain commas and line breaks. Exactly nLength characters are read with Read; a
			// file that ends early makes Read return -1, which Convert.ToChar rejects with an
			// exception.
			nLength=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line="";
			for(int pos3=0;pos3<nLength;pos3++)
			{
				char tempLine;
				tempLine=Convert.ToChar(sr.Read());
				line=line+tempLine;
			}
			Common.GeneralInformation_Description=line;


			//Project ID
			sr.ReadLine();
			// The first ReadLine finishes the description's own line, whose ending was not counted
			// in nLength; the second skips the Project Identification heading. For a description
			// "ab", the two characters are read, then the line break, then the heading.
			sr.ReadLine();
			line=sr.ReadLine().ToString();
			Common.ProjectIdentification_location=line.Split(",".ToCharArray(),2)[0].ToString();
			line=sr.ReadLine().ToString();
			Common.ProjectIdentification_projectID=line.Split(",".ToCharArray(),2)[0].ToString();
			line=sr.ReadLine().ToString();
			Common.ProjectIdentification_sectionID=line.Split(",".ToCharArray(),2)[0].ToString();
			line=sr.ReadLine().ToString();
			Common.ProjectIdentification_functionClass=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine().ToString();
			System.IFormatProvider provider = new System.Globalization.CultureInfo("de-DE", true);
			// The date is stored as eight digits in yyyyMMdd form, matching the writer; for a
			// digits-only pattern the German culture given here does not alter the result.
			Common.ProjectIdentification_projectDate=DateTime.ParseExact(line.Split(",".ToCharArray(),2)[0].ToString(),"yyyyMMdd",provider);
			line=sr.ReadLine().ToString();
			Common.ProjectIdentification_stationFormat=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine().ToString();
			Common.ProjectIdentification_stationBegin=line.Split(",".ToCharArray(),2)[0].ToString();
			line=sr.ReadLine().ToString();
			Common.ProjectIdentification_stationEnd=line.Split(",".ToCharArray(),2)[0].ToString();
			line=sr.ReadLine().ToString();
			Common.ProjectIdentification_trafficDirection=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			

			//Analysis Parameters
			sr.ReadLine();
			line=sr.ReadLine().ToString();
			// Doubles are parsed with the current culture, the same one the writer's ToString
			// uses, so the decimal separator depends on the machine's regional settings.
			Common.AnalysisParameters_ReflectiveCracking=System.Convert.ToDouble(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine().ToString();
			Common.intLimit_Rutting=System.Convert.ToDouble(line.Split(",".ToCharArray(),2)[0].ToString());


			// Skips the Traffic for Design heading; the growth-factor lines later in this section
			// carry no heading of their own.
			sr.ReadLine();
			//Traffic For Design
			line=sr.ReadLine().ToString();
			Common.TrafficDesign_monthlyESALs=line.Split(",".ToCharArray(),2)[0].ToString();
			line=sr.ReadLine().ToString();
			Common.TrafficDesign_tirePressure=line.Split(",".ToCharArray(),2)[0].ToString();
			line=sr.ReadLine().ToString();
			Common.TrafficDesign_axleLoad=line.Split(",".ToCharArray(),2)[0].ToString();
			line=sr.ReadLine().ToString();
			Common.TrafficDesign_speed=line.Split(",".ToCharArray(),2)[0].ToString();
			line=sr.ReadLine().ToString();
			Common.TrafficDesign_ADT_Begin=line.Split(",".ToCharArray(),2)[0].ToString();
			line=sr.ReadLine().ToString();
			Common.TrafficDesign_ADT_End=line.Split(",".ToCharArray(),2)[0].ToString();
			line=sr.ReadLine().ToString();
			Common.TrafficDesign_20YearEASLs=line.Split(",".ToCharArray(),2)[0].ToString();
			line=sr.ReadLine().ToString();
			Common.TrafficDesign_OKMonthlyAdjustment=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine().ToString();
			Common.TrafficDesign_OKYearlyAdjustment=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			// The monthly line holds twelve values, each followed by a comma, then a label: for
			// twelve ones Split gives thirteen parts and indexes 0 to 11 are the ratios.
			line=sr.ReadLine().ToString();
			for(int monthNo=0; monthNo<12; monthNo++)
				Common.MonthlyAxleSetRepitition_adjustRatio[monthNo]=line.Split(",".ToCharArray(),15)[monthNo].ToString();

			//Traffic Growth Factor For Design
			line=sr.ReadLine().ToString();
			Common.TrafficGrowthFactorForDesign_ifNoGrowth=System.Convert.ToBoolean(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine().ToString();
			Common.TrafficGrowthFactorForDesign_ifLinearGrowth=System.Convert.ToBoolean(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine().ToString();
			Common.TrafficGrowthFactorForDesign_ifCompoundGrowth=System.Convert.ToBoolean(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine().ToString();
			Common.TrafficGrowthFactorForDesign_growthRate=line.Split(",".ToCharArray(),2)[0].ToString();


			//ClimateInput
			sr.ReadLine();
			line=sr.ReadLine();
			Common.ClimateInput_currentFileName=line.Split(",".ToCharArray(),2)[0].ToString();
			line=sr.ReadLine();
			Common.ClimateInput_latitude=line.Split(",".ToCharArray(),2)[0].ToString();
			line=sr.ReadLine();
			Common.ClimateInput_longitude=line.Split(",".ToCharArray(),2)[0].ToString();
			line=sr.ReadLine();
			Common.ClimateInput_Elevation=line.Split(",".ToCharArray(),2)[0].ToString();
			line=sr.ReadLine();
			Common.ClimateInput_ifSeasonal=System.Convert.ToBoolean(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine();
			Common.ClimateInput_annualWaterTable=line.Split(",".ToCharArray(),2)[0].ToString();
			line=sr.ReadLine();
			// Four seasonal values plus the label give five parts, within the limit of six.
			for(int i=0; i<4; i++) Common.ClimateInput_seasonWaterTable[i]=line.Split(",".ToCharArray(),6)[i].ToString();

			//figure out the relative path
			if (Common.ClimateInput_currentFileName != "")
			{
				// When the stored climate file no longer exists, only its base name is kept and
				// the file is looked for as <startup>\projects\<name>.icm. For "D:\old\site1.icm"
				// the name is "site1". The new path is not checked for existence, and a name with
				// no dot makes Substring throw.
				System.IO.FileInfo outAverageWeatherFile = new System.IO.FileInfo(Common.ClimateInput_currentFileName);
				if(!(outAverageWeatherFile.Exists))
				{
					int pos4 = Common.ClimateInput_currentFileName.LastIndexOf("\\");
					int pos5 = Common.ClimateInput_currentFileName.LastIndexOf(".");
					string tempFileName = Common.ClimateInput_currentFileName.Substring(pos4+1,(pos5-pos4-1));
					Common.ClimateInput_currentFileName =
						Common.executivePath.ToString() + "\\projects\\" +
						tempFileName + ".icm";
				}
			}

			//Structure Infomaion
			sr.ReadLine();
			line=sr.ReadLine();
			// Layer totals are read before the per-layer arrays, but the arrays are always read at
			// full size (three, two, two) whatever the totals say.
			Common.StructureMaterial2_totalACoverlayers=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine();
			Common.StructureMaterial2_totalExistinglayers=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine();
			Common.StructureMaterial2_totalSubbaselayers=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());

			// Array lines use a Split limit of 5: three values plus the label make four parts and
			// two values make three, so the limit is never reached.
			line=sr.ReadLine();
			for(int i=0; i<3; i++)
				Common.StructureMaterial2_ACoverlayDesignStatus[i] = System.Convert.ToBoolean(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<3; i++)
				Common.StructureMaterial2_ACoverlayerThickness[i] = System.Convert.ToDouble(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<2; i++)
				Common.StructureMaterial2_ExistingLayerThickness[i] = System.Convert.ToDouble(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<2; i++)
				Common.StructureMaterial2_SubbaseThickness[i] = System.Convert.ToDouble(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<3; i++)
				Common.StructureMaterial2_ACoverlayMaterialType[i] = System.Convert.ToInt32(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<2; i++)
				Common.StructureMaterial2_ExisinglayerMaterialType[i] = System.Convert.ToInt32(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<2; i++)
				Common.StructureMaterial2_SubbaselayerMaterialType[i] = System.Convert.ToInt32(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			Common.StructureMaterial2_SubgradeMaterialType = System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());

			// Material-type names are stored as read and may be empty, since an empty string
			// between commas is still a valid part.
			line=sr.ReadLine();
			for(int i=0; i<3; i++)
				Common.StructureMaterial2_stringACoverlayMaterialType[i] = line.Split(",".ToCharArray(),5)[i];
			line=sr.ReadLine();
			for(int i=0; i<2; i++)
				Common.StructureMaterial2_stringExisinglayerMaterialType[i] = line.Split(",".ToCharArray(),5)[i];
			line=sr.ReadLine();
			for(int i=0; i<2; i++)
				Common.StructureMaterial2_stringSubbaselayerMaterialType[i] = line.Split(",".ToCharArray(),5)[i];
			line=sr.ReadLine();
			Common.StructureMaterial2_stringSubgradeMaterialType = line.Split(",".ToCharArray(),2)[0];

			line=sr.ReadLine();
			for(int i=0; i<3; i++)
				Common.StructureMaterial2_ACoverlayerEditStatus[i] = System.Convert.ToInt32(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<2; i++)
				Common.StructureMaterial2_ExistingLayerEditStatus[i] = System.Convert.ToInt32(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<2; i++)
				Common.StructureMaterial2_SubbaseLayerEditStatus[i] = System.Convert.ToInt32(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			Common.StructureMaterial2_SubgradeEditStatus = System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());

			line=sr.ReadLine();
			for(int i=0; i<3; i++)
				Common.StructureMaterial2_ACoverlayIndexNo[i]= System.Convert.ToInt32(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<2; i++)
				Common.StructureMaterial2_ExisinglayerIndexNo[i]= System.Convert.ToInt32(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<2; i++)
				Common.StructureMaterial2_SubbaselayerIndexNo[i]= System.Convert.ToInt32(line.Split(",".ToCharArray(),5)[i].ToString());
			

			//AsphaltConcreteProperty
			sr.ReadLine();

			// The per-layer asphalt flags, edit states and gradation values follow in the writer's
			// order, three values per line.
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.AsphaltModulus_ifBinderGrading[i]=System.Convert.ToBoolean(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.AsphaltModulus_ifBinderTestData[i]=System.Convert.ToBoolean(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.AsphaltModulus_sRadioButtonLevelName[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.AsphaltModulus_sPoissonRatio[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.AsphaltModulus_SuperpaveBinderGrading_OKEdit[i]=System.Convert.ToInt32(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.AsphaltModulus_SuperpaveTestData_OKEdit[i]=System.Convert.ToInt32(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.AsphaltModulus_FractureProperties_OKEdit[i]=System.Convert.ToInt32(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.AsphaltModulus_RuttingProperties_OKEdit[i]=System.Convert.ToInt32(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.AsphaltModulus_s3_4Retain[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.AsphaltModulus_s3_8Retain[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.AsphaltModulus_sNo4Retain[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.AsphaltModulus_sNo200Pass[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.AsphaltModulus_sAirVoid[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.AsphaltModulus_sVMA[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.AsphaltModulus_sThermalContraction[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			// Skips the DYNAMIC MODULUS heading; each of the three AC layers then has its own
			// labelled block.
			sr.ReadLine();
			// DYNAMIC MODULUS
			for(int i=0; i<3; i++)
			{
				sr.ReadLine();
				// Unlike other lines, the counts stand alone on their lines, so the whole line is
				// converted; a label added by the writer would break this read. The heading line
				// before each count and each value row is skipped.
				line=sr.ReadLine(); Common.AsphaltModulus_NoOfTemperatures[i]=System.Convert.ToInt32(line);
				sr.ReadLine();
				line=sr.ReadLine(); Common.AsphaltModulus_NoOfFrequencies[i]=System.Convert.ToInt32(line);
				sr.ReadLine();
				// Only the first NoOfTemperatures values are read; a count above ten runs past the
				// ten-column array and throws.
				line=sr.ReadLine();	for(int k=0; k<Common.AsphaltModulus_NoOfTemperatures[i]; k++) Common.AsphaltModulus_TemperatureValues[i,k]=line.Split(",".ToCharArray(),15)[k].ToString();
				sr.ReadLine();
				line=sr.ReadLine(); for(int k=0; k<Common.AsphaltModulus_NoOfFrequencies[i]; k++) Common.AsphaltModulus_FrequencyValues[i,k]=line.Split(",".ToCharArray(),15)[k].ToString();
				sr.ReadLine();
				// One row per temperature, each holding NoOfFrequencies values; the row count used
				// here must equal the number of rows written.
				for(int j=0; j<Common.AsphaltModulus_NoOfTemperatures[i]; j++)
				{
					line=sr.ReadLine();
					for(int k=0; k<Common.AsphaltModulus_NoOfFrequencies[i]; k++) Common.AsphaltModulus_DynamicModulusValues[i,j,k] = line.Split(",".ToCharArray(),15)[k];
				}
			}

			//Superpave Binder Test Data
			sr.ReadLine();
			// The counts line holds one temperature count per AC layer; each following three-line
			// group (temperatures, G, delta) reads that layer's count of values. A count of 0
			// leaves only the label on a line and reads nothing from it.
			line=sr.ReadLine(); for(int i=0; i<3; i++) Common.SuperpaveBinderTestData_Temperatures[i]=System.Convert.ToInt32(line.Split(",".ToCharArray(),15)[i].ToString());
			for(int i=0; i<3; i++) 
			{
				line=sr.ReadLine();
				for(int k=0; k<Common.SuperpaveBinderTestData_Temperatures[i]; k++) Common.SuperpaveBinderTestData_TemperatureValues[i,k]=line.Split(",".ToCharArray(),15)[k];
			}
			for(int i=0; i<3; i++) 
			{
				line=sr.ReadLine();
				for(int k=0; k<Common.SuperpaveBinderTestData_Temperatures[i]; k++) Common.SuperpaveBinderTestData_GValues[i,k]=line.Split(",".ToCharArray(),15)[k];
			}
			for(int i=0; i<3; i++) 
			{
				line=sr.ReadLine();
				for(int k=0; k<Common.SuperpaveBinderTestData_Temperatures[i]; k++) Common.SuperpaveBinderTestData_DeltaValues[i,k]=line.Split(",".ToCharArray(),15)[k];
			}
			//Fractrue Property Data
			sr.ReadLine();
			// Fracture data uses the same counts-then-three-groups layout, with five columns per
			// layer.
			line=sr.ReadLine(); for(int i=0; i<3; i++) Common.FracturePropertyData_Temperatures[i]=System.Convert.ToInt32(line.Split(",".ToCharArray(),15)[i].ToString());
			for(int i=0; i<3; i++)
			{
				line=sr.ReadLine();
				for(int k=0; k<Common.FracturePropertyData_Temperatures[i]; k++) Common.FracturePropertyData_TemperatureValues[i,k]=line.Split(",".ToCharArray(),15)[k];
			}
			for(int i=0; i<3; i++)
			{
				line=sr.ReadLine();
				for(int k=0; k<Common.FracturePropertyData_Temperatures[i]; k++) Common.FracturePropertyData_AValues[i,k]=line.Split(",".ToCharArray(),15)[k];
			}
			for(int i=0; i<3; i++)
			{
				line=sr.ReadLine();
				for(int k=0; k<Common.FracturePropertyData_Temperatures[i]; k++) Common.FracturePropertyData_nValues[i,k]=line.Split(",".ToCharArray(),15)[k];
			}
			//RuttingProperyt
			sr.ReadLine();
			// Rutting data uses the same layout as fracture data.
			line=sr.ReadLine(); for(int i=0; i<3; i++) Common.RuttingPropertyData_Temperatures[i]=System.Convert.ToInt32(line.Split(",".ToCharArray(),15)[i].ToString());
			for(int i=0; i<3; i++)
			{
				line=sr.ReadLine();
				for(int k=0; k<Common.RuttingPropertyData_Temperatures[i]; k++) Common.RuttingPropertyData_TemperatureValues[i,k]=line.Split(",".ToCharArray(),15)[k];
			}
			for(int i=0; i<3; i++)
			{
				line=sr.ReadLine();
				for(int k=0; k<Common.RuttingPropertyData_Temperatures[i]; k++) Common.RuttingPropertyData_AValues[i,k]=line.Split(",".ToCharArray(),15)[k];
			}
			for(int i=0; i<3; i++)
			{
				line=sr.ReadLine();
				for(int k=0; k<Common.RuttingPropertyData_Temperatures[i]; k++) Common.RuttingPropertyData_nValues[i,k]=line.Split(",".ToCharArray(),15)[k];
			}

			//ExistingAC_Property
			sr.ReadLine();

			line=sr.ReadLine();
			// The nine flag lines must stay in the writer's order (LTE, alligator, longitudinal,
			// transverse, block, input LTE, light, medium, heavy), which differs from the order
			// new_VariablePrepare assigns them.
			for(int i=0; i<2; i++) Common.ExistingAC_ifLTE[i]=System.Convert.ToBoolean(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingAC_ifRadioButtonAlligator[i]=System.Convert.ToBoolean(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingAC_ifRadioButtonLongitudinal[i]=System.Convert.ToBoolean(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingAC_ifRadioButtonTransverse[i]=System.Convert.ToBoolean(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingAC_ifRadioButtonBlock[i]=System.Convert.ToBoolean(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingAC_ifRadioInputLTE[i]=System.Convert.ToBoolean(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingAC_ifRadioButtonLight[i]=System.Convert.ToBoolean(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingAC_ifRadioButtonMedium[i]=System.Convert.ToBoolean(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingAC_ifRadioButtonHeavy[i]=System.Convert.ToBoolean(line.Split(",".ToCharArray(),5)[i].ToString());
			line=sr.ReadLine();
			// Each existing AC layer's temperature count fixes how many temperatures and resilient
			// moduli are read on its two lines; both tables have twenty columns.
			for(int i=0; i<2; i++) Common.ExistingAC_Temperatures[i]=System.Convert.ToInt32(line.Split(",".ToCharArray(),5)[i].ToString());
			for(int i=0; i<2; i++)
			{
				line=sr.ReadLine();
				for(int k=0; k<Common.ExistingAC_Temperatures[i]; k++) Common.ExistingAC_TemperatureValues[i,k]=line.Split(",".ToCharArray(),15)[k];
			}
			for(int i=0; i<2; i++)
			{
				line=sr.ReadLine();
				for(int k=0; k<Common.ExistingAC_Temperatures[i]; k++) Common.ExistingAC_ResilientModulus[i,k]=line.Split(",".ToCharArray(),15)[k];
			}
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingAC_sPoissonRatio[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingAC_sCrackSpacing[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingAC_sLTE[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingAC_sLTE_STD[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingAC_sThermalContraction[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			
			//ExistingCRCP_Property
			sr.ReadLine();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingCRCP_ResilientModulus[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingCRCP_sPoissonRatio[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingCRCP_sCrackSpacing[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingCRCP_sLTE[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingCRCP_sLTE_STD[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingCRCP_sThermalContraction[i]=line.Split(",".ToCharArray(),5)[i].ToString();

			//ExistingJPCP_Property
			sr.ReadLine();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingJPCP_ResilientModulus[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingJPCP_sPoissonRatio[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingJPCP_sCrackSpacing[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingJPCP_sLTE[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingJPCP_sLTE_STD[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.ExistingJPCP_sThermalContraction[i]=line.Split(",".ToCharArray(),5)[i].ToString();

			//PCCStabilizedMaterialProperty
			sr.ReadLine();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.PCC_StabilizedMaterial_sPoissonRatio[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.PCC_StabilizedMaterial_MinResilientModulus[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.PCC_StabilizedMaterial_RuptureModulus[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.PCC_StabilizedMaterial_ElasticModulus[i]=line.Split(",".ToCharArray(),5)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<2; i++) Common.PCC_StabilizedMaterial_sThermalContraction[i]=line.Split(",".ToCharArray(),5)[i].ToString();

			//UnboundMaterial_Property
			sr.ReadLine();
			line=sr.ReadLine();
			// Five unbound materials per line: five values plus the label give six parts, within
			// the limit of seven.
			for(int i=0; i<5; i++) Common.UnboundMaterial_sPoissonRatio[i]=line.Split(",".ToCharArray(),7)[i].ToString();
			line=sr.ReadLine();
			for(int i=0; i<5; i++) Common.UnboundMaterial_TypicalModulus[i]=line.Split(",".ToCharArray(),7)[i].ToString();
			for(int i=0; i<5; i++)
			{
				line=sr.ReadLine();
				// Twelve monthly moduli per material, one line each.
				for(int k=0; k<12; k++) Common.UnboundMaterial_MonthlyModulus[i,k]=line.Split(",".ToCharArray(),15)[k].ToString();
			}
			line=sr.ReadLine();
			for(int i=0; i<5; i++) Common.UnboundMaterial_radioLevel[i]=line.Split(",".ToCharArray(),7)[i].ToString();

			//SUperpaveBinderGrading
			sr.ReadLine();
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.SuperpaveBinderGradingpgHighTempIndex[i]=System.Convert.ToInt32(line.Split(",".ToCharArray(),7)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.SuperpaveBinderGradingpgLowTempIndex[i]=System.Convert.ToInt32(line.Split(",".ToCharArray(),7)[i].ToString());
			line=sr.ReadLine();
			for(int i=0; i<3; i++) Common.SuperpaveBinderGradingTypeString[i]=line.Split(",".ToCharArray(),7)[i].ToString();

			//Model Calibration/
			sr.ReadLine();

			line=sr.ReadLine();
			// This line holds C1, its label, Beta and Beta's label, so Beta is part 2. A line with
			// only C1 and its label gives two parts, and Model_Beta then keeps whatever value it
			// already had.
			Common.Model_ReflectiveCrackingC1=line.Split(",".ToCharArray(),10)[0];
			if(line.Split(",".ToCharArray(),10).Length>2) Common.Model_Beta = line.Split(",".ToCharArray(),10)[2];

			line=sr.ReadLine();
			// Rutting settings come before crack propagation here, in the same order as the
			// writer.
			Common.Model_Rutting_ifSpecialAnalysis = System.Convert.ToBoolean(line.Split(",".ToCharArray(),2)[0]);
			line=sr.ReadLine();
			Common.Model_Rutting_k1=line.Split(",".ToCharArray(),2)[0];
			line=sr.ReadLine();
			Common.Model_Rutting_k2=line.Split(",".ToCharArray(),2)[0];
			line=sr.ReadLine();
			Common.Model_Crackpropagation_ifSpecialAnalysis = System.Convert.ToBoolean(line.Split(",".ToCharArray(),2)[0]);
			line=sr.ReadLine();
			Common.Model_Crackpropagation_a1=line.Split(",".ToCharArray(),2)[0];
			line=sr.ReadLine();
			Common.Model_Crackpropagation_a2=line.Split(",".ToCharArray(),2)[0];
			line=sr.ReadLine();
			Common.Model_Crackpropagation_a3=line.Split(",".ToCharArray(),2)[0];
			
			//treeNods + GUI
			sr.ReadLine();
			// Section flags saved from the tree icons; they are pushed back into the icons once
			// the whole file has been read.
			line=sr.ReadLine();
			Common.OK_GeneralInformation = System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine();
			Common.OK_ProjectIdentification=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine();
			Common.OK_CriteriaAnalysisParameters = System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine();
			Common.OK_TrafficInput = System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine();
			Common.OK_ClimateInput = System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine();
			Common.OK_StructureInput = System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine();
			Common.OK_TreeInputs = System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			line=sr.ReadLine();
			Common.OK_TreeProject = System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());

			sr.ReadLine();
			line=sr.ReadLine();
			// When results were saved with the project (status 1), four workbook row numbers
			// follow, used to scroll the Input Summary sheet to each input section; with 0 the
			// file ends here.
			Common.treeResultStatus=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());

			if(Common.treeResultStatus==1)
			{
				line=sr.ReadLine();
				Common.GeneralInformationLineNo=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
				line=sr.ReadLine();
				Common.ClimateLineNo=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
				line=sr.ReadLine();
				Common.TrafficLineNo=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
				line=sr.ReadLine();
				Common.StructureMaterialPropertyLineNo=System.Convert.ToInt32(line.Split(",".ToCharArray(),2)[0].ToString());
			}
			
			// The root label shows the loaded name, for example "Project [Road]", and editing,
			// Save and Save as become available.
			treeProject.Nodes[0].Text="Project ["+Common.projectName+"]";
			treeProject.Enabled=true;
			treeInputs.Enabled=true;
			menuSave.Enabled=true;
			toolBar1.Buttons[2].Enabled=menuSave.Enabled;
			menuSaveAs.Enabled=true;
			

			//formMain public variables
			formMain_OKGeneralInformation = Common.OK_GeneralInformation;
			formMain_OKProjectIdentification=Common.OK_ProjectIdentification;
			formMain_OKCriteria = Common.OK_CriteriaAnalysisParameters;
			formMain_OKTrafficInput = Common.OK_TrafficInput;
			formMain_OKClimateInput = Common.OK_ClimateInput;
			formMain_OKStructureInput = Common.OK_StructureInput;
			formMain_OKTreeInputs = Common.OK_TreeInputs;
			formMain_OKTreeProjects = Common.OK_TreeProject;

			int tempValue=0;
			// The design layer is the first AC overlay layer, counted from 1 and within
			// totalACoverlayers, whose design status is true; 0 means none. With two layers and
			// statuses false, true, true it is 2, since the third status is outside the count.
			// analysis() repeats this rule.
			Common.designLayerNumber = tempValue;
			for(int i=1; i<=Common.StructureMaterial2_totalACoverlayers; i++)
			{
				if(Common.StructureMaterial2_ACoverlayDesignStatus[i-1])
				{
					tempValue=i;
					Common.designLayerNumber =i;
					break;
				}
			}

			// With stored results, the results tree is rebuilt the same way analysis() builds it
			// after a run: Input Summary with four input nodes, and Output Summary with a table
			// node and two plot nodes. Indexes 7, 8 and 9 refer to icons in imageList1.
			if(Common.treeResultStatus == 1)
			{
				treeResults.Nodes[0].Nodes.Clear();
				System.Windows.Forms.TreeNode treeNodeInput = new System.Windows.Forms.TreeNode("Input Summary",8,8);
				System.Windows.Forms.TreeNode treeNodeOutput = new System.Windows.Forms.TreeNode("Output Summary",8,8);

				System.Windows.Forms.TreeNode[] treeResultsArray = new System.Windows.Forms.TreeNode[]{treeNodeInput,treeNodeOutput};

				System.Windows.Forms.TreeNode generalInformation = new System.Windows.Forms.TreeNode("General Information",9,9);
				System.Windows.Forms.TreeNode trafficInputs = new System.Windows.Forms.TreeNode("Traffic",9,9);
				System.Windows.Forms.TreeNode climateInputs = new System.Windows.Forms.TreeNode("Climate",9,9);
				System.Windows.Forms.TreeNode structureMaterialInputs = new System.Windows.Forms.TreeNode("Structure & Material Properties",9,9);
				System.Windows.Forms.TreeNode[] inputArray = new System.Windows.Forms.TreeNode[]{generalInformation,trafficInputs,climateInputs,structureMaterialInputs};
				
				System.Windows.Forms.TreeNode general = new System.Windows.Forms.TreeNode();
				System.Windows.Forms.TreeNode[]  generalArray;
				
				// Analysis mode (no design layer) shows one summary table; design mode shows a
				// results table with three trial nodes, one per thickness run at the end of
				// analysis().
				if(Common.designLayerNumber==0)
				{
					general = new System.Windows.Forms.TreeNode("General Results Summary Table",9,9);
					generalArray = new System.Windows.Forms.TreeNode[]{};									   
				}
				else
				{
					general = new System.Windows.Forms.TreeNode("General Results Table",8,8);
					System.Windows.Forms.TreeNode trial1 = new System.Windows.Forms.TreeNode("Trial 1",9,9);
					System.Windows.Forms.TreeNode trial2 = new System.Windows.Forms.TreeNode("Trial 2",9,9);
					System.Windows.Forms.TreeNode trial3 = new System.Windows.Forms.TreeNode("Trial 3",9,9);
					generalArray = new System.Windows.Forms.TreeNode[]{trial1,trial2,trial3};
					general.Nodes.AddRange(generalArray);
				}
				System.Windows.Forms.TreeNode Reflective = new System.Windows.Forms.TreeNode("Reflective Cracking Plot",9,9);
				System.Windows.Forms.TreeNode ACRutting = new System.Windows.Forms.TreeNode("AC Rutting Plot",9,9);
				System.Windows.Forms.TreeNode[] outputArray = new System.Windows.Forms.TreeNode[]{general,Reflective,ACRutting};
									
				treeResults.Nodes[0].Nodes.AddRange(treeResultsArray);
				treeResults.Nodes[0].Nodes[0].Nodes.AddRange(inputArray);
				treeResults.Nodes[0].Nodes[1].Nodes.AddRange(outputArray);
				treeResults.ImageIndex=7;
				treeResults.SelectedImageIndex=7;
				treeResults.ExpandAll();
			}
			else
			{
				treeResults.Nodes[0].Nodes.Clear();
			}

			// A freshly opened project counts as saved and consistent with its results, so no save
			// prompt appears until something changes.
			ifNew = false;
			Common.ifNeedSave = false;
			Common.ifNeedSaveDueToOutput = false;
			Common.ifConsistent = true;
			statusClear();

			sr.Close();
			inProject.Close();

		}

		/// <summary>
		/// Asks for a file name and writes the project there. The old name and folder are kept so a
		/// failed write can restore them, and so the side files can be copied from the old working
		/// folder to the new one. A cancelled dialog changes nothing.
		/// </summary>
		private void saveAS_VariableToFile()
		{

			if(ifNew==true) saveFileDialog1.InitialDirectory = Common.executivePath.ToString() + "\\projects";
			else saveFileDialog1.InitialDirectory = Common.projectFolderName;
			// The file name box is seeded with the current name, for example "Project3" for a new
			// project.
			saveFileDialog1.FileName=Common.projectName;
			string oldProjectName = Common.projectName;
			string oldProjectFolderName = Common.projectFolderName;

			if(saveFileDialog1.ShowDialog()==DialogResult.OK)
			{
				string prjFileName=saveFileDialog1.FileName;
				int pos,dotPos;
				pos = prjFileName.LastIndexOfAny("\\/".ToCharArray());
				dotPos = prjFileName.LastIndexOf(".");
				// Name and folder are split as in open_FileOfName and set before writing, because
				// writeVariableToFile builds its path from them.
				Common.projectName = prjFileName.Substring(pos+1, (dotPos-pos-1));
				Common.projectFolderName = prjFileName.Substring(0,pos);
				// Results are kept only when something is unsaved and the last run completed: a
				// finished analysis (consistent, output changed) gives 1, a stopped or failed run
				// (inconsistent) gives 0, and unsaved input edits without a new run give 0. With
				// nothing unsaved the previous status stays.
				if((Common.ifNeedSave || Common.ifNeedSaveDueToOutput))
				{
					if( (Common.ifConsistent==true) && (Common.ifNeedSaveDueToOutput==true)) Common.treeResultStatus = 1;
					else Common.treeResultStatus = 0;
				}
				 
				
				if(!writeVariableToFile())
				{
					Common.projectName = oldProjectName;
					Common.projectFolderName = oldProjectFolderName;
					return;
				}
				if(Common.treeResultStatus==0)
				{
					treeResults.Nodes[0].Nodes.Clear();
				}
				statusClear();

				// Any open results workbook is closed before the side files are copied below.
				closeXLSfile();

				//copy "climate.tmp","thermal.tmp" to new folder
				System.IO.FileInfo origFile1 = new System.IO.FileInfo(oldProjectFolderName+"\\_"+ oldProjectName + "\\climate.tmp");
				// Each side file is copied from _<old name> in the old folder to _<new name> in
				// the new folder, overwriting, unless old and new folder and name match ignoring
				// case, when source and target would be the same file. The target folder exists
				// because writeVariableToFile has just created it.
				if(origFile1.Exists == true) if( !((oldProjectFolderName.ToUpper() == Common.projectFolderName.ToUpper() ) &&
					(oldProjectName.ToUpper() == Common.projectName.ToUpper()) )) origFile1.CopyTo(Common.projectFolderName + "\\_" + Common.projectName + "\\climate.tmp",true);
				System.IO.FileInfo origFile2 = new System.IO.FileInfo(oldProjectFolderName+"\\_"+ oldProjectName + "\\thermal.tmp");
				if(origFile2.Exists == true) if( !((oldProjectFolderName.ToUpper() == Common.projectFolderName.ToUpper() ) &&
					(oldProjectName.ToUpper() == Common.projectName.ToUpper()) )) origFile2.CopyTo(Common.projectFolderName + "\\_" + Common.projectName + "\\thermal.tmp",true);

				// The workbook and the _DebugSIF.csv file are carried over only when results are
				// kept with the project.
				if(Common.treeResultStatus==1)
				{
					System.IO.FileInfo origExcel = new System.IO.FileInfo(oldProjectFolderName+"\\_"+ oldProjectName+ "\\"+ oldProjectName+ ".xls");  
					if(origExcel.Exists == true) if( !((oldProjectFolderName.ToUpper() == Common.projectFolderName.ToUpper() ) &&
						(oldProjectName.ToUpper() == Common.projectName.ToUpper()) )) origExcel.CopyTo(Common.projectFolderName+"\\_"+ Common.projectName+ "\\"+ Common.projectName+ ".xls",true);
					System.IO.FileInfo origDebugFile = new System.IO.FileInfo(oldProjectFolderName+"\\_"+ oldProjectName+ "\\"+ oldProjectName+ "_DebugSIF.csv");  
					if(origDebugFile.Exists == true) if( !((oldProjectFolderName.ToUpper() == Common.projectFolderName.ToUpper() ) &&
						(oldProjectName.ToUpper() == Common.projectName.ToUpper()) )) origDebugFile.CopyTo(Common.projectFolderName+"\\_"+ Common.projectName+ "\\"+ Common.projectName+ "_DebugSIF.csv",true);
				}

				//a new project leaves its temporary folder behind; remove it
				if(ifNew==true)
				{
					// For a project that lived in $Temp, the temporary folder is emptied and
					// deleted once its files have been copied out; GetFiles lists only top-level
					// files, and Delete(true) removes the subfolders.
					System.IO.DirectoryInfo projectsDir = new System.IO.DirectoryInfo(Common.executivePath.ToString() + "\\$Temp");
					System.IO.FileInfo [] allFiles = projectsDir.GetFiles();
					foreach (System.IO.FileInfo outputDebugFileInfo in allFiles)
					{	
						outputDebugFileInfo.Delete();
					}
					projectsDir.Delete(true);
				}
				// The project now has a real file, so later saves skip the dialog.
				ifNew = false;
				Common.ifNeedSave = false;
				Common.ifNeedSaveDueToOutput = false;
				treeProject.Nodes[0].Text="Project ["+Common.projectName+"]";
				if(Common.treeResultStatus == 0) treeResults.Nodes[0].Nodes.Clear();

			}
		}

		/// <summary>
		/// Writes every Common input in a fixed line order that open_FileOfName reads back
		/// positionally. Each scalar line is "value,'label'". Each array line is its values, each
		/// followed by a comma, then a label. Keep this order identical to the reader. Returns
		/// false when the file cannot be created.
		/// </summary>
		private bool writeVariableToFile()
		{
			// FileMode.Create truncates an existing file of the same name, so the whole project is
			// rewritten on every save.
			string prjFileName = Common.projectFolderName + "\\" + Common.projectName + ".apj";
			System.IO.FileStream outProject;
			try
			{
				outProject = new System.IO.FileStream(prjFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			}
			catch(System.Exception)
			{
				MessageBox.Show("Failed in opening or creating file: "+prjFileName);
				return false;
			}

			//formMain public variables
			Common.OK_GeneralInformation=formMain_OKGeneralInformation;
			Common.OK_ProjectIdentification=formMain_OKProjectIdentification;
			Common.OK_CriteriaAnalysisParameters=formMain_OKCriteria;
			Common.OK_TrafficInput=formMain_OKTrafficInput;
			Common.OK_ClimateInput=formMain_OKClimateInput;
			Common.OK_StructureInput=formMain_OKStructureInput;
			Common.OK_TreeInputs=formMain_OKTreeInputs;
			Common.OK_TreeProject=formMain_OKTreeProjects;


			System.IO.StreamWriter sw = new System.IO.StreamWriter(outProject);
			sw.WriteLine("General Information");
			//General Information
			sw.WriteLine(Common.typeOfDesign.ToString()+",'typeOfDesign'");
			sw.WriteLine(Common.ifSpecifyConstructionInfo.ToString()+",'ifSpecifyConstructionInfo'");
			sw.WriteLine(Common.designYear.ToString()+",'designYears'");
			sw.WriteLine(Common.baseConstructionMonth.ToString()+",'baseConstructionMonth'");
			sw.WriteLine(Common.baseConstructionYear.ToString()+",'baseConstructionYear'");
			sw.WriteLine(Common.layerConstructionMonth.ToString()+",'layerConstructionMonth'");
			sw.WriteLine(Common.layerConstructionYear.ToString()+",'layerConstructionYear'");
			sw.WriteLine(Common.trafficOpenMonth.ToString()+",'trafficOpenMonth'");
			sw.WriteLine(Common.trafficOpenYear.ToString()+",'trafficOpenYear'");
			// The description's length goes on one line and the raw text on the next, so the
			// reader can take the text by count even when it holds commas or line breaks.
			sw.WriteLine(Common.GeneralInformation_Description.Length.ToString()+",'GeneralInformation_Description'");
			sw.WriteLine(Common.GeneralInformation_Description.ToString());

			//Project ID
			sw.WriteLine("Project Identification");
			sw.WriteLine(Common.ProjectIdentification_location+",'ProjectIdentification_location'");
			sw.WriteLine(Common.ProjectIdentification_projectID+",'ProjectIdentification_projectID'");
			sw.WriteLine(Common.ProjectIdentification_sectionID+",'ProjectIdentification_sectionID'");
			sw.WriteLine(Common.ProjectIdentification_functionClass.ToString()+",'ProjectIdentification_functionClass'");
			// yyyyMMdd keeps the saved date free of culture-specific formatting; open_FileOfName
			// parses this exact pattern.
			sw.WriteLine(Common.ProjectIdentification_projectDate.ToString("yyyyMMdd")+",'ProjectIdentification_projectDate'");
			sw.WriteLine(Common.ProjectIdentification_stationFormat.ToString()+",'ProjectIdentification_stationFormat'");
			sw.WriteLine(Common.ProjectIdentification_stationBegin+",'ProjectIdentification_stationBegin'");
			sw.WriteLine(Common.ProjectIdentification_stationEnd+",'ProjectIdentification_stationEnd'");
			sw.WriteLine(Common.ProjectIdentification_trafficDirection.ToString()+",'ProjectIdentification_trafficDirection'");



			//Analysis Parameters
			sw.WriteLine("Analysis Parameters");
			sw.WriteLine(Common.AnalysisParameters_ReflectiveCracking.ToString()+",'AnalysisParameters_ReflectiveCracking'");
			sw.WriteLine(Common.intLimit_Rutting.ToString()+",'AnalysisParameters_Rutting'");
			
			sw.WriteLine("Traffic for Design");
			//Traffic For Design
			sw.WriteLine(Common.TrafficDesign_monthlyESALs+",'TrafficDesign_monthlyESALs'");
			sw.WriteLine(Common.TrafficDesign_tirePressure+",'TrafficDesign_tirePressure'");
			sw.WriteLine(Common.TrafficDesign_axleLoad+",'TrafficDesign_axleLoad'");
			sw.WriteLine(Common.TrafficDesign_speed+",'TrafficDesign_speed'");
			sw.WriteLine(Common.TrafficDesign_ADT_Begin+",'TrafficDesign_ADT_Begin'");
			sw.WriteLine(Common.TrafficDesign_ADT_End+",'TrafficDesign_ADT_End'");
			sw.WriteLine(Common.TrafficDesign_20YearEASLs+",'TrafficDesign_20YearEASLs'");
			sw.WriteLine(Common.TrafficDesign_OKMonthlyAdjustment.ToString()+",'OKMonthlyAdjustment'");
			sw.WriteLine(Common.TrafficDesign_OKYearlyAdjustment.ToString()+",'OKYearlyAdjustment'");
			// Each array value is followed by a comma and the line ends with a label, for example
			// twelve "1," entries then "MonthlyAxleSetRepitition_adjustRatio". The reader ignores
			// the label, so its wording is free, but the number of values per line is fixed.
			for(int monthNo=0; monthNo<12; monthNo++)
				sw.Write(Common.MonthlyAxleSetRepitition_adjustRatio[monthNo].ToString()+",");
			sw.WriteLine("MonthlyAxleSetRepitition_adjustRatio");


			//Traffic Growth Factor For Design
			sw.WriteLine(Common.TrafficGrowthFactorForDesign_ifNoGrowth.ToString()+",'TrafficGrowthFactorForDesign_ifNoGrowth'");
			sw.WriteLine(Common.TrafficGrowthFactorForDesign_ifLinearGrowth.ToString()+",'TrafficGrowthFactorForDesign_ifLinearGrowth'");
			sw.WriteLine(Common.TrafficGrowthFactorForDesign_ifCompoundGrowth.ToString()+",'TrafficGrowthFactorForDesign_ifCompoundGrowth'");
			sw.WriteLine(Common.TrafficGrowthFactorForDesign_growthRate+",'TrafficGrowthFactorForDesign_growthRate'");


			sw.WriteLine("ClimateInput");
			//ClimateInput
			sw.WriteLine(Common.ClimateInput_currentFileName+",'ClimateInput_currentFileName'");
			sw.WriteLine(Common.ClimateInput_latitude+",'ClimateInput_latitude'");
			sw.WriteLine(Common.ClimateInput_longitude+",'ClimateInput_longitude'");
			sw.WriteLine(Common.ClimateInput_Elevation+",'ClimateInput_Elevation'");
			sw.WriteLine(Common.ClimateInput_ifSeasonal.ToString()+",'ClimateInput_ifSeasonal'");
			sw.WriteLine(Common.ClimateInput_annualWaterTable+",'annualWaterTable'");
			for(int i=0; i<4; i++) sw.Write(Common.ClimateInput_seasonWaterTable[i].ToString()+",");
			sw.WriteLine("ClimateInput_seasonWaterTable");

			// Heading lines are never compared when reading; only their count and position matter.
			sw.WriteLine("Structure Infomation");
			//Structure Infomaion
			sw.WriteLine(Common.StructureMaterial2_totalACoverlayers.ToString()+",'totalACoverlayers'");
			sw.WriteLine(Common.StructureMaterial2_totalExistinglayers.ToString()+",'totalExistinglayers'");
			sw.WriteLine(Common.StructureMaterial2_totalSubbaselayers.ToString()+",'totalSubbaselayers'");

			// Fixed-size loops write all three overlay slots and both existing and subbase slots
			// regardless of the layer totals above, matching the reader.
			for(int i=0; i<3; i++) sw.Write(Common.StructureMaterial2_ACoverlayDesignStatus[i].ToString()+",");
			sw.WriteLine("'design status'");
			for(int i=0; i<3; i++) sw.Write(Common.StructureMaterial2_ACoverlayerThickness[i].ToString()+",");
			sw.WriteLine("'AC overlay Thickness'");
			for(int i=0; i<2; i++) sw.Write(Common.StructureMaterial2_ExistingLayerThickness[i].ToString()+",");
			sw.WriteLine("'Existing Layer Thickness'");
			for(int i=0; i<2; i++) sw.Write(Common.StructureMaterial2_SubbaseThickness[i].ToString()+",");
			sw.WriteLine("'Base Thickenss'");
			for(int i=0; i<3; i++) sw.Write(Common.StructureMaterial2_ACoverlayMaterialType[i].ToString()+",");
			sw.WriteLine("'AC overlay material type'");
			for(int i=0; i<2; i++) sw.Write(Common.StructureMaterial2_ExisinglayerMaterialType[i].ToString()+",");
			sw.WriteLine("'Existing layer material type'");
			for(int i=0; i<2; i++) sw.Write(Common.StructureMaterial2_SubbaselayerMaterialType[i].ToString()+",");
			sw.WriteLine("'Subbase layer material type'");
			sw.Write(Common.StructureMaterial2_SubgradeMaterialType.ToString()+",");
			sw.WriteLine("'Subgrade layer material type'");
			for(int i=0; i<3; i++) sw.Write(Common.StructureMaterial2_stringACoverlayMaterialType[i]+",");
			sw.WriteLine("'AC overlay material type string'");
			for(int i=0; i<2; i++) sw.Write(Common.StructureMaterial2_stringExisinglayerMaterialType[i]+",");
			sw.WriteLine("'Existing layer material type string'");
			for(int i=0; i<2; i++) sw.Write(Common.StructureMaterial2_stringSubbaselayerMaterialType[i]+",");
			sw.WriteLine("'Subbase layer material type string'");
			sw.Write(Common.StructureMaterial2_stringSubgradeMaterialType.ToString()+",");
			sw.WriteLine("'Subgrade layer material type string'");

			for(int i=0; i<3; i++) sw.Write(Common.StructureMaterial2_ACoverlayerEditStatus[i].ToString()+",");
			sw.WriteLine("'ACoverlayerEditStatus'");
			for(int i=0; i<2; i++) sw.Write(Common.StructureMaterial2_ExistingLayerEditStatus[i].ToString()+",");
			sw.WriteLine("'ExistingLayerEditStatus'");
			for(int i=0; i<2; i++) sw.Write(Common.StructureMaterial2_SubbaseLayerEditStatus[i].ToString()+",");
			sw.WriteLine("'BaseLayerEditStatus'");
			sw.Write(Common.StructureMaterial2_SubgradeEditStatus.ToString()+",");
			sw.WriteLine("'SubgradeEditStatus'");

			for(int i=0; i<3; i++) sw.Write(Common.StructureMaterial2_ACoverlayIndexNo[i].ToString()+",");
			sw.WriteLine("'ACoverlayIndexNo'");
			for(int i=0; i<2; i++) sw.Write(Common.StructureMaterial2_ExisinglayerIndexNo[i].ToString()+",");
			sw.WriteLine("'ExisinglayerIndexNo'");
			for(int i=0; i<2; i++) sw.Write(Common.StructureMaterial2_SubbaselayerIndexNo[i].ToString()+",");
			sw.WriteLine("'BaselayerIndexNo'");

			sw.WriteLine("Asphalt Concrete Property");

			//AsphaltConcreteProperty
			for(int i=0; i<3; i++) sw.Write(Common.AsphaltModulus_ifBinderGrading[i].ToString()+",");
			sw.WriteLine("'ifBinderGrading'");
			for(int i=0; i<3; i++) sw.Write(Common.AsphaltModulus_ifBinderTestData[i].ToString()+",");
			sw.WriteLine("'ifBinderTestData'");
			for(int i=0; i<3; i++) sw.Write(Common.AsphaltModulus_sRadioButtonLevelName[i]+",");
			sw.WriteLine("'RadioButtonLevelName'");
			for(int i=0; i<3; i++) sw.Write(Common.AsphaltModulus_sPoissonRatio[i]+",");
			sw.WriteLine("'PoissonRatio'");
			for(int i=0; i<3; i++) sw.Write(Common.AsphaltModulus_SuperpaveBinderGrading_OKEdit[i].ToString()+",");
			sw.WriteLine("'AsphaltModulus_SuperpaveBinderGrading_OKEdit'");
			for(int i=0; i<3; i++) sw.Write(Common.AsphaltModulus_SuperpaveTestData_OKEdit[i].ToString()+",");
			sw.WriteLine("'AsphaltModulus_SuperpaveTestData_OKEdit'");
			for(int i=0; i<3; i++) sw.Write(Common.AsphaltModulus_FractureProperties_OKEdit[i].ToString()+",");
			sw.WriteLine("'AsphaltModulus_FractureProperties_OKEdit'");
			for(int i=0; i<3; i++) sw.Write(Common.AsphaltModulus_RuttingProperties_OKEdit[i].ToString()+",");
			sw.WriteLine("'AsphaltModulus_RuttingProperties_OKEdit'");
			for(int i=0; i<3; i++) sw.Write(Common.AsphaltModulus_s3_4Retain[i]+",");
			sw.WriteLine("'3_4Retain'");
			for(int i=0; i<3; i++) sw.Write(Common.AsphaltModulus_s3_8Retain[i]+",");
			sw.WriteLine("'s3_8Retain'");
			for(int i=0; i<3; i++) sw.Write(Common.AsphaltModulus_sNo4Retain[i]+",");
			sw.WriteLine("'No4Retain'");
			for(int i=0; i<3; i++) sw.Write(Common.AsphaltModulus_sNo200Pass[i]+",");
			sw.WriteLine("'No200Pass'");
			for(int i=0; i<3; i++) sw.Write(Common.AsphaltModulus_sAirVoid[i]+",");
			sw.WriteLine("'AirVoid'");
			for(int i=0; i<3; i++) sw.Write(Common.AsphaltModulus_sVMA[i]+",");
			sw.WriteLine("'VMA'");
			for(int i=0; i<3; i++) sw.Write(Common.AsphaltModulus_sThermalContraction[i]+",");
			sw.WriteLine("'ThermalContraction'");
			
			// DYNAMIC MODULUS
			sw.WriteLine("DYNAMIC MODULUS");
			// For each AC layer the counts stand alone on their lines with no label, because the
			// reader converts those whole lines. A count of 0 writes an empty value line.
			for(int i=0; i<3; i++)
			{
				sw.WriteLine("No. Of Temperatures");
				sw.WriteLine(Common.AsphaltModulus_NoOfTemperatures[i].ToString());
				sw.WriteLine("No. Of Frequencies");
				sw.WriteLine(Common.AsphaltModulus_NoOfFrequencies[i].ToString());
				sw.WriteLine("Temperature Values");
				for(int k=0; k<Common.AsphaltModulus_NoOfTemperatures[i]; k++)
				{
					sw.Write(Common.AsphaltModulus_TemperatureValues[i,k]+",");
				}
				sw.WriteLine();
				sw.WriteLine("Frequency Values");
				for(int k=0; k<Common.AsphaltModulus_NoOfFrequencies[i]; k++)
				{
					sw.Write(Common.AsphaltModulus_FrequencyValues[i,k]+",");
				}
				sw.WriteLine();
				sw.WriteLine("Dynamic Modulus Values");
				// One line per temperature with NoOfFrequencies values; unset entries are null and
				// come out as empty text between commas.
				for(int j=0; j<Common.AsphaltModulus_NoOfTemperatures[i]; j++)
				{
					for(int k=0; k<Common.AsphaltModulus_NoOfFrequencies[i]; k++)
						sw.Write(Common.AsphaltModulus_DynamicModulusValues[i,j,k]+",");
					sw.WriteLine();
				}
			}
			
			
			//Superpave Binder Test Data
			sw.WriteLine("Superpave Binder Test Data.");
			// The line of three counts is written before the per-layer rows that depend on it,
			// since the reader needs the counts first.
			for(int i=0; i<3; i++) sw.Write(Common.SuperpaveBinderTestData_Temperatures[i].ToString()+",");
			sw.WriteLine("Temperatures");
			for(int i=0; i<3; i++)
			{
				for(int k=0; k<Common.SuperpaveBinderTestData_Temperatures[i]; k++) sw.Write(Common.SuperpaveBinderTestData_TemperatureValues[i,k]+",");
				sw.WriteLine("TemperatureValues");
			}
			for(int i=0; i<3; i++)
			{
				for(int k=0; k<Common.SuperpaveBinderTestData_Temperatures[i]; k++) sw.Write(Common.SuperpaveBinderTestData_GValues[i,k]+",");
				sw.WriteLine("GValues");
			}
			for(int i=0; i<3; i++)
			{
				for(int k=0; k<Common.SuperpaveBinderTestData_Temperatures[i]; k++) sw.Write(Common.SuperpaveBinderTestData_DeltaValues[i,k]+",");
				sw.WriteLine("DeltaValues");
			}
			//Fractrue Property Data
			sw.WriteLine("Fracture Property Data.");
			for(int i=0; i<3; i++) sw.Write(Common.FracturePropertyData_Temperatures[i].ToString()+",");
			sw.WriteLine("Temperatures");
			for(int i=0; i<3; i++)
			{
				for(int k=0; k<Common.FracturePropertyData_Temperatures[i]; k++) sw.Write(Common.FracturePropertyData_TemperatureValues[i,k]+",");
				sw.WriteLine("TemperatureValues");
			}
			for(int i=0; i<3; i++)
			{
				for(int k=0; k<Common.FracturePropertyData_Temperatures[i]; k++) sw.Write(Common.FracturePropertyData_AValues[i,k]+",");
				sw.WriteLine("AValues");
			}
			for(int i=0; i<3; i++)
			{
				for(int k=0; k<Common.FracturePropertyData_Temperatures[i]; k++) sw.Write(Common.FracturePropertyData_nValues[i,k]+",");
				sw.WriteLine("nValues");
			}
			//RuttingPropertyData    
			sw.WriteLine("RuttingPropertyData Data.");
			for(int i=0; i<3; i++) sw.Write(Common.RuttingPropertyData_Temperatures[i].ToString()+",");
			sw.WriteLine("Temperatures");
			for(int i=0; i<3; i++)
			{
				for(int k=0; k<Common.RuttingPropertyData_Temperatures[i]; k++) sw.Write(Common.RuttingPropertyData_TemperatureValues[i,k]+",");
				sw.WriteLine("TemperatureValues");
			}
			for(int i=0; i<3; i++)
			{
				for(int k=0; k<Common.RuttingPropertyData_Temperatures[i]; k++) sw.Write(Common.RuttingPropertyData_AValues[i,k]+",");
				sw.WriteLine("AlphaValues");
			}
			for(int i=0; i<3; i++)
			{
				for(int k=0; k<Common.RuttingPropertyData_Temperatures[i]; k++) sw.Write(Common.RuttingPropertyData_nValues[i,k]+",");
				sw.WriteLine("muValues");
			}

			sw.WriteLine("Existing AC Property");
			//ExistingAC_Property
			for(int i=0; i<2; i++) sw.Write(Common.ExistingAC_ifLTE[i].ToString()+",");
			sw.WriteLine("'ExistingAC_ifLTE'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingAC_ifRadioButtonAlligator[i].ToString()+",");
			sw.WriteLine("'ExistingAC_ifRadioButtonAlligator'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingAC_ifRadioButtonLongitudinal[i].ToString()+",");
			sw.WriteLine("'ExistingAC_ifRadioButtonLongitudinal'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingAC_ifRadioButtonTransverse[i].ToString()+",");
			sw.WriteLine("'ExistingAC_ifRadioButtonTransverse'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingAC_ifRadioButtonBlock[i].ToString()+",");
			sw.WriteLine("'ExistingAC_ifRadioButtonBlock'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingAC_ifRadioInputLTE[i].ToString()+",");
			sw.WriteLine("'ExistingAC_ifRadioInputLTE'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingAC_ifRadioButtonLight[i].ToString()+",");
			sw.WriteLine("'ExistingAC_ifRadioButtonLight'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingAC_ifRadioButtonMedium[i].ToString()+",");
			sw.WriteLine("'ExistingAC_ifRadioButtonMedium'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingAC_ifRadioButtonHeavy[i].ToString()+",");
			sw.WriteLine("'ExistingAC_ifRadioButtonHeavy'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingAC_Temperatures[i].ToString()+",");
			sw.WriteLine("'ExistingAC_Temperatures'");
			// Two rows per table, one per existing AC layer, each holding that layer's temperature
			// count of values.
			for(int i=0; i<2; i++)
			{
				for(int k=0; k<Common.ExistingAC_Temperatures[i]; k++) sw.Write(Common.ExistingAC_TemperatureValues[i,k]+",");
				sw.WriteLine("ExistingAC_TemperatureValues");
			}
			for(int i=0; i<2; i++)
			{
				for(int k=0; k<Common.ExistingAC_Temperatures[i]; k++) sw.Write(Common.ExistingAC_ResilientModulus[i,k]+",");
				sw.WriteLine("ExistingAC_ResilientModulus");
			}
			for(int i=0; i<2; i++) sw.Write(Common.ExistingAC_sPoissonRatio[i].ToString()+",");
			sw.WriteLine("'ExistingAC_sPoissonRatio'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingAC_sCrackSpacing[i].ToString()+",");
			sw.WriteLine("'ExistingAC_sCrackSpacing'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingAC_sLTE[i].ToString()+",");
			sw.WriteLine("'ExistingAC_sLTE'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingAC_sLTE_STD[i].ToString()+",");
			sw.WriteLine("'ExistingAC_sLTE_STD'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingAC_sThermalContraction[i].ToString()+",");
			sw.WriteLine("'ExistingAC_sThermalContraction'"); 
			
			//ExistingCRCP_Property
			sw.WriteLine("Existing CRCP Property");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingCRCP_ResilientModulus[i]+",");
			sw.WriteLine("'ExistingCRCP_ResilientModulus'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingCRCP_sPoissonRatio[i]+",");
			sw.WriteLine("'ExistingCRCP_sPoissonRatio'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingCRCP_sCrackSpacing[i]+",");
			sw.WriteLine("'ExistingCRCP_sCrackSpacing'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingCRCP_sLTE[i]+",");
			sw.WriteLine("'ExistingCRCP_sLTE'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingCRCP_sLTE_STD[i]+",");
			sw.WriteLine("'ExistingCRCP_sLTE_STD'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingCRCP_sThermalContraction[i]+",");
			sw.WriteLine("'ExistingCRCP_sThermalContraction'");

			//ExistingJPCP_Property
			sw.WriteLine("Existing JPCP Property");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingJPCP_ResilientModulus[i]+",");
			sw.WriteLine("'ExistingJPCP_ResilientModulus'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingJPCP_sPoissonRatio[i]+",");
			sw.WriteLine("'ExistingJPCP_sPoissonRatio'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingJPCP_sCrackSpacing[i]+",");
			sw.WriteLine("'ExistingJPCP_sCrackSpacing'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingJPCP_sLTE[i]+",");
			sw.WriteLine("'ExistingJPCP_sLTE'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingJPCP_sLTE_STD[i]+",");
			sw.WriteLine("'ExistingJPCP_sLTE_STD'");
			for(int i=0; i<2; i++) sw.Write(Common.ExistingJPCP_sThermalContraction[i]+",");
			sw.WriteLine("'ExistingJPCP_sThermalContraction'");
			
			//PCC_StabilizedMaterial_Property
			sw.WriteLine("PCC Stabilized Material Property");
			for(int i=0; i<2; i++) sw.Write(Common.PCC_StabilizedMaterial_sPoissonRatio[i]+",");
			sw.WriteLine("'PCC_StabilizedMaterial_sPoissonRatio'");
			for(int i=0; i<2; i++) sw.Write(Common.PCC_StabilizedMaterial_MinResilientModulus[i]+",");
			sw.WriteLine("'PCC_StabilizedMaterial_MinResilientModulus'");
			for(int i=0; i<2; i++) sw.Write(Common.PCC_StabilizedMaterial_RuptureModulus[i]+",");
			sw.WriteLine("'PCC_StabilizedMaterial_RuptureModulus'");
			for(int i=0; i<2; i++) sw.Write(Common.PCC_StabilizedMaterial_ElasticModulus[i]+",");
			sw.WriteLine("'PCC_StabilizedMaterial_ElasticModulus'");
			for(int i=0; i<2; i++) sw.Write(Common.PCC_StabilizedMaterial_sThermalContraction[i]+",");
			sw.WriteLine("'PCC_StabilizedMaterial_sThermalContraction'");

			//UnboundMaterial_Property
			sw.WriteLine("Unbound Material Property");
			for(int i=0; i<5; i++) sw.Write(Common.UnboundMaterial_sPoissonRatio[i]+",");
			sw.WriteLine("'UnboundMaterial_sPoissonRatio'");
			for(int i=0; i<5; i++) sw.Write(Common.UnboundMaterial_TypicalModulus[i]+",");
			sw.WriteLine("'UnboundMaterial_TypicalModulus'");
			for(int i=0; i<5; i++)
			{
				for(int j=0; j<12; j++) sw.Write(Common.UnboundMaterial_MonthlyModulus[i,j]+",");
				sw.WriteLine("UnboundMaterial_MonthlyModulus");
			}
			for(int i=0; i<5; i++) sw.Write(Common.UnboundMaterial_radioLevel[i]+",");
			sw.WriteLine("'UnboundMaterial_radioLevel'");

			//SUperpaveBinderGrading
			sw.WriteLine("SuperpaveBinderGrading");
			for(int i=0; i<3; i++) sw.Write(Common.SuperpaveBinderGradingpgHighTempIndex[i].ToString()+",");
			sw.WriteLine("'SuperpaveBinderGradingpgHighTempIndex'");
			for(int i=0; i<3; i++) sw.Write(Common.SuperpaveBinderGradingpgLowTempIndex[i].ToString()+",");
			sw.WriteLine("'SuperpaveBinderGradingpgLowTempIndex'");
			for(int i=0; i<3; i++) sw.Write(Common.SuperpaveBinderGradingTypeString[i].ToString()+",");
			sw.WriteLine("'SuperpaveBinderGradingTypeString'");
			
			//Model Calibration/
			sw.WriteLine("Model Calibration");
			// C1 and Beta share one line with a label after each; the reader takes Beta from part
			// 2.
			sw.WriteLine(Common.Model_ReflectiveCrackingC1+",'Model_ReflectiveCrackingC1',"+Common.Model_Beta+",'Model_Beta'");
			sw.WriteLine(Common.Model_Rutting_ifSpecialAnalysis.ToString()+",'Model_Rutting_ifSpecialAnalysis'");
			sw.WriteLine(Common.Model_Rutting_k1+",'Model_Rutting_k1'");
			sw.WriteLine(Common.Model_Rutting_k2+",'Model_Rutting_k2'");
			sw.WriteLine(Common.Model_Crackpropagation_ifSpecialAnalysis.ToString()+",'Model_Crackpropagation_ifSpecialAnalysis'");
			sw.WriteLine(Common.Model_Crackpropagation_a1+",'Model_Crackpropagation_k1'");
			sw.WriteLine(Common.Model_Crackpropagation_a2+",'Model_Crackpropagation_k2'");
			sw.WriteLine(Common.Model_Crackpropagation_a3+",'Model_Crackpropagation_k3'");


			//treeNods + GUI
			sw.WriteLine("Tree Nodes");
			// Flag lines are written in the order the reader assigns them before copying them into
			// the icons.
			sw.WriteLine(Common.OK_GeneralInformation.ToString()+",'OK_GeneralInformation'");
			sw.WriteLine(Common.OK_ProjectIdentification.ToString()+",'OK_ProjectIdentification'");
			sw.WriteLine(Common.OK_CriteriaAnalysisParameters.ToString()+",'OK_CriteriaAnalysisParameters'");
			sw.WriteLine(Common.OK_TrafficInput.ToString()+",'OK_TrafficInput'");
			sw.WriteLine(Common.OK_ClimateInput.ToString()+",'OK_ClimateInput'");
			sw.WriteLine(Common.OK_StructureInput.ToString()+",'OK_StructureInput'");
			sw.WriteLine(Common.OK_TreeInputs.ToString()+",'OK_TreeInputs'");
			sw.WriteLine(Common.OK_TreeProject.ToString()+",'OK_TreeProject'");

			sw.WriteLine("Tree Results Status");
			sw.WriteLine(Common.treeResultStatus.ToString()+",'treeResultStatus'");
			// The four row numbers are written only with status 1, matching the reader, which
			// stops after the status line otherwise.
			if(Common.treeResultStatus==1)
			{
				sw.WriteLine(Common.GeneralInformationLineNo.ToString()+",'GeneralInformationLineNo'");
				sw.WriteLine(Common.ClimateLineNo.ToString()+",'ClimateLineNo'");
				sw.WriteLine(Common.TrafficLineNo.ToString()+",'TrafficLineNo'");
				sw.WriteLine(Common.StructureMaterialPropertyLineNo.ToString()+",'StructureMaterialPropertyLineNo'");
			}
			sw.Close();
			outProject.Close();
			
			// The _<name> folder beside the file holds the project's working and result files;
			// CreateSubdirectory also succeeds when it already exists.
			System.IO.DirectoryInfo projectDir = new System.IO.DirectoryInfo(Common.projectFolderName);
			projectDir.CreateSubdirectory("_" + Common.projectName);
			return true;
		}


		#endregion Tree Project


        #region Tree Inputs

		/// <summary>
		/// Opens the dialog for the selected input node by its exact text and updates flags on OK.
		/// Traffic leads to the design dialog when Common.bPavementDesign is true and to the
		/// performance dialog otherwise, which adds five sub-nodes under Traffic. The top-level
		/// branches roll Traffic, Climate and Structure up into the Inputs root with the same
		/// all-1, any-0, else-2 rule as the project tree.
		/// </summary>
		private void treeInputs_DoubleClick(object sender, System.EventArgs e)
		{
			int xPos;
			int yPos;
			if("Traffic".Equals(treeInputs.SelectedNode.Text))
			{
				if(Common.bPavementDesign)
				{
					FormTrafficInputForDesign ftif =new FormTrafficInputForDesign();
					xPos = ((this.Left) + (panelLeft.Width) + ((this.Width) - (panelLeft.Width) - (ftif.Width) - 20) / 2);
					yPos = ((this.Top) + ((panelLeft.Height) - (ftif.Height)) / 2);
					ftif.Left = xPos-100;
					ftif.Top = yPos+30;
					if(ftif.ShowDialog()==DialogResult.OK)
					{
						// The design branch sets Traffic to 1 and recomputes the Inputs root; with
						// flags 1, 1, 2 the root becomes 2.
						formMain_OKTrafficInput=1;
						
						//if any different, first effected one's image changed, others unchanged
						if( (treeInputs.Nodes[0].Nodes[0].ImageIndex ==1 ) && 
							(treeInputs.Nodes[0].Nodes[1].ImageIndex ==1 ) &&  
							(treeInputs.Nodes[0].Nodes[2].ImageIndex ==1 )    )
						{formMain_OKTreeInputs = 1;}
						else if ( (treeInputs.Nodes[0].Nodes[0].ImageIndex ==0 ) || 
							(treeInputs.Nodes[0].Nodes[1].ImageIndex ==0 ) ||  
							(treeInputs.Nodes[0].Nodes[2].ImageIndex ==0 ) )
						{formMain_OKTreeInputs = 0;}
						else {formMain_OKTreeInputs = 2;}

					}
				}
				else
				{
					FormTrafficInputForPerformance ftigp = new FormTrafficInputForPerformance();
					xPos = ((this.Left) + (panelLeft.Width) + ((this.Width) - (panelLeft.Width) - (ftigp.Width) - 20) / 2);
					yPos = ((this.Top) + ((panelLeft.Height) - (ftigp.Height)) / 2);
					ftigp.Left = xPos-100;
					ftigp.Top = yPos+30;
					if(ftigp.ShowDialog()==DialogResult.OK)
					{
						formMain_OKTrafficInput=1;
						// The performance branch rebuilds the five sub-nodes each time; they are
						// created with icons 2 and 0 but all set to 1 below, since the dialog has
						// just returned OK.
						treeInputs.Nodes[0].Nodes[0].Nodes.Clear();
						System.Windows.Forms.TreeNode tif_treeNode1 = new System.Windows.Forms.TreeNode("Monthly Adjustment",2,2);
						System.Windows.Forms.TreeNode tif_treeNode2 = new System.Windows.Forms.TreeNode("Yearly Adjustment",2,2);
						System.Windows.Forms.TreeNode tif_treeNode3 = new System.Windows.Forms.TreeNode("Vehicle Distribution",2,2);
						System.Windows.Forms.TreeNode tif_treeNode4 = new System.Windows.Forms.TreeNode("Axle Load Distribution",2,2);
						System.Windows.Forms.TreeNode tif_treeNode5 = new System.Windows.Forms.TreeNode("Number Axle/Vechile",0,0);
						System.Windows.Forms.TreeNode[] tif_treeArray = new System.Windows.Forms.TreeNode[]{
																															tif_treeNode1,tif_treeNode2,tif_treeNode3,tif_treeNode4,tif_treeNode5};
						treeInputs.Nodes[0].Nodes[0].Nodes.AddRange(tif_treeArray);

						
						for(int i=0; i<5; i++) 
						{
							treeInputs.Nodes[0].Nodes[0].Nodes[i].SelectedImageIndex=1;
							treeInputs.Nodes[0].Nodes[0].Nodes[i].ImageIndex=1;
						}
						treeInputs.Nodes[0].Nodes[0].Expand();

						if( (treeInputs.Nodes[0].Nodes[0].ImageIndex ==1 ) && 
							(treeInputs.Nodes[0].Nodes[1].ImageIndex ==1 ) &&  
							(treeInputs.Nodes[0].Nodes[2].ImageIndex ==1 )    )
						{formMain_OKTreeInputs = 1;}
						else if ( (treeInputs.Nodes[0].Nodes[0].ImageIndex ==0 ) || 
							(treeInputs.Nodes[0].Nodes[1].ImageIndex ==0 ) ||  
							(treeInputs.Nodes[0].Nodes[2].ImageIndex ==0 ) )
						{formMain_OKTreeInputs = 0;}
						else {formMain_OKTreeInputs = 2;}

						// At Level 2 the sub-nodes are removed again after the rollup, leaving
						// Traffic without children.
						if(Common.TrafficInputForPerformance_sRadioButtonLevelName=="Level 2")
						{
							treeInputs.Nodes[0].Nodes[0].Nodes.Clear();
						}
					}
				}
			}

			// Climate and Structure follow the same OK-then-rollup pattern as the design traffic
			// branch.
			if("Climate".Equals(treeInputs.SelectedNode.Text))
			{
				FormClimaticDataInput fcdi = new FormClimaticDataInput();
				xPos = ((this.Left) + (panelLeft.Width) + ((this.Width) - (panelLeft.Width) - (fcdi.Width) - 20) / 2);
				yPos = ((this.Top) + ((panelLeft.Height) - (fcdi.Height)) / 2);
				fcdi.Left = xPos-100;
				fcdi.Top = yPos+30;
				if(fcdi.ShowDialog()==DialogResult.OK)
				{
					formMain_OKClimateInput=1;
					//if any different, first effected one's image changed, others unchanged
					if( (treeInputs.Nodes[0].Nodes[0].ImageIndex ==1 ) && 
						(treeInputs.Nodes[0].Nodes[1].ImageIndex ==1 ) &&  
						(treeInputs.Nodes[0].Nodes[2].ImageIndex ==1 )    )
					{formMain_OKTreeInputs = 1;}
					else if ( (treeInputs.Nodes[0].Nodes[0].ImageIndex ==0 ) || 
						(treeInputs.Nodes[0].Nodes[1].ImageIndex ==0 ) ||  
						(treeInputs.Nodes[0].Nodes[2].ImageIndex ==0 ) )
					{formMain_OKTreeInputs = 0;}
					else {formMain_OKTreeInputs = 2;}

				}
			}

			if("Structure & Material Properties".Equals(treeInputs.SelectedNode.Text))
			{
				FormStructureMaterial2 fsm2 = new FormStructureMaterial2();
				xPos = ((this.Left) + (panelLeft.Width) + ((this.Width) - (panelLeft.Width) - (fsm2.Width) - 20) / 2);
				yPos = ((this.Top) + ((panelLeft.Height) - (fsm2.Height)) / 2);
				fsm2.Left = xPos-100;
				fsm2.Top = yPos+30;
				if(fsm2.ShowDialog()==DialogResult.OK)
				{
					formMain_OKStructureInput=1;
					//if any different, first effected one's image changed, others unchanged
					if( (treeInputs.Nodes[0].Nodes[0].ImageIndex ==1 ) && 
						(treeInputs.Nodes[0].Nodes[1].ImageIndex ==1 ) &&  
						(treeInputs.Nodes[0].Nodes[2].ImageIndex ==1 )    )
					{formMain_OKTreeInputs = 1;}
					else if ( (treeInputs.Nodes[0].Nodes[0].ImageIndex ==0 ) || 
						(treeInputs.Nodes[0].Nodes[1].ImageIndex ==0 ) ||  
						(treeInputs.Nodes[0].Nodes[2].ImageIndex ==0 ) )
					{formMain_OKTreeInputs = 0;}
					else {formMain_OKTreeInputs = 2;}
				}
			}
			// The five traffic sub-nodes share one rule: the chosen node becomes 1, then Traffic
			// takes 1 if all five are 1, 0 if any is 0, else 2. Only Traffic changes here; the
			// Inputs root keeps its icon until a top-level input dialog closes with OK. Indexes 0
			// to 4 rely on all five sub-nodes existing, which holds because they are only ever
			// added as a group.
			if("Monthly Adjustment".Equals(treeInputs.SelectedNode.Text))
			{
				FormMonthlyAdjustment ftmaa = new FormMonthlyAdjustment();
				xPos = ((this.Left) + (panelLeft.Width) + ((this.Width) - (panelLeft.Width) - (ftmaa.Width) - 20) / 2);
				yPos = ((this.Top) + ((panelLeft.Height) - (ftmaa.Height)) / 2);
				ftmaa.Left = xPos-20;
				ftmaa.Top = yPos+30;
				if(ftmaa.ShowDialog()==DialogResult.OK)
				{
					treeInputs.SelectedNode.ImageIndex=1;
					treeInputs.SelectedNode.SelectedImageIndex=1;
					// For example, with sub-flags 1, 2, 2, 2, 0 Traffic becomes 0, and with 1, 1,
					// 1, 1, 2 it becomes 2.
					if((treeInputs.Nodes[0].Nodes[0].Nodes[0].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[1].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[2].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[3].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[4].ImageIndex ==1 )    )
					{
						treeInputs.Nodes[0].Nodes[0].ImageIndex = 1;
						treeInputs.Nodes[0].Nodes[0].SelectedImageIndex = 1;
					}
					else if ((treeInputs.Nodes[0].Nodes[0].Nodes[0].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[1].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[2].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[3].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[4].ImageIndex ==0 ) )
					{
						treeInputs.Nodes[0].Nodes[0].ImageIndex = 0;
						treeInputs.Nodes[0].Nodes[0].SelectedImageIndex = 0;
					}
					else
					{
						treeInputs.Nodes[0].Nodes[0].ImageIndex = 2;
						treeInputs.Nodes[0].Nodes[0].SelectedImageIndex = 2;
					}
				}
			}

			// Same pattern for the yearly growth dialog.
			if("Yearly Adjustment".Equals(treeInputs.SelectedNode.Text))
			{
				FormTrafficGrowthFactor ftgf = new FormTrafficGrowthFactor();
				xPos = ((this.Left) + (panelLeft.Width) + ((this.Width) - (panelLeft.Width) - (ftgf.Width) - 20) / 2);
				yPos = ((this.Top) + ((panelLeft.Height) - (ftgf.Height)) / 2);
				ftgf.Left = xPos-20;
				ftgf.Top = yPos+30;
				if(ftgf.ShowDialog()==DialogResult.OK)
				{
					treeInputs.SelectedNode.ImageIndex=1;
					treeInputs.SelectedNode.SelectedImageIndex=1;
					if((treeInputs.Nodes[0].Nodes[0].Nodes[0].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[1].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[2].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[3].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[4].ImageIndex ==1 )    )
					{
						treeInputs.Nodes[0].Nodes[0].ImageIndex = 1;
						treeInputs.Nodes[0].Nodes[0].SelectedImageIndex = 1;
					}
					else if ((treeInputs.Nodes[0].Nodes[0].Nodes[0].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[1].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[2].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[3].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[4].ImageIndex ==0 ) )
					{
						treeInputs.Nodes[0].Nodes[0].ImageIndex = 0;
						treeInputs.Nodes[0].Nodes[0].SelectedImageIndex = 0;
					}
					else
					{
						treeInputs.Nodes[0].Nodes[0].ImageIndex = 2;
						treeInputs.Nodes[0].Nodes[0].SelectedImageIndex = 2;
					}
				}
			}

			// Same pattern for the vehicle distribution dialog.
			if("Vehicle Distribution".Equals(treeInputs.SelectedNode.Text))
			{
				FormVehicleClassDistribution fvcd = new FormVehicleClassDistribution();
				xPos = ((this.Left) + (panelLeft.Width) + ((this.Width) - (panelLeft.Width) - (fvcd.Width) - 20) / 2);
				yPos = ((this.Top) + ((panelLeft.Height) - (fvcd.Height)) / 2);
				fvcd.Left = xPos-20;
				fvcd.Top = yPos+30;
				if(fvcd.ShowDialog()==DialogResult.OK)
				{
					treeInputs.SelectedNode.ImageIndex=1;
					treeInputs.SelectedNode.SelectedImageIndex=1;
					if((treeInputs.Nodes[0].Nodes[0].Nodes[0].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[1].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[2].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[3].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[4].ImageIndex ==1 )    )
					{
						treeInputs.Nodes[0].Nodes[0].ImageIndex = 1;
						treeInputs.Nodes[0].Nodes[0].SelectedImageIndex = 1;
					}
					else if ((treeInputs.Nodes[0].Nodes[0].Nodes[0].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[1].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[2].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[3].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[4].ImageIndex ==0 ) )
					{
						treeInputs.Nodes[0].Nodes[0].ImageIndex = 0;
						treeInputs.Nodes[0].Nodes[0].SelectedImageIndex = 0;
					}
					else
					{
						treeInputs.Nodes[0].Nodes[0].ImageIndex = 2;
						treeInputs.Nodes[0].Nodes[0].SelectedImageIndex = 2;
					}
				}
			}
			// Same pattern for the axle load distribution dialog.
			if("Axle Load Distribution".Equals(treeInputs.SelectedNode.Text))
			{
				FormAxleLoadDistribution fald = new FormAxleLoadDistribution();
				xPos = ((this.Left) + (panelLeft.Width) + ((this.Width) - (panelLeft.Width) - (fald.Width) - 20) / 2);
				yPos = ((this.Top) + ((panelLeft.Height) - (fald.Height)) / 2);
				fald.Left = xPos-80;
				fald.Top = yPos+30;
				if(fald.ShowDialog()==DialogResult.OK)
				{
					treeInputs.SelectedNode.ImageIndex=1;
					treeInputs.SelectedNode.SelectedImageIndex=1;
					if((treeInputs.Nodes[0].Nodes[0].Nodes[0].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[1].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[2].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[3].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[4].ImageIndex ==1 )    )
					{
						treeInputs.Nodes[0].Nodes[0].ImageIndex = 1;
						treeInputs.Nodes[0].Nodes[0].SelectedImageIndex = 1;
					}
					else if ((treeInputs.Nodes[0].Nodes[0].Nodes[0].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[1].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[2].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[3].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[4].ImageIndex ==0 ) )
					{
						treeInputs.Nodes[0].Nodes[0].ImageIndex = 0;
						treeInputs.Nodes[0].Nodes[0].SelectedImageIndex = 0;
					}
					else
					{
						treeInputs.Nodes[0].Nodes[0].ImageIndex = 2;
						treeInputs.Nodes[0].Nodes[0].SelectedImageIndex = 2;
					}
				}
			}
			// Same pattern for the axles-per-vehicle dialog.
			if("Number Axle/Vechile".Equals(treeInputs.SelectedNode.Text))
			{
				FormNumberAxles fna = new FormNumberAxles();
				xPos = ((this.Left) + (panelLeft.Width) + ((this.Width) - (panelLeft.Width) - (fna.Width) - 20) / 2);
				yPos = ((this.Top) + ((panelLeft.Height) - (fna.Height)) / 2);
				fna.Left = xPos-80;
				fna.Top = yPos+30;
				if(fna.ShowDialog()==DialogResult.OK)
				{
					treeInputs.SelectedNode.ImageIndex=1;
					treeInputs.SelectedNode.SelectedImageIndex=1;

					if((treeInputs.Nodes[0].Nodes[0].Nodes[0].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[1].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[2].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[3].ImageIndex ==1 ) &&
						(treeInputs.Nodes[0].Nodes[0].Nodes[4].ImageIndex ==1 )    )
					{
						treeInputs.Nodes[0].Nodes[0].ImageIndex = 1;
						treeInputs.Nodes[0].Nodes[0].SelectedImageIndex = 1;
					}
					else if ((treeInputs.Nodes[0].Nodes[0].Nodes[0].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[1].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[2].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[3].ImageIndex ==0 ) ||
						(treeInputs.Nodes[0].Nodes[0].Nodes[4].ImageIndex ==0 ) )
					{
						treeInputs.Nodes[0].Nodes[0].ImageIndex = 0;
						treeInputs.Nodes[0].Nodes[0].SelectedImageIndex = 0;
					}
					else
					{
						treeInputs.Nodes[0].Nodes[0].ImageIndex = 2;
						treeInputs.Nodes[0].Nodes[0].SelectedImageIndex = 2;
					}
				}
			}
		}

		/// <summary>
		/// Exit menu: when anything is unsaved it asks Yes/No/Cancel. Cancel keeps the program
		/// open; Yes saves through saveToProject; No drops results and, for a project that has a
		/// file, rereads that file and writes it back, replacing every Common value with the saved
		/// ones. $Temp and any open workbook are removed before Close, and Close raises Closing,
		/// where FormMain_Closing asks again if the flags are still set, as after No on a
		/// never-saved project.
		/// </summary>
		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			//save confirmation
			string strSave;
			string savePro;
			MessageBoxButtons messageButton;
			DialogResult saveChanges;
			if(Common.ifNeedSave || Common.ifNeedSaveDueToOutput)
			{
				strSave = "Save changes to project?";
				savePro = "TxACOL";
				messageButton = MessageBoxButtons.YesNoCancel;
				saveChanges=MessageBox.Show(this,strSave, savePro, 
					messageButton, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				if(saveChanges==DialogResult.Cancel) return;
				if(saveChanges==DialogResult.Yes)
				{
					saveToProject();
					
				}
				else
				{
					if(Common.ifNeedSaveDueToOutput)
					{
						// Setting treeResultStatus to 0 only lasts when there is no file to
						// reload; open_FileOfName reads the status back from the file.
						Common.treeResultStatus=0;
					}
					if(ifNew == false) 
					{
						open_FileOfName(Common.projectFolderName + "\\" + Common.projectName + ".apj");
						writeVariableToFile();
					}
				}
			}
			System.IO.DirectoryInfo projectsDir = new System.IO.DirectoryInfo(Common.executivePath.ToString() + "\\$Temp");
			if(projectsDir.Exists==true) projectsDir.Delete(true);
			closeXLSfile();
			Close();

		}

		private void FormMain_Resize(object sender, System.EventArgs e)
		{
		}


		#endregion Tree Inputs


		#region menu

		/// <summary>
		/// Switches to design traffic input: removes any traffic sub-nodes and resets the three
		/// input flags and the Inputs root to 0, so every input must be revisited before
		/// checkTreeNodes passes again. Nothing happens if the item is already checked.
		/// </summary>
		private void miPavementDesign_Click(object sender, System.EventArgs e)
		{
			if(!miPavementDesign.Checked)
			{
				miPavementPrediction.Checked=false;
				miPavementDesign.Checked = true;
				Common.bPavementDesign = true;

				treeInputs.Nodes[0].Nodes[0].Nodes.Clear();
				for(int i=0; i<3; i++)
				{
					treeInputs.Nodes[0].Nodes[i].SelectedImageIndex=0;
					treeInputs.Nodes[0].Nodes[i].ImageIndex=0;
				}
				treeInputs.Nodes[0].SelectedImageIndex=0;
				treeInputs.Nodes[0].ImageIndex=0;

			}
		}

		/// <summary>
		/// Switches to performance traffic input; at Level 1 it rebuilds the five traffic sub-nodes
		/// and resets the three input flags and the Inputs root to 0. At other levels only the mode
		/// and the check marks change.
		/// </summary>
		private void miPavementPrediction_Click(object sender, System.EventArgs e)
		{
			if(!miPavementPrediction.Checked)
			{
				miPavementPrediction.Checked=true;
				miPavementDesign.Checked = false;
				Common.bPavementDesign = false;
			
				if(Common.TrafficInputForPerformance_sRadioButtonLevelName=="Level 1")
				{
					treeInputs.Nodes[0].Nodes[0].Nodes.Clear();
					System.Windows.Forms.TreeNode tif_treeNode1 = new System.Windows.Forms.TreeNode("Monthly Adjustment",2,2);
					System.Windows.Forms.TreeNode tif_treeNode2 = new System.Windows.Forms.TreeNode("Yearly Adjustment",2,2);
					System.Windows.Forms.TreeNode tif_treeNode3 = new System.Windows.Forms.TreeNode("Vehicle Distribution",2,2);
					System.Windows.Forms.TreeNode tif_treeNode4 = new System.Windows.Forms.TreeNode("Axle Load Distribution",2,2);
					System.Windows.Forms.TreeNode tif_treeNode5 = new System.Windows.Forms.TreeNode("Number Axle/Vechile",0,0);
					System.Windows.Forms.TreeNode[] tif_treeArray = new System.Windows.Forms.TreeNode[]{
																															tif_treeNode1,tif_treeNode2,tif_treeNode3,tif_treeNode4,tif_treeNode5};
					treeInputs.Nodes[0].Nodes[0].Nodes.AddRange(tif_treeArray);

						
					for(int i=0; i<3; i++) 
					{
						treeInputs.Nodes[0].Nodes[i].SelectedImageIndex=0;
						treeInputs.Nodes[0].Nodes[i].ImageIndex=0;
					}
					treeInputs.Nodes[0].SelectedImageIndex=0;
					treeInputs.Nodes[0].ImageIndex=0;
					treeInputs.Nodes[0].Nodes[0].Expand();
				}
			}
		}

		private void treeProject_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
		}

		private void treeProject_BeforeCollapse(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
		}

		private void treeInputs_BeforeCollapse(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
		}

		private void treeInputs_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
		}

		private void panelLeft_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		private void splitter2_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
		}





		private void panel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}
		#endregion menu

		private void treeProject_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
		}

		private void treeInputs_AfterSelect_1(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
		}

		/// <summary>
		/// Opens the model calibration dialog; whatever it returns, this form changes no flag and
		/// no save state.
		/// </summary>
		private void menuModelCalibration_Click(object sender, System.EventArgs e)
		{
			menuUserModel.Checked=false;

			int xPos;
			int yPos;
			
			FormModel fm = new FormModel();
			xPos = ((this.Left) + (panelLeft.Width) + ((this.Width) - (panelLeft.Width) - (fm.Width) - 20) / 2);
			yPos = ((this.Top) + ((panelLeft.Height) - (fm.Height)) / 2);
			fm.Left = xPos-80;
			fm.Top = yPos+30;

			if(fm.ShowDialog()==DialogResult.OK)
			{
			}
		}

		/// <summary>
		/// Runs after buttonAnalysis_MouseDown has found every section visited and raised Click. A
		/// new project always goes through the save-as dialog first, with a message when it has
		/// unsaved input; if that dialog is cancelled the run still goes ahead in the $Temp working
		/// folder. An existing project is saved before the run.
		/// </summary>
		private void buttonAnalysis_Click(object sender, System.EventArgs e)
		{
			if(ifNew)
				if(Common.ifNeedSave) MessageBox.Show("You just created a new project, please provide a name for the project and save the input information before running analysis. ");
			saveToProject();
			analysis();
		}

		private void fillProgressBarICM()
		{
		}

		/// <summary>
		/// Runs the whole calculation on the UI thread in stages: temperature data from an external
		/// program, assembled input, the calculation, and the Excel output. Application.DoEvents
		/// lets the Stop button set Common.ifUserTerminate, and each later stage is skipped once
		/// that flag is set. With no design layer it averages three runs; otherwise it searches for
		/// an overlay thickness and records three trials around it. Finally it rebuilds the results
		/// tree and restores the controls.
		/// </summary>
		private void analysis()
		{

			#region set all variables and close excel
			// Same first-design-layer rule as open_FileOfName, recomputed because the structure
			// may have been edited since loading.
			Common.designLayerNumber=0;
			for(int i=1; i<=Common.StructureMaterial2_totalACoverlayers; i++)
			{
				if(Common.StructureMaterial2_ACoverlayDesignStatus[i-1])
				{
					Common.designLayerNumber=i;
					break;
				}
			}


			// Every control that could change the project or start another run is disabled until
			// the end of this method, since DoEvents would otherwise deliver their clicks mid-run.
			buttonAnalysis.Visible=false;
			btnStop.Visible=true;

			Common.ifUserTerminate=false;
			Common.ifTerminatedDueToError=false;
			lblStatus.Visible = false;
			lblICMInfo.Visible = false;
			lblGeneralInput.Visible = false;
			lblCalculate.Visible = false;
			lblSaveToExcel.Visible = false;
			panelInformation.Refresh();
			
			buttonAnalysis.Enabled=false;
			
			ProgressBarCalc.Visible=false;
			ProgressBarICM.Visible=false;
			ProgressBarSaveToExcel.Visible=false;
			
			treeInputs.Enabled = false;
			treeProject.Enabled = false;
			toolBar1.Enabled = false;
			menuItem1.Enabled = false;
			menuItem4.Enabled = false;
			
			// The results workbook is closed and the results tree emptied because this run
			// replaces them.
			closeXLSfile();
			treeResults.Nodes[0].Nodes.Clear();

			lblStatus.Text="Analysis Status: Running";
			lblStatus.ForeColor = System.Drawing.Color.Red;
			lblStatus.Visible = true;
			panelInformation.Refresh();
			// This DoEvents lets the Running label paint before the first long stage.
			System.Windows.Forms.Application.DoEvents();

			#endregion

			#region INLAND generates temperature data etc.
			// Stage 1 writes the temperature input, runs the external generator through
			// generate_thermalFile, and, unless the user stopped it during that wait, writes the
			// thermal file.
			if(Common.ifUserTerminate==false)
			{
				lblICMInfo.Text="Generate temperature data file...";
				lblICMInfo.ForeColor = System.Drawing.Color.Red;
				lblICMInfo.Visible = true;
				ProgressBarICM.Value=0;
				ProgressBarICM.Visible=true;
				panelInformation.Refresh();

				SIFCalc.saveToICM();
				generate_thermalFile();

				if(Common.ifUserTerminate==false)
				{
					SIFCalc.openWriteThermalFile();

					lblICMInfo.Text="Generate temperature data file...Done";
					lblICMInfo.ForeColor = System.Drawing.Color.Green;
					ProgressBarICM.Visible=false;
					panelInformation.Refresh();
				}
			}
			#endregion INLAND generates temperature data etc.
			#region General Input
			// Stage 2 writes and reads back the general input together with the thermal file. Its
			// label is marked done without checking the stop flag again.
			if(Common.ifUserTerminate==false)
			{
				lblGeneralInput.Text="Assemble traffic and structure data...";
				lblGeneralInput.ForeColor = System.Drawing.Color.Red;
				lblGeneralInput.Visible = true;
				panelInformation.Refresh();

				SIFCalc.saveToGeneralInput();
				SIFCalc.openThermalFile();
				SIFCalc.readGeneralInput();

				lblGeneralInput.Text="Assemble traffic and structure data...Done";
				lblGeneralInput.ForeColor = System.Drawing.Color.Green;
				panelInformation.Refresh();
			}
			#endregion General Input

			//Calculate
			System.Windows.Forms.Application.DoEvents();
			if(Common.ifUserTerminate==false)
			{
				lblCalculate.Text="Calculate pavement responses and predict reflective cracking and AC rutting...";
				lblCalculate.ForeColor = System.Drawing.Color.Red;
				lblCalculate.Visible = true;
				panelInformation.Refresh();
				// Analysis mode: no layer is being designed, so the given structure is run three
				// times, once per LTEIndex value -1, 1 and 0, and the three monthly reflective
				// cracking series are averaged.
				if(Common.designLayerNumber==0)
				{
					ProgressBarCalc.Value=0;
					ProgressBarCalc.Visible=true;

					int[] LTEIndex = {-1,1,0};
					double[][] RCRR = new double[3][];

					// monthRC is replaced with a fixed-size array before the runs and with the
					// averaged series afterwards.
					SIFCalc.monthRC = new double[1205];

					System.GC.Collect();   

					for(int j=0; j<3; j++)
					{
						SIFCalc.LTEIndex=LTEIndex[j];
						SIFCalc.mainCalculate();
						RCRR[j] = new double[SIFCalc.designMonths+2];
						RCRR[j] = SIFCalc.generateNewMonthRCR();
					}
					//calculate the averuge
					double[] RCRR_AVER = new double[SIFCalc.designMonths+2];
					// Entries 1 to designMonths+1 are averaged and entry 0 stays 0. For one month,
					// values of 10, 14 and 12 give 12.
					for(int i=1; i<=SIFCalc.designMonths+1; i++)
						RCRR_AVER[i]=(RCRR[0][i]+RCRR[1][i]+RCRR[2][i])/3;

					SIFCalc.monthRC= RCRR_AVER;

					// calcMonths is reset to designMonths - 1 for the averaged series, for example
					// 179 for 180 design months.
					SIFCalc.calcMonths=SIFCalc.designMonths-1;


					if(Common.ifUserTerminate==false)
					{
						lblCalculate.Text="Calculate pavement responses and predict reflective cracking and AC rutting...Done";
						lblCalculate.ForeColor = System.Drawing.Color.Green;
						ProgressBarCalc.Visible=false;
						panelInformation.Refresh();
					}

					//save To Excel
					System.Windows.Forms.Application.DoEvents();
					if(Common.ifUserTerminate==false)
					{
						lblSaveToExcel.Text="Generate and save the output in the format of Excel spread sheet...";
						lblSaveToExcel.ForeColor = System.Drawing.Color.Red;
						lblSaveToExcel.Visible = true;
						panelInformation.Refresh();
						ProgressBarSaveToExcel.Value=0;
						ProgressBarSaveToExcel.Visible=true;
						SIFCalc.resultOutput(Common.designLayerNumber);
						if(Common.ifUserTerminate==false)
						{
							lblSaveToExcel.Text="Generate and save the output in the format of Excel spread sheet...Done";
							lblSaveToExcel.ForeColor = System.Drawing.Color.Green;
							ProgressBarSaveToExcel.Visible=false;								
							panelInformation.Refresh();
						}

					}

				}
				

				// Design mode: a search in steps of 0.5 starting at 3 for the thinnest overlay
				// whose failure month is no earlier than designMonths. The loop ends when a
				// thickness is found or the trial leaves the range 1 to 16, and does not itself
				// test ifUserTerminate.
				if(Common.designLayerNumber!=0)
				{
					bool searchingThinner = true;
					bool bFirst=true;
					bool bFound = false;
					double startThickness = 3;
					double designThickness = startThickness;
					int limitExceededMonth=0;

					double trialThickness=startThickness;
					do{
						//design strains and obtaining predicated RCRMonths
						SIFCalc.GI_layerThickness[Common.designLayerNumber]=trialThickness;
						ProgressBarCalc.Value=0;
						ProgressBarCalc.Visible=true;
						SIFCalc.mainCalculate();
						// limitExceededMonth starts as calcMonths + 1 from this run. When that
						// falls inside the design period and the cracking limit is above 50,
						// process_Extend continues the prediction and its extra months are added.
						limitExceededMonth = SIFCalc.calcMonths+1;
						if( (SIFCalc.calcMonths+1<SIFCalc.designMonths) && (Common.AnalysisParameters_ReflectiveCracking>50) ) 
						{
							SIFCalc.process_Extend();
							limitExceededMonth = SIFCalc.calcMonths+1+SIFCalc.extendedMonthNo;
						}
						// The first trial picks the direction: lasting the design period means try
						// thinner, otherwise try thicker.
						if(bFirst==true)
						{
							if(limitExceededMonth>=SIFCalc.designMonths) 
							{
								searchingThinner=true;
								trialThickness=trialThickness-0.5;
							}
							else
							{
								searchingThinner=false;
								trialThickness=trialThickness+0.5;
							}
							bFirst = false;
						}
						else
						{
							// Searching thinner: the first trial that no longer lasts ends the
							// search, and the design is the previous trial, 0.5 thicker. With 180
							// design months, 3 lasting 200, 2.5 lasting 190 and 2 lasting 150 give
							// 2.5.
							if(searchingThinner==true)
							{
								if(limitExceededMonth<SIFCalc.designMonths)
								{
									designThickness=trialThickness+0.5;
									bFound = true;
									break;
								}
								else
								{
									trialThickness=trialThickness-0.5;
								}
							}
							else
							{
    						    // Searching thicker: tempRCR is the cracking value at the end of
    						    // the prediction, from the extended series when one was made. A
    						    // trial that still fails early with tempRCR at or above the limit
    						    // adds 0.5; otherwise this trial is the design. With 3 giving 120
    						    // months, 3.5 giving 170 above the limit and 4 giving 185, 4 is
    						    // chosen.
    						    double tempRCR;
								if(SIFCalc.extendedMonthNo>0)
									tempRCR = SIFCalc.predictedRCR[SIFCalc.extendedMonthNo-1];
								else tempRCR = SIFCalc.monthRC[SIFCalc.calcMonths+1];
								if( (limitExceededMonth<SIFCalc.designMonths) &&
									(tempRCR >= Common.AnalysisParameters_ReflectiveCracking) )
								{
									trialThickness=trialThickness+0.5;
								}
								else
								{
									designThickness=trialThickness;
									bFound = true;
									break;
								}
							}
						}


					} while(trialThickness>=1 && trialThickness <=16) ;

					// When the trial left the range without a result, the design is clamped to the
					// bound in the search direction: 16 when thickening, 1 when thinning. Thinning
					// past 1 tries 0.5, leaves the loop and gives 1.
					if(bFound==false)
					{
						if(searchingThinner==false)
						{
							designThickness = 16;
						}
						else
						{
							designThickness = 1;
						}
					}

					// Three final runs at H + 0.5, H and H - 0.5 are stored as results 0, 1 and 2
					// and shown as Trial 1 to 3; for H = 2.5 these are 3, 2.5 and 2.
					Common.TargetThickness_H=designThickness;
					double [] trial_H = new double[3];
					trial_H[0]=Common.TargetThickness_H+0.5;
					trial_H[1]=Common.TargetThickness_H;
					trial_H[2]=Common.TargetThickness_H-0.5;

					for (int m=0; m<3; m++)
					{
						SIFCalc.GI_layerThickness[Common.designLayerNumber]=trial_H[m];
						ProgressBarCalc.Value=0;
						ProgressBarCalc.Visible=true;
						SIFCalc.mainCalculate();
						SIFCalc.tryThick[m]=trial_H[m];
						SIFCalc.saveToResultArray(m);
					}

					if(Common.ifUserTerminate==false)
					{
						lblCalculate.Text="Calculate pavement responses and predict reflective cracking and AC rutting...Done";
						lblCalculate.ForeColor = System.Drawing.Color.Green;
						ProgressBarCalc.Visible=false;
						panelInformation.Refresh();
					}

					//save To Excel
					System.Windows.Forms.Application.DoEvents();
					if(Common.ifUserTerminate==false)
					{
						lblSaveToExcel.Text="Generate and save the output in the format of Excel spread sheet...";
						lblSaveToExcel.ForeColor = System.Drawing.Color.Red;
						lblSaveToExcel.Visible = true;
						panelInformation.Refresh();
						ProgressBarSaveToExcel.Value=0;
						ProgressBarSaveToExcel.Visible=true;
						SIFCalc.resultOutput(Common.designLayerNumber);
						if(Common.ifUserTerminate==false)
						{
							lblSaveToExcel.Text="Generate and save the output in the format of Excel spread sheet...Done";
							lblSaveToExcel.ForeColor = System.Drawing.Color.Green;
							ProgressBarSaveToExcel.Visible=false;								
							panelInformation.Refresh();
						}
					}
				}
			}
			System.Windows.Forms.Application.DoEvents();
			// Completed run: the results tree is rebuilt with the same node texts as
			// open_FileOfName, the run is marked consistent and needing save, so the next save
			// keeps results with status 1, and the workbook is opened on its Input Summary sheet.
			if(Common.ifUserTerminate==false)
			{
				// Run completed
				lblStatus.Text="Analysis Status: Completed";
					lblStatus.ForeColor = System.Drawing.Color.Green;
				panelInformation.Refresh();
				
				//show treeresult		
				treeResults.Nodes[0].Nodes.Clear();
				System.Windows.Forms.TreeNode treeNodeInput = new System.Windows.Forms.TreeNode("Input Summary",8,8);
				System.Windows.Forms.TreeNode treeNodeOutput = new System.Windows.Forms.TreeNode("Output Summary",8,8);
				System.Windows.Forms.TreeNode[] treeoneArray = new System.Windows.Forms.TreeNode[]{treeNodeInput,treeNodeOutput};
				
				System.Windows.Forms.TreeNode generalInformation = new System.Windows.Forms.TreeNode("General Information",9,9);
				System.Windows.Forms.TreeNode trafficInputs = new System.Windows.Forms.TreeNode("Traffic",9,9);
				System.Windows.Forms.TreeNode climateInputs = new System.Windows.Forms.TreeNode("Climate",9,9);
				System.Windows.Forms.TreeNode structureMaterialInputs = new System.Windows.Forms.TreeNode("Structure & Material Properties",9,9);
				System.Windows.Forms.TreeNode[] inputArray = new System.Windows.Forms.TreeNode[]{generalInformation,trafficInputs,climateInputs,structureMaterialInputs};

				System.Windows.Forms.TreeNode generalResultSummary=new System.Windows.Forms.TreeNode();
				System.Windows.Forms.TreeNode[] generalResultSummaryArray;

				if(Common.designLayerNumber==0)
				{

					generalResultSummary = new System.Windows.Forms.TreeNode("General Results Summary Table",9,9);
					generalResultSummaryArray =new System.Windows.Forms.TreeNode[]{};									   
				}
				else
				{
					generalResultSummary = new System.Windows.Forms.TreeNode("General Results Table",8,8);
					System.Windows.Forms.TreeNode trial1 = new System.Windows.Forms.TreeNode("Trial 1",9,9);
					System.Windows.Forms.TreeNode trial2 = new System.Windows.Forms.TreeNode("Trial 2",9,9);
					System.Windows.Forms.TreeNode trial3 = new System.Windows.Forms.TreeNode("Trial 3",9,9);
					generalResultSummaryArray =new System.Windows.Forms.TreeNode[]{trial1,trial2,trial3};
					generalResultSummary.Nodes.AddRange(generalResultSummaryArray);
				}
				System.Windows.Forms.TreeNode reflectiveCrackingPlot = new System.Windows.Forms.TreeNode("Reflective Cracking Plot",9,9);
				System.Windows.Forms.TreeNode acRuttingPlot = new System.Windows.Forms.TreeNode("AC Rutting Plot",9,9);
				System.Windows.Forms.TreeNode[] outputArray = new System.Windows.Forms.TreeNode[]{generalResultSummary,reflectiveCrackingPlot,acRuttingPlot};

				treeResults.Nodes[0].Nodes.AddRange(treeoneArray);
				treeResults.Nodes[0].Nodes[0].Nodes.AddRange(inputArray);
				treeResults.Nodes[0].Nodes[1].Nodes.AddRange(outputArray);
				treeResults.ImageIndex=7;
				treeResults.SelectedImageIndex=7;
				treeResults.ExpandAll();
				Common.ifConsistent=true;
				Common.ifNeedSaveDueToOutput = true;
				popUpExcelResult();
			}
			else
			{
				// Run teminated by User
				lblStatus.Text="Analysis Status: Terminated by User";
					lblStatus.ForeColor = System.Drawing.Color.Red;
				panelInformation.Refresh();
				
				// A stopped run also counts as a change to save, but as inconsistent, so the next
				// save writes status 0 and clears the results tree.
				Common.ifConsistent=false;
				Common.ifNeedSaveDueToOutput = true;
			}
			// Nothing in this form sets ifTerminatedDueToError; it is reset at the start of the
			// run and checked last, so it overrides the status label and consistency even after
			// the completed branch has run.
			if(Common.ifTerminatedDueToError==true)
			{
				// Run teminated by Error
				lblStatus.Text="Analysis Status: Terminated Due to Error.";
				lblStatus.ForeColor = System.Drawing.Color.Red;
				panelInformation.Refresh();
				
				Common.ifConsistent=false;
				Common.ifNeedSaveDueToOutput = true;
			}
			
			// Controls disabled at the start are restored whether the run completed, stopped or
			// failed.
			treeInputs.Enabled = true;
			treeProject.Enabled = true;
			toolBar1.Enabled = true;
			menuItem1.Enabled = true;
			menuItem4.Enabled = true;

			buttonAnalysis.Enabled=true;
			buttonAnalysis.Visible=true;

			
		}


		/// <summary>
		/// Selects the user model item and shows a fixed explanation; no Common value changes.
		/// </summary>
		private void menuUserModel_Click(object sender, System.EventArgs e)
		{
			menuUserModel.Checked=true;
			menuModelCalibration.Checked=false;
			MessageBox.Show("This is specifically for heavy traffic load,such as perpetual pavement.\n User can specify material properties(permanent deformation,\n fatigue,and fracture properties) of each layer.");
		}

		
		private void menuSaveAs_Click(object sender, System.EventArgs e)
		{
			saveAS_VariableToFile();
		}

		private void menuOpen_Click(object sender, System.EventArgs e)
		{
			menuOpenAction();
		}

		/// <summary>
		/// Open: asks to save unsaved changes with the same Yes/No/Cancel rules as Exit, then shows
		/// the open dialog. Cancel on the prompt stops before the dialog appears.
		/// </summary>
		private void menuOpenAction()
		{
			//save confirmation
			string strSave;
			string savePro;
			MessageBoxButtons messageButton;
			DialogResult saveChanges;
			if(Common.ifNeedSave || Common.ifNeedSaveDueToOutput)
			{
				strSave = "Save changes to project?";
				savePro = "TxACOL";
				messageButton = MessageBoxButtons.YesNoCancel;
				saveChanges=MessageBox.Show(this,strSave, savePro, 
					messageButton, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				if(saveChanges==DialogResult.Cancel) return;
				if(saveChanges==DialogResult.Yes)
				{
					saveToProject();
					
				}
				else
				{
					if(Common.ifNeedSaveDueToOutput)
					{
						Common.treeResultStatus=0;
					}
					if(ifNew == false) 
					{
						open_FileOfName(Common.projectFolderName + "\\" + Common.projectName + ".apj");
						writeVariableToFile();
					}
				}
			}
			open_FileToVariable();
		}

		
		private void menuNew_Click(object sender, System.EventArgs e)
		{
			menuNewAction();
		}

		/// <summary>
		/// New: after the same save prompt, creates the next temporary project "Project&lt;n&gt;"
		/// in the hidden $Temp folder, resets all inputs to defaults and enables editing with
		/// nothing marked unsaved.
		/// </summary>
		private void menuNewAction()
		{
			//save confirmation
			string strSave;
			string savePro;
			MessageBoxButtons messageButton;
			DialogResult saveChanges;
			if(Common.ifNeedSave || Common.ifNeedSaveDueToOutput)
			{
				strSave = "Save changes to project?";
				savePro = "TxACOL";
				messageButton = MessageBoxButtons.YesNoCancel;
				saveChanges=MessageBox.Show(this,strSave, savePro, 
					messageButton, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				if(saveChanges==DialogResult.Cancel) return;
				if(saveChanges==DialogResult.Yes)
				{
					saveToProject();
				}
				else
				{
					if(Common.ifNeedSaveDueToOutput)
					{
						Common.treeResultStatus=0;
					}
					
					if(ifNew == false) 
					{
						open_FileOfName(Common.projectFolderName + "\\" + Common.projectName + ".apj");
						writeVariableToFile();
					}
				}

			}
			//start a new project
			Common.projectNo++;
			// projectNo only grows during a session, so each new project gets a fresh name and
			// working folder, for example Project1 then Project2.
			Common.projectName = "Project"+Common.projectNo.ToString();
			Common.projectFolderName = Common.executivePath + "\\" + "$Temp";
			System.IO.DirectoryInfo projectDir = new System.IO.DirectoryInfo(Common.projectFolderName);
			// CreateSubdirectory also creates $Temp itself when it is missing, before the folder
			// is marked hidden below.
			projectDir.CreateSubdirectory("_" + Common.projectName);
			System.IO.DirectoryInfo invisibleDir = new System.IO.DirectoryInfo(Common.executivePath.ToString() + "\\$Temp");
			System.IO.File.SetAttributes(invisibleDir.FullName,System.IO.FileAttributes.Hidden);

			new_VariablePrepare();


			treeProject.Nodes[0].Text="Project ["+Common.projectName+"]";
			treeProject.Enabled=true;
			treeInputs.Enabled=true;
			menuSave.Enabled=true;
			toolBar1.Buttons[2].Enabled=menuSave.Enabled;
			menuSaveAs.Enabled=true;
			ifNew = true;
			Common.ifNeedSave = false;
			Common.ifNeedSaveDueToOutput = false;

			Common.ifConsistent=true;
			
			statusClear();
			closeXLSfile();
			treeResults.Nodes[0].Nodes.Clear();
			Common.treeResultStatus=0;
		}

		private void menuSave_Click(object sender, System.EventArgs e)
		{
			saveToProject();
		}


		/// <summary>
		/// Save: a new project goes through save-as; otherwise the results status is decided as in
		/// saveAS_VariableToFile and the file is rewritten in place.
		/// </summary>
		private void saveToProject()
		{
			if(ifNew==true)
			{
				saveAS_VariableToFile();
			}
			else
			{
				// Same status rule as save-as: 1 only for a completed, not yet saved run; 0 for a
				// stopped run or input edits alone; unchanged when nothing is unsaved.
				if(Common.ifNeedSave || Common.ifNeedSaveDueToOutput)
				{
					if( (Common.ifConsistent==true) && (Common.ifNeedSaveDueToOutput==true)) Common.treeResultStatus = 1;
					else Common.treeResultStatus = 0;
				}
				
				//have to close the excel file first
				if(Common.treeResultStatus==0) closeXLSfile();
				// When the file cannot be created the method returns with ifNew and both save
				// flags unchanged, so the project still counts as unsaved.
				if(!writeVariableToFile()) return;
				ifNew = false;
				Common.ifNeedSave = false;
				Common.ifNeedSaveDueToOutput = false;
				if(Common.treeResultStatus==0) treeResults.Nodes[0].Nodes.Clear();
			}
		}

		/// <summary>
		/// Each toolbar button runs the same action as its menu item.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button == toolBarButtonNew)
			{
				menuNewAction();
			}
			if(e.Button == toolBarButtonOpen)
			{
				menuOpenAction();
			}
			if(e.Button == toolBarButtonSave)
			{
				saveToProject();
			}
		}

		private void statusBar1_PanelClick(object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e)
		{
		}

		/// <summary>
		/// Closing from the title bar or from Exit's Close call: same prompt as Exit, with Cancel
		/// setting e.Cancel to keep the window open. Afterwards the $Temp folder is deleted and the
		/// workbook closed, so a never-saved project is lost unless it is saved at this prompt.
		/// </summary>
		private void FormMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//save confirmation
			string strSave;
			string savePro;
			MessageBoxButtons messageButton;
			DialogResult saveChanges;
			if(Common.ifNeedSave || Common.ifNeedSaveDueToOutput)
			{
				strSave = "Save changes to project?";
				savePro = "TxACOL";
				messageButton = MessageBoxButtons.YesNoCancel;
				saveChanges=MessageBox.Show(this,strSave, savePro, 
					messageButton, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				if(saveChanges==DialogResult.Cancel) 
					
				{
					e.Cancel = true;
					return;
				}
				if(saveChanges==DialogResult.Yes)
				{
					saveToProject();
					
				}
				else
				{
					if(Common.ifNeedSaveDueToOutput)
					{
						Common.treeResultStatus=0;
					}
					if(ifNew == false) 
					{
						open_FileOfName(Common.projectFolderName + "\\" + Common.projectName + ".apj");
						writeVariableToFile();
					}

				}
			}
			System.IO.DirectoryInfo projectsDir = new System.IO.DirectoryInfo(Common.executivePath.ToString() + "\\$Temp");
			if(projectsDir.Exists==true) projectsDir.Delete(true);
			closeXLSfile();

		}

		/// <summary>
		/// The analysis check runs on mouse down: with any of the six section flags at 0 the user
		/// is told the project is incomplete; otherwise InvokeOnClick raises Click, which runs
		/// buttonAnalysis_Click.
		/// </summary>
		private void buttonAnalysis_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (checkTreeNodes())
			{
				MessageBox.Show("Project information incomplete!");
			}
			else
			{
				this.InvokeOnClick(buttonAnalysis, EventArgs.Empty);
			}
		}

		//returns true if any project or input item has not been visited yet (image index 0).
		private bool checkTreeNodes()
		{
			bool retValue = false;
			// Only the six section flags are tested; root flags and traffic sub-nodes are not.
			// Criteria at 2, as in a new project, passes.
			if(formMain_OKGeneralInformation == 0 ||
				formMain_OKProjectIdentification == 0 ||
				formMain_OKCriteria == 0 ||
				formMain_OKTrafficInput == 0 ||
				formMain_OKClimateInput == 0 ||
				formMain_OKStructureInput == 0)
				retValue = true;
			return retValue;
		}

		/// <summary>
		/// Opens the project's results workbook at the sheet or chart matching the double-clicked
		/// node: the four input nodes scroll the Input Summary sheet to their stored row, the table
		/// and trial nodes open sheets by name, and the plot nodes open charts. Any failure,
		/// including a missing workbook or sheet, shows "No Result." and releases the COM objects.
		/// </summary>
		private void treeResults_DoubleClick(object sender, System.EventArgs e)
		{
			Excel.Application xlApp = null;
			Excel._Workbook wb = null;
			Excel._Worksheet ws = null;
			Excel._Chart	chart = null;

			#region gotToXLS
			try
			{
				// Each match opens the workbook again and keeps it in privateWB, replacing the
				// earlier reference.
				if("General Information".Equals(treeResults.SelectedNode.Text))
				{
					wb = openXLSfile();
					privateWB=wb;
					ws = (Excel._Worksheet)wb.Sheets["Input Summary"];
					ws.Activate();
					xlApp = (Excel.Application)wb.Parent;
					xlApp.WindowState = Excel.XlWindowState.xlMaximized;

					xlApp.ActiveWindow.ScrollRow=Common.GeneralInformationLineNo;
				}
				if("Traffic".Equals(treeResults.SelectedNode.Text))
				{
					wb = openXLSfile();
					privateWB=wb;
					ws = (Excel._Worksheet)wb.Sheets["Input Summary"];
					ws.Activate();
					xlApp = (Excel.Application)wb.Parent;
					xlApp.WindowState = Excel.XlWindowState.xlMaximized;

					xlApp.ActiveWindow.ScrollRow=Common.TrafficLineNo;
				}

				if("Climate".Equals(treeResults.SelectedNode.Text))
				{
					wb = openXLSfile();
					privateWB=wb;
					ws = (Excel._Worksheet)wb.Sheets["Input Summary"];
					ws.Activate();
					xlApp = (Excel.Application)wb.Parent;
					xlApp.WindowState = Excel.XlWindowState.xlMaximized;

					xlApp.ActiveWindow.ScrollRow=Common.ClimateLineNo;
				}

				if("Structure & Material Properties".Equals(treeResults.SelectedNode.Text))
				{
					wb = openXLSfile();
					privateWB=wb;
					ws = (Excel._Worksheet)wb.Sheets["Input Summary"];
					ws.Activate();
					xlApp = (Excel.Application)wb.Parent;
					xlApp.WindowState = Excel.XlWindowState.xlMaximized;

					xlApp.ActiveWindow.ScrollRow=Common.StructureMaterialPropertyLineNo;
				}

				if("General Results Summary Table".Equals(treeResults.SelectedNode.Text))
				{
					wb = openXLSfile();
					privateWB=wb;
					ws = (Excel._Worksheet)wb.Sheets["General Results Summary Table"];
					ws.Activate();
					xlApp = (Excel.Application)wb.Parent;
					xlApp.WindowState = Excel.XlWindowState.xlMaximized;
				}
				// Trial node texts "Trial 1" to "Trial 3" map to sheets "Trial 1 Result" to "Trial
				// 3 Result".
				for(int i =1; i<=3; i++)
				{
					string temp = "Trial "+i.ToString();
					if(temp.Equals(treeResults.SelectedNode.Text))
					{
						wb = openXLSfile();
						privateWB=wb;
						ws = (Excel._Worksheet)wb.Sheets[temp+" Result"];
						ws.Activate();
						xlApp = (Excel.Application)wb.Parent;
						xlApp.WindowState = Excel.XlWindowState.xlMaximized;

					}
				}


				
				if("Reflective Cracking Plot".Equals(treeResults.SelectedNode.Text))
				{
					wb = openXLSfile();
					privateWB=wb;
					chart = (Excel._Chart)wb.Charts["Reflective Cracking Plot"];
					chart.Activate();
					xlApp = (Excel.Application)wb.Parent;
					xlApp.WindowState = Excel.XlWindowState.xlMaximized;
				}
				if("AC Rutting Plot".Equals(treeResults.SelectedNode.Text))
				{
					wb = openXLSfile();
					privateWB=wb;
					chart = (Excel._Chart)wb.Charts["AC Rutting Plot"];
					chart.Activate();
					xlApp = (Excel.Application)wb.Parent;
					xlApp.WindowState = Excel.XlWindowState.xlMaximized;
				}

			}
			#endregion
			catch(System.Exception)
			{
				// When openXLSfile returned null, the first use of wb throws and ends here too;
				// the inner try absorbs the second failure from wb.Close.
				MessageBox.Show("No Result.");
				try
				{
					wb.Close( false, null, null );
				}
				catch
				{
				}
				if (ws != null)
				{
					Marshal.ReleaseComObject(ws);
				}
				if (wb != null)
				{
					Marshal.ReleaseComObject(wb);
				}
				if (chart != null)
				{
					Marshal.ReleaseComObject(chart);
				}
				chart = null;
				ws=null;
				wb=null;
				xlApp=null;
				privateWB = null;
				System.GC.Collect();
			}
		}

	

		#region Excel related function

		/// <summary>
		/// open a xls file of current project using Excel
		/// </summary>
		private Excel._Workbook openXLSfile()
		{
			// Opens <folder>\_<name>\<name>.xls read-only in a running Excel instance if one is
			// found, otherwise in a new one, and makes Excel visible. On failure it shows the
			// message and returns null.
			Excel.Application xlApp = null;
			Excel._Workbook wb = null;
			string xlFileName;
			string ErrorMessage;

			xlFileName = Common.projectFolderName + "\\" + "_" + Common.projectName + "\\" + Common.projectName + ".xls";
			try
			{
				System.GC.Collect();   
				try
				{
					// GetActiveObject throws when no Excel instance is registered as running; the
					// catch then starts a new one.
					xlApp=(Excel.Application)System.Runtime.InteropServices.Marshal.GetActiveObject("Excel.Application");
				}
				catch(System.Exception)
				{
					if( xlApp == null ) xlApp = new Excel.ApplicationClass();
				}
				xlApp.Visible = true;

				// The third argument opens the workbook read-only.
				wb = xlApp.Workbooks.Open(xlFileName,0,true,5,System.Reflection.Missing.Value,System.Reflection.Missing.Value,true,
					Excel.XlPlatform.xlWindows,System.Reflection.Missing.Value,false,false,0,true,1,0);


			}
			catch(System.Exception ex)
			{
				ErrorMessage = "Error: ";
				ErrorMessage += ex.Message;
				ErrorMessage += " Line: ";
				ErrorMessage += ex.Source;
				MessageBox.Show(ErrorMessage,"Error");
			}
			System.GC.Collect();   
			return wb;
		}

		/// <summary>
		/// closes the current opened "_projName/projName.xls"
		/// </summary>
		private void closeXLSfile()
		{
			// Closes the viewed workbook without saving. If Close throws, privateWB is still set,
			// so the COM reference is released explicitly; on success the field is already null
			// and the release is skipped.
			if(privateWB != null)
			{
				try
				{
					privateWB.Close(false,null,null);
					privateWB = null;
				}
				catch
				{
				}
		
				if (privateWB != null)
				{
					Marshal.ReleaseComObject(privateWB);
				}
				privateWB = null;
			}

		}


		/// <summary>
		/// Popup excel result.
		/// </summary>
		private void popUpExcelResult()
		{
			// Opens the results after a completed run at the Input Summary sheet, scrolled to the
			// General Information row, and keeps the workbook in privateWB so the next run, save
			// or open closes it. Failures show "No Result." and release the objects as
			// treeResults_DoubleClick does.
			Excel.Application xlApp = null;
			Excel._Workbook wb = null;
			Excel._Worksheet ws = null;
			Excel._Chart	chart = null;
			try
			{
				wb = openXLSfile();
				privateWB=wb;
				ws = (Excel._Worksheet)wb.Sheets["Input Summary"];
				ws.Activate();
				xlApp = (Excel.Application)wb.Parent;
				xlApp.WindowState = Excel.XlWindowState.xlMaximized;
				xlApp.ActiveWindow.ScrollRow=Common.GeneralInformationLineNo;
			}

			catch(System.Exception)
			{
				MessageBox.Show("No Result.");
				try
				{
					wb.Close( false, null, null );
				}
				catch
				{
				}
				if (ws != null)
				{
					Marshal.ReleaseComObject(ws);
				}
				if (wb != null)
				{
					Marshal.ReleaseComObject(wb);
				}
				if (chart != null)
				{
					Marshal.ReleaseComObject(chart);
				}
				chart = null;
				ws=null;
				wb=null;
				xlApp=null;
				privateWB = null;
				System.GC.Collect();
			}
		}


		#endregion Excel related function

		private void panelInformation_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		/// <summary>
		/// Asks for confirmation and sets Common.ifUserTerminate. The click is only processed while
		/// analysis() or RunCmd pumps messages, and the run stops at its next check of the flag,
		/// not at once.
		/// </summary>
		private void btnStop_Click(object sender, System.EventArgs e)
		{
			//stop confirmation
			string strSave;
			string savePro;
			MessageBoxButtons messageButton;
			DialogResult saveChanges;
			strSave = "Stop Analyzing?";
			savePro = "TxACOL";
			messageButton = MessageBoxButtons.YesNo;
			saveChanges=MessageBox.Show(this,strSave, savePro, 
				messageButton, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			if(saveChanges==DialogResult.Yes)
			{
				Common.ifUserTerminate=true;
			}
		}

		private void generate_thermalFile()
		{
			// Copies the project's input.tmp from its working folder into the startup folder,
			// makes that folder current and runs im.exe there. The current directory stays at the
			// startup folder afterwards, instead of projects as set at load. A missing input.tmp
			// makes CopyTo throw.
			System.IO.FileInfo  origFile2 = new System.IO.FileInfo((Common.projectFolderName)+"\\_"+ Common.projectName + "\\input.tmp");
			// Overwrite is allowed, so the copy left by the previous run is replaced.
			origFile2.CopyTo(Common.executivePath.ToString()+"\\input.tmp",true);
			
			string cmd = Common.executivePath.ToString()+"\\im.exe";
			System.IO.Directory.SetCurrentDirectory(Common.executivePath.ToString());

			// The program's output text is returned but not used.
			string output = RunCmd(cmd);
		}

		/// <summary>
		/// Runs the given executable without a window, updating the progress bar until it exits
		/// </summary>
		/// <param name="command">path of the executable</param>
		/// <returns>result</returns>
		private string RunCmd(string command)
		{
			//程序启动信息
			System.Diagnostics.Process p = new System.Diagnostics.Process();
			//设定需要执行的命令
			p.StartInfo.FileName = command;
			//不使用系统外壳程序启动
			p.StartInfo.UseShellExecute = false;
			//重定向输入
			p.StartInfo.RedirectStandardInput = true;
			//重定向输出
			p.StartInfo.RedirectStandardOutput = true;
			//重定向错误输出
			p.StartInfo.RedirectStandardError = true;

			//不显示DOS命令行窗口
			p.StartInfo.CreateNoWindow = true;
			// Starts the executable hidden with redirected streams at below-normal priority, then
			// polls once a second until it exits. Each poll pumps messages, kills the process and
			// returns early when the user has stopped the run, and otherwise turns the first line
			// of progress.tmp into a percentage for ProgressBarICM. Returns the program's standard
			// output, or "process is killed".
			p.EnableRaisingEvents = true;

			//启动
			p.Start();
			// Both pipes are drained while the loop below polls, so a generator that writes a lot
			// cannot block on a full pipe.
			System.Threading.Tasks.Task<string> output = p.StandardOutput.ReadToEndAsync();
			p.StandardError.ReadToEndAsync();
			// Priority is lowered only after Start, so the process begins at normal priority.
			p.PriorityClass = System.Diagnostics.ProcessPriorityClass.BelowNormal;
			// Starts at "0" so the bar shows 0% until progress.tmp can be read.
			string SIFPrepareDays = "0";
			while(true)
			{
				System.Threading.Thread.Sleep(1000);
				// The one-second sleep comes before the exit check, so even a very short program
				// takes at least a second here.
				if(p.HasExited==true) break;
				else
				{
					System.Windows.Forms.Application.DoEvents();
					if(Common.ifUserTerminate==true)
					{
						p.Kill();
						return "process is killed";
					}
					int iPercent=0;
					System.IO.FileStream inFile_ICM=null;
					System.IO.StreamReader sr_ICM=null;
					string temps_p;
					temps_p=Common.executivePath.ToString()+"\\progress.tmp";
				    // progress.tmp is opened with FileShare.Read; when another process holds it
				    // for writing, or it does not exist yet, the read fails silently and the
				    // previous value is reused.
				    try
					{
						inFile_ICM = new System.IO.FileStream(temps_p, System.IO.FileMode.Open, System.IO.FileAccess.Read,System.IO.FileShare.Read);
						sr_ICM = new System.IO.StreamReader(inFile_ICM);
						SIFPrepareDays=sr_ICM.ReadLine().ToString();
						inFile_ICM.Close();
						sr_ICM.Close();
					}
					catch(System.Exception)
					{
					}

					int nSIFPrepareDays=System.Convert.ToInt32(SIFPrepareDays);
					int nSIFMaxDays=System.Convert.ToInt32(SIFCalc.ICM_MaxDays);
					// The percentage is days read times 100 over ICM_MaxDays, truncated by integer
					// division and capped at 100: 365 of 730 days gives 50, and 1 of 3 gives 33.
					iPercent=System.Convert.ToInt32(nSIFPrepareDays*100/nSIFMaxDays);
					if(iPercent>100) iPercent=100;
					ProgressBarICM.Value =iPercent;
					ProgressBarICM.Refresh();
					panelInformation.Refresh();
					
				}
			}

			//从输出流取得命令执行结果
			return output.Result;
		}
		/// <summary>
		/// Clamps the value to 0 to 100, the designer's default range for these bars, before
		/// setting and repainting: 130 becomes 100 and -5 becomes 0.
		/// </summary>
		public void setProgressBarValue(System.Windows.Forms.ProgressBar progressBarName,int ProgressBarValue)
		{
			if(ProgressBarValue<0) ProgressBarValue=0;
			if(ProgressBarValue>100) ProgressBarValue=100;
			progressBarName.Value=ProgressBarValue;
			progressBarName.Refresh();
		}

		private void FormMain_Closed(object sender, System.EventArgs e)
		{
		}

		private void treeResults_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
		}
		//remove labels
		private void statusClear()
		{
			// Hides the status labels but not the progress bars; open, save-as and new call it so
			// no earlier run's status stays visible.
			lblStatus.Visible = false;
			lblICMInfo.Visible = false;
			lblGeneralInput.Visible = false;
			lblCalculate.Visible = false;
			lblSaveToExcel.Visible = false;
			panelInformation.Refresh();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Batch run over 54 project files named from these six prefixes times nine suffixes,
			// each in a fixed folder under projects: open, analyse, save. A missing file only
			// shows a message in open_FileOfName, so analysis then runs on whichever project is
			// already loaded.
			string[] caseName = {"1.5inch_20","1.5inch_25","1.5inch_30","1.5inch_40","1.5inch_50","1.5inch_60","1.5inch_70","1.5inch_80","1.5inch_90",
				"2inch_20","2inch_25","2inch_30","2inch_40","2inch_50","2inch_60","2inch_70","2inch_80","2inch_90",
				"3inch_20","3inch_25","3inch_30","3inch_40","3inch_50","3inch_60","3inch_70","3inch_80","3inch_90",
				"4inch_20","4inch_25","4inch_30","4inch_40","4inch_50","4inch_60","4inch_70","4inch_80","4inch_90",
				"5inch_20","5inch_25","5inch_30","5inch_40","5inch_50","5inch_60","5inch_70","5inch_80","5inch_90",
				"6inch_20","6inch_25","6inch_30","6inch_40","6inch_50","6inch_60","6inch_70","6inch_80","6inch_90"
				};
			string openPathName = Common.executivePath+"\\projects\\New-More than 50 RCR";

			// The bound 54 equals the length of caseName.
			for(int i = 0; i<54; i++)
			{
				open_FileOfName(openPathName + "\\AC-AC-Test1_"+caseName[i]+".apj");
				analysis();
				saveToProject();
			}
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			int xPos;
			int yPos;
			
			// Shows the About dialog, placed like the other dialogs; its result is not used.
			FormAbout fa = new FormAbout();
			xPos = ((this.Left) + (panelLeft.Width) + ((this.Width) - (panelLeft.Width) - (fa.Width) - 20) / 2);
			yPos = ((this.Top) + ((panelLeft.Height) - (fa.Height)) / 2);
			fa.Left = xPos-80;
			fa.Top = yPos+30;

			if(fa.ShowDialog()==DialogResult.OK)
			{
			}		
		}

	}
}
