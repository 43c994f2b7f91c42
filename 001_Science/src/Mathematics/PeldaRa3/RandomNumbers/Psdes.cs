/*
 * Mixes the pair Lword/Rword in place over NITER rounds, Feistel style. Each round hashes rword
 * with c1[i] and c2[i], XORs the result into lword to form the new rword, and moves the old rword
 * into lword.
 */
namespace Science.Mathematics.PeldaRa3.RandomNumbers {

	/// <summary>
	/// Summary description for Psdes.
	/// </summary>
	public class Psdes {

		public Psdes() {}

		public uint Lword { get {return lword;} set {lword=value;} }
		public uint Rword { get {return rword;} set {rword=value;} }

		public void psdes() {
			uint i, ia, ib, iswap, itmph=0, itmpl=0;
			for (i=0;i<NITER;i++) {
				iswap=(rword);
				ia= iswap ^ c1[i];
				itmpl=ia & 0xffff;
				itmph = ia >>16;
				// Products and sums wrap modulo 2^32.
				ib=itmpl*itmpl+~(itmph*itmph);
				rword=lword ^ (((ia=(ib >> 16) |
							((ib & 0xffff)<<16))) ^ c2[i])+itmpl*itmph;
					lword=iswap;
			}
		}

			

		private uint lword, rword;
		uint[] c1={ 0xbaa96887, 0x1e17d32c, 0x03bcdc3c, 0x0f33d1b2 };
		uint[] c2={ 0x4b0f3b58, 0xe874f0c3, 0x6955c5a6, 0x55a7ca46 };
		int NITER=2;
	}
}
