using System;
using Science.Mathematics.PeldaRa3.RandomNumbers;

namespace Science.Mathematics.PeldaRa3.ComputationalGeometry 
{
	/// <summary>
	/// Summary description for Voronoi.
	/// </summary>
	public class Voronoi : Delaunay
	{
		public int		nseg;
		private int[]	trindx;
		public Voredge[]	segs;

		public Voronoi(Point[] pvec)
			: base(pvec,1)
		{
			nseg = 0;

			trindx	= new int[npts];
			segs = new Voredge[6*npts+12];
			
			int j=0;
			for (; j<segs.Length; j++)
				segs[j] = new Voredge();

			int i,n=0, m=0;
			int pta=0;
			Triel iteri;
			j=0;

			while (j<ntree) 
			{
				if (thelist[j].stat <= 0) {j++; continue;}
				
				iteri = thelist[j];
				// For each point, remember one live triangle that contains it; a later triangle
				// overwrites an earlier one.
				for (m=0; m<3; m++) trindx[iteri.p[m]] = j;
				j++;
			}

			for (i=0; i<npts; i++) 
			{
				// For each point, find the first triangle in the tree containing that point.
				iteri = thelist[trindx[i]];

				// Rotates the triangle so that i comes first, keeping the counterclockwise order
				// of pta and n.
				if (iteri.p[0] == i) 
				{
					pta = iteri.p[1];
					n = iteri.p[2];
				} 
				else if (iteri.p[1] == i) 
				{
					pta = iteri.p[2];
					n = iteri.p[0];
				} 
				else if (iteri.p[2] == i) 
				{
					pta = iteri.p[0];
					n = iteri.p[1];
				} 
				else
					try {throw new Exception();} 
					catch (Exception) {System.Windows.Forms.MessageBox.Show("triangle should contain p","Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);}

				ulong mnhash;
				int nfirst = n;
				Circle trinew;
				Circumcircle trinow = new Circumcircle(pts[i],pts[pta],pts[n]);
				Point p1, p2;

				p1 = new Point(trinow.center);	// Make a copy

		/* Now for each line that begins with point p (begins in the
		   sense of being associated with triangles within which p is
		   counterclockwise), find the point at the other end of the
		   line (call it iold) and construct a Voronoi edge (saved in
		   global storage) bisecting that line. */
		/* Watch all the pointers dance about in the following loop */
				for (;;) {
					//growth of circle around the triangle
					mnhash = Ranhash.int64((ulong)pta) - Ranhash.int64((ulong)i);

					if (linehash.get(mnhash,ref m) == 0) 
						try {throw new Exception();} 
						catch (Exception) {System.Windows.Forms.MessageBox.Show("Delaunay is incomplete", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);}

					trinew = new Circumcircle(pts[i],pts[m],pts[pta]);
					p2 = new Point(trinew.center);
					// Joins the circumcenters of adjacent triangles around i, which gives one
					// Voronoi edge of the cell of i.
					segs[nseg++] = new Voredge(p1,p2,i);
					// The walk stops once it has gone all the way around to the first neighbour.
					if ( m == nfirst) break;
					
					p1=new Point(p2);	//copy the pointer
					n = pta;
					pta = m;
				}
			}
		}
	}
}
