using Science.Mathematics.PeldaRa;
using Science.Mathematics.PeldaRa.StatisticalDescriptionOfData;

namespace Science.Mathematics.Statistics
{
	/// <summary>
	/// Summary description for Moment.
	/// </summary>
    public class Moment
    {// Page 620, peldara in C.
        double ave; // read property.
        double adev; // read property.
        double sdev; // read property.
        double var; // read property.
        double skew; // read property.
        double curt; // read property.
        public double Average
        {
            get { return ave; }
        }
        public double AverageDeviation
        {
            get { return adev; }
        }
        public double StandardDeviation
        {
            get { return sdev; }
        }
        public double Variance
        {
            get { return var; }
        }
        public double Skewness
        {
            get { return skew; }
        }
        public double Kurtosis
        {
            get { return curt; }
        }

        /// <summary>
        /// Computes all moments once at construction; the properties only return stored values.
        /// length is how many leading entries of double1D are used.
        /// </summary>
        public Moment(double[] double1D, int length)
        {
            // Fully qualified because this class has the same name as the one it wraps.
            Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData.Moment m = new Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData.Moment();
            // The routine takes its count from the array, so only the first length values are
            // passed.
            double[] data = new double[length];
            System.Array.Copy(double1D, data, length);
            m.moment(data);
            this.ave = m.Average;
            this.adev = m.AverageDeviation;
            this.sdev = m.StandardDeviation;
            this.var = m.Variance;
            this.skew = m.Skewness;
            this.curt = m.Kurtosis;
        }

    }
}
