namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// "PartialDerivative" class - the partial derivative of f with respect to one variable at a
	/// point: Calculus.PartialDerivative (Ridders' method) with the point kept by reference, so it
	/// is read again on each Compute.
	/// </summary>
	public class PartialDerivative : Calculus.PartialDerivative
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="function">The function f.</param>
		/// <param name="at">The point; it is read again on each Compute.</param>
		public PartialDerivative(Function.ToLastType<double[], double> function, double[] at)
			: base(x => function(x))
		{
			At = at;
		}

		/// <summary>
		/// Sets the index of the variable.
		/// </summary>
		public int WithRespectTo
		{
			set { WhichDerivative = value; }
		}
	}
} // End of namespace Science.Mathematics.VectorCalculus
