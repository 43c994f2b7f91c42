/*
 * Samples the velocity function at 0 s and 2 s, then reports the average acceleration between them
 * and the instantaneous acceleration at 2 s, one value per line. v and v0 share one function and
 * differ only in the time passed to Set.
 */
namespace Fenmerio.Chapter02 {
using System;
using Science.Physics.GeneralPhysics;
public class Example05 {
	string result;
	public Example05 () {
	}
	public string Result { get { return result; } }
	
	public void Compute () {
		Time t = new Time ();
		Vector.FunctionOfTime  xOft = new Vector.FunctionOfTime(Func);
		// The velocities take the time derivative of x(t), v(t) = -10t.
		Vector.FunctionOfTime  vOfTime = new Vector.FunctionOfTime(VFunc);
		Velocity v = new Velocity ();
		v.VectorFunctionOfTime = vOfTime;
		Velocity v0 = new Velocity ();
		v0.VectorFunctionOfTime = vOfTime;
		
		t.s = 0;
		// At t = 0, VFunc gives 0 m/s; at t = 2 below, it gives −20 m/s.
		v.Set(t);
		result = result + Convert.ToString(v.X) + "\r\n";
		
		t.s = 2.0 ;
		v0.Set(t);
		result = result + Convert.ToString(v0.X)+ "\r\n";
		
		// 2.0 equals the gap between the two sample times, so a 20 m/s change over 2 s gives an
		// average of magnitude 10 m/s².
		t.Interval = 2.0; //Very important
		Acceleration aver = new Acceleration (v0, v, t);
		result = result + Convert.ToString(aver.X)+ "\r\n";
		
		Velocity vOft = new Velocity(vOfTime);
		
		t.s = 2.0;
		// Instantaneous acceleration at t=2 s, derived from the velocity function vOfTime.
		Acceleration ainst = new Acceleration (vOft, t);
		result = result + Convert.ToString(ainst.X);
		
	}
	Vector Func (Time t) {//x(t)=40.0-5.0*t**2
	    Vector res = new Vector ();
	    res.X = 40.0-5.0*t.s*t.s ;
	    res.Y = 0.0;
	    res.Z = 0.0;
	    return res;
	}
	Vector VFunc (Time t) {//v(t)=dx/dt=-10.0*t
	    Vector res = new Vector ();
	    res.X = -10.0*t.s ;
	    res.Y = 0.0;
	    res.Z = 0.0;
	    return res;
	}
}
}
