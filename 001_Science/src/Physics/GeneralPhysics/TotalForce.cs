using System;

namespace Science.Physics.GeneralPhysics
{
    /// <summary>
    /// Total force.
    /// </summary>
	public class TotalForce : Vector
	{
		private Force[] decomposedForce;
		private int numberOfDecomposedForces;

		private void SetDim()
		{
			DimensionMass=1;
			DimensionLength=1;
			DimensionTime=-2;
		}

		// private variables.
		private double fx=0.0e0, fy=0.0e0, fz=0.0e0;

		/// <summary>
		/// Constructor with no component forces; the sum is zero.
		/// </summary>
		public TotalForce() : this(new Force[0]) {}

		/// <summary>
		/// Constructor.
		/// </summary>
		public TotalForce(Force[] f1)
		{
			SetDim();
			// The array is kept by reference, so later changes to its elements show up in the
			// sums.
			decomposedForce=f1;
			numberOfDecomposedForces=f1.Length;
		}

		/// <summary>
		/// Get force in N.
		/// </summary>
		public double N
		{
			get
			{
				FindComponent();
				return Math.Sqrt(fx*fx+fy*fy+fz*fz);
			}
		}

		/// <summary>
		/// Resums all component forces on every call. Nothing is cached between reads.
		/// </summary>
		private void FindComponent()
		{
			fx=0.0e0;
			fy=0.0e0;
			fz=0.0e0;

			// An empty array gives a zero force.
			for(int i=0; i<decomposedForce.Length; i++)
			{
				fx += decomposedForce[i].X;
				fy += decomposedForce[i].Y;
				fz += decomposedForce[i].Z;
			}
		}

        /// <summary>
        /// Get x component.
        /// </summary>
		public override double X
		{
			get{FindComponent(); return fx;}
			// A stored value is replaced by the sum on the next read of X.
			set{fx=value;}
		}

        /// <summary>
        /// Get y component.
        /// </summary>
		public override double Y
		{
			get{FindComponent(); return fy;}
			set{fy=value;}
		}

        /// <summary>
        /// Get z component.
        /// </summary>
		public override double Z
		{
			get{FindComponent(); return fz;}
			set{fz=value;}
		}

        /// <summary>
        /// Get forces vector.
        /// </summary>
		public Force[] DecomposedForce {get{return decomposedForce;}}

        /// <summary>
        /// Get number of forces.
        /// </summary>
		public int NumberOfDecomposedForces {get{return numberOfDecomposedForces;}}

        /// <summary>
        /// To string.
        /// </summary>
		public override string ToString()
		{
			return base.ToString()+"(N)";
		}
	}
}
