using System;
using Science.Mathematics.PeldaRa3.RandomNumbers;

namespace Science.Mathematics.PeldaRa3.ComputationalGeometry 
{
	/// <summary>
	/// Deluaney class
	/// </summary>
	public class Delaunay
	{
		/// <summary>
		/// npts is the count of real points; indices npts..npts+2 always name the three bounding
		/// points added below.
		/// </summary>
		protected int npts, ntri, ntree, ntreemax, opt;
		protected double delx, dely;
		
		protected Point[] pts;
		public Triel[] thelist;
		protected Hash linehash, trihash;
		protected int[] perm;

		private uint jran = 14921620;
		private double fuzz = 1.0e-6, bigscale = 1000.0;

		public Delaunay(Point[] pvec, int options)
		{
			npts = pvec.Length;
			ntri = 0;
			ntree = 0;
			// Room for 10 entries per point plus slack; storetriangle reports when ntree reaches
			// this limit.
			ntreemax = 10*npts+1000;

			opt = options;

			pts = new Point[npts+3];
			thelist = new Triel[ntreemax];
			
			int i=0;
			for (; i<ntreemax; i++)
				thelist[i] = new Triel();

			// Each triangle puts its three directed edges in linehash, which gives roughly 6 per
			// point.
			linehash = new Hash(6*npts+12,6*npts+12);
			trihash = new Hash(2*npts+6,2*npts+6);

			perm = new int[npts];
			int j;
			double xt, xtp, ytp, yt;

			// Seeds the running min and max from the first point, so pvec must not be empty.
			xt = xtp = pvec[0].x[0]; // xtp : x-coordinate of the top point  (biggest x-coord)
			ytp = yt = pvec[0].x[1]; // ytp : y-coordinate of the top point  (biggest y-coord)

			j=0;
			for (; j<npts; j++) 
			{
				pts[j] = pvec[j]; perm[j] = j;
				if (pvec[j].x[0] < xt) xt = pvec[j].x[0]; // xt : the smallest x-coord
				if (pvec[j].x[0] > xtp) xtp = pvec[j].x[0];
				if (pvec[j].x[1] < yt) yt = pvec[j].x[1]; // yt : the smallest y-coord
				if (pvec[j].x[1] > ytp) ytp = pvec[j].x[1];
			}

			delx = xtp-xt;
			dely = ytp-yt;
			
			// These three far points enclose every input point: with dely = 2 the top point sits
			// 2000 above the highest y.
			pts[npts] = new Point(0.5*(xt+xtp),ytp+bigscale*dely);
			pts[npts+1] = new Point(xt-0.5*bigscale*delx,yt-0.5*bigscale*dely);
			pts[npts+2] = new Point(xtp+0.5*bigscale*delx,yt-0.5*bigscale*dely);

			// The bounding triangle is the root of the search tree, so it must be entry 0 for
			// whichcontainspt.
			storetriangle(npts,npts+1,npts+2);
			j = npts;
			// Fisher-Yates shuffle; a random insertion order keeps the expected depth of the
			// search tree logarithmic.
			for (; j>0; j--) 
			{
				// Random permutation of p base on Knuth
				Function.SWAP(ref perm[j-1], ref perm[Ranhash.int64(jran++) % (ulong)j]);
			}
			
			j=0;
			for (; j<npts; j++) insertapoint(perm[j]);

			j=0;
			// Triangles that touch a bounding point stay in the tree for point location but are
			// dropped from the result.
			for (; j<ntree; j++) 
			{
				if (thelist[j].stat > 0) 
				{
					if (thelist[j].p[0] >= npts || thelist[j].p[1] >= npts || thelist[j].p[2] >= npts) 
					{
						thelist[j].stat = -1;
						ntri--;
					}
				}
			}

			// Bit 1 of opt gives up the hashes and perm, so no more points can be inserted
			// afterwards.
			if ((opt&1) != 0) 
			{ // Triangles are discarded, so free unneeded memory
				perm = null;
				trihash = null;
				linehash = null;

				GC.Collect();
			}
		}

		private void insertapoint(int r)
		{
			int j=0,k;
			int itri = 0;
			int ib;
			int top = 0;
			int s, t, u;
			int a, b, c;
			ulong abhash;
			int[] stack = new int[50];
			int[] jstack = new int[50];
			int[] kstack = new int[50];

			// When a point lies on an edge it is nudged by at most fuzz times the extent, for up
			// to three tries.
			for (k=0; k<3; k++) 
			{
				itri = whichcontainspt(pts[r], 1);
				if (itri >= 0) break;

				pts[r].x[0] += fuzz*delx*(Ranhash.doub(jran++)-0.5);
				pts[r].x[1] += fuzz*dely*(Ranhash.doub(jran++)-0.5);
			}
			
			if (k == 3) 
				try {throw new Exception();} 
				catch (Exception) {System.Windows.Forms.MessageBox.Show("points degenerates even after fuzzing", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);}
			
			top=0;
			a=thelist[itri].p[0];
			b=thelist[itri].p[1];
			c=thelist[itri].p[2];

			// Bit 2 of opt skips points that fall inside a triangle made only of real points.
			if ((opt&2) !=0  && (a < npts && b < npts && c < npts)) return;
			
			s=storetriangle(r,a,b);
			// Each new edge opposite r goes on the stack so it can be tested for the Delaunay
			// property.
			stack[++top]=r;
			jstack[top]=a;
			kstack[top]=b;
			
			t=storetriangle(r,b,c);
			stack[++top]=r;
			jstack[top]=b;
			kstack[top]=c;

			u=storetriangle(r,c,a);
			stack[++top]=r;
			jstack[top]=c;
			kstack[top]=a;

			erasetriangle(a,b,c,s,t,u);

			while (top != 0) 
			{
				// Each iteration of the loop represents the fixing
				// of one questionable edge.
				
				ib=stack[top];
				a=jstack[top];
				b=kstack[top--];
				// The edge key is a difference of hashes, so it depends on direction: (b,a) looks
				// up the triangle on the far side of a to b.
				abhash = Ranhash.int64((ulong)b) - Ranhash.int64((ulong)a);
				
				if (linehash.get(abhash, ref j) == 0)
					continue;

				// Test if the current edge (b,a) has a
				// triangle across from it. If not, no swap for you!

				if (incircle(pts[j],pts[b],pts[ib],pts[a]) <=0.0) continue;

				// Questionable edge found
				// Replace the one bad triangle with two
				// new triangles
				s = storetriangle(ib,j,b);
				// The edge flip replaces triangles (ib,a,b) and (j,b,a) with (ib,j,b) and
				// (ib,a,j), and both old triangles record the new ones as children.
				t = storetriangle(ib,a,j);
				erasetriangle(ib,a,b,s,t,-1);
				erasetriangle(j,b,a,s,t,-1);

				abhash = Ranhash.int64((ulong)a) - Ranhash.int64((ulong)b);
				// Both directions of the flipped edge are removed, because the diagonal a-b no
				// longer exists.
				linehash.erase(abhash);
				linehash.erase(0 - abhash);

				// The two outer edges of the new triangles could now break the Delaunay property,
				// so they are tested next.
				stack[++top]=ib;
				jstack[top]=j;
				kstack[top]=b;
				stack[++top]=ib;
				jstack[top]=a;
				kstack[top]=j;
			}
		}

		/// <summary>
		/// Walks down from the root toward a live leaf. A strict value other than 0 needs the point
		/// strictly inside, while 0 also accepts the boundary.
		/// </summary>
		private int whichcontainspt(Point p, int strict)
		{
			int k;
			int newt = 0, ttop = 0;

			for (;;) 
			{
				// stat > 0 marks a live leaf triangle.
				if (thelist[ttop].stat > 0) return ttop;

				for (k=0; k<3; k++) 
				{
					if ((newt=thelist[ttop].d[k]) < 0) continue;
					
					if (strict !=0) 
					{
						if (thelist[newt].contains(p) > 0) break;
					} 
					else 
					{
						if (thelist[newt].contains(p) >= 0) break;
					}
				}

				// None of the children contains p, so the point lies on an edge in strict mode, or
				// outside the hull.
				if (k == 3) return -1;
				ttop = newt;
			}
		}

		private void erasetriangle(int a, int b, int c, int d0, int d1, int d2)
		{
			ulong abchash;
			int j=0;
			// XOR does not depend on order, so any rotation of a,b,c finds the same triangle.
			abchash = Ranhash.int64((ulong)a) ^ Ranhash.int64((ulong)b) ^ Ranhash.int64((ulong)c);
			
			if (trihash.get(abchash, ref j) == 0) 
				try {throw new Exception();} 
				catch (Exception) {System.Windows.Forms.MessageBox.Show("nonexistent triangle", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);}
			
			trihash.erase(abchash);
			thelist[j].d[0] = d0;
			thelist[j].d[1] = d1;
			thelist[j].d[2] = d2;
			thelist[j].stat = 0;
			ntri--;
		}

		private int storetriangle(int a, int b, int c)
		{
			ulong abchash;
			
			//first level of classes
			thelist[ntree].setme(a,b,c,pts);

			//second level of classes
			abchash = Ranhash.int64((ulong)a) ^ Ranhash.int64((ulong)b) ^ Ranhash.int64((ulong)c);
			// Each triangle key maps to its index in thelist.
			trihash.set(abchash,ntree);
			
			abchash = Ranhash.int64((ulong)b) - Ranhash.int64((ulong)c);
			// The key of directed edge (b,c) maps to the opposite vertex a, which is the vertex to
			// the left of that edge.
			linehash.set(abchash,a);

			abchash = Ranhash.int64((ulong)c) - Ranhash.int64((ulong)a);
			linehash.set(abchash,b);

			abchash = Ranhash.int64((ulong)a) - Ranhash.int64((ulong)b);
			linehash.set(abchash,c);

			if (++ntree == ntreemax) 
				try {throw new Exception();} 
				catch (Exception) {System.Windows.Forms.MessageBox.Show("thelist is sized too small", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);}
			
			ntri++;
			return (ntree-1);
		}
		
		public double interpolate(Point p, double[] fnvals, double defaultval)
		{
			int j, n, np, nnp;
			double[] proda = new double[3];
			int[] intloc = new int[3];
			double sumprod;
			double fnval = 0.0;
			
			//linear polation
			
			j = whichcontainspt(p,0);
			if (j < 0) return defaultval;
			
			for (n=0; n<3; n++) intloc[n] = thelist[j].p[n];

			n=0;np=1;nnp=2;
			// proda[nnp] is twice the signed area of edge n to np with p, which is the barycentric
			// weight of vertex nnp.
			for (; n<3; n++, np++, nnp++) 
			{
				if (np == 3) np = 0;	//if n == 2, np = 0
				if (nnp == 3) nnp = 0;
				proda[nnp] = 
					(pts[intloc[np]].x[0] - pts[intloc[n]].x[0])*(p.x[1] - pts[intloc[n]].x[1])
					- (pts[intloc[np]].x[1] - pts[intloc[n]].x[1])*(p.x[0] - pts[intloc[n]].x[0]);
			}
			sumprod = proda[0] + proda[1] + proda[2];
			
			if (sumprod == 0.0) 
				try {throw new Exception();} 
				catch (Exception) {System.Windows.Forms.MessageBox.Show("degenerate triangle", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);}
			
			n=0;
			// The weights sum to sumprod, so dividing by it gives barycentric weights that add up
			// to 1.
			for (; n<3; n++) fnval += proda[n]*fnvals[intloc[n]]/sumprod;

			return fnval;
		}

		

		/// <summary>
		/// True if pt d is inside the circum cir-circle of pts a, b, c (in r^2)
		/// </summary>
		/// <param name="d">Point whose relation with circum cir-circle of pts a, b, c</param>
		/// <param name="a">first point of triangle </param>
		/// <param name="b">second point of triangle </param>
		/// <param name="c">third point of triangle </param>
		/// <returns>> 0 if pt d is inside the circum cir-circle of pts a, b, c (in r^2), = 0 if on, < 0 if outside</returns>
		private double incircle(Point d, Point a, Point b, Point c)
		{
			Circle cr = new Circumcircle(a,b,c);
			double res1 = Function.SQR(d.x[0] - cr.center.x[0]) + Function.SQR(d.x[1] - cr.center.x[1]);// pt dist from center of circum cir-circle
			double res2 = Function.SQR(cr.radius);	// Square of radius
			// Positive when d lies inside the circumcircle. The test compares squared distances,
			// so it needs no square root.
			return res2 - res1;
		}
	}
}
