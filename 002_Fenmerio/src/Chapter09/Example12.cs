/*
 * Performs no calculation: each Compute call appends the fixed number 55 and a CRLF to Result.
 */
namespace Fenmerio.Chapter09 {
    public class Example12
    {
        string result;
        
        public Example12() {}
        
        public string Result {
        get
            {
                return result;
            }
        }

        public void Compute()
        {            
            result += System.Convert.ToString(55)+"\r\n";
        }
    }
}
