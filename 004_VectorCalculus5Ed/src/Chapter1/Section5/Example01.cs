/*
 * Checks lengths and the product of two 4-dimensional vectors, printing each computed length
 * beside its exact square root.
 */
using System;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section5
{
    public class Example01
    {
        private string result;


        public Example01()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Vector I = new Vector(4);
            I[0] = 1.0;
            I[1] = 2.0;
            I[2] = 0.0;
            I[3] = -1.0;

            Vector J = new Vector(4);
            J[0] = -1.0;
            J[1] = 1.0;
            J[2] = 1.0;
            J[3] = 0.0;

            Vector K = I + J;
            // ‖I‖² = 1+4+0+1 = 6 and ‖J‖² = 1+1+1+0 = 3.
            result = result + I.Length + " " + Math.Sqrt(6.0) + "\r\n";
            result = result + J.Length + " " + Math.Sqrt(3.0) + "\r\n";
            // With K = I + J = (0,3,1,−1), ‖K‖² = 11 = 6 + 3 + 2·1, so an I·J of 1 is consistent
            // with the lines around it.
            result = result + I * J + "\r\n";
            result = result + K.Length + " " + Math.Sqrt(11.0) + "\r\n";
        }
    }
}
