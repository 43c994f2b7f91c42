/*
 * Formats one fixed double with Convert.ToString and exposes the text through Result.
 */
using System;

namespace Fenmerio.Chapter01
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
			double T=3.6792E8;
			result=Convert.ToString(T);
		}
	}
}
