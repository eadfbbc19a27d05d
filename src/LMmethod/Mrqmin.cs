/*
 * Performs one Levenberg-Marquardt step per call, keeping the damping factor, curvature matrix
 * alpha, gradient beta, fitted-parameter count and best chi-square in fields between calls. A
 * negative Lambda (the initial value) makes the next call initialize from the guess in a; later
 * calls solve the damped system with Gaussj or Svd, try the step, and accept it by updating a or
 * reject it. Setting Lambda to zero makes the call expand covar and alpha to the full parameter
 * layout via Covsrt instead of stepping. mrqmin2 repeats the same logic for functions of two
 * independent variables.
 */
using System.Windows.Forms;

namespace LMmethod {
    public class Mrqmin {
        private double[,] covar;
        private double[,] alpha;
        /// <summary>
        /// Negative means not yet initialized; mfit, alpha, beta, chisq and ochisq only become
        /// valid once a call sees it negative and resets it to 0.001.
        /// </summary>
        private double alamda = -1;
        private double chisq;
        private int mfit;
        /// <summary>
        /// Chi-square of the last accepted parameters, compared against each trial.
        /// </summary>
        private double ochisq;


        /// <summary>
        /// Trial parameters; unflagged entries keep the values copied from a at initialization.
        /// </summary>
        private readonly double[] atry;
        private double[] beta;
        private double[] da;
        /// <summary>
        /// Right-hand side for the solver; only column 0 and the first mfit rows are used.
        /// </summary>
        private readonly double[,] oneda;

        #region Constructor

        public Mrqmin(int ma) {
            covar = new double[ma, ma];
            alpha = new double[ma, ma];
            atry = new double[ma];
            beta = new double[ma];
            da = new double[ma];
            oneda = new double[ma, ma];
        }

        #endregion

        #region Properties

        public double Chi2 {
            get { return chisq; }
        }

        public double Lambda {
            get { return alamda; }
            set { alamda = value; }
        }

        public double[,] Covar {
            get { return covar; }
        }

        public double[,] Alpha {
            get { return alpha; }
        }

        #endregion

        #region Functions

        // Implementation of Levenberg-Marquardt method.
        // When alamda is set to zero, routine computes the sorted covariance matrix.
        // On input a[] contains the initial guess.

        // x[]     - array of inpendent x values.
        // y[]     - real y value.
        // sig[]   - experimental error.
        // ndata   - number of points.
        // a[]     - fit function coefficients.
        // ia[]    - flags for fit function coefficients
        //         - ia[j] = false, a[j] is insignificant.
        // ma      - number of coefficients.
        // funcs   - user fit function: y = func(x, a).
        // flag    - choise of solution method.
        //         - flag = 0, gaussj method.
        //         - otherwise, svd method.

        public void mrqmin(double[] x, double[] y, double[] sig, int ndata, double[] a, bool[] ia, int ma,
                           Delegates.FunctionDoubleDoubleADoubleAIntToDoubleA funcs, int flag) {
            var Covsrt1 = new Covsrt();
            var Gaussj1 = new Gaussj();
            var Mrqcof1 = new Mrqcof();
            var Svd1 = new Svd();

            int j;

            if (alamda < 0.0) {
                mfit = 0;
                for (j = 0; j < ma; j++) {
                    if (ia[j]) {
                        mfit++;
                    }
                }
                alamda = 0.001;
                Mrqcof1.mrqcof(x, y, sig, ndata, a, ia, ma, funcs);
                alpha = Mrqcof1.Alpha;
                beta = Mrqcof1.Beta;
                chisq = Mrqcof1.Chi2;
                ochisq = chisq;
                for (j = 0; j < ma; j++) {
                    // Copying all of a means unflagged parameters carry unchanged into each trial,
                    // since only flagged entries of atry are overwritten below.
                    atry[j] = a[j];
                }
            }
            for (j = 0; j < mfit; j++) {
                for (int k = 0; k < mfit; k++) {
                    covar[j, k] = alpha[j, k];
                }
                // Augments the diagonal, e.g. alpha[j,j]=4 with lambda 0.001 gives 4.004; larger
                // lambda shrinks the step toward scaled gradient descent, and lambda 0 leaves
                // alpha unchanged.
                covar[j, j] = alpha[j, j] * (1.0 + alamda);
                oneda[j, 0] = beta[j];
            }
            // flag 0 selects Gaussj, any other value Svd; afterwards oneda column 0 holds the step
            // for the fitted parameters.
            switch (flag) {
                case (0):
                    Gaussj1.gaussj(covar, mfit, oneda, 1);
                    break;
                default:
                    Svd1.svd(covar, mfit, oneda, 1);
                    break;
            }
            for (j = 0; j < mfit; j++) {
                da[j] = oneda[j, 0];
            }
            // Final call: no step is taken and a is not changed; covar and alpha are spread to
            // ma×ma.
            if (alamda == 0.0) {
                Covsrt1.covsrt(covar, ma, ia, mfit);
                Covsrt1.covsrt(alpha, ma, ia, mfit);
            } else {
                int r = 0;
                for (int i = 0; i < ma; i++) {
                    if (ia[i]) {
                        // r indexes the packed step, e.g. ia={T,F,T}: atry[0]=a[0]+da[0],
                        // atry[2]=a[2]+da[1].
                        atry[i] = a[i] + da[r++];
                    }
                }
                Mrqcof1.mrqcof(x, y, sig, ndata, atry, ia, ma, funcs);
                // covar and da are reused to hold the trial curvature and gradient until the step
                // is judged.
                covar = Mrqcof1.Alpha;
                da = Mrqcof1.Beta;
                chisq = Mrqcof1.Chi2;
                // Success divides lambda by 10 (0.001 to 0.0001) and commits atry to a; failure
                // multiplies it by 10 (0.001 to 0.01) and restores chisq so Chi2 reports the best
                // value.
                if (chisq < ochisq) {
                    alamda *= 0.1;
                    ochisq = chisq;
                    for (int l = 0; l < mfit; l++) {
                        for (int m = 0; m < mfit; m++) {
                            alpha[l, m] = covar[l, m];
                        }
                        beta[l] = da[l];
                    }
                    for (int i = 0; i < ma; i++) {
                        a[i] = atry[i];
                    }
                } else {
                    alamda *= 10.0;
                    chisq = ochisq;
                }
            }
        }


        /// <summary>
        /// Same step as mrqmin for data with two independent variables x1 and x2, evaluated through
        /// mrqcof2.
        /// </summary>
        public void mrqmin2(double[] x1, double[] x2, double[] y, double[] sig, int ndata, double[] a, bool[] ia, int ma,
                            Delegates.FunctionDoubleDoubleADoubleAIntToDoubleA2 funcs, int flag) {
            int j;
            var Covsrt1 = new Covsrt();
            var Gaussj1 = new Gaussj();
            var Mrqcof1 = new Mrqcof();
            var Svd1 = new Svd();

            if (alamda < 0.0) {
                mfit = 0;
                for (j = 0; j < ma; j++) {
                    if (ia[j]) {
                        mfit++;
                    }
                }
                alamda = 0.001;
                Mrqcof1.mrqcof2(x1, x2, y, sig, ndata, a, ia, ma, funcs);
                alpha = Mrqcof1.Alpha;
                beta = Mrqcof1.Beta;
                chisq = Mrqcof1.Chi2;
                ochisq = chisq;
                for (j = 0; j < ma; j++) {
                    atry[j] = a[j];
                }
            }
            for (j = 0; j < mfit; j++) {
                for (int k = 0; k < mfit; k++) {
                    covar[j, k] = alpha[j, k];
                }
                covar[j, j] = alpha[j, j] * (1.0 + alamda);
                oneda[j, 0] = beta[j];
            }
            switch (flag) {
                case (0):
                    Gaussj1.gaussj(covar, mfit, oneda, 1);
                    break;
                default:
                    Svd1.svd(covar, mfit, oneda, 1);
                    break;
            }

            for (j = 0; j < mfit; j++) {
                da[j] = oneda[j, 0];
            }
            if (alamda == 0.0) {
                Covsrt1.covsrt(covar, ma, ia, mfit);
                Covsrt1.covsrt(alpha, ma, ia, mfit);
            } else {
                int r = 0;
                for (int i = 0; i < ma; i++) {
                    if (ia[i]) {
                        atry[i] = a[i] + da[r++];
                    }
                }
                // Trial evaluation with both x arrays; acceptance below mirrors mrqmin.
                Mrqcof1.mrqcof2(x1, x2, y, sig, ndata, atry, ia, ma, funcs);
                covar = Mrqcof1.Alpha;
                da = Mrqcof1.Beta;
                chisq = Mrqcof1.Chi2;
                if (chisq < ochisq) {
                    alamda *= 0.1;
                    ochisq = chisq;
                    for (int l = 0; l < mfit; l++) {
                        for (int m = 0; m < mfit; m++) {
                            alpha[l, m] = covar[l, m];
                        }
                        beta[l] = da[l];
                    }
                    for (int i = 0; i < ma; i++) {
                        a[i] = atry[i];
                    }
                } else {
                    alamda *= 10.0;
                    chisq = ochisq;
                }
            }
        }

        #endregion
    }
}
