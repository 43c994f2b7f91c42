/*
 * A scalar heat in joules. It is built from latent heat as m·L, or from m·c·(Tf − Ti), where the
 * Celsius difference equals the kelvin difference.
 */
using static Science.Mathematics.Function;

namespace Science.Physics.GeneralPhysics
{
	public class Heat : Scalar
	{		
		DoubleToDouble f;

		public Heat()
		{			
		}
		public Heat(Mass m,LatentHeat L)
		{
			// For example, 2 kg with L = 1000 J/kg gives 2000 J.
			this.Magnitude = m.kg*L.JPERkg;
		}
		public Heat(Mass m,SpecificHeat c,Temperature Ti,Temperature Tf)
		{
			this.Magnitude = m.kg*c.JPERkgPERCelsius*(Tf.C-Ti.C);
		}
		public double cal
		{
			get
			{
				// Converts at 4.186 J per calorie.
				return Magnitude/4.186;
			}
			set
			{
				Magnitude = value*4.186;
			}
		}
		public double J
		{
			get
			{
				return Magnitude;
			}
			set
			{
				Magnitude = value;
			}
		}
		public DoubleToDouble DerivativeWithRespectToTemperature
		{
			get
			{
				return f;
			}
			set
			{
				f = value;
			}
		}
		public override string ToString()
		{
			return base.ToString() + "(J)";
		}
	}
}
