/*
 * Configures a SimpleHarmonicMotion with amplitude 0.05, mass 0.2 and spring constant 5. It calls
 * the angular-frequency and period steps in that order, each after its inputs are assigned, then
 * reports period, maximum velocity and maximum acceleration labelled (A) to (C).
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter15
{
	public class Example03
	{
		string result;

		public Example03()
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
         SimpleHarmonicMotion shm = new SimpleHarmonicMotion();
         shm.Amplitude=0.05;
         shm.Mass=0.2;
		 shm.SpringForceConstant=5.0;
		 shm.FindAngularFrequencyOfMassSpringSystem();
         shm.PhaseConstant=0.0;
		 shm.FindPeriodFromAngularFrequency();
		 result=result+"(A)"+Convert.ToString(shm.Period)+"\r\n";
	     result=result+"(B)"+Convert.ToString(shm.VelocityMaximum)+"\r\n";
		 result=result+"(C)"+Convert.ToString(shm.AccelerationMaximum)+"\r\n";
		}
		}
	}
