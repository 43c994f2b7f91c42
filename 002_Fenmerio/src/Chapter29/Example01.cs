/*
 * Computes the magnetic force on a charge of −e moving at 8.0e6 along X through a field of 0.025
 * at 60° from X in the XY plane. The components are printed in the form "Fx  i+ Fy  j+  Fz  k".
 */
namespace Fenmerio.Chapter29 {
    public class Example01
    {
        string result;
        
        public Example01() {}
        
        public string Result {
        get
            {
                return result;
            }
        }

        public void Compute()
        {            
            Science.Physics.GeneralPhysics.ElectricCharge q = new Science.Physics.GeneralPhysics.ElectricCharge();
            q.C = - Science.Physics.GeneralPhysics.Constant.ElementaryCharge;
            
            Science.Physics.GeneralPhysics.Velocity v = new Science.Physics.GeneralPhysics.Velocity();
            v.X = 8.0e6;
            
            Science.Physics.GeneralPhysics.MagneticField B = new Science.Physics.GeneralPhysics.MagneticField();
            // The angle is converted to radians before Cos and Sin, giving B.X = 0.025·0.5 =
            // 0.0125 and B.Y ≈ 0.025·0.866 ≈ 0.02165, with B.Z left default.
            B.X = 0.025*System.Math.Cos(60*System.Math.PI/180.0);
            B.Y = 0.025*System.Math.Sin(60*System.Math.PI/180.0);
            
            Science.Physics.GeneralPhysics.MagneticForce F = new Science.Physics.GeneralPhysics.MagneticForce(q, v, B);
            
            result += System.Convert.ToString(F.X)+"  i+ "+System.Convert.ToString(F.Y)+"  j+  "+System.Convert.ToString(F.Z)+"  k";
        }
    }
}
