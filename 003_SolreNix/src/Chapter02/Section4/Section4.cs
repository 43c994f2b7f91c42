/*
 * Holds three examples that only append fixed text and two examples that multiply matrices given
 * as blocks. In those two, a BlockMatrix is built from a grid of Matrix blocks. The product of two
 * such objects is read back as a plain Matrix, whose entries are written row by row with four
 * spaces between them.
 */
namespace SolreNix.Chapter02.Section4 {

using System;
using Science.Mathematics.LinearAlgebra;

public class ExampleA {
    
    private String result;
    
    public ExampleA() {
    }
    
    public String Result {
        get {
            return result;
        }
    }
    
    /// <summary>
    /// Appending to the null field yields just the message; each further call adds another copy.
    /// </summary>
    public void Compute() {
        result = result + "Read the textbook.";
    }
}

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

public class ExampleC {
    
    private String result;
    
    public ExampleC() {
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
        Matrix[,] blockA;
        // One row of two blocks, each a 2×1 column, so the assembled A is [[1,4],[1,5]]; blockB
        // below stacks two 1×2 rows into [[3,2],[1,0]].
        blockA = new Matrix[1, 2];
        double[,] block00;
        block00 = new double[,] {{1}, {1}};
        blockA[0, 0] = new Matrix(block00);
        double[,] block01;
        block01 = new double[,] {{4}, {5}};
        blockA[0, 1] = new Matrix(block01);
        
        Matrix[,] blockB;
        blockB = new Matrix[2, 1];
        double[,] block10;
        block10 = new double[,] {{3, 2}};
        blockB[0, 0] = new Matrix(block10);
        double[,] block20;
        block20 = new double[,] {{1, 0}};
        blockB[1, 0] = new Matrix(block20);
        
        BlockMatrix bA;
        bA = new BlockMatrix(blockA);
        
        BlockMatrix bB;
        bB = new BlockMatrix(blockB);
        
        Matrix C;
        // Columns times rows: [1;1][3 2] + [4;5][1 0] = [[3,2],[3,2]] + [[4,0],[5,0]] =
        // [[7,2],[8,2]], the same as the ordinary product of the assembled matrices. The four
        // reads below need C to be at least 2×2.
        C = bA * bB;
        
        result = result + C[0, 0].ToString() + "    ";
        result = result + C[0, 1].ToString() + "\r\n";
        result = result + C[1, 0].ToString() + "    ";
        result = result + C[1, 1].ToString() + "\r\n";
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
        Matrix[,] blockA;
        // Three 3×1 columns give A = [[1,0,0],[−3,1,0],[−4,0,1]], and the three 1×3 rows of blockB
        // give [[1,12,13],[3,15,8],[4,19,18]].
        blockA = new Matrix[1, 3];
        double[,] block00;
        block00 = new double[,] {{1}, {-3}, {-4}};
        blockA[0, 0] = new Matrix(block00);
        double[,] block01;
        block01 = new double[,] {{0}, {1}, {0}};
        blockA[0, 1] = new Matrix(block01);
        double[,] block02;
        block02 = new double[,] {{0}, {0}, {1}};
        blockA[0, 2] = new Matrix(block02);
        
        Matrix[,] blockB;
        blockB = new Matrix[3, 1];
        double[,] block10;
        block10 = new double[,] {{1, 12, 13}};
        blockB[0, 0] = new Matrix(block10);
        double[,] block20;
        block20 = new double[,] {{3, 15, 8}};
        blockB[1, 0] = new Matrix(block20);
        double[,] block30;
        block30 = new double[,] {{4, 19, 18}};
        blockB[2, 0] = new Matrix(block30);
        
        BlockMatrix bA;
        bA = new BlockMatrix(blockA);
        
        BlockMatrix bB;
        bB = new BlockMatrix(blockB);
        
        Matrix C;
        // Row 0 stays [1,12,13]; row 1 becomes −3·[1,12,13] + [3,15,8] = [0,−21,−31]; row 2
        // becomes −4·[1,12,13] + [4,19,18] = [0,−29,−34], so the product clears the first column
        // below its top entry.
        C = bA * bB;
        
        result = result + C[0, 0].ToString() + "    ";
        result = result + C[0, 1].ToString() + "    ";
        result = result + C[0, 2].ToString() + "\r\n";
        result = result + C[1, 0].ToString() + "    ";
        result = result + C[1, 1].ToString() + "    ";
        result = result + C[1, 2].ToString() + "\r\n";
        result = result + C[2, 0].ToString() + "    ";
        result = result + C[2, 1].ToString() + "    ";
        result = result + C[2, 2].ToString() + "\r\n";
    }
}

}
