using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter03
{
	/// <summary>
	/// Compute sum of three displacement vectors.
	/// </summary>
	public class Example04
	{
        /// <summary>
        /// Result to store.
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example04()
        {
        }
        /// <summary>
        /// Results stored here.
        /// </summary>
        public string Result
        {
            get{return result;}
        }
        /// <summary>
        /// Perfom the computation.
        /// </summary>
        public void Compute()
        {
            Displacement d1 = new Displacement();
            d1.X = 15;
            d1.Y = 30;
            d1.Z = 12;
            Displacement d2 = new Displacement();
            d2.X = 23;
            d2.Y = -14;
            d2.Z = -5;
            Displacement d3 = new Displacement();
            d3.X = -13;
            d3.Y = 15;
            d3.Z = 0.0;
            // The sum is (15+23-13, 30-14+15, 12-5+0) = (25, 31, 7). Its norm squared is 625 + 961
            // + 49 = 1635, which the last line checks.
            Vector d = d1 + (d2 + d3);   // sum of the three displacements
            // Values are separated by single spaces with no trailing newline, so a repeated call
            // runs on directly.
            result += System.Convert.ToString(d.X) + " ";           // x-component of sum
            result += System.Convert.ToString(d.Y) + " ";           // y-component of sum
            result += System.Convert.ToString(d.Z) + " ";           // z-component of sum
            result += System.Convert.ToString(d.Norm) + " ";        // norm of sum

            result += System.Convert.ToString(System.Math.Sqrt(1635)); // result to compare with above
        }
	}
}
