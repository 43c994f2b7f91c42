namespace Science.Mathematics.PeldaRa3.LessNumericalAlgorithms
{
	/// <summary>
	/// MPARITH performs multiple precision arithmetic on two integer arrays U and V in MACC form
	/// MACC (multiple array of chars and char) form, with a radix conversion of 2^8=256
	/// 
	/// That means all integers are broken up into 8 bit chars, and adition is performed on integers.
	/// </summary>
	public class MParith
	{
		/// <summary>
		/// nis and ir hold the results of the last mpsub and mpsdv or mpsdv2 call. Each call
		/// overwrites them, so read Sign or Remainder before the next call.
		/// </summary>
		private int nis;
		private int ir;
		private int ir2=0;

		/// <summary>
		/// Constructor
		/// </summary>
		public MParith()
		{
			
		}

		
        /// <summary>
        /// Carries pass between bytes through HIBYTE. For x=0x1A3, LOBYTE gives 0xA3 and HIBYTE
        /// gives 0x01.
        /// </summary>
        private char LOBYTE(int x) 
		{
			return (char)(x&0xff);
		}

		private char HIBYTE(int x) 
		{
			return (char)((x>>8)&0xff);
		}

		/// <summary>
        /// MPADD
        /// external name is preserved to make implementation a little clearer as to the original
		/// result w is the sum u+v
		/// </summary>
		/// <param name="w">Output</param>
		/// <param name="u">Input</param>
		/// <param name="v">Input</param>
		/// <param name="n">length</param>
		public void mpadd(char[] w, char[] u, char[] v, int n)
		{
			int j;
			int w_local = 0;

			// The least significant byte sits at the highest index, so the loop runs from n down
			// to 1. w needs n+1 slots, and w[0] takes the final carry.
			for (j=n;j>=1;j--) 
			{	
				// The largest sum is 255+255+1=511, so the carry is always 0 or 1.
				w_local=u[j-1]+v[j-1]+(HIBYTE(w_local));
				w[j]=LOBYTE(w_local);//LOHALF
			
			}
			w[0]=HIBYTE(w_local);
		}
		
		/// <summary>
        /// MPADD variant with shifted indexes
		/// external name is preserved to make implementation a little clearer as to the original
		/// 
		/// W[2..n+1] is set to the sum of U[1..n] and V[0..n-1]; the carry from the leftmost byte is stored in W[1].
		/// </summary>
		public void mpadd2(char[] w , char[] u, char[] v, int n)
		{
			int j;
    	
			int w_local = 0;

			for (j=n;j>=1;j--) 
			{
				// u is read one place to the right of v: u[j] is paired with v[j-1].
				w_local = u[j]+v[j-1] + HIBYTE(w_local);
				w[j+1]=LOBYTE(w_local);
			}
        	w[1]=HIBYTE(w_local);
			
		}//mpadd
		
		/// <summary>
        /// MPSAD adds the single precision integer iv to the multiple precision number u.
		/// W[1..n] is set to the sum; the carry from the leftmost byte is stored in W[0].
		/// </summary>
		/// <param name="w">char array, sum (output)</param>
        /// <param name="u">char array, length n (input)</param>
		/// <param name="n">length of u</param>
		/// <param name="iv">single precision integer to add</param>
		public void mpsad(char[] w, char[] u, int n, int iv)
		{
			int j;
        	// Seeding ib with 256*iv makes the first HIBYTE return iv, so iv is added to u[n-1].
        	// For iv=1 and u[n-1]=255 the byte becomes 0 with carry 1.
        	int ib = 256*iv;
    

			
        	for (j=n;j>=1;j--) 
			{
				ib=u[j-1]+HIBYTE(ib);
				w[j]=LOBYTE(ib);
			}
			w[0]=HIBYTE(ib);

		}//mpsad
		
		/// <summary>
		/// MPSUB does the subtraction w = u - v; the sign of the result is available through Sign.
		/// </summary>
		/// <param name="w">Right Justified array to be set to the difference of left array U minus right array V, ultimatley the result.</param>
		/// <param name="u">left of minus symbol in this difference.</param>
		/// <param name="v">right of minus symbol in this difference.</param>
		/// <param name="n">length of output w, length of input u(i-1), v(i-1).</param>
		public void mpsub(char[] w, char[] u, char[] v, int n)
		{
			int j;
			int k = 256;


			for (j=n;j>=1;j--) 
			{
				// Each step computes 255+u-v+carry, and a carry of 1 means no borrow. For u=5,
				// v=3: 255+5-3+1=258, giving byte 2 and carry 1.
				k = 255 + u[j-1] - v[j-1] + HIBYTE(k);
				w[j-1]=LOBYTE(k);//LOHALF

			}
      		// The last HIBYTE is 1 when u≥v and 0 on a borrow, so nis is 0 or -1.
      		nis=HIBYTE(k)-1;
		}
		/// <summary>
		/// MPSUB used by Mpdiv
		/// 
		/// W[1..n] = difference of left array U starting at U[0] minus right array V starting at V[1].
		/// </summary>
		/// <param name="w">difference (output)</param>
		/// <param name="u">Left array</param>
		/// <param name="v">right array (to subtract from left array)</param>
		/// <param name="n">output length in char</param>
		public void mpsub2(char[] w, char[] u, char[] v, int n)
		{
			int j;
			int k=256;
    	

			for (j=n;j>=1;j--) 
			{
        		// v is read one place to the right and w is written one place to the right; w[0]
        		// is not touched.
        		k = 255 + u[j-1] - v[j] + HIBYTE(k);
				w[j]=LOBYTE(k);
			}
	}//mpsub2
    
		public int Sign
		{
			get
			{
				return nis;
			}
		}

		/// <summary>
		/// MPSMU multiply a multiple precision number by a single precision number
		/// 
		/// W = Right Justified array to be set to product of left array U and right literal LB;
		/// 
		/// Multiply a multiple precision array by a single precision (machine) recieving the product as an array(one byte more than the input).
		/// The LARGEST product that the machine can handle is [256<sup>n-1</sup>*256<sup>1-1</sup>]*256<sup>0</sup> = 256<sup>n</sup> - 256.
		/// </summary>
		/// <param name="w">char array left (in MACC) : Must be of length n+1 at least.</param>
		/// <param name="u">char array right (in MACC) : Must be of length n at least.</param>
		/// <param name="n">length n input char array in MACC</param>
		/// <param name="iv">literal right in int</param>
		public void mpsmu(char[] w, char[] u, int n, int iv)
		{

			int j;
			int k = 0;
			for (j=n;j>=1;j--)
			{
				// HIBYTE keeps only 8 bits of carry, so the result is exact only while
				// u[j]*iv+carry stays below 65536, which means iv is at most 256.
				k = u[j-1]*iv + HIBYTE(k);
				w[j]=LOBYTE(k);
			}
			w[0]=HIBYTE(k);
		}
		
		         

		public int Remainder
		{
			get
			{
				return ir;
			}
		}

		/// <summary>
		/// MPSDV divides a multiple precision integer by a single precision integer.
		/// 
		/// W = Right Justified array to be set to quotient of left U divided by right IV.
		/// 
		/// The remainder is available through Remainder.
		/// </summary>
		/// <param name="w">char array, output (length n)</param>
		/// <param name="u">char array, dividend (length n)</param>
		/// <param name="n">length of output</param>
		/// <param name="iv">literal divisor</param>
		public void mpsdv(char[] w, char[] u, int n, int iv)
		{
			int j;
			ir = 0;
			int t;
    

				for (j=1;j<=n;j++) 
				{
					// The division runs from the most significant byte down, carrying the
					// remainder times 256 into the next byte. For example, {1,0}/2 gives {0,128}.
					t = 256*ir + u[j-1];
					w[j-1]=(char)(t/iv);
					ir=t%iv; 
		}

	}//mpsdv

    public int Remainder2
    {
      get
      {
        return ir2;
      }
    }
         
        /// <summary>
        /// mpsdv2, as mpsdv but reads the dividend starting at u[1]
        /// </summary>
        /// <param name="w">char array, output (length n)</param>
        /// <param name="u">char array, dividend (length n+1)</param>
        /// <param name="n">length of output</param>
        /// <param name="iv">literal divisor</param>
        public void mpsdv2(char[] w, char[] u, int n, int iv)
        {
          int j;
          ir = 0;
          int t;

          for (j=1;j<=n;j++) 
          {
            // The remainder lands in ir and is read through Remainder.
            t = 256*ir + u[j];
            w[j-1]=(char)(t/iv);
            ir=t%iv; 
          }
          
        }//mpsdv2
         
        /// <summary>
		/// MPNEG negates (2's complement) a number; U = -U.
		/// 
		/// U = Right Justified array to be set to 2's complement (Twos Compliment) form
		/// </summary>
		/// <param name="u">char array, 2's compliment output</param>
		/// <param name="n">length of array (ouput)</param>
		public void mpneg(char[] u, int n)
		{
			int j;
			int k =256;

			for (j=n;j>=1;j--) 
			{
				// This is 255-u plus an initial carry of 1 from k=256, so {0,1} becomes {255,255}.
				k = 255 - u[j-1] + HIBYTE(k);
        		u[j-1]=LOBYTE(k);
			}
		}//mpneg
		

		/// <summary>
		/// Copies v[0..n-1] to u[0..n-1]
		/// </summary>
		/// <param name="u">char array, destination (output)</param>
		/// <param name="v">char array, source (input)</param>
		/// <param name="n">length of output</param>
		public void mpmov(char[] u, char[] v, int n)
		{
			for (int i=0;i<n;i++) u[i]=v[i];
		}//mpmov

		/// <summary>
		/// copies char array v to u, initial point ommitted from copy
		/// </summary>
		/// <param name="u">char array, destination (output)</param>
		/// <param name="v">char array, source (input)</param>
		/// <param name="n">length of output</param>
		public void mpmov2(char[] u, char[] v, int n)
		{
			// v[0] is skipped, so v needs n+1 elements.
			for (int i=0;i<n;i++) u[i]=v[i+1];
		}//mpmov2

		/// <summary>
        /// Shifts u left by one byte: copies u[1..n] over to u[0..n-1].
		/// </summary>
		/// <param name="u">char array to be shifted</param>
		/// <param name="n">length of output</param>
		public void mplsh(char[] u, int n)
		{
			for (int i=0;i<n;i++) 
			{
				// u[n] is read, so u needs n+1 elements; u[n] itself is left unchanged.
				u[i]=u[i+1];//copy stuff over to the left
			}
        
		}//mplsh
    
	}
}
