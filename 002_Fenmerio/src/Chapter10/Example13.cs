using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter10
{
	/// <summary>
	/// Example 10.13 solves two masses on a string over a pulley with moment of inertia, as six
	/// linear constraints.
	/// </summary>
	public class Example13 
	{//Example 10.13 P.314
		string result;
		//public properties
		public string Result{
			get{ return result;}
		}
		//public methods
		public void Compute()
		{
		/// assume they are extened in y direction	
		/// (-)y direction is positive
		/// m2>m1
		/// m1 m2 are constrained by a massless string
		/// m2 is allowed to be hanging by the string over the edge of a table,
		/// while m1 is on the table just beneath the edge
		///  
		///  ###             ###
		///  ###oooooooooooooo###
		///  ###o             o ### m1
		///  ###        m2        ### 
		///  ###        O         ### t-------axix
		///             r[0]---->
		///  
			
			double g=Constant.AccelerationOfGravity;
			
			Mass[] m=new Mass[2];
			TotalForce[] f=new TotalForce[2];
			Acceleration[] a=new Acceleration[2];
			MomentOfInertia[] moi=new MomentOfInertia[2];
			TotalTorque[] tau=new TotalTorque[2];
			AngularAcceleration[] alpha=new AngularAcceleration[2];
			Position[] r=new Position[4];
	
			////Let's choose some initial guess value of a[0] and a[1]
			
			////assume m[0] is moving down
			m[0]=new Mass();
			m[0].kg = 10;
			////assume m[1] is moving down
			m[1]=new Mass();
			m[1].kg = 40;
			
			//total force in y direction
			//m[0]
			Force[] ff=new Force[2];
			ff[0]=new Force();
			ff[0].ZVariableQ=true;
			ff[1]=new Force();
			// Weight is negative along z; the variable force 0 is the string tension on each mass.
			ff[1].Z=-m[0].kg*g;	
			f[0]=new TotalForce(ff);
			//m[1]
			Force[] ft=new Force[2];
			ft[0]=new Force();
			ft[0].ZVariableQ=true;
			ft[1]=new Force();
			ft[1].Z=-m[1].kg*g;	
			f[1]=new TotalForce(ft);
			
			//The drect acceleration
			a[0]=new Acceleration();//initial value
			a[0].ZVariableQ=true;//variable
			a[1]=new Acceleration();
			a[1].ZVariableQ=true;
			
			//the moment of inertia
			moi[0]=new MomentOfInertia();
			moi[0].XX = 3.5;
			moi[1]=new MomentOfInertia();
			moi[1].XX=3.5;//for example
			
			//the torque
			//m[0]
			Torque[] tauM=new Torque[2];
			tauM[0]=new Torque();//<<0>>
			tauM[0].XVariableQ=true;//<<1>>
			tauM[1]=new Torque();//<<0>>
			tauM[1].XVariableQ=true;
			tau[0]=new TotalTorque(tauM);
			//the torque
			//m[1]
			Torque[] tauT=new Torque[2];
			tauT[0]=new Torque();
			tauT[0].XVariableQ=true;
			tauT[1]=new Torque();
			tauT[1].XVariableQ=true;
			tau[1]=new TotalTorque(tauT);
			
			//the angular acceleration
			alpha[0]=new AngularAcceleration();//initial value
			alpha[0].XVariableQ=true;//variable
			alpha[1]=new AngularAcceleration();
			alpha[1].XVariableQ=true;
			
			////the radius
			//m[0]
			r[0]=new Position();
			// Lever arm for mass 0 is on negative y, so Min0 gives tension times -5 plus torque;
			// the sign convention follows from this.
			r[0].Y=-5;//<<0>>
			//m[1]				
			r[1]=new Position();
			r[1].Z=5;
			r[2]=new Position();
			r[2].Z=5;
			r[3]=new Position();
			r[3].Y=5;
			
			// The solver fills in every member marked VariableQ: the tensions, accelerations,
			// torques and angular accelerations.
			NewtonEquationInvolvingTorque n=new NewtonEquationInvolvingTorque(f,m,a,tau,moi,alpha,r);
			
			//Constraint
			NewtonEquationInvolvingTorque.ConstraintFunctionToBeZero[] CF=new NewtonEquationInvolvingTorque.ConstraintFunctionToBeZero[6];
			
			// Min0 and Min1 tie each string torque to its tension times its lever arm.
			CF[0]=new NewtonEquationInvolvingTorque.ConstraintFunctionToBeZero(Min0);//Eq 6
			CF[1]=new NewtonEquationInvolvingTorque.ConstraintFunctionToBeZero(Min1);
			// Min2 makes the second torque components cancel across the two bodies.
			CF[2]=new NewtonEquationInvolvingTorque.ConstraintFunctionToBeZero(Min2);
			// Min3 is the no-slip rule alpha = a/r, using the same -5 lever arm.
			CF[3]=new NewtonEquationInvolvingTorque.ConstraintFunctionToBeZero(Min3);
			// Min4 forces equal angular accelerations, so both act as one rigid pulley.
			CF[4]=new NewtonEquationInvolvingTorque.ConstraintFunctionToBeZero(Min4);
			// Min5 makes one mass rise as fast as the other falls, since the string is
			// inextensible.
			CF[5]=new NewtonEquationInvolvingTorque.ConstraintFunctionToBeZero(Min5);
			
			n.Constraint(CF);
			n.Solve();//outcome is the direct acceleration of both m[0] and M[1];
			
			/////Eq 9 check
			result+=Convert.ToString(alpha[0].X)+"\r\n";
			result+=Convert.ToString(alpha[1].X)+"\r\n";
			
			////Eq 11 check
			
			result+=Convert.ToString(a[0].Z)+"\r\n";
			// Closed form g(m1-m0)/(m0+m1+2I/r^2) printed beside the solved value; the two lines
			// should agree.
			result+=Convert.ToString(g*(m[1].kg-m[0].kg)/(m[0].kg+m[1].kg+2*moi[0].XX/r[0].Y/r[0].Y))+"\r\n";
			
		}
		private double Min0(TotalForce[] f,Mass[] m,Acceleration[] a,TotalTorque[] tau,MomentOfInertia[] I,AngularAcceleration[] alpha,Position[] radius){
			return f[0].DecomposedForce[0].Z*radius[0].Y+tau[0].DecomposedTorque[1].X;
		}
		private double Min1(TotalForce[] f,Mass[] m,Acceleration[] a,TotalTorque[] tau,MomentOfInertia[] I,AngularAcceleration[] alpha,Position[] radius){
			return f[1].DecomposedForce[0].Z*radius[3].Y+tau[1].DecomposedTorque[1].X;
		}
		private double Min2(TotalForce[] f,Mass[] m,Acceleration[] a,TotalTorque[] tau,MomentOfInertia[] I,AngularAcceleration[] alpha,Position[] radius){
			return tau[0].DecomposedTorque[0].X+tau[1].DecomposedTorque[0].X;
		}
		private double Min3(TotalForce[] f,Mass[] m,Acceleration[] a,TotalTorque[] tau,MomentOfInertia[] I,AngularAcceleration[] alpha,Position[] radius){
			// Dividing by radius[0].Y requires it to be nonzero.
			return alpha[0].X-a[0].Z/radius[0].Y;
		}
		private double Min4(TotalForce[] f,Mass[] m,Acceleration[] a,TotalTorque[] tau,MomentOfInertia[] I,AngularAcceleration[] alpha,Position[] radius){
			return alpha[1].X-alpha[0].X;
		}
		private double Min5(TotalForce[] f,Mass[] m,Acceleration[] a,TotalTorque[] tau,MomentOfInertia[] I,AngularAcceleration[] alpha,Position[] radius){
			return a[0].Z+a[1].Z;
		}
	}
}
