using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter05
{
    /// <summary>
    /// 
    /// Content and Chapter	5 Newton's law of motion  : Example 5.3
    /// Science, General Physics, Vector
    /// 
    /// </summary>
    public class Example03
    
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
       public Example03()
       {

       }


      public void Compute()
      {
	  // No calculation is made; the answer is only a pointer to the text.
	  result = "Read the book!";
      } //this ends method Compute

    } //this ends Class

}//this ends namespace Fenmerio.Chapter05
