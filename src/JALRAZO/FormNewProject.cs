using System;

namespace JALRAZO
{
	/// <summary>
	/// New project dialog. Common's static constructor creates one (Common.form3); nothing shows it
	/// or uses a member, so it holds nothing but its title.
	/// </summary>
	public class FormNewProject : System.Windows.Forms.Form
	{
		public FormNewProject()
		{
			this.Text = "New Project";
		}
	}
}
