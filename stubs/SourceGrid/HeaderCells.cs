// Stand-in for the SourceGrid grid library, written from the program's calls: header and button cells.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid
{
	/// <summary>A cell drawn raised, in the control color unless given a BackColor.</summary>
	public class CellHeader : Cell
	{
		public CellHeader() : this(null)
		{
		}

		public CellHeader(object value) : base(value)
		{
			ResizeMode = CellResizeMode.Both;
		}

		/// <summary>Kept as set; this stand-in offers no resizing by mouse.</summary>
		public CellResizeMode ResizeMode { get; set; }

		internal override void DrawBackground(Graphics g, Rectangle rc, bool selected)
		{
			Color back = BackColor.IsEmpty ? SystemColors.Control : BackColor;
			using (SolidBrush brush = new SolidBrush(back))
				g.FillRectangle(brush, rc);
			ControlPaint.DrawBorder3D(g, rc, Border3DStyle.RaisedInner);
		}
	}

	/// <summary>A column header. The sort arguments are accepted; this stand-in does not sort.</summary>
	public class ColHeader : CellHeader
	{
		public ColHeader(string caption) : base(caption)
		{
		}

		public ColHeader(string caption, bool sortEnable, object sortComparer, object sortType) : base(caption)
		{
		}
	}

	/// <summary>A header-like cell that the user clicks; the program handles its Click event.</summary>
	public class CellButton : CellHeader
	{
		public CellButton(object value) : base(value)
		{
		}
	}
}
