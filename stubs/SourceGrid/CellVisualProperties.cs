// Stand-in for the SourceGrid grid library, written from the program's calls: shared cell appearance.
using System;
using System.Drawing;

namespace SourceGrid
{
	/// <summary>
	/// Appearance and edit mode shared by the cells it is given to. Cells read it when they are
	/// drawn or clicked, so later changes reach every cell that holds it.
	/// </summary>
	public class CellVisualProperties
	{
		public CellVisualProperties(bool readOnly)
		{
			EditableMode = readOnly ? EditableMode.None : EditableMode.SingleClick;
			BackColor = Color.Empty;
			Border = new RectangleBorder();
		}

		public EditableMode EditableMode { get; set; }

		/// <summary>Color.Empty leaves the grid's BackColor.</summary>
		public Color BackColor { get; set; }

		public RectangleBorder Border { get; set; }
	}

	/// <summary>The lines drawn along the right and bottom edges of a cell.</summary>
	public class RectangleBorder
	{
		private Color m_Color = Color.LightGray;

		public Color Color
		{
			get { return m_Color; }
		}

		public void SetColor(Color color)
		{
			m_Color = color;
		}
	}
}
