/*
 * Wraps two fast Fourier transform routines so callers can pass arrays of Complex instead of the
 * flat interleaved double buffers those routines take. Each method copies real and imaginary parts
 * into a new buffer, runs four1 (one dimension) or fourn (two to four dimensions) on it, and
 * copies the buffer back into a new Complex array kept in a field. Forward methods pass 1 as the
 * direction and leave the values unscaled. Inverse methods pass -1 and divide every value by the
 * total element count. Callers read the output through the Result properties after the call; each
 * rank has one field, which its forward and inverse methods both overwrite.
 */
using System;

namespace Science.Mathematics
{
	/// <summary>
	/// Finding fourier transforms.
	/// </summary>
	/// <example>
	/// <code>
	/// System.Double max=?;
	/// System.Int k;
	/// System.Double x, dx;
	/// System.Int n;
	/// Science.Mathematics.Complex[] Signal;
	/// System.Stirng document="?";
	/// 
	/// // Backup original settings.
	/// Science.Mathematics.Complex[] Backup;
	/// System.String NewDocument="?"; 								
	/// 
	/// // Backup original setting.
	/// Backup=Signal;
	/// n=Signal.Length;
	/// 
	/// FourierTransform Fourier;
	/// 
	/// // The time unit of x axis.
	/// dx=?;
	/// Fourier = new FourierTransform();
	/// 
	/// // Contain the time series
	/// Science.Mathematics.Complex[] Signal;
	/// 
	/// // And results of DFTs.
	/// Science.Mathematics.Complex[] Output;
	/// Fourier.Discrete1D(Signal);
	/// Output=Fourier.Result;
	/// 
	/// // Save to file.
	/// System.IO.StreamWriter fw = new System.IO.StreamWriter(NewDocument);
	/// for(k=0; k&lt;n; k++)
	/// {
	///     x=k*dx;
	///     fw.WriteLine(Convert.ToString(x)+"  "
	///         +Convert.ToString(max)
	///         +"  "+Convert.ToString(Output[k].Norm));
	/// }
	/// fw.Close();
	/// </code>
	/// </example>
	public class FourierTransform
	{
		/// <summary>
		/// Holds the last one-dimensional output; Discrete1D and DiscreteInverse1D both replace it,
		/// so read Result before the next one-dimensional call.
		/// </summary>
		private Complex[] result;
		/// <summary>
		/// The 2D, 3D and 4D outputs live in separate fields, so a 2D call leaves an earlier 3D or
		/// 4D result in place.
		/// </summary>
		private Complex[,] result2D;
		private Complex[,,] result3D;
		private Complex[,,,] result4D;

		/// Constructor.
		public FourierTransform()
		{}

		/// <summary>
		/// Output array for one-dimensional Fourier transform.
		/// </summary>
		public Complex[] Result { get{return result;}}

		/// <summary>
		/// Output array for 2-dimensional Fourier transforms.
		/// </summary>
		public Complex[,] Result2D { get{return result2D;}}

		/// <summary>
		/// Output array for 3-dimensional Fourier transformns.
		/// </summary>
		public Complex[,,] Result3D { get{return result3D;}}

		/// <summary>
		/// Output array for 4-dimensional Fourier transformns.
		/// </summary>
		public Complex[,,,] Result4D { get{return result4D;}}

		/// <summary>
		/// Compute Fourier transform.
		/// </summary>
		/// <example>
		/// For example:
		/// <code>
		/// Science.Mathematics.Complex[] signal=new Science.Mathematics.Complex[10];
		/// 
		/// // Compute it.
		/// Science.Mathematics.FourierTransform fourier = new Science.Mathematics.FourierTransform();
		/// fourier.Discrete1D(signal);
		/// </code>
		/// </example>
		public void Discrete1D(Complex[] d)
		{
			// A new array is allocated on each call, so an array already obtained from Result
			// keeps its earlier values.
			result=new Complex[d.Length];

			// four1 takes real and imaginary parts interleaved as real0, imag0, real1, and so on.
			// As a PeldaRa routine, it needs the length to be a power of two.
			double[] data=new double[2*d.Length];
			// Element k goes to slots 2k and 2k+1; for a 4-point signal, element 3 lands at 6
			// (real) and 7 (imaginary), filling the 8-slot buffer.
			for(int index=0; index<d.Length; index++)
			{
				data[2*index]=d[index].Real;
				data[2*index+1]=d[index].Imaginary;
			}

			Science.Mathematics.PeldaRa3.FastFourierTransform.Four1 fft=
				new Science.Mathematics.PeldaRa3.FastFourierTransform.Four1();

			// The second argument is the number of complex points, not the buffer length, so
			// d.Length is passed rather than data.Length.
			fft.four1(data, d.Length, 1);
			// The transformed values are read back in the same interleaved layout, pair k from
			// slots 2k and 2k+1.
			for(int index=0; index<d.Length; index++)
			{
				result[index]=new Complex(data[2*index], data[2*index+1]);
			}
		}

        /// <summary>
        /// Inverse counterpart of Discrete1D: same packing, direction -1, then each part divided by
        /// the point count.
        /// </summary>
        public void DiscreteInverse1D(Complex[] d)
        {
            result=new Complex[d.Length];

            double[] data=new double[2*d.Length];
            for(int index=0; index<d.Length; index++)
            {
                data[2*index]=d[index].Real;
                data[2*index+1]=d[index].Imaginary;
            }

            Science.Mathematics.PeldaRa3.FastFourierTransform.Four1 fft=
                new Science.Mathematics.PeldaRa3.FastFourierTransform.Four1();

            // Direction -1 selects the inverse; the 1/n scaling is applied after the call, not
            // passed to four1.
            fft.four1(data, d.Length, -1);

            for(int index=0; index<d.Length; index++)
            {
                // Dividing both parts by d.Length, for example by 8 for an 8-point signal, is the
                // only normalization in this pair; Discrete1D applies none.
                result[index]=new Complex(data[2*index]/d.Length, data[2*index+1]/d.Length);
            }
        }

		/// <summary>
		/// Calculate multi-dimensional (2D or 3D or 4D) Fourier Transforms.
		/// </summary>
		/// <remarks>
		/// Example for 2D DFTs:
		/// <code>
		/// //Create one long data array with length x_len*2*y_len.
		/// Science.Mathematics.Complex[,] d = new Science.Mathematics.Complex[Screen.x_len, Screen.y_len];
		/// Science.Mathematics.Complex[,] Output;
		/// {set data}
		/// 
		/// Science.Mathematics.FourierTransform g=new Science.Mathematics.FourierTransform();
		/// g.DiscreteMultiD(d);
		/// Output=g.Result2D;
		/// </code>
		/// </remarks>
		public void DiscreteMultiD(Complex[,] d)
		{
			// Find dimension.
			ulong[] n = {(ulong)d.GetLength(0), (ulong)d.GetLength(1)};

			result2D=new Complex[n[0], n[1]];

			// The extents are ulong, so the buffer size 2*n0*n1 is computed in unsigned
			// arithmetic, with two doubles per element.
			double[] data=new double[2*n[0]*n[1]];
			// The buffer is row-major with the last index fastest: element [i1, i2] starts at
			// 2*(i1*n1 + i2). With n = {4, 8}, [1, 3] maps to 2*3 + 2*1*8 = 22 for the real part
			// and 23 for the imaginary part.
			for(int index1=0; index1<(int)n[0]; index1++)
			{
				for(int index2=0; index2<(int)n[1]; index2++)
				{
					data[2*index2+2*index1*(int)n[1]]=d[index1, index2].Real;
					data[2*index2+2*index1*(int)n[1]+1]=d[index1, index2].Imaginary;
				}
			}

			// fourn takes its extents as int, so ConvertAll narrows each ulong extent before the
			// call; the extent order must match the packing order, slowest index first.
			Science.Mathematics.PeldaRa3.FastFourierTransform.Fourn fft=
				new Science.Mathematics.PeldaRa3.FastFourierTransform.Fourn();

			// The number of dimensions is n.Length. Each extent must be a power of two for fourn.
			fft.fourn(data, System.Array.ConvertAll(n, v => (int)v), 1);

			// Unpacking uses the same offset formula as packing; any mismatch would return
			// elements in the wrong positions.
			for(int index1=0; index1<(int)n[0]; index1++)
			{
				for(int index2=0; index2<(int)n[1]; index2++)
				{
					result2D[index1, index2]
						=new Complex(data[2*index2+2*index1*(int)n[1]]
						, data[2*index2+2*index1*(int)n[1]+1]);
				}
			}
		}

        /// <summary>
        /// Inverse 2D transform: same packing and extents, direction -1, then each part divided by
        /// n0 and then by n1, which is a total factor of 1/32 for {4, 8}.
        /// </summary>
        public void DiscreteInverseMultiD(Complex[,] d)
        {
            // Find dimension.
            ulong[] n = {(ulong)d.GetLength(0), (ulong)d.GetLength(1)};

            result2D=new Complex[n[0], n[1]];

            double[] data=new double[2*n[0]*n[1]];
            for(int index1=0; index1<(int)n[0]; index1++)
            {
                for(int index2=0; index2<(int)n[1]; index2++)
                {
                    data[2*index2+2*index1*(int)n[1]]=d[index1, index2].Real;
                    data[2*index2+2*index1*(int)n[1]+1]=d[index1, index2].Imaginary;
                }
            }

            Science.Mathematics.PeldaRa3.FastFourierTransform.Fourn fft=
                new Science.Mathematics.PeldaRa3.FastFourierTransform.Fourn();

            fft.fourn(data, System.Array.ConvertAll(n, v => (int)v), -1);

            for(int index1=0; index1<(int)n[0]; index1++)
            {
                for(int index2=0; index2<(int)n[1]; index2++)
                {
                    // Each ulong divisor is converted to double in turn, so dividing by n[0] and
                    // then n[1] equals dividing by their product.
                    result2D[index1, index2]
                        =new Complex(data[2*index2+2*index1*(int)n[1]]/n[0]/n[1]
                        , data[2*index2+2*index1*(int)n[1]+1]/n[0]/n[1]);
                }
            }
        }

		/// <summary>
		/// Three-dimensional forward transform with the same packing scheme, extended by one index
		/// level; the output goes to Result3D.
		/// </summary>
		public void DiscreteMultiD(Complex[,,] d)
		{
			// Find dimension.
			ulong[] n = {(ulong)d.GetLength(0), (ulong)d.GetLength(1), (ulong)d.GetLength(2)};

			result3D=new Complex[n[0], n[1], n[2]];

			double[] data=new double[2*n[0]*n[1]*n[2]];

			for(int index1=0; index1<(int)n[0]; index1++)
			{
				for(int index2=0; index2<(int)n[1]; index2++)
				{
					for(int index3=0; index3<(int)n[2]; index3++)
					{
						// Offset of [i1, i2, i3] is 2*(i3 + n2*i2 + n2*n1*i1), last index fastest.
						// With n = {2, 4, 8}, [1, 2, 3] gives 6 + 32 + 64 = 102, with the
						// imaginary part at 103.
						data[2*index3+2*index2*(int)n[2]+2*index1*(int)n[2]*(int)n[1]]
							=d[index1, index2, index3].Real;
						data[2*index3+2*index2*(int)n[2]+2*index1*(int)n[2]*(int)n[1]+1]
							=d[index1, index2, index3].Imaginary;
					}
				}
			}

			Science.Mathematics.PeldaRa3.FastFourierTransform.Fourn fft=
				new Science.Mathematics.PeldaRa3.FastFourierTransform.Fourn();

			// Passing three extents makes fourn treat the buffer as a 2 by 4 by 8 style block in
			// the same slowest-first order used for packing.
			fft.fourn(data, System.Array.ConvertAll(n, v => (int)v), 1);

			for(int index1=0; index1<(int)n[0]; index1++)
			{
				for(int index2=0; index2<(int)n[1]; index2++)
				{
					for(int index3=0; index3<(int)n[2]; index3++)
					{
						result3D[index1, index2, index3]
							=new Complex(data[2*index3+2*index2*(int)n[2]+2*index1*(int)n[2]*(int)n[1]]
							, data[2*index3+2*index2*(int)n[2]+2*index1*(int)n[2]*(int)n[1]+1]);
					}
				}
			}
		}

        /// <summary>
        /// Inverse 3D transform: direction -1, then each part divided by n0, n1 and n2, for example
        /// by 64 for {2, 4, 8}.
        /// </summary>
        public void DiscreteInverseMultiD(Complex[,,] d)
        {
            // Find dimension.
            ulong[] n = {(ulong)d.GetLength(0), (ulong)d.GetLength(1), (ulong)d.GetLength(2)};

            result3D=new Complex[n[0], n[1], n[2]];

            double[] data=new double[2*n[0]*n[1]*n[2]];

            for(int index1=0; index1<(int)n[0]; index1++)
            {
                for(int index2=0; index2<(int)n[1]; index2++)
                {
                    for(int index3=0; index3<(int)n[2]; index3++)
                    {
                        data[2*index3+2*index2*(int)n[2]+2*index1*(int)n[2]*(int)n[1]]
                            =d[index1, index2, index3].Real;
                        data[2*index3+2*index2*(int)n[2]+2*index1*(int)n[2]*(int)n[1]+1]
                            =d[index1, index2, index3].Imaginary;
                    }
                }
            }

            Science.Mathematics.PeldaRa3.FastFourierTransform.Fourn fft=
                new Science.Mathematics.PeldaRa3.FastFourierTransform.Fourn();

            fft.fourn(data, System.Array.ConvertAll(n, v => (int)v), -1);

            for(int index1=0; index1<(int)n[0]; index1++)
            {
                for(int index2=0; index2<(int)n[1]; index2++)
                {
                    for(int index3=0; index3<(int)n[2]; index3++)
                    {
                        result3D[index1, index2, index3]
                            =new Complex(data[2*index3+2*index2*(int)n[2]+2*index1*(int)n[2]*(int)n[1]]/n[0]/n[1]/n[2]
                            , data[2*index3+2*index2*(int)n[2]+2*index1*(int)n[2]*(int)n[1]+1]/n[0]/n[1]/n[2]);
                    }
                }
            }
        }

		/// <summary>
		/// Four-dimensional forward transform; the output goes to Result4D.
		/// </summary>
		public void DiscreteMultiD(Complex[,,,] d)
		{
			// Find dimension.
			ulong[] n = {(ulong)d.GetLength(0), (ulong)d.GetLength(1), (ulong)d.GetLength(2), (ulong)d.GetLength(3)};

			result4D=new Complex[n[0], n[1], n[2], n[3]];

			// The buffer holds two doubles per element, so for {2, 2, 2, 2} it has 32 slots.
			double[] data=new double[2*n[0]*n[1]*n[2]*n[3]];

			for(int index1=0; index1<(int)n[0]; index1++)
			{
				for(int index2=0; index2<(int)n[1]; index2++)
				{
					for(int index3=0; index3<(int)n[2]; index3++)
					{
						for(int index4=0; index4<(int)n[3]; index4++)
						{
							// Offset of [i1, i2, i3, i4] is 2*(i4 + n3*i3 + n3*n2*i2 +
							// n3*n2*n1*i1). With all extents 2, [1, 1, 1, 1] gives 2 + 4 + 8 + 16
							// = 30, the last real slot, with the imaginary part at 31.
							data[2*index4+2*index3*(int)n[3]+2*index2*(int)n[3]*(int)n[2]+2*index1*(int)n[3]*(int)n[2]*(int)n[1]]
								=d[index1, index2, index3, index4].Real;
							data[2*index4+2*index3*(int)n[3]+2*index2*(int)n[3]*(int)n[2]+2*index1*(int)n[3]*(int)n[2]*(int)n[1]+1]
								=d[index1, index2, index3, index4].Imaginary;
						}
					}
				}
			}

			Science.Mathematics.PeldaRa3.FastFourierTransform.Fourn fft=
				new Science.Mathematics.PeldaRa3.FastFourierTransform.Fourn();

			fft.fourn(data, System.Array.ConvertAll(n, v => (int)v), 1);

			for(int index1=0; index1<(int)n[0]; index1++)
			{
				for(int index2=0; index2<(int)n[1]; index2++)
				{
					for(int index3=0; index3<(int)n[2]; index3++)
					{
						for(int index4=0; index4<(int)n[3]; index4++)
						{
							result4D[index1, index2, index3, index4]=new Complex(data[2*index4+2*index3*(int)n[3]+2*index2*(int)n[3]*(int)n[2]+2*index1*(int)n[3]*(int)n[2]*(int)n[1]]
								, data[2*index4+2*index3*(int)n[3]+2*index2*(int)n[3]*(int)n[2]+2*index1*(int)n[3]*(int)n[2]*(int)n[1]+1]);
						}
					}
				}
			}
		}

        /// <summary>
        /// Inverse 4D transform: direction -1, then each part divided by all four extents, for
        /// example by 16 for {2, 2, 2, 2}.
        /// </summary>
        public void DiscreteInverseMultiD(Complex[,,,] d)
        {
            // Find dimension.
            ulong[] n = {(ulong)d.GetLength(0), (ulong)d.GetLength(1), (ulong)d.GetLength(2), (ulong)d.GetLength(3)};

            result4D=new Complex[n[0], n[1], n[2], n[3]];

            double[] data=new double[2*n[0]*n[1]*n[2]*n[3]];

            for(int index1=0; index1<(int)n[0]; index1++)
            {
                for(int index2=0; index2<(int)n[1]; index2++)
                {
                    for(int index3=0; index3<(int)n[2]; index3++)
                    {
                        for(int index4=0; index4<(int)n[3]; index4++)
                        {
                            data[2*index4+2*index3*(int)n[3]+2*index2*(int)n[3]*(int)n[2]+2*index1*(int)n[3]*(int)n[2]*(int)n[1]]
                                =d[index1, index2, index3, index4].Real;
                            data[2*index4+2*index3*(int)n[3]+2*index2*(int)n[3]*(int)n[2]+2*index1*(int)n[3]*(int)n[2]*(int)n[1]+1]
                                =d[index1, index2, index3, index4].Imaginary;
                        }
                    }
                }
            }

            Science.Mathematics.PeldaRa3.FastFourierTransform.Fourn fft=
                new Science.Mathematics.PeldaRa3.FastFourierTransform.Fourn();

            fft.fourn(data, System.Array.ConvertAll(n, v => (int)v), -1);

            for(int index1=0; index1<(int)n[0]; index1++)
            {
                for(int index2=0; index2<(int)n[1]; index2++)
                {
                    for(int index3=0; index3<(int)n[2]; index3++)
                    {
                        for(int index4=0; index4<(int)n[3]; index4++)
                        {
                            // Reads from the same offsets that were written above, so each element
                            // returns to its own index before scaling.
                            result4D[index1, index2, index3, index4]=new Complex(data[2*index4+2*index3*(int)n[3]+2*index2*(int)n[3]*(int)n[2]+2*index1*(int)n[3]*(int)n[2]*(int)n[1]]/n[0]/n[1]/n[2]/n[3]
                                , data[2*index4+2*index3*(int)n[3]+2*index2*(int)n[3]*(int)n[2]+2*index1*(int)n[3]*(int)n[2]*(int)n[1]+1]/n[0]/n[1]/n[2]/n[3]);
                        }
                    }
                }
            }
        }
	}
}
