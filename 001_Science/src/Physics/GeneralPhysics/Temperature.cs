namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Temperature. Magnitude holds kelvin; Celsius and Fahrenheit are stored beside it and are
	/// brought in line only by the Find... methods.
	/// </summary>
	public class Temperature : Scalar
	{
		private double celsius;
		private double fahrenheit;

		/// <summary>
		/// Dimension has no entry for temperature, so mass, length and time all stay 0.
		/// </summary>
		private void SetDim()
		{
			DimensionMass=0;
			DimensionLength=0;
			DimensionTime=0;
		}

		public Temperature() {SetDim();}

		/// <summary>
		/// Absolute temperature in kelvin.
		/// </summary>
		public double K
		{
			get{return Magnitude;}
			set{Magnitude=value;}
		}

		/// <summary>
		/// Temperature in degrees Celsius.
		/// </summary>
		public double C
		{
			get{return celsius;}
			set{celsius=value;}
		}

		/// <summary>
		/// Temperature in degrees Fahrenheit.
		/// </summary>
		public double F
		{
			get{return fahrenheit;}
			set{fahrenheit=value;}
		}

		/// <summary>
		/// K = C + 273.15.
		/// </summary>
		public void FindAbsoluteFromCelsius()
		{
			K=celsius+273.15;
		}

		/// <summary>
		/// F = 9/5 C + 32.
		/// </summary>
		public void FindFahrenheitFromCelsius()
		{
			fahrenheit=9.0/5.0*celsius+32.0;
		}

		/// <summary>
		/// C = (F - 32) 5/9.
		/// </summary>
		public void FindCelsiusFromFahrenheit()
		{
			celsius=(fahrenheit-32.0)*5.0/9.0;
		}

		public override string ToString()
		{
			return base.ToString()+"(K)";
		}
	}
}
