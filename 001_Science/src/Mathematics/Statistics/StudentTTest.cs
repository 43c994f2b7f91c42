/*
 * Runs one of three t-test routines on two samples and copies its statistic and probability into
 * fields. T and Probability read those fields, so they show the result of the most recent For
 * call.
 */
using Science.Mathematics;
using Science.Mathematics.PeldaRa;
using Science.Mathematics.PeldaRa.StatisticalDescriptionOfData;
using Tptest = Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData.Tptest;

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

		public void ForSameVariance(double[] data1, int n1, double[] data2, int n2)
		{
			Ttest ttest= new Ttest();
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

		public void ForCorrelatedData(double[] data1, double[] data2, int n)
		{
			Tptest tptest = new Tptest();
			// The routine takes its count from the arrays, so only the first n pairs are passed.
			double[] d1=new double[n], d2=new double[n];
			// Array.Copy throws if n exceeds either array's length. The routine then works only on
			// these copies, never on the caller's arrays.
			System.Array.Copy(data1,d1,n);
			System.Array.Copy(data2,d2,n);
			tptest.tptest(d1,d2);
			t=tptest.T;
			prob=tptest.Probability;
		}
	}
}
