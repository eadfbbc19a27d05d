// Stand-in for the SourceGrid grid library, written from the program's calls: the enumerations.
using System;

namespace SourceGrid
{
	/// <summary>
	/// When the user may start editing a cell: never, when the cell gets the focus, on a single
	/// click, or with F2 (or a double click).
	/// </summary>
	public enum EditableMode
	{
		None = 0,
		Focus = 1,
		SingleClick = 2,
		F2Key = 3
	}

	/// <summary>What is highlighted around the focused cell.</summary>
	public enum GridSelectionMode
	{
		Cell = 0,
		Row = 1,
		Col = 2,
		Column = Col
	}

	/// <summary>Whether the user may resize a header cell.</summary>
	public enum CellResizeMode
	{
		Both = 0,
		None = 1
	}

	/// <summary>
	/// The entries of the grid's context menu. The program combines them with |, and spells some
	/// of them in two ways (Default and DefaultMenu). This stand-in keeps the value and shows no menu.
	/// </summary>
	[Flags]
	public enum GridContextMenu
	{
		None = 0,
		ColumnResize = 1,
		RowResize = 2,
		AutoSize = 4,
		ClearSelection = 8,
		CopyPasteSelection = 16,
		SelectAll = 32,
		Copy = 64,
		Paste = 128,
		Sort = 256,
		Resize = ColumnResize | RowResize,
		Cell = ClearSelection | CopyPasteSelection,
		Column = ColumnResize | AutoSize | Sort,
		Default = ColumnResize | RowResize | AutoSize | ClearSelection | CopyPasteSelection,
		DefaultMenu = Default,
		All = Default | SelectAll | Copy | Paste | Sort
	}
}
