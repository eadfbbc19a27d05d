/*
 * Edits the project's general settings by copying values from the static Common class on Load and
 * writing them back on OK; Cancel has no handler, so Common is left untouched. The three radio
 * buttons map to design type codes through prop_typeOfDesign. Each construction date is a month
 * list plus a year spinner, and these controls can be edited only while the check box is ticked.
 * OK is checked in two places: MouseDown checks that traffic opening is not before overlay
 * construction before raising Click, and Click repeats the check. Accepting marks Common as
 * needing a save and no longer consistent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRAZO
{
	/// <summary>
	/// General information of the project: type of overlay design, design life, construction
	/// dates and a description. Common's static constructor builds one of these, so the
	/// constructor only builds the controls; the values are read from Common in Load.
	/// </summary>
	public class FormGeneralInformation : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioACAC;
		private System.Windows.Forms.RadioButton radioACJPCP;
		private System.Windows.Forms.RadioButton radioACCRCP;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericDesignYear;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox checkSpecifyConstructionInfo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox comboBaseMonth;
		private System.Windows.Forms.NumericUpDown numericBaseYear;
		private System.Windows.Forms.ComboBox comboOverlayMonth;
		private System.Windows.Forms.NumericUpDown numericOverlayYear;
		private System.Windows.Forms.ComboBox comboTrafficMonth;
		private System.Windows.Forms.NumericUpDown numericTrafficYear;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox textDescription;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormGeneralInformation()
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioACAC = new System.Windows.Forms.RadioButton();
			this.radioACJPCP = new System.Windows.Forms.RadioButton();
			this.radioACCRCP = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.numericDesignYear = new System.Windows.Forms.NumericUpDown();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkSpecifyConstructionInfo = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBaseMonth = new System.Windows.Forms.ComboBox();
			this.numericBaseYear = new System.Windows.Forms.NumericUpDown();
			this.comboOverlayMonth = new System.Windows.Forms.ComboBox();
			this.numericOverlayYear = new System.Windows.Forms.NumericUpDown();
			this.comboTrafficMonth = new System.Windows.Forms.ComboBox();
			this.numericTrafficYear = new System.Windows.Forms.NumericUpDown();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.textDescription = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericDesignYear)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericBaseYear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericOverlayYear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericTrafficYear)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioACAC);
			this.groupBox1.Controls.Add(this.radioACJPCP);
			this.groupBox1.Controls.Add(this.radioACCRCP);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.numericDesignYear);
			this.groupBox1.Location = new System.Drawing.Point(16, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(448, 88);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Type of Overlay Design";
			// 
			// radioACAC
			// 
			this.radioACAC.Checked = true;
			this.radioACAC.Location = new System.Drawing.Point(16, 24);
			this.radioACAC.Name = "radioACAC";
			this.radioACAC.Size = new System.Drawing.Size(96, 24);
			this.radioACAC.TabIndex = 0;
			this.radioACAC.TabStop = true;
			this.radioACAC.Text = "AC/AC";
			// 
			// radioACJPCP
			// 
			this.radioACJPCP.Location = new System.Drawing.Point(128, 24);
			this.radioACJPCP.Name = "radioACJPCP";
			this.radioACJPCP.Size = new System.Drawing.Size(144, 24);
			this.radioACJPCP.TabIndex = 1;
			this.radioACJPCP.Text = "AC/JPCP(JRCP)";
			// 
			// radioACCRCP
			// 
			this.radioACCRCP.Location = new System.Drawing.Point(288, 24);
			this.radioACCRCP.Name = "radioACCRCP";
			this.radioACCRCP.Size = new System.Drawing.Size(112, 24);
			this.radioACCRCP.TabIndex = 2;
			this.radioACCRCP.Text = "AC/CRCP";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 24);
			this.label1.TabIndex = 3;
			this.label1.Text = "Design Life (years):";
			// 
			// numericDesignYear
			// 
			this.numericDesignYear.Location = new System.Drawing.Point(160, 54);
			this.numericDesignYear.Maximum = new decimal(new int[] {
																	   50,
																	   0,
																	   0,
																	   0});
			this.numericDesignYear.Minimum = new decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this.numericDesignYear.Name = "numericDesignYear";
			this.numericDesignYear.Size = new System.Drawing.Size(64, 22);
			this.numericDesignYear.TabIndex = 4;
			this.numericDesignYear.Value = new decimal(new int[] {
																	 15,
																	 0,
																	 0,
																	 0});
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkSpecifyConstructionInfo);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.comboBaseMonth);
			this.groupBox2.Controls.Add(this.numericBaseYear);
			this.groupBox2.Controls.Add(this.comboOverlayMonth);
			this.groupBox2.Controls.Add(this.numericOverlayYear);
			this.groupBox2.Controls.Add(this.comboTrafficMonth);
			this.groupBox2.Controls.Add(this.numericTrafficYear);
			this.groupBox2.Location = new System.Drawing.Point(16, 104);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(448, 160);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Construction Information";
			// 
			// checkSpecifyConstructionInfo
			// 
			this.checkSpecifyConstructionInfo.Location = new System.Drawing.Point(16, 24);
			this.checkSpecifyConstructionInfo.Name = "checkSpecifyConstructionInfo";
			this.checkSpecifyConstructionInfo.Size = new System.Drawing.Size(280, 24);
			this.checkSpecifyConstructionInfo.TabIndex = 0;
			this.checkSpecifyConstructionInfo.Text = "Specify construction information";
			this.checkSpecifyConstructionInfo.CheckedChanged += new System.EventHandler(this.checkSpecifyConstructionInfo_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(216, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 20);
			this.label2.TabIndex = 1;
			this.label2.Text = "Month";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(344, 52);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 20);
			this.label3.TabIndex = 2;
			this.label3.Text = "Year";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 76);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(192, 24);
			this.label4.TabIndex = 3;
			this.label4.Text = "Base Pavement Construction:";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 104);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(192, 24);
			this.label5.TabIndex = 6;
			this.label5.Text = "Overlay Construction:";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 132);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(192, 24);
			this.label6.TabIndex = 9;
			this.label6.Text = "Traffic Opening:";
			// 
			// comboBaseMonth
			// 
			this.comboBaseMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBaseMonth.Items.AddRange(new object[] {
																"January",
																"February",
																"March",
																"April",
																"May",
																"June",
																"July",
																"August",
																"September",
																"October",
																"November",
																"December"});
			this.comboBaseMonth.Location = new System.Drawing.Point(216, 72);
			this.comboBaseMonth.Name = "comboBaseMonth";
			this.comboBaseMonth.Size = new System.Drawing.Size(112, 22);
			this.comboBaseMonth.TabIndex = 4;
			// 
			// numericBaseYear
			// 
			this.numericBaseYear.Location = new System.Drawing.Point(344, 72);
			this.numericBaseYear.Maximum = new decimal(new int[] {
																	 2100,
																	 0,
																	 0,
																	 0});
			this.numericBaseYear.Minimum = new decimal(new int[] {
																	 1900,
																	 0,
																	 0,
																	 0});
			this.numericBaseYear.Name = "numericBaseYear";
			this.numericBaseYear.Size = new System.Drawing.Size(80, 22);
			this.numericBaseYear.TabIndex = 5;
			this.numericBaseYear.Value = new decimal(new int[] {
																   1990,
																   0,
																   0,
																   0});
			// 
			// comboOverlayMonth
			// 
			this.comboOverlayMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboOverlayMonth.Items.AddRange(new object[] {
																   "January",
																   "February",
																   "March",
																   "April",
																   "May",
																   "June",
																   "July",
																   "August",
																   "September",
																   "October",
																   "November",
																   "December"});
			this.comboOverlayMonth.Location = new System.Drawing.Point(216, 100);
			this.comboOverlayMonth.Name = "comboOverlayMonth";
			this.comboOverlayMonth.Size = new System.Drawing.Size(112, 22);
			this.comboOverlayMonth.TabIndex = 7;
			// 
			// numericOverlayYear
			// 
			this.numericOverlayYear.Location = new System.Drawing.Point(344, 100);
			this.numericOverlayYear.Maximum = new decimal(new int[] {
																		2100,
																		0,
																		0,
																		0});
			this.numericOverlayYear.Minimum = new decimal(new int[] {
																		1900,
																		0,
																		0,
																		0});
			this.numericOverlayYear.Name = "numericOverlayYear";
			this.numericOverlayYear.Size = new System.Drawing.Size(80, 22);
			this.numericOverlayYear.TabIndex = 8;
			this.numericOverlayYear.Value = new decimal(new int[] {
																	  2000,
																	  0,
																	  0,
																	  0});
			// 
			// comboTrafficMonth
			// 
			this.comboTrafficMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTrafficMonth.Items.AddRange(new object[] {
																   "January",
																   "February",
																   "March",
																   "April",
																   "May",
																   "June",
																   "July",
																   "August",
																   "September",
																   "October",
																   "November",
																   "December"});
			this.comboTrafficMonth.Location = new System.Drawing.Point(216, 128);
			this.comboTrafficMonth.Name = "comboTrafficMonth";
			this.comboTrafficMonth.Size = new System.Drawing.Size(112, 22);
			this.comboTrafficMonth.TabIndex = 10;
			// 
			// numericTrafficYear
			// 
			this.numericTrafficYear.Location = new System.Drawing.Point(344, 128);
			this.numericTrafficYear.Maximum = new decimal(new int[] {
																		2100,
																		0,
																		0,
																		0});
			this.numericTrafficYear.Minimum = new decimal(new int[] {
																		1900,
																		0,
																		0,
																		0});
			this.numericTrafficYear.Name = "numericTrafficYear";
			this.numericTrafficYear.Size = new System.Drawing.Size(80, 22);
			this.numericTrafficYear.TabIndex = 11;
			this.numericTrafficYear.Value = new decimal(new int[] {
																	  2000,
																	  0,
																	  0,
																	  0});
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.textDescription);
			this.groupBox3.Location = new System.Drawing.Point(16, 272);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(448, 112);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Description";
			// 
			// textDescription
			// 
			this.textDescription.AcceptsReturn = true;
			this.textDescription.Location = new System.Drawing.Point(16, 24);
			this.textDescription.Multiline = true;
			this.textDescription.Name = "textDescription";
			this.textDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textDescription.Size = new System.Drawing.Size(416, 76);
			this.textDescription.TabIndex = 0;
			this.textDescription.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonOK.Location = new System.Drawing.Point(112, 396);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(104, 32);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonOK_MouseDown);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCancel.Location = new System.Drawing.Point(264, 396);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(104, 32);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Cancel";
			// 
			// FormGeneralInformation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(480, 440);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormGeneralInformation";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "General Information";
			this.Load += new System.EventHandler(this.FormGeneralInformation_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericDesignYear)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericBaseYear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericOverlayYear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericTrafficYear)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Type of overlay design, held by the radio buttons: 3 AC/AC, 4 AC/JPCP(JRCP), 5 AC/CRCP.
		/// Any other value checks AC/AC.
		/// </summary>
		public int prop_typeOfDesign
		{
			get
			{
				// The buttons are tested JPCP first, then CRCP. AC/AC is the fallback, so the
				// getter returns 3 whenever neither of the other two is checked.
				if (this.radioACJPCP.Checked)
					return 4;
				else if (this.radioACCRCP.Checked)
					return 5;
				else
					return 3;
			}
			set
			{
				// Checking one button clears the others in groupBox1, so only one needs setting.
				// For example, 7 or 0 selects AC/AC and reads back as 3.
				if (value == 4) {
					this.radioACJPCP.Checked = true; }
				else if (value == 5) {
					this.radioACCRCP.Checked = true; }
				else {
					this.radioACAC.Checked = true; }
			}
		}

		/// <summary>
		/// Design life in years, held by the up-down control.
		/// </summary>
		public int prop_designYear
		{
			get
			{
				// The control's range is 1 to 50 with no decimal places set, so the cast yields a
				// whole year count.
				return (int)this.numericDesignYear.Value;
			}
			set
			{
				// A value outside 1 to 50 makes NumericUpDown throw ArgumentOutOfRangeException
				// rather than clamp it.
				this.numericDesignYear.Value = value;
			}
		}

		/// <summary>
		/// Fills the controls from Common. Months are 0-based (0 is January), the same as the
		/// index of the month lists.
		/// </summary>
		private void FormGeneralInformation_Load(object sender, System.EventArgs e)
		{
			// Each assignment below throws if Common holds a month index above 11, or a year
			// outside 1900 to 2100 for the date spinners.
			this.prop_typeOfDesign = Common.typeOfDesign;
			this.prop_designYear = Common.designYear;

			this.checkSpecifyConstructionInfo.Checked = Common.ifSpecifyConstructionInfo;
			this.comboBaseMonth.SelectedIndex = Common.baseConstructionMonth;
			this.numericBaseYear.Value = Common.baseConstructionYear;
			this.comboOverlayMonth.SelectedIndex = Common.layerConstructionMonth;
			this.numericOverlayYear.Value = Common.layerConstructionYear;
			this.comboTrafficMonth.SelectedIndex = Common.trafficOpenMonth;
			this.numericTrafficYear.Value = Common.trafficOpenYear;

			this.textDescription.Text = Common.GeneralInformation_Description;

			// Assigning Checked raises CheckedChanged only when the value changes, so a false
			// value from Common, matching the designer default, would leave the date controls
			// enabled. Calling the handler directly brings them into line in either case.
			this.checkSpecifyConstructionInfo_CheckedChanged(this, EventArgs.Empty);
		}

		private void checkSpecifyConstructionInfo_CheckedChanged(object sender, System.EventArgs e)
		{
			// The check box only decides whether the six date controls can be edited. Their values
			// are kept, and OK writes them to Common even while they are disabled.
			bool bSpecify = this.checkSpecifyConstructionInfo.Checked;
			this.comboBaseMonth.Enabled = bSpecify;
			this.numericBaseYear.Enabled = bSpecify;
			this.comboOverlayMonth.Enabled = bSpecify;
			this.numericOverlayYear.Enabled = bSpecify;
			this.comboTrafficMonth.Enabled = bSpecify;
			this.numericTrafficYear.Enabled = bSpecify;
		}

		/// <summary>
		/// Validation runs on mouse down, as in the other editors. Only when the dates agree is
		/// the click raised through InvokeOnClick, which reaches buttonOK_Click; otherwise the
		/// dialog stays open with the user's edits.
		/// </summary>
		private void buttonOK_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Dates are compared only when they are being specified. With the box clear, the click
			// always goes through.
			if (this.checkSpecifyConstructionInfo.Checked)
			{
				// Each date is the first of its month, so only month and year count. Overlay March
				// 2000 (index 2, month 3) with traffic February 2000 (index 1, month 2) is
				// refused, while the same month for both passes. A month list with no selection
				// gives SelectedIndex -1, which makes month 0, and then the DateTime constructor
				// throws.
				DateTime overlayConstruction = new DateTime((int)this.numericOverlayYear.Value, this.comboOverlayMonth.SelectedIndex + 1, 1);
				DateTime trafficOpen = new DateTime((int)this.numericTrafficYear.Value, this.comboTrafficMonth.SelectedIndex + 1, 1);
				if (trafficOpen < overlayConstruction)
				{
					MessageBox.Show("The traffic opening should not be earlier than the overlay construction.");
					return;
				}
			}
			this.InvokeOnClick(this.buttonOK, EventArgs.Empty);
		}

		/// <summary>
		/// Writes the values back to Common. The structure inputs depend on the type of design,
		/// so a changed type clears Common.OK_StructureInput; otherwise it takes the structure
		/// icon's state, which FormMain copies back into the icon after OK.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// A key raises Click without MouseDown, whose message then names what is wrong.
			if (this.checkSpecifyConstructionInfo.Checked && new DateTime((int)this.numericTrafficYear.Value, this.comboTrafficMonth.SelectedIndex + 1, 1) <
				new DateTime((int)this.numericOverlayYear.Value, this.comboOverlayMonth.SelectedIndex + 1, 1))
			{
				// None keeps the form open even though buttonOK carries DialogResult.OK.
				this.DialogResult = DialogResult.None;
				// Null event args are passed, and MouseDown never reads them. Because the dates
				// are already known to clash, it only shows the message and returns.
				this.buttonOK_MouseDown(sender, null);
				return;
			}
			// This comparison must run before typeOfDesign is overwritten below, or it would
			// always find the two equal. If the type is unchanged and Common.mainForm is null,
			// OK_StructureInput keeps its value.
			if (this.prop_typeOfDesign != Common.typeOfDesign)
				Common.OK_StructureInput = 0;
			else if (Common.mainForm != null)
				Common.OK_StructureInput = Common.mainForm.formMain_OKStructureInput;

			Common.typeOfDesign = this.prop_typeOfDesign;
			Common.designYear = this.prop_designYear;

			Common.ifSpecifyConstructionInfo = this.checkSpecifyConstructionInfo.Checked;
			Common.baseConstructionMonth = this.comboBaseMonth.SelectedIndex;
			Common.baseConstructionYear = (int)this.numericBaseYear.Value;
			Common.layerConstructionMonth = this.comboOverlayMonth.SelectedIndex;
			Common.layerConstructionYear = (int)this.numericOverlayYear.Value;
			Common.trafficOpenMonth = this.comboTrafficMonth.SelectedIndex;
			Common.trafficOpenYear = (int)this.numericTrafficYear.Value;

			Common.GeneralInformation_Description = this.textDescription.Text;

			// Every accepted OK flags the project as changed and in need of a recheck, even when
			// no value differs.
			Common.ifNeedSave = true;
			Common.ifConsistent = false;
		}
	}
}
