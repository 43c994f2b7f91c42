namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData {
	using System;
	using Science.Mathematics.PeldaRa3.SortingAndSelection;
	using Science.Mathematics.PeldaRa3.SpecialFunctions;
	/// <summary>
	/// Summary description for Kstwo.
	/// </summary>
	public class Kstwo{
		private double d, prob;

		public Kstwo() {}

		public double D { get {return d;} }
		public double Probability { get {return prob;} }
		
		/// <summary>
		/// Sorts both inputs in place.
		/// </summary>
		public void kstwo(double [] data1, double [] data2) {
			// Math variables
			Sort sort =new Sort();
			KSdist kspval = new KSdist();


			int j1=0, j2=0;
			int n1=data1.Length, n2=data2.Length;
			double d1, d2, dt, en1, en2, en, fn1=0.0f, fn2=0.0f;
			sort.sort(data1, -1); //If necessary these can be done outside this
			sort.sort(data2, -1); //routine, to save time if you are calling
							 //repeatedly.
			en1=n1;
			en2=n2;
			d=0.0f;
			while (j1 < n1 && j2 <n2) { // in e.g. a Monte Carlo simulation.
				// Tied values are all consumed before the CDFs are compared; when d1 equals d2
				// both arrays advance.
				if ((d1=data1[j1]) <= (d2=data2[j2])) {
					do
						fn1=++j1/en1;
					while (j1 <n1 && d1 == data1[j1]);
				}
				if (d2 <=d1) {
					do
						fn2=++j2/en2;
					while ( j2 <n2 && d2 == data2[j2]);
				}
				if ((dt=Math.Abs(fn2-fn1)) >d) d=dt;
			}
			// Effective sample size; for n1=n2=50 it is 5.
			en=Math.Sqrt(en1*en2/(en1+en2));
			prob=kspval.qks((en+0.12+0.11/en)*d); //Compare with equation(26.3.39).
		}
	}
}
