/*
 * Compute only stores a fixed message in Result; nothing from the imported physics namespaces is
 * called.
 */
using Science.Physics;
using Science.Physics.GeneralPhysics;
using Science.Mathematics.Calculus;

namespace Fenmerio.Chapter06
{
	public class Example09
	{
		private string result;
		public string Result
		{
			get{return result;}
		}
		public Example09()
		{
		}
		public void Compute()
		{
			result="Read the book!";
		}
	}
}
