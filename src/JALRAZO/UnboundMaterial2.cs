/*
 * Holds public fields describing one unbound material, with no behaviour of its own; callers read
 * and write the values directly.
 */
using System.Windows.Forms;

namespace JALRAZO
{
    public class UnboundMaterial2
    {
        /// <summary>
        /// Starts at 3; nothing here checks its range.
        /// </summary>
        public int inputlevel = 3;

        public bool icm_compacted = true;

        /// <summary>
        /// default is false.
        /// </summary>
        public bool soilwater = false;

        public float modulus = 0;
        /// <summary>
        /// Twelve slots, one per month, each zero until a caller fills it.
        /// </summary>
        public float[] month_modulus = new float[12];

        public float averageK1;
        public float averageK2;
        public float averageK3;

        public float[] month_averageK1 = new float[12];
        public float[] month_averageK2 = new float[12];
        public float[] month_averageK3 = new float[12];

        public float index_plasticity; //液塑限指标材料
        public float index_passing200; //例如-200等级配指标，代表材料200粒通过
        public float index_passing4;
        public float index_d60;
        public float para_af;
        public float para_bf;
        public float para_cf;
        public float para_df; //公式里面有a,b,c,d四个参数
    }
}
