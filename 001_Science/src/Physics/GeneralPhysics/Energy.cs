namespace Science.Physics.GeneralPhysics
{
	using System.Windows.Forms;

	/// <summary>
	/// <para>An energy is amount of work or capacity to work.</para>
	/// </summary>
	public class Energy : Scalar
	{
		public Energy() : base ()
		{
		}

		///<summary>
		///<para>This is amount of work or heat and is simply another expression of energy.</para>
		///</summary>
		public double J
		{
			set
			{
				Magnitude = value;
			}
			get 
			{
				return Magnitude;
			}
		}

		///<summary>
		///<para>Give an energy when the difference in the number of nuclei is given.</para>
		///</summary>
		public static Energy NuclearReaction (Nucleus a, Nucleus X, Nucleus Y, Nucleus b)
		{
			Energy e = new Energy ();

			// One mass unit is taken as 931.494 MeV, so the energy released is the input masses
			// minus the output masses times 931.494.
			e.MeV = (a.MassINu + X.MassINu - Y.MassINu - b.MassINu) *931.494000;

			return e;
		}

		public double MeV
		{
			set
			{
				// The joule magnitude is kept in step using 1.6e-13 J per MeV. Reading MeV converts
				// the joule magnitude back, so it also reflects values set through J.
				Magnitude = value * 1.6e-13;
			}
			get 
			{
				return Magnitude / 1.6e-13;
			}
		}

		public override string ToString()
		{
			return base.ToString()+"(J)";
		}
	}
}
