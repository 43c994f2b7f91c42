using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter20
{
    /// <summary>
    /// Suppose a shell of food consumed by a worker has total energy 2 million calories 
    /// of food that must be "burned off" by the worker through physical activity or exercises. 
    /// How much high does the worker have to lift a 50 kg barbell if one lift of barbell consumes 
    /// 100% of total energy of food?
    /// </summary>
    public class Example01
	{
        /// <summary>
        /// Result
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example01()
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
            Heat H = new Heat();
            // 2,000,000 cal. H.J holds the same energy in joules.
            H.cal = 2000000;        // total energy of a food
            Mass m = new Mass();
            m.kg = 50;
            Acceleration a = new Acceleration();
            // Gravity is taken along +Y so that F is parallel to s and W comes out positive.
            a.Y = Constant.AccelerationOfGravity; // presumed to be acting verticaly upward on a weight
            Force F = new Force(m, a);
            Displacement s = new Displacement();
            // Each lift is 2 m, so W is the work of one 2 m lift.
            s.Y = 2;                            // displacement in vertical
            Work W = new Work(F, s);
            // This is energy divided by the work of one 2 m lift. It counts such lifts and is not
            // a height in metres.
            double level = H.J / W.J;
            result += System.Convert.ToString(level);
        }
	}
}
