using System;
using static Science.Mathematics.Function;
using Science.Mathematics.Calculus;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter06
{
    /// <summary>
    /// 
    /// Content and Chapter  6 Applications of Newton's Law
    /// Science, General Physics, DoubleToDouble
    /// 
    /// </summary>
    public class Example15

    {
       private string result;
       private double tau = 0.0051;
       private double t = 0.0117;
       /// <summary>
       /// The terminal speed is negative, pointing down, with time constant tau; the integral runs
       /// up to t.
       /// </summary>
       private double v_t = -0.05;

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
      public Example15()
      {

      }

        public void Compute()
        {
            double g = Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity;
            
            // This gives -g + 0.9 g, the net acceleration when drag equals 0.9 of the weight.
            result += Convert.ToString(- g + 0.9 * g) + "    ";

            DoubleToDouble f = new DoubleToDouble(VvsT);
            Integration1D dx = new Integration1D(f);
            dx.From = 0.0;
            dx.To = t;
            dx.Compute();
            // The displacement is the integral of v(t) from 0 to t, and it comes out negative.
            result += Convert.ToString(dx.Result);

        } //this ends method compute

        /// <summary>
        /// The parameter t hides the field t, so the integrand uses the integration variable.
        /// </summary>
        private double VvsT(double t)
        {
            return v_t * (1 - Math.Exp(- t / tau ));
        }


   } //this ends Class


} //this ends namespace Fenmerio.Chapter06
