namespace Science.Mathematics.PeldaRa.LessNumericalAlgorithms
{
    class Mpops
    {
        int nis;
        int ir, ir2 = 0;

        public Mpops()
        {

        }

        /// <summary>
        /// The digits are base-256 values kept in chars; LOBYTE and HIBYTE split an int into the
        /// digit and the carry.
        /// </summary>
        char LOBYTE(int x) { return (char)(x & 0xff); }
        char HIBYTE(int x) { return (char)((x >> 8) & 0xff); }

        /// <summary>
        /// Digits are big-endian, with index 0 most significant; the loop goes from the last digit
        /// back to the first while carrying through ip.
        /// </summary>
        public void mpadd(char[] w, char[] u, char[] v, int n)
        {
            // Adds the unsigned integers u[0..n-1] and v[0..n-1] to yield the unsigned integer sum w[0..n],
            // where n+1 is the dimension of w in the calling program.

            int j;
            int ip, i1;
            ip = 0;
            i1 = n;
            for (j = 1; j <= n; j++)
            {
                // The carry brought in from the previous lower digit is HIBYTE(ip), which is 0 or
                // 1.
                ip = u[i1 - 1] + v[i1 - 1] + HIBYTE(ip);
                w[i1] = LOBYTE(ip);
                i1--;
            }
            w[0] = HIBYTE(ip);
        }

        public void mpadd2(char[] w, char[] u, char[] v, int n)
        {
            // Adds the unsigned integers u[0..n−1] and v[1..n] to yield the unsigned integer sum w[1..n+1],
            // where n+1 is the dimension of w in the calling program: w[0] contains the carry bit.

            int j;
            int ip, idz;

            idz = n;
            ip = 0;
            for (j = 1; j <= n; j++)
            {
                // v is read one place lower than u, which matches the v[0..n-1] against u[1..n]
                // alignment used by the loop.
                ip = u[idz] + v[idz - 1] + HIBYTE(ip);
                w[idz + 1] = LOBYTE(ip);
                idz--;
            }
            w[1] = HIBYTE(ip);
        }

        public int Sign { get { return nis; } }

        public void mpsub(char[] w, char[] u, char[] v, int n)
        {
            //  Subtracts the unsigned integer v[0..n-1] from the unsigned integer u[0..n-1] to yield the unsigned integer
            // difference w[0..n-1], where n is the dimension of w in the calling program. nis is an integer set to -1 if the
            // result of the subtraction is negative, and to 0 if it is non-negative.

            int j;
            int ip;

            // Starting ip at 0x100 puts in the +1 needed for the 255 + u - v form: u - v = u +
            // (255 - v) + 1 - 256.
            ip = 0x100;
            for (j = n; j >= 1; j--)
            {
                ip = 255 + u[j - 1] - v[j - 1] + HIBYTE(ip);
                w[j - 1] = LOBYTE(ip);
            }
            // The final HIBYTE is 1 when there was no borrow, so nis is 0, or 0 when there was a
            // borrow, so nis is -1.
            nis = HIBYTE(ip) - 1;
        }

        public void mpsub2(char[] w, char[] u, char[] v, int n)
        {
            // Subtracts the unsigned integer v[1..n] from the unsigned integer u[0..n−1] to yield the unsigned integer
            // difference w[0..n], where n+1 is the dimension of w in the calling program. No sign is returned, and it is the
            // responsibility of the user to see that the result is nonnegative.

            int j;
            int ip, idz;
            ip = 0x100;
            idz = n;
            for (j = n; j >= 1; j--)
            {
                // This is the same borrow scheme as mpsub, but it writes into w[n] down to w[1]
                // and leaves w[0] alone.
                ip = 255 + u[j - 1] - v[idz] + HIBYTE(ip);
                w[idz--] = LOBYTE(ip);
            }
        }


        public void mpsad(char[] w, char[] u, int n, int iv)
        {
            // Adds the integer iv to the unsigned integer u[0..n-1], replacing u by the unsigned integer sum w[0..n],
            // where n+1 is the dimension of w in the calling program. iv must be in the range [0,255].

            int j, ip;
            // iv is put in the high byte, so the first HIBYTE(ip) carries it into the lowest
            // digit.
            ip = 256 * iv;
            for (j = n; j >= 1; j--)
            {
                ip = u[j - 1] + HIBYTE(ip);
                w[j] = LOBYTE(ip);
            }
            w[0] = HIBYTE(ip);
        }

        public void mpsmu(char[] w, char[] u, int n, int iv)
        {
            // Multiplies the unsigned integer u[0..n-1] by the singlebyte (integer) iv, replacing u by the unsigned integer
            // product w[0..n], where n+1 is the dimension of w in the calling program. iv must be in the range [0,255].

            int j, ip;

            ip = 0;
            for (j = n; j >= 1; j--)
            {
                // u times iv plus carry is at most 255*255+255 = 65280, which fits in two bytes,
                // so HIBYTE holds the full carry.
                ip = u[j - 1] * iv + HIBYTE(ip);
                w[j] = LOBYTE(ip);
            }
            w[0] = HIBYTE(ip);
        }

        public int Remainder { get { return ir; } }

        /// <summary>
        /// iv must not be 0; this is long division from the most significant digit, with ir
        /// carrying the remainder down.
        /// </summary>
        public void mpsdv(char[] w, char[] u, int n, int iv)
        {
            // Divides the unsigned integer u[0..n-1] by the integer iv, yielding the unsigned integer quotient w[0..n-1], where
            // n is the dimension of w in the calling program. The remainder is returned in the public
            // var ir. iv 
            // must be in the range [0,255]

            int j, ip;
            ir = 0;
            for (j = 1; j <= n; j++)
            {
                ip = 0x100 * ir + u[j - 1];
                w[j - 1] = (char)(ip / iv);
                ir = ip % iv;
            }
        }

        public int Remainder2 { get { return ir2; } }

        /// <summary>
        /// Remainder2 gives ir2, but this method sets ir, so its remainder appears in Remainder.
        /// </summary>
        public void mpsdv2(char[] w, char[] u, int n, int iv)
        {
            // Divides the unsigned integer u[1..n] by the integer iv, yielding the unsigned integer quotient w[0..n−1], where
            // n is the dimension of w in the calling program. The remainder is returned in the public
            // var ir. iv must be in the range [0,255].

            int j, ip;

            ir = 0;
            for (j = 1; j <= n; j++)
            {
                ip = 0x100 * ir + u[j];
                w[j - 1] = (char)(ip / iv);
                ir = ip % iv;
            }
        }

        public void mpneg(char[] u, int n)
        {
            // Replaces the unsigned integer u[0..n-1] by its complement (1 - byte, if wanted) on the
            // highestorder byte.

            int j;
            int ip = 0x100;
            for (j = n; j >= 1; j--)
            {
                // This is the two's complement: 255 - u plus a starting carry of 1, so u = {0,1}
                // becomes {255,255}.
                ip = 0xff - u[j - 1] + HIBYTE(ip);
                u[j - 1] = LOBYTE(ip);
            }
        }


        public void mpmov(char[] u, char[] v, int n)
        {
            int j;
            // Sets the unsigned integer u[0..n-1] equal to the unsigned integer v[0..n-1],
            // where n is the dimension of both in the calling program.

            for (j = 1; j <= n; j++)
                u[j - 1] = v[j - 1];
        }

        public void mpmov2(char[] u, char[] v, int n)
        {
            // Sets the unsigned integer u[0..n-1] equal to the unsigned integer v[1..n],
            // where n is the dimension of both in the calling program.

            int j;
            for (j = 1; j <= n; j++)
                u[j - 1] = v[j];
        }


        /// <summary>
        /// u must hold n+1 digits; u[n] is left unchanged.
        /// </summary>
        public void mplsh(char[] u, int n)
        {
            // Left-shifts the unsigned integer u[0..n] by one byte.
            // Thus the highest-order digit is shifted off, while the lower-order digits are each moved to the next higher
            // order place.

            int k;
            for (k = 1; k <= n; k++)
                u[k - 1] = u[k];
        }


    }
}
