using JALRAZO;
using SourceGrid;
using AMS.TextBox;

namespace JALRAZO
{
	/// <summary>
	/// Holds the input data for an unbound base or subgrade material. Which fields apply depends on
	/// inputlevel.
	/// </summary>
	public class UnboundMaterial
	{
		public int inputlevel = 3;					// Input level

		// Level 2 Input Data
		public float modulus = 0.0f;				// Resilient modulus
		/// <summary>
		/// One value per month, 12 in all.
		/// </summary>
		public float[] month_modulus = new float[12];

		// Level 3 Input Data (Average stress condition)
		public float averageK1;
		public float averageK2;
		public float averageK3;

		// Level 3 Input Data (Variation stress condition)
		public float[] month_averageK1 = new float[12];
		public float[] month_averageK2 = new float[12];
		public float[] month_averageK3 = new float[12];

		public bool icm_compacted = true;			// true-compacted; false-not compacted
		public bool soilwater = false;

		// Level 1/2 input data
		public float index_plasticity;
		public float index_passing200;
		public float index_passing4;
		public float index_d60;

		// Level 2 input data
		public float para_af;
		public float para_bf;
		public float para_cf;
		public float para_df;
	}
}
