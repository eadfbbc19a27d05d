// Stand-in for the pavement temperature model im.exe: hourly 1-D implicit heat conduction through the layers of input.tmp, written to _thermal.dat.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace im
{
    /// <summary>
    /// Reads input.tmp from the working folder (as SIFCalc.saveToICM writes it) and writes
    /// &lt;line 7 folder&gt;\_thermal.dat: one line per hour, a yyyyMMddHH stamp, then the
    /// temperature (F) in 6-character fields at 0, 0.5, 1, 2, 3, ... 36 inches. The whole
    /// number of days done goes to progress.tmp in the working folder.
    /// </summary>
    class Program
    {
        static readonly CultureInfo IC = CultureInfo.InvariantCulture;

        // Stefan-Boltzmann constant, BTU/(hr ft2 R4)
        const double Sigma = 0.1714e-8;
        // Angstrom-Prescott split of the extraterrestrial radiation by % sunshine
        const double SolarA = 0.25, SolarB = 0.50;
        // Four implicit steps per hour
        const int StepsPerHour = 4;
        // Output columns: 0, 0.5, 1, 2, ... 36 inches (an even count, see openWriteThermalFile)
        const int OutputColumns = 38;

        static string[] Fields(string line)
        {
            return line.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        static double Num(string field)
        {
            return double.Parse(field, IC);
        }

        static void Main(string[] args)
        {
            DateTime started = DateTime.Now;
            WriteProgress(0);

            string[] lines = File.ReadAllLines("input.tmp");
            string outFolder = lines[6].Trim().Replace('\\', Path.DirectorySeparatorChar);
            int nLayers = int.Parse(Fields(lines[8])[0], IC);

            // Layers: "'Material',thickness,spacing,lastNode,'...'" then unit weight,
            // conductivity and heat capacity; unbound layers carry 17 more lines from Porosity on.
            double[] layerSpacing = new double[nLayers];
            int[] layerLastNode = new int[nLayers];
            double[] layerK = new double[nLayers];
            double[] layerRhoC = new double[nLayers];
            int n = 9;
            for (int l = 0; l < nLayers; l++)
            {
                string[] header = lines[n].Split(',');
                layerSpacing[l] = Num(header[2]) / 12.0;
                layerLastNode[l] = int.Parse(header[3], IC);
                double unitWeight = Num(lines[n + 1].Split(',')[0]);
                layerK[l] = Num(lines[n + 2].Split(',')[0]);
                layerRhoC[l] = unitWeight * Num(lines[n + 3].Split(',')[0]);
                n += 4;
                if (lines[n].EndsWith("'Porosity'"))
                    n += 17;
            }

            string[] c1 = Fields(lines[n]);
            string[] c2 = Fields(lines[n + 1]);
            double emissivity = Num(c1[1]);
            double absorptivity = Num(c1[2]);
            double deepGround = Num(c1[3]);
            double geigerA = Num(c2[0]);
            double geigerB = Num(c2[1]);
            double vaporPressure = Num(c2[2]);
            double cloudBase = Num(c2[3]);
            n += 4;
            long maxDays = long.Parse(lines[n].Trim(), IC);
            n++;

            // Nodes: node 0 at the surface; the element below node j belongs to the layer of node j+1.
            int nNodes = layerLastNode[nLayers - 1];
            double[] depth = new double[nNodes];
            double[] conductance = new double[nNodes - 1];
            double[] capacity = new double[nNodes];
            double[] T = new double[nNodes];
            int node = 1;
            for (int l = 0; l < nLayers; l++)
            {
                for (; node < layerLastNode[l]; node++)
                {
                    depth[node] = depth[node - 1] + layerSpacing[l];
                    conductance[node - 1] = layerK[l] / layerSpacing[l];
                    capacity[node - 1] += layerRhoC[l] * layerSpacing[l] / 2.0;
                    capacity[node] += layerRhoC[l] * layerSpacing[l] / 2.0;
                }
            }
            for (int j = 0; j < nNodes; j++)
                T[j] = Num(Fields(lines[n + j])[0]);
            n += nNodes;
            T[nNodes - 1] = deepGround;

            // Output depths and the node pair that brackets each one
            int[] below = new int[OutputColumns];
            double[] weight = new double[OutputColumns];
            for (int c = 0; c < OutputColumns; c++)
            {
                double d = (c == 0 ? 0.0 : (c == 1 ? 0.5 : c - 1.0)) / 12.0;
                int j = 1;
                while (j < nNodes - 1 && depth[j] < d) j++;
                below[c] = j;
                weight[c] = (d - depth[j - 1]) / (depth[j] - depth[j - 1]);
            }

            // Long-wave: atmospheric emissivity after Geiger from the vapour pressure
            double airEmissivity = geigerA - geigerB * Math.Pow(10.0, -0.074 * vaporPressure);
            double dt = 1.0 / StepsPerHour;
            double[] a = new double[nNodes];
            double[] b = new double[nNodes];
            double[] r = new double[nNodes];

            string[] first = Fields(lines[n]);
            DateTime stamp = new DateTime(int.Parse(first[2], IC), int.Parse(first[0], IC), int.Parse(first[1], IC));
            StreamWriter sw = new StreamWriter(Path.Combine(outFolder, "_thermal.dat"));
            StringBuilder sb = new StringBuilder();
            for (long day = 0; day < maxDays; day++)
            {
                string[] dayLine = Fields(lines[n]);
                double sunrise = Num(dayLine[3]);
                double sunset = Num(dayLine[4]);
                double radiation = Num(dayLine[5]);
                for (int hour = 0; hour < 24; hour++)
                {
                    string[] h = Fields(lines[n + 1 + hour]);
                    double air = Num(h[1]);
                    double wind = Num(h[3]);
                    double sunshine = Num(h[4]) / 100.0;
                    double convection = 1.0 + 0.3 * wind;
                    double longwave = emissivity * Sigma * (1.0 - cloudBase * (1.0 - sunshine));
                    double airR4 = airEmissivity * Math.Pow(air + 459.67, 4);
                    for (int s = 0; s < StepsPerHour; s++)
                    {
                        // Solar energy of this step: the day's radiation spread as a half sine
                        // between sunrise and sunset
                        double t1 = Math.Min(Math.Max(hour + s * dt, sunrise), sunset);
                        double t2 = Math.Min(Math.Max(hour + (s + 1) * dt, sunrise), sunset);
                        double solar = radiation * (SolarA + SolarB * sunshine) / 2.0
                            * (Math.Cos(Math.PI * (t1 - sunrise) / (sunset - sunrise)) - Math.Cos(Math.PI * (t2 - sunrise) / (sunset - sunrise))) / dt;

                        // Backward Euler, tridiagonal; long-wave emission linearised about the last surface temperature
                        double surfaceR = T[0] + 459.67;
                        double emission = longwave * (Math.Pow(surfaceR, 4) - airR4);
                        double emissionSlope = 4.0 * longwave * Math.Pow(surfaceR, 3);
                        for (int j = 0; j < nNodes - 1; j++)
                        {
                            double up = j > 0 ? conductance[j - 1] : 0.0;
                            a[j] = -up;
                            b[j] = capacity[j] / dt + up + conductance[j];
                            r[j] = capacity[j] / dt * T[j];
                        }
                        b[0] += convection + emissionSlope;
                        r[0] += absorptivity * solar + convection * air - emission + emissionSlope * T[0];
                        r[nNodes - 2] += conductance[nNodes - 2] * deepGround;
                        for (int j = 1; j < nNodes - 1; j++)
                        {
                            double m = a[j] / b[j - 1];
                            b[j] -= m * -conductance[j - 1];
                            r[j] -= m * r[j - 1];
                        }
                        T[nNodes - 2] = r[nNodes - 2] / b[nNodes - 2];
                        for (int j = nNodes - 3; j >= 0; j--)
                            T[j] = (r[j] + conductance[j] * T[j + 1]) / b[j];
                    }

                    sb.Length = 0;
                    sb.Append(stamp.ToString("yyyyMMddHH", IC));
                    for (int c = 0; c < OutputColumns; c++)
                    {
                        int j = below[c];
                        double value = T[j - 1] + weight[c] * (T[j] - T[j - 1]);
                        sb.Append(value.ToString("0.0", IC).PadLeft(6));
                    }
                    sw.WriteLine(sb.ToString());
                    stamp = stamp.AddHours(1);
                }
                n += 25;
                WriteProgress(day + 1);
            }
            sw.Close();

            // FormMain sets the priority of the running process right after starting it
            int rest = 1500 - (int)(DateTime.Now - started).TotalMilliseconds;
            if (rest > 0)
                Thread.Sleep(rest);
        }

        static void WriteProgress(long days)
        {
            try
            {
                // Rewritten in place after the first time: the count only grows, so a reader never finds the file empty
                using (StreamWriter w = new StreamWriter(new FileStream("progress.tmp", days == 0 ? FileMode.Create : FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite)))
                    w.WriteLine(days.ToString(IC));
            }
            catch (IOException)
            {
                // FormMain may be reading it; the next day writes it again
            }
        }
    }
}
