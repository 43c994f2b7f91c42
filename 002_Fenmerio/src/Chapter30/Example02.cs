/*
 * Holds no computation: each Compute call overwrites Result with the fixed text "Read the book!".
 */
namespace Fenmerio.Chapter30 {
    public class Example02
    {
        string result;
        
        public Example02() {}
        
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
