/*
 * Performs no calculation: Compute appends the fixed text "Read the book!" to Result, so repeated
 * calls repeat it.
 */
namespace Fenmerio.Chapter26 {
    public class Example10
    {
        string result;
        
        public Example10() {}
        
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
