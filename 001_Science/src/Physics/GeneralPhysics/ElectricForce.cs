namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Coulomb force between two point charges.
	/// </summary>
	public class ElectricForce : Force
	{
		/// <summary>
		/// Force on the second charge q2 at r2 exerted by the first charge q1 at r1,
		/// k q1 q2 (r2 - r1)/|r2 - r1|^3. Like charges repel.
		/// </summary>
		public ElectricForce(ElectricCharge q1, Position r1, ElectricCharge q2, Position r2)
		{
			Vector d=(Vector)r2-(Vector)r1;
			double r=d.Norm;
			double factor=Constant.CoulombConstant*q1.C*q2.C/(r*r*r);
			X=factor*d.X;
			Y=factor*d.Y;
			Z=factor*d.Z;
		}
	}
}
