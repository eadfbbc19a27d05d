/*
 * Shows a modal choice between traffic input Level 1 and Level 2. The Load handler preselects the
 * level stored in Common, and the OK handler writes the choice back to Common. Only OK has a
 * handler, so Cancel closes the dialog without changing any Common field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRAZO
{
	/// <summary>
	/// Traffic input level for the performance mode. OK stores "Level 1" or "Level 2" in
	/// Common.TrafficInputForPerformance_sRadioButtonLevelName, which FormMain reads after OK.
	/// </summary>
	public class FormTrafficInputForPerformance : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Both radio buttons sit in groupBox1, so they form one group and exactly one of them is
		/// checked.
		/// </summary>
		private System.Windows.Forms.RadioButton radioLevel1;
		private System.Windows.Forms.RadioButton radioLevel2;
		/// <summary>
		/// Because its DialogResult is OK, the dialog closes after buttonOK_Click has run.
		/// </summary>
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormTrafficInputForPerformance()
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
			this.radioLevel1 = new System.Windows.Forms.RadioButton();
			this.radioLevel2 = new System.Windows.Forms.RadioButton();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioLevel1);
			this.groupBox1.Controls.Add(this.radioLevel2);
			this.groupBox1.Location = new System.Drawing.Point(16, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(288, 88);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Traffic Input Level";
			// 
			// radioLevel1
			// 
			this.radioLevel1.Checked = true;
			this.radioLevel1.Location = new System.Drawing.Point(24, 24);
			this.radioLevel1.Name = "radioLevel1";
			this.radioLevel1.Size = new System.Drawing.Size(120, 24);
			this.radioLevel1.TabIndex = 0;
			this.radioLevel1.TabStop = true;
			this.radioLevel1.Text = "Level 1";
			// 
			// radioLevel2
			// 
			this.radioLevel2.Location = new System.Drawing.Point(24, 52);
			this.radioLevel2.Name = "radioLevel2";
			this.radioLevel2.Size = new System.Drawing.Size(120, 24);
			this.radioLevel2.TabIndex = 1;
			this.radioLevel2.Text = "Level 2";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonOK.Location = new System.Drawing.Point(40, 108);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(104, 32);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCancel.Location = new System.Drawing.Point(176, 108);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(104, 32);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			// 
			// FormTrafficInputForPerformance
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(320, 152);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormTrafficInputForPerformance";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Traffic Input";
			this.Load += new System.EventHandler(this.FormTrafficInputForPerformance_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void FormTrafficInputForPerformance_Load(object sender, System.EventArgs e)
		{
			// Any stored value other than exactly "Level 2" selects Level 1.
			if (Common.TrafficInputForPerformance_sRadioButtonLevelName == "Level 2")
				this.radioLevel2.Checked = true;
			else
				this.radioLevel1.Checked = true;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (this.radioLevel2.Checked)
				Common.TrafficInputForPerformance_sRadioButtonLevelName = "Level 2";
			else
				Common.TrafficInputForPerformance_sRadioButtonLevelName = "Level 1";

			// These flags are set on every OK, even if the level did not change.
			Common.ifNeedSave = true;
			Common.ifConsistent = false;
		}
	}
}
