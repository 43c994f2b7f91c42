using Science.Mathematics;
using Science.Mathematics.PeldaRa;
using Science.Mathematics.PeldaRa.StatisticalDescriptionOfData;

namespace Science.Mathematics.Statistics
{
	public class StudentTTest
	{

		double t;
		double prob;

		public double T
		{
			get
			{
				return t;
			}
		}

		public double Probability
		{
			get
			{
				return prob;
			}
		}

		public StudentTTest()
		{
		}

		/// <summary>
		/// T and Probability hold only the results of the last test run.
		/// </summary>
		public void ForSameVariance(double[] data1, int n1, double[] data2, int n2)
		{
			Ttest ttest= new Ttest();
			// A negative count becomes a huge ulong after the cast.
			ttest.ttest(data1,(ulong)n1,data2,(ulong)n2);
			t = ttest.T;
			prob = ttest.Probability;
		}

		public void ForDifferentVariance(double[] data1, int n1, double[] data2, int n2)
		{
			Tutest tutest = new Tutest();
			tutest.tutest(data1, (ulong)n1, data2, (ulong)n2);
			t = tutest.T;
			prob = tutest.Probability;
		}

		/// <summary>
		/// Both arrays are read in pairs over the same n entries.
		/// </summary>
		public void ForCorrelatedData(double[] data1, double[] data2, int n)
		{
			Tptest tptest = new Tptest();
			tptest.tptest(data1,data2,(ulong)n);
			t=tptest.T;
			prob=tptest.Probability;
		}
	}
}
