/*
 * Solves a static-equilibrium problem for a 20 kg body under four forces of size m·g or 0.4·m·g,
 * two of whose application points are unknown. Three constraint callbacks, P, Mg and Ang, are
 * registered on a RigidBody before SolveStaticEquilibrium runs. The solved point r[2] is then
 * printed as horizontal distance, height and angle in degrees.
 */
namespace Fenmerio.Chapter12 {
    public class Example04
    {
        string result;
        
        public Example04() {}
        
        public string Result {
        get
            {
                return result;
            }
        }

        public void Compute()
        {            
            Science.Physics.GeneralPhysics.Mass m = new Science.Physics.GeneralPhysics.Mass();
            m.kg = 20;
            
            Science.Physics.GeneralPhysics.Length l = new Science.Physics.GeneralPhysics.Length();
            l.m = 12;
            
            double f = 0.4;
            double g = Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity;
            
            Science.Physics.GeneralPhysics.Force[] F = new Science.Physics.GeneralPhysics.Force[4];
            Science.Physics.GeneralPhysics.Position[] r = new Science.Physics.GeneralPhysics.Position[4];
            
            F[0] = new Science.Physics.GeneralPhysics.Force();
            F[0].Y = m.kg*g;
            
            F[1] = new Science.Physics.GeneralPhysics.Force();
            // F[1] and F[2] are equal and opposite at 0.4·20·g = 8·g each, and F[0] and F[3] are
            // ±20·g, so the four forces sum to zero.
            F[1].X = f*m.kg*g;
            
            F[2] = new Science.Physics.GeneralPhysics.Force();
            F[2].X = -f*m.kg*g;
            
            F[3] = new Science.Physics.GeneralPhysics.Force();
            F[3].Y = -m.kg*g;
            
            r[0] = new Science.Physics.GeneralPhysics.Position();

            r[1] = new Science.Physics.GeneralPhysics.Position();

            r[2] = new Science.Physics.GeneralPhysics.Position();
            // Only r[2] and r[3] have X and Y flagged as unknowns; r[0] and r[1] stay
            // default-constructed.
            r[2].XVariableQ = true;
            r[2].YVariableQ = true;
            
            r[3] = new Science.Physics.GeneralPhysics.Position();
            r[3].XVariableQ = true;
            r[3].YVariableQ = true;
            
            Science.Physics.GeneralPhysics.RigidBody RB = new Science.Physics.GeneralPhysics.RigidBody();
            
            Science.Physics.GeneralPhysics.RigidBody.ConstraintFunctionToBeZero[] C = new Science.Physics.GeneralPhysics.RigidBody.ConstraintFunctionToBeZero[3];
            C[0] = new Science.Physics.GeneralPhysics.RigidBody.ConstraintFunctionToBeZero(P);
            C[1] = new Science.Physics.GeneralPhysics.RigidBody.ConstraintFunctionToBeZero(Mg);
            C[2] = new Science.Physics.GeneralPhysics.RigidBody.ConstraintFunctionToBeZero(Ang);
            
            // C is handed to RB here, ahead of the solve call, which itself receives only r and F.
            RB.Constraint(C);
            
            RB.SolveStaticEquilibrium(r,F);
            
            result += System.Convert.ToString(System.Math.Abs(r[2].X))+"\r\n";
            result += System.Convert.ToString(r[2].Y)+"\r\n";
            // The angle is atan(Y/|X|) converted from radians to degrees; with |X| = 0 the
            // division gives ±Infinity and the line prints ±90.
            result += System.Convert.ToString(System.Math.Atan(r[2].Y/System.Math.Abs(r[2].X))/System.Math.PI*180)+"\r\n";
        }
        
        /// <summary>
        /// Zero exactly when r[2] lies at distance 12 from the origin, the same figure as l.m.
        /// </summary>
        double P(Science.Physics.GeneralPhysics.Position[] r, Science.Physics.GeneralPhysics.Force[] f)
        {
            return System.Math.Sqrt(r[2].X*r[2].X+r[2].Y*r[2].Y)-12;
        }

        /// <summary>
        /// Zero exactly when r[3] lies at distance 6 from the origin, half of 12.
        /// </summary>
        double Mg(Science.Physics.GeneralPhysics.Position[] r, Science.Physics.GeneralPhysics.Force[] f)
        {
            return System.Math.Sqrt(r[3].X*r[3].X+r[3].Y*r[3].Y)-6;
        }
        
        /// <summary>
        /// The Z component of r[2] × r[3], which is zero when both points lie on one line through
        /// the origin; for example, (6, 8) and (3, 4) give 6·4 − 3·8 = 0.
        /// </summary>
        double Ang(Science.Physics.GeneralPhysics.Position[] r, Science.Physics.GeneralPhysics.Force[] f)
        {
            return r[2].X*r[3].Y-r[3].X*r[2].Y;
        }
    }
}
