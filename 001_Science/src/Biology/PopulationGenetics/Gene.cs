using System;

namespace Science.Biology.PopulationGenetics
{
	/// <summary>
	/// Mutation.
	/// </summary>
	/// <example>
	/// <code>
	/// The following sample codes set up a structure named Mutator,
	/// which can store mutations for a pair of alleles:
	/// 
	/// System.Double factor1, factor2;
	/// System.Double times;		// time period for autosomes
	/// System.Double times1, times2;	// time periods for X and Y chromosomes
	/// 
	/// Science.Biology.PopulationGenetics.Gene Mutator;
	/// 
	/// Mutator=new Science.Biology.PopulationGenetics.Gene();
	/// Mutator.TransitionFactor=factor1;
	/// Mutator.RecoveringFactor=factor2;
	/// Mutator.FindMutation();
	/// </code>
	/// </example>
	public class Gene
	{
		private double[,] mutation;
		private int numberOfAllele;
		private int from, to;
		private double modifiedvalue;
		private int locus, start, end;
		private double factor1=0.000000100e0, factor2=0.000100e0;					// mutation factors

		public Gene()
		{}

		public double[,] Mutation
		{
			get
			{
				return mutation;
			}
		}

		public int NumberOfAllele		// number of alleles
		{
			get{return numberOfAllele;}
			set
			{
				numberOfAllele=value;
				// Setting the allele count discards any existing matrix, so it must come before
				// SetMutation or FindMutation.
				mutation=new double[numberOfAllele, numberOfAllele];
			}
		}

		public int From
		{
			set{from=value;}
		}

		public int To
		{
			set{to=value;}
		}
	
		public double ModifiedValue
		{
			set{modifiedvalue=value;}
		}

		// mutation
		public void SetMutation()
		{
			// After the edit, the diagonal is recomputed so that row from still sums to 1.
			mutation[from, to]=modifiedvalue;
			System.Double sum=0.0e0;
			for(int i=0; i<NumberOfAllele; i++)
				if(i!=from) sum+=mutation[from, i];
			mutation[from, from]=1.0e0-sum;
		}


		// chromosome number
		public int ChromosomeNumber
		{	get
			{
				return locus;
			}
			set
			{
				locus=value;
			}
		}

		// base address, start
		public int StartBase
		{	get
			{
				return start;
			}
			set
			{
				start=value;
			}
		}

		// base address, end
		public int EndBase
		{	get
			{
				return end;
			}
			set
			{
				end=value;
			}
		}

		// *** chromosomes appear to have a un-symmetry rule for mutations.
		// transition factor
		public double TransitionFactor
		{
			set{factor1=value;}
		}

		// recovering factor
		public double RecoveringFactor
		{
			set{factor2=value;}
		}

public void FindMutation()
{
	// find the transition probabilities
	System.Double sum;
	for(int i=0; i<NumberOfAllele; i++)
	{
		for(int j=i+1; j<NumberOfAllele; j++)
		{
			// Forward mutations, where i < j, scale with the locus length. Example: factor1 = 1e-7
			// and end - start = 1000 give 1e-4. Back mutations use the flat factor2.
			mutation[i, j]=factor1*(System.Convert.ToDouble(end-start));
			mutation[j, i]=factor2;
		}
	}

	// use the fact that each row sums to 1.
	for(int i=0; i<NumberOfAllele; i++)
	{
		sum=0.0e0;
		for(int j=0; j<NumberOfAllele; j++)
			if(j!=i) sum+=mutation[i, j];
		// The diagonal is the probability of no mutation. It goes negative if the off-diagonal sum
		// exceeds 1.
		mutation[i, i]=1.0e0-sum;
	}
}
	}
}
