using System;

namespace JALRAZO
{
	/// <summary>
	/// Existing fractured CRCP layer: the fractured JPCP dialog under its own name. It only shows
	/// the layer's material; no Common field belongs to it, so OK just closes the dialog.
	/// </summary>
	public class FormExistingCRCP_Fractured : FormExistingJPCP_Fractured
	{
		public FormExistingCRCP_Fractured()
		{
			this.Name = "FormExistingCRCP_Fractured";
			this.Text = "Existing CRCP (Fractured)";
		}
	}
}
