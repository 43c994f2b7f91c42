namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// A direct-current circuit of junctions joined by segments; each segment carries one current
	/// through its sources and resistances in series.
	/// </summary>
	/// <remarks>
	/// Walking along a segment in the direction of its current (FromJunction to ToJunction) a source
	/// raises the potential by its V and a resistance lowers it by I R, so
	/// V(to) = V(from) + sum of V - I (sum of R). KirchhoffRule() solves the currents and junction
	/// potentials whose VariableQ is set; one junction potential must be known as the reference.
	/// </remarks>
	public class Circuit
	{
		int numberOfJunctions;
		int numberOfSegments;
		int segment;
		ElectricPotential[] potential;
		ElectricCurrent[] current;
		double[] emf;
		double[] resistance;

		public Circuit()
		{
		}

		public int NumberOfJunctions
		{
			get
			{
				return numberOfJunctions;
			}
			set
			{
				numberOfJunctions = value;
			}
		}

		/// <summary>
		/// Setting the number of segments empties them.
		/// </summary>
		public int NumberOfSegments
		{
			get
			{
				return numberOfSegments;
			}
			set
			{
				numberOfSegments = value;
				emf = new double[value];
				resistance = new double[value];
			}
		}

		/// <summary>
		/// Potential at each junction, one per junction.
		/// </summary>
		public ElectricPotential[] PotentialAtJunction
		{
			get
			{
				return potential;
			}
			set
			{
				potential = value;
			}
		}

		/// <summary>
		/// Current in each segment, one per segment; its FromJunction and ToJunction give the
		/// segment's ends and the positive direction.
		/// </summary>
		public ElectricCurrent[] Current
		{
			get
			{
				return current;
			}
			set
			{
				current = value;
			}
		}

		/// <summary>
		/// The segment that the following Add calls fill.
		/// </summary>
		public int Segment
		{
			get
			{
				return segment;
			}
			set
			{
				segment = value;
			}
		}

		///<summary>
		///<para>Adds a source to the selected segment; V is positive when it raises the potential</para>
		///<para>in the direction of the segment's current.</para>
		///</summary>
		public void Add(ElectricPotentialDifference V)
		{
			emf[segment] += V.V;
		}

		///<summary>
		///<para>Adds a resistance to the selected segment.</para>
		///</summary>
		public void Add(Resistance R)
		{
			resistance[segment] += R.Ohm;
		}

		///<summary>
		///<para>Kirchhoff's rules: the loop rule on every segment and the junction rule on every</para>
		///<para>junction, solved for the currents and potentials whose VariableQ is set.</para>
		///</summary>
		public void KirchhoffRule()
		{
			// Unknowns are numbered potentials first, then currents; -1 marks a known value.
			int[] potentialIndex = new int[numberOfJunctions];
			int[] currentIndex = new int[numberOfSegments];
			int n = 0;

			for (int j = 0; j < numberOfJunctions; j++)
			{
				potentialIndex[j] = potential[j].VariableQ ? n++ : -1;
			}
			for (int k = 0; k < numberOfSegments; k++)
			{
				currentIndex[k] = current[k].VariableQ ? n++ : -1;
			}

			// One equation per segment, then one per junction; the junction equations hold one
			// redundant row, so the system is solved by least squares.
			int m = numberOfSegments + numberOfJunctions;
			double[,] a = new double[m, n];
			double[] b = new double[m];

			for (int k = 0; k < numberOfSegments; k++)
			{
				// V(to) - V(from) + I R = sum of V
				int from = current[k].FromJunction;
				int to = current[k].ToJunction;

				b[k] = emf[k];
				if (potentialIndex[to] >= 0) a[k, potentialIndex[to]] += 1.0;
				else b[k] -= potential[to].V;
				if (potentialIndex[from] >= 0) a[k, potentialIndex[from]] -= 1.0;
				else b[k] += potential[from].V;
				if (currentIndex[k] >= 0) a[k, currentIndex[k]] += resistance[k];
				else b[k] -= current[k].A * resistance[k];
			}

			for (int k = 0; k < numberOfSegments; k++)
			{
				// Currents flowing into a junction count plus, currents flowing out count minus.
				int rowTo = numberOfSegments + current[k].ToJunction;
				int rowFrom = numberOfSegments + current[k].FromJunction;

				if (currentIndex[k] >= 0)
				{
					a[rowTo, currentIndex[k]] += 1.0;
					a[rowFrom, currentIndex[k]] -= 1.0;
				}
				else
				{
					b[rowTo] -= current[k].A;
					b[rowFrom] += current[k].A;
				}
			}

			// Least squares through the singular value decomposition.
			double[] x = new double[n];
			new Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations.SVD(a).solve(b, x);

			for (int j = 0; j < numberOfJunctions; j++)
			{
				if (potentialIndex[j] >= 0) potential[j].V = x[potentialIndex[j]];
			}
			for (int k = 0; k < numberOfSegments; k++)
			{
				if (currentIndex[k] >= 0) current[k].A = x[currentIndex[k]];
			}
		}
	}
}
