using System;
using Science.Physics.GeneralPhysics;
using Science.Mathematics.Calculus;

namespace Fenmerio.Chapter04
{
    /// <summary>
    /// 
    /// Content and Chapter	4 Motion in two dimension  : Example 4.2
    /// Science, General Physics, Vector
    /// 
    /// </summary>
    public class Example02
    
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
        public Example02()
        {

        }

        public void Compute()
        {

            Velocity v = new Velocity();
            v.X = 20.0;
            v.Y = 40.0;
            
            // The function is vy - g t; its root is the time at the top of the flight.
            PolynomialFunction pf = new PolynomialFunction();
            pf.MaximumPower = 1;
            pf.Which = 0;
            pf.Coefficient = v.Y;
            pf.Which = 1;
            pf.Coefficient = - Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity;
            
            pf.FindRoot();

            // A symmetric flight over level ground takes twice the time to the peak, about 8.16 s;
            // the range is vx * t, about 163 m.
            double t = 2.0 * pf.Root[0].Real;
            double l = v.X * t;

            result += Convert.ToString(t);
            result += " and " + Convert.ToString(l);

        } //this ends method Compute

    } //this ends class

} //this ends namespace Fenmerio.Chapter04
