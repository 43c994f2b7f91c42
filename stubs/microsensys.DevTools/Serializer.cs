// Stand-in for the microsensys.DevTools device SDK, which can't be had here: XML files written with
// XmlSerializer (public fields, parameterless constructors).
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace microsensys.DevTools.Serializer
{
    /// <summary>
    /// Loading and saving never throw: a missing or unreadable file, or one that can't be
    /// written, gives false.
    /// </summary>
    public static class XML
    {
        public static bool LoadFromXML<T>(string _file, out T _obj)
        {
            return LoadFromXML(_file, out _obj, out string _);
        }

        public static bool LoadFromXML<T>(string _file, out T _obj, out string _errorMessage)
        {
            _obj = default(T);
            _errorMessage = "";
            try
            {
                string file = Folder.LocalPath(_file);
                if (!File.Exists(file))
                {
                    _errorMessage = "File not found: " + _file;
                    return false;
                }
                using (FileStream fs = File.OpenRead(file))
                {
                    object obj = new XmlSerializer(typeof(T)).Deserialize(fs);
                    if (obj == null)
                    {
                        _errorMessage = "Empty file: " + _file;
                        return false;
                    }
                    _obj = (T)obj;
                }
                return true;
            }
            catch (Exception ex)
            {
                _errorMessage = ex.InnerException != null ? ex.Message + " " + ex.InnerException.Message : ex.Message;
                return false;
            }
        }

        public static bool SaveToXML<T>(string _file, T _obj)
        {
            return SaveToXML(_file, _obj, false);
        }

        /// <summary>
        /// Writes the whole object, replacing the file; the folder must exist. With _indent the
        /// elements go on their own indented lines.
        /// </summary>
        public static bool SaveToXML<T>(string _file, T _obj, bool _indent)
        {
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings() { Indent = _indent };
                using (XmlWriter writer = XmlWriter.Create(Folder.LocalPath(_file), settings))
                {
                    new XmlSerializer(typeof(T)).Serialize(writer, _obj);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Per-user application settings: one file for each type, in a folder named by the
        /// application path under the user's application data.
        /// </summary>
        public static class SaveSettings
        {
            public static bool Load<T>(string _appName, out T _obj)
            {
                return LoadFromXML(GetFile<T>(_appName), out _obj, out string _);
            }

            public static bool Save<T>(string _appName, T _obj)
            {
                string file = GetFile<T>(_appName);
                if (!Folder.Create(Path.GetDirectoryName(file))) { return false; }
                return SaveToXML(file, _obj, true);
            }

            private static string GetFile<T>(string _appName)
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Folder.LocalPath(_appName ?? ""), typeof(T).Name + ".xml");
            }
        }
    }
}
