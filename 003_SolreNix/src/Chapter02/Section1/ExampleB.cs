/*
 * Builds three 3-entry vectors a1, a2, a3, a right side b and a test vector x. It then appends x
 * multiplied by each of them to the result text, one value per line, with a blank line before the
 * b value.
 */
namespace SolreNix.Chapter02.Section1 {

using System;
using Science.Mathematics.LinearAlgebra;

public class ExampleB {
    
    /// <summary>
    /// Starts as null, and C# treats a null string as empty when concatenating, so the first +=
    /// works; each further Compute call appends the same lines again.
    /// </summary>
    private String result;
    
    public ExampleB() {
    }
    
    public String Result {
        get {
            return result;
        }
    }
    
    public void Compute() {
        Vector a1;
        a1 = new Vector(3);
        a1[0] = 1;
        a1[1] = 1;
        a1[2] = 2;
        Vector a2;
        a2 = new Vector(3);
        a2[0] = 3;
        a2[1] = 2;
        a2[2] = 5;
        Vector a3;
        a3 = new Vector(3);
        a3[0] = 5;
        a3[1] = -3;
        a3[2] = 2;
        Vector b;
        b = new Vector(3);
        b[0] = 4;
        b[1] = 5;
        b[2] = 8;
        Vector x;
        x = new Vector(3);
        x[0] = 1;
        x[1] = 1;
        x[2] = -1;
        
        // As dot products, x with a1, a2 and a3 gives 1+1−2, 3+2−5 and 5−3−2, all 0, while x with
        // b gives 4+5−8 = 1.
        result += (x * a1).ToString() + "\r\n";
        result += (x * a2).ToString() + "\r\n";
        result += (x * a3).ToString() + "\r\n\r\n";
        result += (x * b).ToString() + "\r\n";
    }
}

}
