/*
 * Hashes each element of arr in place with Psdes. Elements are paired in butterfly passes over m,
 * the smallest power of two not below n, and the pass length halves each time.
 */
namespace Science.Mathematics.PeldaRa3.RandomNumbers 
{
	using System;
	/// <summary>
	/// Replaces each element of unsigned long array arr by a hashed value. Efficiency
	/// O(N).
	/// </summary>
	public class Hashall {
		public Hashall(uint [] arr) {
			Psdes psdes= new Psdes();
			int j, n=arr.Length, m=n-1;

			// Smearing the bits of n-1 and adding one gives that power of two: for n=5, 4 becomes
			// 7 and then 8.
			m |=m >>1;
			m |=m >>2;
			m |=m >>4;
			m |=m >>8;
			m |=m >>16;
			m++;
			int length=m;
			int skip=m/2;
			if (m < 2) {
				try {
					throw new Exception();
				}
				catch (Exception) {
					System.Windows.Forms.MessageBox.Show("size must be > 1",
						"Invalid method", System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			while (length > 1) {
				for (int i=0;i<m-length+1;i +=length) {
					for (j=0;j<skip;j++) {
						// Partners at or beyond n are skipped. For n=5 the closing pass below then
						// pairs index 4 with index 0.
						if (i+j+skip < n) {
							psdes.Lword=arr[i+j];
							psdes.Rword=arr[i+j+skip];
							psdes.psdes();
							arr[i+j]=psdes.Lword;
							arr[i+j+skip]=psdes.Rword;
						}
					}
				}
				length=skip;
				skip >>=1;
			}
			skip=m >>1;
			if (n!=m) {
				for (j=skip;j<n;j++) {
					psdes.Lword=arr[j];
					psdes.Rword=arr[j-skip];
					psdes.psdes();
					arr[j]=psdes.Lword;
					arr[j-skip]=psdes.Rword;
				}
			}
		}
	}
}
