using System;

namespace JALRAZO
{
	/// <summary>
	/// Yearly traffic growth, reached only in the performance mode, whose menu item is hidden.
	/// It owns no Common field, so it holds nothing but its title.
	/// </summary>
	public class FormTrafficGrowthFactor : System.Windows.Forms.Form
	{
		public FormTrafficGrowthFactor()
		{
			this.Text = "Traffic Growth Factor";
		}
	}
}
