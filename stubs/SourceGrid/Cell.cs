// Stand-in for the SourceGrid grid library, written from the program's calls: the cell.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid
{
	/// <summary>
	/// One cell of a Grid: a value, how it is shown and how it is edited. Putting the cell at
	/// grid[row, col] sets its Row, Col and Grid. ToString() gives the text shown in the cell.
	/// Both events are raised with the cell as sender.
	/// </summary>
	public class Cell
	{
		private object m_Value;
		private Color m_BackColor = Color.Empty;
		private Color m_ForeColor = Color.Empty;
		private EditableMode? m_EditableMode;

		public event EventHandler ValueChanged;
		public event EventHandler Click;

		public Cell() : this(null)
		{
		}

		public Cell(object value)
		{
			m_Value = value;
			Row = -1;
			Col = -1;
			RowSpan = 1;
			ColSpan = 1;
			TextAlignment = ContentAlignment.MiddleLeft;
			ImageAlignment = ContentAlignment.MiddleLeft;
		}

		/// <summary>Setting a different value redraws the cell and raises ValueChanged.</summary>
		public object Value
		{
			get { return m_Value; }
			set
			{
				if (object.Equals(m_Value, value))
					return;
				m_Value = value;
				Invalidate();
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}

		public virtual string DisplayText
		{
			get { return m_Value == null ? "" : m_Value.ToString(); }
		}

		public override string ToString()
		{
			return DisplayText;
		}

		public int Row { get; private set; }
		internal int Col { get; private set; }
		internal Grid Grid { get; private set; }

		internal void SetPosition(Grid grid, int row, int col)
		{
			Grid = grid;
			Row = row;
			Col = col;
		}

		/// <summary>The editor; a cell without a model cannot be edited.</summary>
		public ICellModel Model { get; set; }
		public CellVisualProperties VisualProperties { get; set; }

		/// <summary>Set on the cell, it wins over the one of its VisualProperties.</summary>
		public EditableMode EditableMode
		{
			get
			{
				if (m_EditableMode.HasValue)
					return m_EditableMode.Value;
				return VisualProperties != null ? VisualProperties.EditableMode : EditableMode.SingleClick;
			}
			set { m_EditableMode = value; }
		}

		/// <summary>Color.Empty leaves the color of the VisualProperties, then of the grid.</summary>
		public Color BackColor
		{
			get
			{
				if (m_BackColor.IsEmpty && VisualProperties != null)
					return VisualProperties.BackColor;
				return m_BackColor;
			}
			set { m_BackColor = value; Invalidate(); }
		}

		public Color ForeColor
		{
			get { return m_ForeColor; }
			set { m_ForeColor = value; Invalidate(); }
		}

		public ContentAlignment TextAlignment { get; set; }
		public Image Image { get; set; }
		public ContentAlignment ImageAlignment { get; set; }
		public bool WordWrap { get; set; }
		public int RowSpan { get; set; }
		public int ColSpan { get; set; }
		public object Tag { get; set; }

		/// <summary>Makes this cell the grid's FocusCell.</summary>
		public void Focus()
		{
			if (Grid != null)
				Grid.SetFocusCell(this);
		}

		/// <summary>An event handler that takes the Text of the sending control as the value.</summary>
		public virtual void BindObject_ValueChanged(object sender, EventArgs e)
		{
			Control control = sender as Control;
			if (control != null)
				Value = control.Text;
		}

		internal void RaiseClick()
		{
			if (Click != null)
				Click(this, EventArgs.Empty);
		}

		protected void Invalidate()
		{
			if (Grid != null)
				Grid.InvalidateCells();
		}

		/// <summary>A control that the grid places over the cell, or null.</summary>
		internal virtual Control HostedControl
		{
			get { return null; }
		}

		internal virtual Size GetPreferredSize(Graphics g, Font font)
		{
			SizeF text = g.MeasureString(DisplayText, font);
			Size size = new Size((int)Math.Ceiling(text.Width) + 6, (int)Math.Ceiling(text.Height) + 4);
			if (Image != null)
				size = new Size(size.Width + Image.Width, Math.Max(size.Height, Image.Height + 2));
			return size;
		}

		internal void Draw(Graphics g, Rectangle rc, Font font, bool selected)
		{
			DrawBackground(g, rc, selected);
			DrawContent(g, Rectangle.Inflate(rc, -2, -1), font);
		}

		internal virtual void DrawBackground(Graphics g, Rectangle rc, bool selected)
		{
			Color back = BackColor.IsEmpty ? Grid.BackColor : BackColor;
			using (SolidBrush brush = new SolidBrush(back))
				g.FillRectangle(brush, rc);
			if (selected)
			{
				using (SolidBrush brush = new SolidBrush(Color.FromArgb(48, SystemColors.Highlight)))
					g.FillRectangle(brush, rc);
			}
			Color line = VisualProperties != null ? VisualProperties.Border.Color : Color.LightGray;
			using (Pen pen = new Pen(line))
			{
				g.DrawLine(pen, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
				g.DrawLine(pen, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
			}
		}

		internal virtual void DrawContent(Graphics g, Rectangle rc, Font font)
		{
			if (Image != null)
			{
				using (StringFormat place = MakeFormat(ImageAlignment, false))
				{
					int x = Place(place.Alignment, rc.Left, rc.Width, Image.Width);
					int y = Place(place.LineAlignment, rc.Top, rc.Height, Image.Height);
					g.DrawImage(Image, x, y, Image.Width, Image.Height);
				}
			}
			DrawText(g, rc, font, DisplayText);
		}

		internal void DrawText(Graphics g, Rectangle rc, Font font, string text)
		{
			Color fore = ForeColor.IsEmpty ? Grid.ForeColor : ForeColor;
			using (SolidBrush brush = new SolidBrush(fore))
			using (StringFormat format = MakeFormat(TextAlignment, WordWrap))
				g.DrawString(text, font, brush, rc, format);
		}

		private static StringFormat MakeFormat(ContentAlignment alignment, bool wrap)
		{
			int a = (int)alignment;
			StringFormat format = new StringFormat();
			format.Alignment = (a & 0x111) != 0 ? StringAlignment.Near : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
			format.LineAlignment = a < 0x10 ? StringAlignment.Near : a < 0x100 ? StringAlignment.Center : StringAlignment.Far;
			if (!wrap)
				format.FormatFlags = StringFormatFlags.NoWrap;
			return format;
		}

		private static int Place(StringAlignment alignment, int start, int room, int size)
		{
			if (alignment == StringAlignment.Near)
				return start;
			if (alignment == StringAlignment.Center)
				return start + (room - size) / 2;
			return start + room - size;
		}
	}
}
