namespace Science.Mathematics.PeldaRa.RandomNumbers
{
	/// <summary>
	/// Random bits from the same primitive polynomial as Irbit1, x^18 + x^5 + x^2 + x + 1, in the
	/// form where a set bit 18 is fed back into bits 0, 1 and 4.
	/// </summary>
	class Irbit2
	{
		const ulong IB1 = 1, IB2 = 2, IB5 = 16, IB18 = 131072;
		const ulong MASK = IB1 + IB2 + IB5;
		ulong iseed;

		public Irbit2(ulong iseed)
		{
			this.iseed = iseed;
		}

		public int irbit2()
		{
			if ((iseed & IB18) != 0) {
				iseed = ((iseed ^ MASK) << 1) | IB1;
				return 1;
			} else {
				iseed <<= 1;
				return 0;
			}
		}
	}
}
