using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter02
{
    /// <summary>
    /// 
    /// Content and Chapter	2 Kinematics  : Example 2.1
    /// Science, General Physics, RateOfChange
    /// 
    /// </summary>
    public class Example01
    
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
        public Example01()
        {

        }

        public void Compute()
        {
            Position x1 = new Position();
            x1.X = 30.0;
            
            Position x2 = new Position();
            x2.X = -53.0;
            
            // The displacement is taken as x2 minus x1, judging by the values: -53 - 30 = -83 m.
            Displacement dif = new Displacement(x2,x1);

            result = Convert.ToString(dif.X)+"\r\n";
            
            Time dt = new Time();
            dt.Interval = 50e0;
                    
            // The average velocity is -83 / 50 = -1.66 m/s.
            Velocity v = new Velocity(dif,dt);
            result += Convert.ToString(v.X);
            
        }

    }  //this ends class

} //this ends namespace Fenmerio.Chapter02
