/*
 * Computes one value per call from fitted regression formulas over a four-layer section, where
 * H1–H4 act as layer thicknesses, E1–E4 as their stiffness weights, and c is a height within the
 * section. Each private static method first works out which layer c falls in and picks
 * per-position inputs from that. It then builds the E-weighted centroid and second moment of the
 * top three layers and derives two dimensionless ratios from them. These feed log10-based
 * regression factors, and the result is an overall factor times a cubic in c's relative position.
 * The methods share no state and can be called in any order; the five shearing methods share one
 * structure with different fitted numbers, and the bending method uses three position cases.
 */
using System;

namespace JALRAZO
{

    public partial class SIFCalc
   {
        /// <summary>
        /// c runs up through layer 2 first and then into layer 1, so c+H3 is a height measured from
        /// the bottom of layer 3. The cubic is evaluated at (c+H3)/T, with T=H1+H2+H3. E1–E4 must
        /// exceed 1: their log10 is raised to non-integer powers, and Math.Pow returns NaN for a
        /// negative base. H4 and E4 enter only the regression factors, never the section
        /// properties.
        /// </summary>
        private static double twoACoverPCCshearingLTE0_5(double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double c)
        {
            double a, b, e, h, m, n, u;
            if (c < H2)
            {
                // c lies inside layer 2, so the fraction c/H2 serves both as u and as e, which
                // scales the exponent on log10(h)=log10(E1). b=10 makes log10(b)=1, so every
                // Math.Pow(Math.Log10(b), k) factor is exactly 1.
                a = E2; b = 10; e = c / H2; u = c / H2; h = E1; m = H2; n = c;
            }
            else
            {
                // c has passed H2 into layer 1, and u is the fraction through H1. For example,
                // H2=4, H1=5, c=6 gives u=0.4 and a=E1. h=10 turns the h factor into 1 whatever e
                // is, while b=E1 now takes effect. At c=H2 exactly, u=0.
                a = E1; b = E1; e = 1; u = (c - H2) / H1; h = 10; m = H1; n = (c - H2);
            }
            // Centroid depth measured from the top of layer 1, with layer 2 below it and layer 3
            // lowest. Each layer adds E·H times the depth of its mid-plane. For example,
            // H1=H2=H3=1 with equal E gives o=(0.5+1.5+2.5)/3=1.5, which is mid-depth.
            double o = (0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * (H1 + H2 / 2) + E3 * H3 * (H1 + H2 + (H3 / 2))) / (E1 * H1 + E2 * H2 + E3 * H3);
            // Second moment about o by the parallel-axis rule: each layer's own H³/12 plus H times
            // the squared offset of its mid-plane. In the same example p=2.25E, which matches
            // E·T³/12 for T=3.
            double p = E1 * (Math.Pow(H1, 3) / 12 + H1 * Math.Pow((o - H1 / 2), 2)) + E2 * (Math.Pow(H2, 3) / 12 + H2 * Math.Pow((o - H1 - H2 / 2), 2)) + E3 * (Math.Pow(H3, 3) / 12 + H3 * Math.Pow((o - H1 - H2 - H3 / 2), 2));
            // Equals o·a·T²/p, where a is the E of the layer holding c. In the example with a=E,
            // q=1.5·9/2.25=6. q enters t, v and w through q and q².
            double q = (o / ((p / a)) * Math.Pow((H1 + H2 + H3), 2));
            // Scaled by the squared fraction of T above c+H3. In the example with c=0.5,
            // (c+H3)/T=0.5 and r=9·0.25·1.5/13.5=0.25. If c+H3 reaches T, or c is 0, r·c becomes 0
            // and the negative powers of r·c in t and v become infinite.
            double r = Math.Pow(H1 + H2 + H3, 2) * Math.Pow((1 - (c + H3) / (H1 + H2 + H3)), 2) * o / (6 * (p / a));
            // A product of three fitted factors: one in log10 of H4, E4, H3 and E3, one in H2 and
            // E2, and one in H1 and E1. It does not depend on c, so it scales the whole cubic
            // uniformly.
            double s = (-0.12886 * Math.Log10(H4) + 4.29532 * Math.Pow(Math.Log10(E4), 0.40869) + 16.6834 * Math.Pow(Math.Log10(H3), 2) - 77.22241 * Math.Log10(H3) - 1.14347 * Math.Pow(Math.Log10(E3), 2) + 11.57814 * Math.Log10(E3) + 63.60421) * (-0.76957 * Math.Log10(H2) + 2.41794 * Math.Pow(Math.Log10(E2), 2) - 20.12096 * Math.Log10(E2) + 45.35196) * (-0.40248 * Math.Log10(H1) + 0.11494 * Math.Pow(Math.Log10(E1), 2) - 1.2208 * Math.Log10(E1) + 4.42414);
            // Cubic coefficient. It multiplies a quadratic in log10(a) and q, a power product of
            // log10 values of E4, E3, E2, b and h, and a term in r·c and r·(c+H3). The final
            // factor is u³.
            double t = (6.43828 * Math.Pow(Math.Log10(a), 2) - 22.22244 * Math.Log10(a) + 0.13777 * Math.Pow(q, 2) - 3.28501 * q + 21.53029) * (Math.Pow(Math.Log10(E4), -0.21226) * Math.Pow(Math.Log10(E3), -0.90363) * Math.Pow(Math.Log10(E2), 4.65077) * Math.Pow(Math.Log10(b), -3.87046) * Math.Pow(Math.Log10(h), -40.1497 * e) + 0.11845) * (0.09679 * Math.Pow(r * c, -0.07543) * Math.Pow(r * (c + H3), 0.09151) - 0.07183) * 1.12796 * Math.Pow(u, 3);
            // Quadratic coefficient, built the same way as t but multiplied by u².
            double v = (0.13927 * Math.Pow(Math.Log10(a), 2) + 0.377751 * Math.Log10(a) + 0.009 * Math.Pow(q, 2) - 0.26154 * q - 1.44969) * (Math.Pow(Math.Log10(E4), -0.22751) * Math.Pow(Math.Log10(E3), -2.19263) * Math.Pow(Math.Log10(E2), 4.7544) * Math.Pow(Math.Log10(b), -1.41817) * Math.Pow(Math.Log10(h), -5.46588 * e) + 0.61935) * (-0.08534 * Math.Pow(r * c, -0.07431) * Math.Pow(r * (c + H3), 0.90757) - 0.74862) * 0.21459 * Math.Pow(u, 2);
            // Linear coefficient with a single factor of u. Here r·c has a positive exponent and
            // r·(c+H3) a negative one.
            double w = (2.08938 * Math.Pow(Math.Log10(a), 2) - 10.16188 * Math.Log10(a) - 0.00187 * Math.Pow(q, 2) - 0.36195 * q + 13.7318) * (Math.Pow(Math.Log10(E4), -0.34715) * Math.Pow(Math.Log10(E3), -2.74891) * Math.Pow(Math.Log10(E2), 2.98595) * Math.Pow(Math.Log10(b), -0.00822) * Math.Pow(Math.Log10(h), -4.8449 * e) + 0.25804) * (0.49375 * Math.Pow(r * c, 0.80749) * Math.Pow(r * (c + H3), -0.79734) + 0.07976) * 0.41157 * u;
            // Constant term without q, r or u, so c reaches it only through the a, b, h and e
            // chosen by the branch.
            double x = (-0.00169 * Math.Pow(Math.Log10(a), 2) + 0.05454 * Math.Log10(a) - 0.13867) * (Math.Pow(Math.Log10(E4), -0.17453) * Math.Pow(Math.Log10(E3), -0.91863) * Math.Pow(Math.Log10(E2), 2.1884) * Math.Pow(Math.Log10(b), -0.14222) * Math.Pow(Math.Log10(h), -0.05637 * e) - 2.04958) + 0.01202;
            // s times a cubic in z=(c+H3)/T. For example, z=0.5 gives s·(t/8+v/4+w/2+x), and with
            // u=0 at c=H2 the result reduces to s·x.
            double y = s * (t * Math.Pow((c + H3) / (H1 + H2 + H3), 3) + v * Math.Pow((c + H3) / (H1 + H2 + H3), 2) + w * ((c + H3) / (H1 + H2 + H3)) + x);
            return y;
        } 
        /// <summary>
        /// Same inputs, layer selection, section properties and final cubic as
        /// twoACoverPCCshearingLTE0_5, with different fitted numbers in s, t, v, w and x. The
        /// shared steps are written out separately in each method, so an edit to one method does
        /// not reach the others.
        /// </summary>
        private static double twoACoverPCCshearingLTE0_9(double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double c)
        {
            double a, b, e, h, m, n, u;
            if (c < H2)
            {
                a = E2; b = 10; e = c / H2; u = c / H2; h = E1; m = H2; n = c;
            }
            else
            {
                a = E1; b = E1; e = 1; u = (c - H2) / H1; h = 10; m = H1; n = (c - H2);
            }
            double o = (0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * (H1 + H2 / 2) + E3 * H3 * (H1 + H2 + (H3 / 2))) / (E1 * H1 + E2 * H2 + E3 * H3);
            double p = E1 * (Math.Pow(H1, 3) / 12 + H1 * Math.Pow((o - H1 / 2), 2)) + E2 * (Math.Pow(H2, 3) / 12 + H2 * Math.Pow((o - H1 - H2 / 2), 2)) + E3 * (Math.Pow(H3, 3) / 12 + H3 * Math.Pow((o - H1 - H2 - H3 / 2), 2));
            double q = (o / ((p / a)) * Math.Pow((H1 + H2 + H3), 2));
            double r = Math.Pow(H1 + H2 + H3, 2) * Math.Pow((1 - (c + H3) / (H1 + H2 + H3)), 2) * o / (6 * (p / a));
            // Here the E4 term carries exponent 0.31601, so log10(E4) must be positive for a
            // finite s.
            double s = (-0.13722 * Math.Log10(H4) + 14.54089 * Math.Pow(Math.Log10(E4), 0.31601) + 39.2401 * Math.Pow(Math.Log10(H3), 2) - 184.7365 * Math.Log10(H3) - 2.56533 * Math.Pow(Math.Log10(E3), 2) + 29.89834 * Math.Log10(E3) + 132.71012) * (0.27948 * Math.Log10(H2) - 0.17536 * Math.Pow(Math.Log10(E2), 2) + 1.27896 * Math.Log10(E2) - 1.81669) * (-11.53362 * Math.Log10(H1) - 3.82633 * Math.Pow(Math.Log10(E1), 2) + 25.45958 * Math.Log10(E1) - 2.82038);
            // t, v and w again carry u³, u² and u, so they vanish whenever u is 0.
            double t = (-0.03107 * Math.Pow(Math.Log10(a), 2) + 0.2528 * Math.Log10(a) + 0.0003 * Math.Pow(q, 2) - 0.06187 * q - 0.62357) * (Math.Pow(Math.Log10(E4), -0.08541) * Math.Pow(Math.Log10(E3), 1.39364) * Math.Pow(Math.Log10(E2), 0.31272) * Math.Pow(Math.Log10(b), -2.40509) * Math.Pow(Math.Log10(h), -2.84195 * e) + 1.41986) * (0.03418 * Math.Pow(r * c, -0.00411) * Math.Pow(r * (c + H3), 0.24973) - 0.06323) * 1.91837 * Math.Pow(u, 3);
            double v = (-2.15606 * Math.Pow(Math.Log10(a), 2) + 19.80609 * Math.Log10(a) - 0.01563 * Math.Pow(q, 2) - 8.22524 * q - 54.22315) * (Math.Pow(Math.Log10(E4), 0.03307) * Math.Pow(Math.Log10(E3), -2.6207) * Math.Pow(Math.Log10(E2), 0.08243) * Math.Pow(Math.Log10(b), 2.46512) * Math.Pow(Math.Log10(h), -21.13579 * e) - 4.08896) * (3.47106 * Math.Pow(r * c, 0.00035) * Math.Pow(r * (c + H3), 0.00309) - 3.4975) * 0.00592 * Math.Pow(u, 2);
            double w = (0.75776 * Math.Pow(Math.Log10(a), 2) - 5.02838 * Math.Log10(a) - 0.01479 * Math.Pow(q, 2) + 0.19299 * q + 10.10273) * (Math.Pow(Math.Log10(E4), -0.29571) * Math.Pow(Math.Log10(E3), -1.75902) * Math.Pow(Math.Log10(E2), -2.89089) * Math.Pow(Math.Log10(b), 2.31201) * Math.Pow(Math.Log10(h), 0.06022 * e) - 0.00021) * (-0.06354 * Math.Pow(r * c, -1.07203) * Math.Pow(r * (c + H3), 1.37649) + 1.09557) * 0.1742 * u;
            double x = (0.01847 * Math.Pow(Math.Log10(a), 2) - 0.12147 * Math.Log10(a) + 0.20761) * (Math.Pow(Math.Log10(E4), -0.18768) * Math.Pow(Math.Log10(E3), -1.84307) * Math.Pow(Math.Log10(E2), 1.0632) * Math.Pow(Math.Log10(b), 0.31034) * Math.Pow(Math.Log10(h), 0.31776 * e) - 0.28361) + 0.00197;
            double y = s * (t * Math.Pow((c + H3) / (H1 + H2 + H3), 3) + v * Math.Pow((c + H3) / (H1 + H2 + H3), 2) + w * ((c + H3) / (H1 + H2 + H3)) + x);
            return y;
        }
        /// <summary>
        /// Same structure as the two methods above, except that t, v and w carry no factor of u.
        /// Position therefore reaches them only through a, b, h, e and the r·c terms.
        /// </summary>
        private static double twoACoverCTBshearingLTE0_0(double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double c)
        {
            double a, b, e, h, m, n, u;
            if (c < H2)
            {
                a = E2; b = 10; e = c / H2; u = c / H2; h = E1; m = H2; n = c;
            }
            else
            {
                a = E1; b = E1; e = 1; u = (c - H2) / H1; h = 10; m = H1; n = (c - H2);
            }
            double o = (0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * (H1 + H2 / 2) + E3 * H3 * (H1 + H2 + (H3 / 2))) / (E1 * H1 + E2 * H2 + E3 * H3);
            double p = E1 * (Math.Pow(H1, 3) / 12 + H1 * Math.Pow((o - H1 / 2), 2)) + E2 * (Math.Pow(H2, 3) / 12 + H2 * Math.Pow((o - H1 - H2 / 2), 2)) + E3 * (Math.Pow(H3, 3) / 12 + H3 * Math.Pow((o - H1 - H2 - H3 / 2), 2));
            double q = (o / ((p / a)) * Math.Pow((H1 + H2 + H3), 2));
            double r = Math.Pow(H1 + H2 + H3, 2) * Math.Pow((1 - (c + H3) / (H1 + H2 + H3)), 2) * o / (6 * (p / a));
            // log10(E4) has a negative exponent here. With E4=10 that term equals 2.50239, and it
            // grows without bound as E4 approaches 1.
            double s = (-0.21308 * Math.Log10(H4) + 2.50239 * Math.Pow(Math.Log10(E4), -0.98004) - 0.02526 * Math.Pow(Math.Log10(H3), 2) - 0.82882 * Math.Log10(H3) + 0.2325 * Math.Pow(Math.Log10(E3), 2) - 2.75333 * Math.Log10(E3) + 11.24446) * (-0.19888 * Math.Log10(H2) + 0.04373 * Math.Pow(Math.Log10(E2), 2) - 0.40882 * Math.Log10(E2) + 2.19001) * (0.01623 * Math.Log10(H1) - 0.1369 * Math.Pow(Math.Log10(E1), 2) + 0.19185 * Math.Log10(E1) + 3.39389);
            // Ends in the fixed factor 0.05989 instead of a power of u.
            double t = (17.48088 * Math.Pow(Math.Log10(a), 2) - 101.4046 * Math.Log10(a) + 0.15845 * Math.Pow(q, 2) - 8.22561 * q + 210.12915) * (Math.Pow(Math.Log10(E4), -0.00836) * Math.Pow(Math.Log10(E3), -0.09154) * Math.Pow(Math.Log10(E2), 0.01055) * Math.Pow(Math.Log10(b), 0.01484) * Math.Pow(Math.Log10(h), -0.03958 * e) - 0.91142) * (0.19006 * Math.Pow(r * c, -0.27312) * Math.Pow(r * (c + H3), 1.07873) + 1.95488) * 0.05989;
            double v = (-14.45734 * Math.Pow(Math.Log10(a), 2) + 86.70341 * Math.Log10(a) + 0.0245 * Math.Pow(q, 2) - 1.82775 * q - 131.3819) * (Math.Pow(Math.Log10(E4), 0.09126) * Math.Pow(Math.Log10(E3), 4.5056) * Math.Pow(Math.Log10(E2), -2.29755) * Math.Pow(Math.Log10(b), -2.23099) * Math.Pow(Math.Log10(h), -58.43343 * e) + 3.08298) * (-0.30792 * Math.Pow(r * c, 0.00702) * Math.Pow(r * (c + H3), -0.0134) + 0.31751) * 0.78644;
            double w = (5.73027 * Math.Pow(Math.Log10(a), 2) - 34.09281 * Math.Log10(a) - 0.00531 * Math.Pow(q, 2) + 0.40816 * q + 53.75059) * (Math.Pow(Math.Log10(E4), 0.04324) * Math.Pow(Math.Log10(E3), 1.48914) * Math.Pow(Math.Log10(E2), -0.13956) * Math.Pow(Math.Log10(b), -0.03496) * Math.Pow(Math.Log10(h), 0.08803 * e) + 4.78799) * (-0.0168 * Math.Pow(r * c, 0.05049) * Math.Pow(r * (c + H3), 0.16945) + 0.10724) * 0.26065;
            double x = (3.85982 * Math.Pow(Math.Log10(a), 2) - 24.0707 * Math.Log10(a) + 38.08158) * (Math.Pow(Math.Log10(E4), 0.4489) * Math.Pow(Math.Log10(E3), -5.5547) * Math.Pow(Math.Log10(E2), 1.79809) * Math.Pow(Math.Log10(b), 0.54101) * Math.Pow(Math.Log10(h), 0.2019 * e) - 0.13527) - 0.15347;
            // Same cubic in (c+H3)/T as the other shearing methods.
            double y = s * (t * Math.Pow((c + H3) / (H1 + H2 + H3), 3) + v * Math.Pow((c + H3) / (H1 + H2 + H3), 2) + w * ((c + H3) / (H1 + H2 + H3)) + x);
            return y;
        }
        /// <summary>
        /// Same layer selection, section properties and u-free coefficients as
        /// twoACoverCTBshearingLTE0_0, with different fitted numbers.
        /// </summary>
        private static double twoACoverCTBshearingLTE0_5(double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double c)
        {
            double a, b, e, h, m, n, u;
            if (c < H2)
            {
                a = E2; b = 10; e = c / H2; u = c / H2; h = E1; m = H2; n = c;
            }
            else
            {
                a = E1; b = E1; e = 1; u = (c - H2) / H1; h = 10; m = H1; n = (c - H2);
            }
            double o = (0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * (H1 + H2 / 2) + E3 * H3 * (H1 + H2 + (H3 / 2))) / (E1 * H1 + E2 * H2 + E3 * H3);
            double p = E1 * (Math.Pow(H1, 3) / 12 + H1 * Math.Pow((o - H1 / 2), 2)) + E2 * (Math.Pow(H2, 3) / 12 + H2 * Math.Pow((o - H1 - H2 / 2), 2)) + E3 * (Math.Pow(H3, 3) / 12 + H3 * Math.Pow((o - H1 - H2 - H3 / 2), 2));
            double q = (o / ((p / a)) * Math.Pow((H1 + H2 + H3), 2));
            double r = Math.Pow(H1 + H2 + H3, 2) * Math.Pow((1 - (c + H3) / (H1 + H2 + H3)), 2) * o / (6 * (p / a));
            double s = (-0.03816 * Math.Log10(H4) + 0.03593 * Math.Pow(Math.Log10(E4), -1.37086) + 0.38055 * Math.Pow(Math.Log10(H3), 2) - 2.17311 * Math.Log10(H3) - 0.03137 * Math.Pow(Math.Log10(E3), 2) + 0.60661 * Math.Log10(E3) + 3.3877) * (-0.04556 * Math.Log10(H2) + 0.22571 * Math.Pow(Math.Log10(E2), 2) - 1.94396 * Math.Log10(E2) + 4.4673) * (0.15037 * Math.Log10(H1) - 0.02695 * Math.Pow(Math.Log10(E1), 2) + 0.55322 * Math.Log10(E1) + 2.12543);
            // Here r·c has a positive exponent of 0.51249, so r·c=0 makes this factor finite. In v
            // the exponent is -0.0834, so r·c=0 makes that factor infinite.
            double t = (-0.47445 * Math.Pow(Math.Log10(a), 2) + 8.88316 * Math.Log10(a) - 0.01098 * Math.Pow(q, 2) - 0.43527 * q - 18.81067) * (Math.Pow(Math.Log10(E4), 0.13286) * Math.Pow(Math.Log10(E3), -2.85511) * Math.Pow(Math.Log10(E2), 3.90319) * Math.Pow(Math.Log10(b), -2.0819) * Math.Pow(Math.Log10(h), -3.17015 * e) + 0.96023) * (0.45431 * Math.Pow(r * c, 0.51249) * Math.Pow(r * (c + H3), -0.54019) - 0.06267) * 0.42593;
            double v = (4.23104 * Math.Pow(Math.Log10(a), 2) - 26.82827 * Math.Log10(a) - 0.01076 * Math.Pow(q, 2) + 0.62412 * q + 44.1391) * (Math.Pow(Math.Log10(E4), -0.05994) * Math.Pow(Math.Log10(E3), -1.88837) * Math.Pow(Math.Log10(E2), 2.63216) * Math.Pow(Math.Log10(b), 0.05583) * Math.Pow(Math.Log10(h), -2.33947 * e) + 0.12296) * (-0.20599 * Math.Pow(r * c, -0.0834) * Math.Pow(r * (c + H3), 0.2331) + 0.34434) * 0.30291;
            double w = (-0.32191 * Math.Pow(Math.Log10(a), 2) - 1.33673 * Math.Log10(a) - 0.01378 * Math.Pow(q, 2) - 1.28307 * q + 6.76442) * (Math.Pow(Math.Log10(E4), -0.08553) * Math.Pow(Math.Log10(E3), 0.19671) * Math.Pow(Math.Log10(E2), 2.57366) * Math.Pow(Math.Log10(b), -1.95346) * Math.Pow(Math.Log10(h), -0.17627 * e) - 0.36637) * (-0.48022 * Math.Pow(r * c, 0.15283) * Math.Pow(r * (c + H3), -0.31768) + 0.09255) * 0.02199;
            double x = (0.04706 * Math.Pow(Math.Log10(a), 2) - 0.00572 * Math.Log10(a) - 0.21896) * (Math.Pow(Math.Log10(E4), -0.10293) * Math.Pow(Math.Log10(E3), -3.03727) * Math.Pow(Math.Log10(E2), 3.15357) * Math.Pow(Math.Log10(b), 0.21408) * Math.Pow(Math.Log10(h), -4.30101 * e) - 0.81115) + 0.09993;
            double y = s * (t * Math.Pow((c + H3) / (H1 + H2 + H3), 3) + v * Math.Pow((c + H3) / (H1 + H2 + H3), 2) + w * ((c + H3) / (H1 + H2 + H3)) + x);
            return y;
        }
        /// <summary>
        /// Same layer selection, section properties and u-free coefficients as the other CTB
        /// methods, with different fitted numbers.
        /// </summary>
        private static double twoACoverCTBshearingLTE0_9(double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double c)
        {
            double a, b, e, h, m, n, u;
            if (c < H2)
            {
                a = E2; b = 10; e = c / H2; u = c / H2; h = E1; m = H2; n = c;
            }
            else
            {
                a = E1; b = E1; e = 1; u = (c - H2) / H1; h = 10; m = H1; n = (c - H2);
            }
            double o = (0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * (H1 + H2 / 2) + E3 * H3 * (H1 + H2 + (H3 / 2))) / (E1 * H1 + E2 * H2 + E3 * H3);
            double p = E1 * (Math.Pow(H1, 3) / 12 + H1 * Math.Pow((o - H1 / 2), 2)) + E2 * (Math.Pow(H2, 3) / 12 + H2 * Math.Pow((o - H1 - H2 / 2), 2)) + E3 * (Math.Pow(H3, 3) / 12 + H3 * Math.Pow((o - H1 - H2 - H3 / 2), 2));
            double q = (o / ((p / a)) * Math.Pow((H1 + H2 + H3), 2));
            double r = Math.Pow(H1 + H2 + H3, 2) * Math.Pow((1 - (c + H3) / (H1 + H2 + H3)), 2) * o / (6 * (p / a));
            double s = (-0.05495 * Math.Log10(H4) + 0.31038 * Math.Pow(Math.Log10(E4), -0.45943) + 1.52158 * Math.Pow(Math.Log10(H3), 2) - 7.91404 * Math.Log10(H3) - 0.05807 * Math.Pow(Math.Log10(E3), 2) - 0.8851 * Math.Log10(E3) + 18.22343) * (0.013788 * Math.Log10(H2) - 0.16088 * Math.Pow(Math.Log10(E2), 2) + 1.16637 * Math.Log10(E2) - 1.49092) * (0.60078 * Math.Log10(H1) + 0.35144 * Math.Pow(Math.Log10(E1), 2) - 2.77981 * Math.Log10(E1) + 7.09394);
            double t = (24.40529 * Math.Pow(Math.Log10(a), 2) - 137.3797 * Math.Log10(a) - 0.00127 * Math.Pow(q, 2) + 3.42463 * q + 208.98202) * (Math.Pow(Math.Log10(E4), -0.00787) * Math.Pow(Math.Log10(E3), 1.47345) * Math.Pow(Math.Log10(E2), -5.37218) * Math.Pow(Math.Log10(b), -0.49017) * Math.Pow(Math.Log10(h), -0.72063 * e) + 0.01028) * (0.84857 * Math.Pow(r * c, 0.07017) * Math.Pow(r * (c + H3), -0.10587) - 0.37999) * 1.3196;
            double v = (0.00807 * Math.Pow(Math.Log10(a), 2) - 0.0587 * Math.Log10(a) - 0.00173 * Math.Pow(q, 2) + 0.00495 * q + 0.10114) * (Math.Pow(Math.Log10(E4), 0.12153) * Math.Pow(Math.Log10(E3), 5.59417) * Math.Pow(Math.Log10(E2), -3.28312) * Math.Pow(Math.Log10(b), -0.7368) * Math.Pow(Math.Log10(h), -11.05405 * e) + 0.05232) * (0.949 * Math.Pow(r * c, 0.11535) * Math.Pow(r * (c + H3), 0.0403) - 0.46462) * 0.26403;
            double w = (-18.20436 * Math.Pow(Math.Log10(a), 2) + 146.77551 * Math.Log10(a) + 0.000167 * Math.Pow(q, 2) + 0.75021 * q - 259.9051) * (Math.Pow(Math.Log10(E4), -0.29687) * Math.Pow(Math.Log10(E3), 4.04667) * Math.Pow(Math.Log10(E2), -6.54064) * Math.Pow(Math.Log10(b), 1.48799) * Math.Pow(Math.Log10(h), 1.64954 * e) + 0.56865) * (-0.13347 * Math.Pow(r * c, -0.16097) * Math.Pow(r * (c + H3), 0.19864) + 0.17465) * 0.10437;
            // log10(E3) is raised to 13.51911 and log10(h) to -33.41786·e. This makes x highly
            // sensitive to E3, and to E1 when c lies in layer 2 and h=E1.
            double x = (0.00696 * Math.Pow(Math.Log10(a), 2) - 0.06116 * Math.Log10(a) + 0.12808) * (Math.Pow(Math.Log10(E4), -5.94249) * Math.Pow(Math.Log10(E3), 13.51911) * Math.Pow(Math.Log10(E2), -5.63339) * Math.Pow(Math.Log10(b), -6.45691) * Math.Pow(Math.Log10(h), -33.41786 * e) - 3.83412) + 0.04809;
            double y = s * (t * Math.Pow((c + H3) / (H1 + H2 + H3), 3) + v * Math.Pow((c + H3) / (H1 + H2 + H3), 2) + w * ((c + H3) / (H1 + H2 + H3)) + x);
            return y;
        }
        /// <summary>
        /// c is measured upward from the bottom of layer 3, through H3, then H2, then H1, and the
        /// cubic uses c/T directly. u and v play the roles of o and p in the shearing methods, w
        /// that of q and x that of r. The overall factor y has two parts instead of three.
        /// </summary>
        private static double threeACoverGBbending(double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double c)
        {
            double a, b, e, h, m, n;
            // For example, H3=2, H2=3, c=4 falls in the middle case, giving h=(4-2)/3≈0.667, a=E2
            // and m=E1. In each case at least one of b, e and m is 10, so its log10 is 1 and its
            // power factor is neutral.
            if (c < H3)
            {
                // c lies inside layer 3, and b and e are both 10. Only E3, E4 and
                // log10(m)=log10(E2), raised to a multiple of h, vary in the power products.
                a = E3; b = 10; e = 10; h = c / H3; m = E2; n = H3;
            }
            else if (c < H2 + H3)
            {
                // c lies inside layer 2, h is the fraction through H2, and E1 becomes the base of
                // the h-scaled power.
                a = E2; b = E2; e = 10; h = (c - H3) / H2; m = E1; n = H2;
            }
            else
            {
                // Covers every c at or above H2+H3. h=1 and m=10, so the h-scaled factor is 1,
                // while b=E2 and e=E1 both take effect.
                a = E1; b = E2; e = E1; h = 1; m = 10; n = H1;
            }
            // E-weighted centroid of the top three layers, measured from the top of layer 1,
            // computed the same way as o in the shearing methods.
            double u = (0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * (H1 + H2 / 2) + E3 * H3 * (H1 + H2 + (H3 / 2))) / (E1 * H1 + E2 * H2 + E3 * H3);
            // Parallel-axis second moment of the three weighted layers about u.
            double v = E1 * (Math.Pow(H1, 3) / 12 + H1 * Math.Pow((u - H1 / 2), 2)) + E2 * (Math.Pow(H2, 3) / 12 + H2 * Math.Pow((u - H1 - H2 / 2), 2)) + E3 * (Math.Pow(H3, 3) / 12 + H3 * Math.Pow((u - H1 - H2 - H3 / 2), 2));
            double w = (u / ((v / a)) * Math.Pow((H1 + H2 + H3), 2));
            // Like r in the shearing methods but using c alone. For example, H1=H2=H3=1, equal E
            // and c=1.5 give x=9·0.25·1.5/13.5=0.25. At c=T or c=0, x·c is 0, and bb raises it to
            // -0.42706, giving an infinite factor.
            double x = Math.Pow(H1 + H2 + H3, 2) * Math.Pow((1 - c / (H1 + H2 + H3)), 2) * u / (6 * (v / a));
            // Two fitted factors: the first in H4, E4, H3 and E3, the second combining H2, E2, H1
            // and E1. Neither depends on c.
            double y = (-0.03552 * Math.Log10(H4) + 1.39067 * Math.Pow(Math.Log10(E4), -0.08069) - 0.04452 * Math.Pow(Math.Log10(H3), 2) + 0.11835 * Math.Log10(H3) - 0.01035 * Math.Pow(Math.Log10(E3), 2) + 0.05731 * Math.Log10(E3) - 1.27804) * (-2.62447 * Math.Log10(H2) + 0.0143 * Math.Pow(Math.Log10(E2), 2) - 0.7688 * Math.Log10(E2) - 0.58957 * Math.Log10(H1) - 0.0733 * Math.Pow(Math.Log10(E1), 2) + 0.06711 * Math.Log10(E1) + 13.03161);
            // Cubic coefficient built from four parts: a quadratic in log10(a) and w, a power
            // product in which log10(m) is raised to -4.16628·h, a factor in x·c, and a linear
            // term in x. The product is scaled by -0.16438.
            double z = (1.59598 * Math.Pow(Math.Log10(a), 2) - 21.91602 * Math.Log10(a) - 0.00747 * Math.Pow(w, 2) + 0.32948 * w + 48.42295) * (Math.Pow(Math.Log10(E4), 0.68815) * Math.Pow(Math.Log10(E3), 0.49139) * Math.Pow(Math.Log10(b), 0.33685) * Math.Pow(Math.Log10(e), 0.54234) * Math.Pow(Math.Log10(m), -4.16628 * h) - 2.98984) * (-0.03878 * Math.Pow(x * c, 0.44524) + 1.11779) * (-7.93619 * x - 5.43355) * -0.16438;
            double aa = (12.41565 * Math.Pow(Math.Log10(a), 2) - 41.04747 * Math.Log10(a) + 0.11375 * Math.Pow(w, 2) + 4.5756 * w + 23.47133) * (Math.Pow(Math.Log10(E4), 0.66526) * Math.Pow(Math.Log10(E3), 2.43642) * Math.Pow(Math.Log10(b), -0.09484) * Math.Pow(Math.Log10(e), -1.48405) * Math.Pow(Math.Log10(m), 0.14241 * h) + 14.14957) * (-0.03415 * Math.Pow(x * c, 0.35215) + 0.60466) * (-0.01995 * x - 0.16708) * 0.35924;
            double bb = (62.65213 * Math.Pow(Math.Log10(a), 2) - 148.5179 * Math.Log10(a) + 0.37313 * Math.Pow(w, 2) + 5.17487 * w - 110.641) * (Math.Pow(Math.Log10(E4), -2.27123) * Math.Pow(Math.Log10(E3), -0.05786) * Math.Pow(Math.Log10(b), -28.84072) * Math.Pow(Math.Log10(e), -7.87576) * Math.Pow(Math.Log10(m), -1.03703 * h) + 0.4329) * (0.14372 * Math.Pow(x * c, -0.42706) - 1.41943) * (0.04135 * x - 0.32732) * 1.51835;
            // Constant term without w or x; c reaches it only through the case-chosen a, b, e, m
            // and h.
            double cc = (4.26651 * Math.Pow(Math.Log10(a), 2) - 29.32568 * Math.Log10(a) + 53.30273) * (Math.Pow(Math.Log10(E4), -0.79078) * Math.Pow(Math.Log10(E3), 1.58381) * Math.Pow(Math.Log10(b), -0.00683) * Math.Pow(Math.Log10(e), -0.51388) * Math.Pow(Math.Log10(m), 0.14643 * h) + 2.17549) - 15.06649;
            // y times a cubic in c/T. For example, c/T=0.5 gives y·(z/8+aa/4+bb/2+cc).
            double dd = y * (z * Math.Pow(c / (H1 + H2 + H3), 3) + aa * Math.Pow(c / (H1 + H2 + H3), 2) + bb * (c / (H1 + H2 + H3)) + cc);
            return dd;
        }
    }
}
