/*
 * Example03 forms B = I − 2uuᵀ from the column u = (1,0) and appends B, its transpose and its
 * inverse. Example04 sums three projections involving (0,0,1) and appends the total.
 */
namespace SolreNix.Chapter04.Section4 {

using System;
using Science.Mathematics.LinearAlgebra;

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
        double[,] arrayX;
        Matrix A, Q, B;
        arrayX = new double[,] {{1}, {0}};
        A = new Matrix(arrayX);
        Q = new IdentityMatrix(2);
        // With u = (1,0), B = [[−1,0],[0,1]]. Because uᵀu = 1, B is its own transpose and its own
        // inverse, so all three printed matrices agree in exact arithmetic.
        B = Q - 2 * A * A.Transpose;
        result = result + B.ToString() + "\r\n";
        result = result + B.Transpose.ToString() + "\r\n";
        result = result + B.Inverse.ToString() + "\r\n";
    }
}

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
        double[] a, b, c;
        a = new double[] {-1, 2, 2};
        b = new double[] {2, -1, 2};
        c = new double[] {2, 2, -1};
        Vector A, B, C;
        A = new Vector(a);
        B = new Vector(b);
        C = new Vector(c);
        Vector P1, P2, P3;
        // Writing 1/3.0 keeps the division in floating point, whereas 1/3 would be integer 0. Each
        // scaled vector has length 1 and each pair is orthogonal, e.g. (−1)(2) + 2(−1) + 2(2) = 0.
        P1 = A * (1/3.0);
        P2 = B * (1/3.0);
        P3 = C * (1/3.0);
        
        Vector u3;
        u3 = new Vector(3);
        u3[0] = 0;
        u3[1] = 0;
        u3[2] = 1;
        
        Projection pr1, pr2, pr3;
        pr1 = new Projection(P1, u3);
        pr2 = new Projection(P2, u3);
        pr3 = new Projection(P3, u3);
        
        Vector sum;
        // The three scaled vectors are orthonormal with third entries 2/3, 2/3 and −1/3.
        // Projecting u3 onto their lines gives (−2,4,4)/9, (4,−2,4)/9 and (−2,−2,1)/9, which add
        // to (0,0,1). Projecting each of them onto u3 also sums to (0,0,1).
        sum = pr1.OntoSubspace + pr2.OntoSubspace + pr3.OntoSubspace;
        result = result + sum.ToString() + "\r\n";
    }
}

}
