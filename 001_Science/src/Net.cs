/*
 * Check always returns true, so Derivative.Compute always computes.
 */
using System.Windows.Forms;
namespace Science
{
	internal static class Net
	{
		public static bool Check()
		{
			return true;
		}
	}
}
