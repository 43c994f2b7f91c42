using System;
using Science.Mathematics.PeldaRa3.SpecialFunctions;

namespace Science.Mathematics.PeldaRa3.RandomNumbers
{
    public class Ran
    {
        private ulong u;
        private ulong v;
        private ulong w;

        //  Temporaries holding one byte.
        private ulong breg;
        private int bc;

        /// <summary>
        /// Seeds three generators (linear congruential, xorshift, multiply-with-carry) from j,
        /// stepping after each so their states separate.
        /// </summary>
        public Ran(ulong j)
        {
            //Constructor. Call with any integer for initialization.
            v = 4101842887655102017UL;
            w = 1;
            u = j ^ v;
            int64();
            v = u;
            int64();
            w = v;
            int64();
        }

        public  ulong int64()
        {
            //  Return 64-bit random integer.
            u = u*2862933555777941757 + 7046029254386353087;
            // The xorshift must never start at zero, which the fixed nonzero v ensures.
            v ^= v >> 17;
            v ^= v << 31;
            v ^= v >> 8;
            w = 4294957665*(w & 0xffffffff) + (w >> 32);
            ulong x = u ^ (u << 21);
            x ^= x >> 35;
            x ^= x << 4;
            return (x + v) ^ w;
        }

        public double doub()
        {
            //Returns random double-precision floating value in the range 0. to 1.
            return 5.42101086242752217E-20*int64();
        }

        public UInt32 int32()
        {
            //Returns 32-bit random integer.
            return (UInt32)int64();
        }

        public byte int8()
        {
            //Returns 8-bit random integer.
            if (bc-- != 0)
                return (byte)(breg >>= 8);
            breg = int64();
            bc = 7;
            return (byte)breg;
        }
    }
}
