namespace LMmethod {
    /// <summary>
    /// Same contract as Gaussj.gaussj, solved through the singular value decomposition, so a
    /// singular or nearly singular matrix gives the least-squares solution instead of failing.
    /// </summary>
    public class Svd {
        /// <summary>
        /// Singular values below TOL times the largest are treated as zero. It is small because
        /// the shift-factor derivatives of a master-curve fit grow with the temperature squared:
        /// there the smallest real singular value is about 2e-10 of the largest, and a cut at
        /// 1e-9 already stops the fit short of the solution.
        /// </summary>
        private const double TOL = 1.0e-12;

        // a[,]    - the leading n by n block is the matrix; on return it holds the (pseudo)inverse.
        // n       - order of the matrix.
        // b[,]    - the leading n by m block holds the right-hand sides; on return the solutions.
        // m       - number of right-hand sides.

        public void svd(double[,] a, int n, double[,] b, int m) {
            var Svdcmp1 = new Svdcmp();
            var Svbksb1 = new Svbksb();
            var u = new double[n, n];
            var w = new double[n];
            var v = new double[n, n];
            var bcol = new double[n];
            var x = new double[n];
            int i, j, k;

            for (i = 0; i < n; i++) {
                for (j = 0; j < n; j++) {
                    u[i, j] = a[i, j];
                }
            }
            Svdcmp1.svdcmp(u, n, n, w, v);
            // Svbksb skips only an exact zero, so the small singular values are zeroed here.
            double wmax = 0.0;
            for (j = 0; j < n; j++) {
                if (w[j] > wmax) {
                    wmax = w[j];
                }
            }
            double wmin = wmax * TOL;
            for (j = 0; j < n; j++) {
                if (w[j] < wmin) {
                    w[j] = 0.0;
                }
            }
            for (k = 0; k < m; k++) {
                for (i = 0; i < n; i++) {
                    bcol[i] = b[i, k];
                }
                Svbksb1.svbksb(u, w, v, n, n, bcol, x);
                for (i = 0; i < n; i++) {
                    b[i, k] = x[i];
                }
            }
            // The inverse is V * diag(1/w) * U^T, with the zeroed values left out.
            for (i = 0; i < n; i++) {
                for (j = 0; j < n; j++) {
                    double s = 0.0;
                    for (k = 0; k < n; k++) {
                        if (w[k] != 0.0) {
                            s += v[i, k] * u[j, k] / w[k];
                        }
                    }
                    a[i, j] = s;
                }
            }
        }
    }
}
