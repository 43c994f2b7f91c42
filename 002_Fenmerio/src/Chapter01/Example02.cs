using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter01
{
	/// <summary>
	/// Example to determine whether V = D(L)/TI-D(T) and A = D(L)/T2-D(T) both have 
	/// dimension of L/T.
	/// Hence equation V = D(L)/TI is consistent.
	/// </summary>
	public class Example02
	{
        /// <summary>
        /// string.
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example02()
        {
        }
        /// <summary>
        /// Results stored here.
        /// </summary>
        public string Result
        {
            get{return result;}
        }
        /// <summary>
        /// Perfom the computation.
        /// </summary>
        public void Compute()
        {
            Velocity v = new Velocity();
            Acceleration a = new Acceleration();
            // Velocity is L/T and acceleration is L/T^2, so the time exponents differ by one. If
            // any test fails, result stays null.
            if (v.DimensionLength == a.DimensionLength & v.DimensionMass == a.DimensionMass 
                    & v.DimensionTime == a.DimensionTime+1)
                result += "it is correct!";
        }
	}
}
