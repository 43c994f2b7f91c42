/*
 * Two placeholder examples whose Compute methods only append a fixed message; nothing from the
 * imported linear algebra namespace is used.
 */
namespace SolreNix.Chapter06.Section5 {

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
        result = result + "Read the textbook.";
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
        result = result + "Read the textbook.";
    }
}

}
