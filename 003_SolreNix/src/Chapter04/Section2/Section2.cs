/*
 * Example01 wraps (1,2,2) as the single spanning vector of a Subspace, pairs it with a = (1,1,1)
 * in a Projection, and appends its OntoSubspace and Error vectors. Example02 only appends a fixed
 * message.
 */
namespace SolreNix.Chapter04.Section2 {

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
        double[] arrayA;
        
        arrayA = new double[] {1, 1, 1};
        Vector a;
        a = new Vector(arrayA);
        Vector[] spanningVectors;
        spanningVectors = new Vector[1];
        spanningVectors[0] = new Vector(3);
        spanningVectors[0][0] = 1.0;
        spanningVectors[0][1] = 2.0;
        // Projecting a onto the line through v = (1,2,2) gives (5/9)v = (5/9,10/9,10/9), since a·v
        // = 5 and v·v = 9. The remainder (4/9,−1/9,−1/9) is orthogonal to v.
        spanningVectors[0][2] = 2.0;

        Subspace b;
        b = new Subspace(spanningVectors);

        Projection projection;
        projection = new Projection(b, a);

        result = result + projection.OntoSubspace.ToString() + "\r\n";
        result = result + projection.Error.ToString() + "\r\n";
    }
}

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
        result = result + "Read the textbook.";
    }
}

}
