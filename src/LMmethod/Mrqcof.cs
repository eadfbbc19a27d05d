namespace LMmethod {
    /// <summary>
    /// Evaluates the curvature matrix alpha, the vector beta and chi-square of a fit at the
    /// coefficients a. Every call allocates new arrays, because Mrqmin keeps the references.
    /// </summary>
    public class Mrqcof {
        private double[,] alpha;
        private double[] beta;
        private double chisq;

        #region Properties

        /// <summary>
        /// Packed mfit by mfit curvature over the free coefficients, inside an ma by ma array.
        /// </summary>
        public double[,] Alpha {
            get { return alpha; }
        }

        public double[] Beta {
            get { return beta; }
        }

        public double Chi2 {
            get { return chisq; }
        }

        #endregion

        #region Functions

        // x[]     - array of independent x values.
        // y[]     - real y value.
        // sig[]   - experimental error.
        // ndata   - number of points.
        // a[]     - fit function coefficients.
        // ia[]    - flags for fit function coefficients
        //         - ia[j] = false, a[j] is held fixed.
        // ma      - number of coefficients.
        // funcs   - user fit function; returns the derivatives with the value in [ma].

        public void mrqcof(double[] x, double[] y, double[] sig, int ndata, double[] a, bool[] ia, int ma,
                           Delegates.FunctionDoubleDoubleADoubleAIntToDoubleA funcs) {
            // One slot more than ma, for the function value.
            var dyda = new double[ma + 1];
            alpha = new double[ma, ma];
            beta = new double[ma];
            chisq = 0.0;
            for (int i = 0; i < ndata; i++) {
                dyda = funcs(x[i], a, dyda, ma);
                accumulate(y[i], sig[i], dyda, ia, ma);
            }
            symmetrize(ia, ma);
        }

        /// <summary>
        /// Same as mrqcof, for a model of two independent variables x1 and x2.
        /// </summary>
        public void mrqcof2(double[] x1, double[] x2, double[] y, double[] sig, int ndata, double[] a, bool[] ia, int ma,
                            Delegates.FunctionDoubleDoubleADoubleAIntToDoubleA2 funcs) {
            var dyda = new double[ma + 1];
            alpha = new double[ma, ma];
            beta = new double[ma];
            chisq = 0.0;
            for (int i = 0; i < ndata; i++) {
                dyda = funcs(x1[i], x2[i], a, dyda, ma);
                accumulate(y[i], sig[i], dyda, ia, ma);
            }
            symmetrize(ia, ma);
        }

        // Adds one point to the lower triangle of alpha, to beta and to chi-square; j and k walk
        // the packed free coefficients while l and m walk all of them.
        private void accumulate(double y, double sig, double[] dyda, bool[] ia, int ma) {
            double ymod = dyda[ma];
            double sig2i = 1.0 / (sig * sig);
            double dy = y - ymod;
            int j = -1;
            for (int l = 0; l < ma; l++) {
                if (ia[l]) {
                    double wt = dyda[l] * sig2i;
                    j++;
                    int k = -1;
                    for (int m = 0; m <= l; m++) {
                        if (ia[m]) {
                            alpha[j, ++k] += wt * dyda[m];
                        }
                    }
                    beta[j] += dy * wt;
                }
            }
            chisq += dy * dy * sig2i;
        }

        // Copies the lower triangle of the packed block into the upper one.
        private void symmetrize(bool[] ia, int ma) {
            int mfit = 0;
            for (int j = 0; j < ma; j++) {
                if (ia[j]) {
                    mfit++;
                }
            }
            for (int j = 1; j < mfit; j++) {
                for (int k = 0; k < j; k++) {
                    alpha[k, j] = alpha[j, k];
                }
            }
        }

        #endregion
    }
}
