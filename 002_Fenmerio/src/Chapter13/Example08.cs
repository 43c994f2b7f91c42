/*
 * Solves energy conservation for a 5000 kg mass. The potential is −m g R at the start and zero at
 * the end, and there is no final kinetic energy. It appends the initial kinetic energy and the
 * speed it implies.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter13
{
	public class Example08
	{
		public Example08()
		{
		}

		public String Result
		{
			get
			{				
				return result;
			}
		}

		public void Compute()
		{
			//Problem 41
			Mass m = new Mass();
			m.kg = 5e3;

			PotentialEnergy initPE = new PotentialEnergy();
			initPE.J = -m.kg * Constant.AccelerationOfGravity * Earth.Radius;
			PotentialEnergy finalPE = new PotentialEnergy();
			finalPE.J = 0;
			KineticEnergy initKE = new KineticEnergy();
			// This is the only energy flagged by VariableQ and given no J value; its J is read
			// after EnergyConservation.
			initKE.VariableQ = true;
			KineticEnergy finalKE = new KineticEnergy();
			finalKE.J = 0;
			FundamentalLaw.EnergyConservation(initKE,initPE,finalKE,finalPE);

			result += Convert.ToString(initKE.J) + "\r\n";

			Velocity v = new Velocity(m,initKE);
			result += Convert.ToString(v.mPERs) + "\r\n";
		}

		private String result;
	}
}
