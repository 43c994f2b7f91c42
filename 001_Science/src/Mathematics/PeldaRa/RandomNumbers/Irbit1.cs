namespace Science.Mathematics.PeldaRa.RandomNumbers
{
	/// <summary>
	/// Random bits from a shift register on the primitive polynomial x^18 + x^5 + x^2 + x + 1
	/// (mod 2): the new bit is the XOR of bits 17, 4, 1 and 0 of the seed.
	/// </summary>
	class Irbit1
	{
		ulong iseed;

		public Irbit1(ulong iseed)
		{
			this.iseed = iseed;
		}

		public int irbit1()
		{
			ulong newbit = ((iseed >> 17) & 1) ^ ((iseed >> 4) & 1) ^ ((iseed >> 1) & 1) ^ (iseed & 1);
			iseed = (iseed << 1) | newbit;
			return (int)newbit;
		}
	}
}
