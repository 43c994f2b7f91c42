namespace Science.Mathematics.PeldaRa.PartialDifferentialEquations
{
	/// <summary>
	///		Addint の概要の説明です。
	/// </summary>
	class Addint
	{
		public Addint()
		{
		}

		//Adds the interpolation of the coarser grid correction, res[][], to the current approximation in
		//the fine grid uf.
		public void addint(double[,] uf,double[,] uc,double[,] res,int nf)
		{

			// res is overwritten with the interpolated correction, so whatever it held before is
			// lost.
			Interp interp = new Interp();
			interp.interp(res,uc,nf);
			int j,i;
			for (j=0; j<nf; j++)
				for (i=0; i<nf; i++)
					uf[i,j] += res[i,j];

		}
	}
}
