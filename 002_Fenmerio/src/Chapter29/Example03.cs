/*
 * Builds a magnetic dipole moment from a 0.015 A current and an area vector of 0.11475 along z,
 * and appends its i, j, k parts. It then appends the torque the moment feels in a 0.35 field along
 * x.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter29
{
	public class Example03
	{
		public Example03()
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
			//Problem 25
            //AreaVector
            AreaVector aV = new AreaVector();
            aV.Z = 0.11475;
            MagneticField magneticField = new MagneticField();
            magneticField.X = 0.35;
            ElectricCurrent I = new ElectricCurrent();
            I.A = 0.015;
            //MagneticDipoleMoment

            MagneticDipoleMoment mu = new MagneticDipoleMoment(I, aV);

            result += Convert.ToString(mu.X) + "  i+ "
                + Convert.ToString(mu.Y) + "  j+  "
                + Convert.ToString(mu.Z) + "  k\r\n";

            // For μ = I·A, 0.015 × 0.11475 = 0.00172125 along z, and μ × B gives 0.00172125 × 0.35
            // ≈ 6.024e-4 along y.
            Torque torque = mu.TorqueInMagneticField(magneticField);
            result += Convert.ToString(torque.X) + "  i+ "
                + Convert.ToString(torque.Y) + "  j+  "
                + Convert.ToString(torque.Z) + "  k";
		}

		private String result;
	}
}
