using System;

namespace LMmethod {
    /// <summary>
    /// Gauss-Jordan elimination with full pivoting.
    /// </summary>
    public class Gaussj {
        // a[,]    - the leading n by n block is the matrix; on return it holds the inverse.
        // n       - order of the matrix.
        // b[,]    - the leading n by m block holds the right-hand sides; on return the solutions.
        // m       - number of right-hand sides.
        // Throws on a singular matrix; the callers treat that as a failed fit.

        public void gaussj(double[,] a, int n, double[,] b, int m) {
            var indxc = new int[n];
            var indxr = new int[n];
            // ipiv[j] counts how often column j has been used as pivot column.
            var ipiv = new int[n];
            int irow = 0;
            int icol = 0;
            int i, j, k, l;

            for (i = 0; i < n; i++) {
                // The largest remaining element of the unused rows and columns is the pivot.
                double big = 0.0;
                for (j = 0; j < n; j++) {
                    if (ipiv[j] != 1) {
                        for (k = 0; k < n; k++) {
                            if (ipiv[k] == 0) {
                                if (Math.Abs(a[j, k]) >= big) {
                                    big = Math.Abs(a[j, k]);
                                    irow = j;
                                    icol = k;
                                }
                            } else if (ipiv[k] > 1) {
                                throw new Exception("gaussj: Singular Matrix-1");
                            }
                        }
                    }
                }
                ++ipiv[icol];
                // Swapping rows puts the pivot on the diagonal; the column order is restored at
                // the end from indxr and indxc.
                if (irow != icol) {
                    for (l = 0; l < n; l++) {
                        double o = a[irow, l];
                        a[irow, l] = a[icol, l];
                        a[icol, l] = o;
                    }
                    for (l = 0; l < m; l++) {
                        double o = b[irow, l];
                        b[irow, l] = b[icol, l];
                        b[icol, l] = o;
                    }
                }
                indxr[i] = irow;
                indxc[i] = icol;
                if (a[icol, icol] == 0.0) {
                    throw new Exception("gaussj: Singular Matrix-2");
                }
                double pivinv = 1.0 / a[icol, icol];
                a[icol, icol] = 1.0;
                for (l = 0; l < n; l++) {
                    a[icol, l] *= pivinv;
                }
                for (l = 0; l < m; l++) {
                    b[icol, l] *= pivinv;
                }
                // Every other row is reduced by the pivot row; the inverse builds up in place.
                for (int ll = 0; ll < n; ll++) {
                    if (ll != icol) {
                        double dum = a[ll, icol];
                        a[ll, icol] = 0.0;
                        for (l = 0; l < n; l++) {
                            a[ll, l] -= a[icol, l] * dum;
                        }
                        for (l = 0; l < m; l++) {
                            b[ll, l] -= b[icol, l] * dum;
                        }
                    }
                }
            }
            // Undoing the row swaps as column swaps, in reverse order, unscrambles the inverse.
            for (l = n - 1; l >= 0; l--) {
                if (indxr[l] != indxc[l]) {
                    for (k = 0; k < n; k++) {
                        double o = a[k, indxr[l]];
                        a[k, indxr[l]] = a[k, indxc[l]];
                        a[k, indxc[l]] = o;
                    }
                }
            }
        }
    }
}
