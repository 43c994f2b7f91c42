/*
 * Placeholder example: Compute only appends a fixed message; Result is null before the first call.
 */
namespace SolreNix.Chapter08.Section4 {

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
        result = result + "Read the textbook.";
    }
}

}
