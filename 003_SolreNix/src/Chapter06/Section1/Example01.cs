/*
 * Diagonalizes a 2×2 MarkovMatrix and appends its two complex eigenvalues, each followed by its
 * eigenvector.
 */
namespace SolreNix.Chapter06.Section1 {

using System;
using Science.Mathematics.LinearAlgebra;

public class Example01 {
    
    private String result;
    
    public Example01() {
    }
    
    public String Result {
        get {
            return result;
        }
    }
    
    public void Compute() {
        double[,] array;
        // Each column sums to 1; the eigenvalues are 1 and 0, with eigenvectors along (1,1) and
        // (1,−1). Diagonalize is called before the eigen data are read.
        array = new double[,] {{0.5, 0.5}, {0.5, 0.5}};
        
        MarkovMatrix A;
        A = new MarkovMatrix(array);
        
        A.Diagonalize();
        result = result + A.EigenvalueComplex[0].ToString() + "\r\n";
        result = result + A.EigenvectorComplex[0].ToString() + "\r\n";
        result = result + A.EigenvalueComplex[1].ToString() + "\r\n";
        result = result + A.EigenvectorComplex[1].ToString() + "\r\n";
    }
}

}
