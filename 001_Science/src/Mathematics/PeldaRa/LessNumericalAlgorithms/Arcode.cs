/*
 * Encodes or decodes one symbol per call by arithmetic coding. The coding interval lives in acode
 * as two arrays of NWK base-Nrad digits, Ilob and Iupb, whose active part starts at digit Nc, with
 * Jdif holding the interval width. A call with isign 0 resets the bounds and picks Nc. A call with
 * isign > 0 narrows the interval to symbol ich and stores settled digits in codep. A call with
 * isign < 0 reads codep to recover ich. Lcd, the position in codep, carries over between calls.
 */
using System;

namespace Science.Mathematics.PeldaRa.LessNumericalAlgorithms
{
    class Arcode
    {
        /// <summary>
        /// lcd is the index in codep of the next digit to write or read and advances once per
        /// settled digit; ich carries the symbol in when compressing and out when uncompressing.
        /// </summary>
        int ich, lcd;	// Public: initialized to zero before calling.
        int NWK = 20;

        public Arcode()
        {

        }
        public int Ich
        {
            get { return ich; }
            set { ich = value; }
        }
        public int Lcd
        {
            get { return lcd; }
            set { lcd = value; }
        }

        /// <summary>
        /// Computes k*j/m in doubles so the product cannot overflow int, then truncates toward
        /// zero; for example j = 999, k = 3, m = 10 gives 299.7, returned as 299.
        /// </summary>
        int JTRY(int j, int k, int m)
        {
            // Used by routine arcode.
            return (int)((double)k * (double)j / m);
        }

        public void arcode(int[] codep, int lcode, int isign, Arithcode acode)
        {
            // Compression and uncompression by arithmetic coding.

            Science.Mathematics.PeldaRa.LessNumericalAlgorithms.Arcsum ar = new Arcsum();
            int i, j, k, m, index, nbit, mnew;

            if (isign == 0)
            {
                // Initialize. 
                acode.Jdif = acode.Nrad - 1;
                // Working back from the last digit, each pass widens Jdif by one radix digit: with
                // Nrad = 256 it goes 255, 65535 and so on until it exceeds Minint, and Nc is left
                // at the digit where that happens.
                for (k = NWK; k >= 1; k--)
                {
                    acode.SetIupb(k-1, acode.Nrad - 1);
                    acode.SetIlob(k-1, 0);
                    acode.Nc = k; // Returned.
                    if (acode.Jdif > acode.Minint) return;
                    acode.Jdif = ((acode.Jdif + 1) * acode.Nrad) - 1;
                }
                // Reached only when all NWK digits still leave Jdif at or below Minint; after the
                // dialog the method returns with nothing initialized beyond the loop.
                try
                {
                    throw new Exception();
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("NWK too small in arcode.",
                        "Invalid method", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            else
            {
                if (isign > 0)
                {
                    // Compress *************************
                    if (ich > acode.Nch || ich < 0)
                    {
                        // Bad data. 
                        try
                        {
                            throw new Exception();
                        }
                        catch (Exception)
                        {
                            System.Windows.Forms.MessageBox.Show("bad ich in arcode.",
                                "Invalid method", System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        return;
                    }
                }
                else {
                    // Uncompress *************************
                    m = codep[lcd]-acode.Ilob[acode.Nc - 1];
                    // Rebuilds m as the code digits minus the lower bound, read as one base-Nrad
                    // number over digits Nc..NWK, starting at codep[lcd].
                    for (i = acode.Nc + 1; i <= NWK; i++)
                    {
                        m *= acode.Nrad;
                        m += codep[(i + lcd) - acode.Nc]-acode.Ilob[i - 1];
                    }
                    k = acode.Nch + 1;
                    // Binary search keeping JTRY(Jdif, Ncumfq[ich]) <= m < JTRY(Jdif, Ncumfq[k]);
                    // it ends with ich as the symbol whose scaled subrange holds m.
                    for (ich = 0; (k - ich) > 1; )
                    {
                        // Convert value found to corresponding symbol. 
                        i = (ich + k) >> 1;
                        if (m < JTRY(acode.Jdif, acode.Ncumfq[i], acode.Ncum)) k = i;
                        else ich = i;
                    }
                    // Nch is the terminal symbol, so decoding stops here without consuming more
                    // digits.
                    if (ich == acode.Nch) return;// At terminal symbol,
                }
                // Subrange of symbol ich scaled to the current width: with Jdif = 1000, Ncum = 10,
                // Ncumfq[ich] = 3 and Ncumfq[ich+1] = 5, k = 300, j = 500 and the new Jdif is 200.
                index = (ich + 2) - 1;
                j = JTRY(acode.Jdif, acode.Ncumfq[index], acode.Ncum);
                index = (ich + 1) - 1;
                k = JTRY(acode.Jdif,acode.Ncumfq[index],acode.Ncum);
                acode.Jdif = j - k;
                ar.arcsum(acode.Ilob, acode.Iupb, j, NWK, acode.Nrad, acode.Nc);
                ar.arcsum(acode.Ilob, acode.Ilob, k, NWK, acode.Nrad, acode.Nc);
                // Leading digits where both bounds agree are settled, so they are stored
                // (compress) or skipped (uncompress); at the terminal symbol every remaining digit
                // is flushed.
                for (i = acode.Nc; i <= NWK; i++)
                {
                    // Loop for shifting leading digits.
                    if (ich != acode.Nch && acode.Iupb[i - 1] != acode.Ilob[i - 1]) break;
                    // Once lcd reaches lcode there is no room for another digit, and the method
                    // returns after the dialog without advancing lcd.
                    if (lcd >= lcode)
                    {
                        // Exceeded allotted storage space.
                        try
                        {
                            throw new Exception();
                        }
                        catch (Exception)
                        {
                            System.Windows.Forms.MessageBox.Show("Lcode too small in arcode.",
                                "Invalid method", System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (isign > 0) codep[lcd] = acode.Ilob[i - 1];
                    // Stow byte during compress.
                    lcd++;	// Increment compressed-data counter.
                }
                // End of code re-alignment loop. 
                if (i > NWK) return;
                // Nc moves to the first digit where the bounds still differ.
                acode.Nc = i;
                nbit = 0;
                // Counts how many digits to append so the width is back to at least Minint; with
                // Nrad = 10, Minint = 1000 and Jdif = 7, this gives 70, 700, 7000 and nbit = 3.
                while (acode.Jdif < acode.Minint)
                {
                    // Loop for the appending bytes.
                    acode.Jdif *= acode.Nrad;
                    nbit++;
                }
                if ((acode.Nc - nbit) < 1)
                {
                    // Exceeded allotted storage space.
                    try
                    {
                        throw new Exception();
                    }
                    catch (Exception)
                    {
                        System.Windows.Forms.MessageBox.Show("NWK too small in arcode.",
                            "Invalid method", System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
                // Moves the active digits of both bounds nbit places forward so they end before
                // NWK again.
                if (nbit != 0)
                {
                    // Shift low and high end points.
                    for (j = acode.Nc; j <= NWK; j++)
                    {
                        acode.Iupb[j - nbit - 1] = acode.Iupb[j - 1];
                        acode.Ilob[j - nbit - 1] = acode.Ilob[j - 1];
                    }
                }
                acode.Nc = acode.Nc-nbit;
                // The nbit freed digits at the end of both bounds are cleared to zero.
                mnew = (NWK-(nbit)) + 1;
                for (m = mnew; m <= NWK; m++)
                {
                    acode.SetIlob(m - 1, 0);
                    acode.SetIupb(m - 1, 0);
                }
            }
        }
    }
}
