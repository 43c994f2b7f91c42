/*
 * Finds where the potential 4ε[(σ/x)^12 − (σ/x)^6] is lowest between -100 and 100, with σ = 0.263
 * and ε = 1.51. It then finds the force at one fixed X twice: through the library's
 * PotentialEnergy and Force, and by a hand-written formula. The minimizer, through fff, and the
 * force route both evaluate func, so the two parts use one potential.
 */
using System;
using static Science.Mathematics.Function;
using Science.Mathematics.Calculus;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter08
{
	public class Example11 
	{//Example 8.11 P.212
		string result;
		/// <summary>
		/// sigma and epsilon are read both by func and by the hand-written force line, so a change
		/// to either moves every printed value.
		/// </summary>
		double sigma=0.263,epsilon=1.51;
		//public properties
		public string Result{
			get{ return result;}
		}
		//public methods
		public void Compute()
		{
			DoubleToDouble func=new DoubleToDouble(fff);
			NonlinearSingleVariableFunction FunctionToBeMinimized=new NonlinearSingleVariableFunction(func);	
			FunctionToBeMinimized.FindMinimum(-100,100);
			
			result+=Convert.ToString(FunctionToBeMinimized.MinimumAt)+"nm";
			result+="\r\n"+Convert.ToString(FunctionToBeMinimized.MinimumValue)+"X10^(-22) J"; 
			
			//solve force on particle 1 as a vector
			Scalar.FunctionOfPosition lpf=new Scalar.FunctionOfPosition(this.func);
			PotentialEnergy lp=new PotentialEnergy();
			lp.ScalarFunctionOfPosition=lpf;
			Position lr=new Position();
			lr.X=0.295207474574121;
			lr.Y=0;
			lr.Z=0;
			Force lf=new Force(lp,lr);
			
			result+="\r\n"+Convert.ToString(lf.X)+"X10^(-22) N"; 
			// The derivative −dU/dx of func taken by hand at the same X, printed under lf.X so the
			// two values can be compared.
			result+="\r\n"+Convert.ToString(4*epsilon*(12*Math.Pow(sigma,12)/Math.Pow(lr.X,13)-6*Math.Pow(sigma,6)/Math.Pow(lr.X,7)))+"X10^(-22) N";
		}
		//local helper method
		private double fff(double x)
		{
			Position p=new Position();
			p.X=x;
			Scalar s = func(p);
			return 	s.Magnitude;
		}
		private Scalar func(Position x)
		{
			Scalar s = new Scalar();
			s.Magnitude=4*epsilon*(Math.Pow(sigma/x.X,12)-Math.Pow(sigma/x.X,6));
			return s;
		}
	}
}
