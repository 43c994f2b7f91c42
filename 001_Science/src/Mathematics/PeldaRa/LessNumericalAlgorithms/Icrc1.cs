/*
 * Advances a 16-bit CRC by one character: it is XORed into the high byte, then eight left shifts
 * each XOR in a constant when bit 15 was set.
 */
namespace Science.Mathematics.PeldaRa.LessNumericalAlgorithms
{
    class Icrc1
    {
        public Icrc1()
        {

        }

        public int icrc1(ushort crc, char onech)
        {
            int i;
            int ans = (crc ^ (onech << 8));

            for (i = 0; i < 8; i++)
            {
                if ((ans & 0x8000) != 0)
                    ans = (ans <<= 1) ^ 4129;
                else
                    ans <<= 1;
            }
            return ans;
        }

    }
}
