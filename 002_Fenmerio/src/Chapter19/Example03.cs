/*
 * Computes the thermal expansion of a 30 m length over 40 degrees and the stress a Young modulus
 * gives for that strain, printed on one line.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;
using Science.Mathematics.Calculus;

namespace Fenmerio.Chapter19
{
	public class Example03
	{
		private string result;
		public string Result
		{
			get{return result;}
		}
		public Example03()
		{
		}
		public void Compute()
		{
			Temperature a = new Temperature();
			a.C=0;
			Temperature b = new Temperature();
			b.C=40;
			Length s= new Length();
			s.m=30;
			double alpha=11E-6;
			Length e = new Length();
			// e = 11E-6 · 30 · (40 − 0) = 0.0132 m, so the first output is 30.0132.
			e.m=alpha*s.m*(b.C-a.C);
			Elasticity elastic = new Elasticity();
			elastic.YoungModulus=2E11;
			// The stress is 2E11 · 0.0132 / 30 = 8.8E7.
			result+=Convert.ToString(s.m+e.m)+"      "+Convert.ToString(elastic.YoungModulus*e.m/s.m);
		}
	}
}
