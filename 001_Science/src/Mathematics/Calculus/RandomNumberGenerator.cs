/*
 * Wraps six generators behind one seed. Initialize passes the seed to ran1 through ran3 as Idum
 * and builds both bit generators from its absolute value. ran4 is not seeded here. Setting
 * NegativeIntegerToInitialize reseeds everything.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.PeldaRa.RandomNumbers;

namespace Science.Mathematics.Calculus
{
	public class RandomNumberGenerator
	{

		private Science.Mathematics.PeldaRa.RandomNumbers.Ran1 ran1 = new Ran1();
		private Science.Mathematics.PeldaRa.RandomNumbers.Ran2 ran2 = new Ran2();
		private Science.Mathematics.PeldaRa.RandomNumbers.Ran3 ran3 = new Ran3();
		private Science.Mathematics.PeldaRa.RandomNumbers.Ran4 ran4 = new Ran4();
		/// <summary>
		/// These stay null under the parameterless constructor until a seed is set, so RandomBit1
		/// and RandomBit2 need seeding first.
		/// </summary>
		private Science.Mathematics.PeldaRa.RandomNumbers.Irbit1 ranbit1;
		private Science.Mathematics.PeldaRa.RandomNumbers.Irbit2 ranbit2;
		private long a;

		public RandomNumberGenerator(){}

		public long NegativeIntegerToInitialize{
			set{
				a = value;
				Initialize();
			}
		}

		public RandomNumberGenerator(long negativeInteger){
			a = negativeInteger;
			Initialize();
		}

		private void Initialize(){

			ran1.Idum = a;
			ran2.Idum = a;
			ran3.Idum = a;
			// For a seed of -7 the bit generators get 7. Math.Abs throws OverflowException for
			// long.MinValue.
			ranbit1 = new Irbit1((ulong)Math.Abs(a));
			ranbit2 = new Irbit2((ulong)Math.Abs(a));
		}

		public double Random1(){
			return ran1.ran1();
		}
		public double Random2(){
			return ran2.ran2();
		}
		public double Random3(){
			return ran3.ran3();
		}
		public double Random4(){
			return ran4.ran4();
		}
		public int RandomBit1(){
			return ranbit1.irbit1();
		}
		public int RandomBit2(){
			return ranbit2.irbit2();
		}
		
	}
}
