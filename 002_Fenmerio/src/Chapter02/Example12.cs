/*
 * Solves the textbook case of a body thrown straight up at 20 m/s and builds a multi-line Result
 * text. Compute finds when the velocity 20 − g·t reaches zero, then derives the peak height, the
 * total flight time, the return velocity and the state at 5 s. Result is never cleared, so each
 * extra Compute call appends another set of lines.
 */
using System;
using Science.Physics.GeneralPhysics;
using Science.Mathematics.Calculus;

namespace Fenmerio.Chapter02
{
    /// <summary>
    /// 
    /// Content and Chapter	2 Kinematics  : Example 2.12
    /// Science, General Physics, Polynomial Function
    /// 
    /// </summary>
    public class Example12
    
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
        public Example12()
        {

        }

        public void Compute()
        {

            Velocity v = new Velocity();

            v.Z = 20.0;

            // Which appears to pick the coefficient that the next Coefficient assignment fills, so
            // each Which line must come before its value; the result is 20 − g·t.
            PolynomialFunction pf = new PolynomialFunction();
            pf.MaximumPower = 1;
            pf.Which = 0;
            pf.Coefficient = v.Z;
            pf.Which = 1;
            pf.Coefficient = - Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity;
            
            pf.FindRoot();

            // The only root is the time of the peak, t = 20/g, about 2.04 s if g is 9.8.
            result += Convert.ToString(pf.Root[0].Real)+"\r\n";
            result += Convert.ToString(v.Z*pf.Root[0].Real - 0.5 * Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity * pf.Root[0].Real * pf.Root[0].Real)+"\r\n";
            // The path is symmetric, so the flight lasts twice the time to the peak.
            result += Convert.ToString(2.0 * pf.Root[0].Real)+"\r\n";
            // On return the speed matches the launch speed with the opposite sign.
            result += Convert.ToString(-v.Z)+"\r\n";
            result += Convert.ToString(v.Z - Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity * 5.0)+"\r\n";
            result += Convert.ToString(0.0 + v.Z*5.0 - 0.5 * Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity * 5.0 * 5.0)+"\r\n";
                        
        } //this ends method Compute

    } //this ends class

} //this ends namespace Fenmerio.Chapter02
