/*
 * Defines the public-field classes that are read from and written to XML files through the XML
 * helper: cloud, collection, hardware, reader-list, reader-tool and device settings. Most Load
 * methods take a folder, add a trailing backslash, append a fixed file name, and return null when
 * the helper reports failure, dropping its error message. InitializedPCanReaders instead requires
 * a full file name and throws if it is missing. Settings.Load also repairs out-of-range values,
 * ReaderConfigSettings.Load falls back to defaults instead of returning null, and
 * DailyScheduleSettings works out whether scanning is active right now from two "HH:mm" UTC times.
 */
using microsensys.DevTools.Serializer;
using Science.HelperClasses;
using System;
using System.Collections.Generic;

namespace Science.XmlClasses
{
    public class CloudSettings
    {
        public bool LogEnabled;

        public CloudSettings()
        {
            // Defaults apply to a new object and to any field the XML file leaves out.
            LogEnabled = false;
        }

        /// <summary>
        /// Load settings from XML file
        /// </summary>
        /// <param name="_path">Folder containing CloudSettings.xml</param>
        /// <returns>NULL on error (file not found, parsing error, ...)</returns>
        public static CloudSettings? Load(string _path)
        {
            // Makes "C:\data" and "C:\data\" both resolve to "C:\data\CloudSettings.xml"; the
            // other folder-based Load and Save methods do the same.
            if (!_path.EndsWith("\\"))
            {
                _path += "\\";
            }

            // The helper's error message is discarded, so callers only see null and cannot tell a
            // missing file from a parse failure.
            if(!XML.LoadFromXML<CloudSettings>(_path + "CloudSettings.xml", out CloudSettings settings, out string errorMessage))
            {
                return null;
            }
            return settings;
        }

        internal bool Save(string _path)
        {
            if (!_path.EndsWith("\\"))
            {
                _path += "\\";
            }

            // Returns the helper's success flag; no exception is caught here.
            return XML.SaveToXML(_path + "CloudSettings.xml", this);
        }
    }

    public class CollectionsSettings
    {
        /// <summary>
        /// Each entry names one collection together with the tag serial numbers that belong to it.
        /// </summary>
        public List<CollectionInfo> CollectionList;

        public CollectionsSettings()
        {
            this.CollectionList = new List<CollectionInfo>();
        }

        /// <summary>
        /// Linear search in list order: when a serial number appears in several collections, the
        /// first collection wins. List.Contains uses exact, case-sensitive string equality. An
        /// unknown serial number, or an empty list, yields "".
        /// </summary>
        public string GetCollectionName(string _tagSerNo)
        {
            foreach(CollectionInfo colInfo in CollectionList)
            {
                if (colInfo.TagSerNoList.Contains(_tagSerNo))
                {
                    return colInfo.Name;
                }
            }
            return "";
        }

        /// <summary>
        /// Load settings from XML file
        /// </summary>
        /// <param name="_path">Folder containing CollectionsSettings.xml</param>
        /// <returns>NULL on error (file not found, parsing error, ...)</returns>
        public static CollectionsSettings? Load(string _path)
        {
            if (!_path.EndsWith("\\"))
            {
                _path += "\\";
            }
            // Same folder-plus-fixed-name pattern as CloudSettings.Load; returns null on any load
            // failure.
            if (!XML.LoadFromXML<CollectionsSettings>(_path + "CollectionsSettings.xml", out CollectionsSettings settings, out string errorMessage))
            {
                return null;
            }
            return settings;
        }

        internal bool Save(string _path)
        {
            if (!_path.EndsWith("\\"))
            {
                _path += "\\";
            }
            return XML.SaveToXML(_path + "CollectionsSettings.xml", this);
        }
    }

    public class CollectionInfo
    {
        public string Name;
        public List<string> TagSerNoList;

        public CollectionInfo()
        {
            this.Name = "";
            this.TagSerNoList = new List<string>();
        }
    }

    public class HardwareInfo
    {
        public Controller ControllerInfo;
        public List<RfidReader> ReaderList;

        /// <summary>
        /// Only a Load exists for this class. It returns null when the file cannot be loaded, even
        /// though the return type is not marked nullable.
        /// </summary>
        public static HardwareInfo Load(string _path)
        {
            if (!_path.EndsWith("\\"))
            {
                _path += "\\";
            }
            if (!XML.LoadFromXML<HardwareInfo>(_path + "HardwareInfo.xml", out HardwareInfo hardwareInfo, out string errorMessage))
            {
                return null;
            }
            return hardwareInfo;
        }
    }

    public class Controller
    {
        public string BusAddressHex;
        public string SerNo;
        public string SoftwareName;
        public string SoftwareVersion;
    }

    /// <summary>
    /// All values, including hex addresses and counts, are kept as text exactly as stored; nothing
    /// in this class parses or checks them.
    /// </summary>
    public class RfidReader
    {
        public string BusAddressHex;
        public string ReaderId;
        public string NumAntennas;
        public string HwInfo;
        public string FwInfo;
        public string MPC_Mode;
        public string MPC_ListVersion;
        public string MPC_ScanInterval;
        public string ExtraParamsHex;
    }

    public class InitializedPCanReaders
    {
        public List<PCanReaderInfo> List;

        public InitializedPCanReaders()
        {
            List = new List<PCanReaderInfo>();
        }

        /// <summary>
        /// Unlike the folder-based loaders, this takes a full file path. A path that does not end
        /// in ".xml" throws ArgumentException instead of returning null; for example, a bare folder
        /// path always throws.
        /// </summary>
        public static InitializedPCanReaders? Load(string _pathAndFileName)
        {
            if(!_pathAndFileName.EndsWith(".xml"))
            {
                throw new ArgumentException("FileName is not included!");
            }

            if(!XML.LoadFromXML(_pathAndFileName, out InitializedPCanReaders result, out var errorMessage))
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// Applies the same ".xml" check as Load, so a folder path throws here too.
        /// </summary>
        internal bool Save(string _pathAndFileName)
        {
            if (!_pathAndFileName.EndsWith(".xml"))
            { 
                throw new ArgumentException("FileName is not included!");
            }
            return XML.SaveToXML<InitializedPCanReaders>(_pathAndFileName, this);
        }
    }

    public class ReaderConfigSettings
    {
        /// <summary>
        /// Stored settings whose SettingsVersion differs from this value are discarded on load and
        /// replaced by defaults.
        /// </summary>
        private const int CurrentSettingsVersion = 1;
        /// <summary>
        /// Both Load and Save pass this same key to XML.SaveSettings, so they read and write the
        /// same stored settings.
        /// </summary>
        private const string AppName = "iID® BEE initialization tool\\iID®science\\iID®Reader";

        public int SettingsVersion;
        public string LastUsedPath;

        public ReaderConfigSettings()
        {
            SettingsVersion = CurrentSettingsVersion;
            LastUsedPath = microsensys.DevTools.Folder.SpecialFolders.Personal;
        }

        /// <summary>
        /// Never returns null. A failed load, or a stored SettingsVersion other than 1 (for example
        /// 0), is replaced by a new object holding the defaults, including SettingsVersion 1 and
        /// the personal folder as LastUsedPath.
        /// </summary>
        public static ReaderConfigSettings Load()
        {
            ReaderConfigSettings? settings = new ReaderConfigSettings();
            if (XML.SaveSettings.Load(AppName, out settings))
            {
                if (settings.SettingsVersion != CurrentSettingsVersion)
                {
                    settings = null;
                }
            }
            else
            {
                settings = null;
            }
            if (settings == null)
            { 
                settings = new ReaderConfigSettings();
            }
            return settings;
        }

        internal void Save()
        {
            XML.SaveSettings.Save(AppName, this);
        }
    }

    public class Settings
    {
        public FilterDuplicatesSettings FilterDuplicates;
        public MpcSettings MpcParameters;
        public LogSettings LogParameters;
        public RegionalSettings RegionalParameters;
        public bool SupportModeEnabled;
        public DailyScheduleSettings DailyScheduleParameters;
        public GPIOSettings GpioParameters;
        public List<AntennaNamesSettings> AntennaNameList;

        public Settings()
        {
            FilterDuplicates = new FilterDuplicatesSettings();
            MpcParameters = new MpcSettings();
            LogParameters = new LogSettings();
            RegionalParameters = new RegionalSettings();
            SupportModeEnabled = false;
            DailyScheduleParameters = new DailyScheduleSettings();
            GpioParameters = new GPIOSettings();
            AntennaNameList = new List<AntennaNamesSettings>();
        }

        /// <summary>
        /// After a successful load, CheckParameters corrects values in memory only; the file on
        /// disk keeps the original values until Save is called.
        /// </summary>
        public static Settings? Load(string _path)
        {
            if (!_path.EndsWith("\\"))
            {
                _path += "\\";
            }
            if (!XML.LoadFromXML<Settings>(_path + "Settings.xml", out Settings settings, out string errorMessage))
            {
                return null;
            }
            settings.CheckParameters();
            return settings;
        }

        /// <summary>
        /// Rules: the filter time is at least 1 s when filtering is enabled, the MPC delay is at
        /// least 1 s when MPC is enabled, the log split size is always at least 1 MB, and a time
        /// zone id the system cannot find becomes UTC. For example, TimeToFilter_Seconds 0 becomes
        /// 1 with Enable true but stays 0 with Enable false. Sub-objects that are null are skipped.
        /// </summary>
        private void CheckParameters()
        {
            if (FilterDuplicates != null)
            {
                if (FilterDuplicates.Enable && FilterDuplicates.TimeToFilter_Seconds < 1)
                {
                    FilterDuplicates.TimeToFilter_Seconds = 1;
                }
            }
            if (MpcParameters != null)
            {
                if (MpcParameters.Enable && MpcParameters.DataGetDelay_Seconds < 1)
                {
                    MpcParameters.DataGetDelay_Seconds = 1;
                }
            }
            if (LogParameters != null)
            {
                if (LogParameters.FileSplittingSize_MB < 1)
                {
                    LogParameters.FileSplittingSize_MB = 1;
                }
            }
            if (RegionalParameters != null)
            {
                try
                {
                    // Used only as a lookup test: any exception, including one for an unknown or
                    // null id, falls to the catch below.
                    TimeZoneInfo.FindSystemTimeZoneById(RegionalParameters.SelectedTimeZoneId);
                }
                catch
                {
                    RegionalParameters.SelectedTimeZoneId = TimeZoneInfo.Utc.Id;
                }
            }
        }

        internal bool Save(string _path)
        {
            if (!_path.EndsWith("\\"))
            {
                _path += "\\";
            }
            // Same folder-plus-fixed-name pattern, writing Settings.xml with an extra flag passed
            // through to the helper.
            return XML.SaveToXML(_path + "Settings.xml", this, true);
        }
    }

    public class FilterDuplicatesSettings
    {
        public bool Enable;
        public int TimeToFilter_Seconds;

        public FilterDuplicatesSettings()
        {
            Enable = false;
            // Defaults: filtering is off, with a 5-second window ready for when it is enabled.
            TimeToFilter_Seconds = 5;
        }
    }

    public class MpcSettings
    {
        public bool Enable;
        public int DataGetDelay_Seconds;

        public MpcSettings()
        {
            Enable = false;
            DataGetDelay_Seconds = 15;
        }
    }

    public class LogSettings
    {
        public int FileSplittingSize_MB;
        public LogSplitSettings LogSplitType;
        public string DecimalSeparator;
        public string ListSeparator;

        public LogSettings()
        {
            // Defaults: files split at 10 MB, comma as the decimal separator and semicolon as the
            // list separator.
            FileSplittingSize_MB = 10;
            LogSplitType = LogSplitSettings.None;
            DecimalSeparator = ",";
            ListSeparator = ";";
        }
    }

    public class RegionalSettings
    {
        public string SelectedTimeZoneId;
        public bool Display_Use24hFormat;

        /// <summary>
        /// Filled on the first GetTimeZone call and reused afterwards, so changing
        /// SelectedTimeZoneId later does not change what GetTimeZone returns. Being private, it is
        /// not written to XML.
        /// </summary>
        private TimeZoneInfo? m_TimeZone;

        public RegionalSettings()
        {
            SelectedTimeZoneId = TimeZoneInfo.Utc.Id;
            Display_Use24hFormat = true;
        }

        /// <summary>
        /// Gets the TimeZoneInfo of the selected timezone settings
        /// </summary>
        /// <returns></returns>
        internal TimeZoneInfo GetTimeZone()
        {
            // An id the system cannot resolve falls back to UTC instead of throwing.
            if (m_TimeZone == null)
            {
                try
                {
                    m_TimeZone = TimeZoneInfo.FindSystemTimeZoneById(this.SelectedTimeZoneId);
                }
                catch
                {
                    m_TimeZone = TimeZoneInfo.Utc;
                }
            }
            return m_TimeZone;
        }
    }

    public class DailyScheduleSettings
    {
        public bool Enabled;
        public string ScanOnUtcTime;
        public string ScanOffUtcTime;

        public DailyScheduleSettings()
        {
            this.Enabled = false;
            this.ScanOffUtcTime = "00:00";
            this.ScanOnUtcTime = "00:00";
        }

        /// <summary>
        /// Combines today's UTC date with the "HH:mm" text; for example, "07:30" gives today at
        /// 07:30:00. A value without exactly one colon, or one that fails to parse or gives an
        /// invalid hour or minute, gives today at 00:00.
        /// </summary>
        public DateTime TodayScanOnUtcDateTime
        {
            get
            {
                DateTime now = DateTime.UtcNow;
                string[] temp = this.ScanOnUtcTime.Split(':');
                if (temp.Length == 2)
                {
                    try
                    {
                        return new DateTime(now.Year, now.Month, now.Day, int.Parse(temp[0]), int.Parse(temp[1]), 0);
                    }
                    catch { }
                }
                return new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            }
        }

        /// <summary>
        /// Parsed the same way as the on time, but the fallback is midnight at the end of today, so
        /// a malformed off time makes the window run to the end of the day.
        /// </summary>
        public DateTime TodayScanOffUtcDateTime
        {
            get
            {
                DateTime now = DateTime.UtcNow;
                string[] temp = this.ScanOffUtcTime.Split(':');
                if (temp.Length == 2)
                {
                    try
                    {
                        return new DateTime(now.Year, now.Month, now.Day, int.Parse(temp[0]), int.Parse(temp[1]), 0);
                    }
                    catch { }
                }
                return new DateTime(now.Year, now.Month, now.Day, 0, 0, 0).AddDays(1);
            }
        }

        /// <summary>
        /// When the schedule is disabled, scanning is always on. If the off time is later than the
        /// on time, the window lies within one day and is open strictly between them. Otherwise the
        /// window wraps past midnight and is closed only strictly between off and on. For example,
        /// with on at 22:00 and off at 06:00, 23:00 is on and 12:00 is off. With the default
        /// "00:00" for both, the wrap branch is taken and nothing lies strictly between, so
        /// scanning is on.
        /// </summary>
        public bool IsScanEnabled
        {
            get
            {
                if (this.Enabled)
                {
                    if (this.TodayScanOffUtcDateTime > this.TodayScanOnUtcDateTime)
                    {
                        if (DateTime.UtcNow > this.TodayScanOnUtcDateTime && DateTime.UtcNow < this.TodayScanOffUtcDateTime)
                        {
                            return true;
                        }
                        else
                        { 
                            return false; 
                        }
                    }
                    else
                    {
                        if (DateTime.UtcNow > this.TodayScanOffUtcDateTime && DateTime.UtcNow < this.TodayScanOnUtcDateTime)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
        }
    }

    public class GPIOSettings
    {
        /// <summary>
        /// Holds the settings for two outputs, each starting disabled.
        /// </summary>
        public OutSettings Out1;
        public OutSettings Out2;

        public GPIOSettings() 
        {
            this.Out1 = new OutSettings(); 
            this.Out2 = new OutSettings();
        }

        public class InSettings
        {
            public InSettings()
            { 
            }
        }

        public class OutSettings
        {
            public bool Enabled;
            public bool HighWhenBeeDetected;
            public int ResetTimeout_ms;
            public string TagSerNoToCompare;
            public string TagCollectionToCompare;

            public OutSettings() 
            {
                this.Enabled = false;
                this.HighWhenBeeDetected = true;
                // Defaults: the output is disabled, goes high on a detected bee, resets after 500
                // ms, and has empty serial-number and collection filters.
                this.ResetTimeout_ms = 500;
                this.TagSerNoToCompare = "";
                this.TagCollectionToCompare = "";
            }
        }
    }

    public class AntennaNamesSettings
    {
        public string Code;
        public string Name;

        public AntennaNamesSettings()
        {
            // Empty strings rather than null, so a freshly created entry has defined values for
            // both fields.
            this.Code = "";
            this.Name = "";
        }
    }
}
