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
		private EditableMode m_EditableMode;
		private Color m_BackColor = Color.Empty;
		private RectangleBorder m_Border = new RectangleBorder();

		public CellVisualProperties(bool readOnly)
		{
			m_EditableMode = readOnly ? EditableMode.None : EditableMode.SingleClick;
		}

		public EditableMode EditableMode
		{
			get { return m_EditableMode; }
			set { m_EditableMode = value; }
		}

		public Color BackColor
		{
			get { return m_BackColor; }
			set { m_BackColor = value; }
		}

		public RectangleBorder Border
		{
			get { return m_Border; }
			set { m_Border = value; }
		}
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
