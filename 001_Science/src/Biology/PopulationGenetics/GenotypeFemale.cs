/*
 * Enumerates every combined female genotype from the allele counts of the autosome pairs, the X
 * pair, the mitochondria and the social genes, using a mixed-radix numbering with one digit per
 * part. Configuration row i holds the digits of genotype i. ConfigurationDetail looks up the two
 * chromosome entries of each autosome and of the X pair for that genotype. Mutation multiplies the
 * per-part mutation matrices into one genotype-to-genotype matrix. Allele turns a digit row back
 * into its genotype index.
 */
namespace Science.Biology.PopulationGenetics
{
	public class GenotypeFemale
	{
		public	int NumberOfAllele
		{
			get {return numberOfAllele;}
		}
		private	int		numberOfAllele	=	1;
		private int[]	gtpart;
		private	int[,]	configuration;
		public	int[,]	Configuration
		{
			get {return configuration;}
		}
		private int[,,]	configurationdetail;
		public	int[,,]	ConfigurationDetail
		{
			get {return configurationdetail;}
		}
		private double[,] mutation;
		public	double[,] Mutation
		{
			get {return mutation;}
		}

		private SocialGene[] socialGene;

		public GenotypeFemale(ChromosomePair[] ac,ChromosomePair xx,Mitochondria mito,SocialGene[] socialgene)
		{
			// Part order is every autosome pair, then X at index ac.Length, mitochondria at
			// ac.Length+1, and the social genes after that; every later index calculation relies
			// on this order.
			gtpart	=	new int[ac.Length+1+1+socialgene.Length];
			int i;
			for(i=0;i<ac.Length;i++)
				gtpart[i]			=	ac[i].NumberOfAllele;
			gtpart[ac.Length]		=	xx.NumberOfAllele;
			gtpart[ac.Length+1]		=	mito.NumberOfAllele;
			for(i=0;i<socialgene.Length;i++)
				gtpart[ac.Length+2+i]		=	socialgene[i].NumberOfAllele;
			for(i=0;i<gtpart.Length;i++)
				numberOfAllele		*=	gtpart[i];

			// The total count is the product of all part counts, so a single part with zero
			// alleles makes the table empty.
			configuration			=	new int[numberOfAllele,gtpart.Length];
			for(i=0;i<numberOfAllele;i++)
			{
				int	q	=	i;
				// The last part is the least significant digit: with gtpart {2,3}, i=4 gives j=1:
				// 4%3=1, q=(4-1)/3=1; then j=0: 1%2=1, so the row is {1,1}.
				for(int j=gtpart.Length-1;j>=0;j--)
				{
					configuration[i,j]	=	q%gtpart[j];
					q					-=	configuration[i,j];
					q					/=	gtpart[j];
				}
			}

			// Only autosomes and X get detail rows; mitochondria and social genes have none. The
			// last index picks column 0 or 1 of that part's Configuration row.
			configurationdetail		=		new int[numberOfAllele,ac.Length+1,2];
			for(int k=0;k<numberOfAllele;k++)
			{
				for(int j=0;j<ac.Length;j++)
				{
					configurationdetail[k,j,0]	=	ac[j].Configuration[configuration[k,j],0];
					configurationdetail[k,j,1]	=	ac[j].Configuration[configuration[k,j],1];
				}
				configurationdetail[k,ac.Length,0]	=	xx.Configuration[configuration[k,ac.Length],0];
				configurationdetail[k,ac.Length,1]	=	xx.Configuration[configuration[k,ac.Length],1];
			}

			mutation				=	new double[numberOfAllele,numberOfAllele];
			for(int k=0;k<numberOfAllele;k++)
			{
				for(int j=0;j<numberOfAllele;j++)
				{
					// Each entry starts at 1 and is multiplied by every part's mutation rate from
					// genotype k's digit to genotype j's digit.
					mutation[k,j]		=	1.0;
					for(int t=0;t<ac.Length;t++)
					mutation[k,j]		*=	ac[t].Mutation[configuration[k,t],configuration[j,t]];
					mutation[k,j]		*=	xx.Mutation[configuration[k,ac.Length],configuration[j,ac.Length]]
											*mito.Mutation[configuration[k,ac.Length+1],configuration[j,ac.Length+1]];	
					for(int t=0;t<socialgene.Length;t++)
					mutation[k,j]		*=	socialgene[t].Mutation[configuration[k,ac.Length+2+t],configuration[j,ac.Length+2+t]];
				} 
			}
			socialGene				=	socialgene;
		}

		/// <summary>
		/// This is the inverse of the decoding above; cpc needs one digit per part, so {1,1} with
		/// gtpart {2,3} gives (0*2+1)*3+1 = 4.
		/// </summary>
		public int Allele(int[] cpc)
		{
			int	sum	=	0;
			for(int i=0;i<cpc.Length;i++)
			{
				sum		=	gtpart[i]*sum+cpc[i];
			}
			return sum;
		}

		public SocialGene[] SocialGenes
		{
			get {return socialGene;}
		}
	}
}
