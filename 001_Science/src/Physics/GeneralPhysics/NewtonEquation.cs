/*
 * Solves F = ma for the quantities marked as variable among the masses, acceleration components
 * and decomposed force components. Solve counts those unknowns and hands Func to Minimization.
 * Func writes each trial vector back into the caller's objects in the same order. It then sums the
 * squared F − ma residuals and the squares of any constraint delegates. The objects therefore hold
 * the last trial values evaluated.
 */
using System;
using Science.Mathematics.Calculus;
using static Science.Mathematics.Function;

namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// F = ma から　a を求めます。
	/// </summary>
	public class NewtonEquation
	{
		TotalForce[] f;
		Mass[] m;
		Acceleration[] a;
		ConstraintFunctionToBeZero[] cf;

		int numcons = 0;
	
		/// <summary>
		/// A constraint delegate returns a value meant to be zero; Func adds its square to the
		/// objective.
		/// </summary>
		public delegate double ConstraintFunctionToBeZero (TotalForce[] f, Mass[] m, Acceleration[] a);

		public NewtonEquation()
		{
		}

		public NewtonEquation(TotalForce[] ff, Mass[] mm, Acceleration[] aa)
		{
			f = ff;
			m = mm;
			a = aa;
		}

		public void Constraint(ConstraintFunctionToBeZero[] func)
		{
			cf = func;
			numcons = func.Length;
		}

		public void Solve()
		{
			//
			// 未知変数の個数を数える
			//
			int varcount = 0;
			// This counting order must match the order Func reads x in. One variable mass plus an
			// acceleration with only Y variable give varcount 2 and x = (kg, aY).
			for(int i=0; i<m.Length; i++) if(m[i].VariableQ) ++varcount;
			for(int i=0; i<a.Length; i++)
			{
				if(a[i].XVariableQ) ++varcount;
				if(a[i].YVariableQ) ++varcount;
				if(a[i].ZVariableQ) ++varcount;
			}
			for(int i=0; i<f.Length; i++)
			{
				for(int j=0; j<f[i].NumberOfDecomposedForces; j++)
				{
					if(f[i].DecomposedForce[j].XVariableQ) ++varcount;
					if(f[i].DecomposedForce[j].YVariableQ) ++varcount;
					if(f[i].DecomposedForce[j].ZVariableQ) ++varcount;
				}
			}
			//
			// F = ma を解く
			//
			DoubleAToDouble foo = new DoubleAToDouble(Func);
			Minimization min = new Minimization(foo);
			min.NumberOfVariables = varcount;
			double[] c = new double[varcount];
			min.CenterOfInitialSimplex = c;
			min.SizeOfInitialSimplex = 100;

			min.Compute();
		}

		private double Func(double[] x)
		{
			//
			// x[] と質量、加速度、力の値を連結させる
			//
			int k=0;
			for(int i=0; i<m.Length; i++) if(m[i].VariableQ) m[i].kg = x[k++];
			for(int i=0; i<a.Length; i++)
			{
				if(a[i].XVariableQ) a[i].X = x[k++];
				if(a[i].YVariableQ) a[i].Y = x[k++];
				if(a[i].ZVariableQ) a[i].Z = x[k++];
			}
			for(int i=0; i<f.Length; i++)
			{
				for(int j=0; j<f[i].NumberOfDecomposedForces; j++)
				{
					if(f[i].DecomposedForce[j].XVariableQ) f[i].DecomposedForce[j].X = x[k++];
					if(f[i].DecomposedForce[j].YVariableQ) f[i].DecomposedForce[j].Y = x[k++];
					if(f[i].DecomposedForce[j].ZVariableQ) f[i].DecomposedForce[j].Z = x[k++];
				}
			}
			//
			// 制約条件の評価
			//
			double cnstrnt = 0;
			for(int i=0; i<numcons; i++)
			{
				// Each delegate is called twice, once per factor of the square.
				cnstrnt += cf[i](f, m, a) * cf[i](f, m, a);
			}
			//
			// 評価関数を返します。
			//
			return BasicConstraint() + cnstrnt;
		}

		/// <summary>
		/// F = ma の根幹の式です。
		/// </summary>
		private double BasicConstraint()
		{
			double sum = 0;
			// Pairs f[i], m[i] and a[i] by index, so m and a need at least f.Length entries. F =
			// (2,0,0), m = 1, a = (1,0,0) adds 1.
			for(int i=0; i<f.Length; i++)
				sum += (f[i].X - m[i].kg * a[i].X)*(f[i].X - m[i].kg * a[i].X) + 
					(f[i].Y - m[i].kg * a[i].Y)*(f[i].Y - m[i].kg * a[i].Y) + 
					(f[i].Z - m[i].kg * a[i].Z)*(f[i].Z - m[i].kg * a[i].Z);
			return sum;
		}
	}
}
