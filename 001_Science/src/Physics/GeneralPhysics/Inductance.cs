/*
 * Inductance as flux per current, H = Wb/A, stored in Magnitude. Energy returns ½LI² and Reactance
 * returns 2πfL.
 */
using System;

namespace Science.Physics.GeneralPhysics
{
	public class Inductance:Scalar
	{
		private	int	n	=	1;

		public Inductance()
		{
		}

		public Inductance(MagneticFlux PhiB,ElectricCurrent I)
		{
			H	=	PhiB.Wb/I.A;
		}

		public int NumberOfTurns
		{
			set
			{
				n	=	value;
				// Multiplies the stored value on every assignment, so setting 10 twice scales H by
				// 100.
				H	*=	n;
			}
		}

		public double		H
		{
			get {return Magnitude;}
			set	{Magnitude	=	value;}
		}

		public double Energy(ElectricCurrent I)
		{
			return 0.5*H*I.A*I.A;
		}

		public double Reactance(Frequency f)
		{
			return 2.0*System.Math.PI*f.Hz*H;
		}

		public override string ToString()
		{
			return base.ToString()+"(H)";
		}
	}
}
