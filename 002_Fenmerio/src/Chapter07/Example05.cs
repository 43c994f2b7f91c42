/*
 * Finds the work done by an inverse-square force −1.3e22/x² along the x axis, for x from 1.5e11 to
 * 2.3e11. The force and the path are handed to Work as delegates. Result is overwritten on each
 * call.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter07
{
    /// <summary>
    /// 
    /// Content and Chapter	7 Work and Kinetic Energy  : Example 7.5
    /// Science, General Physics, TimeOnlySolution,
    /// 
    /// </summary>
    public class Example05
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
       public Example05()
       {

       }


        public void Compute()
        {

            Vector.FunctionOfPosition F = new Vector.FunctionOfPosition(FvsX);
            
            Force f = new Force();
            f.VectorFunctionOfPosition = F;           
            
            Line.Parameterization wrt = new Line.Parameterization(XvsT);
            
            Line l = new Line(wrt);
            // XvsT makes the parameter the x coordinate itself, so these bounds are positions in
            // metres.
            l.ParameterStartValue = 1.5 * Math.Pow(10,11);
            l.ParameterEndValue = 2.3 * Math.Pow(10,11);

            // If Work integrates F·dr, the exact value is 1.3e22·(1/2.3e11 − 1/1.5e11), about
            // −3.0e10 J.
            Work w = new Work(f,l);

            result = Convert.ToString(w.J);
 
        } //this ends method compute 
    
        private Vector FvsX(Position x)
        {
            Vector f = new Vector();
            f.X = -1.3 * Math.Pow(10,22) / x.X/ x.X ;
           
            return f;
        }

        private Position XvsT(double t)
        {
            Position r = new Position();
            r.X = t;

            return r;
        }

    } //this ends class

} //this ends namespace Fenmerio.Chapter07
