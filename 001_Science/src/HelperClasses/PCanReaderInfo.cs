/*
 * Holds what is known about one PCan reader and keeps its parameter blocks as hex strings,
 * decoding them to bytes on every read and write. The byte-array constructor fills ReaderID and
 * HwInfo from a read-reader-ID answer, and the Set methods then store the other answers: firmware,
 * antenna count, bus address, UHF and multiplexer parameters. Each SetMpc_ method edits one field
 * by decoding MpcParamsHex, patching bytes and encoding it again, so MpcParamsHex must already
 * hold at least 17 bytes. The Get methods read the same layout for display: byte 0 is the mode,
 * bytes 1–2 the time slot and byte 16 the antenna mask.
 */
using System;

using microsensys.DevTools.Communication.InterfaceControl;
using microsensys.DevTools.Converter;

namespace Science.HelperClasses
{
    public class PCanReaderInfo
    {
        public int ReaderID;
        public string HwInfo;
        public string FwInfo;
        /// <summary>
        /// Two hex digits; GetPCanAddress parses them back into a byte.
        /// </summary>
        public string PCanAddressHex;
        public int NumOfAntennas;
        public string UhfParamsHex;
        public string MpcParamsHex;
        public string MpcListTypeHex;

        internal PCanReaderInfo()
        {
            // 36 hex digits make 18 bytes, so byte 16 and the display substring up to character 34
            // exist before any parameters are read.
            MpcParamsHex = "000000000000000000000000000000000000"; //new PCanReaderInfo with "off"
        }

        /// <summary>
        /// Throws on null or on fewer than 8 bytes. Antenna count and address start at 0 and "00"
        /// until SetNumOfAntennas and SetPCanAddress run, and MpcParamsHex is not set here.
        /// </summary>
        internal PCanReaderInfo(byte[] _readReaderIdAnswer)
        {
            if (_readReaderIdAnswer == null)
                throw new ArgumentNullException();
            if (_readReaderIdAnswer.Length < 8)
                throw new ArgumentException("Length is < 8!");

            ReaderInformationEventArgs readerInfo = new ReaderInformationEventArgs(ReaderState.NA, _readReaderIdAnswer);
            if (readerInfo != null)
            {
                ReaderID = readerInfo.readerIDAsInteger;
                // Two hex pairs, e.g. configuration 0xD0 and index 0x22 give "D0.22", the layout
                // that GetReaderModel slices.
                HwInfo = String.Format("{0:X2}.{1:X2}", readerInfo.hardwareConfig, readerInfo.hardwareIndex);
            }
            NumOfAntennas = 0;
            PCanAddressHex = "00";
        }

        public void SetGetHwInfoAnswer(byte[] _getHwInfoAnswer)
        {
            // Bytes 4–6 become text such as "01.06.04". The time-slot methods compare this text,
            // so set it before storing or reading a time slot.
            FwInfo = String.Format("{0:X2}.{1:X2}.{2:X2}", _getHwInfoAnswer[4], _getHwInfoAnswer[5], _getHwInfoAnswer[6]);
        }

        public void SetNumOfAntennas(byte[] _getNumAntennasAnswer)
        {
            // A null or empty answer keeps the previous count.
            if ((_getNumAntennasAnswer != null) && (_getNumAntennasAnswer.Length != 0))
                NumOfAntennas = _getNumAntennasAnswer[0];
        }

        public void SetPCanAddress(byte[] _getPcanAddressAnswer)
        {
            // A null or empty answer keeps the previous address text.
            if ((_getPcanAddressAnswer != null) && (_getPcanAddressAnswer.Length != 0))
                PCanAddressHex = microsensys.DevTools.Converter.HEXString.FromByte(_getPcanAddressAnswer[0]);
        }

        public void SetUhfParamBytes(byte[] _uhfParamBytes)
        {
            UhfParamsHex = microsensys.DevTools.Converter.HEXString.FromByteArray(_uhfParamBytes);
        }

        public void SetMpcParamBytes(byte[] _mpcParamBytes)
        {
            MpcParamsHex = microsensys.DevTools.Converter.HEXString.FromByteArray(_mpcParamBytes);
        }

        public void SetMpcListTypeBytes(byte[] _mpcGetListTypeBytes)
        {
            MpcListTypeHex = microsensys.DevTools.Converter.HEXString.FromByteArray(_mpcGetListTypeBytes);
        }

        public void SetMpc_ModeByte(byte _mpcMode)
        {
            // Only byte 0 changes; the rest of the decoded block is written back unchanged.
            byte[] _mpcBytes = GetMpc_ParamameterBytes();
            _mpcBytes[0] = _mpcMode;

            MpcParamsHex = microsensys.DevTools.Converter.HEXString.FromByteArray(_mpcBytes);
        }

        public void SetMpc_TimeSlotMs(int _valueInMs)
        {
            // Integer division drops the remainder, so 550 ms is stored as 5.
            int _tSlotIn100ms = _valueInMs / 100;

            byte[] _mpcBytes = GetMpc_ParamameterBytes();

            if ((!string.IsNullOrEmpty(this.FwInfo)) && (FwInfo.Length >= 5))
            {
                // Every part has two hex digits, so the whole text compares in version order.
                if (FwInfo.CompareTo("01.06.04") < 0)
                {
                    _tSlotIn100ms = _valueInMs / 100 - 1; //In versions before 604 (excluding!) the time-slot-parameter was increased by one. Offset needed to read out!
                }
            }
            // Stored low byte first. For example, 30000 ms gives 300, so byte 1 is 0x2C and byte 2
            // is 0x01; on firmware older than 01.06.04 the value 299 is stored instead.
            _mpcBytes[1] = (byte)(_tSlotIn100ms & 0xFF);
            _mpcBytes[2] = (byte)((_tSlotIn100ms & 0xFF00) >> 8);

            MpcParamsHex = microsensys.DevTools.Converter.HEXString.FromByteArray(_mpcBytes);
        }

        public void SetMpc_AntennaConfig(bool[] _antennaConfig)
        {
            byte[] _mpcBytes = GetMpc_ParamameterBytes();
            // Bit i of byte 16 stands for antenna i, so {true, false, true} gives 0b101 = 5. The
            // mask is rebuilt from zero, and only the first eight entries fit in the byte.
            _mpcBytes[16] = 0;
            for (int i = 0; i < _antennaConfig.Length; i++)
                _mpcBytes[16] += (byte)(_antennaConfig[i] == true ? (1 << i) : 0);

            MpcParamsHex = microsensys.DevTools.Converter.HEXString.FromByteArray(_mpcBytes);
        }

        private string GetReaderModel(string _hwInfoStr)
        {
            // The first hex pair of HwInfo picks the model suffix, and for configuration D0 the
            // pair at characters 3–4 narrows it further. Unknown or shorter text gives an empty
            // suffix.
            if (_hwInfoStr.Length >= 2)
            {
                string firstTwo = _hwInfoStr.Substring(0, 2); 
                switch (firstTwo)
                {
                    case "AB": //INDnetDev
                    case "CB": //INDnet06
                        return "(IND0906)";
                    case "C8": //INDproP8
                        return "(INDpro8)";
                    case "D0": //AEB03
                        if (_hwInfoStr.Length >= 5)
                        {
                            firstTwo = _hwInfoStr.Substring(3, 2);
                            switch (firstTwo)
                            {
                                case "21": //AEB-03.C2DEU or AEB-03.C2DOW
                                case "22": //AEB-03.C2DEU or AEB-03.C2DOW
                                    return "(AEB-03.C2D)";
                                case "23": //AEB-03.C1DEU or AEB-03.C1DOW
                                case "24": //AEB-03.C1DEU or AEB-03.C1DOW
                                    return "(AEB-03.C1D)";
                                default:
                                    return "(AEB-03)";
                            }
                        }
                        return "(AEB-03)";
                    default:
                        return ""; //Unknown model
                }
            }
            return ""; //Can't be determined!
        }

        public byte GetPCanAddress()
        {
            return microsensys.DevTools.Converter.HEXString.ToByte(PCanAddressHex);
        }
        public string GetHwInfoString()
        {
            // Shows the raw hex pairs followed by the model in parentheses, or by nothing for an
            // unknown configuration.
            return HwInfo + GetReaderModel(HwInfo);
        }
        /// <summary>
        /// The bytes UhfParameters reads: byte 2 the Q value, byte 4 the power, byte 14 the
        /// session configuration, e.g. "Q: 4 | Power: 27 | Session: 0x01"; "" with no bytes.
        /// </summary>
        public string GetUhf_ParametersDecoded()
        {
            byte[] _uhfBytes = GetUhf_ParameterBytes();
            if (_uhfBytes.Length == 0)
                return "";
            // UhfParameters reads up to byte 14, so a block of fewer than 15 bytes is reported
            // rather than decoded.
            if (_uhfBytes.Length < 15)
                return String.Format("Too short ({0} bytes)", _uhfBytes.Length);

            UhfParameters _uhfParams = new UhfParameters(_uhfBytes);
            return String.Format("Q: {0} | Power: {1} | Session: 0x{2:X2}", _uhfParams.DefaultQ, _uhfParams.DefaultPower, _uhfParams.DefaultSessionConfig);
        }

        public string GetUhf_ParametersHexToShow()
        {
            return UhfParamsHex;
        }

        public string GetMpc_ParametersDecoded()
        {
            string _paramString = "";

            byte _mpcMode = this.GetMpc_ModeByte();
            // Only the two active multiplexer modes are decoded; any other mode byte returns "OFF"
            // with no time slot or antennas.
            switch (_mpcMode)
            {
                case (byte)MultiplexerMode.MPC_Active:
                    _paramString += "MPC";
                    break;
                case (byte)MultiplexerMode.DPC_Active:
                    _paramString += "DPC";
                    break;
                default:
                    return "OFF";
            }
            _paramString += " | ";
            _paramString += String.Format("{0}ms", GetMpc_TimeSlotMs());
            _paramString += " | ";
            _paramString += "Antennas: ";

            bool[] _anntCfg = GetMpc_AntennaConfig();
            string _antennasIn = "";
            string _antennasOut = "";

            // Antennas are numbered from 1. For example, 4 antennas with mask 5 give "In (1 3),
            // Out (2 4)"; with 0 antennas both lists stay empty.
            for (int i = 0; i < _anntCfg.Length; i++)
            {
                if (_anntCfg[i] == true)
                {
                    if (string.IsNullOrEmpty(_antennasIn) == false)
                        _antennasIn += " ";
                    _antennasIn += (i + 1).ToString();
                }
                else
                {
                    if (string.IsNullOrEmpty(_antennasOut) == false)
                        _antennasOut += " ";
                    _antennasOut += (i + 1).ToString();
                }
            }

            _paramString += String.Format("In ({0}), Out ({1})", _antennasIn, _antennasOut);

            return _paramString;
        }
        public string GetMpc_ParametersHexToShow()
        {
            // Shows the first three bytes (mode and time slot), then byte 16 (antenna mask);
            // MpcParamsHex needs at least 34 hex digits.
            return MpcParamsHex.Substring(0, 6)+ " || " + MpcParamsHex.Substring(32, 2);
        }

        public byte GetMpc_ModeByte()
        {
            return GetMpc_ParamameterBytes()[0];
        }
        public int GetMpc_TimeSlotMs()
        {
            byte[] _mpcBytes = GetMpc_ParamameterBytes();

            if ((!string.IsNullOrEmpty(this.FwInfo)) && (FwInfo.Length >= 5))
            {
                if (FwInfo.CompareTo("01.06.04") < 0)
                {
                    // Undoes the offset that SetMpc_TimeSlotMs applies: 299 stored on older
                    // firmware reads back as 30000 ms.
                    return (_mpcBytes[1] + (_mpcBytes[2] * 256) + 1) * 100; //In versions before 604 (excluding!) the time-slot-parameter was increased by one. Offset needed!
                }
            }
            return (_mpcBytes[1] + (_mpcBytes[2] * 256)) * 100;
        }
        public bool[] GetMpc_AntennaConfig()
        {
            // The array length follows NumOfAntennas, so set the antenna count first; mask bits
            // above it are ignored.
            bool[] _result = new bool[NumOfAntennas];

            byte _mpcConfig = GetMpc_ParamameterBytes()[16];
            for (int i = 0; i < _result.Length; i++)
            {
                _result[i] = (_mpcConfig & (1 << i)) == 0 ? false : true;
            }

            return _result;
        }

        public byte[] GetUhf_ParameterBytes()
        {
            return microsensys.DevTools.Converter.HEXString.ToByteArray(UhfParamsHex);
        }
        public byte[] GetMpc_ParamameterBytes()
        {
            return microsensys.DevTools.Converter.HEXString.ToByteArray(MpcParamsHex);
        }
    }
}
