using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter06
{
    /// <summary>
    /// 
    /// Content and Chapter	6 Applications of Newton's Law  : Example 6.4
    /// Science, General Physics, TimeOnlySolution,
    /// 
    /// </summary>
    public class Example04

    {  
       private string result;

       public string Result
       {
           get
           {
               return result;
           }
       }

        /// <summary>
        /// Constructor
        /// </summary>
        public Example04()
        {

        }

        public void Compute()
        {
            double miu = 0.5;
            double number = 35.0;

            Velocity maxVelocity = new Velocity();
            // The highest speed on a flat curve is sqrt(mu g r), with r = 35 m and mu = 0.5; that
            // is about 13.1 m/s.
            maxVelocity.X = Math.Sqrt(miu * Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity * number);

            // Result uses +=, so repeated calls append.
            result += Convert.ToString(maxVelocity.mPERs);
            
        } //this ends method compute 

    } //this ends class

} //this ends namespace Fenmerio.Chapter06
