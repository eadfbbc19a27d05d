/*
 * Edits the performance model calibration values, which are kept as strings and flags in static
 * Common members. On load the stored values are copied into numeric text boxes and two
 * special-analysis checkboxes, and the checkbox handlers then set which fields are enabled.
 * Pressing OK with the mouse checks for blank fields and raises the click only when none are
 * blank. The Click handler checks again, writes the text back and marks the data for saving.
 * Cancel writes nothing back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRAZO
{
	/// <summary>
	/// Performance model calibration values (Common.Model_*). FormMain ignores the dialog
	/// result, so OK sets the save flags here.
	/// </summary>
	public class FormModel : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private AMS.TextBox.NumericTextBox numTextC1;
		private System.Windows.Forms.Label label2;
		private AMS.TextBox.NumericTextBox numTextBeta;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox checkRuttingSpecialAnalysis;
		private System.Windows.Forms.Label label3;
		private AMS.TextBox.NumericTextBox numTextRutting_k1;
		private System.Windows.Forms.Label label4;
		private AMS.TextBox.NumericTextBox numTextRutting_k2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox checkCrackpropagationSpecialAnalysis;
		private System.Windows.Forms.Label label5;
		private AMS.TextBox.NumericTextBox numTextCrackpropagation_a1;
		private System.Windows.Forms.Label label6;
		private AMS.TextBox.NumericTextBox numTextCrackpropagation_a2;
		private System.Windows.Forms.Label label7;
		private AMS.TextBox.NumericTextBox numTextCrackpropagation_a3;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormModel()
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
			this.label1 = new System.Windows.Forms.Label();
			this.numTextC1 = new AMS.TextBox.NumericTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.numTextBeta = new AMS.TextBox.NumericTextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkRuttingSpecialAnalysis = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.numTextRutting_k1 = new AMS.TextBox.NumericTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.numTextRutting_k2 = new AMS.TextBox.NumericTextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.checkCrackpropagationSpecialAnalysis = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.numTextCrackpropagation_a1 = new AMS.TextBox.NumericTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.numTextCrackpropagation_a2 = new AMS.TextBox.NumericTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.numTextCrackpropagation_a3 = new AMS.TextBox.NumericTextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.numTextC1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.numTextBeta);
			this.groupBox1.Location = new System.Drawing.Point(16, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(392, 64);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Reflective Cracking";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "C1:";
			// 
			// numTextC1
			// 
			this.numTextC1.AllowNegative = true;
			this.numTextC1.DigitsInGroup = 0;
			this.numTextC1.Flags = 0;
			this.numTextC1.Location = new System.Drawing.Point(96, 24);
			this.numTextC1.MaxDecimalPlaces = 4;
			this.numTextC1.MaxWholeDigits = 9;
			this.numTextC1.Name = "numTextC1";
			this.numTextC1.Prefix = "";
			this.numTextC1.RangeMax = 1.7976931348623157E+308;
			this.numTextC1.RangeMin = -1.7976931348623157E+308;
			this.numTextC1.Size = new System.Drawing.Size(96, 22);
			this.numTextC1.TabIndex = 1;
			this.numTextC1.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(216, 28);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "β:";
			// 
			// numTextBeta
			// 
			this.numTextBeta.AllowNegative = true;
			this.numTextBeta.DigitsInGroup = 0;
			this.numTextBeta.Flags = 0;
			this.numTextBeta.Location = new System.Drawing.Point(272, 24);
			this.numTextBeta.MaxDecimalPlaces = 4;
			this.numTextBeta.MaxWholeDigits = 9;
			this.numTextBeta.Name = "numTextBeta";
			this.numTextBeta.Prefix = "";
			this.numTextBeta.RangeMax = 1.7976931348623157E+308;
			this.numTextBeta.RangeMin = -1.7976931348623157E+308;
			this.numTextBeta.Size = new System.Drawing.Size(96, 22);
			this.numTextBeta.TabIndex = 3;
			this.numTextBeta.Text = "";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkRuttingSpecialAnalysis);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.numTextRutting_k1);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.numTextRutting_k2);
			this.groupBox2.Location = new System.Drawing.Point(16, 80);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(392, 96);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "AC Rutting";
			// 
			// checkRuttingSpecialAnalysis
			// 
			this.checkRuttingSpecialAnalysis.Location = new System.Drawing.Point(16, 24);
			this.checkRuttingSpecialAnalysis.Name = "checkRuttingSpecialAnalysis";
			this.checkRuttingSpecialAnalysis.Size = new System.Drawing.Size(336, 24);
			this.checkRuttingSpecialAnalysis.TabIndex = 0;
			this.checkRuttingSpecialAnalysis.Text = "Special analysis (user-defined calibration)";
			this.checkRuttingSpecialAnalysis.CheckedChanged += new System.EventHandler(this.checkRuttingSpecialAnalysis_CheckedChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 60);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 20);
			this.label3.TabIndex = 1;
			this.label3.Text = "k1:";
			// 
			// numTextRutting_k1
			// 
			this.numTextRutting_k1.AllowNegative = true;
			this.numTextRutting_k1.DigitsInGroup = 0;
			this.numTextRutting_k1.Flags = 0;
			this.numTextRutting_k1.Location = new System.Drawing.Point(96, 56);
			this.numTextRutting_k1.MaxDecimalPlaces = 4;
			this.numTextRutting_k1.MaxWholeDigits = 9;
			this.numTextRutting_k1.Name = "numTextRutting_k1";
			this.numTextRutting_k1.Prefix = "";
			this.numTextRutting_k1.RangeMax = 1.7976931348623157E+308;
			this.numTextRutting_k1.RangeMin = -1.7976931348623157E+308;
			this.numTextRutting_k1.Size = new System.Drawing.Size(96, 22);
			this.numTextRutting_k1.TabIndex = 2;
			this.numTextRutting_k1.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(216, 60);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 20);
			this.label4.TabIndex = 3;
			this.label4.Text = "k2:";
			// 
			// numTextRutting_k2
			// 
			this.numTextRutting_k2.AllowNegative = true;
			this.numTextRutting_k2.DigitsInGroup = 0;
			this.numTextRutting_k2.Flags = 0;
			this.numTextRutting_k2.Location = new System.Drawing.Point(272, 56);
			this.numTextRutting_k2.MaxDecimalPlaces = 4;
			this.numTextRutting_k2.MaxWholeDigits = 9;
			this.numTextRutting_k2.Name = "numTextRutting_k2";
			this.numTextRutting_k2.Prefix = "";
			this.numTextRutting_k2.RangeMax = 1.7976931348623157E+308;
			this.numTextRutting_k2.RangeMin = -1.7976931348623157E+308;
			this.numTextRutting_k2.Size = new System.Drawing.Size(96, 22);
			this.numTextRutting_k2.TabIndex = 4;
			this.numTextRutting_k2.Text = "";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.checkCrackpropagationSpecialAnalysis);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.numTextCrackpropagation_a1);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.numTextCrackpropagation_a2);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.numTextCrackpropagation_a3);
			this.groupBox3.Location = new System.Drawing.Point(16, 184);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(392, 160);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "AC Crack Propagation";
			// 
			// checkCrackpropagationSpecialAnalysis
			// 
			this.checkCrackpropagationSpecialAnalysis.Location = new System.Drawing.Point(16, 24);
			this.checkCrackpropagationSpecialAnalysis.Name = "checkCrackpropagationSpecialAnalysis";
			this.checkCrackpropagationSpecialAnalysis.Size = new System.Drawing.Size(336, 24);
			this.checkCrackpropagationSpecialAnalysis.TabIndex = 0;
			this.checkCrackpropagationSpecialAnalysis.Text = "Special analysis (user-defined calibration)";
			this.checkCrackpropagationSpecialAnalysis.CheckedChanged += new System.EventHandler(this.checkCrackpropagationSpecialAnalysis_CheckedChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 60);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 20);
			this.label5.TabIndex = 1;
			this.label5.Text = "k1:";
			// 
			// numTextCrackpropagation_a1
			// 
			this.numTextCrackpropagation_a1.AllowNegative = true;
			this.numTextCrackpropagation_a1.DigitsInGroup = 0;
			this.numTextCrackpropagation_a1.Flags = 0;
			this.numTextCrackpropagation_a1.Location = new System.Drawing.Point(96, 56);
			this.numTextCrackpropagation_a1.MaxDecimalPlaces = 4;
			this.numTextCrackpropagation_a1.MaxWholeDigits = 9;
			this.numTextCrackpropagation_a1.Name = "numTextCrackpropagation_a1";
			this.numTextCrackpropagation_a1.Prefix = "";
			this.numTextCrackpropagation_a1.RangeMax = 1.7976931348623157E+308;
			this.numTextCrackpropagation_a1.RangeMin = -1.7976931348623157E+308;
			this.numTextCrackpropagation_a1.Size = new System.Drawing.Size(96, 22);
			this.numTextCrackpropagation_a1.TabIndex = 2;
			this.numTextCrackpropagation_a1.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 92);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 20);
			this.label6.TabIndex = 3;
			this.label6.Text = "k2:";
			// 
			// numTextCrackpropagation_a2
			// 
			this.numTextCrackpropagation_a2.AllowNegative = true;
			this.numTextCrackpropagation_a2.DigitsInGroup = 0;
			this.numTextCrackpropagation_a2.Flags = 0;
			this.numTextCrackpropagation_a2.Location = new System.Drawing.Point(96, 88);
			this.numTextCrackpropagation_a2.MaxDecimalPlaces = 4;
			this.numTextCrackpropagation_a2.MaxWholeDigits = 9;
			this.numTextCrackpropagation_a2.Name = "numTextCrackpropagation_a2";
			this.numTextCrackpropagation_a2.Prefix = "";
			this.numTextCrackpropagation_a2.RangeMax = 1.7976931348623157E+308;
			this.numTextCrackpropagation_a2.RangeMin = -1.7976931348623157E+308;
			this.numTextCrackpropagation_a2.Size = new System.Drawing.Size(96, 22);
			this.numTextCrackpropagation_a2.TabIndex = 4;
			this.numTextCrackpropagation_a2.Text = "";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 124);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 20);
			this.label7.TabIndex = 5;
			this.label7.Text = "k3:";
			// 
			// numTextCrackpropagation_a3
			// 
			this.numTextCrackpropagation_a3.AllowNegative = true;
			this.numTextCrackpropagation_a3.DigitsInGroup = 0;
			this.numTextCrackpropagation_a3.Flags = 0;
			this.numTextCrackpropagation_a3.Location = new System.Drawing.Point(96, 120);
			this.numTextCrackpropagation_a3.MaxDecimalPlaces = 4;
			this.numTextCrackpropagation_a3.MaxWholeDigits = 9;
			this.numTextCrackpropagation_a3.Name = "numTextCrackpropagation_a3";
			this.numTextCrackpropagation_a3.Prefix = "";
			this.numTextCrackpropagation_a3.RangeMax = 1.7976931348623157E+308;
			this.numTextCrackpropagation_a3.RangeMin = -1.7976931348623157E+308;
			this.numTextCrackpropagation_a3.Size = new System.Drawing.Size(96, 22);
			this.numTextCrackpropagation_a3.TabIndex = 6;
			this.numTextCrackpropagation_a3.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonOK.Location = new System.Drawing.Point(80, 356);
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
			this.buttonCancel.Location = new System.Drawing.Point(240, 356);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(104, 32);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Cancel";
			// 
			// FormModel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(424, 400);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormModel";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Performance Model & Calibration";
			this.Load += new System.EventHandler(this.FormModel_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Fills the fields from Common. The values are strings, shown as stored.
		/// </summary>
		private void FormModel_Load(object sender, System.EventArgs e)
		{
			// C1 and beta are always enabled because no checkbox controls them; C1 may also be
			// left blank, since it is never checked.
			this.numTextC1.Text = Common.Model_ReflectiveCrackingC1;
			this.numTextBeta.Text = Common.Model_Beta;

			this.checkRuttingSpecialAnalysis.Checked = Common.Model_Rutting_ifSpecialAnalysis;
			this.numTextRutting_k1.Text = Common.Model_Rutting_k1;
			this.numTextRutting_k2.Text = Common.Model_Rutting_k2;

			this.checkCrackpropagationSpecialAnalysis.Checked = Common.Model_Crackpropagation_ifSpecialAnalysis;
			this.numTextCrackpropagation_a1.Text = Common.Model_Crackpropagation_a1;
			this.numTextCrackpropagation_a2.Text = Common.Model_Crackpropagation_a2;
			this.numTextCrackpropagation_a3.Text = Common.Model_Crackpropagation_a3;

			// Setting Checked above raises CheckedChanged only when the value actually changes.
			// When a stored flag is false, the box stays at its default unchecked state and no
			// event fires. These direct calls make sure the dependent fields are disabled in that
			// case too.
			this.checkRuttingSpecialAnalysis_CheckedChanged(this, EventArgs.Empty);
			this.checkCrackpropagationSpecialAnalysis_CheckedChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// The k values are edited only for a special analysis.
		/// </summary>
		private void checkRuttingSpecialAnalysis_CheckedChanged(object sender, System.EventArgs e)
		{
			// Disabling a box does not clear its text. The OK checks and the copy in
			// buttonOK_Click still read these fields, so a blank one blocks OK even while the box
			// is unchecked.
			this.numTextRutting_k1.Enabled = this.checkRuttingSpecialAnalysis.Checked;
			this.numTextRutting_k2.Enabled = this.checkRuttingSpecialAnalysis.Checked;
		}

		private void checkCrackpropagationSpecialAnalysis_CheckedChanged(object sender, System.EventArgs e)
		{
			this.numTextCrackpropagation_a1.Enabled = this.checkCrackpropagationSpecialAnalysis.Checked;
			this.numTextCrackpropagation_a2.Enabled = this.checkCrackpropagationSpecialAnalysis.Checked;
			this.numTextCrackpropagation_a3.Enabled = this.checkCrackpropagationSpecialAnalysis.Checked;
		}

		/// <summary>
		/// Validation runs on mouse down, as in the other editors. The analysis reads beta, k1,
		/// k2 and a1-a3 as numbers, so none may be blank; only then is the click raised through
		/// InvokeOnClick, which reaches buttonOK_Click.
		/// </summary>
		private void buttonOK_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Trim makes a field holding only spaces count as blank. The stored value is the
			// untrimmed text.
			if (this.numTextBeta.Text.Trim() == "" || this.numTextRutting_k1.Text.Trim() == "" || this.numTextRutting_k2.Text.Trim() == "" ||
				this.numTextCrackpropagation_a1.Text.Trim() == "" || this.numTextCrackpropagation_a2.Text.Trim() == "" || this.numTextCrackpropagation_a3.Text.Trim() == "")
			{
				MessageBox.Show("Model inputs incomplete.");
			}
			else this.InvokeOnClick(this.buttonOK, EventArgs.Empty);
		}

		/// <summary>
		/// Copies the field text to Common unparsed and sets the save flags, because FormMain
		/// does not look at the dialog result.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The check is repeated because keyboard activation of the button (Enter or space)
			// raises Click without going through MouseDown.
			if (this.numTextBeta.Text.Trim() == "" || this.numTextRutting_k1.Text.Trim() == "" || this.numTextRutting_k2.Text.Trim() == "" ||
				this.numTextCrackpropagation_a1.Text.Trim() == "" || this.numTextCrackpropagation_a2.Text.Trim() == "" || this.numTextCrackpropagation_a3.Text.Trim() == "")
			{
				MessageBox.Show("Model inputs incomplete.");
				// The button's DialogResult of OK is applied before this handler runs. Resetting
				// it to None keeps the dialog open so the user can fill in the blank fields.
				this.DialogResult = DialogResult.None;
				return;
			}
			// Values are copied exactly as typed, without trimming or parsing. Whatever later
			// reads Common must convert them itself.
			Common.Model_ReflectiveCrackingC1 = this.numTextC1.Text;
			Common.Model_Beta = this.numTextBeta.Text;

			Common.Model_Rutting_ifSpecialAnalysis = this.checkRuttingSpecialAnalysis.Checked;
			Common.Model_Rutting_k1 = this.numTextRutting_k1.Text;
			Common.Model_Rutting_k2 = this.numTextRutting_k2.Text;

			Common.Model_Crackpropagation_ifSpecialAnalysis = this.checkCrackpropagationSpecialAnalysis.Checked;
			Common.Model_Crackpropagation_a1 = this.numTextCrackpropagation_a1.Text;
			Common.Model_Crackpropagation_a2 = this.numTextCrackpropagation_a2.Text;
			Common.Model_Crackpropagation_a3 = this.numTextCrackpropagation_a3.Text;

			// Both flags are set on every successful OK, even if no value was changed.
			Common.ifNeedSave = true;
			Common.ifConsistent = false;
		}
	}
}
