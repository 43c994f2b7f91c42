using System;
using System.Windows.Forms;
namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// The mass of an object is the weighthing factor it provides in F=ma, Newton's 2nd Law of motion
	/// </summary>
	public class Mass:Scalar
	{
		/// <summary>Sets up the dimensions. Mass is a fundamental dimension </summary>
		private void  SetDim()
		{
			DimensionMass = 1;
			DimensionLength = 0;
			DimensionTime = 0;
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public Mass()
		{
			SetDim();
		}
		
		/// <summary>Property: Mass in kg </summary>
		public double kg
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
		
		/// <summary>Constructor </summary>
		/// <param name="rho">Density</param>
		/// <param name="v">Volume</param>
		public Mass(Density rho, Volume v)
		{
			SetDim();
			
			// For example, 1000 kg/m^3 × 0.002 m^3 = 2 kg.
			kg = rho.kgPERmCUBE * v.mCUBE;
		}
		
		/// <summary>String with units of mass </summary>
		public override string ToString()
		{
			return base.ToString() + "(kg)";
		}
	}
}
