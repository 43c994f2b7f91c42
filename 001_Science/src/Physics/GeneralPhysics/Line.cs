using System;

namespace Science.Physics.GeneralPhysics
{
	/// <summary> A line.
	/// </summary>
	public class Line
	{
		// Delegate to convert a parameter to a position
		private Parameterization g;
		/// <summary>
		/// start and end stay 0 until set, and the delegate stays null unless given by the
		/// constructor or ParameterToPosition.
		/// </summary>
		private double start;
		private double end;
		
		/// <summary> Constructor. Default</summary>
		public Line()
		{
		}
		
		/// <summary> A converter of a parameter to a position. </summary>
		public Parameterization ParameterToPosition
		{
			get
			{
				return g;
			}
			
			set
			{
				g = value;
			}
		}
		
		/// <summary> Constructor.</summary>
		public Line(Parameterization parameterToPosition)
		{
			g = parameterToPosition;
		}
		
		/// <summary> The parameter start value.</summary>
		public double ParameterStartValue
		{
			get
			{
				return start;
			}
			
			set
			{
				start = value;
			}
		}
		
		/// <summary> The parameter end value.</summary>
		public double ParameterEndValue
		{
			get
			{
				return end;
			}
			
			set
			{
				end = value;
			}
		}
		
		/// <summary> Type of parameterization from a parameter to a curve </summary>
		public delegate Position Parameterization(double parameter);
	}
}
