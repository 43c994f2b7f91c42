// Stand-in for the microsensys.DevTools device SDK, which can't be had here. It holds only what the
// Science plug-in calls: tracing, version, platform check and folders.
using System;
using System.Collections.Generic;
using System.IO;

namespace microsensys.DevTools
{
    /// <summary>
    /// Writes trace lines to a daily log file in a folder under the local application data.
    /// Tracing never throws: a line that can't be written is dropped.
    /// </summary>
    public static class Tracer
    {
        private static readonly object s_Lock = new object();
        private static string s_LogFolder;

        /// <summary>
        /// Sets the log folder, given relative to the local application data folder.
        /// </summary>
        public static void Initialize(string _relLogFolder)
        {
            lock (s_Lock)
            {
                s_LogFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Folder.LocalPath(_relLogFolder ?? ""));
            }
        }

        public static void WriteLine(string _text)
        {
            lock (s_Lock)
            {
                if (s_LogFolder == null) { return; }
                try
                {
                    Directory.CreateDirectory(s_LogFolder);
                    DateTime now = DateTime.Now;
                    File.AppendAllText(Path.Combine(s_LogFolder, $"Trace_{now:yyyy_MM_dd}.log"), $"{now:HH:mm:ss.fff} {_text}{Environment.NewLine}");
                }
                catch { }
            }
        }

        /// <summary>
        /// One line with the operation name and its result code.
        /// </summary>
        public static void WriteCMD_Result(byte _result, string _operationName)
        {
            WriteLine($"CMD {_operationName} -> result 0x{_result:X2}");
        }
    }

    public static class Version
    {
        /// <summary>
        /// The version of this assembly.
        /// </summary>
        public static string GetDevToolsVersion
        {
            get { return typeof(Version).Assembly.GetName().Version.ToString(); }
        }
    }

    public static class Platform
    {
        /// <summary>
        /// Whether this computer is one of the SDK vendor's service computers. The stand-in can't
        /// tell, so it answers false: the service-only parts of the screens stay hidden.
        /// </summary>
        public static bool IsMSSComputer
        {
            get { return false; }
        }
    }

    public static class Folder
    {
        public static class SpecialFolders
        {
            /// <summary>
            /// The user's documents folder.
            /// </summary>
            public static string Personal
            {
                get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal); }
            }
        }

        public static bool Exists(string _path)
        {
            return !string.IsNullOrEmpty(_path) && Directory.Exists(LocalPath(_path));
        }

        /// <summary>
        /// Creates the folder and any missing parents; false if it can't be created.
        /// </summary>
        public static bool Create(string _path)
        {
            try
            {
                Directory.CreateDirectory(LocalPath(_path));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bare names (not full paths) of the folders in _path; empty if _path can't be read.
        /// </summary>
        public static List<string> GetDirectoryNames(string _path)
        {
            List<string> names = new List<string>();
            try
            {
                foreach (string dir in Directory.GetDirectories(LocalPath(_path)))
                {
                    names.Add(Path.GetFileName(dir.TrimEnd(Path.DirectorySeparatorChar)));
                }
            }
            catch { }
            return names;
        }

        /// <summary>
        /// The callers build paths with '\'; where the system separator is '/', it is used instead.
        /// </summary>
        internal static string LocalPath(string _path)
        {
            if (_path == null || Path.DirectorySeparatorChar == '\\') { return _path; }
            return _path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
