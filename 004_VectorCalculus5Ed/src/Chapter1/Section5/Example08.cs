/*
 * Multiplies a 4×3 matrix by the three-component vector (0,1,0) and prints the four resulting
 * components.
 */
using Science.Mathematics.VectorCalculus;
using Matrix = Science.Mathematics.LinearAlgebra.Matrix;

namespace VectorCalculus5Ed.Chapter1.Section5
{
    public class Example08
    {
        private string result;

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Matrix a = new Matrix(4, 3);

            a[0, 0] = 4; a[0, 1] = 2; a[0, 2] = 9;
            a[1, 0] = 3; a[1, 1] = 5; a[1, 2] = 4;
            a[2, 0] = 1; a[2, 1] = 2; a[2, 2] = 3;
            a[3, 0] = 0; a[3, 1] = 1; a[3, 2] = 2;

            Vector b = new Vector(3);
            b[0] = 0; b[1] = 1; b[2] = 0;

            // The product has one entry per matrix row, so it is indexed 0 to 3. With b = (0,1,0)
            // it picks out the second column, (2, 5, 2, 1).
            Vector result1 = a * b;
            result += result1[0].ToString() + "   " + result1[1].ToString() + "   " + result1[2].ToString() + "   " 
                 + result1[3].ToString() + "\r\n";
        }
    }
}
