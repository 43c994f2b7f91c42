/*
 * Uses the uncertainty principle to get the energy spread for a 1e-8 s interval. That energy is
 * divided by Planck's constant, so it prints as a frequency.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter40
{
	public class Example09 
	{//Example 40.9 P.1319
		string result;
		//public properties
		public string Result{
			get{ return result;}
		}
		//public methods
		public void Compute()
		{
			Time delatT=new Time();
			delatT.s=1e-8;
			Energy DeltaE=new Energy();
			//delta W=1/4 PI
			DeltaE.VariableQ=true;
			QuantumPhysics.UncertaintyPrinciple(delatT,DeltaE);
			
			result+=Convert.ToString(DeltaE.J/Constant.PlankConstant);
		}
	}
}
