using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRAZO
{
	/// <summary>
	/// Project identification: district, county, CSJ, functional class, date, reference marks
	/// and traffic direction (Common.ProjectIdentification_*). District and county are picked
	/// from lists written as number then name, for example "01 Paris" and "60  DELTA"; the
	/// county number fills the first three characters of its text, which FormUnboundMaterial
	/// reads as the county number.
	/// </summary>
	public class FormProjectIdentification : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox comboDistrict;
		private System.Windows.Forms.ComboBox comboCounty;
		private System.Windows.Forms.TextBox textSectionID;
		private System.Windows.Forms.ComboBox comboFunctionClass;
		private System.Windows.Forms.DateTimePicker dateTimeProjectDate;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox comboStationFormat;
		private System.Windows.Forms.TextBox textStationBegin;
		private System.Windows.Forms.TextBox textStationEnd;
		private System.Windows.Forms.ComboBox comboTrafficDirection;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormProjectIdentification()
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
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.comboDistrict = new System.Windows.Forms.ComboBox();
			this.comboCounty = new System.Windows.Forms.ComboBox();
			this.textSectionID = new System.Windows.Forms.TextBox();
			this.comboFunctionClass = new System.Windows.Forms.ComboBox();
			this.dateTimeProjectDate = new System.Windows.Forms.DateTimePicker();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.comboStationFormat = new System.Windows.Forms.ComboBox();
			this.textStationBegin = new System.Windows.Forms.TextBox();
			this.textStationEnd = new System.Windows.Forms.TextBox();
			this.comboTrafficDirection = new System.Windows.Forms.ComboBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.comboDistrict);
			this.groupBox1.Controls.Add(this.comboCounty);
			this.groupBox1.Controls.Add(this.textSectionID);
			this.groupBox1.Controls.Add(this.comboFunctionClass);
			this.groupBox1.Controls.Add(this.dateTimeProjectDate);
			this.groupBox1.Location = new System.Drawing.Point(16, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(400, 176);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Project";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "District:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 58);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(128, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "County:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(128, 20);
			this.label3.TabIndex = 4;
			this.label3.Text = "CSJ:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 118);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(128, 20);
			this.label4.TabIndex = 6;
			this.label4.Text = "Functional Class:";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 148);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(128, 20);
			this.label5.TabIndex = 8;
			this.label5.Text = "Date:";
			// 
			// comboDistrict
			// 
			this.comboDistrict.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDistrict.Items.AddRange(new object[] {
				"01 Paris",
				"02 Fort Worth",
				"03 Wichita Falls",
				"04 Amarillo",
				"05 Lubbock",
				"06 Odessa",
				"07 San Angelo",
				"08 Abilene",
				"09 Waco",
				"10 Tyler",
				"11 Lufkin",
				"12 Houston",
				"13 Yoakum",
				"14 Austin",
				"15 San Antonio",
				"16 Corpus Christi",
				"17 Bryan",
				"18 Dallas",
				"19 Atlanta",
				"20 Beaumont",
				"21 Pharr",
				"22 Laredo",
				"23 Brownwood",
				"24 El Paso",
				"25 Childress"});
			this.comboDistrict.Location = new System.Drawing.Point(152, 24);
			this.comboDistrict.MaxDropDownItems = 12;
			this.comboDistrict.Name = "comboDistrict";
			this.comboDistrict.Size = new System.Drawing.Size(232, 22);
			this.comboDistrict.TabIndex = 1;
			// 
			// comboCounty
			// 
			this.comboCounty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboCounty.Items.AddRange(new object[] {
				"1   ANDERSON",
				"2   ANDREWS",
				"3   ANGELINA",
				"4   ARANSAS",
				"5   ARCHER",
				"6   ARMSTRONG",
				"7   ATASCOSA",
				"8   AUSTIN",
				"9   BAILEY",
				"10  BANDERA",
				"11  BASTROP",
				"12  BAYLOR",
				"13  BEE",
				"14  BELL",
				"15  BEXAR",
				"16  BLANCO",
				"17  BORDEN",
				"18  BOSQUE",
				"19  BOWIE",
				"20  BRAZORIA",
				"21  BRAZOS",
				"22  BREWSTER",
				"23  BRISCOE",
				"24  BROOKS",
				"25  BROWN",
				"26  BURLESON",
				"27  BURNET",
				"28  CALDWELL",
				"29  CALHOUN",
				"30  CALLAHAN",
				"31  CAMERON",
				"32  CAMP",
				"33  CARSON",
				"34  CASS",
				"35  CASTRO",
				"36  CHAMBERS",
				"37  CHEROKEE",
				"38  CHILDRESS",
				"39  CLAY",
				"40  COCHRAN",
				"41  COKE",
				"42  COLEMAN",
				"43  COLLIN",
				"44  COLLINGSWORTH",
				"45  COLORADO",
				"46  COMAL",
				"47  COMANCHE",
				"48  CONCHO",
				"49  COOKE",
				"50  CORYELL",
				"51  COTTLE",
				"52  CRANE",
				"53  CROCKETT",
				"54  CROSBY",
				"55  CULBERSON",
				"56  DALLAM",
				"57  DALLAS",
				"58  DAWSON",
				"59  DEAF SMITH",
				"60  DELTA",
				"61  DENTON",
				"62  DEWITT",
				"63  DICKENS",
				"64  DIMMIT",
				"65  DONLEY",
				"66  DUVAL",
				"67  EASTLAND",
				"68  ECTOR",
				"69  EDWARDS",
				"70  ELLIS",
				"71  EL PASO",
				"72  ERATH",
				"73  FALLS",
				"74  FANNIN",
				"75  FAYETTE",
				"76  FISHER",
				"77  FLOYD",
				"78  FOARD",
				"79  FORT BEND",
				"80  FRANKLIN",
				"81  FREESTONE",
				"82  FRIO",
				"83  GAINES",
				"84  GALVESTON",
				"85  GARZA",
				"86  GILLESPIE",
				"87  GLASSCOCK",
				"88  GOLIAD",
				"89  GONZALES",
				"90  GRAY",
				"91  GRAYSON",
				"92  GREGG",
				"93  GRIMES",
				"94  GUADALUPE",
				"95  HALE",
				"96  HALL",
				"97  HAMILTON",
				"98  HANSFORD",
				"99  HARDEMAN",
				"100 HARDIN",
				"101 HARRIS",
				"102 HARRISON",
				"103 HARTLEY",
				"104 HASKELL",
				"105 HAYS",
				"106 HEMPHILL",
				"107 HENDERSON",
				"108 HIDALGO",
				"109 HILL",
				"110 HOCKLEY",
				"111 HOOD",
				"112 HOPKINS",
				"113 HOUSTON",
				"114 HOWARD",
				"115 HUDSPETH",
				"116 HUNT",
				"117 HUTCHINSON",
				"118 IRION",
				"119 JACK",
				"120 JACKSON",
				"121 JASPER",
				"122 JEFF DAVIS",
				"123 JEFFERSON",
				"124 JIM HOGG",
				"125 JIM WELLS",
				"126 JOHNSON",
				"127 JONES",
				"128 KARNES",
				"129 KAUFMAN",
				"130 KENDALL",
				"131 KENEDY",
				"132 KENT",
				"133 KERR",
				"134 KIMBLE",
				"135 KING",
				"136 KINNEY",
				"137 KLEBERG",
				"138 KNOX",
				"139 LAMAR",
				"140 LAMB",
				"141 LAMPASAS",
				"142 LA SALLE",
				"143 LAVACA",
				"144 LEE",
				"145 LEON",
				"146 LIBERTY",
				"147 LIMESTONE",
				"148 LIPSCOMB",
				"149 LIVE OAK",
				"150 LLANO",
				"151 LOVING",
				"152 LUBBOCK",
				"153 LYNN",
				"154 MADISON",
				"155 MARION",
				"156 MARTIN",
				"157 MASON",
				"158 MATAGORDA",
				"159 MAVERICK",
				"160 MCCULLOCH",
				"161 MCLENNAN",
				"162 MCMULLEN",
				"163 MEDINA",
				"164 MENARD",
				"165 MIDLAND",
				"166 MILAM",
				"167 MILLS",
				"168 MITCHELL",
				"169 MONTAGUE",
				"170 MONTGOMERY",
				"171 MOORE",
				"172 MORRIS",
				"173 MOTLEY",
				"174 NACOGDOCHES",
				"175 NAVARRO",
				"176 NEWTON",
				"177 NOLAN",
				"178 NUECES",
				"179 OCHILTREE",
				"180 OLDHAM",
				"181 ORANGE",
				"182 PALO PINTO",
				"183 PANOLA",
				"184 PARKER",
				"185 PARMER",
				"186 PECOS",
				"187 POLK",
				"188 POTTER",
				"189 PRESIDIO",
				"190 RAINS",
				"191 RANDALL",
				"192 REAGAN",
				"193 REAL",
				"194 RED RIVER",
				"195 REEVES",
				"196 REFUGIO",
				"197 ROBERTS",
				"198 ROBERTSON",
				"199 ROCKWALL",
				"200 RUNNELS",
				"201 RUSK",
				"202 SABINE",
				"203 SAN AUGUSTINE",
				"204 SAN JACINTO",
				"205 SAN PATRICIO",
				"206 SAN SABA",
				"207 SCHLEICHER",
				"208 SCURRY",
				"209 SHACKELFORD",
				"210 SHELBY",
				"211 SHERMAN",
				"212 SMITH",
				"213 SOMERVELL",
				"214 STARR",
				"215 STEPHENS",
				"216 STERLING",
				"217 STONEWALL",
				"218 SUTTON",
				"219 SWISHER",
				"220 TARRANT",
				"221 TAYLOR",
				"222 TERRELL",
				"223 TERRY",
				"224 THROCKMORTON",
				"225 TITUS",
				"226 TOM GREEN",
				"227 TRAVIS",
				"228 TRINITY",
				"229 TYLER",
				"230 UPSHUR",
				"231 UPTON",
				"232 UVALDE",
				"233 VAL VERDE",
				"234 VAN ZANDT",
				"235 VICTORIA",
				"236 WALKER",
				"237 WALLER",
				"238 WARD",
				"239 WASHINGTON",
				"240 WEBB",
				"241 WHARTON",
				"242 WHEELER",
				"243 WICHITA",
				"244 WILBARGER",
				"245 WILLACY",
				"246 WILLIAMSON",
				"247 WILSON",
				"248 WINKLER",
				"249 WISE",
				"250 WOOD",
				"251 YOAKUM",
				"252 YOUNG",
				"253 ZAPATA",
				"254 ZAVALA"});
			this.comboCounty.Location = new System.Drawing.Point(152, 54);
			this.comboCounty.MaxDropDownItems = 12;
			this.comboCounty.Name = "comboCounty";
			this.comboCounty.Size = new System.Drawing.Size(232, 22);
			this.comboCounty.TabIndex = 3;
			// 
			// textSectionID
			// 
			this.textSectionID.Location = new System.Drawing.Point(152, 84);
			this.textSectionID.Name = "textSectionID";
			this.textSectionID.Size = new System.Drawing.Size(232, 22);
			this.textSectionID.TabIndex = 5;
			this.textSectionID.Text = "";
			// 
			// comboFunctionClass
			// 
			this.comboFunctionClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboFunctionClass.Items.AddRange(new object[] {
				"Major Collectors",
				"Minor Collectors"});
			this.comboFunctionClass.Location = new System.Drawing.Point(152, 114);
			this.comboFunctionClass.Name = "comboFunctionClass";
			this.comboFunctionClass.Size = new System.Drawing.Size(232, 22);
			this.comboFunctionClass.TabIndex = 7;
			// 
			// dateTimeProjectDate
			// 
			this.dateTimeProjectDate.Location = new System.Drawing.Point(152, 144);
			this.dateTimeProjectDate.Name = "dateTimeProjectDate";
			this.dateTimeProjectDate.Size = new System.Drawing.Size(232, 22);
			this.dateTimeProjectDate.TabIndex = 9;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.comboStationFormat);
			this.groupBox2.Controls.Add(this.textStationBegin);
			this.groupBox2.Controls.Add(this.textStationEnd);
			this.groupBox2.Controls.Add(this.comboTrafficDirection);
			this.groupBox2.Location = new System.Drawing.Point(16, 192);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(400, 144);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Location";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 28);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(160, 20);
			this.label6.TabIndex = 0;
			this.label6.Text = "Reference Mark Format:";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 58);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(160, 20);
			this.label7.TabIndex = 2;
			this.label7.Text = "Reference Mark Begin:";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(16, 88);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(160, 20);
			this.label8.TabIndex = 4;
			this.label8.Text = "Reference Mark End:";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(16, 118);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(160, 20);
			this.label9.TabIndex = 6;
			this.label9.Text = "Traffic Direction:";
			// 
			// comboStationFormat
			// 
			this.comboStationFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboStationFormat.Items.AddRange(new object[] {
				"Feet: 00+00",
				"Miles: 0.000",
				"Latitude/Longitude"});
			this.comboStationFormat.Location = new System.Drawing.Point(184, 24);
			this.comboStationFormat.Name = "comboStationFormat";
			this.comboStationFormat.Size = new System.Drawing.Size(200, 22);
			this.comboStationFormat.TabIndex = 1;
			// 
			// textStationBegin
			// 
			this.textStationBegin.Location = new System.Drawing.Point(184, 54);
			this.textStationBegin.Name = "textStationBegin";
			this.textStationBegin.Size = new System.Drawing.Size(200, 22);
			this.textStationBegin.TabIndex = 3;
			this.textStationBegin.Text = "";
			// 
			// textStationEnd
			// 
			this.textStationEnd.Location = new System.Drawing.Point(184, 84);
			this.textStationEnd.Name = "textStationEnd";
			this.textStationEnd.Size = new System.Drawing.Size(200, 22);
			this.textStationEnd.TabIndex = 5;
			this.textStationEnd.Text = "";
			// 
			// comboTrafficDirection
			// 
			this.comboTrafficDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTrafficDirection.Items.AddRange(new object[] {
				"Northbound",
				"Southbound",
				"Eastbound",
				"Westbound"});
			this.comboTrafficDirection.Location = new System.Drawing.Point(184, 114);
			this.comboTrafficDirection.Name = "comboTrafficDirection";
			this.comboTrafficDirection.Size = new System.Drawing.Size(200, 22);
			this.comboTrafficDirection.TabIndex = 7;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonOK.Location = new System.Drawing.Point(88, 348);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(104, 32);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCancel.Location = new System.Drawing.Point(240, 348);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(104, 32);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			// 
			// FormProjectIdentification
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(432, 392);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormProjectIdentification";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Project Identification";
			this.Load += new System.EventHandler(this.FormProjectIdentification_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Fills the controls from Common. A district or county text that is not in its list
		/// leaves that list without a selection, and OK then keeps the stored text.
		/// </summary>
		private void FormProjectIdentification_Load(object sender, System.EventArgs e)
		{
			this.comboDistrict.SelectedIndex = this.comboDistrict.Items.IndexOf(Common.ProjectIdentification_location);
			this.comboCounty.SelectedIndex = this.comboCounty.Items.IndexOf(Common.ProjectIdentification_projectID);
			this.textSectionID.Text = Common.ProjectIdentification_sectionID;
			this.comboFunctionClass.SelectedIndex = Common.ProjectIdentification_functionClass;
			this.dateTimeProjectDate.Value = Common.ProjectIdentification_projectDate;
			this.comboStationFormat.SelectedIndex = Common.ProjectIdentification_stationFormat;
			this.textStationBegin.Text = Common.ProjectIdentification_stationBegin;
			this.textStationEnd.Text = Common.ProjectIdentification_stationEnd;
			this.comboTrafficDirection.SelectedIndex = Common.ProjectIdentification_trafficDirection;
		}

		/// <summary>
		/// Writes the values back to Common. The project file reader cuts a value at its first
		/// comma, so commas typed in the free-text fields are stored as spaces.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (this.comboDistrict.SelectedIndex >= 0)
				Common.ProjectIdentification_location = this.comboDistrict.Text;
			if (this.comboCounty.SelectedIndex >= 0)
				Common.ProjectIdentification_projectID = this.comboCounty.Text;
			Common.ProjectIdentification_sectionID = this.textSectionID.Text.Replace(",", " ");
			Common.ProjectIdentification_functionClass = this.comboFunctionClass.SelectedIndex;
			Common.ProjectIdentification_projectDate = this.dateTimeProjectDate.Value;
			Common.ProjectIdentification_stationFormat = this.comboStationFormat.SelectedIndex;
			Common.ProjectIdentification_stationBegin = this.textStationBegin.Text.Replace(",", " ");
			Common.ProjectIdentification_stationEnd = this.textStationEnd.Text.Replace(",", " ");
			Common.ProjectIdentification_trafficDirection = this.comboTrafficDirection.SelectedIndex;

			Common.ifNeedSave = true;
			Common.ifConsistent = false;
		}
	}
}
