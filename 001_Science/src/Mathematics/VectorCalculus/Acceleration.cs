/*
 * A Vector whose components each come from passing ff to Differentiation at time at. Before each
 * differentiation, Compute stores the component index in the field i. ff reads that index and
 * returns that component of the Velocity recomputed at the trial time, so ff only gives the
 * intended component while Compute is running.
 */
using static Science.Mathematics.Function;
using Science.Mathematics.Calculus;

namespace Science.Mathematics.VectorCalculus
{
    public class Acceleration : Vector
    {
        ToLastType<double, double[]> c;
        double at;
        Velocity v;
        int i = 0;

        public Acceleration(Path path, double time) : base((path.Map(time)).Length)
        {
            c = path.Map;
      
            at = time;
            v = new Velocity(path, at);
        }

        public double At
        {
            set
            {
                at = value;
            }
        }

        public void Compute()
        {
            int num = c(at).Length;

            for (int i = 0; i < num; i++)
            {
                this.i = i;

                ToLastType<double, double> F = new ToLastType<double, double>(ff);
                Differentiation diff = new Differentiation(F, at);
                diff.Compute();
                this[i] = diff.Result;
            }
        }

        private double ff(double t)
        {
            v.At = t;
            v.Compute();
            return v[i];
        }
    }
}
