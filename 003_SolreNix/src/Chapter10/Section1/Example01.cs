/*
 * Writes the modulus and argument of 1 + i and of its conjugate, each argument followed by a
 * reference angle computed from Math.PI for comparison.
 */
namespace SolreNix.Chapter10.Section1 {

using System;
using Science.Mathematics;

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
        Complex c;
        c = new Complex(1, 1);

        result = result + c.Abs.ToString() + "\r\n";
        result = result + c.Arg.ToString() + "\r\n";
        result = result + ((Double) Math.PI / 4).ToString() + "\r\n";

        Complex conj_c;
        // 1 − i also has modulus √2. Its angle matches 2π − π/4 = 7π/4 only when Arg reports
        // angles in [0, 2π); in (−π, π] it is −π/4.
        conj_c = Complex.Conjugate(c);
        result = result + conj_c.Abs.ToString() + "\r\n";
        result = result + conj_c.Arg.ToString() + "\r\n";
        result = result + (2 * Math.PI - Math.PI / 4).ToString() + "\r\n";
    }
}

}
