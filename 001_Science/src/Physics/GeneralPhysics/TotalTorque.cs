using System;

namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Summary description for TotalTorque.
	/// </summary>
	public class TotalTorque : Vector
	{
		/// <summary>
		/// dimensions
		/// </summary>
		private void SetDim()
		{
            // Torque has dimensions kg m^2 s^-2, the same as energy.
            DimensionMass = 1;
            DimensionLength = 2;
            DimensionTime = -2;
		}
		private Torque[] decomposedTorque;
		private int numberOfDecomposedTorques;
		private double tx = 0.0;
		private double ty = 0.0;
		private double tz = 0.0;

		public TotalTorque() : this(new Torque[0]) {}

		public TotalTorque(Torque[] tau)
		{
			SetDim();
			
			decomposedTorque = tau;
			numberOfDecomposedTorques = tau.Length;
		}
		/// <summary>
		/// Recomputed on every read, so changes to the component torques show at once. An empty
		/// array gives the zero vector.
		/// </summary>
		private void FindComponent()
		{
			tx = 0.0;
			ty = 0.0;
			tz = 0.0;
			for(int i = 0; i < decomposedTorque.Length; i++)
			{
				tx += decomposedTorque[i].X;
				ty += decomposedTorque[i].Y;
				tz += decomposedTorque[i].Z;
			}
		}
		/// <summary>
		/// magnitude
		/// </summary>
		public double J
		{
			// This is the magnitude of the summed vector, not the sum of the magnitudes.
			get
			{
				FindComponent();
				return Math.Sqrt(tx * tx + ty * ty + tz * tz);
			}
		}
		/// <summary>
		/// x component
		/// </summary>
		public override double X
		{
			get
			{
				FindComponent();
				return tx;
			}
			// A value set here is lost on the next read, because each getter resums the component
			// torques.
			set
			{
				tx = value;
			}
		}
		/// <summary>
		/// y component
		/// </summary>
		public override double Y
		{
			get
			{
				FindComponent();
				return ty;
			}
			set
			{
				ty = value;
			}
		}
		/// <summary>
		/// z component
		/// </summary>
		public override double Z
		{
			get
			{
				FindComponent();
				return tz;
			}
			set
			{
				tz = value;
			}
		}
		/// <summary>
		/// decomposed torque
		/// </summary>
		public Torque[] DecomposedTorque
		{
			get
			{
				return decomposedTorque;
			}
		}
		/// <summary>
		/// number of decomposed torque
		/// </summary>
		public int NumberOfDecomposedTorques
		{
			get
			{
				return numberOfDecomposedTorques;
			}
		}
		/// <summary>
		/// to string
		/// </summary>
		public override string ToString()
		{
			return base.ToString() + "(Nm)";
		}
	}
}
