namespace Science.Physics.GeneralPhysics
{
	using System.Windows.Forms;

	/// <summary>
	/// <para>Dimensions are a set of properties that determine the units of a physical quantity.</para>
	/// </summary>
	public class Dimension
	{
		private int massDimension = 0;
		private int lengthDimension = 0;
		private int timeDimension = 0;
		private int chargeDimension = 0;

		public Dimension()
		{
		}

		///<summary>
		///<para>This is the mass dimension.</para>
		///</summary>
		public int DimensionMass
		{
			set
			{
				massDimension = value;
			}
			get
			{
				return massDimension;
			}
		}

		///<summary>
		///<para>This is the length dimension.</para>
		///</summary>
		public int DimensionLength
		{
			set
			{
				lengthDimension = value;
			}
			get
			{
				return lengthDimension;
			}
		}

		///<summary>
		///<para>This is the time dimension.</para>
		///</summary>
		public int DimensionTime
		{
			set
			{
				timeDimension = value;
			}
			get
			{
				return timeDimension;
			}
		}

		///<summary>
		///<para>This is the charge dimension.</para>
		///</summary>
		public int DimensionCharge
		{
			set
			{
				chargeDimension = value;
			}
			get
			{
				return chargeDimension;
			}
		}

		/// <summary>
		/// Each dimension gains a share of the charge dimension: mass by 1/2, length by 3/2 and
		/// time by -1. Integer division truncates the halves, so with DimensionCharge = 3 mass
		/// gains 1 (not 1.5), length gains 4 and time gains -3.
		/// </summary>
		public void DimensionTransformCharge()
		{
			this.DimensionMass += this.DimensionCharge / 2;
			this.DimensionLength += 3 * this.DimensionCharge / 2;
			this.DimensionTime += -2 * this.DimensionCharge / 2;
		}
	}
}
