/*
 * Combines several genes into one chromosome whose alleles are every combination of the genes'
 * alleles, numbered as a mixed-radix number with one digit per gene and the last gene as the
 * lowest digit. Each gene-taking constructor stores the genes and calls doit. doit multiplies the
 * allele counts, decodes every combined index into its per-gene digits, builds the combined
 * mutation matrix from those digits and sets one recombination value per pair of neighbouring
 * genes. Allele encodes digits back into a combined index.
 */
namespace Science.Biology.PopulationGenetics
{
	public class Chromosome
	{
		/// <summary>
		/// Starts at 1 because doit multiplies it by each gene's allele count.
		/// </summary>
		private int numberOfAllele=1;
		private int numberOfGenes=1;

		private int[,] configuration;
		private double[,] mutation;
		private double factor3=0.0000001;
		private double[] recombination;
		private Gene[] genes;

		#region public properties
		public int NumberOfAllele
		{
			get
			{
				return numberOfAllele;
			}
		}
		public int NumberOfGenes
		{
			get
			{
				return numberOfGenes;
			}
		}
		public int[,] Configuration
		{
			get
			{
				return configuration;
			}
		}
		public double[,] Mutation
		{
			get
			{
				return mutation;
			}
		}
		public double[] Recombination
		{
			get
			{
				return recombination;
			}
		}
		#endregion

		#region constructors
		/// <summary>
		/// Gives a 1x1 configuration holding 0 and a 1x1 mutation matrix holding 1.0; genes stays
		/// null here.
		/// </summary>
		public Chromosome()
		{
			configuration=new int[numberOfAllele,numberOfGenes];
			mutation=new double[numberOfAllele,numberOfAllele];
			configuration[0,0]=0;
			mutation[0,0]=1.0;
		}
		
		public Chromosome(Gene inputGene1)
		{
			genes=new Gene[1];
			genes[0]=inputGene1;
			this.numberOfGenes=this.genes.Length;
			doit();
		}
		
		public Chromosome(Gene inputGene1, Gene inputGene2) 
		{
			genes=new Gene[2];
			genes[0]=inputGene1;
			genes[1]=inputGene2;
			this.numberOfGenes=this.genes.Length;
			doit();
		}
		
		public Chromosome(Gene inputGene1, Gene inputGene2, Gene inputGene3) 
		{
			genes=new Gene[3];
			genes[0]=inputGene1;
			genes[1]=inputGene2;
			genes[2]=inputGene3;
			this.numberOfGenes=this.genes.Length;
			doit();
		}
		
		public Chromosome(Gene inputGene1, Gene inputGene2, Gene inputGene3, 
			Gene inputGene4) 
		{
			genes=new Gene[4];
			genes[0]=inputGene1;
			genes[1]=inputGene2;
			genes[2]=inputGene3;
			genes[3]=inputGene4;
			this.numberOfGenes=this.genes.Length;
			doit();
		}

		/// <summary>
		/// Keeps the caller's array rather than a copy; an empty array makes FindRecombination ask
		/// for a length of -1, which throws.
		/// </summary>
		public Chromosome(Gene[] inputGenes) 
		{
			genes=inputGenes;
			this.numberOfGenes=this.genes.Length;
			doit();
		}
		private void doit() 
		{
			for (int i=0;i<this.numberOfGenes;i++)
			{
				this.numberOfAllele*=genes[i].NumberOfAllele;
			}
			FindConfiguration();
			FindMutation();
			FindRecombination();
		}
		
		/// <summary>
		/// Decodes index i digit by digit, starting from the last gene: with allele counts 2 and 3
		/// there are 6 indices, and i=4 gives 4%3=1, then (4-1)/3=1 and 1%2=1, so row 4 is [1,1].
		/// </summary>
		private void FindConfiguration()
		{
			configuration=new int[numberOfAllele,numberOfGenes];
			int k;
			for (int i=0;i<numberOfAllele;i++)
			{
				k=i;
				for (int j=this.numberOfGenes-1;j>=0;j--)
				{
					configuration[i,j]=k % genes[j].NumberOfAllele;
					k-=configuration[i,j];
					k/=genes[j].NumberOfAllele;
				}
			}
		}
		/// <summary>
		/// Entry [i,j] is the product over genes of that gene's mutation entry from i's allele to
		/// j's allele, so the genes mutate independently of one another.
		/// </summary>
		private void FindMutation()
		{
			mutation=new double[numberOfAllele,numberOfAllele];
			for (int i=0;i<numberOfAllele;i++)
			{
				for (int j=0;j<numberOfAllele;j++)
				{
					mutation[i,j]=1.0;
					for (int k=0;k<numberOfGenes;k++) 
						mutation[i,j]*=genes[k].Mutation[configuration[i,k],
							configuration[j,k]];
				}
			}
		}
		
		/// <summary>
		/// factor3 is read only inside FindRecombination, which runs in the constructor, so setting
		/// this afterwards leaves Recombination unchanged.
		/// </summary>
		public double RecombinationFactor
		{
			set
			{
				this.factor3=value;
			}
		}

		/// <summary>
		/// Entry i is factor3 times the gap between gene i's EndBase and gene i+1's StartBase.
		/// </summary>
		private void FindRecombination()
		{
			recombination=new double[numberOfGenes-1];
			for (int i=0;i<numberOfGenes-1;i++) 
			{
				recombination[i]=factor3*(genes[i+1].StartBase-genes[i].EndBase);
			}
		}
		#endregion
		
		/// <summary>
		/// Inverse of FindConfiguration by Horner's rule: with counts 2 and 3, digits [1,1] give
		/// 2*0+1=1, then 3*1+1=4.
		/// </summary>
		public int Allele(int[] geneConfiguration)
		{
			int allele=0;
			for (int i=0;i<this.numberOfGenes;i++)
			{
				allele=genes[i].NumberOfAllele*allele+geneConfiguration[i];
			}

			return allele;
		}

	}
}
