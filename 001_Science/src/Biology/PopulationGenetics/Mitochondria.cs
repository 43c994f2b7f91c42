/*
 * Mitochondria derives from Chromosome and adds no members of its own: each constructor takes no
 * gene, one to four genes or a gene array, and passes them unchanged to the matching Chromosome
 * constructor.
 */
namespace Science.Biology.PopulationGenetics
{
	/// <summary>
	/// ミトコンドリアのクラスです。
	/// </summary>
	public class Mitochondria : Chromosome
	{
		public Mitochondria()
		{
		}
		public Mitochondria(Gene inputGene1)
			: base(inputGene1)
		{
		}
		public Mitochondria(Gene inputGene1, Gene inputGene2)
			: base(inputGene1, inputGene2)
		{
		}
		public Mitochondria(Gene inputGene1, Gene inputGene2, Gene inputGene3)
			: base(inputGene1, inputGene2, inputGene3)
		{
		}
		public Mitochondria(Gene inputGene1, Gene inputGene2, Gene inputGene3, Gene inputGene4)
			: base(inputGene1, inputGene2, inputGene3, inputGene4)
		{
		}
		public Mitochondria(Gene[] inputGenes)
			: base(inputGenes)
		{
		}
	}
}
