/*
 * Dialog that asks for three trial thickness values for the named design layer, prefilled from the
 * shared Common.TrialThickness_H strings on Load. OK is validated by checkTrialThick, which
 * requires all three fields to be non-blank and ordered first >= second >= third. A mouse press on
 * OK shows an error when the check fails and otherwise raises the Click handler directly. The
 * Click handler repeats the check, and on success writes the three texts back into Common and
 * marks the data as needing a save.
 */
using System;
using System.Drawing;
using System.Drawing.Printing ;
using System.Drawing.Text;
using System.Windows.Forms;
using AMS.TextBox ;



namespace JALRAZO
{
	/// <summary>
	/// Summary description for FormTrialThickness.
	/// </summary>
	public class FormTrialThickness : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbl_Thick1;
		private System.Windows.Forms.Label lbl_Thick2;
		private System.Windows.Forms.Label lbl_Thick3;
		private AMS.TextBox.NumericTextBox numTxtThick1;
		private AMS.TextBox.NumericTextBox numTxtThick2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonCancel;
		private AMS.TextBox.NumericTextBox numTxtThick3;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Used in the prompt text built on Load, so the caller must set it before the form is
		/// shown.
		/// </summary>
		public string designLayerName ="";

		public FormTrialThickness()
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
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_Thick1 = new System.Windows.Forms.Label();
            this.lbl_Thick2 = new System.Windows.Forms.Label();
            this.lbl_Thick3 = new System.Windows.Forms.Label();
            this.numTxtThick1 = new AMS.TextBox.NumericTextBox();
            this.numTxtThick2 = new AMS.TextBox.NumericTextBox();
            this.numTxtThick3 = new AMS.TextBox.NumericTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.Location = new System.Drawing.Point(64, 224);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 32);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonOK_MouseDown);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(296, 64);
            this.label1.TabIndex = 13;
            this.label1.Text = "label1";
            // 
            // lbl_Thick1
            // 
            this.lbl_Thick1.Location = new System.Drawing.Point(8, 96);
            this.lbl_Thick1.Name = "lbl_Thick1";
            this.lbl_Thick1.Size = new System.Drawing.Size(136, 23);
            this.lbl_Thick1.TabIndex = 14;
            this.lbl_Thick1.Text = "Trial Thickness 1 (inch)";
            // 
            // lbl_Thick2
            // 
            this.lbl_Thick2.Location = new System.Drawing.Point(8, 128);
            this.lbl_Thick2.Name = "lbl_Thick2";
            this.lbl_Thick2.Size = new System.Drawing.Size(136, 23);
            this.lbl_Thick2.TabIndex = 14;
            this.lbl_Thick2.Text = "Trial Thickness 2 (inch)";
            // 
            // lbl_Thick3
            // 
            this.lbl_Thick3.Location = new System.Drawing.Point(8, 160);
            this.lbl_Thick3.Name = "lbl_Thick3";
            this.lbl_Thick3.Size = new System.Drawing.Size(128, 23);
            this.lbl_Thick3.TabIndex = 14;
            this.lbl_Thick3.Text = "Trial Thickness 3 (inch)";
            // 
            // numTxtThick1
            // 
            this.numTxtThick1.AllowNegative = true;
            this.numTxtThick1.DigitsInGroup = 0;
            this.numTxtThick1.Flags = 0;
            this.numTxtThick1.Location = new System.Drawing.Point(208, 96);
            this.numTxtThick1.MaxDecimalPlaces = 2;
            this.numTxtThick1.MaxLength = 6;
            this.numTxtThick1.MaxWholeDigits = 3;
            this.numTxtThick1.Name = "numTxtThick1";
            this.numTxtThick1.Prefix = "";
            this.numTxtThick1.RangeMax = 1.7976931348623157E+308D;
            this.numTxtThick1.RangeMin = -1.7976931348623157E+308D;
            this.numTxtThick1.Size = new System.Drawing.Size(56, 20);
            this.numTxtThick1.TabIndex = 27;
            this.numTxtThick1.Text = "0";
            // 
            // numTxtThick2
            // 
            this.numTxtThick2.AllowNegative = true;
            this.numTxtThick2.DigitsInGroup = 0;
            this.numTxtThick2.Flags = 0;
            this.numTxtThick2.Location = new System.Drawing.Point(208, 128);
            this.numTxtThick2.MaxDecimalPlaces = 2;
            this.numTxtThick2.MaxLength = 6;
            this.numTxtThick2.MaxWholeDigits = 3;
            this.numTxtThick2.Name = "numTxtThick2";
            this.numTxtThick2.Prefix = "";
            this.numTxtThick2.RangeMax = 1.7976931348623157E+308D;
            this.numTxtThick2.RangeMin = -1.7976931348623157E+308D;
            this.numTxtThick2.Size = new System.Drawing.Size(56, 20);
            this.numTxtThick2.TabIndex = 27;
            this.numTxtThick2.Text = "0";
            // 
            // numTxtThick3
            // 
            this.numTxtThick3.AllowNegative = true;
            this.numTxtThick3.DigitsInGroup = 0;
            this.numTxtThick3.Flags = 0;
            this.numTxtThick3.Location = new System.Drawing.Point(208, 160);
            this.numTxtThick3.MaxDecimalPlaces = 2;
            this.numTxtThick3.MaxLength = 6;
            this.numTxtThick3.MaxWholeDigits = 3;
            this.numTxtThick3.Name = "numTxtThick3";
            this.numTxtThick3.Prefix = "";
            this.numTxtThick3.RangeMax = 1.7976931348623157E+308D;
            this.numTxtThick3.RangeMin = -1.7976931348623157E+308D;
            this.numTxtThick3.Size = new System.Drawing.Size(56, 20);
            this.numTxtThick3.TabIndex = 27;
            this.numTxtThick3.Text = "0";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(8, 192);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(296, 23);
            this.label2.TabIndex = 28;
            this.label2.Text = "Trial Thickness 1 >=Trial Thickness 2>=Trial Thickness 3";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(168, 224);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 32);
            this.buttonCancel.TabIndex = 29;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormTrialThickness
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(312, 266);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numTxtThick1);
            this.Controls.Add(this.lbl_Thick1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.lbl_Thick2);
            this.Controls.Add(this.lbl_Thick3);
            this.Controls.Add(this.numTxtThick2);
            this.Controls.Add(this.numTxtThick3);
            this.Name = "FormTrialThickness";
            this.Text = "Trial Thickness";
            this.Load += new System.EventHandler(this.FormTrialThickness_Load);
            this.ResumeLayout(false);

		}
		#endregion

		private void FormTrialThickness_Load(object sender, System.EventArgs e)
		{
			label1.Text = designLayerName +" is the design layer.\nPlease input three trial thickness values for this layer:";
			numTxtThick1.Text = Common.TrialThickness_H[0];
			numTxtThick2.Text = Common.TrialThickness_H[1];
			numTxtThick3.Text = Common.TrialThickness_H[2];
			CenterToParent();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if(! checkTrialThick())
			{
				MessageBox.Show("Trial Thickness values are not correct.\r\nTrial Thickness1 must >= Trial Thickness 2 and \r\nTrial Thickness 2 must >= Trial Thickness 3.");
				// Setting DialogResult to None stops the OK button's own DialogResult from closing
				// the form, so the user can correct the values.
				this.DialogResult = DialogResult.None;
				return;
			}
			Common.TrialThickness_H[0] = numTxtThick1.Text.ToString();
			Common.TrialThickness_H[1] = numTxtThick2.Text.ToString();
			Common.TrialThickness_H[2] = numTxtThick3.Text.ToString();
			// Marks the shared settings as changed and clears ifConsistent after every accepted
			// OK, even when the values are unchanged.
			Common.ifNeedSave=true;
			Common.ifConsistent=false;
		}

		private void buttonOK_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//check the thickness input
			if (! checkTrialThick())
			{
				MessageBox.Show("Trial Thickness values are not correct.\r\nTrial Thickness1 must >= Trial Thickness 2 and \r\nTrial Thickness 2 must >= Trial Thickness 3.");
			}
			else
			{
				//invoke the OK button's event automatically
				// InvokeOnClick raises buttonOK_Click, which copies the three values into Common
				// and marks the settings as needing a save.
				this.InvokeOnClick(buttonOK, EventArgs.Empty);
			
			}
		}

		//check the correctness of the trial thickness input
		private bool checkTrialThick()
		{
			bool flag=true;
			// Any blank field fails without parsing. Otherwise the order must be non-increasing:
			// for example, 3, 2, 2 passes, but 2, 3, 1 fails because 2 < 3.
			if (numTxtThick1.Text.Trim()=="" ||numTxtThick2.Text.Trim()=="" ||numTxtThick3.Text.Trim()=="")
			{
				flag=false;
				return flag;
			}
			else
			{
				double h1=Convert.ToDouble(numTxtThick1.Text);
				double h2=Convert.ToDouble(numTxtThick2.Text);
				double h3=Convert.ToDouble(numTxtThick3.Text);
				if (! (h1>=h2 && h2>=h3))
					flag=false;
			}
			return flag;
		}
	}
}
