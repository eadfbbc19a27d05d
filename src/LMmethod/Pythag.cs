/*
 * Computes sqrt(a² + b²) by factoring out the larger magnitude, so large values are never squared
 * directly.
 */
using System;
namespace LMmethod
{
    public class Pythag
    {
        public Pythag(){ }
        public double pythag(double a, double b)
        {
            double absa = Math.Abs(a);
            double absb = Math.Abs(b);
            // For example, with a=3 and b=4 this returns 4*sqrt(1+0.5625)=5.
            if ((absa > absb))
                return (absa * Math.Sqrt(1.0 + System.Math.Pow((absb/absa), 2)));
            else
                return (System.Math.Abs(absb) == 0 ? 0.0 : absb * Math.Sqrt(1.0 + System.Math.Pow((absa / absb), 2)));
        }
    }
}
