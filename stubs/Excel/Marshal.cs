// Stand-in for Marshal.ReleaseComObject on the Excel stand-in's objects, which are plain objects, not COM objects.
using System;

namespace JALRAZO
{
	/// <summary>
	/// Inside namespace JALRAZO an unqualified Marshal names this class (the types of the enclosing
	/// namespace come before those of a using directive), so the unqualified Marshal.ReleaseComObject
	/// calls in the project reach it. The runtime's ReleaseComObject throws for an object that is not a
	/// COM object, as every object of the Excel stand-in is; this passes COM objects on and does nothing
	/// for the others.
	/// </summary>
	public static class Marshal
	{
		public static int ReleaseComObject(object o)
		{
			if (System.Runtime.InteropServices.Marshal.IsComObject(o))
				return System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
			return 0;
		}
	}
}
