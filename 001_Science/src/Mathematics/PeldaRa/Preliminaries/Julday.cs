using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.Preliminaries
{
	/// <summary>
	/// The Julian day number that begins at noon of the given calendar date (month mm, day id,
	/// year iyyy, negative for B.C.; there is no year zero). Gregorian dates are used from
	/// 15 October 1582 on.
	/// </summary>
	class Julday
	{
		const long IGREG = 15 + 31L * (10 + 12L * 1582);

		public Julday()
		{
		}

		public long julday(int mm, int id, int iyyy)
		{
			long jul;
			int ja, jy = iyyy, jm;
			if (jy == 0) MessageBox.Show("julday: there is no year zero.", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
			if (jy < 0) ++jy;
			if (mm > 2) {
				jm = mm + 1;
			} else {
				--jy;
				jm = mm + 13;
			}
			jul = (long)(Math.Floor(365.25 * jy) + Math.Floor(30.6001 * jm) + id + 1720995);
			// Correction for the change to the Gregorian calendar.
			if (id + 31L * (mm + 12L * iyyy) >= IGREG) {
				ja = (int)(0.01 * jy);
				jul += 2 - ja + (int)(0.25 * ja);
			}
			return jul;
		}
	}
}
