using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter22
{
    /// <summary>
    /// 
    /// Content and Chapter	22 The first low of thermodynamics  : Example 22.1
    /// Science, General Physics, PressureVolume,
    /// 
    /// </summary>
    public class Example01
    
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
       public Example01()
       {

       }

       public void Compute()
       {
            Heat Qh = new Heat();
            Qh.J = 2000;
            
            Heat Qc = new Heat();
            Qc.J = 1500;

            // The efficiency is the work over the heat in: (2000 - 1500) / 2000 = 0.25.
            double eff = (Qh.J - Qc.J) / Qh.J;

            result += Convert.ToString(eff) + "\r\n";

            // The second line is the work per cycle, 500 J.
            result += Convert.ToString(Qh.J - Qc.J) + "\r\n";
            
       } //this ends method compute 

    } //this ends class

} //this ends Namesapace Fenmerio.Chapter22
