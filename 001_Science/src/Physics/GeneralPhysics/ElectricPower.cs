/*
 * Electric power in watts, from current times voltage, resistance times current squared, or
 * voltage squared over resistance; the parameterless constructor leaves Magnitude as the Scalar
 * base sets it.
 */
namespace Science.Physics.GeneralPhysics
{
	public class ElectricPower : Scalar
	{
		public ElectricPower()
		{
		}
		
		public ElectricPower(ElectricCurrent I,ElectricPotentialDifference V) : base()
		{
			Magnitude=I.A*V.V;
		}
		public ElectricPower(Resistance R,ElectricCurrent I) : base()
		{
			Magnitude=R.Ohm*I.A*I.A;
		}
		public ElectricPower(Resistance R,ElectricPotentialDifference V) : base()
		{
			Magnitude=V.V*V.V/R.Ohm;
		}
		
		public double W
		{
			get{return Magnitude;}
			set{Magnitude=value;}
		}
		public override string ToString()
		{
			return base.ToString()+"(W)";
		}
	}
}
