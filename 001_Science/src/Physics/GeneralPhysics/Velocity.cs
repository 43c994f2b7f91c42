/*
 * Vector velocity in m/s, built from a displacement over a time interval, the time derivative of a
 * position, a starting velocity plus the integral of acceleration, or kinetic energy and mass.
 */
using System;

namespace Science.Physics.GeneralPhysics
{
    /// <summary>
    /// Velocity.
    /// </summary>
	public class Velocity : Vector
	{
		private void SetDim()
		{
			DimensionMass=0;
			DimensionLength=1;
			DimensionTime=-1;
		}

        public Velocity() {SetDim();}
	
        public Velocity(Displacement d, Time t)
		{
			SetDim();
			X=d.X/t.Interval;
			Y=d.Y/t.Interval;
			Z=d.Z/t.Interval;
		}

		public Velocity(Vector.FunctionOfTime func) : base(func){SetDim();}

		public Velocity(Mass m, KineticEnergy k)
		{
			SetDim();
			// Only X is assigned, set to the speed sqrt(2K/m): K = 8 J and m = 4 kg gives 2 m/s.
			X=Math.Sqrt(2.0e0*k.J/m.kg);
		}

		public Velocity(Position r, Time t)
		{
			SetDim();
			Vector vel;
			vel=VectorCalculus.TimeDerivative(r, t);
			X=vel.X;
			Y=vel.Y;
			Z=vel.Z;
		}

		public Velocity(Time tInitial, Velocity vInitial, Acceleration a, Time tFinal)
		{
			SetDim();
			Vector vD;
			vD=VectorCalculus.TimeIntegral(a, tInitial, tFinal);
			X=vInitial.X+vD.X;
			Y=vInitial.Y+vD.Y;
			Z=vInitial.Z+vD.Z;
		}

		public double mPERs {get{return Norm;}}

		public override string ToString()
		{
			return base.ToString()+"(m/s)";
		}
	}
}
