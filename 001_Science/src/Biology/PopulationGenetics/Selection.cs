namespace Science.Biology.PopulationGenetics
{
    /// <summary>
    /// This class is used to create a selection.
    /// </summary>
    public class Selection
    {
        double[] disadvantageXX;
        double[] disadvantageXY;
        int whichFemale;
        int whichMale;
        double modifiedvalue;

        /// <summary>
        /// This method gives disadvantage of XX genotype.
        /// </summary>
        public double[] DisadvantageXX
        {
            // The stored array itself is returned, so callers can change the disadvantages
            // directly.
            get
            {
                return disadvantageXX;
            }
        }

        /// <summary>
        /// This method gives disadvantage of XY genotype.
        /// </summary>
        public double[] DisadvantageXY
        {
            get
            {
                return disadvantageXY;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="fg">Number of alleles belongs to female genotype.</param>
        /// <param name="mg">Number of alleles belongs to male genotype.</param>
        public Selection(GenotypeFemale fg, GenotypeMale mg)
        {
            // One disadvantage per allele of each genotype, all starting at 0.0.
            disadvantageXX = new double[fg.NumberOfAllele];
            disadvantageXY = new double[mg.NumberOfAllele];

            for (int i = 0; i < fg.NumberOfAllele;  i++) disadvantageXX[i] = 0.0;
            for (int i = 0; i < mg.NumberOfAllele;  i++) disadvantageXY[i] = 0.0;
        }

        /// <summary>
        /// This method gets position of the female array.
        /// </summary>
        public int WhichFemale
        {
            set
            {
                whichFemale = value;
            }
        }

        /// <summary>
        /// This method gets position of the male array.
        /// </summary>
        public int WhichMale
        {
            set
            {
                whichMale = value;
            }
        }

        /// <summary>
        /// This method gets new selection value.
        /// </summary>
        public double ModifiedValue
        {
            set
            {
                modifiedvalue = value;
            }
        }

        /// <summary>
        /// This method calculates new selection in disadvantageXX.
        /// </summary>
        public void SetDisadvantageXX()
        {
            // WhichFemale and ModifiedValue must be set first; the index must lie in 0 to
            // NumberOfAllele - 1 of the female genotype, or the access throws
            // IndexOutOfRangeException.
            disadvantageXX[whichFemale] = modifiedvalue;
        }

        /// <summary>
        /// This method calculates new selection in disadvantageXY.
        /// </summary>
        public void SetDisadvantageXY()
        {
            // The same ModifiedValue feeds both setters, so set it again before this call if the
            // male value differs.
            disadvantageXY[whichMale] = modifiedvalue;
        }
    }
}
