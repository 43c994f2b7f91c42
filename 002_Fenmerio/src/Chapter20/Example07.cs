/*
 * Appends a fixed work value of −169.171 J. It then passes ThermodynamicsFirstLaw a Heat built
 * from 0.001 kg and 2.26e6 J/kg (product 2260), that work, and an Energy flagged as unknown, and
 * appends eint.J as read afterwards.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter20
{
	public class Example07
	{
		string result;

		public Example07()
		{
		}
		public string Result
		{
			get
			{
				return result;
			}
		}

		public void  Compute()
		{
         Work Wbyisob = new Work();
         Wbyisob.J=-169.171;
         result=result+Convert.ToString(Wbyisob.J)+"\r\n";

         Energy eint=new Energy();
         eint.VariableQ=true;
         Mass m= new Mass();
         m.kg=0.001;
         LatentHeat L=new LatentHeat();
         L.JPERkg= 2260000.0;
         Heat Q=new Heat(m,L);
         FundamentalLaw.ThermodynamicsFirstLaw(Q,Wbyisob,eint);
         result=result+Convert.ToString(eint.J)+"\r\n";
		}
	}
}
