/*
 * Evaluates six private static formulas, each returning one double from layer thicknesses H,
 * moduli E and a depth c, using fixed numeric coefficients. Each method follows the same path. It
 * first compares c with H2 to choose per-layer parameters. It then computes a modulus-weighted
 * centroid and second moment of the stacked layers, and derives two shape values, kk and nx, from
 * them. Five coefficient terms are built from base-10 logarithms of the inputs, and the result is
 * the first coefficient times a cubic in the normalised depth. The methods share no state, so they
 * can be called in any order.
 */
using System;
using System.Windows.Forms;

namespace JALRAZO
{
    public partial class SIFCalc
    {
        /// <summary>
        /// Two-layer bending formula: the section uses H1, E1, H2 and E2, while H3 and E3 enter
        /// only the first coefficient; the cubic is in c/(H1+H2).
        /// </summary>
        private static double twoACoverGBbending(double H1, double E1, double H2, double E2, double H3, double E3, double c)
        {
            // aL, bL, eL and hL feed the logarithmic coefficient terms; mL and nL supply the nL/mL
            // ratio and the nx*nL powers used below.
            double aL; double bL; double eL; double hL; double mL; double nL;
            // When c < H2, parameters come from layer 2 and nL is c itself; otherwise they come
            // from layer 1 and nL is the part of c beyond H2. Example: H2=100 and c=40 gives
            // eL=0.4 and nL/mL=0.4; H1=200, H2=100 and c=150 gives nL=50 and nL/mL=0.25.
            if (c < H2)
            {
                aL = E2;
                // Log10(10) is 1 and Math.Pow(1, x) is 1, so every bL factor drops out in this
                // branch whatever its exponent.
                bL = 10;
                eL = c / H2;
                hL = E1;
                mL = H2; nL = c;
            }
            else
            {
                aL = E1;
                bL = E1;
                eL = 1;
                // With hL=10 and eL=1, every hL factor becomes Pow(1, k) = 1, so only bL = E1
                // varies in the modulus products here.
                hL = 10;
                mL = H1;
                nL = c - H2;
            }
            // Centroid of the two layers, each weighted by E*H at its own mid-depth (H1/2 and
            // H1+H2/2). Example: E1=E2 and H1=H2=100 gives 20000/200 = 100, the mid-depth.
            double zbar = (0.5 * E1 * System.Math.Pow(H1, 2) + E2 * H2 * H1 + 0.5 * E2 * System.Math.Pow(H2, 2)) / (E1 * H1 + E2 * H2);
            // Parallel-axis sum of E*(H^3/12 + H*d^2) per layer about zbar. For the example above
            // with E=1, each layer gives 83333.3+250000, totalling 666666.7, which equals
            // 200^3/12.
            double I = E1 * (System.Math.Pow(H1, 3) / 12 + H1 * System.Math.Pow(zbar - H1 / 2, 2)) + E2 * (System.Math.Pow(H2, 3) / 12 + H2 * System.Math.Pow(zbar - H1 - H2 / 2, 2));
            double kk = zbar * aL * System.Math.Pow(H1 + H2, 2) / I;
            // nx equals kk*(1 - c/(H1+H2))^2/6; for example, c at half the total depth gives nx =
            // kk/24.
            double nx = System.Math.Pow(H1 + H2, 2) * System.Math.Pow(1 - c / (H1 + H2), 2) * (zbar * aL / (6 * I));
            // alphaBM1 does not depend on c. Log10(E3) is raised to a fractional power, and
            // Math.Pow returns NaN for a negative base, so E3 must be at least 1.
            double alphaBM1 = (-0.62024 * System.Math.Log10(H3) + 10.53447 * System.Math.Pow(System.Math.Log10(E3), 0.07228) - 1.23794 * System.Math.Pow(System.Math.Log10(H2), 2) + 3.72693 * System.Math.Log10(H2) - 0.29534 * System.Math.Pow(System.Math.Log10(E2), 2) + 2.05995 * System.Math.Log10(E2) - 14.5691) * (-3.56215 * System.Math.Log10(H1) - 0.29429 * System.Math.Pow(System.Math.Log10(E1), 2) + 1.68831 * System.Math.Log10(E1) + 7.8245);
            // Cubic coefficient, scaled by (nL/mL)^3. When nL is 0, Pow(0, 0.73273) is 0, so this
            // term becomes 0 without a guard.
            double alphaBM2 = (120.5784 * System.Math.Pow(System.Math.Log10(aL), 2) - 428.6707 * System.Math.Log10(aL) - 0.67573 * System.Math.Pow(kk, 2) + 14.80112 * kk + 363.0933) * (System.Math.Pow(System.Math.Log10(E3), -2.27465) * System.Math.Pow(System.Math.Log10(E2), 2.32453) * System.Math.Pow(System.Math.Log10(bL), -2.2247) * System.Math.Pow(System.Math.Log10(hL), -4.08874 * eL) + 0.09982) * (3.19411 * System.Math.Pow(nx * c, -0.9633) * System.Math.Pow(nx * nL, 0.73273) + 0.41841) * (0.42606 * nx + 0.0443) * -0.46979 * System.Math.Pow(nL / mL, 3);
            // nL is zero when c equals 0 or exactly H2. Without the guard, Pow(nx*nL, -0.91507)
            // would be infinite, and infinity times the zero ratio would give NaN.
            double alphaBM3 = nL == 0 ? 0 : (-10.88713 * System.Math.Pow(System.Math.Log10(aL), 2) + 144.62125 * System.Math.Log10(aL) + 1.02708 * System.Math.Pow(kk, 2) - 38.19 * kk + 0.80693) * (System.Math.Pow(System.Math.Log10(E3), -1.87376) * System.Math.Pow(System.Math.Log10(E2), -1.76284) * System.Math.Pow(System.Math.Log10(bL), 5.23008) * System.Math.Pow(System.Math.Log10(hL), -31.6445 * eL) + 2.89029) * (2.96519 * System.Math.Pow(nx * c, 1.34755) * System.Math.Pow(nx * nL, -0.91507) - 4.12433) * (-0.01729 * nx - 0.00961) * -0.02524 * System.Math.Pow(nL / mL, 2);
            // This is guarded for the same reason: Pow(nx*nL, -0.10264) is infinite at nL = 0.
            double alphaBM4 = nL == 0 ? 0 : (-1.46758 * System.Math.Pow(System.Math.Log10(aL), 2) + 20.38074 * System.Math.Log10(aL) - 0.01626 * System.Math.Pow(kk, 2) - 0.43566 * kk - 36.86351) * (System.Math.Pow(System.Math.Log10(E3), -0.82919) * System.Math.Pow(System.Math.Log10(E2), 0.25187) * System.Math.Pow(System.Math.Log10(bL), 0.48557) * System.Math.Pow(System.Math.Log10(hL), -0.18376 * eL) - 0.48557) * (1.42643 * System.Math.Pow(nx * c, 0.14062) * System.Math.Pow(nx * nL, -0.10264) - 1.50733) * (4.22396 * nx - 1.46275) * 2.86344 * (nL / mL);
            // The constant term depends on the branch parameters only, not on kk, nx or c.
            double alphaBM5 = (2.55857 * System.Math.Pow(System.Math.Log10(aL), 2) - 14.42044 * System.Math.Log10(aL) + 21.80098) * (System.Math.Pow(System.Math.Log10(E3), -1.61954) * System.Math.Pow(System.Math.Log10(E2), 0.63706) * System.Math.Pow(System.Math.Log10(bL), 0.04691) * System.Math.Pow(System.Math.Log10(hL), 0.25397 * eL) - 0.30658) - 0.198913;
            // Example: c/(H1+H2)=0.5 gives AjC = alphaBM1*(alphaBM2/8 + alphaBM3/4 + alphaBM4/2 +
            // alphaBM5).
            double AjC = alphaBM1 * (alphaBM2 * System.Math.Pow(c / (H1 + H2), 3) + alphaBM3 * System.Math.Pow(c / (H1 + H2), 2) + alphaBM4 * (c / (H1 + H2)) + alphaBM5);
            return AjC;
        }
        /// <summary>
        /// Two-layer shearing formula, using the same branch, centroid, second moment, kk and nx as
        /// the bending one. Its middle factors raise c itself to fixed powers instead of nx*c and
        /// nx*nL, so they are not scaled by the section depth.
        /// </summary>
        private static double twoACoverGBshearing(double H1, double E1, double H2, double E2, double H3, double E3, double c)
        {
            double aL; double bL; double eL; double hL; double mL; double nL;
            if (c < H2)  // <!!!!!if c<H2 indexing maters
            {
                aL = E2;
                bL = 10;
                eL = c / H2;
                hL = E1;
                mL = H2; nL = c;
            }
            else
            {
                aL = E1;
                bL = E1;
                eL = 1;
                hL = 10;
                mL = H1;
                nL = c - H2;
            }
            double zbar = (0.5 * E1 * System.Math.Pow(H1, 2) + E2 * H2 * H1 + 0.5 * E2 * System.Math.Pow(H2, 2)) / (E1 * H1 + E2 * H2);
            double I = E1 * (System.Math.Pow(H1, 3) / 12 + H1 * System.Math.Pow(zbar - H1 / 2, 2)) + E2 * (System.Math.Pow(H2, 3) / 12 + H2 * System.Math.Pow(zbar - H1 - H2 / 2, 2));
            double kk = zbar * aL * System.Math.Pow(H1 + H2, 2) / I;
            double nx = System.Math.Pow(H1 + H2, 2) * System.Math.Pow(1 - c / (H1 + H2), 2) * (zbar * aL / (6 * I));
            // alphaSM1 raises Log10(E3) to -0.60375, so E3 must exceed 1: at E3 = 1 the power is
            // infinite.
            double alphaSM1 = (-0.6761 * System.Math.Log10(H3) - 2.76546 * System.Math.Pow(System.Math.Log10(E3), -0.60375) - 2.34415 * System.Math.Pow(System.Math.Log10(H2), 2) + 4.92501 * System.Math.Log10(H2) + 0.34345 * System.Math.Pow(System.Math.Log10(E2), 2) - 1.59516 * System.Math.Log10(E2) + 6.86141) * (-1.00335 * System.Math.Log10(H1) - 0.1939 * System.Math.Pow(System.Math.Log10(E1), 2) + 0.8554 * System.Math.Log10(E1) + 2.5089);
            // Pow(c, 0.55292) is applied to raw c. At c = 0 this factor reduces to -0.55608.
            double alphaSM2 = (17.443 * System.Math.Pow(System.Math.Log10(aL), 2) - 117.6717 * System.Math.Log10(aL) - 0.125 * System.Math.Pow(kk, 2) + 9.07947 * kk + 165.81164) * (System.Math.Pow(System.Math.Log10(E3), -1.01229) * System.Math.Pow(System.Math.Log10(E2), 0.33921) * System.Math.Pow(System.Math.Log10(bL), 1.87509) * System.Math.Pow(System.Math.Log10(hL), -5.01019 * eL) + 2.39684) * (0.07267 * System.Math.Pow(c, 0.55292) - 0.55608) * 0.00714;
            // Pow(c, -0.02756) is infinite at c = 0, so this formula needs c > 0 for a finite
            // result.
            double alphaSM3 = (2.39267 * System.Math.Pow(System.Math.Log10(aL), 2) + 24.8648 * System.Math.Log10(aL) + 0.22812 * System.Math.Pow(kk, 2) - 14.74454 * kk + 39.19692) * (System.Math.Pow(System.Math.Log10(E3), -0.89379) * System.Math.Pow(System.Math.Log10(E2), -2.59165) * System.Math.Pow(System.Math.Log10(bL), 3.91441) * System.Math.Pow(System.Math.Log10(hL), -0.1473 * eL) - 2.36908) * (1.4475 * System.Math.Pow(c, -0.02756) - 1.21044) * 0.07563;
            double alphaSM4 = (0.22678 * System.Math.Pow(System.Math.Log10(aL), 2) - 0.72905 * System.Math.Log10(aL) + 0.00455 * System.Math.Pow(kk, 2) - 0.2078 * kk + 5.36238) * (System.Math.Pow(System.Math.Log10(E3), -0.47864) * System.Math.Pow(System.Math.Log10(E2), 0.62191) * System.Math.Pow(System.Math.Log10(bL), -0.18019) * System.Math.Pow(System.Math.Log10(hL), 0.10065 * eL) - 0.7109) * (-1.00335 * System.Math.Pow(c, -0.40243) + 1.60717) * 0.33488;
            // The constant term has no aL or kk polynomial. It is only the modulus power product
            // minus 1.079, so in the c >= H2 branch only E3, E2 and bL = E1 affect it.
            double alphaSM5 = System.Math.Pow(System.Math.Log10(E3), 0.13492) * System.Math.Pow(System.Math.Log10(E2), -0.0426) * System.Math.Pow(System.Math.Log10(bL), 0.0037) * System.Math.Pow(System.Math.Log10(hL), -0.09879 * eL) - 1.079;
            // Same cubic assembly as the bending formula, in c/(H1+H2).
            double kjc = alphaSM1 * (alphaSM2 * System.Math.Pow(c / (H1 + H2), 3) + alphaSM3 * System.Math.Pow(c / (H1 + H2), 2) + alphaSM4 * (c / (H1 + H2)) + alphaSM5);
            return kjc;
        }
        /// <summary>
        /// Three-layer section formula (H1 to H3) in which H4 and E4 enter only the coefficient
        /// terms. Depth is counted as c+H3, so the cubic variable is (c+H3)/(H1+H2+H3).
        /// </summary>
        private static double twoACoverCTBbending(double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double c)
        {
            double aL; double bL; double eL; double hL; double mL; double nL;
            if (c < H2)  // <!!!!!if c<H2 indexing maters
            {
                aL = E2;
                bL = 10;
                eL = c / H2;
                hL = E1;
                mL = H2; nL = c;
            }
            else
            {
                aL = E1;
                bL = E1;
                eL = 1;
                hL = 10;
                mL = H1;
                nL = c - H2;
            }
            // Layer 3 is centred at H1+H2+H3/2. With equal moduli and H1=H2=H3=100, zbar = 150.
            double zbar = (0.5 * E1 * System.Math.Pow(H1, 2) + E2 * H2 * (H1 + H2 / 2) + E3 * H3 * (H1 + H2 + H3 / 2)) / (E1 * H1 + E2 * H2 + E3 * H3);
            // The third parallel-axis term extends the two-layer sum. For the equal example with
            // E=1, I = 300^3/12 = 2.25e6.
            double I = E1 * (System.Math.Pow(H1, 3) / 12 + H1 * System.Math.Pow(zbar - H1 / 2, 2)) + E2 * (System.Math.Pow(H2, 3) / 12 + H2 * System.Math.Pow(zbar - H1 - H2 / 2, 2)) + E3 * (System.Math.Pow(H3, 3) / 12 + H3 * System.Math.Pow((zbar - H1 - H2 - H3 / 2), 2));
            // This is the same as zbar*aL*T^2/I, where T = H1+H2+H3.
            double kk = zbar / (I / aL) * System.Math.Pow(H1 + H2 + H3, 2);
            // nx = kk*(1-(c+H3)/T)^2/6, so c+H3 = T/2 gives kk/24. nx is 0 when c = H1+H2.
            double nx = System.Math.Pow(H1 + H2 + H3, 2) * System.Math.Pow(1 - (c + H3) / (H1 + H2 + H3), 2) * zbar / (6 * (I / aL));
            // alphaBM1 is a product of three c-independent factors: one from H4, E4, H3 and E3,
            // one from H2 and E2, and one from H1 and E1.
            double alphaBM1 = (-0.06745 * System.Math.Log10(H4) + 0.11005 * System.Math.Pow(System.Math.Log10(E4), -0.0449) + 0.07288 * System.Math.Pow(System.Math.Log10(H3), 2) - 0.67584 * System.Math.Log10(H3) - 0.01005 * System.Math.Pow(System.Math.Log10(E3), 2) + 0.00413 * System.Math.Log10(E3) + 1.70463) * (-3.7893 * System.Math.Log10(H2) + 0.80653 * System.Math.Pow(System.Math.Log10(E2), 2) - 0.52698 * System.Math.Log10(E2) + 6.63827) * (-7.42967 * System.Math.Log10(H1) - 1.58696 * System.Math.Pow(System.Math.Log10(E1), 2) + 11.17717 * System.Math.Log10(E1) + 6.49398);
            // The cubic, square and linear coefficients are scaled by eL^3, eL^2 and eL. In the c
            // >= H2 branch, eL = 1 and hL = 10, so those scalers and the hL factors all become 1.
            double alphaBM2 = (109.07605 * System.Math.Pow(System.Math.Log10(aL), 2) - 376.3376 * System.Math.Log10(aL) + 1.44332 * System.Math.Pow(kk, 2) - 13.716 * kk - 203.7765) * (System.Math.Pow(System.Math.Log10(E4), 0.65997) * System.Math.Pow(System.Math.Log10(E3), 2.80227) * System.Math.Pow(System.Math.Log10(E2), 0.0787) * System.Math.Pow(System.Math.Log10(hL), -1.21606 * eL) - 0.06711) * (0.00434 * System.Math.Pow(nx * c, 0.27135) * System.Math.Pow(nx * (c + H3), -0.86054) - 0.0606) * (0.00796 * nx - 0.16725) * -0.00309 * System.Math.Pow(eL, 3);
            double alphaBM3 = (-10.15104 * System.Math.Pow(System.Math.Log10(aL), 2) + 281.01024 * System.Math.Log10(aL) - 0.50394 * System.Math.Pow(kk, 2) + 82.30166 * kk + 160.99547) * (System.Math.Pow(System.Math.Log10(E4), -1.1109) * System.Math.Pow(System.Math.Log10(E3), 3.71635) * System.Math.Pow(System.Math.Log10(E2), -1.46263) * System.Math.Pow(System.Math.Log10(hL), -16.96138 * eL) + 0.04572) * (-0.00011 * System.Math.Pow(nx * c, -0.02177) * System.Math.Pow(nx * (c + H3), 0.60291) + 0.00278) * (-0.8304 * nx - 1.43518) * 1.84209 * System.Math.Pow(eL, 2);
            double alphaBM4 = (-3.38493 * System.Math.Pow(System.Math.Log10(aL), 2) - 0.25628 * System.Math.Log10(aL) + 0.0172 * System.Math.Pow(kk, 2) - 6.33402 * kk + 14.14526) * (System.Math.Pow(System.Math.Log10(E4), -0.27288) * System.Math.Pow(System.Math.Log10(E3), 2.67828) * System.Math.Pow(System.Math.Log10(E2), -2.21212) * System.Math.Pow(System.Math.Log10(hL), -1.17795 * eL) - 0.43526) * (0.06658 * System.Math.Pow(nx * c, -0.01407) * System.Math.Pow(nx * (c + H3), -0.00773) - 0.05217) * (0.17215 * nx - 0.28271) * -2.95769 * eL;
            // The constant term uses only aL, the three moduli E4, E3 and E2, and hL.
            double alphaBM5 = (-1.34278 * System.Math.Pow(System.Math.Log10(aL), 2) + 6.63728 * System.Math.Log10(aL) - 10.34964) * (System.Math.Pow(System.Math.Log10(E4), 0.14019) * System.Math.Pow(System.Math.Log10(E3), -0.01134) * System.Math.Pow(System.Math.Log10(E2), -1.22208) * System.Math.Pow(System.Math.Log10(hL), -0.03909 * eL) - 0.14971) + 0.40225;
            // Example: (c+H3)/T = 0.5 gives alphaBM1*(alphaBM2/8 + alphaBM3/4 + alphaBM4/2 +
            // alphaBM5).
            double AjC = alphaBM1 * (alphaBM2 * System.Math.Pow((c + H3) / (H1 + H2 + H3), 3) + alphaBM3 * System.Math.Pow((c + H3) / (H1 + H2 + H3), 2) + alphaBM4 * ((c + H3) / (H1 + H2 + H3)) + alphaBM5);
            return AjC;
        }
        /// <summary>
        /// Shearing formula on the same three-layer section, kk and nx as the CTB bending one. Its
        /// terms add bL factors and multiply by fixed constants instead of powers of eL.
        /// </summary>
        private static double twoACoverAC_GBshearingLTE0_5(double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double c)
        {
            double aL; double bL; double eL; double hL; double mL; double nL;
            if (c < H2)  // <!!!!!if c<H2 indexing maters
            {
                aL = E2;
                bL = 10;
                eL = c / H2;
                hL = E1;
                mL = H2; nL = c;
            }
            else
            {
                aL = E1;
                bL = E1;
                eL = 1;
                hL = 10;
                mL = H1;
                nL = c - H2;
            }
            double zbar = (0.5 * E1 * System.Math.Pow(H1, 2) + E2 * H2 * (H1 + H2 / 2) + E3 * H3 * (H1 + H2 + H3 / 2)) / (E1 * H1 + E2 * H2 + E3 * H3);
            double I = E1 * (System.Math.Pow(H1, 3) / 12 + H1 * System.Math.Pow(zbar - H1 / 2, 2)) + E2 * (System.Math.Pow(H2, 3) / 12 + H2 * System.Math.Pow(zbar - H1 - H2 / 2, 2)) + E3 * (System.Math.Pow(H3, 3) / 12 + H3 * System.Math.Pow((zbar - H1 - H2 - H3 / 2), 2));
            double kk = zbar / (I / aL) * System.Math.Pow(H1 + H2 + H3, 2);
            double nx = System.Math.Pow(H1 + H2 + H3, 2) * System.Math.Pow(1 - (c + H3) / (H1 + H2 + H3), 2) * zbar / (6 * (I / aL));
            // Log10(E4) is raised to -2.71634, so E4 must exceed 1 for a finite value.
            double alphaSM1 = (-0.1228 * System.Math.Log10(H4) + 1.99764 * System.Math.Pow(System.Math.Log10(E4), -2.71634) + 0.27309 * System.Math.Pow(System.Math.Log10(H3), 2) - 1.47721 * System.Math.Log10(H3) - 0.30158 * System.Math.Pow(System.Math.Log10(E3), 2) + 2.06387 * System.Math.Log10(E3) + 0.72439) * (-0.59642 * System.Math.Log10(H2) - 0.11194 * System.Math.Pow(System.Math.Log10(E2), 2) + 1.13442 * System.Math.Log10(E2) + 0.80324) * (-0.33305 * System.Math.Log10(H1) + 0.34372 * System.Math.Pow(System.Math.Log10(E1), 2) - 5.41664 * System.Math.Log10(E1) + 20.63791);
            // Pow(nx*c, -0.09449) and Pow(nx*(c+H3), -0.11601) need a positive nx and c, that is,
            // 0 < c < H1+H2, to stay finite.
            double alphaSM2 = (1.08794 * System.Math.Pow(System.Math.Log10(aL), 2) - 2.93788 * System.Math.Log10(aL) - 0.00591 * System.Math.Pow(kk, 2) + 0.44475 * kk + 1.28284) * (System.Math.Pow(System.Math.Log10(E4), -0.03539) * System.Math.Pow(System.Math.Log10(E3), -0.70052) * System.Math.Pow(System.Math.Log10(E2), -0.60007) * System.Math.Pow(System.Math.Log10(bL), 0.67285) * System.Math.Pow(System.Math.Log10(hL), 0.79142 * eL) - 0.67145) * (0.42836 * System.Math.Pow(nx * c, -0.09449) * System.Math.Pow(nx * (c + H3), -0.11601) + 0.46061) * 0.10702;
            double alphaSM3 = (-0.06428 * System.Math.Pow(System.Math.Log10(aL), 2) + 0.75763 * System.Math.Log10(aL) + 0.00421 * System.Math.Pow(kk, 2) - 0.87634 * kk - 5.49453) * (System.Math.Pow(System.Math.Log10(E4), -0.63163) * System.Math.Pow(System.Math.Log10(E3), 2.51534) * System.Math.Pow(System.Math.Log10(E2), -3.26212) * System.Math.Pow(System.Math.Log10(bL), 3.13406) * System.Math.Pow(System.Math.Log10(hL), 3.64318 * eL) - 3.02205) * (-0.0082 * System.Math.Pow(nx * c, 0.24948) * System.Math.Pow(nx * (c + H3), -0.276) + 0.00753) * 0.27193;
            double alphaSM4 = (23.97078 * System.Math.Pow(System.Math.Log10(aL), 2) - 139.1858 * System.Math.Log10(aL) - 0.00709 * System.Math.Pow(kk, 2) + 1.29664 * kk + 216.08384) * (System.Math.Pow(System.Math.Log10(E4), -0.24319) * System.Math.Pow(System.Math.Log10(E3), 4.29787) * System.Math.Pow(System.Math.Log10(E2), -5.63066) * System.Math.Pow(System.Math.Log10(bL), -0.64095) * System.Math.Pow(System.Math.Log10(hL), -0.86999 * eL) + 1.793) * (-0.07629 * System.Math.Pow(nx * c, -0.00588) * System.Math.Pow(nx * (c + H3), 0.02444) + 0.08892) * 0.50224;
            // The constant term is the aL polynomial times the modulus product, plus 0.00027.
            double alphaSM5 = (-0.2433 * System.Math.Pow(System.Math.Log10(aL), 2) + 1.51629 * System.Math.Log10(aL) - 2.47932) * (System.Math.Pow(System.Math.Log10(E4), 0.12458) * System.Math.Pow(System.Math.Log10(E3), -0.21106) * System.Math.Pow(System.Math.Log10(E2), -0.47188) * System.Math.Pow(System.Math.Log10(bL), 0.08184) * System.Math.Pow(System.Math.Log10(hL), -0.02326 * eL) - 0.23897) + 0.00027;
            // This is the same cubic assembly as the CTB bending formula.
            double kjc = alphaSM1 * (alphaSM2 * System.Math.Pow((c + H3) / (H1 + H2 + H3), 3) + alphaSM3 * System.Math.Pow((c + H3) / (H1 + H2 + H3), 2) + alphaSM4 * ((c + H3) / (H1 + H2 + H3)) + alphaSM5);
            return kjc;
        }
        /// <summary>
        /// This has the same structure and inputs as the shearing formula above; only the numeric
        /// coefficients differ.
        /// </summary>
        private static double twoACoverAC_GBshearingLTE0_9(double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double c)
        {
            double aL; double bL; double eL; double hL; double mL; double nL;
            if (c < H2)  // <!!!!!if c<H2 indexing maters
            {
                aL = E2;
                bL = 10;
                eL = c / H2;
                hL = E1;
                mL = H2; nL = c;
            }
            else
            {
                aL = E1;
                bL = E1;
                eL = 1;
                hL = 10;
                mL = H1;
                nL = c - H2;
            }
            double zbar = (0.5 * E1 * System.Math.Pow(H1, 2) + E2 * H2 * (H1 + H2 / 2) + E3 * H3 * (H1 + H2 + H3 / 2)) / (E1 * H1 + E2 * H2 + E3 * H3);
            double I = E1 * (System.Math.Pow(H1, 3) / 12 + H1 * System.Math.Pow(zbar - H1 / 2, 2)) + E2 * (System.Math.Pow(H2, 3) / 12 + H2 * System.Math.Pow(zbar - H1 - H2 / 2, 2)) + E3 * (System.Math.Pow(H3, 3) / 12 + H3 * System.Math.Pow((zbar - H1 - H2 - H3 / 2), 2));
            double kk = zbar / (I / aL) * System.Math.Pow(H1 + H2 + H3, 2);
            double nx = System.Math.Pow(H1 + H2 + H3, 2) * System.Math.Pow(1 - (c + H3) / (H1 + H2 + H3), 2) * zbar / (6 * (I / aL));
            // The terms 30.07227*Log10(E4)^-0.01542 and -30.8332 largely offset each other. For
            // example, Log10(E4)=4 gives about 29.44 - 30.83, so small changes in E4 shift this
            // factor noticeably.
            double alphaSM1 = (-0.03746 * System.Math.Log10(H4) + 30.07227 * System.Math.Pow(System.Math.Log10(E4), -0.01542) + 0.2556 * System.Math.Pow(System.Math.Log10(H3), 2) - 1.16112 * System.Math.Log10(H3) - 0.23897 * System.Math.Pow(System.Math.Log10(E3), 2) + 1.87219 * System.Math.Log10(E3) - 30.8332) * (-0.04156 * System.Math.Log10(H2) - 0.01187 * System.Math.Pow(System.Math.Log10(E2), 2) + 0.00838 * System.Math.Log10(E2) + 0.6164) * (0.29146 * System.Math.Log10(H1) - 0.30376 * System.Math.Pow(System.Math.Log10(E1), 2) + 1.08234 * System.Math.Log10(E1) + 3.15296);
            double alphaSM2 = (19.02429 * System.Math.Pow(System.Math.Log10(aL), 2) - 83.00687 * System.Math.Log10(aL) - 0.12537 * System.Math.Pow(kk, 2) + 2.84915 * kk + 87.98542) * (System.Math.Pow(System.Math.Log10(E4), 0.2679) * System.Math.Pow(System.Math.Log10(E3), 0.28518) * System.Math.Pow(System.Math.Log10(E2), -2.2705) * System.Math.Pow(System.Math.Log10(bL), 1.21344) * System.Math.Pow(System.Math.Log10(hL), 1.86594 * eL) - 0.97873) * (0.04197 * System.Math.Pow(nx * c, -0.082) * System.Math.Pow(nx * (c + H3), -0.21191) + 0.04693) * 0.56437;
            // When nx*c and nx*(c+H3) are both near 1, the third factor is about -0.74027+0.74023,
            // so alphaSM3 is close to zero.
            double alphaSM3 = (-0.09967 * System.Math.Pow(System.Math.Log10(aL), 2) - 0.6324 * System.Math.Log10(aL) - 0.02779 * System.Math.Pow(kk, 2) + 4.96303 * kk + 16.3125) * (System.Math.Pow(System.Math.Log10(E4), -0.14762) * System.Math.Pow(System.Math.Log10(E3), 2.96094) * System.Math.Pow(System.Math.Log10(E2), -2.33399) * System.Math.Pow(System.Math.Log10(bL), 2.83694) * System.Math.Pow(System.Math.Log10(hL), 3.64001 * eL) + 29.36013) * (-0.74027 * System.Math.Pow(nx * c, -0.00251) * System.Math.Pow(nx * (c + H3), 0.00269) + 0.74023) * 0.07999;
            // Unlike the two terms before it, this factor is a difference near -0.28 at unit
            // powers, and its sign is flipped by -0.14157.
            double alphaSM4 = (57.4873 * System.Math.Pow(System.Math.Log10(aL), 2) - 323.8034 * System.Math.Log10(aL) - 0.05497 * System.Math.Pow(kk, 2) + 5.46376 * kk + 491.62983) * (System.Math.Pow(System.Math.Log10(E4), 0.41641) * System.Math.Pow(System.Math.Log10(E3), -3.75916) * System.Math.Pow(System.Math.Log10(E2), 0.29411) * System.Math.Pow(System.Math.Log10(bL), 1.84862) * System.Math.Pow(System.Math.Log10(hL), 2.3429 * eL) + 0.93716) * (1.86592 * System.Math.Pow(nx * c, -0.0075) * System.Math.Pow(nx * (c + H3), 0.02325) - 2.14579) * -0.14157;
            double alphaSM5 = (-0.08696 * System.Math.Pow(System.Math.Log10(aL), 2) + 0.37755 * System.Math.Log10(aL) - 0.42835) * (System.Math.Pow(System.Math.Log10(E4), 0.54352) * System.Math.Pow(System.Math.Log10(E3), -2.48967) * System.Math.Pow(System.Math.Log10(E2), -2.79243) * System.Math.Pow(System.Math.Log10(bL), 4.84544) * System.Math.Pow(System.Math.Log10(hL), 5.79886 * eL) + 1.52387) - 0.09527;
            // The cubic variable is (c+H3)/(H1+H2+H3), as in the two formulas above.
            double kjc = alphaSM1 * (alphaSM2 * System.Math.Pow((c + H3) / (H1 + H2 + H3), 3) + alphaSM3 * System.Math.Pow((c + H3) / (H1 + H2 + H3), 2) + alphaSM4 * ((c + H3) / (H1 + H2 + H3)) + alphaSM5);
            return kjc;
        }
        /// <summary>
        /// Shearing formula on the three-layer section. It adds uJ, the fraction of the containing
        /// layer that c reaches, which scales the cubic, square and linear coefficients.
        /// </summary>
        private static double twoACoverPCCshearingLTE0_0(double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double c)
        {
            double aJ; double bJ; double eJ; double uJ; double hJ; double mJ; double nJ;
            // Example: H2=100 and c=40 gives uJ=eJ=0.4. With H1=200 and c=150, the else branch
            // gives uJ=0.25 and eJ=1.
            if (c < H2)  // <!!!!!if c<H2 indexing maters
            {
                aJ = E2;
                bJ = 10;
                eJ = c / H2;
                uJ = c / H2;
                hJ = E1;
                mJ = H2; nJ = c;
            }
            else
            {
                aJ = E1;
                bJ = E1;
                eJ = 1;
                // uJ is measured from H2 into layer 1, so c = H2 exactly gives uJ = 0.
                uJ = (c - H2) / H1;
                hJ = 10;
                mJ = H1;
                nJ = c - H2;
            }
            // ZbarJ and IJ use the same centroid and parallel-axis sums as the other three-layer
            // methods.
            double ZbarJ = (0.5 * E1 * System.Math.Pow(H1, 2) + E2 * H2 * (H1 + H2 / 2) + E3 * H3 * (H1 + H2 + H3 / 2)) / (E1 * H1 + E2 * H2 + E3 * H3);
            double IJ = E1 * (System.Math.Pow(H1, 3) / 12 + H1 * System.Math.Pow(ZbarJ - H1 / 2, 2)) + E2 * (System.Math.Pow(H2, 3) / 12 + H2 * System.Math.Pow(ZbarJ - H1 - H2 / 2, 2)) + E3 * (System.Math.Pow(H3, 3) / 12 + H3 * System.Math.Pow((ZbarJ - H1 - H2 - H3 / 2), 2));
            double kk = ZbarJ / (IJ / aJ) * System.Math.Pow(H1 + H2 + H3, 2);
            double nx = System.Math.Pow(H1 + H2 + H3, 2) * System.Math.Pow(1 - (c + H3) / (H1 + H2 + H3), 2) * ZbarJ / (6 * (IJ / aJ));
            // All three factors are independent of c. E4, E2 and E1 appear inside Log10 powers or
            // squares, and E4 needs Log10(E4) > 0 for the -0.31253 power.
            double alphaSM1 = (-2.84004 * System.Math.Log10(H4) + 38.61852 * System.Math.Pow(System.Math.Log10(E4), -0.31253) - 11.47889 * System.Math.Pow(System.Math.Log10(H3), 2) + 57.06742 * System.Math.Log10(H3) + 18.09129 * System.Math.Pow(System.Math.Log10(E3), 2) - 143.7652 * System.Math.Log10(E3) + 209.89511) * (-1.09026 * System.Math.Log10(H2) + 9.07121 * System.Math.Pow(System.Math.Log10(E2), 2) - 73.89403 * System.Math.Log10(E2) + 158.31357) * (-0.22363 * System.Math.Log10(H1) + 0.019458 * System.Math.Pow(System.Math.Log10(E1), 2) - 0.22857 * System.Math.Log10(E1) + 1.19581);
            // The exponent -79.32628*eJ is large. With hJ=E1 and, say, Log10(E1)=2 and eJ=0.5,
            // that factor is about 1e-12, so the bracket approaches 0.16453.
            double alphaSM2 = (8.45057 * System.Math.Pow(System.Math.Log10(aJ), 2) - 34.4379 * System.Math.Log10(aJ) + 2.54078 * System.Math.Pow(kk, 2) - 2.61332 * kk + 25.6335) * (System.Math.Pow(System.Math.Log10(E4), 0.33045) * System.Math.Pow(System.Math.Log10(E3), 4.5527) * System.Math.Pow(System.Math.Log10(E2), 6.40061) * System.Math.Pow(System.Math.Log10(bJ), -12.21128) * System.Math.Pow(System.Math.Log10(hJ), -79.32628 * eJ) + 0.16453) * (0.07666 * System.Math.Pow(nx * c, -0.03308) * System.Math.Pow(nx * (c + H3), 0.0475) - 0.04058) * 0.64101 * System.Math.Pow(uJ, 3);
            double alphaSM3 = (0.28556 * System.Math.Pow(System.Math.Log10(aJ), 2) - 0.06826 * System.Math.Log10(aJ) + 0.199205 * System.Math.Pow(kk, 2) - 0.19838 * kk - 2.56939) * (System.Math.Pow(System.Math.Log10(E4), 0.51628) * System.Math.Pow(System.Math.Log10(E3), 4.29017) * System.Math.Pow(System.Math.Log10(E2), 6.70157) * System.Math.Pow(System.Math.Log10(bJ), -11.47205) * System.Math.Pow(System.Math.Log10(hJ), -67.39281 * eJ) + 0.60673) * (0.13548 * System.Math.Pow(nx * c, -0.12657) * System.Math.Pow(nx * (c + H3), 0.28342) - 0.4229) * 0.26264 * System.Math.Pow(uJ, 2);
            // The linear coefficient carries one power of uJ, matching uJ^3 and uJ^2 on the two
            // terms above.
            double alphaSM4 = (-0.45123 * System.Math.Pow(System.Math.Log10(aJ), 2) + 6.04642 * System.Math.Log10(aJ) + 0.00585 * System.Math.Pow(kk, 2) + 0.19011 * kk - 13.72868) * (System.Math.Pow(System.Math.Log10(E4), 0.17775) * System.Math.Pow(System.Math.Log10(E3), -5.21011) * System.Math.Pow(System.Math.Log10(E2), 3.32292) * System.Math.Pow(System.Math.Log10(bJ), 1.62459) * System.Math.Pow(System.Math.Log10(hJ), -100.7456 * eJ) + 0.16327) * (0.76486 * System.Math.Pow(nx * c, 0.63525) * System.Math.Pow(nx * (c + H3), -0.5932) + 0.23859) * 0.15689 * uJ;
            double alphaSM5 = (-0.01112 * System.Math.Pow(System.Math.Log10(aJ), 2) + 0.118 * System.Math.Log10(aJ) - 0.20134) * (System.Math.Pow(System.Math.Log10(E4), -0.28285) * System.Math.Pow(System.Math.Log10(E3), -2.78807) * System.Math.Pow(System.Math.Log10(E2), 3.40944) * System.Math.Pow(System.Math.Log10(bJ), -0.07223) * System.Math.Pow(System.Math.Log10(hJ), -0.35764 * eJ) - 0.39701) + 0.01005;
            // The cubic is in (c+H3)/(H1+H2+H3), evaluated highest power first, with alphaSM5 as
            // the constant term.
            double kjc = alphaSM1 * (alphaSM2 * System.Math.Pow((c + H3) / (H1 + H2 + H3), 3) + alphaSM3 * System.Math.Pow((c + H3) / (H1 + H2 + H3), 2) + alphaSM4 * ((c + H3) / (H1 + H2 + H3)) + alphaSM5);
            // When uJ is 0 (c exactly H2), the uJ-scaled coefficients vanish and the result
            // reduces to alphaSM1*alphaSM5.
            return kjc;
        }
    }
}
