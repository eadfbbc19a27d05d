/*
 * Computes the singular value decomposition in place: the input a is overwritten by U, w receives
 * the singular values and v the matrix V. Three phases share the scratch array rv1 and the scale
 * anorm: Householder reflections reduce a to bidiagonal form, with the diagonal in w and the
 * superdiagonal in rv1. The reflection vectors left in a are then expanded into v and, overwriting
 * a, into U. Finally QR sweeps on w and rv1 drive the superdiagonal to zero, applying each
 * rotation to the columns of a and v so that A = U*diag(w)*V^T keeps holding.
 */
using System;

namespace LMmethod {
    /// <summary>
    /// Singular value decomposition A = U*diag(w)*V^T of an m by n matrix by Householder
    /// bidiagonalisation and QR iteration; U replaces a, w gets n values, v is n by n.
    /// </summary>
    public class Svdcmp {
        /// <summary>
        /// Expects a to be at least m by n, w of length n and v at least n by n; any previous
        /// contents of v and w are overwritten.
        /// </summary>
        public void svdcmp(double[,] a, int m, int n, double[] w, double[,] v) {
            var Pythag1 = new Pythag();
            var rv1 = new double[n];
            bool flag;
            // l and nm start at 0 because C# needs them definitely assigned before the later loops
            // read them.
            int i, its, j, jj, k, l = 0, nm = 0;
            double anorm, c, f, g, h, s, scale, x, y, z;

            // Householder reduction to bidiagonal form: w gets the diagonal, rv1 the
            // superdiagonal.
            g = scale = anorm = 0.0;
            for (i = 0; i < n; i++) {
                l = i + 1;
                // This uses scale and g from the previous iteration's row reflection; at i = 0
                // both are zero, so rv1[0] is zero.
                rv1[i] = scale * g;
                g = s = scale = 0.0;
                if (i < m) {
                    for (k = i; k < m; k++) {
                        // Scaling by the column's absolute sum keeps s from overflowing or
                        // underflowing; an all-zero column leaves scale at 0, skips the reflection
                        // and gives w[i] = 0.
                        scale += Math.Abs(a[k, i]);
                    }
                    if (scale != 0.0) {
                        for (k = i; k < m; k++) {
                            a[k, i] /= scale;
                            s += a[k, i] * a[k, i];
                        }
                        f = a[i, i];
                        // Giving g the opposite sign of f avoids cancellation in f - g. For
                        // example, f = 3 and s = 25 give g = -5, h = -40 and a[i,i] = 8.
                        g = -Sign(Math.Sqrt(s), f);
                        h = f * g - s;
                        a[i, i] = f - g;
                        for (j = l; j < n; j++) {
                            for (s = 0.0, k = i; k < m; k++) {
                                s += a[k, i] * a[k, j];
                            }
                            f = s / h;
                            for (k = i; k < m; k++) {
                                a[k, j] += f * a[k, i];
                            }
                        }
                        for (k = i; k < m; k++) {
                            a[k, i] *= scale;
                        }
                    }
                }
                // Multiplying by scale undoes the scaling, so w[i] is the column's norm with sign.
                w[i] = scale * g;
                g = s = scale = 0.0;
                // The last column has no superdiagonal element, so there is no row reflection for
                // it.
                if (i < m && i != n - 1) {
                    for (k = l; k < n; k++) {
                        scale += Math.Abs(a[i, k]);
                    }
                    if (scale != 0.0) {
                        for (k = l; k < n; k++) {
                            a[i, k] /= scale;
                            s += a[i, k] * a[i, k];
                        }
                        f = a[i, l];
                        g = -Sign(Math.Sqrt(s), f);
                        h = f * g - s;
                        a[i, l] = f - g;
                        for (k = l; k < n; k++) {
                            rv1[k] = a[i, k] / h;
                        }
                        for (j = l; j < m; j++) {
                            for (s = 0.0, k = l; k < n; k++) {
                                s += a[j, k] * a[i, k];
                            }
                            for (k = l; k < n; k++) {
                                a[j, k] += s * rv1[k];
                            }
                        }
                        for (k = l; k < n; k++) {
                            a[i, k] *= scale;
                        }
                    }
                }
                // anorm is the largest |w[i]| + |rv1[i]|, the reference size for every
                // negligibility test below.
                anorm = Math.Max(anorm, Math.Abs(w[i]) + Math.Abs(rv1[i]));
            }
            // A NaN or infinite element makes anorm non-finite, and the QR iteration below could
            // not converge.
            if (double.IsNaN(anorm) || double.IsInfinity(anorm)) {
                throw new Exception("svdcmp: matrix has a non-finite element");
            }
            // Accumulation of the right-hand transformations into v.
            for (i = n - 1; i >= 0; i--) {
                if (i < n - 1) {
                    if (g != 0.0) {
                        // Double division avoids a possible underflow.
                        for (j = l; j < n; j++) {
                            v[j, i] = (a[i, j] / a[i, l]) / g;
                        }
                        for (j = l; j < n; j++) {
                            for (s = 0.0, k = l; k < n; k++) {
                                s += a[i, k] * v[k, j];
                            }
                            for (k = l; k < n; k++) {
                                v[k, j] += s * v[k, i];
                            }
                        }
                    }
                    for (j = l; j < n; j++) {
                        // This clears row i and column i of v beyond the diagonal before setting
                        // the diagonal to 1, so each reflection builds on an identity block.
                        v[i, j] = v[j, i] = 0.0;
                    }
                }
                v[i, i] = 1.0;
                g = rv1[i];
                l = i;
            }
            // Accumulation of the left-hand transformations into a, which becomes U.
            for (i = Math.Min(m, n) - 1; i >= 0; i--) {
                l = i + 1;
                g = w[i];
                for (j = l; j < n; j++) {
                    a[i, j] = 0.0;
                }
                if (g != 0.0) {
                    g = 1.0 / g;
                    for (j = l; j < n; j++) {
                        for (s = 0.0, k = l; k < m; k++) {
                            s += a[k, i] * a[k, j];
                        }
                        f = (s / a[i, i]) * g;
                        for (k = i; k < m; k++) {
                            a[k, j] += f * a[k, i];
                        }
                    }
                    for (j = i; j < m; j++) {
                        a[j, i] *= g;
                    }
                } else {
                    for (j = i; j < m; j++) {
                        a[j, i] = 0.0;
                    }
                }
                // Adding 1 to the diagonal completes the identity part of the accumulated
                // reflection.
                ++a[i, i];
            }
            // Diagonalisation of the bidiagonal form, one singular value at a time from the last.
            for (k = n - 1; k >= 0; k--) {
                for (its = 1; its <= 30; its++) {
                    // Looks for a negligible superdiagonal element (rv1[0] is always zero) or a
                    // negligible diagonal element above it.
                    flag = true;
                    for (l = k; l >= 0; l--) {
                        nm = l - 1;
                        // An element counts as negligible when adding it to anorm does not change
                        // anorm. With anorm = 10, a value of 1e-16 gives 10 + 1e-16 == 10. Because
                        // rv1[0] is zero, the loop always stops by l = 0, so w[nm] is never read
                        // with nm = -1.
                        if (Math.Abs(rv1[l]) + anorm == anorm) {
                            flag = false;
                            break;
                        }
                        if (Math.Abs(w[nm]) + anorm == anorm) {
                            break;
                        }
                    }
                    // A zero w[nm] lets rv1[l] be cancelled by rotations.
                    if (flag) {
                        c = 0.0;
                        s = 1.0;
                        for (i = l; i <= k; i++) {
                            f = s * rv1[i];
                            rv1[i] = c * rv1[i];
                            if (Math.Abs(f) + anorm == anorm) {
                                break;
                            }
                            g = w[i];
                            h = Pythag1.pythag(f, g);
                            w[i] = h;
                            h = 1.0 / h;
                            c = g * h;
                            s = -f * h;
                            // The rotation is applied to columns nm and i of U so that the product
                            // stays equal to the original matrix.
                            for (j = 0; j < m; j++) {
                                y = a[j, nm];
                                z = a[j, i];
                                a[j, nm] = y * c + z * s;
                                a[j, i] = z * c - y * s;
                            }
                        }
                    }
                    z = w[k];
                    // Convergence: the singular value is made non-negative.
                    if (l == k) {
                        if (z < 0.0) {
                            w[k] = -z;
                            for (j = 0; j < n; j++) {
                                // Negating column k of V offsets the sign change of w[k], leaving
                                // U*diag(w)*V^T unchanged.
                                v[j, k] = -v[j, k];
                            }
                        }
                        break;
                    }
                    if (its == 30) {
                        throw new Exception("svdcmp: no convergence in 30 iterations");
                    }
                    // Shift from the bottom 2 by 2 minor.
                    x = w[l];
                    // Here l < k, so k is at least 1 and nm is a valid index.
                    nm = k - 1;
                    y = w[nm];
                    g = rv1[nm];
                    h = rv1[k];
                    f = ((y - z) * (y + z) + (g - h) * (g + h)) / (2.0 * h * y);
                    g = Pythag1.pythag(f, 1.0);
                    f = ((x - z) * (x + z) + h * ((y / (f + Sign(g, f))) - h)) / x;
                    // Next QR transformation.
                    c = s = 1.0;
                    // The sweep chases the bulge from row l down to k, using one rotation from the
                    // right and one from the left per step.
                    for (j = l; j <= nm; j++) {
                        i = j + 1;
                        g = rv1[i];
                        y = w[i];
                        h = s * g;
                        g = c * g;
                        z = Pythag1.pythag(f, h);
                        rv1[j] = z;
                        c = f / z;
                        s = h / z;
                        f = x * c + g * s;
                        g = g * c - x * s;
                        h = y * s;
                        y *= c;
                        // The right rotation acts on columns j and i of V.
                        for (jj = 0; jj < n; jj++) {
                            x = v[jj, j];
                            z = v[jj, i];
                            v[jj, j] = x * c + z * s;
                            v[jj, i] = z * c - x * s;
                        }
                        z = Pythag1.pythag(f, h);
                        // The rotation can be arbitrary if z is zero.
                        w[j] = z;
                        if (z != 0.0) {
                            z = 1.0 / z;
                            c = f * z;
                            s = h * z;
                        }
                        f = c * g + s * y;
                        x = c * y - s * g;
                        for (jj = 0; jj < m; jj++) {
                            y = a[jj, j];
                            z = a[jj, i];
                            a[jj, j] = y * c + z * s;
                            a[jj, i] = z * c - y * s;
                        }
                    }
                    // After the sweep, the superdiagonal element at l is zero, and the new values
                    // of rv1[k] and w[k] are carried into the next iteration's convergence test.
                    rv1[l] = 0.0;
                    rv1[k] = f;
                    w[k] = x;
                }
            }
        }

        // Magnitude of a with the sign of b.
        private static double Sign(double a, double b) {
            // Because -0.0 >= 0.0 is true, Sign(5, -0.0) returns 5, while Sign(5, -2) returns -5.
            return b >= 0.0 ? Math.Abs(a) : -Math.Abs(a);
        }
    }
}
