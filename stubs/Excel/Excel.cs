// Stand-in for the Excel interop library (Microsoft.Office.Interop.Excel), with workbooks held in memory.
//
// Excel itself cannot run here. These classes keep the members the program calls, with the shapes of the
// interop library: workbooks, worksheets with their cell values, and chart sheets with their series, all in
// memory. Formatting (fonts, fills, borders, alignment, merging, widths, number formats) is accepted and
// has no effect.
//
// File format. _Workbook.SaveAs writes the workbook as UTF-8 text and Workbooks.Open reads it back. One
// record per line, fields separated by tabs, sheets in workbook order; lines starting with '#' are comments.
//   sheet  <name>                                          a worksheet; the cell lines after it are its cells
//   cell   <row> <column> n <number>                       a used cell holding a number (invariant culture)
//   cell   <row> <column> s <text>                         a used cell holding text
//   chart  <name> <title> <x-axis title> <y-axis title>    a chart sheet; the series lines after it are its series
//   series <name>                                          a series of that chart, in SeriesCollection order
//   x      <reference> <value> <value> ...                 the series' x values
//   y      <reference> <value> <value> ...                 the series' values
// Rows and columns count from 1; cells come in row, then column order. Text fields write \ as \\, tab as \t,
// new line as \n and carriage return as \r. A reference is 'sheet name'!R<row>C<column>:R<row>C<column> for
// a series that refers to cells, and is empty for a series given numbers (as in a workbook read back) or,
// on an x line, for a series given no x values (its x values are then 1, 2, 3, ...). Each value is the
// referred cell as a number (a number, or text that parses as one in the current culture), written with the
// invariant culture; a blank or non-numeric cell gives an empty field. A workbook read back holds the cells
// (numbers as double, text as string) and the charts, whose series' XValues and Values are double[] (NaN
// for an empty field).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlChartLocation { xlLocationAsNewSheet = 1 }
	public enum XlChartType { xlXYScatter = -4169 }
	public enum XlColorIndex { xlColorIndexAutomatic = -4105 }
	public enum XlFileFormat { xlWorkbookNormal = -4143 }
	public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131 }
	public enum XlInsertShiftDirection { xlShiftDown = -4121 }
	public enum XlLineStyle { xlContinuous = 1 }
	public enum XlPattern { xlPatternAutomatic = -4105, xlPatternSolid = 1 }
	public enum XlPlatform { xlWindows = 2 }
	public enum XlRowCol { xlColumns = 2 }
	public enum XlSaveAsAccessMode { xlNoChange = 1 }
	public enum XlUnderlineStyle { xlUnderlineStyleSingle = 2 }
	public enum XlVAlign { xlVAlignCenter = -4108, xlVAlignTop = -4160 }
	public enum XlWindowState { xlMaximized = -4137 }

	public class Application
	{
		private Workbooks workbooks;
		private Window activeWindow = new Window();

		public Application()
		{
			workbooks = new Workbooks(this);
		}

		public Workbooks Workbooks { get { return workbooks; } }
		public Window ActiveWindow { get { return activeWindow; } }
		public bool Visible { get; set; }
		public bool UserControl { get; set; }
		public XlWindowState WindowState { get; set; }

		public void Quit()
		{
			workbooks.Close();
		}
	}

	public class ApplicationClass : Application
	{
	}

	public class Window
	{
		public int ScrollRow { get; set; }
	}

	public class Workbooks
	{
		private Application application;
		private List<_Workbook> books = new List<_Workbook>();

		internal Workbooks(Application application)
		{
			this.application = application;
		}

		/// <summary>
		/// A new workbook with the worksheets Sheet1, Sheet2 and Sheet3; Sheet1 is active.
		/// </summary>
		public Workbook Add(object Template)
		{
			Workbook book = new Workbook(application);
			for (int i = 1; i <= 3; i++)
				book.sheets.Add(new Worksheet(book, "Sheet" + i));
			book.worksheetCount = 3;
			book.active = book.sheets[0];
			books.Add(book);
			return book;
		}

		/// <summary>
		/// Reads a workbook that SaveAs wrote (format at the top of this file).
		/// </summary>
		public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
			object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
			object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
		{
			Workbook book = new Workbook(application);
			_Worksheet worksheet = null;
			_Chart chart = null;
			Series series = null;
			foreach (string line in File.ReadAllLines(Filename))
			{
				string[] f = line.Split('\t');
				switch (f[0])
				{
					case "sheet":
						worksheet = new Worksheet(book, _Workbook.Unescape(f[1]));
						book.sheets.Add(worksheet);
						break;
					case "cell":
						worksheet.cells[_Worksheet.Key(int.Parse(f[1]), int.Parse(f[2]))] =
							f[3] == "n" ? (object)double.Parse(f[4], CultureInfo.InvariantCulture) : _Workbook.Unescape(f[4]);
						break;
					case "chart":
						chart = new Chart(book, _Workbook.Unescape(f[1]));
						chart.title = _Workbook.Unescape(f[2]);
						chart.categoryTitle = _Workbook.Unescape(f[3]);
						chart.valueTitle = _Workbook.Unescape(f[4]);
						book.sheets.Add(chart);
						break;
					case "series":
						series = new Series();
						series.Name = _Workbook.Unescape(f[1]);
						chart.series.Add(series);
						break;
					case "x":
						series.XValues = ReadNumbers(f);
						break;
					case "y":
						series.Values = ReadNumbers(f);
						break;
				}
			}
			if (book.sheets.Count > 0)
				book.active = book.sheets[0];
			books.Add(book);
			return book;
		}

		private static double[] ReadNumbers(string[] f)
		{
			double[] values = new double[f.Length - 2];
			for (int i = 0; i < values.Length; i++)
				values[i] = f[i + 2] == "" ? double.NaN : double.Parse(f[i + 2], CultureInfo.InvariantCulture);
			return values;
		}

		/// <summary>
		/// Closes every open workbook, without saving.
		/// </summary>
		public void Close()
		{
			books.Clear();
		}

		internal void Remove(_Workbook book)
		{
			books.Remove(book);
		}
	}

	public class _Workbook
	{
		internal Application application;
		// every sheet, worksheets and chart sheets, in workbook order
		internal List<object> sheets = new List<object>();
		internal object active;
		internal int worksheetCount;
		internal int chartCount;

		internal _Workbook(Application application)
		{
			this.application = application;
		}

		public Sheets Worksheets { get { return new Sheets(this, typeof(_Worksheet)); } }
		public Sheets Charts { get { return new Sheets(this, typeof(_Chart)); } }
		public Sheets Sheets { get { return new Sheets(this, typeof(object)); } }
		public object Parent { get { return application; } }

		/// <summary>
		/// Writes every worksheet's used cells and every chart's series to Filename (format at the top of
		/// this file). The other arguments are accepted and ignored.
		/// </summary>
		public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
			object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
			object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
		{
			using (StreamWriter writer = new StreamWriter((string)Filename))
			{
				writer.WriteLine("# workbook of the Excel stand-in: tab-separated records sheet, cell, chart, series, x, y");
				foreach (object sheet in sheets)
				{
					_Worksheet worksheet = sheet as _Worksheet;
					if (worksheet != null)
					{
						writer.WriteLine("sheet\t" + Escape(worksheet.Name));
						foreach (KeyValuePair<long, object> cell in worksheet.cells)
						{
							writer.WriteLine("cell\t" + (cell.Key >> 20) + "\t" + (cell.Key & 0xFFFFF) + "\t"
								+ (IsNumber(cell.Value) ? "n\t" + Convert.ToDouble(cell.Value).ToString("R", CultureInfo.InvariantCulture)
								: "s\t" + Escape(Convert.ToString(cell.Value, CultureInfo.CurrentCulture))));
						}
						continue;
					}
					_Chart chart = (_Chart)sheet;
					writer.WriteLine("chart\t" + Escape(chart.name) + "\t" + Escape(chart.title) + "\t"
						+ Escape(chart.categoryTitle) + "\t" + Escape(chart.valueTitle));
					foreach (Series series in chart.series)
					{
						writer.WriteLine("series\t" + Escape(series.Name));
						double[] values = Numbers(series.Values);
						double[] xValues = Numbers(series.XValues);
						if (series.XValues == null)
						{
							xValues = new double[values.Length];
							for (int i = 0; i < xValues.Length; i++)
								xValues[i] = i + 1;
						}
						writer.WriteLine("x\t" + Reference(series.XValues) + NumbersText(xValues));
						writer.WriteLine("y\t" + Reference(series.Values) + NumbersText(values));
					}
				}
			}
		}

		/// <summary>
		/// Closes the workbook, without saving.
		/// </summary>
		public void Close(object SaveChanges, object Filename, object RouteWorkbook)
		{
			application.Workbooks.Remove(this);
		}

		// puts sheet before Before, else after After, else before the active sheet
		internal void Place(object sheet, object Before, object After)
		{
			sheets.Remove(sheet);
			int at = sheets.IndexOf(active);
			if (sheets.Contains(Before))
				at = sheets.IndexOf(Before);
			else if (sheets.Contains(After))
				at = sheets.IndexOf(After) + 1;
			sheets.Insert(Math.Max(at, 0), sheet);
		}

		internal static string NameOf(object sheet)
		{
			return sheet is _Worksheet ? ((_Worksheet)sheet).Name : ((_Chart)sheet).name;
		}

		private static bool IsNumber(object value)
		{
			return value is double || value is float || value is decimal || value is int || value is long || value is short;
		}

		// a cell's value as a number, or NaN when blank or not numeric
		private static double ToNumber(object value)
		{
			double d;
			if (value is string)
				return double.TryParse((string)value, NumberStyles.Float, CultureInfo.CurrentCulture, out d) ? d : double.NaN;
			return IsNumber(value) ? Convert.ToDouble(value) : double.NaN;
		}

		// the numbers of a series' XValues or Values: a Range (row by row) or a double[]
		private static double[] Numbers(object source)
		{
			Range range = source as Range;
			if (range == null)
				return source == null ? new double[0] : (double[])source;
			double[] values = new double[range.rows * range.columns];
			for (int i = 0; i < range.rows; i++)
			{
				for (int j = 0; j < range.columns; j++)
					values[i * range.columns + j] = ToNumber(range.sheet.Get(range.row + i, range.column + j));
			}
			return values;
		}

		private static string NumbersText(double[] values)
		{
			StringBuilder text = new StringBuilder();
			foreach (double value in values)
				text.Append("\t").Append(double.IsNaN(value) ? "" : value.ToString("R", CultureInfo.InvariantCulture));
			return text.ToString();
		}

		private static string Reference(object source)
		{
			Range range = source as Range;
			if (range == null)
				return "";
			return "'" + range.sheet.Name + "'!R" + range.row + "C" + range.column + ":R"
				+ (range.row + range.rows - 1) + "C" + (range.column + range.columns - 1);
		}

		internal static string Escape(string text)
		{
			if (text == null)
				return "";
			return text.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		internal static string Unescape(string text)
		{
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] != '\\' || i + 1 == text.Length)
				{
					result.Append(text[i]);
					continue;
				}
				char c = text[++i];
				result.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return result.ToString();
		}
	}

	public class Workbook : _Workbook
	{
		internal Workbook(Application application) : base(application)
		{
		}
	}

	/// <summary>
	/// One view of a workbook's sheets: its worksheets, its chart sheets, or all of them.
	/// </summary>
	public class Sheets
	{
		private _Workbook book;
		private Type kind;

		internal Sheets(_Workbook book, Type kind)
		{
			this.book = book;
			this.kind = kind;
		}

		/// <summary>
		/// Gives Item["name"] the meaning of get_Item("name").
		/// </summary>
		public Sheets Item { get { return this; } }

		[System.Runtime.CompilerServices.IndexerName("_Default")]
		public object this[object Index] { get { return get_Item(Index); } }

		/// <summary>
		/// The sheet of this view with the name Index (case ignored) or at the 1-based position Index.
		/// </summary>
		public object get_Item(object Index)
		{
			List<object> items = book.sheets.FindAll(kind.IsInstanceOfType);
			if (Index is string)
			{
				foreach (object sheet in items)
				{
					if (String.Compare(_Workbook.NameOf(sheet), (string)Index, true) == 0)
						return sheet;
				}
			}
			else if (Convert.ToInt32(Index) >= 1 && Convert.ToInt32(Index) <= items.Count)
				return items[Convert.ToInt32(Index) - 1];
			throw new COMException("Invalid index.");
		}

		/// <summary>
		/// A new worksheet SheetN (a new chart sheet ChartN in the Charts view), placed before Before,
		/// else after After, else before the active sheet; it becomes the active sheet.
		/// </summary>
		public object Add(object Before, object After, object Count, object Type)
		{
			object sheet;
			if (kind == typeof(_Chart))
				sheet = new Chart(book, "Chart" + ++book.chartCount);
			else
				sheet = new Worksheet(book, "Sheet" + ++book.worksheetCount);
			book.Place(sheet, Before, After);
			book.active = sheet;
			return sheet;
		}
	}

	public class _Worksheet
	{
		internal const int MaxRows = 65536;
		internal const int MaxColumns = 256;
		internal _Workbook book;
		// cell values by Key(row, column), so in row, then column order
		internal SortedDictionary<long, object> cells = new SortedDictionary<long, object>();

		internal _Worksheet(_Workbook book, string name)
		{
			this.book = book;
			Name = name;
		}

		public string Name { get; set; }
		public Range Cells { get { return new Range(this, 1, 1, MaxRows, MaxColumns); } }
		public Range Rows { get { return Cells; } }

		/// <summary>
		/// The smallest range holding Cell1 and Cell2; each is a Range or a reference such as "A1" or "A:A".
		/// </summary>
		public Range get_Range(object Cell1, object Cell2)
		{
			return Cell2 is Missing ? ToRange(Cell1) : Bound(ToRange(Cell1), ToRange(Cell2));
		}

		public void Activate()
		{
			book.active = this;
		}

		public void Delete()
		{
			book.sheets.Remove(this);
		}

		internal static long Key(int row, int column)
		{
			return ((long)row << 20) | (long)column;
		}

		internal object Get(int row, int column)
		{
			object value;
			cells.TryGetValue(Key(row, column), out value);
			return value;
		}

		private Range ToRange(object cell)
		{
			Range range = cell as Range;
			if (range != null)
				return range;
			foreach (string part in ((string)cell).Split(':'))
			{
				int column = 0;
				int i = 0;
				while (i < part.Length && Char.IsLetter(part[i]))
					column = column * 26 + Char.ToUpper(part[i++]) - 'A' + 1;
				Range one = i < part.Length ? new Range(this, int.Parse(part.Substring(i)), column, 1, 1) : new Range(this, 1, column, MaxRows, 1);
				range = range == null ? one : Bound(range, one);
			}
			return range;
		}

		private Range Bound(Range a, Range b)
		{
			int row = Math.Min(a.row, b.row);
			int column = Math.Min(a.column, b.column);
			return new Range(this, row, column, Math.Max(a.row + a.rows, b.row + b.rows) - row,
				Math.Max(a.column + a.columns, b.column + b.columns) - column);
		}
	}

	public class Worksheet : _Worksheet
	{
		internal Worksheet(_Workbook book, string name) : base(book, name)
		{
		}
	}

	/// <summary>
	/// A rectangle of cells of a worksheet.
	/// </summary>
	public class Range
	{
		internal _Worksheet sheet;
		internal int row;
		internal int column;
		internal int rows;
		internal int columns;

		internal Range(_Worksheet sheet, int row, int column, int rows, int columns)
		{
			this.sheet = sheet;
			this.row = row;
			this.column = column;
			this.rows = rows;
			this.columns = columns;
		}

		/// <summary>
		/// Get: the cell at RowIndex, ColumnIndex counted from this range's top left cell (1, 1), or the
		/// whole row RowIndex of this range when ColumnIndex is missing. Set: stores the cell's value.
		/// </summary>
		public object this[object RowIndex, object ColumnIndex]
		{
			get
			{
				int r = row + Convert.ToInt32(RowIndex) - 1;
				if (ColumnIndex is Missing)
					return new Range(sheet, r, column, 1, columns);
				return new Range(sheet, r, column + Convert.ToInt32(ColumnIndex) - 1, 1, 1);
			}
			set
			{
				long key = _Worksheet.Key(row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1);
				if (value == null)
					sheet.cells.Remove(key);
				else
					sheet.cells[key] = value;
			}
		}

		/// <summary>
		/// The value of a one-cell range (null when blank), or object[rows, columns] (0-based) of the values.
		/// </summary>
		public object Value2
		{
			get
			{
				if (rows == 1 && columns == 1)
					return sheet.Get(row, column);
				object[,] values = new object[rows, columns];
				for (int i = 0; i < rows; i++)
				{
					for (int j = 0; j < columns; j++)
						values[i, j] = sheet.Get(row + i, column + j);
				}
				return values;
			}
		}

		public Range Cells { get { return this; } }
		public Range EntireColumn { get { return new Range(sheet, 1, column, _Worksheet.MaxRows, columns); } }

		/// <summary>
		/// Gives Resize[RowSize, ColumnSize] the meaning of get_Resize(RowSize, ColumnSize).
		/// </summary>
		public ResizeProperty Resize { get { return new ResizeProperty(this); } }

		/// <summary>
		/// The range with the same top left cell and RowSize rows, ColumnSize columns; a missing size stays.
		/// </summary>
		public Range get_Resize(object RowSize, object ColumnSize)
		{
			return new Range(sheet, row, column, RowSize is Missing ? rows : Convert.ToInt32(RowSize),
				ColumnSize is Missing ? columns : Convert.ToInt32(ColumnSize));
		}

		/// <summary>
		/// Inserts blank cells in place of this range: the cells of its columns at or below its top row
		/// move down by its height (the code inserts whole rows, shifting down).
		/// </summary>
		public object Insert(object Shift, object CopyOrigin)
		{
			List<long> keys = new List<long>(sheet.cells.Keys);
			keys.Reverse();
			foreach (long key in keys)
			{
				int r = (int)(key >> 20);
				int c = (int)(key & 0xFFFFF);
				if (r >= row && c >= column && c < column + columns)
				{
					sheet.cells[_Worksheet.Key(r + rows, c)] = sheet.cells[key];
					sheet.cells.Remove(key);
				}
			}
			return true;
		}

		public Font Font { get { return new Font(); } }
		public Interior Interior { get { return new Interior(); } }
		public Borders Borders { get { return new Borders(); } }
		public object HorizontalAlignment { get; set; }
		public object VerticalAlignment { get; set; }
		public object MergeCells { get; set; }
		public object WrapText { get; set; }
		public object NumberFormatLocal { get; set; }
		public object ColumnWidth { get; set; }

		public class ResizeProperty
		{
			private Range range;

			internal ResizeProperty(Range range)
			{
				this.range = range;
			}

			public Range this[object RowSize, object ColumnSize] { get { return range.get_Resize(RowSize, ColumnSize); } }
		}
	}

	public class Font
	{
		public object Name { get; set; }
		public object Size { get; set; }
		public object Bold { get; set; }
		public object FontStyle { get; set; }
		public object ColorIndex { get; set; }
		public object Underline { get; set; }
	}

	public class Interior
	{
		public object ColorIndex { get; set; }
		public object Pattern { get; set; }
		public object PatternColorIndex { get; set; }
	}

	public class Borders
	{
		public object LineStyle { get; set; }
		public object ColorIndex { get; set; }
	}

	public class _Chart
	{
		internal _Workbook book;
		internal string name;
		internal string title;
		internal string categoryTitle;
		internal string valueTitle;
		internal List<Series> series = new List<Series>();

		internal _Chart(_Workbook book, string name)
		{
			this.book = book;
			this.name = name;
		}

		public bool SizeWithWindow { get; set; }

		/// <summary>
		/// Plots Source as one series per column (the code always plots by columns, with no label row or
		/// column), named Series1, Series2, ..., with no x values; keeps the three titles.
		/// </summary>
		public void ChartWizard(object Source, object Gallery, object Format, object PlotBy, object CategoryLabels,
			object SeriesLabels, object HasLegend, object Title, object CategoryTitle, object ValueTitle, object ExtraTitle)
		{
			Range source = (Range)Source;
			series.Clear();
			for (int j = 0; j < source.columns; j++)
			{
				Series one = new Series();
				one.Name = "Series" + (j + 1);
				one.Values = new Range(source.sheet, source.row, source.column + j, source.rows, 1);
				series.Add(one);
			}
			title = Title as string;
			categoryTitle = CategoryTitle as string;
			valueTitle = ValueTitle as string;
		}

		/// <summary>
		/// The series at the 1-based position Index.
		/// </summary>
		public object SeriesCollection(object Index)
		{
			int i = Convert.ToInt32(Index);
			if (i < 1 || i > series.Count)
				throw new COMException("Invalid index.");
			return series[i - 1];
		}

		/// <summary>
		/// Names the chart sheet Name.
		/// </summary>
		public Chart Location(XlChartLocation Where, object Name)
		{
			name = (string)Name;
			return (Chart)this;
		}

		/// <summary>
		/// Moves the chart sheet before Before, else after After.
		/// </summary>
		public void Move(object Before, object After)
		{
			book.Place(this, Before, After);
		}

		public void Activate()
		{
			book.active = this;
		}
	}

	public class Chart : _Chart
	{
		internal Chart(_Workbook book, string name) : base(book, name)
		{
		}
	}

	public class Series
	{
		public string Name { get; set; }
		public object XValues { get; set; }
		public object Values { get; set; }
	}
}
