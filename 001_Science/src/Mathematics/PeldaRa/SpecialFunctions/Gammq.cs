using System;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	using System.Windows.Forms;

	class Gammq
	{
		public Gammq()
		{
		}

		/// <summary>
		/// Returns the incomplete gamma function Q(a,x). It uses 1 − the series result when x &lt;
		/// a+1 (e.g. a = 2, x = 2.5) and the continued fraction otherwise.
		/// </summary>
		public double gammq(double a,double x)
		{
			Gcf		obj1	=	new Gcf();
			Gser	obj2	=	new Gser();

			// Invalid arguments only show an error box; the computation still goes on.
			if (x < 0.0 || a <= 0.0)
			{
				try
				{
				throw new Exception();
				}
				catch(Exception e)
				{
					MessageBox.Show("Invalid arguments in routine gammq",
						"Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			if (x < (a+1.0))
			{
				obj2.gser(a,x); 
				return 1.0-obj2.Gamser;
			}
			else
			{
				obj1.gcf(a,x); 
				return obj1.Gammcf;
			} 
		}
	}
}
