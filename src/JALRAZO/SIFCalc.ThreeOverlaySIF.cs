using System;

namespace JALRAZO
{
    public partial class SIFCalc
    {
        private static double threeACoverGBshearing(double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double c)
        {
            // The three-way choice sets beam_E, the modulus of the layer containing c; the Log10
            // arguments c13, c14 and emm; and gamma, which is c's position within that layer as a
            // fraction of its thickness.
            double beam_E, c13, c14, gamma, emm, hh1;
            // Example: with H3=4, H2=3 and c=5, the test c<4 fails but c<7 passes, so the middle
            // branch runs with beam_E=E2 and gamma=(5-4)/3≈0.33. A c exactly on a boundary goes to
            // the next branch, because both tests are strict.
            if (c < H3)
            {
                beam_E = E3;
                // Log10(10)=1, and 1 raised to any power is 1, so setting c13 and c14 to 10
                // removes their factors from B2 to E2_ in this branch. The same holds for emm=10
                // in the last branch.
                c13 = 10.0;
                c14 = 10.0;
                gamma = c / H3;
                emm = E2;
                hh1 = H3;
            }
            else if (c < H2 + H3)
            {
                beam_E = E2;
                c13 = E2;
                c14 = 10.0;
                gamma = (c - H3) / H2;
                emm = E1;
                hh1 = H2;
            }
            else
            {
                beam_E = E1;
                c13 = E2;
                c14 = E1;
                gamma = 1.0;
                emm = 10.0;
                hh1 = H1;
            }
            // Modulus-weighted centroid depth measured from the top of layer 1, where each layer's
            // E*H is weighted by the depth of its mid-thickness. Example: H1=H2=H3=1 with equal
            // moduli gives EX=(0.5+1.5+2.5)/3=1.5, the middle of the stack. A total E*H of zero
            // divides by zero.
            double EX = (0.5 * E1 * Math.Pow(H1, 2.0) + E2 * H2 * (H1 + H2 / 2.0) + E3 * H3 * (H1 + H2 + H3 / 2.0))
            / (E1 * H1 + E2 * H2 + E3 * H3);
            // Parallel-axis sum: each layer adds E*(H^3/12 + H*d^2), where d is the distance from
            // EX to that layer's mid-depth. With the example above, I=E*(3/12+1+0+1)=2.25E, which
            // equals E*3^3/12 for a single uniform block.
            double I = E1 * (Math.Pow(H1, 3.0) / 12.0 + H1 * Math.Pow(EX - H1 / 2.0, 2.0)) + E2 * (Math.Pow(H2, 3.0) / 12.0 + H2 * Math.Pow(EX - H1 - H2 / 2.0, 2.0)) + E3 * (Math.Pow(H3, 3.0) / 12.0 + H3 * Math.Pow(EX - H1 - H2 - H3 / 2.0, 2.0));

            double betaL = EX / (I / beam_E) * Math.Pow(H1 + H2 + H3, 2.0);
            // Algebraically this is betaL*(1-r)^2/6 with r=c/(H1+H2+H3). For r=0.5,
            // Lamda=betaL/24, and it falls to 0 as c reaches the full depth.
            double Lamda = Math.Pow(H1 + H2 + H3, 2.0) * Math.Pow(1 - c / (H1 + H2 + H3), 2.0) * EX / (6 * (I / beam_E));


            // A2 depends only on thicknesses and moduli, not on c, so it scales the whole cubic
            // uniformly. Log10 of a zero input is negative infinity, and the fractional negative
            // power on Log10(E4) needs E4 above 1, or Math.Pow returns NaN or infinity.
            double A2 = (-0.26783 * Math.Log10(H4) + 11.86659 * Math.Pow(Math.Log10(E4), -0.1357) - 0.377624 * Math.Pow(Math.Log10(H3), 2.0) + 0.98059 * Math.Log10(H3) - 0.02364 * Math.Pow(Math.Log10(E3), 2.0) + 1.16383 * Math.Log10(E3) - 12.30993)
            * (-0.26299 * Math.Log10(H2) + 0.03153 * Math.Pow(Math.Log10(E2), 2.0) - 0.36056 * Math.Log10(E2) + 0.05967 * Math.Log10(H1) + 0.01755 * Math.Pow(Math.Log10(E1), 2.0) - 0.85134 * Math.Log10(E1) + 5.38686);




            // B2 is a quadratic in Log10(beam_E) and betaL, times a product of powers of the Log10
            // moduli, times a power of Lamda*c, times a linear Lamda term. Lamda*c must be
            // positive: c=0 makes Math.Pow(0, negative exponent) infinite.
            double B2 = (35.27882 * Math.Pow(Math.Log10(beam_E), 2.0) - 166.63765 * Math.Log10(beam_E) - 0.21148 * Math.Pow(betaL, 2.0) + 3.18001 * betaL + 224.08846)
            * (Math.Pow(Math.Log10(E4), 1.84823) * Math.Pow(Math.Log10(E3), -2.29512) * Math.Pow(Math.Log10(c13), 0.79949) * Math.Pow(Math.Log10(c14), 0.19755) * Math.Pow(Math.Log10(emm), 0.36086 * gamma) - 1.84376)
            * (2.36402 * Math.Pow(Lamda * c, -0.09723) - 0.88615) * (-1.08418 * Lamda + 0.72926) * 0.056711;

            // Same four-factor form as B2 with other fitted constants; it becomes the coefficient
            // of the squared ratio.
            double C2 = (49.14337 * Math.Pow(Math.Log10(beam_E), 2.0) - 249.9433 * Math.Log10(beam_E) - 0.09215 * Math.Pow(betaL, 2.0) + 4.25656 * betaL + 350.75052)
            * (Math.Pow(Math.Log10(E4), 1.62143) * Math.Pow(Math.Log10(E3), -1.16304) * Math.Pow(Math.Log10(c13), -7.98014) * Math.Pow(Math.Log10(c14), -8.15009) * Math.Pow(Math.Log10(emm), -1.19171 * gamma) + 0.77678)
            * (0.37997 * Math.Pow(Lamda * c, -0.01412) - 0.3544) * (-0.08377 * Lamda + 2.33353) * 2.04715;

            // The exponent on Log10(emm) is scaled by gamma, so that factor varies with c's
            // position inside its layer. At gamma=0 the factor is exactly 1.
            double D2 = (-0.09979 * Math.Pow(Math.Log10(beam_E), 2.0) + 3.13072 * Math.Log10(beam_E) - 0.01127 * Math.Pow(betaL, 2.0) + 0.26931 * betaL - 6.5111)
            * (Math.Pow(Math.Log10(E4), 2.05017) * Math.Pow(Math.Log10(E3), -1.58956) * Math.Pow(Math.Log10(c13), 0.73851) * Math.Pow(Math.Log10(c14), 0.87189) * Math.Pow(Math.Log10(emm), 1.05669 * gamma) - 1.35299)
            * (-19.80831 * Math.Pow(Lamda * c, -0.12618) + 8.89095) * (-0.01472 * Lamda + 0.06248) * 0.27491;

            // Constant term of the cubic. Unlike B2 to D2 it has no betaL or Lamda factor, so c
            // affects it only through the branch values and gamma.
            double E2_ = (-0.06909 * Math.Pow(Math.Log10(beam_E), 2.0) + 0.57944 * Math.Log10(beam_E) - 0.93281)
            * (Math.Pow(Math.Log10(E4), 1.38232) * Math.Pow(Math.Log10(E3), -2.44796) * Math.Pow(Math.Log10(c13), 1.3903) * Math.Pow(Math.Log10(c14), 1.40496) * Math.Pow(Math.Log10(emm), 1.58322 * gamma) - 0.33611)
            + 0.04183;



            // Example: c=1.5 with a total depth of 3 gives r=0.5, so
            // F2=A2*(B2*0.125+C2*0.25+D2*0.5+E2_). The value is not clamped, so negative results
            // are returned as they are.
            double F2 = A2 * (B2 * Math.Pow(c / (H1 + H2 + H3), 3.0) + C2 * Math.Pow(c / (H1 + H2 + H3), 2.0) + D2 * (c / (H1 + H2 + H3)) + E2_);

            return F2;

        }
        /// <summary>
        /// Four-layer variant of the same scheme: layers 1 to 4 form the section for EX and I, H5
        /// and E5 enter only the coefficients, and depth positions add H4 to c.
        /// </summary>
        private static double threeACoverCTBbending(double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double H5, double E5, double c)
        {
            double beam_E, c13, c14, gamma, emm, hh1;
            // The branch tests compare c only with H3 and H2+H3; H4 plays no part in the choice
            // even though the depth ratio later uses c+H4.
            if (c < H3)
            {
                beam_E = E3;
                c13 = 10.0;
                c14 = 10.0;
                gamma = c / H3;
                emm = E2;
                hh1 = H3;
            }
            else if (c < H2 + H3)
            {
                beam_E = E2;
                c13 = E2;
                c14 = 10.0;
                gamma = (c - H3) / H2;
                emm = E1;
                hh1 = H2;
            }
            else
            {
                beam_E = E1;
                c13 = E2;
                c14 = E1;
                // In the top-layer branch, gamma=(c-H2-H3)/H1 gives c's position within layer 1. A
                // c beyond H1+H2+H3 pushes gamma above 1.
                gamma = (c - H2 - H3) / H1;
                emm = 10.0;
                hh1 = H1;
            }
            double EX = (0.5 * E1 * Math.Pow(H1, 2.0) + E2 * H2 * (H1 + H2 / 2.0) + E3 * H3 * (H1 + H2 + H3 / 2.0) + E4 * H4 * (H1 + H2 + H3 + H4 / 2.0))
            / (E1 * H1 + E2 * H2 + E3 * H3 + E4 * H4);
            double I = E1 * (Math.Pow(H1, 3.0) / 12.0 + H1 * Math.Pow(EX - H1 / 2.0, 2.0)) + E2 * (Math.Pow(H2, 3.0) / 12.0 + H2 * Math.Pow(EX - H1 - H2 / 2.0, 2.0)) + E3 * (Math.Pow(H3, 3.0) / 12.0 + H3 * Math.Pow(EX - H1 - H2 - H3 / 2.0, 2.0)) + E4 * (Math.Pow(H4, 3.0) / 12.0 + H4 * Math.Pow(EX - H1 - H2 - H3 - H4 / 2.0, 2.0));

            double betaL = EX / (I / beam_E) * Math.Pow(H1 + H2 + H3 + H4, 2.0);
            // With r=(c+H4)/(H1+H2+H3+H4), this equals betaL*(1-r)^2/6. Example: all four
            // thicknesses 2 and c=2 give r=0.5 and Lamda=betaL/24.
            double Lamda = Math.Pow(H1 + H2 + H3 + H4, 2.0) * Math.Pow(1 - (c + H4) / (H1 + H2 + H3 + H4), 2.0) * EX / (6 * (I / beam_E));


            // Here A2 is a product of four factors, one per layer group (layers 5 and 4 together,
            // then 3, then 2, then 1), each built from Log10 of thickness and modulus and
            // independent of c.
            double A2 = (-0.40959 * Math.Log10(H5) + 1.64031 * Math.Pow(Math.Log10(E5), 0.01696) + 0.23009 * Math.Pow(Math.Log10(H4), 2.0) - 2.52785 * Math.Log10(H4) - 0.09385 * Math.Pow(Math.Log10(E4), 2.0) + 0.05366 * Math.Log10(E4) + 6.18115)
            * (0.7995 * Math.Log10(H3) + 5.53216 * Math.Pow(Math.Log10(E3), 2.0) - 41.81543 * Math.Log10(E3) + 76.25438) * (0.53039 * Math.Log10(H2) + 0.22131 * Math.Pow(Math.Log10(E2), 2.0) - 1.56513 * Math.Log10(E2) + 0.51978)
            * (0.22908 * Math.Log10(H1) - 0.0065 * Math.Pow(Math.Log10(E1), 2.0) + 0.16055 * Math.Log10(E1) - 1.47179);

            // The Lamda term uses powers of both Lamda*c and Lamda*(c+H4). A Lamda of zero,
            // reached when c+H4 equals the total depth, sends the negative power of Lamda*(c+H4)
            // to infinity.
            double B2 = (0.14123 * Math.Pow(Math.Log10(beam_E), 2.0) - 0.50944 * Math.Log10(beam_E) + 0.00074 * Math.Pow(betaL, 2.0) + 0.60037 * betaL + 4.01267)
            * (Math.Pow(Math.Log10(E5), -0.44727) * Math.Pow(Math.Log10(E4), 3.75439) * Math.Pow(Math.Log10(E3), 1.26812) * Math.Pow(Math.Log10(c13), -0.10218) * Math.Pow(Math.Log10(c14), -0.12268) * Math.Pow(Math.Log10(emm), 0.13905 * gamma) - 7.41766)
            * (-0.02117 * Math.Pow(Lamda * c, 0.21034) * Math.Pow(Lamda * (c + H4), -0.60922) + 0.02754) * (-0.03996 * Lamda + 0.3288) * 0.47072;

            double C2 = (-3.77302 * Math.Pow(Math.Log10(beam_E), 2.0) + 8.66084 * Math.Log10(beam_E) - 0.0023 * Math.Pow(betaL, 2.0) - 0.17404 * betaL + 6.90044)
            * (Math.Pow(Math.Log10(E5), -0.64851) * Math.Pow(Math.Log10(E4), -0.14379) * Math.Pow(Math.Log10(E3), 0.18418) * Math.Pow(Math.Log10(c13), -0.13718) * Math.Pow(Math.Log10(c14), -0.23169) * Math.Pow(Math.Log10(emm), 0.14219 * gamma) + 0.2268)
            * (0.15205 * Math.Pow(Lamda * c, 0.07811) * Math.Pow(Lamda * (c + H4), 0.27571) + 0.41418) * (1.93883 * Lamda - 4.27831) * -0.18131;

            double D2 = (-1.65208 * Math.Pow(Math.Log10(beam_E), 2.0) + 4.29334 * Math.Log10(beam_E) + 0.08067 * Math.Pow(betaL, 2.0) + 3.73977 * betaL + 2.43142)
            * (Math.Pow(Math.Log10(E5), -6.79677) * Math.Pow(Math.Log10(E4), 8.1605) * Math.Pow(Math.Log10(E3), -5.8082) * Math.Pow(Math.Log10(c13), -1.61032) * Math.Pow(Math.Log10(c14), -6.99666) * Math.Pow(Math.Log10(emm), -3.0679 * gamma) + 0.8572)
            * (1.66854 * Math.Pow(Lamda * c, 0.55457) * Math.Pow(Lamda * (c + H4), -0.9363) + 0.02734) * (0.69199 * Lamda - 0.58844) * -0.34762;

            // Log10(E5) carries a negative exponent here, so E5 equal to 1 makes this constant
            // term infinite.
            double E2_ = (-1.40532 * Math.Pow(Math.Log10(beam_E), 2.0) + 9.32123 * Math.Log10(beam_E) - 16.12727)
            * (Math.Pow(Math.Log10(E5), -2.15689) * Math.Pow(Math.Log10(E4), 0.86573) * Math.Pow(Math.Log10(E3), 0.87557) * Math.Pow(Math.Log10(c13), -0.06872) * Math.Pow(Math.Log10(c14), -0.06118) * Math.Pow(Math.Log10(emm), 0.1246 * gamma) + 1.20817)
            + 0.37077;

            // Same cubic as the three-layer version, but in (c+H4)/(H1+H2+H3+H4), so at c=0 the
            // ratio starts at H4 over the total rather than at 0.
            double F2 = A2 * (B2 * Math.Pow((c + H4) / (H1 + H2 + H3 + H4), 3.0) + C2 * Math.Pow((c + H4) / (H1 + H2 + H3 + H4), 2.0) + D2 * ((c + H4) / (H1 + H2 + H3 + H4)) + E2_);

            return F2;
        }
        /// <summary>
        /// Shares the four-layer section, branch selection, betaL and Lamda with
        /// threeACoverCTBbending, but its B2 to D2 have no linear Lamda factor and its fitted
        /// constants differ. The LTE0_5 and LTE0_9 methods repeat exactly this form with their own
        /// constants.
        /// </summary>
        private static double threeACoverCTBorPCCshearingLTE0_0(double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double H5, double E5, double c)
        {
            double beam_E, c13, c14, gamma, emm, hh1;
            if (c < H3)
            {
                beam_E = E3;
                c13 = 10.0;
                c14 = 10.0;
                gamma = c / H3;
                emm = E2;
                hh1 = H3;
            }
            else if (c < H2 + H3)
            {
                beam_E = E2;
                c13 = E2;
                c14 = 10.0;
                gamma = (c - H3) / H2;
                emm = E1;
                hh1 = H2;
            }
            else
            {
                beam_E = E1;
                c13 = E2;
                c14 = E1;
                gamma = (c - H2 - H3) / H1;
                emm = 10.0;
                hh1 = H1;
            }
            double EX = (0.5 * E1 * Math.Pow(H1, 2.0) + E2 * H2 * (H1 + H2 / 2.0) + E3 * H3 * (H1 + H2 + H3 / 2.0) + E4 * H4 * (H1 + H2 + H3 + H4 / 2.0))
            / (E1 * H1 + E2 * H2 + E3 * H3 + E4 * H4);
            double I = E1 * (Math.Pow(H1, 3.0) / 12.0 + H1 * Math.Pow(EX - H1 / 2.0, 2.0)) + E2 * (Math.Pow(H2, 3.0) / 12.0 + H2 * Math.Pow(EX - H1 - H2 / 2.0, 2.0)) + E3 * (Math.Pow(H3, 3.0) / 12.0 + H3 * Math.Pow(EX - H1 - H2 - H3 / 2.0, 2.0)) + E4 * (Math.Pow(H4, 3.0) / 12.0 + H4 * Math.Pow(EX - H1 - H2 - H3 - H4 / 2.0, 2.0));

            double betaL = EX / (I / beam_E) * Math.Pow(H1 + H2 + H3 + H4, 2.0);
            double Lamda = Math.Pow(H1 + H2 + H3 + H4, 2.0) * Math.Pow(1 - (c + H4) / (H1 + H2 + H3 + H4), 2.0) * EX / (6 * (I / beam_E));

            double A2 = (-0.13931 * Math.Log10(H5) + 9.23839 * Math.Pow(Math.Log10(E5), -4.54035) - 0.87824 * Math.Pow(Math.Log10(H4), 2.0) + 2.34014 * Math.Log10(H4) + 0.16157 * Math.Pow(Math.Log10(E4), 2.0) - 1.87237 * Math.Log10(E4) + 7.05036)
            * (-0.30409 * Math.Log10(H3) - 0.05538 * Math.Pow(Math.Log10(E3), 2.0) + 0.33361 * Math.Log10(E3) + 1.03824) * (-0.07949 * Math.Log10(H2) - 0.03381 * Math.Pow(Math.Log10(E2), 2.0) + 0.00961 * Math.Log10(E2) + 1.04736)
            * (0.02777 * Math.Log10(H1) + 0.00864 * Math.Pow(Math.Log10(E1), 2.0) - 0.4634 * Math.Log10(E1) + 2.32306);

            // Each of B2 to D2 is a quadratic in Log10(beam_E) and betaL, times a power product of
            // Log10 moduli, times a term in powers of Lamda*c and Lamda*(c+H4), then times a fixed
            // scale.
            double B2 = (15.75175 * Math.Pow(Math.Log10(beam_E), 2.0) - 81.34835 * Math.Log10(beam_E) - 0.0238 * Math.Pow(betaL, 2.0) + 0.17943 * betaL + 110.67353)
            * (Math.Pow(Math.Log10(E5), 0.15653) * Math.Pow(Math.Log10(E4), -0.66671) * Math.Pow(Math.Log10(E3), 3.22578) * Math.Pow(Math.Log10(c13), -1.23448) * Math.Pow(Math.Log10(c14), -2.04219) * Math.Pow(Math.Log10(emm), -1.05195 * gamma) + 3.79364)
            * (0.37046 * Math.Pow(Lamda * c, 0.04963) * Math.Pow(Lamda * (c + H4), -0.17644) - 0.18328) * 0.18257;

            double C2 = (4.03367 * Math.Pow(Math.Log10(beam_E), 2.0) - 27.08702 * Math.Log10(beam_E) - 0.00658 * Math.Pow(betaL, 2.0) + 0.23082 * betaL + 47.87116)
            * (Math.Pow(Math.Log10(E5), 0.23377) * Math.Pow(Math.Log10(E4), -0.05322) * Math.Pow(Math.Log10(E3), -0.32068) * Math.Pow(Math.Log10(c13), 5.4342) * Math.Pow(Math.Log10(c14), 0.61797) * Math.Pow(Math.Log10(emm), 0.77855 * gamma) + 8.52385)
            * (-0.03889 * Math.Pow(Lamda * c, 0.01205) * Math.Pow(Lamda * (c + H4), 0.02603) + 0.04758) * 0.02909;

            // With exponents 3.46262 and -6.75237, D2's Lamda term rises steeply as Lamda*(c+H4)
            // shrinks toward zero.
            double D2 = (0.01744 * Math.Pow(Math.Log10(beam_E), 2.0) - 0.32288 * Math.Log10(beam_E) - 0.00188 * Math.Pow(betaL, 2.0) - 0.06524 * betaL + 0.98055)
            * (Math.Pow(Math.Log10(E5), 0.18604) * Math.Pow(Math.Log10(E4), 2.68213) * Math.Pow(Math.Log10(E3), 0.30735) * Math.Pow(Math.Log10(c13), 0.51087) * Math.Pow(Math.Log10(c14), -0.90004) * Math.Pow(Math.Log10(emm), 2.62922 * gamma) + 156.36615)
            * (-2.11245 * Math.Pow(Lamda * c, 3.46262) * Math.Pow(Lamda * (c + H4), -6.75237) + 0.15577) * -0.00723;

            double E2_ = (0.00221 * Math.Pow(Math.Log10(beam_E), 2.0) - 0.02021 * Math.Log10(beam_E) + 0.03962)
            * (Math.Pow(Math.Log10(E5), 0.08476) * Math.Pow(Math.Log10(E4), -0.50652) * Math.Pow(Math.Log10(E3), 0.10197) * Math.Pow(Math.Log10(c13), 1.12577) * Math.Pow(Math.Log10(c14), -8.30125) * Math.Pow(Math.Log10(emm), 3.50078 * gamma) - 43.73146)
            + 0.14525;

            // Returned unclamped, so negative values pass through to the caller.
            double F2 = A2 * (B2 * Math.Pow((c + H4) / (H1 + H2 + H3 + H4), 3.0) + C2 * Math.Pow((c + H4) / (H1 + H2 + H3 + H4), 2.0) + D2 * ((c + H4) / (H1 + H2 + H3 + H4)) + E2_);

            return F2;
        }
        /// <summary>
        /// Same form as threeACoverCTBorPCCshearingLTE0_0; only the fitted constants change.
        /// </summary>
        private static double threeACoverCTBorPCCshearingLTE0_5(double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double H5, double E5, double c)
        {
            double beam_E, c13, c14, gamma, emm, hh1;
            if (c < H3)
            {
                beam_E = E3;
                c13 = 10.0;
                c14 = 10.0;
                gamma = c / H3;
                emm = E2;
                hh1 = H3;
            }
            else if (c < H2 + H3)
            {
                beam_E = E2;
                c13 = E2;
                c14 = 10.0;
                gamma = (c - H3) / H2;
                emm = E1;
                hh1 = H2;
            }
            else
            {
                beam_E = E1;
                c13 = E2;
                c14 = E1;
                gamma = (c - H2 - H3) / H1;
                emm = 10.0;
                hh1 = H1;
            }
            double EX = (0.5 * E1 * Math.Pow(H1, 2.0) + E2 * H2 * (H1 + H2 / 2.0) + E3 * H3 * (H1 + H2 + H3 / 2.0) + E4 * H4 * (H1 + H2 + H3 + H4 / 2.0))
            / (E1 * H1 + E2 * H2 + E3 * H3 + E4 * H4);
            double I = E1 * (Math.Pow(H1, 3.0) / 12.0 + H1 * Math.Pow(EX - H1 / 2.0, 2.0)) + E2 * (Math.Pow(H2, 3.0) / 12.0 + H2 * Math.Pow(EX - H1 - H2 / 2.0, 2.0)) + E3 * (Math.Pow(H3, 3.0) / 12.0 + H3 * Math.Pow(EX - H1 - H2 - H3 / 2.0, 2.0)) + E4 * (Math.Pow(H4, 3.0) / 12.0 + H4 * Math.Pow(EX - H1 - H2 - H3 - H4 / 2.0, 2.0));

            double betaL = EX / (I / beam_E) * Math.Pow(H1 + H2 + H3 + H4, 2.0);
            double Lamda = Math.Pow(H1 + H2 + H3 + H4, 2.0) * Math.Pow(1 - (c + H4) / (H1 + H2 + H3 + H4), 2.0) * EX / (6 * (I / beam_E));
            double A2 = (-0.13877 * Math.Log10(H5) + 4.36325 * Math.Pow(Math.Log10(E5), -0.0741) + 10.22135 * Math.Pow(Math.Log10(H4), 2.0) - 49.04119 * Math.Log10(H4) + 0.28969 * Math.Pow(Math.Log10(E4), 2.0) - 3.01674 * Math.Log10(E4) + 66.47005)
            * (-0.18047 * Math.Log10(H3) - 0.00535 * Math.Pow(Math.Log10(E3), 2.0) + 0.0287 * Math.Log10(E3) + 0.94057) * (-0.10688 * Math.Log10(H2) - 0.06725 * Math.Pow(Math.Log10(E2), 2.0) + 0.28576 * Math.Log10(E2) + 0.68969)
            * (-0.07923 * Math.Log10(H1) + 0.12446 * Math.Pow(Math.Log10(E1), 2.0) - 1.26137 * Math.Log10(E1) + 4.03739);

            double B2 = (5.87194 * Math.Pow(Math.Log10(beam_E), 2.0) - 41.92966 * Math.Log10(beam_E) + 0.04737 * Math.Pow(betaL, 2.0) + 1.30761 * betaL + 70.02299)
            * (Math.Pow(Math.Log10(E5), -0.07496) * Math.Pow(Math.Log10(E4), 1.96007) * Math.Pow(Math.Log10(E3), 0.11638) * Math.Pow(Math.Log10(c13), 0.22936) * Math.Pow(Math.Log10(c14), 0.68864) * Math.Pow(Math.Log10(emm), 1.35423 * gamma) + 13.60118)
            * (1.17511 * Math.Pow(Lamda * c, 0.01738) * Math.Pow(Lamda * (c + H4), -0.0298) - 1.05476) * 0.01691;

            // The powers 14.05793 and -15.26077 combine to about (c/(c+H4))^14 times
            // (Lamda*(c+H4))^-1.2, so this term nears its constant offset when H4 is large
            // compared with c.
            double C2 = (0.20249 * Math.Pow(Math.Log10(beam_E), 2.0) + 5.41853 * Math.Log10(beam_E) + 0.00063 * Math.Pow(betaL, 2.0) - 0.35985 * betaL - 14.52647)
            * (Math.Pow(Math.Log10(E5), 0.00612) * Math.Pow(Math.Log10(E4), -1.83023) * Math.Pow(Math.Log10(E3), -1.31647) * Math.Pow(Math.Log10(c13), 1.39525) * Math.Pow(Math.Log10(c14), 2.5992) * Math.Pow(Math.Log10(emm), -0.54211 * gamma) + 1.52058)
            * (9.89181 * Math.Pow(Lamda * c, 14.05793) * Math.Pow(Lamda * (c + H4), -15.26077) + 0.33109) * 0.27432;

            double D2 = (-7.6422 * Math.Pow(Math.Log10(beam_E), 2.0) + 15.28339 * Math.Log10(beam_E) + 0.10293 * Math.Pow(betaL, 2.0) - 0.32185 * betaL + 2.37309)
            * (Math.Pow(Math.Log10(E5), 0.0368) * Math.Pow(Math.Log10(E4), 3.97553) * Math.Pow(Math.Log10(E3), -3.01119) * Math.Pow(Math.Log10(c13), 1.45118) * Math.Pow(Math.Log10(c14), 0.66604) * Math.Pow(Math.Log10(emm), 0.04382 * gamma) + 19.00221)
            * (-0.44525 * Math.Pow(Lamda * c, -0.03275) * Math.Pow(Lamda * (c + H4), 0.04017) + 0.47128) * -0.00874;

            double E2_ = (-2.81752 * Math.Pow(Math.Log10(beam_E), 2.0) + 15.03108 * Math.Log10(beam_E) - 20.76427)
            * (Math.Pow(Math.Log10(E5), 0.03291) * Math.Pow(Math.Log10(E4), -0.16759) * Math.Pow(Math.Log10(E3), -0.84697) * Math.Pow(Math.Log10(c13), -0.08959) * Math.Pow(Math.Log10(c14), 0.62748) * Math.Pow(Math.Log10(emm), -0.1746 * gamma) - 0.25121)
            + 0.16647;

            double F2 = A2 * (B2 * Math.Pow((c + H4) / (H1 + H2 + H3 + H4), 3.0) + C2 * Math.Pow((c + H4) / (H1 + H2 + H3 + H4), 2.0) + D2 * ((c + H4) / (H1 + H2 + H3 + H4)) + E2_);

            return F2;



        }
        /// <summary>
        /// Third variant of the same form; apart from constants, including the negative offset at
        /// the end of E2_, nothing differs.
        /// </summary>
        private static double threeACoverCTBorPCCshearingLTE0_9(double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double H5, double E5, double c)
        {
            double beam_E, c13, c14, gamma, emm, hh1;
            if (c < H3)
            {
                beam_E = E3;
                c13 = 10.0;
                c14 = 10.0;
                gamma = c / H3;
                emm = E2;
                hh1 = H3;
            }
            else if (c < H2 + H3)
            {
                beam_E = E2;
                c13 = E2;
                c14 = 10.0;
                gamma = (c - H3) / H2;
                emm = E1;
                hh1 = H2;
            }
            else
            {
                beam_E = E1;
                c13 = E2;
                c14 = E1;
                gamma = (c - H2 - H3) / H1;
                emm = 10.0;
                hh1 = H1;
            }
            double EX = (0.5 * E1 * Math.Pow(H1, 2.0) + E2 * H2 * (H1 + H2 / 2.0) + E3 * H3 * (H1 + H2 + H3 / 2.0) + E4 * H4 * (H1 + H2 + H3 + H4 / 2.0))
                / (E1 * H1 + E2 * H2 + E3 * H3 + E4 * H4);
            double I = E1 * (Math.Pow(H1, 3.0) / 12.0 + H1 * Math.Pow(EX - H1 / 2.0, 2.0)) + E2 * (Math.Pow(H2, 3.0) / 12.0 + H2 * Math.Pow(EX - H1 - H2 / 2.0, 2.0)) + E3 * (Math.Pow(H3, 3.0) / 12.0 + H3 * Math.Pow(EX - H1 - H2 - H3 / 2.0, 2.0)) + E4 * (Math.Pow(H4, 3.0) / 12.0 + H4 * Math.Pow(EX - H1 - H2 - H3 - H4 / 2.0, 2.0));

            double betaL = EX / (I / beam_E) * Math.Pow(H1 + H2 + H3 + H4, 2.0);
            double Lamda = Math.Pow(H1 + H2 + H3 + H4, 2.0) * Math.Pow(1 - (c + H4) / (H1 + H2 + H3 + H4), 2.0) * EX / (6 * (I / beam_E));

            double A2 = (-0.01877 * Math.Log10(H5) - 0.46718 * Math.Pow(Math.Log10(E5), -1.59267) - 0.53417 * Math.Pow(Math.Log10(H4), 2.0) + 2.42563 * Math.Log10(H4) + 0.40223 * Math.Pow(Math.Log10(E4), 2.0) - 4.0415 * Math.Log10(E4) + 8.72455)
            * (0.05957 * Math.Log10(H3) - 0.35746 * Math.Pow(Math.Log10(E3), 2.0) + 2.40479 * Math.Log10(E3) - 2.61666) * (-0.05469 * Math.Log10(H2) - 0.08082 * Math.Pow(Math.Log10(E2), 2.0) + 0.34575 * Math.Log10(E2) + 1.43599)
            * (0.04617 * Math.Log10(H1) + 0.21665 * Math.Pow(Math.Log10(E1), 2.0) - 2.70409 * Math.Log10(E1) + 9.16441);

            double B2 = (3.90636 * Math.Pow(Math.Log10(beam_E), 2.0) - 23.55373 * Math.Log10(beam_E) + 0.01199 * Math.Pow(betaL, 2.0) + 0.61037 * betaL + 39.25088)
            * (Math.Pow(Math.Log10(E5), -0.23282) * Math.Pow(Math.Log10(E4), 2.5172) * Math.Pow(Math.Log10(E3), -1.2606) * Math.Pow(Math.Log10(c13), -0.0606) * Math.Pow(Math.Log10(c14), 1.96509) * Math.Pow(Math.Log10(emm), 1.56594 * gamma) - 15.85097)
            * (-0.28152 * Math.Pow(Lamda * c, -0.10726) * Math.Pow(Lamda * (c + H4), 0.09419) + 0.3663) * 0.0191;

            double C2 = (-3.25109 * Math.Pow(Math.Log10(beam_E), 2.0) + 12.48215 * Math.Log10(beam_E) - 0.02616 * Math.Pow(betaL, 2.0) - 2.29415 * betaL - 29.7867)
            * (Math.Pow(Math.Log10(E5), -0.13596) * Math.Pow(Math.Log10(E4), 2.19882) * Math.Pow(Math.Log10(E3), -1.10037) * Math.Pow(Math.Log10(c13), -0.39238) * Math.Pow(Math.Log10(c14), 4.3761) * Math.Pow(Math.Log10(emm), 3.13737 * gamma) - 175.6348)
            * (-0.02965 * Math.Pow(Lamda * c, 0.06689) * Math.Pow(Lamda * (c + H4), -0.03592) + 0.02278) * -0.00297;

            double D2 = (6.69448 * Math.Pow(Math.Log10(beam_E), 2.0) - 29.32034 * Math.Log10(beam_E) - 0.00931 * Math.Pow(betaL, 2.0) + 0.30807 * betaL + 39.52413)
            * (Math.Pow(Math.Log10(E5), -0.05291) * Math.Pow(Math.Log10(E4), 2.15552) * Math.Pow(Math.Log10(E3), -7.60596) * Math.Pow(Math.Log10(c13), 1.82328) * Math.Pow(Math.Log10(c14), 0.79177) * Math.Pow(Math.Log10(emm), -0.1598 * gamma) + 0.14901)
            * (-0.08667 * Math.Pow(Lamda * c, -0.17422) * Math.Pow(Lamda * (c + H4), 0.4283) + 0.27466) * 0.22581;

            double E2_ = (-0.86132 * Math.Pow(Math.Log10(beam_E), 2.0) + 5.39252 * Math.Log10(beam_E) - 8.53856)
            * (Math.Pow(Math.Log10(E5), 0.02326) * Math.Pow(Math.Log10(E4), 0.12933) * Math.Pow(Math.Log10(E3), -0.69796) * Math.Pow(Math.Log10(c13), -0.07174) * Math.Pow(Math.Log10(c14), -2.02835) * Math.Pow(Math.Log10(emm), -0.08297 * gamma) - 0.51588)
            - 0.00537;

            double F2 = A2 * (B2 * Math.Pow((c + H4) / (H1 + H2 + H3 + H4), 3.0) + C2 * Math.Pow((c + H4) / (H1 + H2 + H3 + H4), 2.0) + D2 * ((c + H4) / (H1 + H2 + H3 + H4)) + E2_);

            return F2;
        }
        /// <summary>
        /// Returns 0 when ifExistingAC is false. Otherwise it shifts c by H2, delegates to one of
        /// two two-overlay routines, and clamps negative results.
        /// </summary>
        private static double oneACoverlayBending(bool ifExistingAC, bool ifFirstBaseLayerCTB, double H1, double E1, double H2, double E2, double H3, double E3, double H4, double E4, double c)
        {
            double result = 0;
            if (ifExistingAC)
            {
                // The delegated routine receives c+H2, so a c of 1 with H2=2 is evaluated at 3.
                double s = c + H2;
                // Without a CTB first base layer only layers 1 to 3 are passed, so H4 and E4
                // matter only on the CTB path.
                if (!ifFirstBaseLayerCTB)
                {
                    result = twoACoverGBbending(H1, E1, H2, E2, H3, E3, s);
                }
                else
                {
                    result = twoACoverCTBbending(H1, E1, H2, E2, H3, E3, H4, E4, s);
                }
            }
            else
                result = 0;
            // Negative values are clamped to 0. A NaN result still passes through, because NaN < 0
            // is false.
            if (result < 0)
                result = 0;
            return result;
        }


    }
}
