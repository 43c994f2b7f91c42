using System;

namespace Science.Mathematics.PeldaRa.Preliminaries
{
	/// <summary>
	/// Summary description for Badluk.
	/// </summary>
	internal class Badluk
	{// Source : peldara in C 2nd edition , Page 13; Full moons falling on Friday the 13th.
		public Badluk()
		{
		}

		private string result;
		public string Result
		{
			get { return result; }
		}
		/// <summary>
		/// Lists every full moon from 1900 to 2000 that falls on a Friday the 13th, in Eastern
		/// time, into Result.
		/// </summary>
		public void badluk()
		{
			double zone = -5.0; // Time zone -5 is Eastern Standard Time . 
			int yy,yyy1=1900,yyy2=2000;

			int nf = 2; // Phase number of the full moon.
			int id,im,iyyy;
			int positiveInterval; // positiveInterval > 0 then is increasing time from last day of month;
            double day;
			
			Flmoon flmoon=new Flmoon();
			Julday julday=new Julday();

			int ip;
            long jd1;
			long jd;
            double daynum;

			// The following conversion is for State Selection => EST.
			day = zone/24.0;

			result = "Full moons on Friday the 13th from " + Convert.ToString(yyy1) + " to " + Convert.ToString(yyy2) + "\r\n";

			for (iyyy=yyy1; iyyy <= yyy2; iyyy++) 
			{   //   Loop over each year;
				for (im=1;im<=12;im++) 
				{	//	Loop over each month;
					jd1=julday.julday(im,13,iyyy); // 13th day of month;
					// With this Julian day numbering, (jd + 1) mod 7 equal to 5 is a Friday.
					id=(int)((jd1+1L) % 7L);
					if (id == 5) 
					{ // In this month, the 13th falls on a Friday.
						// First guess of the lunation number, using about 12.37 lunations per year
						// counted from 1900.
						yy = (int)(12.37*(iyyy-1900+(im-0.5)/12.0));
						positiveInterval = 0;
						while (true) 
						{
							flmoon.flmoon(yy,nf);
							jd=flmoon.JulianDayNumber;
							daynum=flmoon.FractionalPartOfADay;
						// check the midnight condition. For example, it should be 3/13, not 2/13 for 23:59:59 on 3/12.
							daynum = 24.0*(daynum+day);
                            if (daynum < 0.0) 
							{
								jd -= 1;
								daynum += 24.0;
							}
							if (daynum > 12.0) 
							{
								jd += 1;
								daynum -= 12.0;
							} 
							else 
								daynum += 12.0;
							// until the month # is equal.
							if (jd == jd1) 
							{
                                result += Convert.ToString(im) + "/13/" + Convert.ToString(iyyy) + "\r\n";
								result=result+"Full moon " + Convert.ToString(daynum) + " hours after midnight (EST)\r\n";
								break;
							}
							// Steps the lunation toward the 13th; a reversal of direction means no
							// full moon lands on that day, so the month is skipped.
							ip = (jd1 >= jd ? 1 : -1) ; // interval > 0
							if (ip == -positiveInterval) break; // break this loop == > next month
							positiveInterval = ip;
							yy += ip;
						}
					}
				}
			}
		}
	}
}
