/*
 * Approximates the field of a charged ring of radius a lying in the plane X = 0, and compares it
 * with a closed form. Compute first fixes the field point rp, then integrates funcx, funcy and
 * funcz over theta from 0 to 2π, each with its own Integration1D. The three integrands share the
 * fields r and rp.
 */
using System;
using Science;
using Science.Physics.GeneralPhysics;
using Science.Mathematics;
using Science.Mathematics.Calculus;
using static Science.Mathematics.Function;
using Constant = Science.Physics.GeneralPhysics.Constant;
namespace Fenmerio.Chapter23
{
    public class Example08
    {
        string result;
        double ke = Constant.CoulombConstant;
        double Q = 10;
        double a = 2;
        double x = 3.0;
        double y = 1e-11;
        double z = 1e-11;
		/// <summary>
		/// Position of the current ring element; each integrand call overwrites all three
		/// components, so nothing carries over between calls.
		/// </summary>
		Position r = new Position();
        Position rp = new Position();

        public Example08()
        {
        }
        public string Result
        {
            get
            {
                return result;
            }
        }

        public void  Compute()
        {
			// The field point sits at x = 3 on the ring's axis, offset by 1e-11 in y and z.
			rp.X = x;
			rp.Y = y;
			rp.Z = z;
            DoubleToDouble func1 = new DoubleToDouble(funcx);
            Integration1D fun = new Integration1D(func1);
			fun.From = 0.0;
			fun.To = 2.0 * Math.PI;
			fun.Compute();
			DoubleToDouble func2 = new DoubleToDouble(funcy);
			Integration1D fun1 = new Integration1D(func2);
			fun1.From = 0.0;
			fun1.To = 2.0 * Math.PI;
			fun1.Compute();
			DoubleToDouble func3 = new DoubleToDouble(funcz);
			Integration1D fun2 = new Integration1D(func3);
			fun2.From = 0.0;
			fun2.To = 2.0 * Math.PI;
			fun2.Compute();
			result = result + Convert.ToString(fun.Result) + "  i + ";
			result = result + Convert.ToString(fun1.Result) + "  j + ";
			result = result + Convert.ToString(fun2.Result) + "  k " + "\r\n";
			// Closed form ke·Q·x/(x²+a²)^1.5 for comparison: with Q = 10, x = 3 and a = 2 it is
			// 30/13^1.5, about 0.640·ke.
			result +=Convert.ToString(ke * Q *x/ Math.Pow(x*x+a*a,1.5));
        }


		private double funcx(double theta)
		{
			r.X = 0.0;
			r.Y = a * Math.Cos(theta);
			r.Z = a * Math.Sin(theta);
			ElectricCharge q = new ElectricCharge();
			// Charge per radian of theta, so summing over the full 2π sweep totals Q.
			q.C = Q / 2.0 / Math.PI;
			ElectricField function = new ElectricField(q, r, rp);
			return function.X;
		}

		private double funcy(double theta)
		{
			r.X = 0.0;
			r.Y = a * Math.Cos(theta);
			r.Z = a * Math.Sin(theta);
			ElectricCharge q = new ElectricCharge();
			q.C = Q / 2.0 / Math.PI;
			ElectricField function = new ElectricField(q, r, rp);
			return function.Y;
		}

		private double funcz(double theta)
		{
			r.X = 0.0;
			r.Y = a * Math.Cos(theta);
			r.Z = a * Math.Sin(theta);
			ElectricCharge q = new ElectricCharge();
			q.C = Q / 2.0 / Math.PI;
			ElectricField function = new ElectricField(q, r, rp);
			return function.Z;
		}
    }
}
