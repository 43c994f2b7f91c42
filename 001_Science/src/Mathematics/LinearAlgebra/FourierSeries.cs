using System.Windows;
using Forms = System.Windows.Forms;

namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	///		FourierSeries Summary description
	/// </summary>
	class FourierSeries
	{

		/// <summary>
		/// This class has no members yet.
		/// </summary>
		public FourierSeries()
		{
		}

	}
}
