using System;
using Xunit;

namespace JALRAZO.Tests
{
    /// <summary>
    /// The two linear solvers behind Mrqmin, on a small known system: both must leave the
    /// solution in b and the inverse in a, using only the leading block as Mrqmin passes it.
    /// </summary>
    public class LinearSolverTests
    {
        // A zero first diagonal element, so the solve needs pivoting; A * (1, 2, 3) = (7, 3, 6).
        private static readonly double[,] A = { { 0, 2, 1 }, { 1, 1, 0 }, { 3, 0, 1 } };
        private static readonly double[] B = { 7, 3, 6 };
        private static readonly double[] X = { 1, 2, 3 };

        [Theory]
        [InlineData("gaussj")]
        [InlineData("svd")]
        public void SolvesKnownSystemAndInverts(string solver)
        {
            // Sized one larger than n, like Mrqmin's covar and oneda when a coefficient is fixed.
            var a = new double[4, 4];
            var b = new double[4, 4];
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                    a[i, j] = A[i, j];
                b[i, 0] = B[i];
            }

            if (solver == "gaussj")
                new LMmethod.Gaussj().gaussj(a, 3, b, 1);
            else
                new LMmethod.Svd().svd(a, 3, b, 1);

            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(X[i], b[i, 0], 10);
                for (int j = 0; j < 3; j++)
                {
                    double s = 0;
                    for (int k = 0; k < 3; k++)
                        s += A[i, k] * a[k, j];
                    Assert.Equal(i == j ? 1.0 : 0.0, s, 10);
                }
            }
        }

        [Fact]
        public void GaussjThrowsOnSingularMatrix()
        {
            var a = new double[,] { { 1, 2 }, { 2, 4 } };
            var b = new double[,] { { 1 }, { 2 } };

            Assert.ThrowsAny<Exception>(() => new LMmethod.Gaussj().gaussj(a, 2, b, 1));
        }
    }
}
