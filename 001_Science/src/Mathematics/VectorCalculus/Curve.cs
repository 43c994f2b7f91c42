namespace Science.Mathematics.VectorCalculus
{
	using System.Collections;

	/// <summary>
	/// Samples points along a path at a fixed parameter step.
	/// </summary>
	public class Curve
	{
		private	Path	c;
		private	ArrayList	cp		=	new ArrayList(1);

		public Curve(Path path)
		{
			c	=	path;
		}

		public ArrayList CoordinatesOfPoints
		{
			get	{return cp;}
		}

		public void Find(double stepSize)
		{
			// Truncated count, so the endpoint ParameterTo is sampled only when the range is
			// a whole number of steps; range 0..1 with step 0.3 gives t = 0, 0.3, 0.6, 0.9.
			int n	=	(int)((c.ParameterTo-c.ParameterFrom)/stepSize);
			double	t;
			int	p	=	c.Map(c.ParameterFrom).Length;
			for(int i=0;i<=n;i++)
			{
				double[] u	=	new double[p];
				t			=	c.ParameterFrom+stepSize*i;
				// Calls Map once per coordinate; the results add to any points from earlier calls
				// to Find.
				for(int k=0;k<u.Length;k++) u[k]	=	c.Map(t)[k];
				cp.Add(u);
			}
		}
	}
}
