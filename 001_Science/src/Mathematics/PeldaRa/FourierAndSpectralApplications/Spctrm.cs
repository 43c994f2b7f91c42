/*
 * Reads every number in a text file and averages windowed periodograms over k passes into
 * p[0..m-1]. Each pass fills w1 with two segments of 2m samples, one in the even slots and one in
 * the odd slots. With ovrlap, consecutive segments share m samples, so m + 2mk values are read;
 * without it, 4mk values are read. Each segment is weighted by a triangular window and passed to
 * four1, and the squared outputs of paired bins are summed. The total is then divided by
 * k·sumw·4m.
 */
using System;
using System.IO;
using Science.Mathematics.PeldaRa.FastFourierTransform;
namespace Science.Mathematics.PeldaRa.FourierAndSpectralApplications
{
    class Spctrm
    {
        public Spctrm()
        {
        }
        private double WINDOW(int j, double a, double b)
        {
            // This is a triangular window over 2m points. For m = 4: j = 1 gives 0, j = 3 gives
            // 0.5, j = 5 gives 1 and j = 8 gives 0.25.
            return (1.0 - System.Math.Abs((j - 1 - a) * b));
        }
        public void spctrm(string filename, double[] p, int m, int k, bool ovrlap)
        {
            Four1 four1_object = new Four1();
            int mm, n, n2, k4, nn3, j, joff; double w, facm, facp, sumw; double[] w1, w2;
            int i = 0;
            int jv;
            double sums = 0.0;
            string _line;
            mm = m + m; n = mm + mm; k4 = n + 3; nn3 = k4 + 1;
            w1 = new double[n];
            w2 = new double[m];
            facm = (int)(m);
            facp = 1.0 / facm;
            sumw = 0.0;
            StreamReader sr = new StreamReader(filename);
            string total_string = "";
            // Lines are joined with a line break, so numbers on adjacent lines stay separate.
            while ((_line = sr.ReadLine()) != null)
            {
                total_string = total_string + _line + "\n";
            }
            sr.Close();
            System.Collections.ArrayList arl1 = new System.Collections.ArrayList(1);
            char[] array1 = total_string.ToCharArray();
            for (int i5 = 0; i5 < array1.Length; i5++)
            {
                string il = "";
                // A token is a run of digits and dots, with an optional leading sign and an optional
                // exponent. Every other character ends the token and is dropped.
                while (i5 < array1.Length && this.IsNumberChar(array1, i5, il))
                {
                    il = il + Convert.ToString(array1[i5]);
                    i5++;
                }
                    if (il != "")
                        arl1.Add(il);
            }
            int l1 = 0;
            // sumw is the sum of the squared window weights over one segment, and it is used in
            // the final normalisation.
            for (j = 1; j <= mm; j++)
                sumw += this.SQR(this.WINDOW(j, facm, facp));
            for (j = 1; j <= m; j++)
                p[j - 1] = 0.0;
            // Primes w2 with the first m values, so every later segment begins with the half read
            // before it.
            if (ovrlap)
                for (j = 1; j <= m; j++)
                {
                    w2[j - 1] = Convert.ToDouble(arl1[l1]);
                    l1++;
                }
            for (jv = 1; jv <= k; jv++)
            {
                // joff = −1 fills the even slots of w1 and joff = 0 the odd slots, so two real
                // segments share one array.
                for (joff = -1; joff <= 0; joff++)
                {
                    if (ovrlap)
                    {
                        // The previous half goes into the first 2m slots, and the newly read m
                        // values go into slots from n2 onward.
                        for (j = 1; j <= m; j++) w1[joff + j + j - 1] = w2[j - 1];
                        for (j = 1; j <= m; j++)
                        {
                            w2[j - 1] = Convert.ToDouble(arl1[l1]);
                            l1++;
                        }
                        n2 = joff + mm;
                        for (j = 1; j <= m; j++) w1[n2 + j + j - 1] = w2[j - 1];
                    }
                    else
                    {
                        // Without overlap, each segment takes 2m fresh values, one into every
                        // second slot.
                        for (j = joff + 2; j <= n; j += 2)
                        {
                            w1[j - 1] = Convert.ToDouble(arl1[l1]);
                            l1 = l1 + 1;
                        }
                    }
                }
                // The same window weight is applied to both interleaved segments at sample j.
                for (j = 1; j <= mm; j++)
                {
                    i = j + j;
                    w = this.WINDOW(j, facm, facp);
                    w1[i - 1] = w1[i - 1] * w;
                    w1[i - 2] = w1[i - 2] * w;
                }
                four1_object.four1(w1, (ulong)mm, 1);
                // Bin 0 has no partner, so only its own pair of values is squared and added.
                p[0] += this.SQR(w1[0]) + this.SQR(w1[1]);
                for (j = 2; j <= m; j++)
                {
                    i = j + j;
                    // Adds bin j-1 and its mirror bin 2m−j+1; for j = 2 and m = 4 these are bins 1
                    // and 7.
                    p[j - 1] += this.SQR(w1[i - 1]) + this.SQR(w1[i - 2]) + this.SQR(w1[nn3 - i - 1]) + this.SQR(w1[k4 - i - 1]);
                }
                sums += sumw;
            }
            // Divides by k·sumw·4m, so p is the mean power per bin over all passes.
            sums *= n;
            for (j = 1; j <= m; j++) p[j - 1] /= sums;
        }
        private double SQR(double x)
        {
            return (x * x);
        }
        private bool IsNumberChar(char[] a, int i, string il)
        {
            char c = a[i];
            if ((c >= '0' && c <= '9') || c == '.') return true;
            bool next = i + 1 < a.Length && ((a[i + 1] >= '0' && a[i + 1] <= '9') || a[i + 1] == '.');
            // A sign is accepted only at the start of a token or right after an exponent letter,
            // and only if a digit or dot follows it. "-1.5e-3" is read as a single token.
            if ((c == '-' || c == '+') && (il == "" || il.EndsWith("e") || il.EndsWith("E"))) return next;
            // An exponent letter is accepted once per token, only after earlier characters, and
            // only if a digit, dot, or sign plus digit follows it.
            if ((c == 'e' || c == 'E') && il != "" && il.IndexOfAny(new char[] { 'e', 'E' }) < 0)
                return next || (i + 2 < a.Length && (a[i + 1] == '-' || a[i + 1] == '+') && a[i + 2] >= '0' && a[i + 2] <= '9');
            return false;
        }
    }
}
