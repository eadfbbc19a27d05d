/*
 * Spreads a matrix whose leading mfit×mfit block covers only the flagged parameters back over the
 * full ma×ma layout, leaving zeros in the rows and columns of unflagged ones.
 */
using System.Windows.Forms;

namespace LMmethod {
    public class Covsrt {
        public void covsrt(double[,] covar, int ma, bool[] ia, int mfit) {
            int i = mfit;
            for (; i < ma; i++) {
                for (int l = 0; l <= i; covar[l, i] = covar[i, l] = 0.0, l++) {
                    ;
                }
            }
            // Walking j downward, e.g. ia={T,F,T} with mfit 2: block index 1 swaps into 2, then 0
            // stays at 0.
            int k = mfit - 1;
            for (int j = ma - 1; j >= 0; j--) {
                if (ia[j]) {
                    for (i = 0; i < ma; i++) {
                        double o = covar[i, k];
                        covar[i, k] = covar[i, j];
                        covar[i, j] = o;
                    }
                    for (i = 0; i < ma; i++) {
                        double o = covar[k, i];
                        covar[k, i] = covar[j, i];
                        covar[j, i] = o;
                    }
                    k--;
                }
            }
        }
    }
}
