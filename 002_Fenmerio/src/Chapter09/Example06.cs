using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter09
{
    /// <summary>
    /// 
    /// Content and Chapter	9 Linear momentum and collisions  : Example 9.6
    /// Science, General Physics, Vector,
    /// 
    /// </summary>
    public class Example06
    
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
        public Example06()
        {

        }


        public void Compute()
        {
           
            Mass m1 = new Mass();
            m1.kg = 900.0;
            
            Mass m2 = new Mass();
            m2.kg = 2700.0;
            
            Velocity v1 = new Velocity();
            v1.X = 20.0;
            
            Velocity v2 = new Velocity();
            
            // Momentum before the collision comes only from the 900 kg body at 20 m/s. Momentum
            // after is one combined body of 2700 kg.
            Momentum[] p1= new Momentum[1];
            p1[0] = new Momentum(m1,v1);

            Momentum[] p2= new Momentum[1];
            p2[0] = new Momentum(m2,v2);
            // Only the x component after the collision is solved for by the conservation call.
            p2[0].XVariableQ = true;

            FundamentalLaw.MomentumConservation(p1,p2);
            
            // The solved momentum is divided by the mass: 900 * 20 / 2700 is about 6.67 m/s.
            v2.X = p2[0].X / m2.kg;

            result += Convert.ToString(v2.X);
 
        } //this ends method compute 

    } //this ends class

} //this ends namespace Fenmerio.Chapter09
