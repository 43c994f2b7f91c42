/*
 * Converts a day count into a day, month and year, which caldat stores in fields for the three
 * read-only properties to return, so caldat must run before they are read.
 */
namespace Science.Mathematics.PeldaRa.Preliminaries
{
    class Caldat
    {
        public Caldat()
        {
        }
        long id, mm, iyyy;
        const long IGREG=2299161;

        public long Day
        {
            get
            {
                return id;
            }
        }

        public long Month
        {
            get
            {
                return mm;
            }
        }

        public long Year
        {
            get
            {
                return iyyy;
            }
        }

        public void caldat(long julian)
        {
            long ja, jul, jy, jd, jm;
            long jalpha;

            // Counts at or above IGREG take the jalpha correction. Negative counts are first
            // shifted up by whole blocks of 36525 so the arithmetic works on positive values, and
            // the last step takes those blocks back off the year.
            if (julian >= IGREG)
            {
                jalpha = (long)(((double)(julian - 1867216) - 0.25) / 36524.25);
                ja = julian + 1 + jalpha - (long)(0.25 * jalpha);
            } else if (julian < 0)
            {
                ja = julian + 36525 * (1 - julian / 36525);
            }
            else
                ja = julian;

            jul = ja + 1524;
            jy = (long)(6680.0 + ((double)(jul-2439870)-122.1)/365.25);
            jd = (long)(365*jy + 0.25 *jy);
            jm=(long)(((double)(jul-jd)/30.6001));
            id=jul-jd-(long)(30.6001*jm);
            mm= jm - 1;
            // jm of 14 or 15 gives mm 13 or 14, which wraps to 1 or 2. Those two months keep the
            // year as computed, while every later month (mm > 2) takes one off it.
            if (mm > 12) mm-=12;
            iyyy= jy-4715;
            if (mm > 2) iyyy--;
            // Year zero is never produced: a result of 0 or below moves down by one.
            if (iyyy <= 0) iyyy--;
            if (julian < 0) iyyy -= 100*(1-julian/36525);
        }
    }
}
