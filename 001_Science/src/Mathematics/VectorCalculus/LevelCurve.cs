using System;
using System.Collections;

namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
    /// "LevelCurve" class - represents a level curve of a smooth function from the plane to a number.
	/// </summary>
	public class LevelCurve
	{
		// Do not translate the following lines into some other languages.
		// These lines have to be in English only.
        private Function.ToLastType<double, double, double> f;
        private double c;
        private Domain2D U;

		/// <summary>
        /// Initializes a new instance of the <see cref="LevelCurve"/> class.
		/// </summary>
		/// <param name="function">The smooth function.</param>
		/// <param name="constant">With respect to a constant.</param>
		/// <param name="domain">On a domain.</param>
        public LevelCurve(Function.ToLastType<double, double, double> function, double constant, Domain2D domain)
        {
            f = function;
            c = constant;
            U = domain;
        }

		/// <summary>
		/// Sets the constant.
		/// </summary>
		/// <value>The constant.</value>
        public double Constant
        {
            set
            {
                c = value;
            }
        }

		// No more set property in the following region.
		/// <summary>
        /// Gets coordinates of X points constructing this level curve.
		/// This property can be used after executing "FindCurve".
		/// </summary>
        public ArrayList CurvePointX
        {
            get
            {
                return spx;
            }
        }

		/// <summary>
        /// Gets coordinates of Y points constructing this level curve.
		/// </summary>
        public ArrayList CurvePointY
        {
            get
            {
                return spy;
            }
        }

        private ArrayList spx = new ArrayList(1);
        private ArrayList spy = new ArrayList(1);

		/// <summary>
        /// Finds this level curve which has been specified 
        /// at the time of instantiation of this class.
		/// </summary>
		public void FindCurve(double meshSize)
		{
			int ntx, nty;

			// Truncates the count of cells. Example: a width of 1 with mesh 0.3 gives 3.
			ntx = (int)((U.UpperBoundOfX-U.LowerBoundOfX)/meshSize);
			nty = (int)((U.UpperBoundOfY-U.LowerBoundOfY)/meshSize);


			double xi, yj, u0, u1, u2;

			// Visits every whole cell on each axis; the +meshSize samples stay
			// inside the bounds.
			for(int i=0; i<ntx; i++)
				for(int j=0; j<nty; j++)
				{
					xi = U.LowerBoundOfX + meshSize*i;
					yj = U.LowerBoundOfY + meshSize*j;

					// Only the corner point is checked against the domain, not the neighbouring
					// samples.
					if(U.Check(xi, yj))
					{
						u0 = f(xi,        yj) - c;
						u1 = f(xi+meshSize,   yj) - c;
						u2 = f(xi,        yj+meshSize) - c;

						// A sign change, or a zero, along the x edge places a point by linear
						// interpolation. Example: u0=-1 and u1=3 place it a quarter mesh to the
						// right. If both are 0 the division gives NaN.
						if(u0*u1 <= 0)
						{
                            spx.Add(xi+meshSize*Math.Abs(u0)/(Math.Abs(u0)+Math.Abs(u1)));
                            spy.Add(yj);
						}
						
						// The same test along the y edge. Points are appended and never cleared,
						// so calling this again adds to the earlier results.
						if(u0*u2 <= 0)
						{
                            spx.Add(xi);
                            spy.Add(yj+meshSize*Math.Abs(u0)/(Math.Abs(u0)+Math.Abs(u2)));
						}													
					}
				}
		} // End of FindCurve
	}
} // End of namespace Science.Mathematics.VectorCalculus
