using System;

namespace Science.Biology.PopulationGenetics
{
	/// <summary>
	/// "PhenotypeFemale" class - a female phenotype would be determined by the region of gene in a chromosome.
	/// </summary>
	public class PhenotypeFemale
	{
        private int[] mapFromGenoToPheno;
        private int from, to;
        /// <summary>
        /// Tracks the largest phenotype index assigned so far.
        /// </summary>
        private int tomax = 0;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PhenotypeFemale"/> class.
		/// </summary>
		/// <param name="fg">The fg.</param>
		public PhenotypeFemale(GenotypeFemale fg)
		{
            // One slot per genotype allele. Unmapped alleles map to phenotype 0.
            mapFromGenoToPheno = new int[fg.NumberOfAllele];
		} // End of PhenotypeFemale
		
		/// <summary>
		/// Sets the map from.
		/// </summary>
		/// <value>The map from.</value>
		public int MapFrom
		{
			set
			{
				from = value;
			}
		} // End of MapFrom

		/// <summary>
		/// Sets the map to.
		/// </summary>
		/// <value>The map to.</value>
		public int MapTo
		{
			set
			{
				to = value;
			}
		} // End of MapTo
		
		/// <summary>
		/// Sets the map.
		/// </summary>
		public void SetMap()
		{
			// Uses the MapFrom and MapTo set beforehand. from must be below the genotype allele
			// count.
			mapFromGenoToPheno[from] = to;
            tomax = Math.Max(tomax, to);
		} // End of SetMap
		
		/// <summary>
		/// Gets the map from geno to pheno.
		/// </summary>
		/// <value>The map from geno to pheno.</value>
		public int[] MapFromGenoToPheno
		{
			get
			{
				return mapFromGenoToPheno;
			}
		} // End of MapFromGenoToPheno

		/// <summary>
		/// Gets the number of allele.
		/// </summary>
		/// <value>The number of allele.</value>
		public int NumberOfAllele
		{
			get
			{
				// The phenotype count is the largest index assigned plus one. It assumes
				// phenotypes are numbered from 0 with no gaps; with no calls it is 1.
				return tomax + 1;
			}
		} // End of NumberOfAllele
	}
} // End of namespace Science.Biology.PopulationGenetics
