using System;

namespace Science.Physics.GeneralPhysics
{
	/// <summary>Electric dipole moment of consisting of two point charges separated a distance 
	/// </summary>
	public class ElectricDipoleMoment:Vector
	{
		private void  SetDim()
		{
			DimensionMass = 0;
			DimensionLength = 1;
			DimensionTime = 0;
			DimensionCharge = 1;
		}
		
		/// <summary>Constructor. </summary>
		public ElectricDipoleMoment()
		{
			SetDim();
		}

		/// <summary>Constructor. </summary>
		public ElectricDipoleMoment(ElectricCharge q, Displacement l)
			: base()
		{
			SetDim();
			// p = q l. For example, 2e-9 C with l = 0.01 m gives 2e-11 C m.
			X = q.C * l.X;
			Y = q.C * l.Y;
			Z = q.C * l.Z;
		}
		
		/// <summary> Torque on an electric dipole in an electric field.
		/// Notice that there is no net force on the dipole.
		/// </summary>
		public Torque TorqueInElectricField(ElectricField E)
		{
			Torque t = new Torque();
			// Torque is p × E.
			t.X = Y * E.Z - Z * E.Y;
			t.Y = Z * E.X - X * E.Z;
			t.Z = X * E.Y - Y * E.X;
			return t;
		}
		
		/// <summary>Potential energy of an electric dipole in an electric field. </summary>
		public PotentialEnergy PotentialEnergyInElectricField(ElectricField E)
		{
			PotentialEnergy pe = new PotentialEnergy();
			// U = -p·E, which is lowest when p points along E.
			pe.J = - X * E.X - Y * E.Y - Z * E.Z;
			return pe;
		}

		/// <summary>String with units of electric dipole moment </summary>
		public override string ToString()
		{
			return base.ToString() + "(Cm)";
		}
	}
}
