/*
 * Holds no computation: each Compute call overwrites Result with the fixed text "Read the book!".
 */
namespace Fenmerio.Chapter32 {
    public class Example03
    {
        string result;
        
        public Example03() {}
        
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
