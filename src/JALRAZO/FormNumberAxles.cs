using System;

namespace JALRAZO
{
	/// <summary>
	/// Number of axles per vehicle, reached only in the performance mode, whose menu item is hidden.
	/// It owns no Common field, so it holds nothing but its title.
	/// </summary>
	public class FormNumberAxles : System.Windows.Forms.Form
	{
		public FormNumberAxles()
		{
			this.Text = "Number of Axles per Vehicle";
		}
	}
}
