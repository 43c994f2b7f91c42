using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter23
{
    /// <summary>
    /// 
    /// Content and Chapter	23 Electric Charge and Electric field  : Example 23.1
    /// Conclusion: Coulomb's law is much stronger than Newton law.
    /// The electrostatic force is enormously bigger than the gravitational force.
    /// Science, General Physics, Vector,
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
            ElectricCharge q1 = new ElectricCharge();
            q1.C = -Constant.ElementaryCharge;

            Mass m1 = new Mass();
            m1.kg = Constant.ElectronMass; 

            ElectricCharge q2 = new ElectricCharge();
            q2.C = Constant.ElementaryCharge;

            Mass m2 = new Mass();
            m2.kg = Constant.ProtonMass; 

            Position rFirst = new Position();

            Position rSecond = new Position();
            // The charges sit 5.3e-11 m apart on the x axis, with the first at the origin.
            rSecond.X = 5.3e-11;

            // The electric force between the proton and electron charges is compared with the
            // gravity between their masses. The first line of the result is far larger than the
            // second.
            ElectricForce f = new ElectricForce(q2, rFirst, q1, rSecond);

            Gravitation uf = new Gravitation();

            Vector F = uf.ForceOnSecondByFirst(m2, rFirst, m1, rSecond);


            // Each Compute call appends two lines, because result is never reset.
            result += Convert.ToString(f.N) + "\r\n";
            result += Convert.ToString(F.Norm) + "\r\n";

        } //this ends method compute 

    } //this ends class

} //this ends namespace Fenmerio.Chapter23
