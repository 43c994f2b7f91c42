/*
 * Two placeholder examples; each Compute only appends a fixed message to its own null result text,
 * repeating it on every call.
 */
namespace SolreNix.Chapter08.Section3 {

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
        result = result + "Read the textbook.";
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
