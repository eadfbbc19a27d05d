// Stand-in for the SourceGrid grid library, written from the program's calls: cell models (editors).
using System;
using System.Collections;
using System.Globalization;

namespace SourceGrid
{
	/// <summary>
	/// Describes how a cell is edited: the type of its value, the value taken when the user leaves
	/// the editor empty, whether empty means null, and the list of choices (a combo box) if any.
	/// </summary>
	public interface ICellModel
	{
		Type ValueType { get; }
		object DefaultValue { get; }
		bool AllowNull { get; }
		ICollection StandardValues { get; }
	}

	internal class CellModel : ICellModel
	{
		private Type m_ValueType;
		private object m_DefaultValue;
		private bool m_AllowNull;
		private ICollection m_StandardValues;

		public CellModel(Type valueType, object defaultValue, bool allowNull, ICollection standardValues)
		{
			m_ValueType = valueType;
			m_DefaultValue = defaultValue;
			m_AllowNull = allowNull;
			m_StandardValues = standardValues;
		}

		public Type ValueType { get { return m_ValueType; } }
		public object DefaultValue { get { return m_DefaultValue; } }
		public bool AllowNull { get { return m_AllowNull; } }
		public ICollection StandardValues { get { return m_StandardValues; } }

		/// <summary>True for the number types, which get a text box that accepts only a number.</summary>
		public static bool IsNumber(ICellModel model)
		{
			TypeCode code = Type.GetTypeCode(model.ValueType);
			return code >= TypeCode.SByte && code <= TypeCode.Decimal;
		}

		/// <summary>
		/// Turns the text typed by the user into a value of the model's type. Returns false when the
		/// text is not a value of that type, so the cell keeps its old value.
		/// </summary>
		public static bool TryParse(ICellModel model, string text, out object value)
		{
			value = null;
			if (model.ValueType == typeof(string))
			{
				value = text;
				return true;
			}
			if (text.Trim().Length == 0)
			{
				if (!model.AllowNull && model.DefaultValue != null)
					value = Convert.ChangeType(model.DefaultValue, model.ValueType, CultureInfo.CurrentCulture);
				return true;
			}
			try
			{
				value = Convert.ChangeType(text.Trim(), model.ValueType, CultureInfo.CurrentCulture);
				return true;
			}
			catch (FormatException)
			{
				return false;
			}
			catch (OverflowException)
			{
				return false;
			}
		}
	}

	public static class Utility
	{
		/// <summary>A model for a value of the given type; an empty entry gives defaultValue.</summary>
		public static ICellModel CreateCellModel(Type type, object defaultValue)
		{
			return CreateCellModel(type, defaultValue, false);
		}

		/// <summary>A model for a value of the given type; with allowNull an empty entry gives null.</summary>
		public static ICellModel CreateCellModel(Type type, object defaultValue, bool allowNull)
		{
			return new CellModel(type, defaultValue, allowNull, defaultValue as ICollection);
		}
	}
}
