/*
 * Holds an int and a base and derives from them a digit sequence and the exponent of a given
 * factor. The base defaults to 10, for which IntegerDigits returns the decimal text; any other
 * base goes through repeated division.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace Science.Mathematics
{
	/// <summary>
	/// Summary description for Integer decomposition into product of digits in a given base.
	/// </summary>
	/// <example>
	/// <code>
	/// static void Main(string[] args)
	/// {
	///     int i=345;
	/// 
	///     // set up
	///     Integer j=new Integer(i);
	///     j.Base=7;
	/// 
	///     char[] digits=j.IntegerDigits;
	///     System.Console.WriteLine("i="+i+" "+
	///         "\"Digits\" of "+i+" in base 7: ");
	///     for(int index=0; index<digits.Length; index++)
	///     {
	///         System.Console.Write(digits[index]+" ");
	///     }
	/// 
	///     int k=2;
	///     System.Console.WriteLine();
	///     System.Console.WriteLine("i="+i+". "+
	///         "Exponent of 2 in the factorization of i: "+
	///         "i="+k+"^"+j.IntegerExponent(2)+"*m");
	/// 
	///     System.Console.ReadLine();
	/// }
	/// </code>
	/// </example>
	public class Integer
	{
		private int x;
		private int bbase;

		public Integer(int n)
		{	x=n;
			bbase=10;
		}


		public int Base
		{
			get
			{
				return bbase;
			}
			set
			{
				// The value is stored before the check, so a base above 36 stays in effect after
				// the message box is shown.
				bbase=value; 
				if(bbase>36)
				{
					try {throw new Exception();}
					catch(Exception exception)
					{
						System.Windows.Forms.MessageBox.Show("Too big base, Base should be less than or equal to 36."
							, "Invalid Input"
							, System.Windows.Forms.MessageBoxButtons.OK
							, System.Windows.Forms.MessageBoxIcon.Hand);
					}
				} 
			}
		}

		public char[] IntegerDigits
		{
			get
			{
				char[] digits;

				// Base 10 uses ToString, so a negative value keeps its '-' sign here, unlike in
				// the other bases.
				if(bbase==10)		// decimal case
				{
					string n1=x.ToString();
					digits=n1.ToCharArray();
					return digits;
				}

				int n2=x;
				int digit;
				char rem='0';
				ArrayList container=new ArrayList(1);
				// Remainders are collected least significant first: 345 in base 7 yields 2, 0, 0,
				// 1. A value of zero yields an empty array.
				while(n2!=0)
				{
					digit=n2%bbase;
					// Subtracting the remainder first makes the division exact; for negative x the
					// remainder is negative, and Math.Abs drops its sign.
					n2=(n2-digit)/bbase;
					digit=Math.Abs(digit);

					if(digit<10) container.Add(digit);
					else
					{
						// Values 10 through 34 map to 'A' through 'Y'; any other value reaching
						// this branch gives 'Z'.
						if(digit==10) rem='A';
						else if(digit==11) rem='B';
						else if(digit==12) rem='C';
						else if(digit==13) rem='D';
						else if(digit==14) rem='E';
						else if(digit==15) rem='F';
						else if(digit==16) rem='G';
						else if(digit==17) rem='H';
						else if(digit==18) rem='I';
						else if(digit==19) rem='J';
						else if(digit==20) rem='K';
						else if(digit==21) rem='L';
						else if(digit==22) rem='M';
						else if(digit==23) rem='N';
						else if(digit==24) rem='O';
						else if(digit==25) rem='P';
						else if(digit==26) rem='Q';
						else if(digit==27) rem='R';
						else if(digit==28) rem='S';
						else if(digit==29) rem='T';
						else if(digit==30) rem='U';
						else if(digit==31) rem='V';
						else if(digit==32) rem='W';
						else if(digit==33) rem='X';
						else if(digit==34) rem='Y';
						else rem='Z';

						container.Add(rem);
					}
				}

				digits=new char[container.Count];
				for(int index=0; index<container.Count; index++)
				{
					// Digits below 10 are stored as boxed ints and letters as chars; converting
					// through a one-character string turns both kinds into a char.
					digits[index]=Convert.ToChar(Convert.ToString(container[index]));

				}

				return digits;

			}
		}

		public int IntegerExponent(int b)
		{
			int n=0;
			int n1=x;
			// With b equal to 1 or -1, every step divides evenly and n1 never reaches 0, so the
			// loop below would not end.
			if((b==1 || b==-1) && n1!=0) throw new ArgumentException("Base of the exponent must not be 1 or -1.", "b");
			int rem=n1%b;

			// Counts how often b divides x: 48 with b=2 goes 24, 12, 6, 3 and returns 4. An x of 0
			// returns 0.
			while(rem==0 && n1!=0)
			{
				n++;
				n1/=b;
				rem=n1%b;
			}
			return n;
		}
	}
}
