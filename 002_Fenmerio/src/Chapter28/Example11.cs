/*
 * Holds no computation: each Compute call overwrites Result with the fixed text "Read the book!".
 */
namespace Fenmerio.Chapter28 {
    public class Example11
    {
        string result;
        
        public Example11() {}
        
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
