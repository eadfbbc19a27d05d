// Stand-in for the SourceGrid grid library, written from the program's calls: editing cells in the grid.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace SourceGrid
{
	/// <summary>
	/// Editing: a click makes the cell under the mouse the FocusCell and raises its Click event.
	/// A cell with a Model is then edited, as its EditableMode says (SingleClick and Focus on the
	/// click, F2Key on F2 or a double click), with a combo box when the model has a list of
	/// values, a check box for a bool and a text box otherwise (numbers only for a number type).
	/// Enter, a choice in the list or leaving the editor writes the value back into the cell.
	/// </summary>
	public partial class Grid
	{
		private EditorTextBox m_TextEditor;
		private ComboBox m_ComboEditor;
		private CheckBox m_CheckEditor;
		private Control m_Editor;
		private Cell m_EditCell;

		protected override void OnMouseDown(MouseEventArgs e)
		{
			EndEdit(true);
			Focus();
			base.OnMouseDown(e);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			Cell cell = GetCellAt(e.Location);
			if (cell == null || e.Button != MouseButtons.Left)
				return;
			SetFocusCell(cell);
			cell.RaiseClick();
			if (cell.EditableMode == EditableMode.SingleClick || cell.EditableMode == EditableMode.Focus)
				BeginEdit(cell);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			Cell cell = GetCellAt(e.Location);
			if (cell != null && e.Button == MouseButtons.Left && cell.EditableMode == EditableMode.F2Key)
				BeginEdit(cell);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.F2 && m_EditCell == null && m_FocusCell != null)
			{
				BeginEdit(m_FocusCell);
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void BeginEdit(Cell cell)
		{
			EndEdit(true);
			if (cell.Grid != this || cell.Model == null || cell.EditableMode == EditableMode.None)
				return;
			if (cell.Model.StandardValues != null)
			{
				m_ComboEditor.Items.Clear();
				foreach (object item in cell.Model.StandardValues)
					m_ComboEditor.Items.Add(item);
				m_ComboEditor.SelectedItem = cell.Value;
				m_Editor = m_ComboEditor;
			}
			else if (cell.Model.ValueType == typeof(bool))
			{
				m_CheckEditor.Checked = cell.Value is bool && (bool)cell.Value;
				m_CheckEditor.Text = cell.DisplayText;
				m_Editor = m_CheckEditor;
			}
			else
			{
				m_TextEditor.Text = cell.DisplayText;
				m_TextEditor.SelectAll();
				m_Editor = m_TextEditor;
			}
			m_EditCell = cell;
			m_Editor.Bounds = GetCellRectangle(cell);
			m_Editor.Visible = true;
			m_Editor.BringToFront();
			m_Editor.Focus();
		}

		/// <summary>Closes the editor; with commit, a changed value is written into the cell.</summary>
		private void EndEdit(bool commit)
		{
			Cell cell = m_EditCell;
			Control editor = m_Editor;
			if (cell == null)
				return;
			m_EditCell = null;
			m_Editor = null;
			object value = null;
			bool changed = commit && ReadEditor(cell, editor, out value);
			editor.Visible = false;
			if (changed)
				cell.Value = value;
		}

		private bool ReadEditor(Cell cell, Control editor, out object value)
		{
			value = null;
			if (editor == m_ComboEditor)
			{
				value = m_ComboEditor.SelectedItem;
				return m_ComboEditor.SelectedIndex >= 0;
			}
			if (editor == m_CheckEditor)
			{
				value = m_CheckEditor.Checked;
				return true;
			}
			return m_TextEditor.Text != cell.DisplayText && CellModel.TryParse(cell.Model, m_TextEditor.Text, out value);
		}

		private void CommitEdit()
		{
			EndEdit(true);
			Focus();
		}

		private void Editor_Committed(object sender, EventArgs e)
		{
			// After the editor's own event has finished.
			BeginInvoke(new MethodInvoker(CommitEdit));
		}

		private void Editor_LostFocus(object sender, EventArgs e)
		{
			if (sender == m_Editor)
				EndEdit(true);
		}

		private void Editor_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
			{
				EndEdit(e.KeyCode == Keys.Enter);
				Focus();
				e.Handled = true;
			}
		}

		private void TextEditor_KeyPress(object sender, KeyPressEventArgs e)
		{
			string allowed = "-" + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
			if (m_EditCell != null && CellModel.IsNumber(m_EditCell.Model) && !char.IsControl(e.KeyChar)
				&& !char.IsDigit(e.KeyChar) && allowed.IndexOf(e.KeyChar) < 0)
				e.Handled = true;
		}

		/// <summary>A text box that keeps Enter and Escape from the form's accept and cancel buttons.</summary>
		private class EditorTextBox : TextBox
		{
			protected override bool IsInputKey(Keys keyData)
			{
				Keys key = keyData & Keys.KeyCode;
				return key == Keys.Enter || key == Keys.Escape || base.IsInputKey(keyData);
			}
		}
	}
}
