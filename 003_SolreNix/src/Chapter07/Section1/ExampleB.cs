/*
 * Placeholder example whose Compute appends a fixed message; each call adds another copy.
 */
namespace SolreNix.Chapter07.Section1 {

using System;
using Science.Mathematics.LinearAlgebra;

public class ExampleB {
    
    private String result;
    
    public ExampleB() {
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
