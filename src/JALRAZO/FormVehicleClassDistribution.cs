using System;

namespace JALRAZO
{
	/// <summary>
	/// Vehicle class distribution, reached only in the performance mode, whose menu item is hidden.
	/// It owns no Common field, so it holds nothing but its title.
	/// </summary>
	public class FormVehicleClassDistribution : System.Windows.Forms.Form
	{
		public FormVehicleClassDistribution()
		{
			this.Text = "Vehicle Class Distribution";
		}
	}
}
