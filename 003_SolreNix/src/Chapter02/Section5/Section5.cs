/*
 * Runs FactorizationEAeqR on two square matrices and appends R, then E, then E·A as their ToString
 * texts. No separators are added between them, and E·A comes last so it can be compared against R.
 */
namespace SolreNix.Chapter02.Section5 {

using System;
using Science.Mathematics.LinearAlgebra;

public class Example04 {
    
    private String result;
    
    public Example04() {
    }
    
    public String Result {
        get {
            return result;
        }
    }
    
    public void Compute() {
        double[,] arrA;
        // The determinant 2·7 − 3·4 = 2 is non-zero, so the reduced row echelon form of this
        // matrix is the 2×2 identity. A matrix taking A to it is the inverse [[3.5,−1.5],[−2,1]].
        arrA = new double[,] {{2, 3}, {4, 7}};
        Matrix A;
        A = new Matrix(arrA);
        
        FactorizationEAeqR factorization;
        factorization = new FactorizationEAeqR(A);
        factorization.Compute();
        
        Matrix R;
        R = factorization.ReducedRowEchelonForm;
        result = result + R.ToString();
        
        Matrix E;
        E = factorization.Elimination;
        result = result + E.ToString();
        
        Matrix C;
        C = E * A;
        result = result + C.ToString();
    }
}

public class Example05 {
    
    private String result;
    
    public Example05() {
    }
    
    public String Result {
        get {
            return result;
        }
    }
    
    public void Compute() {
        double[,] arrA;
        // Lower triangular with ones on the diagonal, so its determinant is 1 and its reduced form
        // is the identity; its inverse is [[1,0,0],[−3,1,0],[11,−5,1]].
        arrA =  new double[,] {{1, 0, 0}, {3, 1, 0}, {4, 5, 1}};
        Matrix A;
        A = new Matrix(arrA);
        
        FactorizationEAeqR factorization;
        factorization = new FactorizationEAeqR(A) ;
        factorization.Compute();

        Matrix R;
        R = factorization.ReducedRowEchelonForm;
        result = result + R.ToString();
        
        Matrix E;
        E = factorization.Elimination;
        result = result + E.ToString();

        Matrix C;
        C = E * A;
        result = result + C.ToString();
    }
}

}
