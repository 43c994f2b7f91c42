namespace Science.Biology.PopulationGenetics
{
    /// <summary>
    /// This class holds the mutation matrices of the female and male genotypes.
    /// </summary>
    public class Mutation
    {
        int numberOfAlleleFemale;
        int numberOfAlleleMale;
        double[,] mutationFemale;
        double[,] mutationMale;

        /// <summary>
        /// This method gives number of alleles of the female genotype.
        /// </summary>
        public int NumberOfAlleleFemale
        {
            get
            {
                return numberOfAlleleFemale;
            }
        }

        /// <summary>
        /// This method gives number of alleles of the male genotype.
        /// </summary>
        public int NumberOfAlleleMale
        {
            get
            {
                return numberOfAlleleMale;
            }
        }

        /// <summary>
        /// This method gives mutation matrix of the female genotype: [k,i] is the chance that
        /// genotype k becomes genotype i.
        /// </summary>
        public double[,] MutationFemale
        {
            get
            {
                return mutationFemale;
            }
        }

        /// <summary>
        /// This method gives mutation matrix of the male genotype.
        /// </summary>
        public double[,] MutationMale
        {
            get
            {
                return mutationMale;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="fg">Female genotype.</param>
        /// <param name="mg">Male genotype.</param>
        public Mutation(GenotypeFemale fg, GenotypeMale mg)
        {
            // The matrices are built by the genotypes from those of their chromosomes.
            numberOfAlleleFemale = fg.NumberOfAllele;
            numberOfAlleleMale = mg.NumberOfAllele;
            mutationFemale = fg.Mutation;
            mutationMale = mg.Mutation;
        }
    }
}
