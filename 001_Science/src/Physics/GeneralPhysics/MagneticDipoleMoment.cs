namespace Science.Physics.GeneralPhysics
{
	/// <summary>Magnetic dipole moment of a current loop. </summary>
	public class MagneticDipoleMoment : Vector
	{
		private void SetDim()
		{
			DimensionMass = 0;
			DimensionLength = 2;
			DimensionTime = -1;
			DimensionCharge = 1;
		}

		/// <summary>Constructor, mu = I A for a loop of area vector A. </summary>
		public MagneticDipoleMoment(ElectricCurrent I, AreaVector A)
		{
			SetDim();
			X = I.A * A.X;
			Y = I.A * A.Y;
			Z = I.A * A.Z;
		}

		/// <summary> Torque on a magnetic dipole in a magnetic field, mu x B. </summary>
		public Torque TorqueInMagneticField(MagneticField B)
		{
			Torque t = new Torque();
			t.X = Y * B.Z - Z * B.Y;
			t.Y = Z * B.X - X * B.Z;
			t.Z = X * B.Y - Y * B.X;
			return t;
		}

		/// <summary>String with units of magnetic dipole moment </summary>
		public override string ToString()
		{
			return base.ToString() + "(Am^2)";
		}
	}
}
