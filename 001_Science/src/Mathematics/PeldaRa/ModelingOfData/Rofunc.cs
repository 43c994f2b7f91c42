/*
 * Declares an internal class that has only an empty constructor.
 */
using System.Windows.Forms;
using Science.Mathematics.PeldaRa.Sorting;

namespace Science.Mathematics.PeldaRa.ModelingOfData
{
	class Rofunc
	{
		public Rofunc()
		{
		}
	}
}
