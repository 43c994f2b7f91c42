using System;
using Science.Physics.GeneralPhysics;
using static Science.Mathematics.Function;
using Science.Mathematics.Calculus;

namespace Fenmerio.Chapter17
{
	/// <summary>
	/// Example 17.5
	/// </summary>
	public class Example05
	{
		private string result;

		public Example05 ()
		{
		}

		/// <summary>
		/// Computed result
		/// </summary>
		public string Result
		{
			get
			{return result;}
		}

		/// <summary>
		/// Solves the problem and sets Result
		/// </summary>
		public void Compute ()
		{
			Frequency fS = new Frequency();
			fS.Hz = 600;
			double y = 15;// height of hammer
			double g = Constant.AccelerationOfGravity;
			Speed v = new Speed();
			// Negative speed means the falling source moves away; speed is g times fall time
			// √(2y/g).
			v.mPERs = -g*Math.Sqrt(2*y/g);// sign must be minus

			Frequency fO = new Frequency();
			fO.VariableQ = true;
			Speed vS = new Speed();
			Sound sound = new Sound();
			sound.DopplerEffect(fS, v, fO, vS);
			result += Convert.ToString(fO.Hz) + "\r\n";

			//df/dt: define speed as a function of time
			DoubleToDouble velocity = new DoubleToDouble(vel);

			Derivative df_dt = new Derivative(velocity);

			// The derivative is taken at the moment the hammer lands.
			df_dt.At = Math.Sqrt(2*y/g);
			df_dt.Compute();

			result += Convert.ToString(df_dt.Result);
		}
		/// <summary>
		/// Observed frequency as a function of time, 600*343/(343+9.8t).
		/// </summary>
		private double vel(double t) {return 600*343.0/(343.0+9.8*t);}
	}
}
