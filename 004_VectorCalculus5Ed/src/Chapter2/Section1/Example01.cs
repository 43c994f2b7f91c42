/*
 * Wraps ff in a ToLastType delegate. ff ignores its two arguments and returns 2, so each Compute
 * call at (2.3, 2.4) appends "2" and a line break to result.
 */
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter2.Section1
{
    public class Example01
    {
        string result;

        public Example01()
        {
        }

        // property
        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double,double,double> f = ff;
            
            result += f(2.3, 2.4).ToString() + "\r\n";
        }

        private double ff(double x, double y)
        {
            return 2;
        }
    }
}
