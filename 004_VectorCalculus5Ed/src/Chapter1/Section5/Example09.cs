/*
 * Multiplies two fixed 3×3 matrices, scales the product by 0.05, and appends the result as three
 * rows of space-separated entries. The product A·B is 20 times the identity, so B·0.05 acts as the
 * inverse of A.
 */
using Science.Mathematics.VectorCalculus;
using Matrix = Science.Mathematics.LinearAlgebra.Matrix;


namespace VectorCalculus5Ed.Chapter1.Section5 {
    public class Example09 {
        private string result;
        
        
        public string Result {
            get {
                return result;
            }
        }
        
        
        public void Compute() {
            Matrix
                A = new Matrix(3, 3),
                B = new Matrix(3, 3);
					
			A[0, 0] = 2; A[0, 1] = 4; A[0, 2] = 0;
			A[1, 0] = 0; A[1, 1] = 2; A[1, 2] = 1;
			A[2, 0] = 3; A[2, 1] = 0; A[2, 2] = 2;
			
			B[0, 0] = 4;  B[0, 1] = -8; B[0, 2] =  4;
			B[1, 0] = 3;  B[1, 1] =  4; B[1, 2] = -2;
			B[2, 0] = -6; B[2, 1] = 12; B[2, 2] =  4;
					
			// The expression evaluates as (A * B) * 0.05. For example, row 0 of A is (2,4,0) and
			// column 0 of B is (4,3,−6), giving 8 + 12 + 0 = 20. Every off-diagonal dot product
			// cancels to 0, so m is the identity up to rounding.
			Matrix  m = A * B * 0.05;
			
			result += m[0, 0] + "   ";
			result += m[0, 1] + "   ";
			result += m[0, 2] + "\r\n";
			
			result += m[1, 0] + "   ";
			result += m[1, 1] + "   ";
			result += m[1, 2] + "\r\n";
			
			result += m[2, 0] + "   ";
			result += m[2, 1] + "   ";
			result += m[2, 2] + "\r\n";
        }
    }
}
