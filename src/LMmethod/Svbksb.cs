/*
 * Solves a linear system from its singular value decomposition: x = V·diag(1/w)·Uᵀ·b, with u m×n
 * and v n×n.
 */
namespace LMmethod
{
    public class Svbksb
    {
        public Svbksb()
        {
            
        }

        public void svbksb(double[,] u,double[] w,double[,] v,int m, int n, double[] b, double[]x)
		{
			int jj,j,i;
			double s;
			double[]temp=new double[n];

			for(j=0;j<n;j++)
			{
				s=0.0;
				// Zero singular values contribute nothing instead of dividing by zero.
				if ( w[j] != 0.0 )
				{
					for(i=0;i<m;i++) s += u[i,j]*b[i];
					s /= w[j];
				}
				temp[j]=s;
			}
			for(j=0;j<n;j++)
			{
				s=0.0;
				for(jj=0;jj<n;jj++) s += v[j,jj]*temp[jj];
				x[j]=s;
			}
		}
    }
}
