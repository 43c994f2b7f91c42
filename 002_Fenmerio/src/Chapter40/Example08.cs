using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter40
{
	/// <summary>
	/// Example 40.8
	/// </summary>
	public class Example08
	{
		private string result;

		public Example08()
		{
		}

		/// <summary>
		/// Computed result
		/// </summary>
		///
		public string Result
		{
			get
			{return result;}
		}
		
		/// <summary>
		/// Solves the problem and sets Result
		/// </summary>
		public void Compute ()
		{
			Momentum p = new Momentum();
			p.X = 0.15*Constant.ElectronMass;

			Position r = new Position(); r.XVariableQ = true;

			// The solver finds the unknown position uncertainty from the given momentum.
			QuantumPhysics.UncertaintyPrinciple(r, p);

			result += Convert.ToString(r.X);
		}
	}
}
