/*
 * Fills a header with one reader's identity and build details, then adds one antenna name row per
 * reported antenna, prefilled from saved name settings. Rows match settings by a code made of
 * reader id, underscore and antenna number, rebuilt from the shown reader id when rows are
 * compared with saved settings or exported.
 */
using microsensys.DevTools.Converter;
using Science.XmlClasses;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Science.HelperControls
{
    /// <summary>
    /// Interaction logic for AntennaNameReaderControl.xaml
    /// </summary>
    public partial class AntennaNameReaderControl : UserControl
    {
        public AntennaNameReaderControl()
        {
            InitializeComponent();
        }

        public void LoadUiFromReaderInfo(RfidReader _readerInfo, List<AntennaNamesSettings> _antSettings)
        {
            textBlock_ReaderId.Text = _readerInfo.ReaderId.ToString();
            textBlock_BusAddr.Text = _readerInfo.BusAddressHex;
            textBlock_HwInfo.Text = _readerInfo.HwInfo + GetReaderModel(_readerInfo.HwInfo);
            textBlock_FwInfo.Text = _readerInfo.FwInfo;
            textBlock_ScanMode.Text = _readerInfo.MPC_Mode;
            // A mode already starting with DOC is kept; any other gets the prefix, so X shows as
            // DOC / X.
            if (textBlock_ScanMode.Text.StartsWith("DOC") == false)
                textBlock_ScanMode.Text = "DOC / " + textBlock_ScanMode.Text;

            textBlock_ExtraTitle.Visibility = System.Windows.Visibility.Hidden;
            textBlock_ExtraInfo.Visibility = System.Windows.Visibility.Hidden;

            // Antennas run from 1 to the reader's count; int.Parse throws if that count is not a
            // whole number. For reader 3, antenna 2 looks up code 3_2, and a missing setting gives
            // an empty name, shown as the placeholder.
            for (int i = 1; i <= int.Parse(_readerInfo.NumAntennas); i++)
            {
                string antName;

                var setting = _antSettings.Find(delegate(AntennaNamesSettings x) { return (x.Code == string.Format("{0}_{1}", _readerInfo.ReaderId, i)); });
                if (setting != null)
                    antName = setting.Name;
                else
                    antName = "";

                rootAntennaControls.Children.Add(new AntennaNameControl {
                    AntName = antName, 
                    AntNumber = i.ToString() 
                });
            }
        }

        private string GetReaderModel(string _hwInfoStr)
        {
            // Maps the first two characters to a model label in parentheses; shorter text or an
            // unlisted prefix gives an empty string.
            if (_hwInfoStr.Length >= 2)
            {
                var x = _hwInfoStr.Substring(0, 2);
                switch (x)
                {
                    case "AB":
                    case "CB":
                        return "(IND0906)";
                    case "C8":
                        return "(INDpro8)";
                    case "D0":
                        // For D0 the characters at positions 3 and 4 pick the variant, so D0-23
                        // gives (AEB-03.C1D); shorter text or an unlisted variant falls back to
                        // (AEB-03).
                        if (_hwInfoStr.Length >= 5)
                        {
                            x = _hwInfoStr.Substring(3, 2);
                            switch (x)
                            {
                                case "21":
                                case "22":
                                    return "(AEB-03.C2D)";
                                case "23":
                                case "24":
                                    return "(AEB-03.C1D)";
                            }
                        }
                        return "(AEB-03)";
                }
            }
            return "";
        }

        internal bool ChangesPending(List<AntennaNamesSettings> antNameList)
        {
            foreach(AntennaNameControl anc in rootAntennaControls.Children)
            {
                // Returns true at the first row whose name differs from its saved setting. A row
                // with no saved setting counts as changed only if it now has a name.
                var setting = antNameList.Find(delegate(AntennaNamesSettings x) { return (x.Code == string.Format("{0}_{1}", textBlock_ReaderId.Text, anc.AntNumber)); });
                if (setting != null)
                {
                    if (setting.Name != anc.AntName)
                        return true;
                }
                else
                {
                    if (string.IsNullOrEmpty(anc.AntName) == false)
                        return true;
                }
            }
            return false;
        }

        internal AntennaNamesSettings[] GetAntennaSettings()
        {
            var x = new List<AntennaNamesSettings>();
            foreach(AntennaNameControl anc in rootAntennaControls.Children)
            {
                // Every row is exported, including rows with empty names.
                x.Add(new AntennaNamesSettings { Name = anc.AntName, Code = string.Format("{0}_{1}", textBlock_ReaderId.Text, anc.AntNumber) });
            }
            return x.ToArray();
        }
    }
}
