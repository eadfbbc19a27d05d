// Stand-in for the layered-elastic program strDos.exe: Burmister multilayer solution (Hankel transform, numerical integration over J0/J1), interfaces bonded.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace strDos
{
    /// <summary>
    /// Reads str.dat from the working folder (as SIFCalc.deltaDef_Str_Newest writes it) and writes
    /// str.out: per evaluation point an empty line, a comment line and a data line whose
    /// characters 64-74 hold the vertical deflection (mils, downward) under all loads together.
    /// The response of the layered system to a surface pressure J0(kr) is solved for each k
    /// from Love's stress function, f = (A + Bz)e^(kz) + (C + Dz)e^(-kz) in each layer, and
    /// w(r,z) = p a Integral W(k,z) J1(ka) J0(kr) dk.
    /// </summary>
    class Program
    {
        static readonly CultureInfo IC = CultureInfo.InvariantCulture;

        static readonly double[] GaussX = { -0.9324695142031521, -0.6612093864662645, -0.2386191860831969, 0.2386191860831969, 0.6612093864662645, 0.9324695142031521 };
        static readonly double[] GaussW = { 0.1713244923791704, 0.3607615730481386, 0.4679139345726910, 0.4679139345726910, 0.3607615730481386, 0.1713244923791704 };

        // Data line: point, layer, x, y, z, deflection under load 1, under load 2, under both (characters 64-74)
        const string Layout = "{0,4}{1,6}{2,9:0.000}{3,9:0.000}{4,9:0.000}{5,13:0.00000}{6,14:0.00000}{7,11:0.00000}";

        static int nLayers;
        static double[] E, Nu, Top;

        static string[] Fields(string line)
        {
            return line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }

        static void Main(string[] args)
        {
            string[] lines = File.ReadAllLines("str.dat");

            // Layer lines: index (unpadded), modulus ksi (9), thickness in (7, blank for the last), Poisson's ratio (6), flag
            List<string> layerLines = new List<string>();
            int n = 1;
            while (lines[n].Trim().Length > 5)
                layerLines.Add(lines[n++]);
            nLayers = layerLines.Count;
            E = new double[nLayers];
            Nu = new double[nLayers];
            Top = new double[nLayers + 1];
            for (int l = 0; l < nLayers; l++)
            {
                string line = layerLines[l];
                int p = (l + 1).ToString(IC).Length;
                E[l] = double.Parse(line.Substring(p, 9), IC) * 1000.0;
                Nu[l] = double.Parse(line.Substring(p + 16, 6), IC);
                Top[l + 1] = l < nLayers - 1 ? Top[l] + double.Parse(line.Substring(p + 9, 7), IC) : double.MaxValue;
            }

            int nLoads = int.Parse(lines[n++].Trim(), IC);
            double[] pressure = new double[nLoads], radius = new double[nLoads], loadX = new double[nLoads], loadY = new double[nLoads];
            for (int i = 0; i < nLoads; i++)
            {
                string[] f = Fields(lines[n++]);
                radius[i] = double.Parse(f[2], IC);
                pressure[i] = double.Parse(f[1], IC) / (Math.PI * radius[i] * radius[i]);
                loadX[i] = double.Parse(f[3], IC);
                loadY[i] = double.Parse(f[4], IC);
            }

            int nPoints = int.Parse(lines[n++].Trim(), IC);
            string[][] point = new string[nPoints][];
            double[] z = new double[nPoints];
            int[] layerOf = new int[nPoints];
            double[,] dist = new double[nPoints, nLoads];
            double rMax = 0.0, aMin = double.MaxValue, zMin = double.MaxValue;
            for (int j = 0; j < nPoints; j++)
            {
                point[j] = Fields(lines[n++]);
                z[j] = double.Parse(point[j][4], IC);
                zMin = Math.Min(zMin, z[j]);
                while (layerOf[j] < nLayers - 1 && z[j] > Top[layerOf[j] + 1])
                    layerOf[j]++;
                for (int i = 0; i < nLoads; i++)
                {
                    dist[j, i] = Math.Sqrt(Math.Pow(double.Parse(point[j][2], IC) - loadX[i], 2) + Math.Pow(double.Parse(point[j][3], IC) - loadY[i], 2));
                    rMax = Math.Max(rMax, dist[j, i]);
                    aMin = Math.Min(aMin, radius[i]);
                }
            }

            // Panels shorter than half a period of J0(kr) J1(ka), graded from k = 0 where a soft
            // subgrade makes W(k) change fast; the integrand decays like e^(-kz), or like
            // (ka)^-1.5 at the surface, which sets the upper limit.
            double panel = Math.PI / (rMax + 2.0 * aMin);
            double kMax = 2000.0 / aMin;
            if (zMin > 0.0) kMax = Math.Min(kMax, 40.0 / zMin);
            double[,] w = new double[nPoints, nLoads];
            double width = panel / 256.0;
            for (double k0 = 0.0; k0 < kMax; k0 += width, width = Math.Min(2.0 * width, panel))
            {
                for (int g = 0; g < GaussX.Length; g++)
                {
                    double k = k0 + width * (1.0 + GaussX[g]) / 2.0;
                    double[] c = Solve(k);
                    for (int j = 0; j < nPoints; j++)
                    {
                        double wk = State(c, layerOf[j], k, z[j])[1] / (E[0] / (1.0 + Nu[0]) * k);
                        for (int i = 0; i < nLoads; i++)
                            w[j, i] += width / 2.0 * GaussW[g] * pressure[i] * radius[i] * wk * J1(k * radius[i]) * J0(k * dist[j, i]);
                    }
                }
            }

            StreamWriter sw = new StreamWriter("str.out");
            for (int j = 0; j < nPoints; j++)
            {
                double total = 0.0;
                for (int i = 0; i < nLoads; i++)
                    total += w[j, i] * 1000.0;
                sw.WriteLine();
                sw.WriteLine(string.Format(IC, Layout.Replace(":0.00000", "").Replace(":0.000", ""), "Pt", "Layer", "X (in)", "Y (in)", "Z (in)", "W1 (mils)", "W2 (mils)", "W (mils)"));
                sw.WriteLine(string.Format(IC, Layout,
                    point[j][0], point[j][1], double.Parse(point[j][2], IC), double.Parse(point[j][3], IC), z[j],
                    w[j, 0] * 1000.0, nLoads > 1 ? w[j, 1] * 1000.0 : 0.0, total));
            }
            sw.Close();
        }

        /// <summary>
        /// Coefficients of the four basis functions of each layer (two for the half-space) for a
        /// unit compressive surface stress J0(kr): surface stress -1 and shear 0, then U, W,
        /// stress and shear continuous at every interface.
        /// </summary>
        static double[] Solve(double k)
        {
            int size = 4 * nLayers - 2;
            double[,] m = new double[size, size + 1];
            for (int b = 0; b < 4 && b < size; b++)
            {
                double[] s = Basis(0, b, k, 0.0);
                m[0, b] = s[2];
                m[1, b] = s[3];
            }
            m[0, size] = -1.0;
            for (int l = 0; l < nLayers - 1; l++)
            {
                for (int b = 0; b < 4; b++)
                {
                    double[] above = Basis(l, b, k, Top[l + 1]);
                    double[] below = b < 2 || l + 1 < nLayers - 1 ? Basis(l + 1, b, k, Top[l + 1]) : null;
                    for (int row = 0; row < 4; row++)
                    {
                        m[2 + 4 * l + row, 4 * l + b] = above[row];
                        if (below != null)
                            m[2 + 4 * l + row, 4 * (l + 1) + b] = -below[row];
                    }
                }
            }

            // Gaussian elimination with partial pivoting
            for (int col = 0; col < size; col++)
            {
                int pivot = col;
                for (int row = col + 1; row < size; row++)
                    if (Math.Abs(m[row, col]) > Math.Abs(m[pivot, col])) pivot = row;
                for (int c = col; c <= size; c++)
                {
                    double t = m[col, c]; m[col, c] = m[pivot, c]; m[pivot, c] = t;
                }
                for (int row = col + 1; row < size; row++)
                {
                    double f = m[row, col] / m[col, col];
                    if (f == 0.0) continue;
                    for (int c = col; c <= size; c++)
                        m[row, c] -= f * m[col, c];
                }
            }
            double[] x = new double[size];
            for (int row = size - 1; row >= 0; row--)
            {
                double sum = m[row, size];
                for (int c = row + 1; c < size; c++)
                    sum -= m[row, c] * x[c];
                x[row] = sum / m[row, row];
            }
            return x;
        }

        /// <summary>
        /// (U, W, stress, shear) at depth z of layer l from its solved coefficients. W is scaled
        /// by 2G(top layer)·k.
        /// </summary>
        static double[] State(double[] c, int l, double k, double z)
        {
            double[] sum = new double[4];
            for (int b = 0; b < 4 && 4 * l + b < c.Length; b++)
            {
                double[] s = Basis(l, b, k, z);
                for (int row = 0; row < 4; row++)
                    sum[row] += c[4 * l + b] * s[row];
            }
            return sum;
        }

        /// <summary>
        /// Basis function b of layer l at depth z: e^ζ, ζe^ζ with ζ = k(z - bottom), and
        /// e^-ζ, ζe^-ζ with ζ = k(z - top); the half-space has only the last two, as its 0 and 1.
        /// From Love's function φ = J0(kr) f(z), over k³: U = f'/(2G), W = ((1-2ν)f'' - 2(1-ν)f)/(2G),
        /// stress = (1-ν)f''' - (2-ν)f', shear = νf'' + (1-ν)f (derivatives in ζ).
        /// </summary>
        static double[] Basis(int l, int b, double k, double z)
        {
            if (l == nLayers - 1) b += 2;
            double s = b < 2 ? 1.0 : -1.0;
            double alpha = b % 2 == 0 ? 1.0 : 0.0;
            double beta = 1.0 - alpha;
            double zeta = k * (z - (b < 2 ? Top[l + 1] : Top[l]));
            double e = Math.Exp(s * zeta);
            double f0 = (alpha + beta * zeta) * e;
            double f1 = (s * (alpha + beta * zeta) + beta) * e;
            double f2 = (alpha + beta * zeta + 2.0 * s * beta) * e;
            double f3 = (s * (alpha + beta * zeta) + 3.0 * beta) * e;
            double nu = Nu[l];
            // Displacements are scaled by G(top layer)/G so that all rows are of one size
            double g = (E[0] / (1.0 + Nu[0])) / (E[l] / (1.0 + nu));
            return new double[] { f1 * g, ((1.0 - 2.0 * nu) * f2 - 2.0 * (1.0 - nu) * f0) * g, (1.0 - nu) * f3 - (2.0 - nu) * f1, nu * f2 + (1.0 - nu) * f0 };
        }

        // Bessel functions, polynomial approximations (Abramowitz and Stegun 9.4.1-9.4.6)
        static double J0(double x)
        {
            x = Math.Abs(x);
            if (x <= 3.0)
            {
                double y = (x / 3.0) * (x / 3.0);
                return 1.0 + y * (-2.2499997 + y * (1.2656208 + y * (-0.3163866 + y * (0.0444479 + y * (-0.0039444 + y * 0.0002100)))));
            }
            double t = 3.0 / x;
            double f = 0.79788456 + t * (-0.00000077 + t * (-0.00552740 + t * (-0.00009512 + t * (0.00137237 + t * (-0.00072805 + t * 0.00014476)))));
            double th = x - 0.78539816 + t * (-0.04166397 + t * (-0.00003954 + t * (0.00262573 + t * (-0.00054125 + t * (-0.00029333 + t * 0.00013558)))));
            return f * Math.Cos(th) / Math.Sqrt(x);
        }

        static double J1(double x)
        {
            if (x <= 3.0)
            {
                double y = (x / 3.0) * (x / 3.0);
                return x * (0.5 + y * (-0.56249985 + y * (0.21093573 + y * (-0.03954289 + y * (0.00443319 + y * (-0.00031761 + y * 0.00001109))))));
            }
            double t = 3.0 / x;
            double f = 0.79788456 + t * (0.00000156 + t * (0.01659667 + t * (0.00017105 + t * (-0.00249511 + t * (0.00113653 + t * -0.00020033)))));
            double th = x - 2.35619449 + t * (0.12499612 + t * (0.00005650 + t * (-0.00637879 + t * (0.00074348 + t * (0.00079824 + t * -0.00029166)))));
            return f * Math.Cos(th) / Math.Sqrt(x);
        }
    }
}
