using System;
using System.Windows.Forms;

namespace Science.Biology.PopulationGenetics
{
	/// <summary>
	/// Cross.
	/// </summary>
	/// <example>
	/// <code>
	/// Use this class to set a manual cross. To work, you need to 
	/// declare all mother, father and baby's genes' manuals:
	/// 
	/// System.Double modified value;	// new value to be modified;
	/// 
	/// // get all genotype information from your own dialog screen:
	/// Science.Biology.PopulationGenetics.GenotypeFemale ff1, ff2;
	/// Science.Biology.PopulationGenetics.GenotypeMale mm1, mm2;
	/// 
	/// // Create cross class.
	/// Science.Biology.PopulationGenetics.Reproduction Cross1
	///     = new Science.Biology.PopulationGenetics.Reproduction(ff1, mm1);
	/// Science.Biology.PopulationGenetics.Reproduction Cross2
	///     = new Science.Biology.PopulationGenetics.Reproduction(ff2, mm2);
	/// 
	/// Cross1.WhichFemale=WhichFemale1;
	/// Cross1.WhichMale=WhichMale1;
	/// Cross1.WhichFemaleBaby=WhichFemaleBaby1;
	/// Cross1.WhichMaleBaby=WhichMaleBaby1;
	/// Cross1.ModifiedValue=modified value;
	/// 		
	/// Cross2.WhichFemale=WhichFemale2;
	/// Cross2.WhichMale=WhichMale2;
	/// Cross2.WhichFemaleBaby=WhichFemaleBaby2;
	/// Cross2.WhichMaleBaby=WhichMaleBaby2;
	/// Cross2.ModifiedValue=modified value;
	/// 
	/// Cross1.SetCoefficientXX();
	/// Cross2.SetCoefficientXY();
	/// </code>
	/// </example>
	public class Reproduction
	{
		// coefficients.
		private double[, , ] coefficientXX, coefficientXY; 
			
		// number of alleles.
		private GenotypeFemale ff;
		/// <summary>
		/// Coefficient tables are indexed [mother genotype, father genotype, baby genotype]: XX
		/// holds female babies and XY holds male babies.
		/// </summary>
		private GenotypeMale mm;
		private SocialGene[] sg;

		// index.
		private int whichFemale, whichMale, whichFemaleBaby, whichMaleBaby;

		// modified probabilities.
		private double modifiedvalue;

		public double[,,] CoefficientXX
		{
			get
			{
				return coefficientXX;
			}
		}

		public double[,,] CoefficientXY
		{
			get
			{
				return coefficientXY;
			}
		}

		public Reproduction(GenotypeFemale fg
			, GenotypeMale mg)
		{
			ff=fg;					// female genotype
			mm=mg;					// male genotype

			sg=fg.SocialGenes;		// social genes

			// Create space.
			coefficientXX=new double[fg.NumberOfAllele, mg.NumberOfAllele, fg.NumberOfAllele];
			// Every entry is filled in the constructor. The setters below only overwrite single
			// entries afterwards.
			coefficientXY=new double[fg.NumberOfAllele, mg.NumberOfAllele, mg.NumberOfAllele];

			// Find.
			for(int i=0; i<fg.NumberOfAllele; i++)
			{
				for(int j=0; j<mg.NumberOfAllele; j++)
				{
					for(int k=0; k<fg.NumberOfAllele; k++) coefficientXX[i, j, k]=FindXX(i, j, k);
					for(int k=0; k<mg.NumberOfAllele; k++) coefficientXY[i, j, k]=FindXY(i, j, k);
				}
			}
		}

		/// <summary>
		/// Probability that mother a and father b produce daughter genotype c. It is the product of
		/// per-locus factors, so a zero at any locus makes the whole result zero.
		/// </summary>
		private double FindXX(int a, int b, int c)
		{
			int x1, x2, y1, y2, z1, z2;
			double value, sum=1.0e0;

			// autosomes
			for(int i=0; i<mm.ConfigurationDetail.GetLength(1); i++)
			{
				x1=ff.ConfigurationDetail[a, i, 0];	// mother
				x2=ff.ConfigurationDetail[a, i, 1];

				y1=mm.ConfigurationDetail[b, i, 0];	// father
				y2=mm.ConfigurationDetail[b, i, 1];

				z1=ff.ConfigurationDetail[c, i, 0];
				z2=ff.ConfigurationDetail[c, i, 1];
				
				value=0.0e0;
				// Each of the four allele pairings has probability 1/4. Genotypes are compared as
				// (min, max), so the stored pairs must be kept in ascending order.
				if(z1==Math.Min(x1, y1) && z2==Math.Max(x1, y1)) value += 0.25e0;
				if(z1==Math.Min(x1, y2) && z2==Math.Max(x1, y2)) value += 0.25e0;
				if(z1==Math.Min(x2, y1) && z2==Math.Max(x2, y1)) value += 0.25e0;
				if(z1==Math.Min(x2, y2) && z2==Math.Max(x2, y2)) value += 0.25e0;

				sum *= value;
			}

			// sex chromosomes
			x1=ff.ConfigurationDetail[a, ff.ConfigurationDetail.GetLength(1)-1, 0];	// mother's X
			x2=ff.ConfigurationDetail[a, ff.ConfigurationDetail.GetLength(1)-1, 1];

			// In the father's Configuration row, column L holds X, L+1 holds Y, L+2 holds the
			// inherited slot, and social genes start at L+3. Here L is the number of autosome
			// columns.
			y1=mm.Configuration[b, mm.ConfigurationDetail.GetLength(1)];				// father's X
			z1=ff.ConfigurationDetail[c, ff.ConfigurationDetail.GetLength(1)-1, 0];	// baby
			z2=ff.ConfigurationDetail[c, ff.ConfigurationDetail.GetLength(1)-1, 1];

			value=0.0e0;
			// A daughter takes one of the mother's two X alleles, with 1/2 each, together with the
			// father's X.
			if(z1==Math.Min(x1, y1) && z2==Math.Max(x1, y1)) value += 0.5e0;
			if(z1==Math.Min(x2, y1) && z2==Math.Max(x2, y1)) value += 0.5e0;

			sum *= value;

			value=0.0e0;
			x1=ff.Configuration[a, ff.ConfigurationDetail.GetLength(1)];			// mother's Y
			z1=ff.Configuration[c, ff.ConfigurationDetail.GetLength(1)];
			// This slot passes from mother to baby unchanged, so the factor is 1 or 0.
			if(z1==x1) value=1.0e0;
			sum *= value;

			// social genes
			for(int i=0; i<sg.Length; i++)
			{
				// The female row holds social genes from column L+1, while the male row holds them
				// from L+3.
				x1=ff.Configuration[a, ff.ConfigurationDetail.GetLength(1)+1+i];	// mother
				y1=mm.Configuration[b, mm.ConfigurationDetail.GetLength(1)+3+i];		// father
				z1=ff.Configuration[c, ff.ConfigurationDetail.GetLength(1)+1+i];	// baby

				sum *= sg[i].ReproductionXX[x1, y1, z1];
			}

			return sum;
		}

		/// <summary>
		/// Probability of son genotype c. It is built the same way as FindXX, but the baby is read
		/// from the male tables.
		/// </summary>
		private double FindXY(int a, int b, int c)
		{
			int x1, x2, y1, y2, z1, z2;
			double value, sum=1.0e0;

			// autosomes
			for(int i=0; i<mm.ConfigurationDetail.GetLength(1); i++)
			{
				x1=ff.ConfigurationDetail[a, i, 0];	// mother's autosome
				x2=ff.ConfigurationDetail[a, i, 1];

				y1=mm.ConfigurationDetail[b, i, 0];	// father's autosome
				y2=mm.ConfigurationDetail[b, i, 1];

				z1=mm.ConfigurationDetail[c, i, 0];	// Baby
				z2=mm.ConfigurationDetail[c, i, 1];
				
				value=0.0e0;
				if(z1==Math.Min(x1, y1) && z2==Math.Max(x1, y1)) value += 0.25e0;
				if(z1==Math.Min(x1, y2) && z2==Math.Max(x1, y2)) value += 0.25e0;
				if(z1==Math.Min(x2, y1) && z2==Math.Max(x2, y1)) value += 0.25e0;
				if(z1==Math.Min(x2, y2) && z2==Math.Max(x2, y2)) value += 0.25e0;

				sum *= value;
			}

			// sex chromosomes
			x1=ff.ConfigurationDetail[a, ff.ConfigurationDetail.GetLength(1)-1, 0];	// mother's X
			x2=ff.ConfigurationDetail[a, ff.ConfigurationDetail.GetLength(1)-1, 1];

			y2=mm.Configuration[b, mm.ConfigurationDetail.GetLength(1)+1];				// father's Y
			z1=mm.Configuration[c, mm.ConfigurationDetail.GetLength(1)];					// baby's X
			z2=mm.Configuration[c, mm.ConfigurationDetail.GetLength(1)+1];			// baby's Y

			value=0.0e0;
			// A son gets the father's Y and one maternal X, with 1/2 each.
			if(z1==x1 && z2==y2) value += 0.5e0;
			if(z1==x2 && z2==y2) value += 0.5e0;

			sum *= value;

			value=0.0e0;
			x1=ff.Configuration[a, ff.ConfigurationDetail.GetLength(1)];				// mother's Y
			z1=mm.Configuration[c, mm.ConfigurationDetail.GetLength(1)+2];		// baby's mother Y
			if(z1==x1) value=1.0e0;
			sum *= value;

			// social genes
			for(int i=0; i<sg.Length; i++)
			{
				x1=ff.Configuration[a, ff.ConfigurationDetail.GetLength(1)+1+i];		// mother
				y1=mm.Configuration[b, mm.ConfigurationDetail.GetLength(1)+3+i];		// father
				z1=mm.Configuration[c, mm.ConfigurationDetail.GetLength(1)+3+i];	// baby

				sum *= sg[i].ReproductionXY[x1, y1, z1];
			}

			return sum;
		}

		/// <summary>
		/// up to NumberOfFemaleAlleles-1
		/// </summary>
		public int WhichFemale
		{
			set{whichFemale=value;}
		}

		/// <summary>
		/// up to NumberOfMaleAlleles-1
		/// </summary>
		public int WhichMale
		{
			set{whichMale=value;}
		}

		/// <summary>
		/// up to NumberOfFemaleAlleles-1
		/// </summary>
		public int WhichFemaleBaby
		{
			set{whichFemaleBaby=value;}
		}

		/// <summary>
		/// up to NumberOfMaleAlleles-1
		/// </summary>
		public int WhichMaleBaby
		{
			set{whichMaleBaby=value;}
		}

		public double ModifiedValue
		{
			set{modifiedvalue=value;}
		}

		public void SetCoefficientXX()
		{
			// Overwrites one computed coefficient. The four indices and the value must be set
			// first.
			coefficientXX[whichFemale, whichMale, whichFemaleBaby]=modifiedvalue;
		}

		public void SetCoefficientXY()
		{
			coefficientXY[whichFemale, whichMale, whichMaleBaby]=modifiedvalue;
		}
	}
}
