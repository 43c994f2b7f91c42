/*
 * Spreads the mfit by mfit covariance block in the top-left of covar out to the positions j where
 * ia[j] is true, swapping rows and columns from the end. Unfitted entries are left zero; ia is
 * expected to mark exactly mfit entries.
 */
namespace Science.Mathematics.PeldaRa.ModelingOfData
{
	class Covsrt
	{
		public Covsrt(){

		}

		public void covsrt(double[,] covar, int ma, bool[] ia, int mfit){
			int i;
			int k;
			for(i = mfit; i < ma; i++) for(int j = 0; j <= i; j++)
				covar[i,j] = covar[j,i] = 0.0;
			k = mfit - 1;
			for(int j = ma-1; j >= 0; j--){
				if(ia[j]){
					for(i = 0; i < ma; i++){
						double temp = covar[i,k];
						covar[i,k] = covar[i,j];
						covar[i,j] = temp;
					}
					for(i = 0; i < ma; i++){
						double temp = covar[k,i];
						covar[k,i] = covar[j,i];
						covar[j,i] = temp;
					}
					k--;
				}
			}
		}
	}
}
