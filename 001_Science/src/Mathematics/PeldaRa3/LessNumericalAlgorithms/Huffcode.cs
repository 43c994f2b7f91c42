namespace Science.Mathematics.PeldaRa3.LessNumericalAlgorithms
{
    using System;
    using System.Windows.Forms;
    #region Huffcode Class Definition
    /// <summary>
    /// For text files, there is one caveat:
    /// The 256-character alphabet must be preprocessed to remove characters that don’t occur at all, since any character
    /// with iprob[j]=0 will break the Huffman code generator.
    /// </summary>
    public class Huffcode
    {
        private int nch; // Number of channels, nch.
        private int nodemax; // Maximum value assigned to a node
        // in the Huffman tree.
        private int mq;
        private int ilong;  // Longest code, and its length.
        private int nlong;
        // Length of each code.
        private int[] ncod;
        private int[] left;
        private int[] right;
        // Assigned values of Huffman codes.
        private uint[] icod;
        private uint[] setbit = new uint[32];
        /// <summary>
        /// Initializes a new instance of the <see cref="T:huffcode"/> class.
        /// </summary>
        /// <param name="nnch">number of channels.</param>
        /// <param name="nfreq">integer array of length nch containing frequencies of use of each code or channel. These
        /// need not be normalized to unit frequency.</param>
        public Huffcode(int nnch, int[] nfreq)
        {
            nch = nnch;
            // A binary tree with nch leaves has at most 2·nch-1 nodes. Leaves take indices
            // 0..nch-1 and internal nodes follow them.
            mq = 2 * nch - 1;
            icod = new uint[mq];
            ncod = new int[mq];
            left = new int[mq];
            right = new int[mq];
            int i, j, k, n, node;
            int[] indx = new int[mq];
            int[] iprob = new int[mq];
            int[] up = new int[mq];

            j = 0;
            while (j < 32)
            {
                setbit[j] = 1u << j;
                j++;
            }
            n = 0;
            for (j = 0; j < nch; j++)
            {
                iprob[j] = nfreq[j];
                icod[j] = 0;
                ncod[j] = 0;
                // Only symbols with a nonzero frequency enter the heap, so a zero-frequency symbol
                // gets no code.
                if (nfreq[j] != 0) indx[n++] = j;
            }
            // This builds a min-heap on iprob by sifting down from the last element to the root.
            for (j = n - 1; j >= 0; j--) heep(indx, iprob, n, j);
            node = nch;
            while (n > 1)
            {
                i = indx[0];
                // The smallest item is popped by moving the last item to the root and sifting it
                // down.
                indx[0] = indx[--n];
                heep(indx, iprob, n, 0);
                j = indx[0];
                iprob[node] = iprob[i] + iprob[j];
                left[node] = i;
                right[node++] = j;
                // up stores the parent as node index + 1 so that 0 can mark the root. The sign
                // marks a right child (negative) or a left child (positive).
                up[j] = -node; indx[0] = node - 1;
                up[i] = node; heep(indx, iprob, n, 0);
            }
            nodemax = node;
            // The last node made is the root, and its up value of 0 stops the walk below.
            up[nodemax - 1] = 0;
            for (j = 0; j < nch; j++)
            {
                if (iprob[j] != 0)
                {
                    icod[j] = 0;
                    ncod[j] = 0;
                    k = up[j];
                    while (k != 0)
                    {
                        if (k < 0)
                        {
                            // A right child sets the bit at the current depth, so bit 0 of icod is
                            // the edge nearest the leaf.
                            icod[j] |= setbit[ncod[j]];
                            k = -k;
                        }
                        k = up[k - 1];
                        ncod[j]++;
                    }
                }
            }
            nlong = 0;
            for (j = 0; j < nch; j++)
                if (ncod[j] > nlong)
                {
                    nlong = ncod[j];
                    ilong = j;
                }
            if (nlong > int.MaxValue)
            {
                try
                {
                    throw new System.Exception();
                }
                catch (System.Exception e)
                {
                    MessageBox.Show("Code too long in Huffcode.  See text.", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        /// <summary>
        /// Codes one character. For each character you want to encode, call this function, which inserts the
        /// Huffman code for the single character ich into the bit string code.  nb keeps track of the location of the most
        /// recent availablebit.
        /// </summary>
        /// <param name="ich">The character to encode.</param>
        /// <param name="code">code output array.</param>
        /// <param name="nb">The bit position.</param>
        public void codeone(int ich, char[] code, ref int nb)
        {
            int i, k, nk, nzero;
            if (ich >= nch)
            {
                try
                {
                    throw new System.Exception();
                }
                catch (System.Exception e)
                {
                    MessageBox.Show("bad ich (out of range) in Huffcode", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            if (ncod[ich] == 0)
            {
                try
                {
                    throw new System.Exception();
                }
                catch (System.Exception e)
                {
                    MessageBox.Show("bad ich (zero prob) in Huffcode", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            nzero = ncod[ich];
            // Bits are written from the root end down, so the first bit written in code is the top
            // bit of icod.
            for (i = nzero - 1; i >= 0; i--, nb++)
            {
                k = nb >> 3;
                nk = nb & 7;
                // Each new byte is cleared before its first bit is set, so code does not need to
                // be zeroed beforehand.
                if (nk == 0) code[k] = '\0';
                if ((icod[ich] & setbit[i]) != 0) code[k] |= (char)(setbit[nk]);
            }
        }
        /// <summary>
        /// decode characters one at a time. Each time this routine is called, it extracts the next Huffman code from the
        /// string and returns the corresponding character ich. It also updates the bit pointer nb.
        /// </summary>
        /// <param name="code">code input array.</param>
        /// <param name="nb">The bit position.</param>
        /// <returns>The decoded character.</returns>
        public int decodeone(char[] code, ref int nb)
        {
            int k;
            int node;
            node = nodemax - 1;
            while (true)
            {
                k = nb >> 3;
                // A set bit goes to the right child, matching the negative up links. The walk
                // stops when it reaches a leaf index below nch.
                node = (setbit[(nb++) & 7] & code[k]) != 0 ? right[node] : left[node];
                if (node < nch) return node;
            }
        }
        /// <summary>
        /// A priority queue maintained as a heap in the array index[0..n-1].
        /// </summary>
        /// <param name="index">source nprob[indx]</param>
        /// <param name="nprob">probability (as integer)</param>
        /// <param name="n">size of index</param>
        /// <param name="m">index position</param>
        public void heep(int[] index, int[] nprob, int n, int m)
        {
            // Sift down an element in a priority queue.
            int j, k, l;
            l = m;
            k = index[l];
            while (l < (n >> 1))
            {
                j = 2 * l + 1;
                if (j < n - 1 && nprob[index[j]] > nprob[index[j + 1]]) j++;
                // This is a min-heap: the sift stops once the moved key is no larger than the
                // smaller child.
                if (nprob[k] <= nprob[index[j]]) break;
                index[l] = index[j];
                l = j;
            }
            index[l] = k;
        }
    }
    #endregion
}
