// Stand-in for the microsensys.DevTools device SDK, which can't be had here: reader communication.
// It answers as a computer with no reader attached: OpenPort() returns false. The frame layouts
// and command codes below are the stand-in's own; the vendor's are not known here.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace microsensys.DevTools.Communication
{
    public enum CommunicationErrors
    {
        NoError = 0,
        PortNotOpen = 1,
        NoAnswer = 2,
    }

    public class CommandInfo
    {
        /// <summary>
        /// How the caller wants a failed command handled. The meaning of each flag is the
        /// vendor's; the stand-in reaches no reader, so none acts and none is kept.
        /// </summary>
        public class ErrorHandling
        {
            public ErrorHandling(bool _flag1, bool _flag2) { }

            public ErrorHandling(bool _flag1, bool _flag2, bool _flag3) { }
        }

        /// <summary>
        /// The longest wait for the reader's answer; the stand-in waits for no reader, so it is
        /// not kept.
        /// </summary>
        public class MaxWaitTime
        {
            public MaxWaitTime(int _ms) { }
        }
    }

    /// <summary>
    /// A frame to send, or with the name alone a marker whose result comes back in queue order.
    /// </summary>
    public class Command
    {
        public readonly string OperationName;
        public readonly byte[] Frame;

        public Command(string _operationName) : this(_operationName, null, null, null) { }

        public Command(string _operationName, byte[] _frame, CommandInfo.MaxWaitTime _maxWait, CommandInfo.ErrorHandling _errorHandling)
        {
            OperationName = _operationName;
            Frame = _frame;
        }
    }

    public class CommandResultEventArgs : EventArgs
    {
        public int Result;
        public string OperationName;
        /// <summary>
        /// The answer's data bytes; null for markers and failed commands.
        /// </summary>
        public List<byte> Data;
    }

    /// <summary>
    /// Which interface, port and protocol to open; stored per user by the SDK's own tools.
    /// </summary>
    public class ReaderConnectionSettings
    {
        public int InterfaceType;
        public int PortType;
        public int ProtocolType;

        private static string FileName
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "microsensys", "DevTools", "ReaderConnectionSettings.xml"); }
        }

        public static bool ExistReaderConnectionSettings()
        {
            return File.Exists(FileName);
        }

        /// <summary>
        /// The stored settings, or defaults (all 0) if they can't be read.
        /// </summary>
        public static ReaderConnectionSettings Load()
        {
            if (Serializer.XML.LoadFromXML(FileName, out ReaderConnectionSettings settings, out string _))
            {
                return settings;
            }
            return new ReaderConnectionSettings();
        }
    }
}

namespace microsensys.DevTools.Communication.InterfaceControl
{
    public enum ReaderState
    {
        NA,
        Unknow,
    }

    /// <summary>
    /// MPC mode byte values; 0 is off.
    /// </summary>
    public enum MultiplexerMode
    {
        MPC_Active = 1,
        DPC_Active = 2,
    }

    /// <summary>
    /// Decodes a reader information answer: bytes 0 to 3 the reader ID (little-endian), byte 4 the
    /// hardware configuration, byte 5 the hardware index.
    /// </summary>
    public class ReaderInformationEventArgs : EventArgs
    {
        public readonly int readerIDAsInteger;
        public readonly byte hardwareConfig;
        public readonly byte hardwareIndex;

        public ReaderInformationEventArgs(ReaderState _state, byte[] _readerIdAnswer)
        {
            readerIDAsInteger = _readerIdAnswer[0] | (_readerIdAnswer[1] << 8) | (_readerIdAnswer[2] << 16) | (_readerIdAnswer[3] << 24);
            hardwareConfig = _readerIdAnswer[4];
            hardwareIndex = _readerIdAnswer[5];
        }
    }

    /// <summary>
    /// Sends queued commands to the reader on a communication thread and raises
    /// CommandResultChanged for each, in order. No reader can be reached from this stand-in: the
    /// port never opens, and a frame that is sent anyway comes back as PortNotOpen.
    /// </summary>
    public class InterfaceControl : IDisposable
    {
        private readonly ReaderConnectionSettings m_Settings;
        private readonly BlockingCollection<Command> m_Queue = new BlockingCollection<Command>();
        private Thread m_Thread;
        private bool m_IsOpen;

        public event EventHandler<CommandResultEventArgs> CommandResultChanged;

        public InterfaceControl(ReaderConnectionSettings _settings)
        {
            m_Settings = _settings;
        }

        public bool IsOpen
        {
            get { return m_IsOpen; }
        }

        /// <summary>
        /// No reader is attached here, so the port can't be opened.
        /// </summary>
        public bool OpenPort()
        {
            Tracer.WriteLine($"OpenPort: no reader (interface {m_Settings.InterfaceType}, port {m_Settings.PortType}, protocol {m_Settings.ProtocolType})");
            m_IsOpen = false;
            return m_IsOpen;
        }

        public void StartCommunicationThread(bool _background)
        {
            if (m_Thread != null) { return; }
            m_Thread = new Thread(this.Run) { IsBackground = _background, Name = "DevTools communication" };
            m_Thread.Start();
        }

        /// <summary>
        /// Appends the commands to the queue; results are raised on the communication thread.
        /// </summary>
        public void StartSendingCommands(List<Command> _commands)
        {
            if (m_Queue.IsAddingCompleted) { return; }
            foreach (Command command in _commands)
            {
                m_Queue.Add(command);
            }
        }

        /// <summary>
        /// iIDv4 frame: length, address, command, then the data bytes.
        /// </summary>
        public byte[] getv4Command(byte _address, byte _command, params byte[] _data)
        {
            _data = _data ?? new byte[0];
            byte[] frame = new byte[3 + _data.Length];
            frame[0] = (byte)frame.Length;
            frame[1] = _address;
            frame[2] = _command;
            Array.Copy(_data, 0, frame, 3, _data.Length);
            return frame;
        }

        /// <summary>
        /// 3000 protocol frame: length, command, then the data bytes.
        /// </summary>
        public byte[] get3000Command(byte _command, params byte[] _data)
        {
            _data = _data ?? new byte[0];
            byte[] frame = new byte[2 + _data.Length];
            frame[0] = (byte)frame.Length;
            frame[1] = _command;
            Array.Copy(_data, 0, frame, 2, _data.Length);
            return frame;
        }

        private void Run()
        {
            try
            {
                foreach (Command command in m_Queue.GetConsumingEnumerable())
                {
                    CommandResultEventArgs result = new CommandResultEventArgs() { OperationName = command.OperationName };
                    // A marker only reports its place in the queue; a frame needs the open port.
                    result.Result = (int)(command.Frame == null ? CommunicationErrors.NoError : (m_IsOpen ? CommunicationErrors.NoAnswer : CommunicationErrors.PortNotOpen));
                    CommandResultChanged?.Invoke(this, result);
                    if (command.OperationName == "DISPOSE")
                    {
                        // DISPOSE is the last command: the interface closes itself after it and
                        // drops what is still queued.
                        m_IsOpen = false;
                        m_Queue.CompleteAdding();
                        break;
                    }
                }
            }
            catch (ObjectDisposedException) { }
        }

        public void Dispose()
        {
            m_IsOpen = false;
            if (!m_Queue.IsAddingCompleted) { m_Queue.CompleteAdding(); }
        }
    }
}

namespace microsensys.DevTools.Communication.Protocols.iIDv4
{
    // The command codes are the stand-in's own; the vendor's values are not known here.

    public static class Reader_CMDs
    {
        public const byte GetReaderInformation = 0x01;
        public const byte StopScript = 0x02;
        public const byte HardwareInformation = 0x03;
        public const byte NumberOfAntennas = 0x04;
        public const byte PCanAddress = 0x05;
        public const byte UhfParameters = 0x06;
        public const byte MpcParameters = 0x07;
        public const byte MpcListType = 0x08;
        public const byte MpcTest = 0x09;
    }

    public static class StdParams
    {
        public const byte GET = 0x00;
        public const byte SET = 0x01;
    }

    public static class UHF_CMDs
    {
        public const byte ReadEPCCode = 0x01;
    }
}
