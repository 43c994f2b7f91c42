namespace Science.Biology.PopulationGenetics
{
	/// <summary>
	/// "SocialGene" class - information on social gene is defined.
	/// </summary>
	public class SocialGene
	{
        /*
        * Definition of fitness.
        * 
        *  mutation[from, to]: mutation probability of allele "from" into "to". Genotype is
        *          not involved.
        *
        *  reproductionXX[female, male, baby]: reproduction rate of a couple female, male in which
        *         babies ({female, male}) are born out of the reproduction system. Here a baby is female.
        *
        *  reproductionXY[female, male, baby]: reproduction rate of a couple female, male in which
        *         babies ({male, female}) are born out of the reproduction system. Here a baby is male. 
        *
        */
		private int numberOfAllele;
		/// <summary>
		/// mutation[from,to] is a row-stochastic table. SetMutation keeps each row summing to 1 by
		/// adjusting the diagonal.
		/// </summary>
		private double[,] mutation;
		private double[,,] reproductionXX;
		private double[,,] reproductionXY;
		
		private double modifiedvalue;
		private int from, to, whichFemale, whichMale, whichFemaleBaby, whichMaleBaby;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SocialGene"/> class.
		/// </summary>
		public SocialGene()
		{
		} // End of SocialGene
		
		/// <summary>
		/// Must run again whenever the allele count changes. It discards every custom mutation and
		/// reproduction value set earlier.
		/// </summary>
		private void SetInitial()
		{
			
			mutation = new double[numberOfAllele, numberOfAllele];
			reproductionXX = new double[numberOfAllele, numberOfAllele, numberOfAllele];
			reproductionXY = new double[numberOfAllele, numberOfAllele, numberOfAllele];

            // The default is no mutation: each allele stays itself with probability 1.
            for (int from = 0; from < NumberOfAllele; from++)
                mutation[from, from] = 1.0;

			// The loop variable names do not match the axes. The three indices are female, male
			// and baby, and every combination starts at rate 1.
			for (int from = 0; from < NumberOfAllele; from++)
				for (int to = 0; to < NumberOfAllele; to++)
					for (int whichMale = 0; whichMale < NumberOfAllele; whichMale++)
					{
						reproductionXX[from, to, whichMale] = 1.0;
						reproductionXY[from, to, whichMale] = 1.0;
					}
		} // End of SetInitial
		
		// Get and set region
		/// <summary>
		/// Gets or sets the number of allele.
		/// </summary>
		/// <value>The number of allele.</value>
		public int NumberOfAllele
		{
			get
			{
				return numberOfAllele;
			}
			// Setting this resets all tables, so set it before any From/To or Which* setup.
			set
			{
				numberOfAllele = value;
				SetInitial();
			}
		} // End of NumberOfAllele
		
		/// <summary>
		/// Gets the mutation.
		/// </summary>
		/// <value>The mutation.</value>
		public double[,] Mutation
		{
			get
			{
				return mutation;
			}
		} // End of Mutation
		
		/// <summary>
		/// Gets the reproduction XX.
		/// </summary>
		/// <value>The reproduction XX.</value>
		public double[,,] ReproductionXX
		{
			get
			{
				return reproductionXX;
			}
		} // End of ReproductionXX
		
		/// <summary>
		/// Gets the reproduction XY.
		/// </summary>
		/// <value>The reproduction XY.</value>
		public double[,,] ReproductionXY
		{
			get
			{
				return reproductionXY;
			}
		} // End of ReproductionXY

		/// <summary>
		/// Sets the modified value.
		/// </summary>
		/// <value>The modified value.</value>
		public double ModifiedValue
		{
			set
			{
				modifiedvalue = value;
			}
		} // End of ModifiedValue
		
		/// <summary>
		/// Sets from.
		/// </summary>
		/// <value>From.</value>
		public int From
		{
			set
			{
				from = value;
			}
		} // End of From
		
		/// <summary>
		/// Sets to.
		/// </summary>
		/// <value>To.</value>
		public int To 
		{
			set
			{
				to = value;
			}
		} // End of To
		
		/// <summary>
		/// Sets the mutation.
		/// </summary>
		public void SetMutation()
		{
			// Uses the From, To and ModifiedValue set beforehand. The diagonal is rebuilt as 1
			// minus the off-diagonal row sum. Example: with 3 alleles, setting [0,1]=0.1 and then
			// [0,2]=0.2 leaves [0,0]=0.7. If from equals to, the diagonal value passed in is
			// overwritten.
			mutation[from, to] = modifiedvalue;
            double sum = 0.0;
            for (int i = 0; i < NumberOfAllele; i++)
                if (i != from) sum = sum + mutation[from, i];
            mutation[from, from] = 1.0 - sum;
		} // End of SetMutation
		

		/// <summary>
		/// Sets which female.
		/// </summary>
		/// <value>The female.</value>
		public int WhichFemale
		{
			set
			{
				whichFemale = value;
			}
		} // End of WhichFemale

		/// <summary>
		/// Sets which male.
		/// </summary>
		/// <value>The male.</value>
		public int WhichMale
		{
			set
			{
				whichMale = value;
			}
		} // End of WhichMale
		
		/// <summary>
		/// Sets which female baby.
		/// </summary>
		/// <value>The female baby.</value>
		public int WhichFemaleBaby
		{
			set
			{
				whichFemaleBaby = value;
			}
		} // End of WhichFemaleBaby

		/// <summary>
		/// Sets which male baby.
		/// </summary>
		/// <value>The male baby.</value>
		public int WhichMaleBaby
		{
			set
			{
				whichMaleBaby = value;
			}		
		} // End of WhichMaleBaby
		
		/// <summary>
		/// Sets the reproduction XX.
		/// </summary>
		public void SetReproductionXX()
		{
			// Uses the WhichFemale, WhichMale, WhichFemaleBaby and ModifiedValue set before this
			// call; WhichMaleBaby is not used here.
			reproductionXX[whichFemale, whichMale, whichFemaleBaby] = modifiedvalue;
		}
		
		/// <summary>
		/// Sets the reproduction XY.
		/// </summary>
		public void SetReproductionXY()
		{
			// Uses WhichMaleBaby instead of WhichFemaleBaby as the third index.
			reproductionXY[whichFemale, whichMale, whichMaleBaby] = modifiedvalue;		
		}
	}
} // End of namespace Science.Biology.PopulationGenetics
