// Stand-in for the microsensys.DevTools device SDK, which can't be had here: the UDP logging
// settings the controller reads from its drive (data only).
using System.Collections.Generic;

namespace microsensys.DevTools.HostControl.Settings
{
    public class UdpLoggingSettings
    {
        public bool Enabled;
        public int LocalPort;
        public int ThreadIdleTime_ms;
        public List<Logging.UdpLogger.RemoteHostToSend> RemoteHostList;

        /// <summary>
        /// Logging off, no destinations; port and idle time are 0 until set.
        /// </summary>
        public UdpLoggingSettings()
        {
            this.Enabled = false;
            this.RemoteHostList = new List<Logging.UdpLogger.RemoteHostToSend>();
        }
    }
}

namespace microsensys.DevTools.Logging
{
    public class UdpLogger
    {
        /// <summary>
        /// One destination of the UDP log lines.
        /// </summary>
        public class RemoteHostToSend
        {
            public string Address;
            public int Port;
            public bool Enabled;

            public RemoteHostToSend()
            {
                this.Address = "";
            }
        }
    }
}
