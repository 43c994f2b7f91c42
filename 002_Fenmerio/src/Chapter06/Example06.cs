using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter06
{
	/// <summary>
	/// Hooke's Law with k = 225 Newtopn/kg is acted upon by mass m = 2700 gm.
	/// What is the stretch of the cord due Hooke's Law?
	/// </summary>
	public class Example06
	{
        /// <summary>
        /// string
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example06()
        {
        }
        /// <summary>
        /// Results stored here.
        /// </summary>
        public string Result
        {
            get{return result;}
        }
        /// <summary>
        /// Perfom the computation.
        /// </summary>
        public void Compute()
        {
            double k = 225;// k equals 225 Newtons/kg
            double m = 2700; // mass attached to spring
            // 2700 gm = 2.7 kg; 2.7 / 225 = 0.012.
            double d = m/1000/k;  // displacment parameter of spring, i.e. what spring can dissplace
            double g = Constant.AccelerationOfGravity;
            // y is 0.012 multiplied by the library's gravitational acceleration.
            double y = d*g; // y equals stretch of cord
            // This appends, so a second Compute call concatenates a second number with no
            // separator.
            result += System.Convert.ToString(y);
        }
	}
}
