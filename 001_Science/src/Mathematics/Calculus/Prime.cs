/*
 * Builds the list of primes below a bound by trial division when constructed, and Number returns
 * that same list.
 */
using System.Collections;

namespace Science.Mathematics.Calculus
{
	/// <summary>
	/// 素数を列挙するクラスです。
	/// </summary>
	public class Prime
	{
		ArrayList primeNumbers = new ArrayList(1);

		public Prime(int upto)
		{
			// upto itself is excluded: Prime(10) yields 2, 3, 5, 7, and upto ≤ 2 leaves the list
			// empty.
			for(int number=2; number<upto; number++)
			{
				bool devided = false;
				foreach(int pn in primeNumbers)
				{
					if(number % pn == 0) devided = true;
				}
				if(!devided) primeNumbers.Add(number);
			}
		}
		public ArrayList Number	//プロパティ
		{
			get { return primeNumbers; }
		}
	}
}
