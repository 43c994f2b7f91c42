/*
 * Computes vector calculus numerically on fields and functions that callers pass in as delegates:
 * divergence, curl and gradient at a point, time derivatives and time integrals, and line, surface
 * and volume integrals over parameterized curves, surfaces and volumes. Each public method stores
 * the caller's delegate, any parameterization and any fixed time in static fields. It then hands a
 * private static callback to a PartialDerivative, Derivative, Integration1D or IntegrationMultiD
 * object. The callback unpacks the solver's double or double[] argument, calls the stored delegate
 * and returns one component. All calls share these fields and the scratch Position and Time, so
 * one public call must finish before another begins.
 */
using System;
using Science.Mathematics.Calculus;
using static Science.Mathematics.Function;

namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// All working members are static and the public constructor does nothing, so callers use the
	/// static methods directly.
	/// </summary>
	public class VectorCalculus
	{
		/// <summary>
		/// Scratch position used by the callbacks. Each spatial callback copies the solver's
		/// coordinates into it before calling the stored delegate, and the time-derivative and
		/// time-integral methods set it once to their fixed point. The delegate receives this same
		/// object on every evaluation.
		/// </summary>
		private static Position p = new Position();
		/// <summary>
		/// Scratch time passed to time-dependent delegates. Methods taking a Time copy its seconds
		/// here before computing. The time-derivative and time-integral callbacks overwrite it with
		/// each sample time, so afterwards it holds the last sampled time.
		/// </summary>
		private static Time tm = new Time();
		/// <summary>
		/// These six fields hold the vector (f, ft, fp) and scalar (g, gt, gp) functions passed in
		/// by the current public call. f and g take a position and a time, ft and gt a time only,
		/// and fp and gp a position only. Each is overwritten by the next call that uses it.
		/// </summary>
		private static Vector.Field f;
		private static Vector.FunctionOfTime ft;
		private static Vector.FunctionOfPosition fp;
		private static Scalar.Field g;
		private static Scalar.FunctionOfTime gt;
		private static Scalar.FunctionOfPosition gp;
		/// <summary>
		/// Parameterizations of the current curve (one parameter), surface (two) and volume
		/// (three), each mapping parameter values to a Position. The integrands differentiate them
		/// numerically to get tangents, normals and Jacobians.
		/// </summary>
		private static Line.Parameterization ptp;
		private static Surface.Parameterization p2tp;
		private static Volume.Parameterization p3tp;

		public VectorCalculus()
		{
		}

		/// <summary>
		/// Sums the numerical partial derivatives dFx/dx + dFy/dy + dFz/dz at x, each taken by its
		/// own PartialDerivative over a component callback. For F = (x, 2y, 3z) the terms are 1, 2
		/// and 3, so the returned Magnitude is about 6.
		/// </summary>
		public static Scalar Divergence(Vector v, Position x)
		{
			fp = v.VectorFunctionOfPosition;
			// The solver differentiates with respect to index 0, 1 or 2 of this array, so the x,
			// y, z order here fixes what each WhichDerivative value means.
			double[] at = new double[3] {x.X, x.Y, x.Z};
			Scalar sc = new Scalar();
			double same = 0;
			DoubleAToDouble xf = new DoubleAToDouble(fpx);
			DoubleAToDouble yf = new DoubleAToDouble(fpy);
			DoubleAToDouble zf = new DoubleAToDouble(fpz);
			PartialDerivative pd1 = new PartialDerivative(xf);
			pd1.At = at;
			pd1.WhichDerivative= 0;
			pd1.Compute();
			same = same + pd1.Result;
			PartialDerivative pd2 = new PartialDerivative(yf);
			pd2.At = at;
			pd2.WhichDerivative= 1;
			pd2.Compute();
			same = same + pd2.Result;
			PartialDerivative pd3 = new PartialDerivative(zf);
			pd3.At = at;
			pd3.WhichDerivative = 2;
			pd3.Compute();
			same = same + pd3.Result;
			sc.Magnitude= same;
			return sc;
		}
		/// <summary>
		/// Adapter from the solver's coordinate array to the stored position-only field. It writes
		/// the first three entries into the shared p and returns the X component; fpy and fpz
		/// differ only in the component they return.
		/// </summary>
		private static double fpx(double[] x)
		{
			p.X = x[0];
			p.Y = x[1];
			p.Z = x[2];
			return (fp(p).X);
		}
		private static double fpy(double[] x)
		{
			p.X = x[0];
			p.Y = x[1];
			p.Z = x[2];
			return (fp(p).Y);
		}
		private static double fpz(double[] x)
		{
			p.X = x[0];
			p.Y = x[1];
			p.Z = x[2];
			return (fp(p).Z);
		}

		/// <summary>
		/// Same sum as the position-only overload, but evaluates f at the fixed time t. The time is
		/// copied into tm before any derivative is computed, because fx, fy and fz read tm.
		/// </summary>
		public static Scalar Divergence(Vector v, Position x, Time t)
		{
			// The fully qualified names refer to the same static fields f and tm used elsewhere in
			// the class.
			Science.Physics.GeneralPhysics.VectorCalculus.f = v.VectorField;
			Science.Physics.GeneralPhysics.VectorCalculus.tm.s = t.s;
			// calculate the divergence of the vector field a given, at the position 
			// at the time stated
			double[] at = new double[3] {x.X, x.Y, x.Z};
			Scalar sc = new Scalar();
			double same = 0;
			DoubleAToDouble xf = new DoubleAToDouble(fx);
			DoubleAToDouble yf = new DoubleAToDouble(fy);
			DoubleAToDouble zf = new DoubleAToDouble(fz);
			PartialDerivative pd1 = new PartialDerivative(xf);
			pd1.At = at;
			pd1.WhichDerivative= 0;
			pd1.Compute();
			same = same + pd1.Result;
			PartialDerivative pd2 = new PartialDerivative(yf);
			pd2.At = at;
			pd2.WhichDerivative= 1;
			pd2.Compute();
			same = same + pd2.Result;
			PartialDerivative pd3 = new PartialDerivative(zf);
			pd3.At = at;
			pd3.WhichDerivative = 2;
			pd3.Compute();
			same = same + pd3.Result;
			sc.Magnitude= same;
			return sc;
		}
		/// <summary>
		/// Like fpx, but calls the position-and-time field with the shared tm, so the value depends
		/// on the time last stored there.
		/// </summary>
		private static double fx(double[] x)
		{
			p.X = x[0];
			p.Y = x[1];
			p.Z = x[2];
			return (f(p, tm).X);
		}
		private static double fy(double[] x)
		{
			p.X = x[0];
			p.Y = x[1];
			p.Z = x[2];
			return (f(p, tm).Y);
		}
		private static double fz(double[] x)
		{
			p.X = x[0];
			p.Y = x[1];
			p.Z = x[2];
			return (f(p, tm).Z);
		}
		
		/// <summary>
		/// Builds curly[i, j] = dF_j/dx_i from six partial derivatives and leaves the diagonal
		/// unused at zero. It then forms (dFz/dy - dFy/dz, dFx/dz - dFz/dx, dFy/dx - dFx/dy). For F
		/// = (-y, x, 0), curly[0, 1] = 1 and curly[1, 0] = -1, which gives (0, 0, 2).
		/// </summary>
		public static Vector Curl(Vector v, Position x)
		{
			fp = v.VectorFunctionOfPosition;
			// calculate the curl of the vector field a given, at the position 
			// given
			double[] at = new double[3] {x.X, x.Y, x.Z};
			double[,] curly = new double[3, 3];
			DoubleAToDouble xf = new DoubleAToDouble(fpx);
			DoubleAToDouble yf = new DoubleAToDouble(fpy);
			DoubleAToDouble zf = new DoubleAToDouble(fpz);
			PartialDerivative pd1 = new PartialDerivative(xf);
			pd1.At = at;
			pd1.WhichDerivative= 1;
			pd1.Compute();
			curly[1, 0]= pd1.Result;
			// pd1 is reused for its second derivative by resetting At and WhichDerivative; the
			// first Result has already been copied into curly.
			pd1.At = at;
			pd1.WhichDerivative= 2;
			pd1.Compute();
			curly[2, 0]= pd1.Result;
			PartialDerivative pd2 = new PartialDerivative(yf);
			pd2.At = at;
			pd2.WhichDerivative= 0;
			pd2.Compute();
			curly[0, 1]= pd2.Result;
			pd2.At = at;
			pd2.WhichDerivative = 2;
			pd2.Compute();
			curly[2, 1]= pd2.Result;
			PartialDerivative pd3 = new PartialDerivative(zf);
			pd3.At = at;
			pd3.WhichDerivative= 0;
			pd3.Compute();
			curly[0, 2]= pd3.Result;
			pd3.At = at;
			pd3.WhichDerivative= 1;
			pd3.Compute();
			curly[1, 2]= pd3.Result;
			// Each output component uses the two cross derivatives that involve neither that
			// component of F nor that coordinate.
			Vector sc = new Vector();
			sc.X = curly[1, 2] - curly[2, 1];
			sc.Y = curly[2, 0] - curly[0, 2];
			sc.Z = curly[0, 1] - curly[1, 0];
			return sc;
		}
		/// <summary>
		/// Curl of the position-and-time field at the fixed time t. tm is set before
		/// differentiating because fx, fy and fz read it; the index layout is the same as in the
		/// overload above.
		/// </summary>
		public static Vector Curl(Vector v, Position x, Time t)
		{
			f = v.VectorField;
			tm.s = t.s;
			// calculate the curl of the vector field a given, at the position 
			// given
			double[] at = new double[3] {x.X, x.Y, x.Z};
			double[,] curly = new double[3, 3];
			DoubleAToDouble xf = new DoubleAToDouble(fx);
			DoubleAToDouble yf = new DoubleAToDouble(fy);
			DoubleAToDouble zf = new DoubleAToDouble(fz);
			PartialDerivative pd1 = new PartialDerivative(xf);
			pd1.At = at;
			pd1.WhichDerivative= 1;
			pd1.Compute();
			curly[1, 0]= pd1.Result;
			pd1.At = at;
			pd1.WhichDerivative= 2;
			pd1.Compute();
			curly[2, 0]= pd1.Result;
			PartialDerivative pd2 = new PartialDerivative(yf);
			pd2.At = at;
			pd2.WhichDerivative= 0;
			pd2.Compute();
			curly[0, 1]= pd2.Result;
			pd2.At = at;
			pd2.WhichDerivative = 2;
			pd2.Compute();
			curly[2, 1]= pd2.Result;
			PartialDerivative pd3 = new PartialDerivative(zf);
			pd3.At = at;
			pd3.WhichDerivative= 0;
			pd3.Compute();
			curly[0, 2]= pd3.Result;
			pd3.At = at;
			pd3.WhichDerivative= 1;
			pd3.Compute();
			curly[1, 2]= pd3.Result;
			Vector sc = new Vector();
			sc.X = curly[1, 2] - curly[2, 1];
			sc.Y = curly[2, 0] - curly[0, 2];
			sc.Z = curly[0, 1] - curly[1, 0];
			return sc;
		}

		/// <summary>
		/// Reuses one PartialDerivative over the scalar callback three times, with WhichDerivative
		/// 0, 1 and 2, to get (dphi/dx, dphi/dy, dphi/dz) at x. For phi = x*x + y at (3, 0, 0) the
		/// result is about (6, 1, 0).
		/// </summary>
		public static Vector Gradient(Scalar s, Position x)
		{
			gp = s.ScalarFunctionOfPosition;
			// return the gradient of the scalar function s at position x as a vector
			DoubleAToDouble xxf = new DoubleAToDouble(gps);
			PartialDerivative pd1 = new PartialDerivative(xxf);
			Vector sv = new Vector();
			double[] at = new double[3] {x.X, x.Y, x.Z};
			pd1.At = at;
			pd1.WhichDerivative= 0;
			pd1.Compute();
			sv.X = pd1.Result;
			pd1.At = at;
			pd1.WhichDerivative= 1;
			pd1.Compute();
			sv.Y = pd1.Result;
			pd1.At = at;
			pd1.WhichDerivative= 2;
			pd1.Compute();
			sv.Z = pd1.Result;
			return sv;
		}
		/// <summary>
		/// Copies the solver's coordinates into the shared p and returns the Magnitude of the
		/// position-only scalar function at that point.
		/// </summary>
		private static double gps(double[] x)
		{
			p.X = x[0];
			p.Y = x[1];
			p.Z = x[2];
			return gp(p).Magnitude;
		}
		/// <summary>
		/// Gradient of the position-and-time scalar field at the fixed time t, which is stored in
		/// tm first because gs reads it.
		/// </summary>
		public static Vector Gradient(Scalar s, Position x, Time t)
		{
			g = s.ScalarField;
			tm.s = t.s;
			DoubleAToDouble xxf = new DoubleAToDouble(gs);
			PartialDerivative pd1 = new PartialDerivative(xxf);
			Vector sv = new Vector();
			double[] at = new double[3] {x.X, x.Y, x.Z};
			pd1.At = at;
			pd1.WhichDerivative= 0;
			pd1.Compute();
			sv.X = pd1.Result;
			pd1.At = at;
			pd1.WhichDerivative= 1;
			pd1.Compute();
			sv.Y = pd1.Result;
			pd1.At = at;
			pd1.WhichDerivative= 2;
			pd1.Compute();
			sv.Z = pd1.Result;
			return sv;
		}
		private static double gs(double[] x)
		{
			p.X = x[0];
			p.Y = x[1];
			p.Z = x[2];
			return g(p, tm).Magnitude;
		}

		/// <summary>
		/// Copies x into the shared p once to hold the position fixed, then differentiates each
		/// component of f with respect to time at t.s; fx1, fy1 and fz1 vary only tm. These
		/// callbacks overwrite tm.s with each sample time, so tm does not keep t afterwards.
		/// </summary>
		public static Vector TimePartialDerivative(Vector v, Position x, Time t)
		{
			f = v.VectorField;
			p.X = x.X;
			p.Y = x.Y;
			p.Z = x.Z;
			Vector vx = new Vector();
			DoubleToDouble pdx = new DoubleToDouble(fx1);
			Derivative ddx = new Derivative(pdx);
			ddx.At = t.s;
			ddx.Compute();
			vx.X = ddx.Result;
			DoubleToDouble pdy = new DoubleToDouble(fy1);
			Derivative ddy = new Derivative(pdy);
			ddy.At = t.s;
			ddy.Compute();
			vx.Y = ddy.Result;
			DoubleToDouble pdz = new DoubleToDouble(fz1);
			Derivative ddz = new Derivative(pdz);
			ddz.At = t.s;
			ddz.Compute();
			vx.Z = ddz.Result;
			return vx;
		}
		/// <summary>
		/// Time-only adapter for the fixed position in p. It sets tm to the sampled time and
		/// returns the X component of f; fy1 and fz1 return Y and Z. The three also serve as
		/// integrands for the position-fixed vector TimeIntegral.
		/// </summary>
		private static double fx1(double t)
		{
			tm.s = t;
			return f(p, tm).X;
		}
		private static double fy1(double t)
		{
			tm.s = t;
			return f(p, tm).Y;
		}
		private static double fz1(double t)
		{
			tm.s = t;
			return f(p, tm).Z;
		}
		/// <summary>
		/// Differentiates each component of the time-only vector function at t.s through ftx, fty
		/// and ftz, using one Derivative per component. For r(t) = (t*t, 3t, 0) at t = 2 the result
		/// is about (4, 3, 0).
		/// </summary>
		public static Vector TimeDerivative(Vector v, Time t)
		{
			ft = v.VectorFunctionOfTime;
			Vector vx = new Vector();
			DoubleToDouble pdx = new DoubleToDouble(ftx);
			Derivative ddx = new Derivative(pdx);
			ddx.At = t.s;
			ddx.Compute();
			vx.X = ddx.Result;
			DoubleToDouble pdy = new DoubleToDouble(fty);
			Derivative ddy = new Derivative(pdy);
			ddy.At = t.s;
			ddy.Compute();
			vx.Y = ddy.Result;
			DoubleToDouble pdz = new DoubleToDouble(ftz);
			Derivative ddz = new Derivative(pdz);
			ddz.At = t.s;
			ddz.Compute();
			vx.Z = ddz.Result;
			return vx;
		}
		/// <summary>
		/// Stores the sampled time in the shared tm and returns the X component of ft there.
		/// TimeIntegral(Vector, Time, Time) uses it too.
		/// </summary>
		private static double ftx(double t)
		{
			tm.s = t;
			return ft(tm).X;
		}
		private static double fty(double t)
		{
			tm.s = t;
			return ft(tm).Y;
		}
		private static double ftz(double t)
		{
			tm.s = t;
			return ft(tm).Z;
		}
		/// <summary>
		/// Scalar counterpart of the position-fixed time derivative: x goes into p once, and gs1
		/// varies only the time.
		/// </summary>
		public static Scalar TimePartialDerivative(Scalar s, Position x, Time t)
		{
			g = s.ScalarField;
			p.X = x.X;
			p.Y = x.Y;
			p.Z = x.Z;
			Scalar sx = new Scalar();
			DoubleToDouble pd = new DoubleToDouble(gs1);
			Derivative dd = new Derivative(pd);
			dd.At = t.s;
			dd.Compute();
			sx.Magnitude= dd.Result;
			return sx;
		}
		/// <summary>
		/// Samples the scalar field at the fixed p and the given time. It is also the integrand of
		/// TimeIntegral(Scalar, Position, Time, Time).
		/// </summary>
		private static double gs1(double t)
		{
			tm.s = t;
			return g(p, tm).Magnitude;
		}

		/// <summary>
		/// Differentiates the time-only scalar function at t.s through gts, which writes each
		/// sample time into tm.
		/// </summary>
		public static Scalar TimeDerivative(Scalar s, Time t)
		{
			gt = s.ScalarFunctionOfTime;
			Scalar sx = new Scalar();
			DoubleToDouble pd = new DoubleToDouble(gts);
			Derivative dd = new Derivative(pd);
			dd.At = t.s;
			dd.Compute();
			sx.Magnitude= dd.Result;
			return sx;
		}
		private static double gts(double t)
		{
			tm.s = t;
			return gt(tm).Magnitude;
		}
		/// <summary>
		/// Integrates each component of the time-only vector function from ti.s to tf.s with a
		/// separate Integration1D, reusing the callbacks of TimeDerivative. For v(t) = (2t, 1, 0)
		/// over 0 to 3 the result is about (9, 3, 0).
		/// </summary>
		public static Vector TimeIntegral(Vector v, Time ti, Time tf)
		{
			ft = v.VectorFunctionOfTime;
			Vector vx = new Vector();
			DoubleToDouble pdx = new DoubleToDouble(ftx);
			Integration1D ddx = new Integration1D(pdx, ti.s, tf.s);
			ddx.Compute();
			vx.X = ddx.Result;
			DoubleToDouble pdy = new DoubleToDouble(fty);
			Integration1D ddy = new Integration1D(pdy, ti.s, tf.s);
			ddy.Compute();
			vx.Y = ddy.Result;
			DoubleToDouble pdz = new DoubleToDouble(ftz);
			Integration1D ddz = new Integration1D(pdz, ti.s, tf.s);
			ddz.Compute();
			vx.Z = ddz.Result;
			return vx;
		}
		/// <summary>
		/// Time integral at the fixed point x. x is copied into p once, and fx1, fy1 and fz1 vary
		/// only the time between ti.s and tf.s.
		/// </summary>
		public static Vector TimeIntegral(Vector v, Position x, Time ti, Time tf)
		{
			f = v.VectorField;
			p.X = x.X;
			p.Y = x.Y;
			p.Z = x.Z;
			Vector vx = new Vector();
			DoubleToDouble pdx = new DoubleToDouble(fx1);
			Integration1D ddx = new Integration1D(pdx, ti.s, tf.s);
			ddx.Compute();
			vx.X = ddx.Result;
			DoubleToDouble pdy = new DoubleToDouble(fy1);
			Integration1D ddy = new Integration1D(pdy, ti.s, tf.s);
			ddy.Compute();
			vx.Y = ddy.Result;
			DoubleToDouble pdz = new DoubleToDouble(fz1);
			Integration1D ddz = new Integration1D(pdz, ti.s, tf.s);
			ddz.Compute();
			vx.Z = ddz.Result;
			return vx;
		}

		/// <summary>
		/// Integrates the time-only scalar function from ti.s to tf.s, reusing gts.
		/// </summary>
		public static Scalar TimeIntegral(Scalar s, Time ti, Time tf)
		{
			gt = s.ScalarFunctionOfTime;
			Scalar sx = new Scalar();
			DoubleToDouble pd = new DoubleToDouble(gts);
			Integration1D dd = new Integration1D(pd, ti.s, tf.s);
			dd.Compute();
			sx.Magnitude= dd.Result;
			return sx;
		}
		/// <summary>
		/// Integrates the scalar field over time at the fixed point x, through gs1.
		/// </summary>
		public static Scalar TimeIntegral(Scalar s, Position x, Time ti, Time tf)
		{
			g = s.ScalarField;
			p.X = x.X;
			p.Y = x.Y;
			p.Z = x.Z;
			Scalar sx = new Scalar();
			DoubleToDouble pd = new DoubleToDouble(gs1);
			Integration1D dd = new Integration1D(pd, ti.s, tf.s);
			dd.Compute();
			sx.Magnitude= dd.Result;
			return sx;
		}
		/// <summary>
		/// Returns the vector integral of phi(r(u)) r'(u) du over the line's parameter range, with
		/// one Integration1D pass per component; the same solver is reused by swapping Function.
		/// For phi = 1 and r(u) = (u, 0, 0) on 0 to 2, the integrands are 1, 0 and 0, so the result
		/// is about (2, 0, 0).
		/// </summary>
		public static Vector LineIntegral(Scalar s, Line l)
		{
			gp = s.ScalarFunctionOfPosition;
			ptp = l.ParameterToPosition;
			Vector v = new Vector();
			Integration1D df = new Integration1D();
			df.From = l.ParameterStartValue;
			df.To = l.ParameterEndValue;
			df.Function = new DoubleToDouble(gpvx);
			df.Compute();
			v.X = df.Result;
			df.Function = new DoubleToDouble(gpvy);
			df.Compute();
			v.Y = df.Result;
			df.Function = new DoubleToDouble(gpvz);
			df.Compute();
			v.Z = df.Result;
			return v;
		}
		/// <summary>
		/// One component of the integrand: the scalar at the curve point times dx/du. The tangent
		/// component comes from numerically differentiating givex at the same parameter; gpvy and
		/// gpvz use givey and givez.
		/// </summary>
		private static double gpvx(double para)
		{
			Scalar s = gp(ptp(para));
			Derivative d = new Derivative();
			d.Function = new DoubleToDouble(givex);
			d.At = para;
			d.Compute();
			return s.Magnitude*d.Result;
		}
		private static double gpvy(double para)
		{
			Scalar s = gp(ptp(para));
			Derivative d = new Derivative();
			d.Function = new DoubleToDouble(givey);
			d.At = para;
			d.Compute();
			return s.Magnitude*d.Result;
		}
		private static double gpvz(double para)
		{
			Scalar s = gp(ptp(para));
			Derivative d = new Derivative();
			d.Function = new DoubleToDouble(givez);
			d.At = para;
			d.Compute();
			return s.Magnitude*d.Result;
		}
		/// <summary>
		/// Maps a parameter value to one coordinate of the current curve so that Derivative can
		/// differentiate it; givey and givez return the other two coordinates.
		/// </summary>
		private static double givex(double para)
		{
			Position x = ptp(para);
			return x.X;
		}
		private static double givey(double para)
		{
			Position x = ptp(para);
			return x.Y;
		}
		private static double givez(double para)
		{
			Position x = ptp(para);
			return x.Z;
		}
		/// <summary>
		/// Same integral as the overload above, with the scalar field frozen at time t. The time is
		/// stored in tm before integrating because gvx, gvy and gvz read it.
		/// </summary>
		public static Vector LineIntegral(Scalar s, Line l, Time t)
		{
			g = s.ScalarField;
			ptp = l.ParameterToPosition;
			tm.s = t.s;
			// similar to previous method, but now you have to add the time as well
			Vector v = new Vector();
			Integration1D df = new Integration1D();
			df.From = l.ParameterStartValue;
			df.To = l.ParameterEndValue;
			df.Function = new DoubleToDouble(gvx);
			df.Compute();
			v.X = df.Result;
			df.Function = new DoubleToDouble(gvy);
			df.Compute();
			v.Y = df.Result;
			df.Function = new DoubleToDouble(gvz);
			df.Compute();
			v.Z = df.Result;
			return v;
		}
		/// <summary>
		/// Like gpvx, but evaluates the field at the curve point and the shared time tm.
		/// </summary>
		private static double gvx(double para)
		{
			Scalar s = g(ptp(para), tm);
			Derivative d = new Derivative();
			d.Function = new DoubleToDouble(givex);
			d.At = para;
			d.Compute();
			return s.Magnitude*d.Result;
		}
		private static double gvy(double para)
		{
			Scalar s = g(ptp(para), tm);
			Derivative d = new Derivative();
			d.Function = new DoubleToDouble(givey);
			d.At = para;
			d.Compute();
			return s.Magnitude*d.Result;
		}
		private static double gvz(double para)
		{
			Scalar s = g(ptp(para), tm);
			Derivative d = new Derivative();
			d.Function = new DoubleToDouble(givez);
			d.At = para;
			d.Compute();
			return s.Magnitude*d.Result;
		}
		/// <summary>
		/// Integrates the Magnitude of the Scalar that fpdotv forms from the tangent r'(u) and the
		/// field value F(r(u)) through Vector's * operator. One Integration1D pass covers the
		/// line's parameter range.
		/// </summary>
		public static Scalar LineIntegralDot(Vector v, Line l)
		{
			fp = v.VectorFunctionOfPosition;
			ptp = l.ParameterToPosition;
			Scalar s = new Scalar();
			Integration1D df = new Integration1D();
			df.From = l.ParameterStartValue;
			df.To = l.ParameterEndValue;
			df.Function = new DoubleToDouble(fpdotv);
			df.Compute();
			s.Magnitude= df.Result;
			return s;
		}
		private static double fpdotv(double para)
		{
			Scalar s = givev(para)*fp(ptp(para));
			return s.Magnitude;
		}
		/// <summary>
		/// Builds the tangent r'(u) by differentiating the three coordinate functions of the
		/// current curve at para. One Derivative is reused by switching Function and resetting At
		/// before each Compute.
		/// </summary>
		private static Vector givev(double para)
		{
			Vector v = new Vector();
			Derivative d = new Derivative();
			d.Function = new DoubleToDouble(givex);
			d.At = para;
			d.Compute();
			v.X = d.Result;
			d.Function = new DoubleToDouble(givey);
			d.At = para;
			d.Compute();
			v.Y = d.Result;
			d.Function = new DoubleToDouble(givez);
			d.At = para;
			d.Compute();
			v.Z = d.Result;
			return v;
		}
		/// <summary>
		/// Time-fixed version: f is evaluated at the curve point and at tm, which holds t for the
		/// whole integration.
		/// </summary>
		public static Scalar LineIntegralDot(Vector v, Line l, Time t)
		{
			f = v.VectorField;
			ptp = l.ParameterToPosition;
			tm.s = t.s;
			Scalar s = new Scalar();
			Integration1D df = new Integration1D();
			df.From = l.ParameterStartValue;
			df.To = l.ParameterEndValue;
			df.Function = new DoubleToDouble(fdotv);
			df.Compute();
			s.Magnitude= df.Result;
			return s;
		}
		private static double fdotv(double para)
		{
			Scalar s = givev(para)*f(ptp(para), tm);
			return s.Magnitude;
		}
		/// <summary>
		/// Integrates F(r(u)) % r'(u) over the parameter range, one component per pass of a single
		/// reused solver.
		/// </summary>
		public static Vector LineIntegralCross(Vector v, Line l)
		{
			fp = v.VectorFunctionOfPosition;
			ptp = l.ParameterToPosition;
			Vector o = new Vector();
			Integration1D df = new Integration1D();
			df.From = l.ParameterStartValue;
			df.To = l.ParameterEndValue;
			df.Function = new DoubleToDouble(vcrossfpx);
			df.Compute();
			o.X = df.Result;
			df.Function = new DoubleToDouble(vcrossfpy);
			df.Compute();
			o.Y = df.Result;
			df.Function = new DoubleToDouble(vcrossfpz);
			df.Compute();
			o.Z = df.Result;
			return o;
		}
		/// <summary>
		/// Each component callback recomputes the whole % product and the tangent, then keeps one
		/// component. Every sample therefore costs a field evaluation and three numerical
		/// derivatives. The field value is the left operand and the tangent the right.
		/// </summary>
		private static double vcrossfpx(double para)
		{
			Vector v1= (fp(ptp(para)) % givev(para));
			return v1.X;
		}
		private static double vcrossfpy(double para)
		{
			Vector v1= (fp(ptp(para)) % givev(para));
			return v1.Y;
		}
		private static double vcrossfpz(double para)
		{
			Vector v1= (fp(ptp(para)) % givev(para));
			return v1.Z;
		}

		/// <summary>
		/// Time-fixed variant over f and tm; vcrossfx, vcrossfy and vcrossfz mirror the
		/// position-only callbacks above.
		/// </summary>
		public static Vector LineIntegralCross(Vector v, Line l, Time t)
		{
			f = v.VectorField;
			ptp = l.ParameterToPosition;
			tm.s = t.s;
			Vector o = new Vector();
			Integration1D df = new Integration1D();
			df.From = l.ParameterStartValue;
			df.To = l.ParameterEndValue;
			df.Function = new DoubleToDouble(vcrossfx);
			df.Compute();
			o.X = df.Result;
			df.Function = new DoubleToDouble(vcrossfy);
			df.Compute();
			o.Y = df.Result;
			df.Function = new DoubleToDouble(vcrossfz);
			df.Compute();
			o.Z = df.Result;
			return o;
		}
		private static double vcrossfx(double para)
		{
			Vector v1= (f(ptp(para), tm) % givev(para));
			return v1.X;
		}
		private static double vcrossfy(double para)
		{
			Vector v1= (f(ptp(para), tm) % givev(para));
			return v1.Y;
		}
		private static double vcrossfz(double para)
		{
			Vector v1= (f(ptp(para), tm) % givev(para));
			return v1.Z;
		}

		/// <summary>
		/// Integrates phi(r(u, v)) times the unnormalized normal r_u x r_v over the rectangle of
		/// parameter values. Each component stores the solver's best estimate and its standard
		/// deviation. For phi = 1 and r(u, v) = (u, v, 0) on [0, 1] x [0, 1], r_u = (1, 0, 0) and
		/// r_v = (0, 1, 0), so the normal is (0, 0, 1) and the result is about (0, 0, 1).
		/// </summary>
		public static Vector SurfaceIntegral(Scalar s, Surface sf)
		{
			gp = s.ScalarFunctionOfPosition;
			// calculate the surface integral of the scalar function s
			// over the surface sf
			p2tp = sf.ParameterToPosition;
			Vector v = new Vector();
			IntegrationMultiD ig = new IntegrationMultiD();
			// From and To pair up by index: entry 0 bounds the first surface parameter and entry 1
			// the second, matching para[0] and para[1] in the callbacks.
			double[] pv1 = new double[] { sf.Parameter1StartValue, sf.Parameter2StartValue };
			double[] pv2 = new double[] { sf.Parameter1EndValue, sf.Parameter2EndValue };
			ig.From = pv1;
			ig.To = pv2;
			ig.Function = new DoubleAToDouble(gpjx);
			ig.Compute();
			v.X = ig.BestEstimation;
			v.StandardDeviationOfX = ig.StandardDeviation;
			ig.Function = new DoubleAToDouble(gpjy);
			ig.Compute();
			v.Y = ig.BestEstimation;
			v.StandardDeviationOfY = ig.StandardDeviation;
			ig.Function = new DoubleAToDouble(gpjz);
			ig.Compute();
			v.Z = ig.BestEstimation;
			v.StandardDeviationOfZ = ig.StandardDeviation;
			return v;
		}
		/// <summary>
		/// Coordinate functions of the current surface, used by rd; each evaluates the
		/// parameterization at para[0] and para[1].
		/// </summary>
		private static double gx(double[] para)
		{
			Position v = p2tp(para[0], para[1]);
			return v.X;
		}
		private static double gy(double[] para)
		{
			Position v = p2tp(para[0], para[1]);
			return v.Y;
		}
		private static double gz(double[] para)
		{
			Position v = p2tp(para[0], para[1]);
			return v.Z;
		}
		/// <summary>
		/// Returns d(coordinate xyz)/d(parameter uv) at para by numerical partial differentiation.
		/// xyz 1 selects y, 2 selects z, and any other value falls back to x; uv 0 or 1 picks the
		/// parameter. The locals p and g shadow the static fields of the same names, so the shared
		/// Position and scalar field are not touched here.
		/// </summary>
		private static double rd(double[] para, int xyz, int uv)
		{
			DoubleAToDouble g = new DoubleAToDouble(gx);
			if (xyz== 1)
				g = new DoubleAToDouble(gy);
			if (xyz== 2)
				g = new DoubleAToDouble(gz);
			Science.Mathematics.Calculus.PartialDerivative p = new PartialDerivative();
			p.Function= g;
			p.At = para;
			p.WhichDerivative= uv;
			p.Compute();
			return p.Result;
		}
		/// <summary>
		/// The bracket is y_u z_v - y_v z_u, the x component of r_u x r_v. gpjy and gpjz use z_u
		/// x_v - z_v x_u and x_u y_v - x_v y_u. Each sample computes four partial derivatives for
		/// its component.
		/// </summary>
		private static double gpjx(double[] para)
		{
			return (gp(p2tp(para[0], para[1])).Magnitude*(rd(para, 1, 0)*rd(para, 2, 1)-rd(para, 1, 1)*rd(para, 2, 0)));
		}
		private static double gpjy(double[] para)
		{
			return (gp(p2tp(para[0], para[1])).Magnitude*(rd(para, 2, 0)*rd(para, 0, 1)-rd(para, 2, 1)*rd(para, 0, 0)));
		}
		private static double gpjz(double[] para)
		{
			return (gp(p2tp(para[0], para[1])).Magnitude*(rd(para, 0, 0)*rd(para, 1, 1)-rd(para, 0, 1)*rd(para, 1, 0)));
		}
		/// <summary>
		/// Same integral with the scalar field at time t. tm is set before the three passes because
		/// gjx, gjy and gjz read it.
		/// </summary>
		public static Vector SurfaceIntegral(Scalar s, Surface sf, Time t)
		{
			g = s.ScalarField;
			p2tp = sf.ParameterToPosition;
			tm.s = t.s;
			// calculate the surface integral of the scalar function s
			// over the surface sf
			Vector v = new Vector();
			IntegrationMultiD ig = new IntegrationMultiD();
			double[] pv1 = new double[] { sf.Parameter1StartValue, sf.Parameter2StartValue };
			double[] pv2 = new double[] { sf.Parameter1EndValue, sf.Parameter2EndValue };
			ig.From = pv1;
			ig.To = pv2;
			ig.Function = new DoubleAToDouble(gjx);
			ig.Compute();
			v.X = ig.BestEstimation;
			v.StandardDeviationOfX = ig.StandardDeviation;
			ig.Function = new DoubleAToDouble(gjy);
			ig.Compute();
			v.Y = ig.BestEstimation;
			v.StandardDeviationOfY = ig.StandardDeviation;
			ig.Function = new DoubleAToDouble(gjz);
			ig.Compute();
			v.Z = ig.BestEstimation;
			v.StandardDeviationOfZ = ig.StandardDeviation;
			return v;
		}
		/// <summary>
		/// Same normal components as gpjx, gpjy and gpjz, with the time-dependent field evaluated
		/// at tm.
		/// </summary>
		private static double gjx(double[] para)
		{
			return (g(p2tp(para[0], para[1]), tm).Magnitude*(rd(para, 1, 0)*rd(para, 2, 1)-rd(para, 1, 1)*rd(para, 2, 0)));
		}
		private static double gjy(double[] para)
		{
			return (g(p2tp(para[0], para[1]), tm).Magnitude*(rd(para, 2, 0)*rd(para, 0, 1)-rd(para, 2, 1)*rd(para, 0, 0)));
		}
		private static double gjz(double[] para)
		{
			return (g(p2tp(para[0], para[1]), tm).Magnitude*(rd(para, 0, 0)*rd(para, 1, 1)-rd(para, 0, 1)*rd(para, 1, 0)));
		}
		/// <summary>
		/// Integrand is F . (r_u x r_v), written out component by component. The estimate and its
		/// standard deviation both go into the returned Scalar. The sign follows the parameter
		/// order: swapping the two parameters reverses the normal.
		/// </summary>
		public static Scalar SurfaceIntegralDot(Vector v, Surface sf)
		{
			fp = v.VectorFunctionOfPosition;
			p2tp = sf.ParameterToPosition;
			Scalar s = new Scalar();
			IntegrationMultiD ig = new IntegrationMultiD();
			double[] pv1 = new double[] { sf.Parameter1StartValue, sf.Parameter2StartValue };
			double[] pv2 = new double[] { sf.Parameter1EndValue, sf.Parameter2EndValue };
			ig.From = pv1;
			ig.To = pv2;
			ig.Function = new DoubleAToDouble(fpdotsf);
			ig.Compute();
			s.Magnitude= ig.BestEstimation;
			s.StandardDeviation = ig.StandardDeviation;
			return s;
		}
		/// <summary>
		/// Evaluates the field three times at the same point and computes twelve partial
		/// derivatives per sample. The three brackets are the x, y and z components of r_u x r_v,
		/// as in gpjx.
		/// </summary>
		private static double fpdotsf(double[] para)
		{
			return (fp(p2tp(para[0], para[1])).X*(rd(para, 1, 0)*rd(para, 2, 1)-rd(para, 1, 1)*rd(para, 2, 0))
				+ fp(p2tp(para[0], para[1])).Y*(rd(para, 2, 0)*rd(para, 0, 1)-rd(para, 2, 1)*rd(para, 0, 0))
				+ fp(p2tp(para[0], para[1])).Z*(rd(para, 0, 0)*rd(para, 1, 1)-rd(para, 0, 1)*rd(para, 1, 0)));
		}
		/// <summary>
		/// Flux at the fixed time t; fdotsf reads the time from tm.
		/// </summary>
		public static Scalar SurfaceIntegralDot(Vector v, Surface sf, Time t)
		{
			f = v.VectorField;
			p2tp = sf.ParameterToPosition;
			tm.s = t.s;
			Scalar s = new Scalar();
			IntegrationMultiD ig = new IntegrationMultiD();
			double[] pv1 = new double[] { sf.Parameter1StartValue, sf.Parameter2StartValue };
			double[] pv2 = new double[] { sf.Parameter1EndValue, sf.Parameter2EndValue };
			ig.From = pv1;
			ig.To = pv2;
			ig.Function = new DoubleAToDouble(fdotsf);
			ig.Compute();
			s.Magnitude= ig.BestEstimation;
			s.StandardDeviation = ig.StandardDeviation;
			return s;
		}
		private static double fdotsf(double[] para)
		{
			return (f(p2tp(para[0], para[1]), tm).X*(rd(para, 1, 0)*rd(para, 2, 1)-rd(para, 1, 1)*rd(para, 2, 0))
				+ f(p2tp(para[0], para[1]), tm).Y*(rd(para, 2, 0)*rd(para, 0, 1)-rd(para, 2, 1)*rd(para, 0, 0))
				+ f(p2tp(para[0], para[1]), tm).Z*(rd(para, 0, 0)*rd(para, 1, 1)-rd(para, 0, 1)*rd(para, 1, 0)));
		}

		/// <summary>
		/// Integrates F x (r_u x r_v), the field crossed with the surface normal, written out in
		/// fpcsx, fpcsy and fpcsz.
		/// </summary>
		public static Vector SurfaceIntegralCross(Vector v, Surface sf)
		{
			fp = v.VectorFunctionOfPosition;
			p2tp = sf.ParameterToPosition;
			Vector vc = new Vector();
			IntegrationMultiD ig = new IntegrationMultiD();
			double[] pv1 = new double[] { sf.Parameter1StartValue, sf.Parameter2StartValue };
			double[] pv2 = new double[] { sf.Parameter1EndValue, sf.Parameter2EndValue };
			ig.From = pv1;
			ig.To = pv2;
			ig.Function = new DoubleAToDouble(fpcsx);
			ig.Compute();
			vc.X = ig.BestEstimation;
			vc.StandardDeviationOfX = ig.StandardDeviation;
			ig.Function = new DoubleAToDouble(fpcsy);
			ig.Compute();
			vc.Y = ig.BestEstimation;
			vc.StandardDeviationOfY = ig.StandardDeviation;
			ig.Function = new DoubleAToDouble(fpcsz);
			ig.Compute();
			vc.Z = ig.BestEstimation;
			vc.StandardDeviationOfZ = ig.StandardDeviation;
			return vc;
		}
		/// <summary>
		/// With N = r_u x r_v, returns F_y N_z - F_z N_y. fpcsy gives F_z N_x - F_x N_z and fpcsz
		/// gives F_x N_y - F_y N_x; together they are F x N.
		/// </summary>
		private static double fpcsx(double[] para)
		{
			return (fp(p2tp(para[0], para[1])).Y*(rd(para, 0, 0)*rd(para, 1, 1)-rd(para, 0, 1)*rd(para, 1, 0))
				- fp(p2tp(para[0], para[1])).Z*(rd(para, 2, 0)*rd(para, 0, 1)-rd(para, 2, 1)*rd(para, 0, 0)));
		}
		private static double fpcsy(double[] para)
		{
			return (fp(p2tp(para[0], para[1])).Z*(rd(para, 1, 0)*rd(para, 2, 1)-rd(para, 1, 1)*rd(para, 2, 0))
				- fp(p2tp(para[0], para[1])).X*(rd(para, 0, 0)*rd(para, 1, 1)-rd(para, 0, 1)*rd(para, 1, 0)));
		}
		private static double fpcsz(double[] para)
		{
			return (fp(p2tp(para[0], para[1])).X*(rd(para, 2, 0)*rd(para, 0, 1)-rd(para, 2, 1)*rd(para, 0, 0))
				- fp(p2tp(para[0], para[1])).Y*(rd(para, 1, 0)*rd(para, 2, 1)-rd(para, 1, 1)*rd(para, 2, 0)));
		}
		/// <summary>
		/// Time-fixed counterpart: fcsx, fcsy and fcsz use f at tm with the same component layout.
		/// </summary>
		public static Vector SurfaceIntegralCross(Vector v, Surface sf, Time t)
		{
			f = v.VectorField;
			p2tp = sf.ParameterToPosition;
			tm.s = t.s;
			Vector vc = new Vector();
			IntegrationMultiD ig = new IntegrationMultiD();
			double[] pv1 = new double[] { sf.Parameter1StartValue, sf.Parameter2StartValue };
			double[] pv2 = new double[] { sf.Parameter1EndValue, sf.Parameter2EndValue };
			ig.From = pv1;
			ig.To = pv2;
			ig.Function = new DoubleAToDouble(fcsx);
			ig.Compute();
			vc.X = ig.BestEstimation;
			vc.StandardDeviationOfX = ig.StandardDeviation;
			ig.Function = new DoubleAToDouble(fcsy);
			ig.Compute();
			vc.Y = ig.BestEstimation;
			vc.StandardDeviationOfY = ig.StandardDeviation;
			ig.Function = new DoubleAToDouble(fcsz);
			ig.Compute();
			vc.Z = ig.BestEstimation;
			vc.StandardDeviationOfZ = ig.StandardDeviation;
			return vc;
		}
		private static double fcsx(double[] para)
		{
			return (f(p2tp(para[0], para[1]), tm).Y*(rd(para, 0, 0)*rd(para, 1, 1)-rd(para, 0, 1)*rd(para, 1, 0))
				- f(p2tp(para[0], para[1]), tm).Z*(rd(para, 2, 0)*rd(para, 0, 1)-rd(para, 2, 1)*rd(para, 0, 0)));
		}
		private static double fcsy(double[] para)
		{
			return (f(p2tp(para[0], para[1]), tm).Z*(rd(para, 1, 0)*rd(para, 2, 1)-rd(para, 1, 1)*rd(para, 2, 0))
				- f(p2tp(para[0], para[1]), tm).X*(rd(para, 0, 0)*rd(para, 1, 1)-rd(para, 0, 1)*rd(para, 1, 0)));
		}
		private static double fcsz(double[] para)
		{
			return (f(p2tp(para[0], para[1]), tm).X*(rd(para, 2, 0)*rd(para, 0, 1)-rd(para, 2, 1)*rd(para, 0, 0))
				- f(p2tp(para[0], para[1]), tm).Y*(rd(para, 1, 0)*rd(para, 2, 1)-rd(para, 1, 1)*rd(para, 2, 0)));
		}

		/// <summary>
		/// Integrates phi(r(u, v, w)) |det J| over the box of parameter values, where J holds the
		/// partial derivatives of the volume parameterization. For cylindrical r = (u cos v, u sin
		/// v, w) the determinant is u. So with phi = 1, u in [0, 1], v in [0, 2 pi] and w in [0,
		/// 1], the result is about pi.
		/// </summary>
		public static Scalar VolumeIntegral(Scalar s, Volume vol)
		{
			gp = s.ScalarFunctionOfPosition;
			// calculate the volume integral of the scalar function s
			// over the volume vol
			p3tp = vol.ParameterToPosition;
			Scalar sc = new Scalar();
			IntegrationMultiD ig = new IntegrationMultiD();
			double[] pv1 = new double[] { vol.Parameter1StartValue, vol.Parameter2StartValue, vol.Parameter3StartValue };
			double[] pv2 = new double[] { vol.Parameter1EndValue, vol.Parameter2EndValue, vol.Parameter3EndValue };
			ig.From = pv1;
			ig.To = pv2;
			ig.Function = new DoubleAToDouble(gpvol);
			ig.Compute();
			sc.Magnitude= ig.BestEstimation;
			sc.StandardDeviation = ig.StandardDeviation;
			return sc;
		}
		/// <summary>
		/// Coordinate functions of the current volume, used by rd3; each evaluates the
		/// parameterization at the three parameters.
		/// </summary>
		private static double hx(double[] para)
		{
			Position v = p3tp(para[0], para[1], para[2]);
			return v.X;
		}
		private static double hy(double[] para)
		{
			Position v = p3tp(para[0], para[1], para[2]);
			return v.Y;
		}
		private static double hz(double[] para)
		{
			Position v = p3tp(para[0], para[1], para[2]);
			return v.Z;
		}
		/// <summary>
		/// Same selection rule as rd, applied to the volume: xyz 1 is y, 2 is z, anything else x;
		/// uvw picks parameter 0, 1 or 2. The local p is a PartialDerivative, not the shared
		/// Position.
		/// </summary>
		private static double rd3(double[] para, int xyz, int uvw)
		{
			DoubleAToDouble h = new DoubleAToDouble(hx);
			if (xyz== 1)
				h = new DoubleAToDouble(hy);
			if (xyz== 2)
				h = new DoubleAToDouble(hz);
			Science.Mathematics.Calculus.PartialDerivative p = new PartialDerivative();
			p.Function= h;
			p.At = para;
			p.WhichDerivative= uvw;
			p.Compute();
			return p.Result;
		}
		/// <summary>
		/// rd3(para, i, j) is d x_i / d u_j, so the six products form the 3 x 3 determinant by the
		/// rule of Sarrus. Each call costs 18 numerical partial derivatives.
		/// </summary>
		private static double ja3(double[] para)
		{
			// (dh1/du)(dh2/dv)(dh3/dw)+(dh1/dv)(dh2/dw)(dh3/du)+(dh1/dw)(dh2/du)(dh3/dv)-(dh1/dw)(dh2/dv)(dh3/du)-(dh1/dv)(dh2/du)(dh3/dw)-(dh1/du)(dh2/dw)(dh3/dv)
			return (rd3(para, 0, 0)*rd3(para, 1, 1)*rd3(para, 2, 2)
				+ rd3(para, 0, 1)*rd3(para, 1, 2)*rd3(para, 2, 0)
				+ rd3(para, 1, 0)*rd3(para, 2, 1)*rd3(para, 0, 2)
				- rd3(para, 0, 2)*rd3(para, 1, 1)*rd3(para, 2, 0)
				- rd3(para, 1, 2)*rd3(para, 2, 1)*rd3(para, 0, 0)
				- rd3(para, 0, 1)*rd3(para, 1, 0)*rd3(para, 2, 2));
		}
		/// <summary>
		/// Math.Abs keeps the volume element positive whatever the parameter order. For r = (v, u,
		/// w) the determinant is -1, yet the weight used is 1.
		/// </summary>
		private static double gpvol(double[] para)
		{
			return (gp(p3tp(para[0], para[1], para[2])).Magnitude*Math.Abs(ja3(para)));
		}
		/// <summary>
		/// Volume integral of the scalar field at time t, stored in tm before integrating because
		/// gvol reads it.
		/// </summary>
		public static Scalar VolumeIntegral(Scalar s, Volume vol, Time t)
		{
			g = s.ScalarField;
			p3tp = vol.ParameterToPosition;
			tm.s = t.s;
			// calculate the volume integral of the scalar function s
			// over the volume vol
			Scalar sc = new Scalar();
			IntegrationMultiD ig = new IntegrationMultiD();
			double[] pv1 = new double[] { vol.Parameter1StartValue, vol.Parameter2StartValue, vol.Parameter3StartValue };
			double[] pv2 = new double[] { vol.Parameter1EndValue, vol.Parameter2EndValue, vol.Parameter3EndValue };
			ig.From = pv1;
			ig.To = pv2;
			ig.Function = new DoubleAToDouble(gvol);
			ig.Compute();
			sc.Magnitude= ig.BestEstimation;
			sc.StandardDeviation = ig.StandardDeviation;
			return sc;
		}
		private static double gvol(double[] para)
		{
			return (g(p3tp(para[0], para[1], para[2]), tm).Magnitude*Math.Abs(ja3(para)));
		}

		/// <summary>
		/// Integrates each component of the position-only vector field weighted by |det J|, in
		/// three passes of one solver. Each pass stores its estimate and standard deviation.
		/// </summary>
		public static Vector VolumeIntegral(Vector v, Volume vol)
		{
			fp = v.VectorFunctionOfPosition;
			p3tp = vol.ParameterToPosition;
			Vector vc = new Vector();
			IntegrationMultiD ig = new IntegrationMultiD();
			double[] pv1 = new double[] { vol.Parameter1StartValue, vol.Parameter2StartValue, vol.Parameter3StartValue };
			double[] pv2 = new double[] { vol.Parameter1EndValue, vol.Parameter2EndValue, vol.Parameter3EndValue };
			ig.From = pv1;
			ig.To = pv2;
			ig.Function = new DoubleAToDouble(fpxvol);
			ig.Compute();
			vc.X = ig.BestEstimation;
			vc.StandardDeviationOfX = ig.StandardDeviation;
			ig.Function = new DoubleAToDouble(fpyvol);
			ig.Compute();
			vc.Y = ig.BestEstimation;
			vc.StandardDeviationOfY = ig.StandardDeviation;
			ig.Function = new DoubleAToDouble(fpzvol);
			ig.Compute();
			vc.Z = ig.BestEstimation;
			vc.StandardDeviationOfZ = ig.StandardDeviation;
			return vc;
		}
		/// <summary>
		/// One component of F times the volume element; fpyvol and fpzvol differ only in the
		/// component. Every pass recomputes the 18 partial derivatives of ja3 at each sample.
		/// </summary>
		private static double fpxvol(double[] para)
		{
			return (fp(p3tp(para[0], para[1], para[2])).X*Math.Abs(ja3(para)));
		}
		private static double fpyvol(double[] para)
		{
			return (fp(p3tp(para[0], para[1], para[2])).Y*Math.Abs(ja3(para)));
		}
		private static double fpzvol(double[] para)
		{
			return (fp(p3tp(para[0], para[1], para[2])).Z*Math.Abs(ja3(para)));
		}
		/// <summary>
		/// Time-fixed vector volume integral: tm holds t throughout, and fxvol, fyvol and fzvol
		/// evaluate f at that time.
		/// </summary>
		public static Vector VolumeIntegral(Vector v, Volume vol, Time t)
		{
			f = v.VectorField;
			p3tp = vol.ParameterToPosition;
			tm.s = t.s;
			Vector vc = new Vector();
			IntegrationMultiD ig = new IntegrationMultiD();
			double[] pv1 = new double[] { vol.Parameter1StartValue, vol.Parameter2StartValue, vol.Parameter3StartValue };
			double[] pv2 = new double[] { vol.Parameter1EndValue, vol.Parameter2EndValue, vol.Parameter3EndValue };
			ig.From = pv1;
			ig.To = pv2;
			ig.Function = new DoubleAToDouble(fxvol);
			ig.Compute();
			vc.X = ig.BestEstimation;
			vc.StandardDeviationOfX = ig.StandardDeviation;
			ig.Function = new DoubleAToDouble(fyvol);
			ig.Compute();
			vc.Y = ig.BestEstimation;
			vc.StandardDeviationOfY = ig.StandardDeviation;
			ig.Function = new DoubleAToDouble(fzvol);
			ig.Compute();
			vc.Z = ig.BestEstimation;
			vc.StandardDeviationOfZ = ig.StandardDeviation;
			return vc;
		}
		/// <summary>
		/// Same weighting as fpxvol, with the time-dependent field at tm.
		/// </summary>
		private static double fxvol(double[] para)
		{
			return (f(p3tp(para[0], para[1], para[2]), tm).X*Math.Abs(ja3(para)));
		}
		private static double fyvol(double[] para)
		{
			return (f(p3tp(para[0], para[1], para[2]), tm).Y*Math.Abs(ja3(para)));
		}
		private static double fzvol(double[] para)
		{
			return (f(p3tp(para[0], para[1], para[2]), tm).Z*Math.Abs(ja3(para)));
		}
	}
}
