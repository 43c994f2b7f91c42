namespace Science.Mathematics.PeldaRa.PartialDifferentialEquations
{
	/// <summary>
	///		Matsub の概要の説明です。
	/// </summary>
	class Matsub
	{
		public Matsub()
		{
		}
		//subtracts the matrix b[0..n-1][0..n-1] from a[0..n-1][0..n-1] and writes the result of the difference of
		//a[][] and b[][] to c[0..n-1][0..n-1]

		public void matsub(double[,] a,double[,] b,double[,] c,int n)
		{
			int i;
			int j=0;
			// The loops run only over the leading n by n block; c may be the same array as a or b,
			// because each element is read before it is written.
			for (; j<n; j++)
			{
				i=0;
				for (; i<n;i++)
					c[i,j]=a[i,j]-b[i,j];
			}
		}
	}
}
