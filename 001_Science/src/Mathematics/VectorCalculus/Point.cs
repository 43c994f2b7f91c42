using System;

namespace Science.Mathematics.VectorCalculus
{
	/// <summary>"Point" class - represents a point in a set of dimension n.</summary>
	public class Point
	{
		// Do not translate the following lines into some other languages.
		// These lines have to be in English only.
        private double[] c;

		/// <summary>
		/// Initializes a new instance of the <see cref="Point"/> class.
		/// </summary>
		/// <param name="dimension">The dimension of the set.</param>
        public Point(int dimension)
        {
            // All coordinates start at 0.
            c = new double[dimension];
        }

		/// <summary>
		/// Gets or sets the <see cref="System.Double"/> with the specified where.
		/// </summary>
		/// <value></value>
		public double this[int where]
		{
			get
			{
				return c[where];
			}
			set
			{
				c[where] = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Point"/> class.
		/// </summary>
		/// <param name="realValue">The real value.</param>
		public Point(double[] realValue)
		{
			// Copies the values, so later changes to realValue do not reach this point.
			c = new double[realValue.Length];
			for(int i=0; i<realValue.Length; i++)
				c[i] = realValue[i];
		}     

		/// <summary>
		/// Gets or sets the coordinate.
		/// </summary>
		/// <value>The coordinate.</value>
        public double[] Coordinate
        {
            get
            {
                return c;
            }
            set
            {
                // Keeps the given array by reference, with no copy.
                c = value;
            }
        }
	}
} // End of namespace Science.Mathematics.VectorCalculus
