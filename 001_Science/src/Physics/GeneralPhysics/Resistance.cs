namespace Science.Physics.GeneralPhysics
{
	public class Resistance : Scalar
	{
		public Resistance()
		{
		}
		public Resistance(ElectricPotentialDifference V,ElectricCurrent I)
		{
			this.Magnitude = V.V/I.A;
		}
		/// <param name="rho">Resistivity of the material.</param>
		/// <param name="l">Length of the wire.</param>
		/// <param name="A">Area of the cross section of the wire.</param>
		public Resistance(Resistivity rho,Length l,Area A)
		{
			// R = rho * l / A. Dividing before multiplying gives the same value.
			this.Magnitude = rho.Ohmm/A.mSQUARE*l.m;
		}
		public double Ohm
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
		/// <summary>
		/// Equivalent resistance of two resistance in parallel.
		/// </summary>
		/// <param name="R1">Rm of the first resistance.</param>
		/// <param name="R2">Rm of the second resistance.</param>
		/// <returns>Rm of the equivalent resistance.</returns>
		static public Resistance Parallel(Resistance R1,Resistance R2)
		{
			Resistance R = new Resistance();
			// A zero sum (both resistances 0) divides by zero.
			R.Ohm = (R1.Ohm*R2.Ohm)/(R1.Ohm+R2.Ohm);
			return R;
		}
		/// <summary>
		/// Equivalent resistance of two resistance in series.
		/// </summary>
		/// <param name="R1">Rm of the first resistance.</param>
		/// <param name="R2">Rm of the second resistance.</param>
		/// <returns>Rm of the equivalent resistance.</returns>
		static public Resistance Series(Resistance R1,Resistance R2)
		{
			Resistance R = new Resistance();
			R.Ohm = R1.Ohm+R2.Ohm;
			return R;
		}
		public double Reactance(Frequency f)
		{
			return this.Ohm;
		}
		public override string ToString()
		{
			return base.ToString() + "(Ohm)";
		}
	}
}
