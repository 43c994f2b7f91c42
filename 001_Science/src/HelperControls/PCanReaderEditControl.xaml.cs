/*
 * Editor for one PCAN reader's bus address, UHF parameter hex, and MPC mode, time slot and antenna
 * settings. LoadUiFromPCanReaderInfo fills the controls and keeps the reader info as the baseline.
 * SetDefaultParameters and the user then change the controls, and PendingChanges compares them
 * with that baseline. The write button packs the controls into a new PCanReaderInfo and raises
 * WriteButtonPressed with it and the reader's current address. Up to eight antenna checkboxes
 * exist, and each stays hidden unless the loaded reader reports that antenna.
 */
using Science.HelperClasses;
using Science.HelperClasses.CustomEventHandlers;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using microsensys.DevTools;
using microsensys.DevTools.Converter;

namespace Science.HelperControls
{
    /// <summary>
    /// Interaction logic for PCanReaderEditControl.xaml
    /// </summary>
    public partial class PCanReaderEditControl : UserControl
    {
        /// <summary>
        /// Owner window for the error message box shown by the write button.
        /// </summary>
        public Window WindowOwner;
        /// <summary>
        /// Reader info as loaded. It is the baseline for PendingChanges, the source of FwInfo on
        /// write and of HwInfo in SetDefaultParameters, and it is null until
        /// LoadUiFromPCanReaderInfo runs.
        /// </summary>
        internal PCanReaderInfo m_ReaderInfo;

        /// <summary>
        /// Receives the current bus address and a PCanReaderInfo built from the controls.
        /// </summary>
        public event PCanParametersEventHandler WriteButtonPressed;
        /// <summary>
        /// Receives the current bus address shown in textBlock_PCanAddrCurrent, not the one
        /// selected in the combo box.
        /// </summary>
        public event PCanAddressEventHandler TestMpcButtonPressed;

        /// <summary>
        /// Parses textBlock_ReaderID, so it is only valid after LoadUiFromPCanReaderInfo.
        /// </summary>
        public int ReaderID
        {
            get { return Int32.Parse(this.textBlock_ReaderID.Text); }
        }

        public PCanReaderEditControl()
        {
            InitializeComponent();
            // All antenna checkboxes start hidden; LoadUiFromPCanReaderInfo reveals one for each
            // entry of the reader's antenna configuration.
            this.checkBox_MpcAntConfig1.Visibility = Visibility.Hidden;
            this.checkBox_MpcAntConfig2.Visibility = Visibility.Hidden;
            this.checkBox_MpcAntConfig3.Visibility = Visibility.Hidden;
            this.checkBox_MpcAntConfig4.Visibility = Visibility.Hidden;
            this.checkBox_MpcAntConfig5.Visibility = Visibility.Hidden;
            this.checkBox_MpcAntConfig6.Visibility = Visibility.Hidden;
            this.checkBox_MpcAntConfig7.Visibility = Visibility.Hidden;
            this.checkBox_MpcAntConfig8.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Items are added to comboBox_BusAddr without clearing it first. The offered addresses are
        /// 16 to 31, shown as "0x10" to "0x1F".
        /// </summary>
        public void LoadUiFromPCanReaderInfo(PCanReaderInfo _readerInfo, List<UsedPCanAddress> _usedPCanAddressList = null)
        {
            m_ReaderInfo = _readerInfo;
            textBlock_ReaderID.Text = _readerInfo.ReaderID.ToString();
            textBlock_HwInfo.Text = _readerInfo.GetHwInfoString();
            textBlock_FwInfo.Text = _readerInfo.FwInfo;
            // This exact text is compared with each offered item, so a match only happens when
            // PCanAddressHex is two uppercase hex digits; for example, "1A" gives "0x1A".
            textBlock_PCanAddrCurrent.Text = "0x" + _readerInfo.PCanAddressHex;
            string _addr;
            if (_usedPCanAddressList != null)
            {
                for (int _i = 16; _i < 32; _i++)
                {
                    bool _showAddress = true;
                    _addr = string.Format("0x{0:X2}", _i);
                    // An address is hidden only when another reader uses it; an address used by
                    // this same reader, or by none, stays in the list. Find returns the first
                    // entry with that address.
                    UsedPCanAddress _usedPCanAddress = _usedPCanAddressList.Find(x => x.PCanAddress == _i);
                    if (_usedPCanAddress != null && _usedPCanAddress.ReaderID != _readerInfo.ReaderID)
                    {
                        _showAddress = false;
                    }
                    if (_showAddress)
                    {
                        this.comboBox_BusAddr.Items.Add(_addr);
                        if (_addr == textBlock_PCanAddrCurrent.Text)
                            this.comboBox_BusAddr.SelectedIndex = this.comboBox_BusAddr.Items.Count - 1;
                    }
                }
            }
            else
            {
                for (int _i = 16; _i < 32; _i++)
                {
                    _addr = string.Format("0x{0:X2}", _i);
                    this.comboBox_BusAddr.Items.Add(_addr);
                    if (_addr == textBlock_PCanAddrCurrent.Text)
                        this.comboBox_BusAddr.SelectedIndex = this.comboBox_BusAddr.Items.Count - 1;
                }
            }
            // No item matched the current address, either because it lies outside 0x10 to 0x1F or
            // because it was hidden. The first item is preselected and the panel turns light
            // coral, marking that the selection is not the reader's address.
            if (this.comboBox_BusAddr.SelectedIndex < 0)
            {
                this.comboBox_BusAddr.SelectedIndex = 0;
                this.stackPanelPCanAddr.Background = Brushes.LightCoral;
            }
            this.textBox_UhfParamHEX.Text = _readerInfo.UhfParamsHex;
            this.textBlock_UhfParamDescription.Text = _readerInfo.GetUhf_ParametersDecoded();
            // The mode byte is used directly as the combo index, so it is taken only when it is
            // within the item count; otherwise the first mode is shown. Mode 0 also disables the
            // test button.
            if (_readerInfo.GetMpc_ModeByte() <= this.comboBox_MpcMode.Items.Count - 1)
            {
                this.comboBox_MpcMode.SelectedIndex = (int)_readerInfo.GetMpc_ModeByte();
                if (_readerInfo.GetMpc_ModeByte() == 0)
                {
                    this.button_TestMpcMode.IsEnabled = false;
                }
            }
            else
            {
                this.comboBox_MpcMode.SelectedIndex = 0;
            }
            // A missing MpcListTypeHex only reveals the not-supported text here.
            if (string.IsNullOrEmpty(_readerInfo.MpcListTypeHex))
            {
                this.textBlock_MpcNotSupported.Visibility = Visibility.Visible;
            }
            this.textBox_MpcTimeSlot.Text = _readerInfo.GetMpc_TimeSlotMs().ToString();
            bool[] _antCfg = _readerInfo.GetMpc_AntennaConfig();
            // Reveals and sets one checkbox per array entry, and entries past the eighth have no
            // case and are ignored. For example, a two-element array shows only checkboxes 1 and
            // 2.
            for (int _i = 0; _i < _antCfg.Length; _i++)
            {
                switch (_i)
                {
                    case 0:
                        this.checkBox_MpcAntConfig1.Visibility = Visibility.Visible;
                        checkBox_MpcAntConfig1.IsChecked = _antCfg[_i];
                        break;
                    case 1:
                        this.checkBox_MpcAntConfig2.Visibility = Visibility.Visible;
                        checkBox_MpcAntConfig2.IsChecked = _antCfg[_i];
                        break;
                    case 2:
                        this.checkBox_MpcAntConfig3.Visibility = Visibility.Visible;
                        checkBox_MpcAntConfig3.IsChecked = _antCfg[_i];
                        break;
                    case 3:
                        this.checkBox_MpcAntConfig4.Visibility = Visibility.Visible;
                        checkBox_MpcAntConfig4.IsChecked = _antCfg[_i];
                        break;
                    case 4:
                        this.checkBox_MpcAntConfig5.Visibility = Visibility.Visible;
                        checkBox_MpcAntConfig5.IsChecked = _antCfg[_i];
                        break;
                    case 5:
                        this.checkBox_MpcAntConfig6.Visibility = Visibility.Visible;
                        checkBox_MpcAntConfig6.IsChecked = _antCfg[_i];
                        break;
                    case 6:
                        this.checkBox_MpcAntConfig7.Visibility = Visibility.Visible;
                        checkBox_MpcAntConfig7.IsChecked = _antCfg[_i];
                        break;
                    case 7:
                        this.checkBox_MpcAntConfig8.Visibility = Visibility.Visible;
                        checkBox_MpcAntConfig8.IsChecked = _antCfg[_i];
                        break;
                }
            }
            // On any computer where Platform.IsMSSComputer is false, the test button is collapsed.
            if (!Platform.IsMSSComputer)
            {
                this.button_TestMpcMode.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Requires LoadUiFromPCanReaderInfo first, since it reads m_ReaderInfo.HwInfo, which needs
        /// at least two characters for Substring. It selects the first offered address and a time
        /// slot of 200, then picks the MPC mode and antenna checks from the first two characters of
        /// HwInfo. Any other prefix leaves the mode and antennas unchanged.
        /// </summary>
        public void SetDefaultParameters()
        {
            this.comboBox_BusAddr.SelectedIndex = 0;
            this.textBox_MpcTimeSlot.Text = "200";
            // For "AB" and "CB": mode 1 with antennas 1 and 2 cleared.
            if (m_ReaderInfo.HwInfo.Substring(0, 2) == "AB" || m_ReaderInfo.HwInfo.Substring(0, 2) == "CB")
            {
                this.comboBox_MpcMode.SelectedIndex = 1;
                this.checkBox_MpcAntConfig1.IsChecked = false;
                this.checkBox_MpcAntConfig2.IsChecked = false;
            }
            else if (m_ReaderInfo.HwInfo.Substring(0, 2) == "C8")
            {
                // For "C8": mode 1 with all eight antennas cleared.
                this.comboBox_MpcMode.SelectedIndex = 1;
                this.checkBox_MpcAntConfig1.IsChecked = false;
                this.checkBox_MpcAntConfig2.IsChecked = false;
                this.checkBox_MpcAntConfig3.IsChecked = false;
                this.checkBox_MpcAntConfig4.IsChecked = false;
                this.checkBox_MpcAntConfig5.IsChecked = false;
                this.checkBox_MpcAntConfig6.IsChecked = false;
                this.checkBox_MpcAntConfig7.IsChecked = false;
                this.checkBox_MpcAntConfig8.IsChecked = false;
            }
            else if (m_ReaderInfo.HwInfo.Substring(0, 2) == "D0")
            {
                // For "D0": mode 2 with only antenna 2 checked.
                this.comboBox_MpcMode.SelectedIndex = 2;
                this.checkBox_MpcAntConfig1.IsChecked = false;
                this.checkBox_MpcAntConfig2.IsChecked = true;
            }
        }

        private void Button_Click_WriteParams(object sender, RoutedEventArgs e)
        {
            // Nothing is written when no address is selected.
            if (this.comboBox_BusAddr.SelectedIndex < 0)
                return;
            try
            {
                // Builds a fresh info from the controls. FwInfo is copied from the loaded reader,
                // while HwInfo and ReaderID are not set here.
                PCanReaderInfo _readerInfoUi = new PCanReaderInfo();
                _readerInfoUi.FwInfo = m_ReaderInfo.FwInfo;
                // Strips the "0x" prefix so the value has the same form as PCanAddressHex.
                _readerInfoUi.PCanAddressHex = ((string)this.comboBox_BusAddr.SelectedItem).Substring(2);
                _readerInfoUi.UhfParamsHex = this.textBox_UhfParamHEX.Text;
                _readerInfoUi.SetMpc_ModeByte((byte)this.comboBox_MpcMode.SelectedIndex);
                // A time slot that is not a whole number throws here and ends in the catch's
                // message box, and no event is raised.
                _readerInfoUi.SetMpc_TimeSlotMs(Int32.Parse(this.textBox_MpcTimeSlot.Text));
                // All eight checkboxes are read, hidden ones included, so hidden antennas are
                // written with whatever check state they hold. IsChecked.Value throws if a box is
                // indeterminate.
                bool[] _antCfgByte = new bool[8];
                _antCfgByte[0] = checkBox_MpcAntConfig1.IsChecked.Value;
                _antCfgByte[1] = checkBox_MpcAntConfig2.IsChecked.Value;
                _antCfgByte[2] = checkBox_MpcAntConfig3.IsChecked.Value;
                _antCfgByte[3] = checkBox_MpcAntConfig4.IsChecked.Value;
                _antCfgByte[4] = checkBox_MpcAntConfig5.IsChecked.Value;
                _antCfgByte[5] = checkBox_MpcAntConfig6.IsChecked.Value;
                _antCfgByte[6] = checkBox_MpcAntConfig7.IsChecked.Value;
                _antCfgByte[7] = checkBox_MpcAntConfig8.IsChecked.Value;
                _readerInfoUi.SetMpc_AntennaConfig(_antCfgByte);

                // The first argument is the reader's current address from
                // textBlock_PCanAddrCurrent, parsed after dropping "0x". The newly selected
                // address travels inside the info.
                if (this.WriteButtonPressed != null)
                    this.WriteButtonPressed(this, HEXString.ToByte(this.textBlock_PCanAddrCurrent.Text.Substring(2)), _readerInfoUi);
            }
            catch (Exception _ex)
            {
                // Errors from building the info, or from the event handlers running inside the
                // try, end up here. The user sees a generic message, and the details go to the
                // Tracer.
                MessageBox.Show(WindowOwner, "There was an error obtaining the selected parameters", "");
                Tracer.WriteLine(_ex.ToString());
                Tracer.WriteLine(_ex.StackTrace);
            }
        }

        private void Button_Click_TestMpcMode(object sender, RoutedEventArgs e)
        {
            // Uses the current address; for example, "0x1A" becomes the byte 0x1A after "0x" is
            // dropped.
            if (this.TestMpcButtonPressed != null)
                this.TestMpcButtonPressed(this, HEXString.ToByte(this.textBlock_PCanAddrCurrent.Text.Substring(2)));
        }

        //comprov que els parametres UHF o MPC adaptats son diferents als originals del reader
        internal bool PendingChanges()
        {
            //PCanAddress
            if (((string)this.comboBox_BusAddr.SelectedItem).Substring(2) != m_ReaderInfo.PCanAddressHex)
                return true;
            //UHF params
            if (this.textBox_UhfParamHEX.Text != m_ReaderInfo.UhfParamsHex)
                return true;
            //MPC params
            if ((byte)this.comboBox_MpcMode.SelectedIndex != m_ReaderInfo.GetMpc_ModeByte())
                return true;
            // A non-numeric time slot throws FormatException here, and this method does not catch
            // it.
            if (Int32.Parse(this.textBox_MpcTimeSlot.Text) != m_ReaderInfo.GetMpc_TimeSlotMs())
                return true;
            // Only visible checkboxes are compared. Because IsChecked is a nullable bool, an
            // indeterminate box differs from either stored value.
            bool[] _antCfg = m_ReaderInfo.GetMpc_AntennaConfig();
            for (int _i = 0; _i < _antCfg.Length; _i++)
            {
                switch (_i)
                {
                    case 0:
                        if (this.checkBox_MpcAntConfig1.Visibility == Visibility.Visible)
                            if (_antCfg[_i] != this.checkBox_MpcAntConfig1.IsChecked)
                                return true;
                        break;
                    case 1:
                        if (this.checkBox_MpcAntConfig2.Visibility == Visibility.Visible)
                            if (_antCfg[_i] != this.checkBox_MpcAntConfig2.IsChecked)
                                return true;
                        break;
                    case 2:
                        if (this.checkBox_MpcAntConfig3.Visibility == Visibility.Visible)
                            if (_antCfg[_i] != this.checkBox_MpcAntConfig3.IsChecked)
                                return true;
                        break;
                    case 3:
                        if (this.checkBox_MpcAntConfig4.Visibility == Visibility.Visible)
                            if (_antCfg[_i] != this.checkBox_MpcAntConfig4.IsChecked)
                                return true;
                        break;
                    case 4:
                        if (this.checkBox_MpcAntConfig5.Visibility == Visibility.Visible)
                            if (_antCfg[_i] != this.checkBox_MpcAntConfig5.IsChecked)
                                return true;
                        break;
                    case 5:
                        if (this.checkBox_MpcAntConfig6.Visibility == Visibility.Visible)
                            if (_antCfg[_i] != this.checkBox_MpcAntConfig6.IsChecked)
                                return true;
                        break;
                    case 6:
                        if (this.checkBox_MpcAntConfig7.Visibility == Visibility.Visible)
                            if (_antCfg[_i] != this.checkBox_MpcAntConfig7.IsChecked)
                                return true;
                        break;
                    case 7:
                        if (this.checkBox_MpcAntConfig8.Visibility == Visibility.Visible)
                            if (_antCfg[_i] != this.checkBox_MpcAntConfig8.IsChecked)
                                return true;
                        break;
                }
            }
            // Address, UHF hex, mode, time slot and all visible antennas match the loaded reader.
            return false;
        }

    }
}
