/*
 * Performs no calculation: Compute appends the fixed text "Read the book!" to Result, so repeated
 * calls repeat it.
 */
namespace Fenmerio.Chapter17 {
    public class Example07
    {
        string result;
        
        public Example07() {}
        
        public string Result {
        get
            {
                return result;
            }
        }

        public void Compute()
        {            
            result += "Read the book!";
        }
    }
}
