using System;

namespace Science.Mathematics.PeldaRa3.ComputationalGeometry
{
    /// <summary>
    /// Quadtree (2-D) or octree (3-D) with implicit node numbers: the root is 1, and the children
    /// of k are QO*k-QL through QO*k-QL+QO-1.
    /// </summary>
    public class Qotree
    {
        #region Private Variables

        private int DIM;    /* Number of spatial dimensions */
        private int PMAX;   /* Maximum number of levels allowed */
        private int QO;     /* 4 or 8, depending on dimension */
        private int QL;     /* Offset to first element of next level */
        private int maxd;   /* Maximum depth of tree */

        private double[] blo;
        private double[] bscale;

        private RandomNumbers.Mhash elhash;     /* Hash table connects boxes with their contents */

        private RandomNumbers.Hash pophash;     /* Hash table with only filled entries */
        #endregion

        /// <summary>
        /// nh and nv size the hash tables. maxdep must not exceed 32/DIM; a larger value only
        /// brings up a message box, and construction goes on.
        /// </summary>
        public Qotree(int Dimension, int nh, int nv, int maxdep)
        {
            DIM = Dimension;
            PMAX = 32 / DIM;
            QO = 1 << DIM;
            // With QO=4, QL=2, so the children of node 1 are 2..5. With QO=8, QL=6, so they are
            // 2..9.
            QL = QO - 2;
            maxd = maxdep;
            blo = new double[DIM];
            bscale = new double[DIM];
            elhash = new RandomNumbers.Mhash(nh, nv);
            pophash = new RandomNumbers.Hash(maxd * nh, maxd * nv);

            if (maxd > PMAX)
            {
                try
                {
                    throw new Exception();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(
                        "maxdep too large in Qotree",
                        "Invalid method",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);

                }
            }

            // The unit box is the default outer box; setouterbox can replace it later.
            if (DIM == 3)
            {
                Point p1 = new Point((double)0, (double)0, (double)0);
                Point p2 = new Point((double)1, (double)1, (double)1);
                setouterbox(p1, p2);
            }
            else
            {
                Point p1 = new Point((double)0, (double)0);
                Point p2 = new Point((double)1, (double)1);
                setouterbox(p1, p2);
            }
        }

        public void setouterbox(Point lo, Point hi)
        {
            for (int i = 0; i < DIM; i++)
            {
                blo[i] = lo.x[i];
                bscale[i] = hi.x[i] - lo.x[i];
            }
        }

        /// <summary>
        /// Rebuilds a node's box by walking from k up to the root; each level contributes one bit
        /// per dimension to the integer offset isum.
        /// </summary>
        public Box qobox(int k)
		/* Return the box corresponding to node k */
        {
            int j;
            double z;
            Point loc, hic;
            loc = new Point();
            loc.Dimension = DIM;
            hic = new Point();
            hic.Dimension = DIM;
            double[] isum = new double[DIM];
            z = 1;
            for (j = 0; j < DIM; j++)
                isum[j] = 0;
            while (k > 1)
            {
                int kk;
                // Locate bits for dimension i
                kk = (k + QL) % QO;
                for (j = 0; j < DIM; j++)
                {
                    if ((kk & (1 << j)) != 0) isum[j] += z;
                }
                // convert to level + offset
                k = (k + QL) >> DIM; //Level is one less

                z *= 2;
            }
            for (j = 0; j < DIM; j++)
            {
                // After L levels z is 2^L, and the box is cell isum of a 2^L grid spanning the
                // outer box.
                loc.x[j] = blo[j] + (bscale[j] * isum[j]) / z;
                hic.x[j] = blo[j] + (bscale[j] * (isum[j] + 1)) / z;
            }
            Box bx = new Box(loc, hic);
            return bx;
        }

        /// <summary>
        /// Descends from the root one level at a time, each time into the first child box that
        /// fully holds the object, and stops at maxd.
        /// </summary>
        public int qowhichbox(object tobj)
		/* Return the smallest box that completely contains the object. Objects must be of type Sphcirc.
           The search is always restart at the root so it can be called after the tree is constructed. */
        {
            int k, i, l, n;
            int kc = 1;		// Current node
            for (i = 2; i <= maxd; i++)
            {
                l = QO * kc - QL;	// First child node
                n = l + QO - 1;	// Last child node
                for (k = l; k <= n; k++)
                {
                    Sphcirc p = (Sphcirc)tobj;
                    if (p.isinbox(qobox(k)) != 0)
                    {
                        kc = k;
                        break;
                    }
                }
                // The loop ran past the last child, so no child holds the object whole and kc is
                // the answer.
                if (k > n) break; // point is not in any of the child boxes
            }
            return kc;
        }

        /// <summary>
        /// Stores the object in its smallest containing box and records it in the population bits
        /// of that box and of every ancestor.
        /// </summary>
        public int qostore(object tobj)
        {
            int k, l, i;
            l = k = qowhichbox(tobj);
            elhash.store(l, tobj);	// put object in hash table
            // make sure box and all ancestors are populated:
            // i tells which sub-box the node is in
            int ip;
            int nn = 1;
            // Bit 0 of a node's pophash word means the node itself holds objects; bit i+1 means
            // child i holds something below it. nn stays 1 if the get finds no entry.
            pophash.get((ulong)l, ref nn);
            nn |= 1;
            pophash.set((ulong)l, nn);
            while (l > 1)
            {	// Get my parents box from my box number
                ip = (l + QL) >> DIM;
                // subtract off my level's base to get number in list
                i = l - (QO * ip - QL);

                // next parent
                l = ip;

                // gets what is stored at address l and puts it in nn
                nn = 0;
                pophash.get((ulong)l, ref nn); 

                // Mark bit that my box is filled
                nn |= (1 << (i + 1));  
                
                // store it back          
                pophash.set((ulong)l, nn);
                
            }
            // return box number where object is stored
            return k;
        }

        /// <summary>
        /// Removes an empty box's bit upward, level by level, stopping at the first ancestor that
        /// still has other bits set.
        /// </summary>
        public int qoerase(object tobj)
        /* Erases object from tree, returns box number where object was stored or 0 if object wasn't
           added to tree. Also removes empty boxes and makes sure all ancestors are populated. Objects
           must contain isinbox function. */
        {
            int k, ip, l, i;
            int nn = 0;
            l = k = qowhichbox(tobj);	// Find box number containing object

            int loc = elhash.erase(l, tobj);

            if (loc == 0) return 0; // Object not in hash table
            int m = elhash.count(l);

            // Other objects still share this box, so none of the population bits change.
            if (m != 0) return k; // Box is still occupied

            pophash.get((ulong)l, ref nn);

            nn &= ~1; // bit is turned off

            while (l > 1)
            {
                if (nn != 0) break;
                pophash.erase(l);
                ip = (l + QL) >> DIM;
                i = l - (QO * ip - QL);
                l = ip;
                pophash.get((ulong)l, ref nn);
                nn &= ~(1 << (i + 1));
            }
            pophash.set((ulong)l, nn);
            return k;
        }

        public int qoget(int k, object[] list, int nmax)
		/* Return the list with a maximum of nmax entries of the contents of 
           box number k. Return value is number of items.*/
        {
            int l;
            int nn = 0;
            int nb = 0;
            l = k;
            //find out if the box is filled.
            pophash.get((ulong)l, ref nn);
            if ((nn & 1) != 0 && elhash.getinit(l) != 0)
            { //use elhash.getinit to get first in list
                while (nb < nmax && elhash.getnext(ref list[nb]) != 0)
                { // use elhash.getnext to get successive nodes
                    nb++;
                }
            }
            return nb;
        }


        /// <summary>
        /// Depth-first walk from the root that collects objects until nmax is reached. The stack is
        /// fixed at 200 entries, which bounds tree breadth times depth.
        /// </summary>
        public int qodump(int[] klist, object[] list, int nmax)
		/* Make a list of klist node numbers and list objects in all nodes down to the
           first node with an object in it. Return value is the number of objects, knodenum of
           them are nodes. */
        {
            int nb, k, l;
            int nn = 0;
            int i;
            int[] stack = new int[200];
            nb = 0;
            stack[1] = 1;
            for (i = 1; i != 0; )
            {
                k = stack[i];
                i--;
                if (pophash.get((ulong)k, ref nn) == 0) continue;
                if ((nn & 1) != 0 && elhash.getinit(k) != 0)
                {
                    while (nb < nmax && elhash.getnext(ref list[nb]) != 0)
                    {
                        klist[nb] = k;
                        nb++;
                    }
                }
                if (nb == nmax) break;
                l = QO * k - QL;
                // Each remaining set bit is a populated child; l runs through the child node
                // numbers in order.
                while ((nn >>= 1) != 0)
                {
                    if ((nn & 1) != 0) stack[i += 1] = l;
                    l++;
                }
            }
            return nb;
        }

        /// <summary>
        /// Follows the single chain of boxes holding pt down from the root. At each level it keeps
        /// only objects whose contains test passes.
        /// </summary>
        public int qocontainspt(Point pt, object[] list, int nmax)
		/* Return the list of objects that surround the point, along with the number n of
           objects. Note that the objects are not guaranteed to contain the same point, just
           to be in the same box. */
        {
            int i, ip, k;
            int nn = 0;
            int nb = 0;
            double[] xlo = new double[DIM];
            double[] del = new double[DIM];
            for (i = 0; i < DIM; i++)
            {
                xlo[i] = blo[i];
                del[i] = bscale[i];
            }
            nb = 0;
            k = 1;
            while (pophash.get((ulong)k, ref nn) != 0)
            {
                if ((nn & 1) != 0)
                {
                    elhash.getinit(k);
                    // list[nb] is overwritten by each candidate until one passes, so non-matching
                    // objects never count.
                    while (nb < nmax && elhash.getnext(ref list[nb]) != 0)
                    {
                        Sphcirc sp = (Sphcirc)list[nb];
                        if (sp.contains(pt) != 0)
                        {
                            nb++;
                        }
                    }
                }
                // After the shift, the bit for child ip is at position ip.
                if ((nn >>= 1) == 0) break;
                ip = 0;
                for (i = 0; i < DIM; i++)
                {
                    del[i] *= 0.5;
                    if (pt.x[i] > xlo[i] + del[i])
                    {
                        ip += (1 << i);
                        xlo[i] += del[i];
                    }
                }
                // The child holding the point is empty, so no deeper box can hold it.
                if ((nn >> ip & 1) == 0) break;
                k = QO * k - QL + ip;
            }
            return nb;
        }

        /// <summary>
        /// Collects objects colliding with qt. It checks every ancestor of qt's box plus the whole
        /// subtree below it; boxes beside it cannot overlap qt.
        /// </summary>
        public int qocollides(object qt, object[] list, int nmax)
        {
            int nb, k, l, i;
            int nn = 0;
            int n;
            int[] stack = new int[200];
            nb = 0;
            k = i = qowhichbox(qt);
            n = 0;
            while (k > 0)
            {
                stack[n = n + 1] = k;
                // Loop ends at k=0, since (1+QL)>>DIM is 0 for the root.
                k = (k + QL) >> DIM;
            }
            while (n != 0)
            {
                object l1 = new object();
                k = stack[n--];
                if (pophash.get((ulong)k, ref nn) == 0) continue;
                if ((nn & 1) != 0)
                {
                    elhash.getinit(k);
                    while (nb < nmax && elhash.getnext(ref l1) != 0)
                    {
                        list[nb] = l1;
                        Sphcirc sp = (Sphcirc)list[nb];
                        Sphcirc sq = (Sphcirc)qt;
                        if (sp.collides(sq) != 0)
                        {
                            nb++;
                        }
                    }
                }
                // Only the box of qt and its descendants get expanded; ancestors are checked but
                // their other children are skipped.
                if (k >= i)
                {
                    l = QO * k - QL;
                    while ((nn >>= 1) != 0)
                    {
                        if ((nn & 1) != 0) stack[n = n + 1] = l;
                        l++;
                    }
                }
            }
            return nb;
        }
    }

    /// <summary>
    /// Indexes points as zero-radius Sphcircs so that radius queries become tree collision queries.
    /// </summary>
    public class Nearpoints
    {
        private int npts;
        private Qotree thetree;

        public Sphcirc[] sphlist;

        /// <summary>
        /// pvec must be non-empty, and every point must share the dimension of pvec[0].
        /// </summary>
        public Nearpoints(Point[] pvec)
        {

            int dim = pvec[0].Dimension;

	        npts=pvec.Length;
	        thetree=new Qotree(dim,npts,npts,32/dim);
	        sphlist= new Sphcirc[npts];
            int j;
            int k;
            Point lo = new Point();
            lo.Dimension = dim;
            Point hi = new Point();
            hi.Dimension = dim;
            for (k = 0; k < dim; k++)
            {
                lo.x[k] = pvec[0].x[k];
                hi.x[k] = pvec[0].x[k];
            }

            for (j = 1; j < npts; j++)
            {
                for (k = 0; k < dim; k++)
                {
                    if (pvec[j].x[k] < lo.x[k]) lo.x[k] = pvec[j].x[k];
                    if (pvec[j].x[k] > hi.x[k]) hi.x[k] = pvec[j].x[k];
                }
            }
            for (k = 0; k < dim; k++)
            {	//Expand outermost box slightly
                // The 10% margin keeps extreme points strictly inside the outer box. If all points
                // share a coordinate, del is 0 on that axis.
                double del = 0.1 * (hi.x[k] - lo.x[k]);
                lo.x[k] -= del;
                hi.x[k] += del;
            }
            thetree.setouterbox(lo, hi);	// Set outer box
            for (j = 0; j < npts; j++)
            {
                // Make a little sphere of 0 radius to contain the point
                Sphcirc obj=new Sphcirc(pvec[j],0.0);
                // store the point in the tree
                thetree.qostore(obj);
            }
        }

        /// <summary>
        /// sphlist is reused as scratch, so at most nmax and at most npts results come back; list
        /// must hold nmax points.
        /// </summary>
        public int locatenear(Point pt, double r, Point[] list, int nmax)
		/* Return a list of points which are within r of point pt, along with the
           true number of points that are near. This routine works best when r is
           something like the expected nearest neighbor distance. */
        {
            int i;
            int nb = 0;
            Sphcirc mysphere = new Sphcirc(pt, r);
           // returns a list containing a maximum of nmax objects
            nb = thetree.qocollides(mysphere, sphlist, nmax);
            for (i = 0; i < nb; i++)
                list[i] = sphlist[i].center;
            return nb;
        }
    }
}
