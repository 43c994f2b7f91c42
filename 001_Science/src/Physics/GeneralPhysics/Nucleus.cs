/*
 * Holds Z, N and A as separate settable values; nothing checks that A = Z + N. Radius and binding
 * energy are derived from them, while both mass values are only stored.
 */
using System;

namespace Science.Physics.GeneralPhysics
{
	public class Nucleus
	{
		private	int		Z;
		private	int		N;
		private	int		A;
		private	double	mass;
		private	double	u;
		private	double	C1	=	15.7;
		private	double	C2	=	17.8;
		private	double	C3	=	0.71;
		private	double	C4	=	23.6;

		public Nucleus()
		{
		}

		public int AtomicNumber
		{
			get	{return Z;}
			set	{Z	=	value;}
		}

		public int NeutronNumber
		{
			get	{return N;}
			set	{N	=	value;}
		}

		public int MassNumber
		{
			get	{return A;}
			set	{A	=	value;}
		}

		public double Radius
		{
			// Radius 1.2e-15·A^(1/3), so A = 27 gives 3.6e-15.
			get	{return 1.2e-15*System.Math.Pow((double)A,1.0/3.0);}
		}

		public double BindingEnergyMeV
		{
			get
			{
				// Semi-empirical terms in MeV: volume C1·A, then surface, Coulomb Z(Z−1)/A^(1/3)
				// and asymmetry (N−Z)²/A, each subtracted. A = 0 divides by zero.
				return	C1*A
						-C2*System.Math.Pow((double)A,2.0/3.0)
						-C3*Z*(Z-1)/System.Math.Pow((double)A,1.0/3.0)
						-C4*(N-Z)*(N-Z)/A;
			}
		}

		public double MassMeV
		{
			get	{return mass;}
			set	{mass	=	value;}
		}

		public double MassINu
		{
			get	{return u;}
			set	{u	=	value;}
		}
	}
}
