using static Science.Mathematics.Function;
namespace Science.Physics.GeneralPhysics
{
    /// <summary>
    /// Represents a center of mass of a discrete or continuous system.
    /// </summary>
    public class CenterOfMass:Vector
	{
		Scalar.FunctionOfPosition fp;
        private void SetDim()
        {
            this.DimensionMass = 0;
            this.DimensionLength = 1;
            this.DimensionTime = 0;
        }
		public CenterOfMass()
		{
            SetDim();
        }

		/// <summary>
		/// Computes the center of mass of a discrete system of particles.
		/// </summary>
		public CenterOfMass(Mass[] m, Position[] r )
		{
            SetDim();
			double mass = 0.0;
			foreach( Mass mk in m )
				mass += mk.kg;

            double X = 0.0;
            double Y = 0.0;
            double Z = 0.0;
            for (int i = 0; i < m.Length; i++)
            {
                X += m[i].kg * r[i].X;
                Y += m[i].kg * r[i].Y;
                Z += m[i].kg * r[i].Z;
            }
			this.X = X/mass;
			this.Y = Y/mass;
			this.Z = Z/mass;
		}

		/// <summary>
		/// Computes the center of mass of a continuous system using a scalar function of position r as the mass density and a volume v.
		/// </summary>
		public CenterOfMass(Density rho, Volume v)
		{
			SetDim();
			// fp is stored in a field because the Rho, Xrho, Yrho and Zrho delegates read it
			// during integration.
			fp = rho.ScalarFunctionOfPosition;

			Scalar.FunctionOfPosition f1 = new Scalar.FunctionOfPosition(this.Rho);
			Scalar s1 = new Scalar(f1);
			Scalar M = VectorCalculus.VolumeIntegral(s1, v);
			double m = M.Magnitude;

			Scalar.FunctionOfPosition f2 = new Scalar.FunctionOfPosition(this.Xrho);
			Scalar s2 = new Scalar(f2);
			Scalar p2 = VectorCalculus.VolumeIntegral(s2, v);
			this.X = p2.Magnitude/m;
			this.StandardDeviationOfX = p2.StandardDeviation/m;

			Scalar.FunctionOfPosition f3 = new Scalar.FunctionOfPosition(this.Yrho);
			Scalar s3 = new Scalar(f3);
			Scalar p3 = VectorCalculus.VolumeIntegral(s3, v);
			this.Y = p3.Magnitude/m;
			this.StandardDeviationOfY = p3.StandardDeviation/m;

			Scalar.FunctionOfPosition f4 = new Scalar.FunctionOfPosition(this.Zrho);
			Scalar s4 = new Scalar(f4);
			Scalar p4 = VectorCalculus.VolumeIntegral(s4, v);
			this.Z = p4.Magnitude/m;
			this.StandardDeviationOfZ = p4.StandardDeviation/m;
		}

		private Scalar Rho(Position r)
		{
			return fp.Invoke(r);
		}
		private Scalar Xrho(Position r)
		{
			return r.X * fp.Invoke(r);
		}
		private Scalar Yrho(Position r)
		{
			return r.Y * fp.Invoke(r);
		}
		private Scalar Zrho(Position r)
		{
			return r.Z * fp.Invoke(r);
		}
		public override string ToString()
		{
			return base.ToString() + "(m)";
		}
	}
}
