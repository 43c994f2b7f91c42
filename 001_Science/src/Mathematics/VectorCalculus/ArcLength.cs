/*
 * Computes the length of a Path between two parameter values by integrating the speed from
 * Velocity with Integration. One Velocity is reused for every sample: ff moves it to parameter t,
 * recomputes it and reads Speed. From and To take effect only on the next Compute, and Result
 * stays 0 until Compute runs.
 */
namespace Science.Mathematics.VectorCalculus
{
    public class ArcLength
    {
        Velocity v;
        double from1, to1;
        double result;

        public ArcLength(Path c, double from, double to)
        {
            v = new Velocity(c, 0);
            from1 = from;
            to1 = to;
        }

        public void Compute()
        {
            Function.ToLastType<double, double> Ff = new Function.ToLastType<double, double>(this.ff);
            Integration Total = new Integration(Ff, from1, to1);
            Total.Compute();
            result = Total.Result;
        }

        double ff(double t)
        {
            v.At = t;
            v.Compute();
            return v.Speed;
        }

        public double From
        {
            set { from1 = value; }
        }

        public double To
        {
            set { to1 = value; }
        }

        public double Result
        {
	        get { return result; }	
        }
    }

}
