/*
 * Computes the field at (0, 1, 0) from a 10 A current along the X axis from x = −1 to x = 2 using
 * BiotSavartLaw. It prints the three components, then a closed-form magnitude for comparison, each
 * on its own line.
 */
namespace Fenmerio.Chapter30 {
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
            Science.Physics.GeneralPhysics.MagneticField B = new Science.Physics.GeneralPhysics.MagneticField();
            
            Science.Physics.GeneralPhysics.Line.Parameterization parameterL2 = new Science.Physics.GeneralPhysics.Line.Parameterization(Line);
            Science.Physics.GeneralPhysics.Line L2 = new Science.Physics.GeneralPhysics.Line(parameterL2);
            L2.ParameterStartValue = -1;
            L2.ParameterEndValue = 2;
            
            Science.Physics.GeneralPhysics.ElectricCurrent i = new Science.Physics.GeneralPhysics.ElectricCurrent();
            i.A = 10;
            
            Science.Physics.GeneralPhysics.Position r = new Science.Physics.GeneralPhysics.Position();
            r.X = 0;
            r.Y = 1;
            r.Z = 0;
            
            B.BiotSavartLaw(i,L2,r);
            
            result += System.Convert.ToString(B.X)+"\r\n";
            result += System.Convert.ToString(B.Y)+"\r\n";
            result += System.Convert.ToString(B.Z)+"\r\n";
            
            // The 1.0 is the distance from the line to r; 1/√2 comes from the end at x = −1
            // (offset 1, distance √2) and 2/√5 from the end at x = 2 (offset 2, distance √5).
            result += System.Convert.ToString(Science.Physics.GeneralPhysics.Constant.PermeabilityOfFreeSpace*i.A/4/System.Math.PI/1.0*(1/System.Math.Sqrt(2) + 2/System.Math.Sqrt(5)))+"\r\n";
        }
        
        /// <summary>
        /// Maps the parameter t straight to x on the X axis, so the parameter range −1 to 2 spans x
        /// = −1 to x = 2.
        /// </summary>
        Science.Physics.GeneralPhysics.Position Line(double t)
        {
            Science.Physics.GeneralPhysics.Position r = new Science.Physics.GeneralPhysics.Position();
            r.X = t;
            r.Y = 0;
            r.Z = 0;
            
            return r;
        }
    }
}
