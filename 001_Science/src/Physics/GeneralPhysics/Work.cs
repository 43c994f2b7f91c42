using System;
using System.Windows.Forms;

namespace Science.Physics.GeneralPhysics
{
	/// <summary>The change in a body's energy when it moves a given distance under the action of a specified force </summary>
	public class Work:Scalar
	{
		/// <summary>Sets the dimensions </summary>
		private void  SetDim()
		{
			DimensionMass = 1;
			DimensionLength = 2;
			DimensionTime = - 2;
		}
		
		/// <summary>Constructor. </summary>
		public Work()
		{
			
			SetDim();
		}
		
		/// <summary>Constructor. </summary>
		public Work(Force f, Displacement s)
		{
			SetDim();
			
			// Work is F·s. For example, 10 N acting along a 3 m displacement at 60° gives 15 J.
			Scalar applic = (Vector) f * (Vector) s; // dot product
			Magnitude = applic.Magnitude;
		}
		
		/// <summary>Standard units </summary>
		public double J
		{
			get
			{
				return Magnitude;
			}
			
			set
			{
				Magnitude = value;
			}
		}
		
		/// <summary> Compressive work
		/// PdV
		/// </summary>
		public Work(Pressure p, Volume Vi, Volume Vf)
		{
			// Integrates pressure as a function of volume from Vi to Vf, in cubic metres.
			Science.Mathematics.Calculus.Integration1D pDV = new Science.Mathematics.Calculus.Integration1D(p.InTermsOfVolume);
			pDV.From = Vi.mCUBE;
			pDV.To = Vf.mCUBE;
			pDV.Compute();
			Magnitude = pDV.Result;
			SetDim();
		}
		
		/// <summary>Constructor. </summary>
		public Work(Force f, Line c)
		{
			SetDim();
			
			// Line integral of F·dl along the curve c.
			Scalar applic = VectorCalculus.LineIntegralDot(f, c);
			Magnitude = applic.Magnitude;
		}
		
		/// <summary>String with units of work </summary>
		public override string ToString()
		{
			return base.ToString() + "(J)";
		}
	} // class Work
}
