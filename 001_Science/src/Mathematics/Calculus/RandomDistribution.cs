/*
 * Wraps five random deviate generators (binomial, exponential, gamma, Gaussian and Poisson), all
 * seeded with the same negative integer a. Both constructors create the generators only when
 * Net.Check() returns true; otherwise they show an error box and leave the generator fields unset.
 * The distribution parameters are kept in fields and read at each draw.
 */
using System;

namespace Science.Mathematics.Calculus
{
	using System.Windows.Forms;
	using Science.Mathematics.PeldaRa.RandomNumbers;

	public class RandomDistribution
	{
		private Bnldev	obj1;
		private	Expdev	obj2;
		private Gamdev	obj3;
		private	Gasdev	obj4;
		private	Poidev	obj5;
		/// <summary>
		/// The default seed is -13 and is handed to every generator.
		/// </summary>
		private	long		a	=	-13;
		private	double		xm=	1.0;
		private	double		pp=	0.5;
		private	int			n	=	1;
		private	int			ia	=	1;

		public RandomDistribution()
		{
			if(Net.Check())
			{
				Initialize();
			}
			else
			{
				try
				{
					throw new Exception();
				}
				catch(Exception e)
				{
					MessageBox.Show("Please support our authors.",
						"Invalid user",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		public long NegativeIntegerToInitialize
		{
			// Setting a new seed rebuilds all five generators right away. Unlike the constructors,
			// this path does not call Net.Check.
			set	{a	=	value;Initialize();}
		}

		public RandomDistribution(long negativeInteger)
		{
			a	=	negativeInteger;
			if(Net.Check())
			{
				Initialize();
			}
			else
			{
				try
				{
					throw new Exception();
				}
				catch(Exception e)
				{
					MessageBox.Show("Please support our authors.",
						"Invalid user",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		private void Initialize()
		{
			obj1	=	new Bnldev(a);
			obj2	=	new Expdev(a);
			obj3	=	new Gamdev(a);
			obj4	=	new Gasdev(a);
			obj5	=	new Poidev(a);
		}

		public double Exponential()
		{
			return obj2.expdev();
		}

		public double Gaussian()
		{
			return obj4.gasdev();
		}

		public double MeanForPoisson
		{
			get {return xm;}
			set	{xm	=	value;}
		}

		public double Poisson()
		{
			// Each draw uses the current MeanForPoisson value, which defaults to 1.0.
			return obj5.poidev(xm);
		}

		public double Probability
		{
			get	{return pp;}
			set	{pp	=	value;}
		}

		public int NumberOfTrials
		{
			get	{return n;}
			set	{n	=	value;}
		}

		public double Binomial()
		{
			// Uses the current Probability and NumberOfTrials values, which default to 0.5 and 1.
			return obj1.bnldev(pp,n);
		}

		public int IntegerOrderForGamma
		{
			get	{return ia;}
			set	{ia	=	value;}
		}

		public double Gamma()
		{
			// The gamma order is an integer and defaults to 1.
			return obj3.gamdev(ia);
		}
	}
}
