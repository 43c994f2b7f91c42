/*
 * Keeps a lookup table from genotype allele index to phenotype index, sized by the genotype's
 * allele count. Set MapFrom and MapTo, then call SetMap to store one entry.
 */
using System;

namespace Science.Biology.PopulationGenetics
{
	public class PhenotypeMale
	{
		int[] mapFromGenoToPheno;
		int from;
		int to;
		int tomax = 0;

		public PhenotypeMale(GenotypeMale mg)
		{
			mapFromGenoToPheno = new int[mg.NumberOfAllele];
		}
		public int MapFrom
		{
			set
			{
				from = value;
			}
		}
		public int MapTo
		{
			set
			{
				to = value;
			}
		}
		public void SetMap()
		{
			mapFromGenoToPheno[from] = to;
			tomax = Math.Max(tomax,to);
		}
		public int[] MapFromGenoToPheno
		{
			get
			{
				return mapFromGenoToPheno;
			}
		}
		/// <summary>
		/// The largest target ever passed to SetMap, plus one. With no SetMap call this is 1.
		/// </summary>
		public int NumberOfAllele
		{
			get
			{
				return tomax + 1;
			}
		}
	}
}
