using Science.Physics.GeneralPhysics;
using Science.Mathematics.Calculus;

namespace Fenmerio.Chapter09
{
    /// <summary>
    /// 
    /// Content and Chapter	9 Linear momentum and collisions  : Example 9.17
    /// Science, General Physics, Vector,
    /// 
    /// </summary>
    public class Example17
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
        public Example17()
        {

        }


        /// <summary>
        /// No calculation is made; result is assigned rather than appended, so it holds one copy.
        /// </summary>
        public void Compute()
        {
            result = "Read the book!";

        } //this ends method compute 

    } //this ends class

} //this ends namespace Fenmerio.Chapter09
