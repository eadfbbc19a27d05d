// Stand-in for the SourceGrid grid library, written from the program's calls: check box, combo box and control cells.
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SourceGrid
{
	/// <summary>A cell whose value is a bool, shown as a check box followed by the caption.</summary>
	public class CellCheckBox : Cell
	{
		private string m_Caption;

		public CellCheckBox(string caption, bool check) : base(check)
		{
			m_Caption = caption;
			Model = Utility.CreateCellModel(typeof(bool), false);
		}

		public string Caption
		{
			get { return m_Caption; }
			set { m_Caption = value; Invalidate(); }
		}

		public bool Checked
		{
			get { return Value is bool && (bool)Value; }
			set { Value = value; }
		}

		public override string DisplayText
		{
			get { return m_Caption == null ? "" : m_Caption; }
		}

		internal override Size GetPreferredSize(Graphics g, Font font)
		{
			Size size = base.GetPreferredSize(g, font);
			return new Size(size.Width + 16, Math.Max(size.Height, 16));
		}

		internal override void DrawContent(Graphics g, Rectangle rc, Font font)
		{
			Rectangle box = new Rectangle(rc.Left, rc.Top + (rc.Height - 13) / 2, 13, 13);
			ControlPaint.DrawCheckBox(g, box, Checked ? ButtonState.Checked : ButtonState.Normal);
			DrawText(g, Rectangle.FromLTRB(rc.Left + 16, rc.Top, rc.Right, rc.Bottom), font, DisplayText);
		}
	}

	/// <summary>A cell edited with a drop-down list of the given values (a StringCollection or an array).</summary>
	public class CellComboBox : Cell
	{
		public CellComboBox(Type type, object value, ICollection standardValues) : base(value)
		{
			Model = new CellModel(type, value, false, standardValues);
		}
	}

	/// <summary>
	/// A cell that hosts a control: the grid places the control over the cell. The value is read
	/// from the bound property when the control calls BindObject_ValueChanged.
	/// </summary>
	public class CellControl : Cell
	{
		private Control m_Control;
		private PropertyInfo m_BindProperty;

		public CellControl(Control control, PropertyInfo bindProperty) : base(bindProperty.GetValue(control, null))
		{
			m_Control = control;
			m_BindProperty = bindProperty;
		}

		public override void BindObject_ValueChanged(object sender, EventArgs e)
		{
			Value = m_BindProperty.GetValue(m_Control, null);
		}

		internal override Control HostedControl
		{
			get { return m_Control; }
		}

		internal override Size GetPreferredSize(Graphics g, Font font)
		{
			Size size = base.GetPreferredSize(g, font);
			return new Size(size.Width, Math.Max(size.Height, m_Control.Height));
		}

		internal override void DrawContent(Graphics g, Rectangle rc, Font font)
		{
		}
	}
}
