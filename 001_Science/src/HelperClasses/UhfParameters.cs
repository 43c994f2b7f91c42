/*
 * Reads Q, power and session configuration from a UHF parameter block and estimates the longest
 * EPC read time from Q and the antenna count.
 */
using System;

namespace Science.HelperClasses
{
    public class UhfParameters
    {
        public byte DefaultQ;
        public byte DefaultPower;
        public byte DefaultSessionConfig;
        public int NumberOfSupportedAntenna;

        public UhfParameters(byte[] _uhfParamBytes)
        {
            // A null or short array throws inside the try and is swallowed: fields read before the
            // failure keep their values and the rest stay 0.
            try
            {
                DefaultQ = _uhfParamBytes[2];
                DefaultPower = _uhfParamBytes[4];
                DefaultSessionConfig = _uhfParamBytes[14];
            }
            catch { }
        }

        public int GetMaxReadEpcDuration_ms()
        {
            int _numAnt = 1;
            if (NumberOfSupportedAntenna > _numAnt)
                _numAnt = NumberOfSupportedAntenna;

            // Q = 4 gives ceil(6.88 + 7.68 + 123.872) = 139 ms for each antenna. An antenna count
            // left at 0 counts as one.
            return (int)(_numAnt * Math.Ceiling(6.88 + 0.48 * Math.Pow(2, DefaultQ) + Math.Pow(2, DefaultQ) * 7.742));
        }
    }
}
