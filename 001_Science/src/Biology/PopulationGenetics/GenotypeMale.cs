/*
 * Enumerates every combination of allele indices across autosome pairs, X, Y, mitochondria and
 * social genes, and numbers each combination as one combined allele. The constructor does all the
 * work: it multiplies the part counts into a total, decodes each combined index into per-part
 * indices, and copies each pair's detail. It also builds the combined mutation matrix. Allele
 * reverses the decoding.
 */
namespace Science.Biology.PopulationGenetics
{
	/// <remarks>
	/// <example>
	/// <code>
	/// ChromosomePair cp1 = new ChromosomePair();
	/// ChromosomePair cp2 = new ChromosomePair();
	/// Chromosome x = new Chromosome(numberOfAlleleOfX);
	/// Chromosome y = new Chromosome(numberOfAlleleOfY);
	/// Mitochondria m = new Mitochondria(numberOfAlleleOfM);
	/// GenotypeMale gt=new GenotypeMale(new ChromosomePair[]{cp1,cp2}, x,y,m,null);
	/// gt.Allele(new int[]{0,1,0,0,0});
	/// </code>
	/// </example>
	/// This is a finished-product of PopulationGenorype library.
	/// </remarks>
	public class GenotypeMale
	{
		private int[,] configuration;
		private int[,,] configurationdetail;
		private double[,] mutation;
		/// <summary>
		/// Allele count of each part, in the order autosome pairs, X, Y, mitochondria, social
		/// genes; each count is the radix of one digit in encoding and decoding.
		/// </summary>
		private int[] gtpart;
		private SocialGene[] socialGene;

		public int NumberOfAllele
		{
			get
			{
				return numberOfAllele;
			}
		}

		public int[,] Configuration
		{
			get
			{
				return configuration;
			}
		}

		public int[,,] ConfigurationDetail
		{
			get
			{
				return configurationdetail;
			}
		}

		public double[,] Mutation
		{
			get
			{
				return mutation;
			}
		}

		private int numberOfAllele=1;

		/// <param name="ac">An array of ChromosomePair</param>
		/// <param name="x">Chromosome-object</param>
		/// <param name="y">Chromosome-object</param>
		/// <param name="mito">Mitochondria-object</param>
		/// <param name="socialgene">A array of SocialGene</param>
		public GenotypeMale(ChromosomePair[] ac, Chromosome x, Chromosome y, Mitochondria mito, SocialGene[] socialgene)
		{
			// A null array counts as no social genes, so the indexing below and SocialGenes both
			// see an empty array.
			if(socialgene==null)
				socialgene=new SocialGene[0];
			gtpart=new int[ac.Length+1+1+1+socialgene.Length];
			for(int i=0;i<ac.Length;i++)
				gtpart[i]=ac[i].NumberOfAllele;
			gtpart[ac.Length]=x.NumberOfAllele;
			gtpart[ac.Length+1]=y.NumberOfAllele;
			gtpart[ac.Length+2]=mito.NumberOfAllele;
			for(int i=0;i<socialgene.Length;i++)
				gtpart[ac.Length+3+i]=socialgene[i].NumberOfAllele;

			// Product of all part counts, starting from 1; one part with zero alleles makes it 0
			// and leaves every table empty.
			for(int i=0;i<gtpart.Length;i++)
				numberOfAllele*=gtpart[i];
			configuration=new int[numberOfAllele,gtpart.Length];

			int quotient;
			int dividend;
			for(int c1=0;c1<numberOfAllele;c1++)
			{
				dividend=c1;
				// Mixed-radix decoding with the last part varying fastest: with counts {2,3},
				// index 4 gives 4%3=1, then (4-1)/3=1, then 1%2=1, so the row is (1,1).
				for(int i=gtpart.Length-1;i>=0;i--)
				{
					configuration[c1,i]=dividend%gtpart[i];
					dividend-=configuration[c1,i];
					dividend/=gtpart[i];
				}
			}

			configurationdetail=new int[numberOfAllele,ac.Length,2];
			for(int i=0;i<numberOfAllele;i++)
			{
				for(int j=0;j<ac.Length;j++)
				{
					configurationdetail[i,j,0]=ac[j].Configuration[configuration[i,j],0];
					configurationdetail[i,j,1]=ac[j].Configuration[configuration[i,j],1];
				}
			}
			mutation=new double[numberOfAllele,numberOfAllele];
			for(int i=0;i<numberOfAllele;i++)
			{
				for(int j=0;j<numberOfAllele;j++)
				{
					// Starts at 1 and multiplies in, for each part, its Mutation entry from that
					// part's allele in row i to its allele in row j.
					mutation[i,j]=1;
					for(int l=0;l<ac.Length;l++)
						mutation[i,j]=mutation[i,j]*ac[l].Mutation[configuration[i,l],configuration[j,l]];
					mutation[i,j]=mutation[i,j]*x.Mutation[configuration[i,ac.Length],configuration[j,ac.Length]]*y.Mutation[configuration[i,ac.Length+1],configuration[j,ac.Length+1]]*mito.Mutation[configuration[i,ac.Length+2],configuration[j,ac.Length+2]];
					for(int l=0;l<socialgene.Length;l++)
						mutation[i,j]=mutation[i,j]*socialgene[l].Mutation[configuration[i,ac.Length+3+l],configuration[j,ac.Length+3+l]];
				}
			}
			socialGene=socialgene;
		}

		/// <param name="cpc">An array represents a configuration</param>
		/// <returns>Returns a allele</returns>
		public int Allele(int[] cpc)
		{
			// Reverses the decoding: {1,1} with counts {2,3} gives 2*0+1=1, then 3*1+1=4.
			int result=0;
			for(int i=0;i<cpc.Length;i++)
			{
				result=gtpart[i]*result+cpc[i];
			}
			return result;
		}

		public SocialGene[] SocialGenes
		{
			get
			{
				return socialGene;
			}
		}
	}
}
