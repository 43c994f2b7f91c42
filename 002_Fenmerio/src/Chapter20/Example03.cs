/*
 * Turns the kinetic energy of a 10 kg mass at speed 200 into a temperature rise by dividing by
 * mass and specific heat.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;
namespace Fenmerio.Chapter20
{
	public class Example03
	{
		private string result;
		public string Result
		{
			get{return result;}
		}
		public Example03()
		{
		}
		public void Compute()
		{
			Mass m =new Mass();
			m.kg=10;
			Velocity v = new Velocity();
			((Vector)v).X=200;
			KineticEnergy k = new KineticEnergy(m,v);
			SpecificHeat c = new SpecificHeat();
			c.JPERkgPERCelsius=234;
			// If k.J is ½·m·v², 200000 J, this is 200000/10/234, about 85.5.
			double Temperature=k.J/m.kg/c.JPERkgPERCelsius;
			result+=Convert.ToString(Temperature);
		}
	}
}
