/*
 * Approximates the field of a uniformly charged disk in the plane X = 0 with a two-dimensional
 * numerical integral, and compares it with a closed form. Disk points are polar, with rtheta[0]
 * running from 0 to R and rtheta[1] from 0 to 2π. Compute sets rp first, then runs one
 * IntegrationMultiD per field component and reads each BestEstimation. The integrands share the
 * fields r and rp, overwriting r on every call.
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
    public class Example09
    {
        string result;
        double ke = Constant.CoulombConstant;
        double sigma = 10;
        double R = 2;
        double x = 3.0;
        double y = 1e-11;
        double z = 1e-11;
		Position r = new Position();
        Position rp = new Position();

        public Example09()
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
			rp.X = x;
			rp.Y = y;
			rp.Z = z;
            DoubleAToDouble f = new DoubleAToDouble(funcx);
            IntegrationMultiD fun = new IntegrationMultiD(f);
			// The same from and to arrays are handed to all three integrators.
			double[] from;
			from = new double[2];
			double[] to;
			to = new double[2];
			from[0] = 0;
			from[1] = 0;
			to[0] = R;
			to[1] = 2*Math.PI;
			fun.From = from;
			fun.To = to;
			fun.Compute();
			DoubleAToDouble fy = new DoubleAToDouble(funcy);
			IntegrationMultiD function = new IntegrationMultiD(fy);
			function.From = from;
			function.To = to;
			function.Compute();
			DoubleAToDouble fz = new DoubleAToDouble(funcz);
			IntegrationMultiD functions = new IntegrationMultiD(fz);
			functions.From = from;
			functions.To = to;
			functions.Compute();
			result = result + Convert.ToString(fun.BestEstimation) + "  i + ";
			result = result + Convert.ToString(function.BestEstimation) + "  j + ";
			// The trailing "\r\n " puts a leading space before the closed-form line.
			result = result + Convert.ToString(functions.BestEstimation) + "  k " + "\r\n " ;
			// Closed form 2π·ke·σ·(1 − x/√(x²+R²)): with σ = 10, x = 3 and R = 2 it is 20π(1 −
			// 3/√13) = 62.83·0.168, about 10.55·ke.
			result += Convert.ToString(2*Math.PI*ke*sigma*(1.0-x/Math.Sqrt(x*x+R*R)));
        }


		private double funcx(double[] rtheta)
		{
			r.X = 0.0;
			r.Y = rtheta[0] * Math.Cos(rtheta[1]);
			r.Z = rtheta[0] * Math.Sin(rtheta[1]);
			ElectricCharge q = new ElectricCharge();
			// The charge element is σ times the radius, so σ·ρ dρ dθ summed over the rectangle of
			// polar limits gives the disk's charge.
			q.C = sigma * rtheta[0];
			ElectricField function = new ElectricField(q, r, rp);
			return function.X;
		}

		private double funcy(double[] rtheta)
		{
			r.X = 0.0;
			r.Y = rtheta[0] * Math.Cos(rtheta[1]);
			r.Z = rtheta[0] * Math.Sin(rtheta[1]);
			ElectricCharge q = new ElectricCharge();
			q.C = sigma * rtheta[0];
			ElectricField function = new ElectricField(q, r, rp);
			return function.Y;
		}

		private double funcz(double[] rtheta)
		{
			r.X = 0;
			r.Y = rtheta[0] * Math.Cos(rtheta[1]);
			r.Z = rtheta[0] * Math.Sin(rtheta[1]);
			ElectricCharge q = new ElectricCharge();
			q.C = sigma * rtheta[0];
			ElectricField function = new ElectricField(q, r, rp);
			return function.Z;
		}


	}

}
