using static Science.Mathematics.Function;

namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Represents a position vector in 3D space.
	/// </summary>
	public class Position:Vector
	{
		Velocity velo;
		int component;
        private void SetDim()
        {
            this.DimensionMass = 0;
            this.DimensionLength = 1;
            this.DimensionTime = 0;
        }
		public Position()
		{ SetDim();}

		public Position(Vector.FunctionOfTime func):base(func)
		{ SetDim();}

		Science.Mathematics.Calculus.Integration1D obj=new Science.Mathematics.Calculus.Integration1D();
		/// <summary>
		/// Computes the position at tFinal given the velocity as a function of time, initial position at tInitial and the time itself.
		/// </summary>
		public Position(Time tInitial, Position xInitial, Velocity v, Time tFinal)
		{
            SetDim();
			velo = v;
			obj.From = tInitial.s;
			obj.To = tFinal.s;
			DoubleToDouble f2 = new DoubleToDouble(Func2);
			obj.Function = f2;
			// Func2 reads component, so it must be set before each Compute on the shared
			// integrator.
			component=0;
			obj.Compute();
			this.X = xInitial.X + obj.Result;
			component=1;
			obj.Compute();
			this.Y = xInitial.Y + obj.Result;
			component=2;
			obj.Compute();
			this.Z = xInitial.Z + obj.Result;
		}

		private double Func2(double t)
		{
			Time ttt = new Time();
			ttt.s = t;
			// velo is set to time t on every evaluation, so v is left at the last time the
			// integrator sampled.
			velo.Set(ttt);
			if(component==0)
				return velo.X;
			else if(component==1)
				return velo.Y;
			else
				return velo.Z;
		}

		/// <summary>
		/// Value of the position in metre.
		/// </summary>
		public double m
		{
			// Returns the norm, which is the distance from the origin.
			get
			{
				return Norm;
			}
		}

		public override string ToString()
		{
			return base.ToString() + "(m)";
		}
	}
}
