namespace Science.Physics.GeneralPhysics
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// <para>Specific heat is the heat capacity per unit mass of a material.</para>
	/// </summary>
	public class SpecificHeat : Scalar
	{
		public SpecificHeat ()
		{
		}

		///<summary>
		///<para>This constructor computes the specific heat with heat, mass and temperatures.</para>
		///</summary>
		public SpecificHeat (Heat Q, Mass m, Temperature Ti, Temperature Tf)
		{
			// The absolute value of the quotient keeps the result positive whether the material
			// heats or cools. Equal temperatures divide by zero and give infinity or NaN.
			this.Magnitude = Math.Abs (Q.J / m.kg / (Tf.C - Ti.C));
		}

		public double JPERkgPERCelsius
		{
			set
			{
				Magnitude = value;
			}
			get 
			{
				return Magnitude;
			}
		}

		public override string ToString()
		{
			return base.ToString()+"(J/kg/C)";
		}
	}
}
