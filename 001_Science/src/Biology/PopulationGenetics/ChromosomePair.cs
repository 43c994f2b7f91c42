/*
 * Builds every unordered pair of a Chromosome's alleles and a transition matrix over those pairs
 * that combines mutation and recombination. The constructor first derives the pair count and fills
 * Configuration (pair index to its two alleles) and Allele (two alleles to pair index). Only then
 * does it call FindMutation, because Findmu and Findre read both tables. Findmu turns the
 * chromosome's mutation entries into pair-to-pair terms, Findre chains one crossover matrix per
 * gap between genes, and FindMutation averages the two orders of multiplying them.
 */
using System;

namespace Science.Biology.PopulationGenetics
{
    public class ChromosomePair
    {
        int numberOfAllele;

        //Array of dimension NumberOfAllele*2, Configuration[i,j] is the jth allele of the ith allele pair
        int[,] configuration;

        // Returns mutation matrix for allelic pairs
        double[,] mutation;

        // Index of each allele pair
        int[,] allele;

        // Chromosome
        Chromosome chromosome;
        public int NumberOfAllele
        {
            get { return numberOfAllele; }
        }
        public int[,] Configuration
        {
            get { return configuration; }
        }
        public double[,] Mutation
        {
            get { return mutation; }
        }
        public int[,] Allele
        {
            get { return allele; }
        }

        public ChromosomePair(Chromosome inputChromosome)
        {
            chromosome = inputChromosome;
            // Counts unordered pairs with repetition: for n = 3 chromosome alleles this is 4*3/2.0
            // = 6. The + 0.1 before Math.Floor keeps a result such as 5.9999 from rounding down to
            // 5.
            numberOfAllele = (int)(Math.Floor(((chromosome.NumberOfAllele + 1) * chromosome.NumberOfAllele / 2.0 + 0.1)));
            FindConfiguration();
            FindAllele();
            FindMutation();
        }

        void FindConfiguration()
        {
            // Pairs are listed with i <= j in row order, so for three alleles the rows are
            // (0,0),(0,1),(0,2),(1,1),(1,2),(2,2) and index finishes at numberOfAllele.
            configuration = new int[numberOfAllele, 2];
            int index = 0;
            for (int i = 0; i < chromosome.NumberOfAllele; i++)
                for (int j = i; j < chromosome.NumberOfAllele; j++)
                {
                    configuration[index, 0] = i;
                    configuration[index++, 1] = j;
                }
        }

        void FindAllele()
        {
            // Visits pairs in the same i <= j order as FindConfiguration, so
            // allele[configuration[p,0], configuration[p,1]] == p for every row p; the mirrored
            // write makes the order of the two alleles irrelevant, e.g. allele[2,0] = allele[0,2]
            // = 2.
            allele = new int[chromosome.NumberOfAllele, chromosome.NumberOfAllele];
            int index = 0;
            for (int i = 0; i < chromosome.NumberOfAllele; i++)
                for (int j = i; j < chromosome.NumberOfAllele; j++)
                {
                    allele[i, j] = index++;
                    allele[j, i] = allele[i, j];
                }
        }

        void FindMutation()
        {
            mutation = new double[numberOfAllele, numberOfAllele];
            double sum;
            double[,] mu = new double[numberOfAllele, numberOfAllele];
            double[,] re = new double[numberOfAllele, numberOfAllele];
            Findmu(mu);
            if (chromosome.NumberOfGenes <= 1) TriviallyFindre(re);
            else Findre(re);
            // Gives mutation = (mu·re + re·mu)/2, the mean of applying mutation then recombination
            // and of applying them in the reverse order.
            for (int i = 0; i < numberOfAllele; i++)
                for (int j = 0; j < numberOfAllele; j++)
                {
                    sum = 0.0;
                    for (int k = 0; k < numberOfAllele; k++)
                        sum += mu[i, k] * re[k, j] + re[i, k] * mu[k, j];
                    mutation[i, j] = sum / 2.0;
                }
        }
        void Findmu(double[,] mu)
        {
            int i1, i2, a, b;
            // Builds mu[i, j] from the chromosome-level Mutation entries for each allele of pair i
            // going to an allele of pair j.
            for (int i = 0; i < numberOfAllele; i++)
                for (int j = 0; j < numberOfAllele; j++)
                {
                    i1 = configuration[i, 0];
                    i2=configuration[i,1];
                    a=configuration[j,0];
                    b=configuration[j,1];
                    // A heterozygous target (a, b) can be reached with i1 going to a and i2 to b,
                    // or crosswise, so both products are added; a homozygous target has only one
                    // assignment.
                    if (a == b) //Double homozygous
                        mu[i, j] = chromosome.Mutation[i1, a] * chromosome.Mutation[i2, b];
                    else
                        mu[i, j] = chromosome.Mutation[i1, a] * chromosome.Mutation[i2, b]+
                                   chromosome.Mutation[i1, b] * chromosome.Mutation[i2, a];
                }
        }
        //  Recombination matrix for gene pairs for single gene string
        void TriviallyFindre(double[,] re)
        {
            // With at most one gene there is no gap to cross over at, so re stays the identity and
            // FindMutation reduces to mu.
            for(int i=0;i<numberOfAllele;i++)
                re[i,i]=1.0;   // numberOfAllele here counts the allele pairs
        }

        void Findre(double[,] re)
        {
            int temp;
            // D holds one square matrix per gap between adjacent genes; gap g lies after gene g.
            double[, ,] D = new double[numberOfAllele, numberOfAllele, chromosome.NumberOfGenes - 1];
            // Arrays to hold the gene configurations of the two chromosomes
            int[] tempConfiguration1 = new int[chromosome.NumberOfGenes];
            int[] tempConfiguration2 = new int[chromosome.NumberOfGenes];

            for (int g = 0; g < chromosome.NumberOfGenes - 1; g++)
            {
                for (int i = 0; i < numberOfAllele; i++)
                {
                    for (int a = 0; a < numberOfAllele; a++)
                    {
                        // The two gene strings are reloaded for every target a because the swap
                        // below changes them in place.
                        for (int k = 0; k < chromosome.NumberOfGenes; k++)
                        {
                            tempConfiguration1[k] = chromosome.Configuration[configuration[i, 0], k];
                            tempConfiguration2[k] = chromosome.Configuration[configuration[i, 1], k];
                        }
                        // Swapping genes 0..g models a crossover in gap g: with three genes and g
                        // = 0, only the first gene changes sides.
                        for (int k = 0; k <= g; k++)
                        {
                            temp = tempConfiguration1[k];
                            tempConfiguration1[k] = tempConfiguration2[k];
                            tempConfiguration2[k] = temp;
                        }
                        // chromosome.Allele maps each swapped gene string to an index into allele,
                        // which turns the resulting pair into a pair index; only that target gets
                        // the crossover weight Recombination[g].
                        if (a == allele[chromosome.Allele(tempConfiguration1), chromosome.Allele(tempConfiguration2)])
                            D[i, a, g] = chromosome.Recombination[g];
                        else
                            D[i, a, g] = 0.0;
                    }
                    // Staying unchanged adds 1 - Recombination[g] on the diagonal; when the swap
                    // reproduces pair i itself, as for a homozygous pair, that entry becomes 1.
                    D[i, i, g] += (1 - chromosome.Recombination[g]);
                }
            }

            double[,] temp2 = new double[numberOfAllele, numberOfAllele];
            double sum;
            // Multiplies from the right end inward: each pass replaces D[.,.,g-1] with
            // D[.,.,g-1]·D[.,.,g], so D[.,.,0] ends as the product over all gaps in order. With
            // two genes the loop is skipped and re is the single gap matrix.
            for (int g = chromosome.NumberOfGenes - 2; g >= 1; g--)
            {
                for (int i = 0; i < numberOfAllele; i++)
                {
                    for (int j = 0; j < numberOfAllele; j++)
                    {
                        sum = 0;
                        for (int r = 0; r < numberOfAllele; r++)
                            sum += D[i, r, g - 1] * D[r, j, g];
                        temp2[i, j] = sum;
                    }
                }
                // Products are staged in temp2 because writing into D[., ., g-1] directly would
                // overwrite entries still needed by the remaining sums.
                for (int i = 0; i < numberOfAllele; i++)
                    for (int j = 0; j < numberOfAllele; j++)
                        D[i, j, g - 1] = temp2[i, j];
            }
            for (int i = 0; i < numberOfAllele; i++)
            {
                for (int j = 0; j < numberOfAllele; j++)
                {
                    re[i, j] = D[i, j, 0];
                }
            }
        }
    }
}
