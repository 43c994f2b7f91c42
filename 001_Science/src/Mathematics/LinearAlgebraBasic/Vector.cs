using System;

namespace Science.Mathematics.LinearAlgebraBasic
{
    /// <summary>
    /// "Vector" class - gives information of a vector.
    /// </summary>
    public class Vector
    {
        /// <summary>
        /// Number of elements; both the real and complex constructors keep it equal to the length
        /// of the array they fill.
        /// </summary>
        private int s;
        private double[] el;
        private Complex[] cel;
        /// <summary>
        /// Selects which of el or cel holds the data. Every operator and Chop branch on it, so the
        /// other array may be null.
        /// </summary>
        private bool ctype = false;

        /// <summary>
        /// Gets the size of the vector.
        /// </summary>
        /// <value>The size.</value>
        public int Size
        {
            get
            {
                return s;
            }
        }

        /// <summary>
        /// Gets an array of elements of this vector - for "real" type
        /// vector.
        /// </summary>
        /// <value>The element.</value>
        public double[] Element
        {
            get
            {
                return el;
            }
        }

        /// <summary>
        /// Gets an array of elements of this vector - for "complex" type
        /// vector.
        /// </summary>
        /// <value>The element complex.</value>
        public Complex[] ElementComplex
        {
            get
            {
                return cel;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not this vector is
        /// complex.
        /// </summary>
        /// <value>
        /// if set to <c>true</c> this instance is a "complex" type vector.
        /// It is likely to be used for quantum wave functions.
        /// </value>
        public bool TypeComplex
        {
            get
            {
                return ctype;
            }
            set
            {
                ctype = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Vector"/> class.
        /// </summary>
        public Vector()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Vector"/> class.
        /// </summary>
        /// <param name="x">The array of real numbers to be used as 
        /// elements.</param>
        public Vector(double[] x)
        {
            // Copies element by element, so later changes to the caller's array do not reach this
            // vector.
            s = x.Length;
            el = new double[s];
            for (int i = 0; i < s; i++)
                el[i] = x[i];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Vector"/> class.
        /// It is for a complex vector.
        /// </summary>
        /// <param name="x">The array of complex numbers.</param>
        public Vector(Complex[] x)
        {
            s = x.Length;
            cel = new Complex[s];
            // Builds a fresh Complex per element rather than sharing the caller's instances, since
            // Set(int, Complex) changes elements in place.
            for (int i = 0; i < s; i++)
                cel[i] = new Complex(x[i].Real, x[i].Imaginary);
            ctype = true;
        }

        /// <summary>
        /// Gets or sets the specific element.
        /// </summary>
        /// <value>The element.</value>
        public double this[int where]
        {
            get
            {
                return el[where];
            }
            set
            {
                el[where] = value;
            }
        }

        /// <summary>
        /// Gets or sets the specific element in a complex vector.
        /// </summary>
        /// <value>The element.</value>
        public Complex this[string a, int where]
        {
            // The string argument is never read; it only makes this overload differ from the real
            // indexer.
            get
            {
                return cel[where];
            }
            set
            {
                cel[where] = value;
            }
        }

        /// <summary>
        /// Sets the specific element to the number.
        /// </summary>
        /// <param name="where">Where.</param>
        /// <param name="number">The number.</param>
        public void Set(int where, double number)
        {
            el[where] = number;
        }

        /// <summary>
        /// Sets the specific element to the complex number.
        /// </summary>
        /// <param name="where">Where.</param>
        /// <param name="number">The number.</param>
        public void Set(int where, Complex number)
        {
            // Writes into the existing element, so the slot must already hold a Complex.
            // SetSizeComplex fills every slot for this reason.
            cel[where].Real = number.Real;
            cel[where].Imaginary = number.Imaginary;
        }

        /// <summary>
        /// Sets the size of this vector.
        /// </summary>
        /// <param name="size">The size.</param>
        public void SetSize(int size)
        {
            // Allocates a fresh zeroed array and drops any previous contents. It does not change
            // ctype.
            s = size;
            el = new double[s];
        }

        /// <summary>
        /// Sets the size - for a complex vector.
        /// </summary>
        /// <param name="size">The size.</param>
        public void SetSizeComplex(int size)
        {
            s = size;
            cel = new Complex[s];
            // Each slot gets its own zero instance. Set(int, Complex) changes fields in place and
            // would fail on an empty slot.
            for (int i = 0; i < s; i++)
                cel[i] = new Complex(0, 0);
            ctype = true;
        }

        /// <summary>
        /// Gets the conjugate of this vector.
        /// </summary>
        /// <value>The conjugate.</value>
        public Vector Conjugate
        {
            get
            {
                // Always returns a complex vector, so it reads ElementComplex and expects this
                // vector to be complex. Example: (1+2i, 3) gives (1-2i, 3).
                Vector vv = new Vector();
                vv.SetSizeComplex(s);
                for (int i = 0; i < s; i++)
                {
                    Complex ad = new Complex(ElementComplex[i].Real,
                      -ElementComplex[i].Imaginary);
                    vv.Set(i, ad);
                }
                return vv;
            }
        }

        /// <summary>
        /// Chops each element to zero if a number is lower than 1e-8 -
        /// check the type of this vector.
        /// </summary>
        public void Chop()
        {
            // Zeroes only values strictly inside (-1e-8, 1e-8). The real and imaginary parts are
            // tested separately, so 1e-9+5i becomes 0+5i.
            if (ctype)
            {
                for (int i = 0; i < s; i++)
                {
                    if (cel[i].Real < 1e-8 && cel[i].Real > -1e-8) cel[i].Real = 0.0;
                    if (cel[i].Imaginary < 1e-8 && cel[i].Imaginary > -1e-8) cel[i].Imaginary = 0.0;
                }
            }
            else
            {
                for (int i = 0; i < s; i++)
                {
                    if (el[i] < 1e-8 && el[i] > -1e-8) el[i] = 0.0;
                }
            }
        } // End of Chop


        /// <summary>
        /// Gets the Euclidean norm - check the type of this vector.
        /// </summary>
        /// <value>The norm.</value>
        public double Norm
        {
            get
            {
                if (ctype)
                {
                    double result = 0.0;
                    // Adds the squared modulus of each element, so (3+4i) alone gives a norm of 5.
                    foreach (Complex ad in cel)
                        result += (Complex.Norm(ad))*(Complex.Norm(ad));
                    return Math.Sqrt(result);
                }
                else
                {
                    // An empty vector gives 0 in either branch.
                    double result = 0.0; double ad;
                    foreach (double de in el)
                    {
                        ad = (double) de;
                        result += ad * ad;
                    }
                    return Math.Sqrt(result);
                }
            }
        } // End of Norm


        //
        // Scalar*Vector
        //
        /// <summary>
        /// Implements the operator *. The order for calculation is
        /// a*v where "a" is a real number and "v" is a vector possibly
        /// complex.
        /// </summary>
        /// <param name="a">The a.</param>
        /// <param name="v">The v.</param>
        /// <returns>The result.</returns>
        public static Vector operator *(double a, Vector v)
        {
            Vector result = new Vector();

            // The result keeps the type of v: a real vector times a real scalar stays real.
            if (v.TypeComplex)
            {
                result.SetSizeComplex(v.Size);
                for (int i = 0; i < v.ElementComplex.Length; i++)
                {
                    // Lifts the real scalar to a+0i so the complex product can be used.
                    Complex b = new Complex(a, 0.0);
                    result.Set(i, b * v.ElementComplex[i]);
                }
            }
            else
            {
                result.SetSize(v.Size);
                for (int i = 0; i < v.Element.Length; i++)
                    result.Set(i, a * v.Element[i]);
            }
            return result;
        } // End of double*Vector


        //
        // Scalar*Vector
        //
        /// <summary>
        /// Implements the operator *. The order for calculation is
        /// v*a where "a" is a real number and "v" is a vector possibly
        /// complex.
        /// </summary>
        /// <param name="a">The a.</param>
        /// <param name="v">The v.</param>
        /// <returns>The result.</returns>
        public static Vector operator *(Vector v, double a)
        {
            // Scalar multiplication commutes, so this forwards to a*v.
            return (a * v);
        } // End of double*Vector


        //
        // Scalar*Vector
        //
        /// <summary>
        /// Implements the operator *. The order for calculation is
        /// a*v where "a" is a complex number and "v" is a vector.
        /// </summary>
        /// <param name="a">The a.</param>
        /// <param name="v">The v.</param>
        /// <returns>The result.</returns>
        public static Vector operator *(Complex a, Vector v)
        {
            Vector result = new Vector();

            if (v.TypeComplex)
            {
                result.SetSizeComplex(v.Size);
                for (int i = 0; i < v.ElementComplex.Length; i++)
                {
                    result.Set(i, a * v.ElementComplex[i]);
                }
            }
            else
            {
                // A complex scalar always makes the result complex, even when v is real. Example:
                // i*(2, 3) gives (2i, 3i).
                result.SetSizeComplex(v.Size);
                for (int i = 0; i < v.Element.Length; i++)
                {
                    Complex b = new Complex(v.Element[i], 0.0);
                    result.Set(i, a * b);
                }
            }
            return result;
        } // End of Complex*Vector



        //
        // Scalar*Vector
        //
        /// <summary>
        /// Implements the operator *. The order for calculation is
        /// v*a where "a" is a complex number and "v" is a vector.
        /// </summary>
        /// <param name="a">The a.</param>
        /// <param name="v">The v.</param>
        /// <returns>The result.</returns>
        public static Vector operator *(Vector v, Complex a)
        {
            // Forwards to a*v; the complex product used there is commutative.
            return (a * v);
        } // End of Vector*Complex


        //
        // Vector+Vector
        //
        /// <summary>
        /// Implements the operator +.
        /// </summary>
        /// <param name="a">The a.</param>
        /// <param name="v">The v.</param>
        /// <returns>The result.</returns>
        public static Vector operator +(Vector a, Vector v)
        {
            Vector result = new Vector();

            // The result size and loop bound come from v, so a must have at least v.Size elements.
            // Any mixed real and complex pair gives a complex result.
            if (a.TypeComplex && v.TypeComplex)
            {
                result.SetSizeComplex(v.Size);
                for (int i = 0; i < v.Size; i++)
                {
                    result.Set(i, a.ElementComplex[i] + v.ElementComplex[i]);
                }
            }
            else if (a.TypeComplex && !v.TypeComplex)
            {
                result.SetSizeComplex(v.Size);
                for (int i = 0; i < v.Size; i++)
                {
                    Complex b = new Complex(v.Element[i], 0.0);
                    result.Set(i, a.ElementComplex[i] + b);
                }
            }
            else if (!a.TypeComplex && v.TypeComplex)
            {
                result.SetSizeComplex(v.Size);
                for (int i = 0; i < v.Size; i++)
                {
                    Complex b = new Complex(a.Element[i], 0.0);
                    result.Set(i, b + v.ElementComplex[i]);
                }
            }
            else
            {
                // The real-real case loops over v.Element.Length instead of Size.
                result.SetSize(v.Size);
                for (int i = 0; i < v.Element.Length; i++)
                    result.Set(i, a.Element[i] + v.Element[i]);
            }
            return result;
        } // End of Vector+Vector


        //
        // Vector-Vector
        //
        /// <summary>
        /// Implements the operator -.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="v">The v.</param>
        /// <returns>The result.</returns>
        public static Vector operator -(Vector a, Vector v)
        {
            Vector result = new Vector();

            // Same type rules as +. The order matters: the result is a - v in every branch.
            if (a.TypeComplex && v.TypeComplex)
            {
                result.SetSizeComplex(v.Size);
                for (int i = 0; i < v.Size; i++)
                {
                    result.Set(i, a.ElementComplex[i] - v.ElementComplex[i]);
                }
            }
            else if (a.TypeComplex && !v.TypeComplex)
            {
                result.SetSizeComplex(v.Size);
                for (int i = 0; i < v.Size; i++)
                {
                    Complex b = new Complex(v.Element[i], 0.0);
                    result.Set(i, a.ElementComplex[i] - b);
                }
            }
            else if (!a.TypeComplex && v.TypeComplex)
            {
                result.SetSizeComplex(v.Size);
                for (int i = 0; i < v.Size; i++)
                {
                    Complex b = new Complex(a.Element[i], 0.0);
                    result.Set(i, b - v.ElementComplex[i]);
                }
            }
            else
            {
                result.SetSize(v.Size);
                for (int i = 0; i < v.Element.Length; i++)
                    result.Set(i, a.Element[i] - v.Element[i]);
            }
            return result;
        } // End of Vector-Vector


        //
        // Vector*Vector
        //
        /// <summary>
        /// Implements the operator *. The order for calculation is a*v where "a"
        /// and "v" are vectors. In case "a" and "v" are real vectors,
        /// actually the "Dot" product of real vectors is calculate.
        /// In case "a" and "v" are complex vectors, actually the "Dot"
        /// product of complex vectors is calculated.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="v">The v.</param>
        /// <returns>The result.</returns>
        public static Complex operator *(Vector a, Vector v)
        {
            // No conjugation is applied in the complex cases. Callers that want a Hermitian
            // product must pass the Conjugate property first.
            Complex result = new Complex(0, 0);

            if (a.TypeComplex && v.TypeComplex)
            {
                for (int i = 0; i < v.Size; i++)
                    result = result + a.ElementComplex[i] * v.ElementComplex[i];
            }
            else if (a.TypeComplex && !v.TypeComplex)
            {
                for (int i = 0; i < v.Size; i++)
                {
                    Complex b = new Complex(v.Element[i], 0.0);
                    result = result + a.ElementComplex[i] * b;
                }
            }
            else if (!a.TypeComplex && v.TypeComplex)
            {
                for (int i = 0; i < v.Size; i++)
                {
                    Complex b = new Complex(a.Element[i], 0.0);
                    result = result + b * v.ElementComplex[i];
                }
            }
            else
            {
                // The real case loops over a.Size while the other cases loop over v.Size. For real
                // vectors the product is returned as sum+0i.
                double sum = 0.0;
                for (int i = 0; i < a.Size; i++)
                    sum = sum + a.Element[i] * v.Element[i];
                result.Real = sum;
            }
            return result;
        } // End of Vector*Vector


        //
        // Vector%Vector (Cross product)
        //
        /// <summary>
        /// Implements the operator "%". In case "a" and "v" are real vectors,
        /// actually the "Cross" product of real vectors is calculated.
        /// </summary>
        /// <param name="a">The a.</param>
        /// <param name="v">The v.</param>
        /// <returns>The result.</returns>
        public static Vector operator %(Vector a, Vector v)
        {
            // Only the three real elements 0, 1 and 2 are read. Both vectors must be real with at
            // least three elements. Example: (1,0,0)%(0,1,0) gives (0,0,1).
            Vector result = new Vector();

            result.SetSize(v.Size);
            result.Set(0, a.Element[1] * v.Element[2] -
                          a.Element[2] * v.Element[1]);
            result.Set(1, a.Element[2] * v.Element[0] -
                          a.Element[0] * v.Element[2]);
            result.Set(2, a.Element[0] * v.Element[1] -
                          a.Element[1] * v.Element[0]);
            return result;
        }
    }
} // End of namespace Science.Mathematics.LinearAlgebraBasic
