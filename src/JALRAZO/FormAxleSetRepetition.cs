/*
 * Edits twelve monthly ratios, each a public double property that reads or writes the text of its
 * own numeric box, so the form holds no copy of the values. The boxes are set to disallow
 * negatives and to allow at most 4 decimal places and 15 characters. The OK button validates on
 * mouse down rather than on click, and the getters only parse text, so a caller reads them after
 * the dialog returns OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace JALRAZO
{
	/// <summary>
	/// Monthly adjustment ratios of the axle set repetitions, one per month. The caller fills
	/// Jan..Dec from Common.MonthlyAxleSetRepitition_adjustRatio and writes them back on OK.
	/// </summary>
	public class FormAxleSetRepetition : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelJan;
		private AMS.TextBox.NumericTextBox numTxtJan;
		private System.Windows.Forms.Label labelFeb;
		private AMS.TextBox.NumericTextBox numTxtFeb;
		private System.Windows.Forms.Label labelMar;
		private AMS.TextBox.NumericTextBox numTxtMar;
		private System.Windows.Forms.Label labelApr;
		private AMS.TextBox.NumericTextBox numTxtApr;
		private System.Windows.Forms.Label labelMay;
		private AMS.TextBox.NumericTextBox numTxtMay;
		private System.Windows.Forms.Label labelJun;
		private AMS.TextBox.NumericTextBox numTxtJun;
		private System.Windows.Forms.Label labelJul;
		private AMS.TextBox.NumericTextBox numTxtJul;
		private System.Windows.Forms.Label labelAug;
		private AMS.TextBox.NumericTextBox numTxtAug;
		private System.Windows.Forms.Label labelSep;
		private AMS.TextBox.NumericTextBox numTxtSep;
		private System.Windows.Forms.Label labelOct;
		private AMS.TextBox.NumericTextBox numTxtOct;
		private System.Windows.Forms.Label labelNov;
		private AMS.TextBox.NumericTextBox numTxtNov;
		private System.Windows.Forms.Label labelDec;
		private AMS.TextBox.NumericTextBox numTxtDec;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Every month property follows this pattern; a value set here shows in the box at once,
		/// and the getter returns whatever the user has typed since.
		/// </summary>
		public double Jan
		{
			get
			{
				return System.Convert.ToDouble(numTxtJan.Text);
			}
			set
			{
				// ToString also uses the current culture, so 1.5 becomes "1.5" and the getter
				// reads back 1.5.
				numTxtJan.Text = value.ToString();
			}
		}

		public double Feb
		{
			get
			{
				return System.Convert.ToDouble(numTxtFeb.Text);
			}
			set
			{
				numTxtFeb.Text = value.ToString();
			}
		}

		public double Mar
		{
			get
			{
				return System.Convert.ToDouble(numTxtMar.Text);
			}
			set
			{
				numTxtMar.Text = value.ToString();
			}
		}

		public double Apr
		{
			get
			{
				return System.Convert.ToDouble(numTxtApr.Text);
			}
			set
			{
				numTxtApr.Text = value.ToString();
			}
		}

		public double May
		{
			get
			{
				return System.Convert.ToDouble(numTxtMay.Text);
			}
			set
			{
				numTxtMay.Text = value.ToString();
			}
		}

		public double Jun
		{
			get
			{
				return System.Convert.ToDouble(numTxtJun.Text);
			}
			set
			{
				numTxtJun.Text = value.ToString();
			}
		}

		public double Jul
		{
			get
			{
				return System.Convert.ToDouble(numTxtJul.Text);
			}
			set
			{
				numTxtJul.Text = value.ToString();
			}
		}

		public double Aug
		{
			get
			{
				return System.Convert.ToDouble(numTxtAug.Text);
			}
			set
			{
				numTxtAug.Text = value.ToString();
			}
		}

		public double Sep
		{
			get
			{
				return System.Convert.ToDouble(numTxtSep.Text);
			}
			set
			{
				numTxtSep.Text = value.ToString();
			}
		}

		public double Oct
		{
			get
			{
				return System.Convert.ToDouble(numTxtOct.Text);
			}
			set
			{
				numTxtOct.Text = value.ToString();
			}
		}

		public double Nov
		{
			get
			{
				return System.Convert.ToDouble(numTxtNov.Text);
			}
			set
			{
				numTxtNov.Text = value.ToString();
			}
		}

		/// <summary>
		/// Dec is the last box in tab order (TabIndex 23), at the bottom of the right-hand column
		/// that starts with Jul.
		/// </summary>
		public double Dec
		{
			get
			{
				return System.Convert.ToDouble(numTxtDec.Text);
			}
			set
			{
				numTxtDec.Text = value.ToString();
			}
		}

		/// <summary>
		/// All twelve boxes start empty, so unless the caller sets every month first, the user must
		/// fill each one before OK passes.
		/// </summary>
		public FormAxleSetRepetition()
		{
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
            this.labelJan = new System.Windows.Forms.Label();
            this.numTxtJan = new AMS.TextBox.NumericTextBox();
            this.labelFeb = new System.Windows.Forms.Label();
            this.numTxtFeb = new AMS.TextBox.NumericTextBox();
            this.labelMar = new System.Windows.Forms.Label();
            this.numTxtMar = new AMS.TextBox.NumericTextBox();
            this.labelApr = new System.Windows.Forms.Label();
            this.numTxtApr = new AMS.TextBox.NumericTextBox();
            this.labelMay = new System.Windows.Forms.Label();
            this.numTxtMay = new AMS.TextBox.NumericTextBox();
            this.labelJun = new System.Windows.Forms.Label();
            this.numTxtJun = new AMS.TextBox.NumericTextBox();
            this.labelJul = new System.Windows.Forms.Label();
            this.numTxtJul = new AMS.TextBox.NumericTextBox();
            this.labelAug = new System.Windows.Forms.Label();
            this.numTxtAug = new AMS.TextBox.NumericTextBox();
            this.labelSep = new System.Windows.Forms.Label();
            this.numTxtSep = new AMS.TextBox.NumericTextBox();
            this.labelOct = new System.Windows.Forms.Label();
            this.numTxtOct = new AMS.TextBox.NumericTextBox();
            this.labelNov = new System.Windows.Forms.Label();
            this.numTxtNov = new AMS.TextBox.NumericTextBox();
            this.labelDec = new System.Windows.Forms.Label();
            this.numTxtDec = new AMS.TextBox.NumericTextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelJan);
            this.groupBox1.Controls.Add(this.numTxtJan);
            this.groupBox1.Controls.Add(this.labelFeb);
            this.groupBox1.Controls.Add(this.numTxtFeb);
            this.groupBox1.Controls.Add(this.labelMar);
            this.groupBox1.Controls.Add(this.numTxtMar);
            this.groupBox1.Controls.Add(this.labelApr);
            this.groupBox1.Controls.Add(this.numTxtApr);
            this.groupBox1.Controls.Add(this.labelMay);
            this.groupBox1.Controls.Add(this.numTxtMay);
            this.groupBox1.Controls.Add(this.labelJun);
            this.groupBox1.Controls.Add(this.numTxtJun);
            this.groupBox1.Controls.Add(this.labelJul);
            this.groupBox1.Controls.Add(this.numTxtJul);
            this.groupBox1.Controls.Add(this.labelAug);
            this.groupBox1.Controls.Add(this.numTxtAug);
            this.groupBox1.Controls.Add(this.labelSep);
            this.groupBox1.Controls.Add(this.numTxtSep);
            this.groupBox1.Controls.Add(this.labelOct);
            this.groupBox1.Controls.Add(this.numTxtOct);
            this.groupBox1.Controls.Add(this.labelNov);
            this.groupBox1.Controls.Add(this.numTxtNov);
            this.groupBox1.Controls.Add(this.labelDec);
            this.groupBox1.Controls.Add(this.numTxtDec);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(344, 216);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Monthly Adjustment Ratio";
            // 
            // labelJan
            // 
            this.labelJan.Location = new System.Drawing.Point(16, 27);
            this.labelJan.Name = "labelJan";
            this.labelJan.Size = new System.Drawing.Size(56, 16);
            this.labelJan.TabIndex = 0;
            this.labelJan.Text = "Jan.";
            // 
            // numTxtJan
            // 
            this.numTxtJan.AllowNegative = false;
            this.numTxtJan.DigitsInGroup = 0;
            this.numTxtJan.Flags = 0;
            this.numTxtJan.Location = new System.Drawing.Point(80, 24);
            this.numTxtJan.MaxDecimalPlaces = 4;
            this.numTxtJan.MaxLength = 15;
            this.numTxtJan.MaxWholeDigits = 9;
            this.numTxtJan.Name = "numTxtJan";
            this.numTxtJan.Prefix = "";
            this.numTxtJan.RangeMax = 1.7976931348623157E+308;
            this.numTxtJan.RangeMin = 0;
            this.numTxtJan.Size = new System.Drawing.Size(72, 22);
            this.numTxtJan.TabIndex = 1;
            // 
            // labelFeb
            // 
            this.labelFeb.Location = new System.Drawing.Point(16, 59);
            this.labelFeb.Name = "labelFeb";
            this.labelFeb.Size = new System.Drawing.Size(56, 16);
            this.labelFeb.TabIndex = 2;
            this.labelFeb.Text = "Feb.";
            // 
            // numTxtFeb
            // 
            this.numTxtFeb.AllowNegative = false;
            this.numTxtFeb.DigitsInGroup = 0;
            this.numTxtFeb.Flags = 0;
            this.numTxtFeb.Location = new System.Drawing.Point(80, 56);
            this.numTxtFeb.MaxDecimalPlaces = 4;
            this.numTxtFeb.MaxLength = 15;
            this.numTxtFeb.MaxWholeDigits = 9;
            this.numTxtFeb.Name = "numTxtFeb";
            this.numTxtFeb.Prefix = "";
            this.numTxtFeb.RangeMax = 1.7976931348623157E+308;
            this.numTxtFeb.RangeMin = 0;
            this.numTxtFeb.Size = new System.Drawing.Size(72, 22);
            this.numTxtFeb.TabIndex = 3;
            // 
            // labelMar
            // 
            this.labelMar.Location = new System.Drawing.Point(16, 91);
            this.labelMar.Name = "labelMar";
            this.labelMar.Size = new System.Drawing.Size(56, 16);
            this.labelMar.TabIndex = 4;
            this.labelMar.Text = "Mar.";
            // 
            // numTxtMar
            // 
            this.numTxtMar.AllowNegative = false;
            this.numTxtMar.DigitsInGroup = 0;
            this.numTxtMar.Flags = 0;
            this.numTxtMar.Location = new System.Drawing.Point(80, 88);
            this.numTxtMar.MaxDecimalPlaces = 4;
            this.numTxtMar.MaxLength = 15;
            this.numTxtMar.MaxWholeDigits = 9;
            this.numTxtMar.Name = "numTxtMar";
            this.numTxtMar.Prefix = "";
            this.numTxtMar.RangeMax = 1.7976931348623157E+308;
            this.numTxtMar.RangeMin = 0;
            this.numTxtMar.Size = new System.Drawing.Size(72, 22);
            this.numTxtMar.TabIndex = 5;
            // 
            // labelApr
            // 
            this.labelApr.Location = new System.Drawing.Point(16, 123);
            this.labelApr.Name = "labelApr";
            this.labelApr.Size = new System.Drawing.Size(56, 16);
            this.labelApr.TabIndex = 6;
            this.labelApr.Text = "Apr.";
            // 
            // numTxtApr
            // 
            this.numTxtApr.AllowNegative = false;
            this.numTxtApr.DigitsInGroup = 0;
            this.numTxtApr.Flags = 0;
            this.numTxtApr.Location = new System.Drawing.Point(80, 120);
            this.numTxtApr.MaxDecimalPlaces = 4;
            this.numTxtApr.MaxLength = 15;
            this.numTxtApr.MaxWholeDigits = 9;
            this.numTxtApr.Name = "numTxtApr";
            this.numTxtApr.Prefix = "";
            this.numTxtApr.RangeMax = 1.7976931348623157E+308;
            this.numTxtApr.RangeMin = 0;
            this.numTxtApr.Size = new System.Drawing.Size(72, 22);
            this.numTxtApr.TabIndex = 7;
            // 
            // labelMay
            // 
            this.labelMay.Location = new System.Drawing.Point(16, 155);
            this.labelMay.Name = "labelMay";
            this.labelMay.Size = new System.Drawing.Size(56, 16);
            this.labelMay.TabIndex = 8;
            this.labelMay.Text = "May";
            // 
            // numTxtMay
            // 
            this.numTxtMay.AllowNegative = false;
            this.numTxtMay.DigitsInGroup = 0;
            this.numTxtMay.Flags = 0;
            this.numTxtMay.Location = new System.Drawing.Point(80, 152);
            this.numTxtMay.MaxDecimalPlaces = 4;
            this.numTxtMay.MaxLength = 15;
            this.numTxtMay.MaxWholeDigits = 9;
            this.numTxtMay.Name = "numTxtMay";
            this.numTxtMay.Prefix = "";
            this.numTxtMay.RangeMax = 1.7976931348623157E+308;
            this.numTxtMay.RangeMin = 0;
            this.numTxtMay.Size = new System.Drawing.Size(72, 22);
            this.numTxtMay.TabIndex = 9;
            // 
            // labelJun
            // 
            this.labelJun.Location = new System.Drawing.Point(16, 187);
            this.labelJun.Name = "labelJun";
            this.labelJun.Size = new System.Drawing.Size(56, 16);
            this.labelJun.TabIndex = 10;
            this.labelJun.Text = "June";
            // 
            // numTxtJun
            // 
            this.numTxtJun.AllowNegative = false;
            this.numTxtJun.DigitsInGroup = 0;
            this.numTxtJun.Flags = 0;
            this.numTxtJun.Location = new System.Drawing.Point(80, 184);
            this.numTxtJun.MaxDecimalPlaces = 4;
            this.numTxtJun.MaxLength = 15;
            this.numTxtJun.MaxWholeDigits = 9;
            this.numTxtJun.Name = "numTxtJun";
            this.numTxtJun.Prefix = "";
            this.numTxtJun.RangeMax = 1.7976931348623157E+308;
            this.numTxtJun.RangeMin = 0;
            this.numTxtJun.Size = new System.Drawing.Size(72, 22);
            this.numTxtJun.TabIndex = 11;
            // 
            // labelJul
            // 
            this.labelJul.Location = new System.Drawing.Point(192, 27);
            this.labelJul.Name = "labelJul";
            this.labelJul.Size = new System.Drawing.Size(56, 16);
            this.labelJul.TabIndex = 12;
            this.labelJul.Text = "July";
            // 
            // numTxtJul
            // 
            this.numTxtJul.AllowNegative = false;
            this.numTxtJul.DigitsInGroup = 0;
            this.numTxtJul.Flags = 0;
            this.numTxtJul.Location = new System.Drawing.Point(256, 24);
            this.numTxtJul.MaxDecimalPlaces = 4;
            this.numTxtJul.MaxLength = 15;
            this.numTxtJul.MaxWholeDigits = 9;
            this.numTxtJul.Name = "numTxtJul";
            this.numTxtJul.Prefix = "";
            this.numTxtJul.RangeMax = 1.7976931348623157E+308;
            this.numTxtJul.RangeMin = 0;
            this.numTxtJul.Size = new System.Drawing.Size(72, 22);
            this.numTxtJul.TabIndex = 13;
            // 
            // labelAug
            // 
            this.labelAug.Location = new System.Drawing.Point(192, 59);
            this.labelAug.Name = "labelAug";
            this.labelAug.Size = new System.Drawing.Size(56, 16);
            this.labelAug.TabIndex = 14;
            this.labelAug.Text = "Aug.";
            // 
            // numTxtAug
            // 
            this.numTxtAug.AllowNegative = false;
            this.numTxtAug.DigitsInGroup = 0;
            this.numTxtAug.Flags = 0;
            this.numTxtAug.Location = new System.Drawing.Point(256, 56);
            this.numTxtAug.MaxDecimalPlaces = 4;
            this.numTxtAug.MaxLength = 15;
            this.numTxtAug.MaxWholeDigits = 9;
            this.numTxtAug.Name = "numTxtAug";
            this.numTxtAug.Prefix = "";
            this.numTxtAug.RangeMax = 1.7976931348623157E+308;
            this.numTxtAug.RangeMin = 0;
            this.numTxtAug.Size = new System.Drawing.Size(72, 22);
            this.numTxtAug.TabIndex = 15;
            // 
            // labelSep
            // 
            this.labelSep.Location = new System.Drawing.Point(192, 91);
            this.labelSep.Name = "labelSep";
            this.labelSep.Size = new System.Drawing.Size(56, 16);
            this.labelSep.TabIndex = 16;
            this.labelSep.Text = "Sep.";
            // 
            // numTxtSep
            // 
            this.numTxtSep.AllowNegative = false;
            this.numTxtSep.DigitsInGroup = 0;
            this.numTxtSep.Flags = 0;
            this.numTxtSep.Location = new System.Drawing.Point(256, 88);
            this.numTxtSep.MaxDecimalPlaces = 4;
            this.numTxtSep.MaxLength = 15;
            this.numTxtSep.MaxWholeDigits = 9;
            this.numTxtSep.Name = "numTxtSep";
            this.numTxtSep.Prefix = "";
            this.numTxtSep.RangeMax = 1.7976931348623157E+308;
            this.numTxtSep.RangeMin = 0;
            this.numTxtSep.Size = new System.Drawing.Size(72, 22);
            this.numTxtSep.TabIndex = 17;
            // 
            // labelOct
            // 
            this.labelOct.Location = new System.Drawing.Point(192, 123);
            this.labelOct.Name = "labelOct";
            this.labelOct.Size = new System.Drawing.Size(56, 16);
            this.labelOct.TabIndex = 18;
            this.labelOct.Text = "Oct.";
            // 
            // numTxtOct
            // 
            this.numTxtOct.AllowNegative = false;
            this.numTxtOct.DigitsInGroup = 0;
            this.numTxtOct.Flags = 0;
            this.numTxtOct.Location = new System.Drawing.Point(256, 120);
            this.numTxtOct.MaxDecimalPlaces = 4;
            this.numTxtOct.MaxLength = 15;
            this.numTxtOct.MaxWholeDigits = 9;
            this.numTxtOct.Name = "numTxtOct";
            this.numTxtOct.Prefix = "";
            this.numTxtOct.RangeMax = 1.7976931348623157E+308;
            this.numTxtOct.RangeMin = 0;
            this.numTxtOct.Size = new System.Drawing.Size(72, 22);
            this.numTxtOct.TabIndex = 19;
            // 
            // labelNov
            // 
            this.labelNov.Location = new System.Drawing.Point(192, 155);
            this.labelNov.Name = "labelNov";
            this.labelNov.Size = new System.Drawing.Size(56, 16);
            this.labelNov.TabIndex = 20;
            this.labelNov.Text = "Nov.";
            // 
            // numTxtNov
            // 
            this.numTxtNov.AllowNegative = false;
            this.numTxtNov.DigitsInGroup = 0;
            this.numTxtNov.Flags = 0;
            this.numTxtNov.Location = new System.Drawing.Point(256, 152);
            this.numTxtNov.MaxDecimalPlaces = 4;
            this.numTxtNov.MaxLength = 15;
            this.numTxtNov.MaxWholeDigits = 9;
            this.numTxtNov.Name = "numTxtNov";
            this.numTxtNov.Prefix = "";
            this.numTxtNov.RangeMax = 1.7976931348623157E+308;
            this.numTxtNov.RangeMin = 0;
            this.numTxtNov.Size = new System.Drawing.Size(72, 22);
            this.numTxtNov.TabIndex = 21;
            // 
            // labelDec
            // 
            this.labelDec.Location = new System.Drawing.Point(192, 187);
            this.labelDec.Name = "labelDec";
            this.labelDec.Size = new System.Drawing.Size(56, 16);
            this.labelDec.TabIndex = 22;
            this.labelDec.Text = "Dec.";
            // 
            // numTxtDec
            // 
            this.numTxtDec.AllowNegative = false;
            this.numTxtDec.DigitsInGroup = 0;
            this.numTxtDec.Flags = 0;
            this.numTxtDec.Location = new System.Drawing.Point(256, 184);
            this.numTxtDec.MaxDecimalPlaces = 4;
            this.numTxtDec.MaxLength = 15;
            this.numTxtDec.MaxWholeDigits = 9;
            this.numTxtDec.Name = "numTxtDec";
            this.numTxtDec.Prefix = "";
            this.numTxtDec.RangeMax = 1.7976931348623157E+308;
            this.numTxtDec.RangeMin = 0;
            this.numTxtDec.Size = new System.Drawing.Size(72, 22);
            this.numTxtDec.TabIndex = 23;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonOK.Location = new System.Drawing.Point(64, 240);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(104, 32);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonOK_MouseDown);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(192, 240);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(104, 32);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormAxleSetRepetition
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(360, 288);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAxleSetRepetition";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Monthly Axle Set Repetition";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Validation runs on mouse down. Only when all twelve ratios are given is the click raised
		/// through InvokeOnClick, which closes the dialog with OK; the caller then reads Jan..Dec.
		/// </summary>
		private void buttonOK_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Trim makes a box holding only spaces count as blank; a single blank month among the
			// twelve is enough to take this branch.
			if(numTxtJan.Text.Trim()=="" || numTxtFeb.Text.Trim()=="" || numTxtMar.Text.Trim()=="" ||
				numTxtApr.Text.Trim()=="" || numTxtMay.Text.Trim()=="" || numTxtJun.Text.Trim()=="" ||
				numTxtJul.Text.Trim()=="" || numTxtAug.Text.Trim()=="" || numTxtSep.Text.Trim()=="" ||
				numTxtOct.Text.Trim()=="" || numTxtNov.Text.Trim()=="" || numTxtDec.Text.Trim()=="")
			{
				// The message names no month, so the user must find the empty box.
				System.Windows.Forms.MessageBox.Show("Monthly ratios incomplete.");
			}
			else
			{
				// EventArgs.Empty is enough because this form attaches no handler to buttonOK's
				// Click.
				this.InvokeOnClick(buttonOK, EventArgs.Empty);
			}
		}
	}
}
