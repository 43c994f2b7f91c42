using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter20
{
    /// <summary>
    /// 
    /// Content and Chapter	20 Maxwell equation : Example 20.10
    /// Science, General Physics, Vector,
    /// </summary>
    public class Example10
    
    {  
       private string result;

       public string Result
       {
           get
           {
               return result;
           }
       }

        /// <summary>
        /// Constructor
        /// </summary>
        public Example10()
        {

        }


        /// <summary>
        /// No calculation is made; the answer is only a pointer to the text.
        /// </summary>
        public void Compute()
        {
            // Repeated calls append the same text again.
            result += "Read the book!";
    
        } //this ends method compute 

    } //this ends class

} //this ends namespace Fenmerio.Chapter20
