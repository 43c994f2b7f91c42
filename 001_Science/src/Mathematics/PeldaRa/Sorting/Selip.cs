using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.Sorting
{
    class Selip
    {
        ulong M = 64;
        double BIG = 1.0e30; // A big number.

        public Selip()
        {

        }

        /// <summary>
        /// k is 1-based; for n = 5 and k = 1 the minimum is returned.
        /// </summary>
        public double selip(ulong k, ulong n, double[] arr)
        {
            // Returns the kth smallest value in the array arr[0..n-1]. The input array will be rearranged to have this value in
            // location arr[k-1], with all smaller elements moved to arr[0..k-1] (in arbitrary order) and all larger elements in
            // arr[k..n-1] (also in arbitrary order).

            Science.Mathematics.PeldaRa.Sorting.Shell sh = new Shell();
            ulong ncnt, nlo, mnn, nhi, i, j, jlo, jhi, jthis;
            ulong[] iwork = new ulong[M + 2];
            double summ, sel_lo, sel_hi;
            double[] sel = new double[M + 2];

            // After the dialog closes execution still continues with the bad k or n, and the
            // dialog is the only sign of the error.
            if (k < 1 || k > n || n == 0)
            {
                try
                {
                    throw new Exception();
                }
                catch (Exception)
                {
                    MessageBox.Show("bad input to selip",
                        "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            nlo = k;
            sel_hi = BIG;
            sel_lo = -BIG;	// To bracket our desired result, and we haven’t yet found anything below.

            double lselip = 0;	// This main iteration loop can be entered more than once,  if it fails to
                                // isolate the kth element in the first pass.  We can always use larger values of M for more robust performance.
            do
            {
                // nhi counts every value inside [sel_lo, sel_hi] on this pass, even those that no
                // longer fit in the M bins.
                nhi = ncnt = (ulong)0;				// Counter of candidates for kth element, and counter of number of copies of smallest of them.
                summ = 0.0;							// Running sum of all values in the current range bracket, used as a guess for subdividing the range bracket.
                mnn = M + 1;						// Since we overflow our partition bin starting at mnn, we can return here to restart.

                for (j = 0; j < n; j++)
                {
                    // Main pass through the data.
                    if ((arr[j] >= sel_lo) && (arr[j] <= sel_hi))
                    {		// We have a candidate.
                        nhi++;									// Count it.
                        if (arr[j] == sel_lo)						// Count copies of the lower bracket.
                            ncnt++;
                        if (nhi <= M)					// Do we have bin space left?
                            sel[nhi - 1] = arr[j];							// Yes, so save this candidate.
                        else if (nhi == mnn)
                        {		// Nope.  Start filling in bin M+1.
                            // mnn grows by about mnn/M each time, so later overflow values are
                            // stored more sparsely; with M = 64 the first extra sample lands at
                            // count 65 and the next at 66.
                            mnn += mnn / M;						// Increment the filling criterion.
                            // Candidates beyond the first M overwrite a pseudo-random slot, so the
                            // saved sample stays spread over the whole pass.
                            sel[((j + 1 + nhi + k) % M) + 1 - 1] = arr[j];
                        }
                        summ += arr[j];
                    }
                }
                // Now we have either bracketed the desired result or we have found it.
                if (k <= ncnt)
                {	// We have found it, since it’s one of the copies of the
                    lselip = sel_lo;		// known lower bracket.
                    break;
                }
                if (nhi <= M)						// We have found it: it’s the only value we saved.
                {
                    sh.shell(nhi, sel);				// Sort it and store it and we won’t revisit this routine.
                    sel_hi = sel[k - 1]; lselip = sel_hi;
                    break;
                }
                // Typical case: we must do another pass. 
                sel[M] = summ / nhi;				// Set up the dummy values for the next pass.
                // After sorting, sel[0..M] act as bin boundaries; adding the mean gives M+1 split
                // points.
                sh.shell(M + 1, sel);
                // The last boundary is the current upper bracket, so every candidate falls into
                // one of the M+2 bins.
                sel[M + 1] = sel_hi;
                for (i = 0; i < M + 2; i++)
                    iwork[i] = (ulong)0;						// Zero the counter array.
                for (j = 0; j < n; j++)
                {				// Main pass through data.
                    if (arr[j] >= sel_lo && arr[j] <= sel_hi)
                    {	// We bin only the ones from last time.
                        jlo = (ulong)0;						// Binary search through the bins.
                        jhi = M + 2;
                        // The search finds the last boundary not above arr[j]; iwork[jhi-1] counts
                        // values between sel[jhi-2] and sel[jhi-1].
                        while (jhi - jlo > 1)
                        {
                            jthis = (jhi + jlo) / 2;
                            if (arr[j] >= sel[jthis - 1]) jlo = jthis; else jhi = jthis;
                        }
                        iwork[jhi - 1]++;						// Increment the counter in that bin.
                    }
                }
                i = 0;
                // Whole bins are skipped while k exceeds their counts, so k becomes the rank
                // inside the bin that holds the answer.
                while (k > iwork[i])
                {
                    sel_lo = sel[i];
                    k -= iwork[i++];
                }
                // The new bracket is that bin's lower and upper boundaries, which narrows the
                // range for the next pass.
                sel_hi = sel[i];
            } while (true);

            return lselip;
        }

    }
}
