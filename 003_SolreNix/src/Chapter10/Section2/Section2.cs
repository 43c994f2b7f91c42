/*
 * Example02 combines two complex 2-vectors with the VectorComplex ^ operator and appends the
 * complex result. Example03 diagonalizes a 2×2 HermitianMatrix and appends each eigenvalue before
 * its complex eigenvector.
 */
namespace SolreNix.Chapter10.Section2 {

using System;
using Science.Mathematics;
using Science.Mathematics.LinearAlgebra;

public class Example02 {
    
    private String result;
    
    public Example02() {
    }
    
    public String Result {
        get {
            return result;
        }
    }
    
    public void Compute() {
        Complex c11, c21;
        c11 = new Complex(1, 1);
        c21 = new Complex(0, 0);
        VectorComplex vc1;
        vc1 = new VectorComplex(2);
        vc1[0] = c11;
        // The second entry of vc1 is 0, so any sum of entrywise products with vc2 depends only on
        // 1 + i and 2.
        vc1[1] = c21;
        
        Complex c12, c22;
        c12 = new Complex(2, 0);
        c22 = new Complex(0, 1);
        VectorComplex vc2;
        vc2 = new VectorComplex(2);
        vc2[0] = c12;
        vc2[1] = c22;
        Complex conj_valueX;
        conj_valueX = vc1 ^ vc2;
        result = result + conj_valueX.ToString() + "\r\n";
    }
}

public class Example03 {
    
    private String result;
    
    public Example03() {
    }
    
    public String Result {
        get {
            return result;
        }
    }
    
    public void Compute() {
        Complex[,] arrayComplex;
        arrayComplex = new Complex[2, 2];
        
        // The matrix is (1/√3)[[1, 1−i],[1+i, −1]], with a real diagonal and a conjugate
        // off-diagonal pair. Trace 0 and determinant (1/3)(−1 − (1−i)(1+i)) = −1 give the real
        // eigenvalues 1 and −1.
        arrayComplex[0, 0] = new Complex(1 * (1/Math.Sqrt(3)), 0);
        arrayComplex[0, 1] = new Complex(1 * (1/Math.Sqrt(3)), -1 * (1/Math.Sqrt(3)));
        arrayComplex[1, 0] = new Complex(1 * (1/Math.Sqrt(3)), 1 * (1/Math.Sqrt(3)));
        arrayComplex[1, 1] = new Complex(-1 * (1/Math.Sqrt(3)), 0);
        
        HermitianMatrix A;
        A = new HermitianMatrix(arrayComplex);
        
        A.Diagonalize();
        result = result + A.Eigenvalue[0].ToString() + "\r\n";
        result = result + A.EigenvectorComplex[0].ToString() + "\r\n";
        result = result + A.Eigenvalue[1].ToString() + "\r\n";
        result = result + A.EigenvectorComplex[1].ToString() + "\r\n";
    }
}

}
