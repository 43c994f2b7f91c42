/*
 * Computes the beat frequency between 440 Hz and 440·√1.01 Hz, |440 − 440·1.004988| ≈ 2.19, and
 * prints it with a CRLF.
 */
namespace Fenmerio.Chapter18 {
    public class Example08
    {
        string result;
        
        public Example08() {}
        
        public string Result {
        get
            {
                return result;
            }
        }

        public void Compute()
        {            
            double f0 = 440;
            
            double df = System.Math.Abs(f0 - f0*System.Math.Sqrt(1.01));
            
            result += System.Convert.ToString(df)+"\r\n";
        }
    }
}
