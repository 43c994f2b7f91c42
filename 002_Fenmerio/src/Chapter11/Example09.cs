using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter11
{
    /// <summary>
    /// 
    /// Content and Chapter	11 The law of conservation of angular momementum  : Example 11.09
    /// Science, General Physics, Vector,
    /// 
    /// </summary>
    public class Example09
    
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
        public Example09()
        {

        }


        /// <summary>
        /// This example gives only a statement of the law, with no numbers.
        /// </summary>
        public void Compute()
        {

            // Repeated calls append the message again, since result is never cleared.
            result += "Conservation law of angular momentum.";

        } //this ends method compute 

    } //this ends class

} //this ends namespace Fenmerio.Chapter11
