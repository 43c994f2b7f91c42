using System;

namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Summary description for ElectricCharge.
	/// </summary>
	public class ElectricCharge : Scalar
	{
		/// <summary>
		/// dimensions
		/// </summary>
		private void SetDim()
		{
			DimensionMass = 0;
			DimensionLength = 0;
			DimensionTime = 0;
			DimensionCharge = 1;
		}
		/// <summary>
		/// constructor
		/// </summary>
		public ElectricCharge()
		{
			SetDim();
		}
		/// <summary>
		/// constructor, given C = Q/V
		/// </summary>
		public ElectricCharge(Capacitance C, ElectricPotentialDifference V)
		{
			SetDim();
			
			// Q = C*V. For example, 2 F at 3 V gives 6 C.
			this.C = C.F * V.V;
		}
		/// <summary>
		/// electric charge in C = Q / V unit
		/// </summary>
		public double C
		{
			get{ return Magnitude; }
			set{ Magnitude = value; }
		}
		private long qn;
		/// <summary>
		/// quantum number:  q,  q  =  Magnitude / e
		/// </summary>
		public long QuantumNumber
		{
			get
			{
				// Rounds to the nearest whole number of elementary charges. Beyond about 1.5 C
				// the quotient exceeds the long range and Convert.ToInt64 throws.
				qn = Convert.ToInt64(Magnitude / Constant.ElementaryCharge);

				return qn; 
			}
			// Setting replaces Magnitude with exactly qn elementary charges.
			set{ qn = value;  Magnitude = qn * Constant.ElementaryCharge; }
		}
		/// <summary>
		/// to string
		/// </summary>
		public override string ToString()
		{
			return base.ToString() + "(C)";
		}
	}
}
