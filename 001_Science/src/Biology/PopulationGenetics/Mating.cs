/*
 * Stores which mating scheme is in force (objective or hierarchical, on genotypes or on
 * phenotypes), plus a female-by-male matrix of breed values that only objective mating creates. To
 * change one entry, callers set WhichFemale, WhichMale and ModifiedValue, then call
 * SetBreedParameter. The phenotype overloads also keep the two genotype-to-phenotype maps and the
 * phenotype allele counts.
 */
namespace Science.Biology.PopulationGenetics
{
	public class Mating
	{
		bool objectiveMating;
		bool phenotypeMating;
		bool hierarchicalMating;

		/// <summary>
		/// Indexed [female allele, male allele]. Stays null until an ObjectiveMating overload runs,
		/// and each such call replaces it with a fresh all-zero matrix.
		/// </summary>
		double[,] breed;
		int female;
		int male;
		double modifiedvalue;

		/// <summary>
		/// Only the phenotype overloads assign these. After a genotype overload they keep values
		/// from an earlier phenotype call, or null if there was none.
		/// </summary>
		int[] mapFromGenoToPhenoXX;
		int[] mapFromGenoToPhenoXY;
		int numberOfPhenoAlleleXX;
		int numberOfPhenoAlleleXY;

		/// <summary>
		/// phenotypeMating is not set here, but as a bool it defaults to false. So every Q property
		/// reads false until a mating overload runs.
		/// </summary>
		public Mating()
		{
			objectiveMating = false;
			hierarchicalMating = false;
		}
		public double[,] BreedParameter
		{
			get { return breed; }
		}
		public int WhichFemale
		{
			set { female = value; }
		}
		public int WhichMale
		{
			set { male = value; }
		}
		public double ModifiedValue
		{
			set { modifiedvalue = value; }
		}
		/// <summary>
		/// Uses whatever indices and value were set last. An index outside the matrix bounds throws
		/// IndexOutOfRangeException.
		/// </summary>
		public void SetBreedParameter()
		{
			breed[female, male] = modifiedvalue;
		}

		public void ObjectiveMating(GenotypeFemale fg, GenotypeMale mg)
		{
			phenotypeMating = false;
			objectiveMating = true;
			hierarchicalMating = false;
			breed = new double[fg.NumberOfAllele, mg.NumberOfAllele]; 
		}
		public void ObjectiveMating(PhenotypeFemale fph, PhenotypeMale mph)
		{
			phenotypeMating = true;
			objectiveMating = true;
			hierarchicalMating = false;
			breed = new double[fph.NumberOfAllele, mph.NumberOfAllele]; 
			mapFromGenoToPhenoXX = fph.MapFromGenoToPheno;
			mapFromGenoToPhenoXY = mph.MapFromGenoToPheno;
			numberOfPhenoAlleleXX = fph.NumberOfAllele;
			numberOfPhenoAlleleXY = mph.NumberOfAllele;
		}
		/// <summary>
		/// Does not touch breed, so any matrix from an earlier objective call is still returned by
		/// BreedParameter.
		/// </summary>
		public void HierarchicalMating(GenotypeFemale fg, GenotypeMale mg)
		{
			phenotypeMating = false;
			objectiveMating = false;
			hierarchicalMating = true;
		}
		public void HierarchicalMating(PhenotypeFemale fph, PhenotypeMale mph)
		{
			phenotypeMating = true;
			objectiveMating = false;
			hierarchicalMating = true;
			mapFromGenoToPhenoXX = fph.MapFromGenoToPheno;
			mapFromGenoToPhenoXY = mph.MapFromGenoToPheno;
			numberOfPhenoAlleleXX = fph.NumberOfAllele;
			numberOfPhenoAlleleXY = mph.NumberOfAllele;
		}
		public bool PhenotypeQ
		{
			get
			{
				return phenotypeMating;
			}
		}
		public bool ObjectiveQ
		{
			get
			{
				return objectiveMating;
			}
		}
		public bool HierarchicalQ
		{
			get
			{
				return hierarchicalMating;
			}
		}
		public int[] MapFromGenoToPhenoFemale
		{
			get
			{
				return mapFromGenoToPhenoXX;
			}
		}
		public int[] MapFromGenoToPhenoMale
		{
			get
			{
				return mapFromGenoToPhenoXY;
			}
		}
		public int NumberOfPhenoAlleleFemale
		{
			get
			{
				return numberOfPhenoAlleleXX;
			}
		}
		public int NumberOfPhenoAlleleMale
		{
			get
			{
				return numberOfPhenoAlleleXY;
			}
		}
	}
}
