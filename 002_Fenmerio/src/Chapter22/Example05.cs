/*
 * Derives T1 from T2 = 300 K and e = 0.3 as T1 = T2/(1 − e) = 428.57… K and prints it on its own
 * line.
 */
using System;
using Science.Mathematics.Calculus; 
using Science.Physics;
using Science.Physics.GeneralPhysics; 
namespace Fenmerio.Chapter22
{
	public class Example05
	{
		private string result;
		public string Result
		{
			get{return result;}
		}
		public Example05()
		{
		}
		public void Compute()
		{
			Temperature T1 = new Temperature();
			
			Temperature T2 = new Temperature();
			T2.K=300;
			double	e =0.3;
			T1.K=T2.K/(1-e);
			result+=Convert.ToString(T1.K)+"\r\n";
		}
	}
}
