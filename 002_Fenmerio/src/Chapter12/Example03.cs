using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter12
{
	/// <summary>
	/// Example 12.3 finds the two unknown tensions at the ends of a beam held in static equilibrium
	/// by four forces.
	/// </summary>
	public class Example03 
	{//Example 12.3 P.365
		string result;
		//public properties
		public string Result{
			get{ return result;}
		}
		//public methods
		public void Compute()
		{
			
			//See p.362
			Force[] tension=new Force[4] ;
			Position[] r=new Position[4];
			
			tension[0]=new Force();
			// Both components of the end forces are solver variables; the two middle loads are
			// fixed downward weights.
			tension[0].YVariableQ=true;
			tension[0].XVariableQ=true;
		
			tension[1]=new Force();
			tension[1].Y=-600;
		
			tension[2]=new Force();
			tension[2].Y=-200;
		
			tension[3]=new Force();
			tension[3].YVariableQ=true;
			tension[3].XVariableQ=true;
		
			/////
			r[0]=new Position();
		
			r[1]=new Position();
			r[1].X=2;
		
			r[2]=new Position();
			r[2].X=4;
		
			// Lever arms run along x only, so each torque comes from the y components.
			r[3]=new Position();
			r[3].X=8;
		
			////
			RigidBody RigidBodyObject=new RigidBody();
			//SumOfForce==0 and SumOfTorque==0 
			//Make sure your force components so that the constraint equation(s) is an 'underdermined linear system'
			//All force(tension[]) components seen in the constraint equation(s) must be already declared as variables(True)
			RigidBody.ConstraintFunctionToBeZero[] CF=new RigidBody.ConstraintFunctionToBeZero[1];
			// Extra constraint: force 3 must point along its 53 degree direction, which closes the
			// otherwise underdetermined system.
			CF[0]=new RigidBody.ConstraintFunctionToBeZero(Tension);
			RigidBodyObject.Constraint(CF);
			RigidBodyObject.SolveStaticEquilibrium(r,tension);
			
			result+=Convert.ToString(tension[0].N)+"\r\n";
			result+=Convert.ToString(tension[3].N)+"\r\n";
		
			// Angle of force 0 in degrees; Atan loses the quadrant when X is negative.
			result+=Convert.ToString(Math.Atan(tension[0].Y/tension[0].X)/Math.PI*180)+"\r\n";//degree
		}
		private double Tension(Position[] r,Force[] f){
			double theta=53.0/180*Math.PI;
			return f[3].X*Math.Sin(theta)+f[3].Y*Math.Cos(theta);
		}
	}
}
