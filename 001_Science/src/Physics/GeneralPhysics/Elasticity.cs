namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Summary description for Elasticity.
	/// </summary>
	public class Elasticity
	{
		/// <summary>
		/// Plain holders for the three moduli. No relation among them is enforced, so each must be
		/// set on its own.
		/// </summary>
		double Y, S, B;

		/// <summary>
		/// constructor
		/// </summary>
		public Elasticity()
		{
		}
		/// <summary>
		/// Young's modulus
		/// </summary>
		public double YoungModulus
		{
			get { return Y; }
			set { Y = value; }
		}
		/// <summary>
		/// shear modulus
		/// </summary>
		public double ShearModulus
		{
			get { return S; }
			set { S = value; }
		}
		/// <summary>
		/// bulk modulus
		/// </summary>
		public double BulkModulus
		{
			get { return B; }
			set { B = value; }
		}
	}
}
