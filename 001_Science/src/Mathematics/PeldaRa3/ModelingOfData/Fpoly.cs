namespace Science.Mathematics.PeldaRa3.ModelingOfData
{
	public class Fpoly
	{
		int fpoly_np = 10;

		public Fpoly() {}

		public double[] fpoly(double x)
		{
			/*Fitting routine for a polynomial of degree fpoly np-1, sampled sequentially at unit spacings;
			here x is an integer-valued double.*/
			int i;
			// The result holds powers x^0 to x^9, ten basis functions for a polynomial fit.
			double[] fx = new double[fpoly_np];
			fx[0] = 1.0;
			// Each power is built from the one before, so x = 2 gives 1, 2, 4, ..., 512.
			for (i = 1; i < fpoly_np; i++) fx[i] = fx[i - 1] * x;
			return fx;
		}
	}
}
