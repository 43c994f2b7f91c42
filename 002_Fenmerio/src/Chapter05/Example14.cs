using System;
using Science.Physics.GeneralPhysics;
using Science.Mathematics.Calculus;

namespace Fenmerio.Chapter05
{
    /// <summary>
    /// 
    /// Content and Chapter	5 Newton's law of motion  : Example 5.14
    /// Science, General Physics, Vector
    /// 
    /// </summary>
    public class Example14

    {  
       private string result;
       private double theta = 0.6108652381980153; //35 degrees
       private double muk = 0.20;
       private double F = 50.0; //Newtons
       private double m1 = 10;  //kg
       private double m2 = 1;   //kg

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
      public Example14()
      {

      }


      public void Compute()
      {

          
          // Newton equation //////////////////////////////////////
          
          TotalForce[] TF = new TotalForce[2];
          
          

          Mass[] m = new Mass[2];

          m[0] = new Mass();
          m[0].kg = m1;

          m[1] = new Mass();
          m[1].kg = m2;

          Acceleration[] a = new Acceleration[2];


          // Forces on block 1: f[0] tension along x, f[1] weight, f[2] normal along y, f[3]
          // friction along x, f[4] the applied force F at angle theta. The Min functions index
          // these slots, so their order must not change.
          Force[] f = new Force[5];
          // For block 1
          f[0] = new Force();
          // Variable components are unknowns to be fixed by the solver and the constraints.
          f[0].XVariableQ = true;
          
          f[1] = new Force();
          f[1].Y = - m[0].kg * Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity;
          
          f[2] = new Force();
          f[2].YVariableQ = true;
          
          f[3] = new Force();
          f[3].XVariableQ = true;
          
          f[4] = new Force();
          f[4].X = F * Math.Cos(theta);
          f[4].Y = F * Math.Sin(theta);

          TF[0] = new TotalForce(f);

          //For block 2
          Force[] f2 = new Force[2];
          f2[0] = new Force();
          f2[0].YVariableQ = true;

          f2[1] = new Force();
          f2[1].Y = - m[1].kg * Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity;

          TF[1] = new TotalForce(f2);

          a[0] = new Acceleration();
          // Block 1 moves along x and block 2 along y; Min4 ties the two values together.
          a[0].XVariableQ = true;

          a[1] = new Acceleration();
          a[1].YVariableQ = true;
          
          // Constraints Functions to be minimized to zero

          NewtonEquation.ConstraintFunctionToBeZero[] g = new NewtonEquation.ConstraintFunctionToBeZero[4];

          // The four constraints match the four unknown force components plus the shared
          // acceleration. Changing the force order breaks the indices used inside them.
          g[0] = new NewtonEquation.ConstraintFunctionToBeZero(Min1);
          g[1] = new NewtonEquation.ConstraintFunctionToBeZero(Min2);
          g[2] = new NewtonEquation.ConstraintFunctionToBeZero(Min3);
          g[3] = new NewtonEquation.ConstraintFunctionToBeZero(Min4);     

          NewtonEquation ne = new NewtonEquation(TF,m,a);
          ne.Constraint(g);
          ne.Solve();

          result += Convert.ToString(a[0].X) + "\r\n";

          // This closed-form answer checks the solver output; the two lines should agree.
          result += Convert.ToString((F*(Math.Cos(theta) + muk * Math.Sin(theta)) - Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity * (m2 + muk * m1))/(m2+m1)) + "\r\n";

      } // this ends method

      /// <summary>
      /// X-axis acceleration for block 1
      /// </summary>
       /// <param name="f">Total force acting on each body: TF[0] or TF[1]</param>
       /// <param name="m">mass array</param>
       /// <param name="a">acceleration array</param>
      private double Min1(TotalForce[] f, Mass[] m, Acceleration[] a)
      {
          // Ties the tension on block 1 to the tension on block 2: TF[0] slot 0 x plus TF[1] slot
          // 0 y.
          return f[0].DecomposedForce[0].X + f[1].DecomposedForce[0].Y;
      }
      
      /// <summary>
      /// Y-axis acceleration for block 2 and bock 1
      /// </summary>
      /// <param name="f">Total force acting on each body: TF[0] or TF[1]</param>
      /// <param name="m">mass array</param>
      /// <param name="a">acceleration array</param>
      private double Min2(TotalForce[] f, Mass[] m, Acceleration[] a)
      {
          // Block 1 does not move vertically, so weight, normal and the y part of F sum to zero.
          return f[0].DecomposedForce[1].Y + f[0].DecomposedForce[2].Y + f[0].DecomposedForce[4].Y;
      }

      /// <summary>
      /// Relashionship of Normal and friction forces due to F and theta
      /// </summary>
      /// <param name="f">Total force acting on each body: TF[0] or TF[1]</param>
      /// <param name="m">mass array</param>
      /// <param name="a">acceleration array</param>
      private double Min3(TotalForce[] f, Mass[] m, Acceleration[] a)
      {
          // Kinetic friction is -muk times the normal force.
          return muk * f[0].DecomposedForce[2].Y + f[0].DecomposedForce[3].X;
      }

      /// <summary>
      /// Acceleration in the block 2 and block 1 are the same
      /// </summary>
      /// <param name="f">Total force acting on each body: TF[0] or TF[1]</param>
      /// <param name="m">mass array</param>
      /// <param name="a">acceleration array</param>
      private double Min4(TotalForce[] f, Mass[] m, Acceleration[] a)
      {
          // The rope is taken as inextensible, so both blocks share the same acceleration
          // magnitude.
          return a[0].X - a[1].Y;
      }

    } //this ends class

} //this ends Namespace Fenmerio.Chapter05
