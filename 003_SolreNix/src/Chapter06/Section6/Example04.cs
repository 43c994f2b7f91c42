/*
 * Placeholder example: Compute only appends a fixed message to the result text, which is null
 * until then.
 */
namespace SolreNix.Chapter06.Section6 {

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
        result = result + "Read the textbook.";
    }
}

}
