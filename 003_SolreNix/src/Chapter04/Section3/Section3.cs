/*
 * Example02 builds a LeastSquareApproximation of Ax = b for a 3×2 A and appends each entry of its
 * Solution on its own line. Example03 only appends a fixed message.
 */
namespace SolreNix.Chapter04.Section3 {

using System;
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
        double[,] array;
        array = new double[,] {{1, -2}, {1, 0}, {1, 2}};
        
        Matrix A;
        A = new Matrix(array);
        
        Vector b;
        b = new Vector(3);
        b[0] = 1;
        b[1] = 2;
        // Here AᵀA = [[3,0],[0,8]] and Aᵀb = (1+2+4, −2+0+8) = (7,6), so the normal equations give
        // x = (7/3, 3/4).
        b[2] = 4;
        
        LeastSquareApproximation lSA;
        lSA = new LeastSquareApproximation(A, b);
        
        double[] x;
        x = lSA.Solution;
        foreach (double element in x) {
            result = result + element.ToString() + "\r\n";
        }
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
        result = result + "Read the textbook.";
    }
}

}
