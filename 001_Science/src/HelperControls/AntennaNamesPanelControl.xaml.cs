/*
 * Builds a panel with the controller's serial number, bus address and software details above one
 * reader section per reader in the hardware info. Pending-change checks and settings export fan
 * out to those reader sections in panel order.
 */
using Science.XmlClasses;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Science.HelperControls
{
    /// <summary>
    /// Interaction logic for AntennaNamesPanelControl.xaml
    /// </summary>
    public partial class AntennaNamesPanelControl : UserControl
    {
        public AntennaNamesPanelControl()
        {
            InitializeComponent();
        }

        public void LoadUiFromHardwareInfo(HardwareInfo _hwInfo, List<AntennaNamesSettings> _antSettings)
        {
            // The fixed serial prefix is removed for display, and the decimal form from
            // GetDecimalSerNo is appended after it.
            textBlock_ControllerSerNo.Text = _hwInfo.ControllerInfo.SerNo.Replace("25SQCMICS", "") + GetDecimalSerNo(_hwInfo.ControllerInfo.SerNo);
            textBlock_ControllerBusAddr.Text = _hwInfo.ControllerInfo.BusAddressHex;
            textBlock_SwName.Text = _hwInfo.ControllerInfo.SoftwareName;
            textBlock_SwVersion.Text = _hwInfo.ControllerInfo.SoftwareVersion;
            foreach (var item in _hwInfo.ReaderList)
            {
                var arc = new AntennaNameReaderControl();
                arc.LoadUiFromReaderInfo(item, _antSettings);
                root.Children.Add(arc);
            }
        }

        private string GetDecimalSerNo(string _serNoIso)
        {
            // Only the text after the longer prefix is converted; an empty remainder or any
            // exception from the conversion yields an empty string instead of an error.
            var x = _serNoIso.Replace("25SQCMICSCB", "");
            if (x.Length > 0)
            {
                try
                {
                    return " (" + microsensys.DevTools.Converter.HEXString.ToInt(x).ToString() + ")";
                }
                catch { }
            }
            return "";
        }

        internal bool ChangesPending(List<AntennaNamesSettings> _antNameList)
        {
            foreach (AntennaNameReaderControl x in root.Children)
            {
                // Stops at the first reader that reports a difference.
                if (x.ChangesPending(_antNameList))
                    return true;
            }
            return false;
        }

        internal AntennaNamesSettings[] GetAntennaSettings()
        {
            var x = new List<AntennaNamesSettings>();
            foreach (AntennaNameReaderControl arc in root.Children)
            {
                // Settings come out reader by reader, with each reader's antennas in row order.
                x.AddRange(arc.GetAntennaSettings());
            }
            return x.ToArray();
        }
    }
}
