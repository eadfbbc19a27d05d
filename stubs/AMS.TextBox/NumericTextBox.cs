// Stand-in for the AMS.TextBox library: NumericTextBox, a TextBox that accepts only numeric input.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace AMS.TextBox
{
	/// <summary>
	/// A TextBox that lets the user type only a number: an optional minus sign (when AllowNegative),
	/// at most MaxWholeDigits digits, and at most MaxDecimalPlaces digits after the decimal separator.
	/// The other properties are kept as set.
	/// </summary>
	public class NumericTextBox : System.Windows.Forms.TextBox
	{
		private bool allowNegative = true;
		private int digitsInGroup = 0;
		private int flags = 0;
		private int maxDecimalPlaces = 4;
		private int maxWholeDigits = 9;
		private string prefix = "";
		private double rangeMax = double.MaxValue;
		private double rangeMin = double.MinValue;

		public NumericTextBox()
		{
		}

		public bool AllowNegative
		{
			get { return allowNegative; }
			set { allowNegative = value; }
		}

		public int DigitsInGroup
		{
			get { return digitsInGroup; }
			set { digitsInGroup = value; }
		}

		public int Flags
		{
			get { return flags; }
			set { flags = value; }
		}

		public int MaxDecimalPlaces
		{
			get { return maxDecimalPlaces; }
			set { maxDecimalPlaces = value; }
		}

		public int MaxWholeDigits
		{
			get { return maxWholeDigits; }
			set { maxWholeDigits = value; }
		}

		public string Prefix
		{
			get { return prefix; }
			set { prefix = value; }
		}

		public double RangeMax
		{
			get { return rangeMax; }
			set { rangeMax = value; }
		}

		public double RangeMin
		{
			get { return rangeMin; }
			set { rangeMin = value; }
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || Char.IsControl(e.KeyChar))
				return;
			string text = this.Text;
			int start = this.SelectionStart;
			string candidate = text.Substring(0, start) + e.KeyChar + text.Substring(start + this.SelectionLength);
			if (!IsPartialNumber(candidate))
				e.Handled = true;
		}

		// true when s is a number, or the beginning of one, within the sign and digit limits
		private bool IsPartialNumber(string s)
		{
			string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			string negative = CultureInfo.CurrentCulture.NumberFormat.NegativeSign;
			if (s.StartsWith(negative))
			{
				if (!allowNegative)
					return false;
				s = s.Substring(negative.Length);
			}
			string whole = s;
			string fraction = "";
			int dot = s.IndexOf(separator);
			if (dot >= 0)
			{
				if (maxDecimalPlaces <= 0)
					return false;
				whole = s.Substring(0, dot);
				fraction = s.Substring(dot + separator.Length);
			}
			if (whole.Length > maxWholeDigits || fraction.Length > maxDecimalPlaces)
				return false;
			foreach (char c in whole + fraction)
			{
				if (c < '0' || c > '9')
					return false;
			}
			return true;
		}
	}
}
