/*
 * Computes a decimal check value over the digit characters of str[0..n-1], skipping any other
 * characters. Each digit, weighted by its position through table s, is combined into c0 through
 * table p. The method returns true when the digits already pass the check, that is when c0 ends at
 * 0. It also stores in ch the digit that would make the string pass if appended; CheckDigit
 * returns it.
 */
namespace Science.Mathematics.PeldaRa.LessNumericalAlgorithms
{
    class Decchk
    {
        private char ch;

        public Decchk()
        {
        }

        public char CheckDigit
        {
            get
            {
                return (ch);
            }
        }

        public bool decchk(char[] str, int n)
        {
            int j, k, m;
            int c0, n2;
            char dig, chr;
            //Weighting matrices:
            int[,] s = new int[10, 8] {
                {0,1,5,8,9,4,2,7},
                {1,5,8,9,4,2,7,0},
                {2,7,0,1,5,8,9,4},
                {3,6,3,6,3,6,3,6},
                {4,2,7,0,1,5,8,9},
                {5,8,9,4,2,7,0,1},
                {6,3,6,3,6,3,6,3},
                {7,0,1,5,8,9,4,2},
                {8,9,4,2,7,0,1,5},
                {9,4,2,7,0,1,5,8}};
            //Multiplication table:
            int[,] p = new int[,] {
                {0,1,2,3,4,5,6,7,8,9},
                {1,2,3,4,0,6,7,8,9,5},
                {2,3,4,0,1,7,8,9,5,6},
                {3,4,0,1,2,8,9,5,6,7},
                {4,0,1,2,3,9,5,6,7,8},
                {5,9,8,7,6,0,4,3,2,1},
                {6,5,9,8,7,1,0,4,3,2},
                {7,6,5,9,8,2,1,0,4,3},
                {8,7,6,5,9,3,2,1,0,4},
                {9,8,7,6,5,4,3,2,1,0}};
            c0 = 0;
            n2 = 0;
            for (j = 0; j < n; j++)
            {
                chr = str[j];
                if (chr >= '0' && chr <= '9')
                    c0 = p[c0, s[(chr + 2) % 10, 7 & n2++]];
            }
            // Each candidate digit is tried at the next position; the first one that brings c0
            // back to 0 is taken.
            for (j = 0; j <= 9; j++)
                if (p[c0, s[j, (7 & n2)]] == 0)
                    break;
            // Adding 48, the code of '0', turns the digit back into its character.
            dig = (char)(j + 48);
            ch = dig;
            return c0 == 0;
        }
    }
}
