using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter03
{
    /// <summary>
    /// 
    /// Content and Chapter	3 Vectors  : Example 3.2
    /// Science, General Physics, Vector
    /// 
    /// </summary>
    public class Example02
    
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
       public Example02()
       {

       }

       public void Compute()
       {

            Vector A = new Displacement();
            A.X = 0.0;
            A.Y = 20.0;

            Vector B = new Displacement();
            B.Y = 35.0 * Math.Cos(Math.PI/3.0);
            // B points 60 degrees from +y toward -x, so it has a negative x part and a positive y
            // part.
            B.X = - 35.0 * Math.Sin(Math.PI/3.0);
            
            Vector C = A + B;

            result += Convert.ToString(C.Norm) + "     ";

            // C lies in the second quadrant, where Atan returns a negative angle. Adding pi gives
            // the angle measured from +x, about 129 degrees.
            result += Convert.ToString((Math.Atan(C.Y/C.X) + Math.PI ) * 180.0 / Math.PI );
 
       } //this ends method compute 

    } //this ends class

} //this ends namespace Fenmerio.Chapter03
