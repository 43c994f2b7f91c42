using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter20
{
	/// <summary>
	/// Example 20.8
	/// </summary>
	public class Example08
	{
		private string result;

		public Example08 ()
		{
		}

		/// <summary>
		/// Computed result
		/// </summary>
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
			Work w = new Work();
			w.J = -0.01737544843049327;
			result += Convert.ToString(w.J) + "\r\n";

			Heat Q = new Heat();
			Q.J = 11610;
			result += Convert.ToString(Q.J) + "\r\n";

			Energy E = new Energy();
			E.VariableQ = true;
			// First law solves for the unknown energy change from heat and work.
			FundamentalLaw.ThermodynamicsFirstLaw(Q, w, E);
			result += Convert.ToString(E.J) + "\r\n";
		}
	}
}
