using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter10
{
    /// <summary>
    /// 
    /// Content and Chapter	10 Rigid Body Rotation  : Example 10.08
    /// Science, General Physics, Vector,
    /// 
    /// </summary>
    public class Example08
    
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
        public Example08()
        {

        }


        public void Compute()
        {

            Mass M = new Mass();
            M.kg = 10;

            RigidBody r = new RigidBody(M);

            Length L = new Length();
            L.m = 5;

            // For a 10 kg rod of 5 m, the moment about its center is M L^2 / 12, about 20.8 kg
            // m^2.
            r.SetRodAboutCenter(L);

            MomentOfInertia I = r.RigidBodyMomentOfInertia;

            Length h = new Length();
            // Moving the axis to the rod's end shifts it by half the length, 2.5 m, which adds M
            // h^2 = 62.5 kg m^2 by the parallel axis theorem.
            h.m = L.m / 2.0;

            MomentOfInertia.ParallelAxisTheorem(I, Science.Physics.GeneralPhysics.UnitVector.j, M, h);

            result += Convert.ToString(I.YY) + "\r\n";
            result += Convert.ToString(I.XX);
            
       } //this ends method compute 

    } //this ends class

} //this ends namespace Fenmerio.Chapter10
