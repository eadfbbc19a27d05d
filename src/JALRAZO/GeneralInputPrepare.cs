using System;
using System.Windows.Forms;
//Using namespace for excel spreasheet
using excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;


namespace JALRAZO
{
    public class GeneralInputPrepare
    {
        public GeneralInputPrepare()
        {
            
        }
        public static double[] calcDynamicModulusParameters(int nPoints, double[] x1, double[] x2, double[] y)
        {
            double[] sig = new double[nPoints];
            int ma = 6;
            // The array has one extra entry, a[6], which holds the shift constant derived after
            // the fit; it is not fitted.
            double[] a = new double[ma + 1];
            bool[] ia = new bool[ma];

            a[0] = 4.1025;//initial guess
            a[1] = 2.5326;//initial guess
            a[2] = -0.9498;//initial guess
            a[3] = 0.5052;//initial guess
            a[4] = 2.25e-4;//initial guess
            a[5] = -0.1142;//initial guess

            LMmethod.Mrqmin mrq = new LMmethod.Mrqmin(ma);

            for (long i = 0; i < nPoints; i++)
            {
                // Every point is weighted equally in chi-square.
                sig[i] = 1; //Standard deviation of the i-th point
            }

            for (long i = 0; i < ma; i++) ia[i] = true;//all the components of a are unknown ;

            LMmethod.Delegates.FunctionDoubleDoubleADoubleAIntToDoubleA2 y1 = new LMmethod.Delegates.FunctionDoubleDoubleADoubleAIntToDoubleA2(fMasterCurve);
            int judge = 0;
            double[] error = new double[ma + 1];
            double diff_chi2 = 1.0e-6;
            try
            {
                // The loop stops after 300 calls even if chi-square is still falling.
                for (int j = 0; j < 300; j++) //In the real world, the number of iteration cannot exceeds 20 according to NCHRP 1-37B
                {
                    double old_chi2 = mrq.Chi2;
                    mrq.mrqmin2(x1, x2, y, sig, nPoints, a, ia, ma, y1, 1); //Set flag = 1 will Calculating the coefficient of Log(a(T))
                    //check if nonlinear iteration fails convergence
                    if (old_chi2 > mrq.Chi2)
                    {
                        // Convergence requires a chi-square decrease smaller than 1e-6. Steps that
                        // raise chi-square or leave it unchanged never end the loop.
                        if ((old_chi2 - mrq.Chi2) < diff_chi2)
                        {
                            judge = 1;
                            break;
                        }
                    }
                }

                // With Lambda at zero, one more call uses the plain Gauss-Newton step after
                // convergence.
                mrq.Lambda = 0;
                mrq.mrqmin2(x1, x2, y, sig, nPoints, a, ia, ma, y1, 1);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Break because of Exception!");
            }
            if (judge == 1)
            {
                // Constant term of a4*x2^2 + a5*x2 + a6, so callers can use the expanded form. For
                // example, a4 = 2.25e-4 and a5 = -0.1142 give a6 = -1.1025 + 7.994 = 6.8915.
                a[6] = -4900 * a[4] - 70 * a[5];
                return a;
            }
            else
            {
                MessageBox.Show("no Solution!");
                // A converged result is returned only when judge is 1. Otherwise every entry is
                // zero, including after an exception, and the caller gets no other failure signal.
                return error;
            }
        }
        private static double[] fMasterCurve(double x1, double x2, double[] a, double[] afunc, int na)
        {
            //update shift factor
            double shiftFactor = a[4] * x2 * x2 + a[5] * x2 - 4900 * a[4] - 70 * a[5];

            //update Master Curve and Ga1~Ga6 and shift factor
            double part01 = 1 + Math.Exp(a[2] + a[3] * (x1 - shiftFactor));
            double part02 = Math.Exp(a[2] + a[3] * (x1 - shiftFactor));
            // afunc[0..5] are the partial derivatives of the model with respect to a[0]..a[5], and
            // afunc[6] is the model value. afunc[0] is 1 because a[0] enters additively.
            afunc[0] = 1;
            afunc[1] = 1 / part01;
            afunc[2] = -a[1] * part02 / (part01 * part01);
            afunc[3] = -a[1] * (x1 - shiftFactor) * part02 / (part01 * part01);
            // Because the shift term is subtracted inside the exponent, x2 = 70 gives a zero
            // derivative for a[4] and a[5].
            afunc[4] = -a[1] * part02 * (0 - a[3] * (x2 * x2 - 4900)) / (part01 * part01);
            afunc[5] = -a[1] * part02 * (0 - a[3] * (x2 - 70)) / (part01 * part01);
            afunc[6] = a[0] + a[1] / part01;
            return afunc;
        }

        public static double[] calcDynamicModulusParameters_NoLogaT(int nPoints, double[] x1, double[] x2, double[] y, double a4, double a5)
        {
            double[] sig = new double[nPoints];
            int ma = 6;
            double[] a = new double[ma + 1];
            bool[] ia = new bool[ma];

            a[0] = 4.1025;//initial guess
            a[1] = 2.5326;//initial guess
            a[2] = -0.9498;//initial guess
            a[3] = 0.5052;//initial guess
            a[4] = a4;
            a[5] = a5;

            LMmethod.Mrqmin mrq = new LMmethod.Mrqmin(ma);

            for (long i = 0; i < nPoints; i++)
            {
                sig[i] = 1; //Standard deviation of the i-th point
            }

            for (long i = 0; i < ma; i++) ia[i] = true;//all the components of a are unknown ;

            // a[4] and a[5] stay fixed at the caller's a4 and a5, so only the four sigmoid
            // coefficients are fitted.
            ia[4] = false;
            ia[5] = false;

            LMmethod.Delegates.FunctionDoubleDoubleADoubleAIntToDoubleA2 y1 = new LMmethod.Delegates.FunctionDoubleDoubleADoubleAIntToDoubleA2(fMasterCurve);
            int judge = 0;
            double[] error = new double[ma + 1];
            double diff_chi2 = 1.0e-6;
            try
            {
                for (int j = 0; j < 300; j++) //In the real world, the number of iteration cannot exceeds 20 according to NCHRP 1-37B
                {
                    double old_chi2 = mrq.Chi2;
                    mrq.mrqmin2(x1, x2, y, sig, nPoints, a, ia, ma, y1, 0); //Set flag = 1 will Calculating the coefficient of Log(a(T))
                    //check if nonlinear iteration fails convergence
                    if (old_chi2 > mrq.Chi2)
                    {
                        if ((old_chi2 - mrq.Chi2) < diff_chi2)
                        {
                            judge = 1;
                            break;
                        }
                    }
                }

                mrq.Lambda = 0;
                mrq.mrqmin2(x1, x2, y, sig, nPoints, a, ia, ma, y1, 0);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Break because of Exception!");
            }
            if (judge == 1)
            {
                a[6] = -4900 * a[4] - 70 * a[5];
                return a;
            }
            else
            {
                MessageBox.Show("no Solution!");
                return error;
            }
        }
    }
}
