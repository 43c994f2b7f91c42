/*
 * Declares an internal class with only an empty constructor.
 */
using System.Windows.Forms;

namespace Science.Mathematics.LinearAlgebra
{
    class RandomMatrix
    {
        public RandomMatrix() { }
    }
}
