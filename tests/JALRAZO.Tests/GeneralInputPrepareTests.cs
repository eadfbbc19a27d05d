using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace JALRAZO.Tests
{
    /// <summary>
    /// The dynamic modulus master-curve fits, through both solver paths of Mrqmin.
    /// </summary>
    public class GeneralInputPrepareTests
    {
        // Sigmoid a0..a3, shift-factor a4, a5, and the derived constant a6 = -4900*a4 - 70*a5.
        private static readonly double[] Known = { 1.3, 3.2, -1.2, 0.55, 0.00025, -0.11, 6.475 };
        private static readonly double[] Temperatures = { 14, 40, 70, 100, 130 };
        private static readonly double[] Frequencies = { 25, 10, 5, 1, 0.5, 0.1 };

        [Fact]
        public void SvdPath_RecoversKnownParameters()
        {
            double[] x1, x2, y;
            int n = MakePoints(Known, out x1, out x2, out y);

            double[] a = null;
            int boxes = CountMessageBoxes(() => a = GeneralInputPrepare.calcDynamicModulusParameters(n, x1, x2, y));

            Assert.Equal(0, boxes);
            AssertParameters(Known, a);
        }

        [Fact]
        public void GaussjPath_RecoversKnownParametersWithFixedShiftFactor()
        {
            double[] x1, x2, y;
            int n = MakePoints(Known, out x1, out x2, out y);

            double[] a = null;
            int boxes = CountMessageBoxes(() => a = GeneralInputPrepare.calcDynamicModulusParameters_NoLogaT(n, x1, x2, y, Known[4], Known[5]));

            Assert.Equal(0, boxes);
            AssertParameters(Known, a);
        }

        [Fact]
        public void GaussjPath_SingularSystemIsAFailedFit()
        {
            // Every point at the reference temperature 70 and x1 = 0 has a zero reduced time, so
            // the derivative for a3 is zero at every point and the curvature matrix is singular.
            int n = 6;
            double[] x1 = new double[n];
            double[] x2 = new double[n];
            double[] y = new double[n];
            for (int i = 0; i < n; i++)
            {
                x2[i] = 70;
                y[i] = 2.0 + 0.1 * i;
            }

            double[] a = null;
            int boxes = CountMessageBoxes(() => a = GeneralInputPrepare.calcDynamicModulusParameters_NoLogaT(n, x1, x2, y, 0, 0));

            // "Break because of Exception!" then "no Solution!", and the all-zero result.
            Assert.Equal(2, boxes);
            Assert.Equal(new double[7], a);
        }

        private static int MakePoints(double[] p, out double[] x1, out double[] x2, out double[] y)
        {
            int n = Temperatures.Length * Frequencies.Length;
            x1 = new double[n];
            x2 = new double[n];
            y = new double[n];
            int i = 0;
            foreach (double t in Temperatures)
            {
                foreach (double f in Frequencies)
                {
                    x1[i] = Math.Log10(1.0 / f);
                    x2[i] = t;
                    double shift = p[4] * t * t + p[5] * t + p[6];
                    y[i] = p[0] + p[1] / (1 + Math.Exp(p[2] + p[3] * (x1[i] - shift)));
                    i++;
                }
            }
            return n;
        }

        private static void AssertParameters(double[] expected, double[] actual)
        {
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++)
            {
                Assert.True(Math.Abs(expected[i] - actual[i]) <= 1e-4 * Math.Max(1.0, Math.Abs(expected[i])),
                    "a[" + i + "] = " + actual[i] + ", expected " + expected[i]);
            }
        }

        /// <summary>
        /// Runs the action, closing every message box it shows (the fits report failure that
        /// way), and returns how many were shown.
        /// </summary>
        private static int CountMessageBoxes(Action action)
        {
            var shown = new HashSet<Form>();
            using (var timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form form in new List<Form>(OpenForms()))
                    {
                        if (shown.Add(form))
                            form.Close();
                    }
                };
                timer.Start();
                action();
                timer.Stop();
            }
            return shown.Count;
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form form in Application.OpenForms)
                yield return form;
        }
    }
}
