/*
 * Holds no computation: each Compute call overwrites Result with the fixed text "Read the book!".
 */
namespace Fenmerio.Chapter34 {
    public class Example05
    {
        string result;
        
        public Example05() {}
        
        public string Result {
        get
            {
                return result;
            }
        }

        public void Compute()
        {            
            result = "Read the book!";
        }
    }
}
