/*
 * Tests the four Maxwell equations at one position and time for user-supplied fields; E, B,
 * ChargeDensity, CurrentDensity, AtPosition and AtTime must be set before the matching Check
 * method runs. Each check forms a residual from Divergence, Curl and TimePartialDerivative: div E
 * − ρ/ε0, div B, curl E + ∂B/∂t, and curl B − μ0ε0 ∂E/∂t − μ0 J. It compares the residual's size
 * with 1e-6 and appends a pass or violation line to Result.
 */
namespace Science.Physics.GeneralPhysics
{
	public class MaxwellEquation
	{
		private ElectricField e;
		private MagneticField b;
		private Scalar.Field rho;
		private Vector.Field J;
		private Time t;
		private Position r;
		/// <summary>
		/// Starts null; C# concatenation treats null as empty, so the first check's line becomes
		/// the whole text, and later checks keep appending.
		/// </summary>
		private string result;
		
		public MaxwellEquation()
		{
		}
		
		public ElectricField E
		{
			get{return e;}
			set{e=value;}
		}
		
		public MagneticField B
		{
			get{return b;}
			set{b=value;}
		}
		
		public Scalar.Field ChargeDensity
		{
			get{return rho;}
			set{rho=value;}
		}
		
		public Vector.Field CurrentDensity
		{
			get{return J;}
			set{J=value;}
		}
		
		public Time AtTime
		{
			get{return t;}
			set{t=value;}
		}
		
		public Position AtPosition
		{
			get{return r;}
			set{r=value;}
		}
		
		public string Result
		{
			get{return result;}
		}
		
		public void CheckGaussLaw()
		{
			double x=VectorCalculus.Divergence(e,r,t).Magnitude-rho(r,t).Magnitude/Constant.PermittivityOfFreeSpace;
			// The tolerance is absolute, so it does not scale with the size of the fields; on
			// failure the message shows the two terms, not their difference.
			if(System.Math.Abs(x)<0.000001) 
				result+="Good in Gauss Law!\r\n";
			else
				result+=System.Convert.ToString(VectorCalculus.Divergence(e,r,t))+"   "+System.Convert.ToString(rho(r,t).Magnitude)+"    Violation in Gauss Law!\r\n";
		}
		
		public void CheckGaussLawInMagnetism()
		{
			double x=VectorCalculus.Divergence(b,r,t).Magnitude;
			if(System.Math.Abs(x)<0.000001) 
				result+="Good in Gauss Law In Magnetism!\r\n";
			else
				result+=System.Convert.ToString(VectorCalculus.Divergence(b,r,t))+"    Violation in Gauss Law In Magnetism!\r\n";
		}

		public void CheckFaradayLaw()
		{
			Vector x=VectorCalculus.Curl(e,r,t)+VectorCalculus.TimePartialDerivative(b,r,t);
			if(x.Norm<0.000001) 
				result+="Good in Faraday Law!\r\n";
			else
				result+=System.Convert.ToString(VectorCalculus.Curl(e,r,t).Norm)+"   "+System.Convert.ToString(VectorCalculus.TimePartialDerivative(b,r,t).Norm)+"  Violation in Faraday Law!\r\n";
		}
		
		public void CheckAmpereLaw()
		{
			// ε0·μ0 multiplies ∂E/∂t; the violation message lists the norms of curl B, ∂E/∂t and J
			// separately rather than the residual.
			Vector x=VectorCalculus.Curl(b,r,t)-Constant.PermittivityOfFreeSpace*Constant.PermeabilityOfFreeSpace*VectorCalculus.TimePartialDerivative(e,r,t)-Constant.PermeabilityOfFreeSpace*J(r,t);
			if(x.Norm<0.000001) 
				result+="Good in Ampere Law!\r\n";
			else
				result+=System.Convert.ToString(VectorCalculus.Curl(b,r,t).Norm)+"   "+System.Convert.ToString(VectorCalculus.TimePartialDerivative(e,r,t).Norm)+"   "+System.Convert.ToString(J(r,t).Norm)+"    Violation in Ampere Law!\r\n";
		}	
	}
}
