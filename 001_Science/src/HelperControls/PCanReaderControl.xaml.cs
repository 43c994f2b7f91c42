/*
 * Read-only display of one PCAN reader. LoadUiWithPCanReaderInfo copies the reader's ID, hardware
 * and firmware info, bus address, and UHF and MPC parameters into text blocks. ReaderID and
 * PCanAddress then parse their values back out of those texts rather than reading ReaderInfo.
 */
using Science.HelperClasses;
using System;
using System.Windows;
using System.Windows.Controls;
using microsensys.DevTools;
using microsensys.DevTools.Converter;

namespace Science.HelperControls
{
    /// <summary>
    /// Interaction logic for PCanReaderControl.xaml
    /// </summary>
    public partial class PCanReaderControl : UserControl
    {
        public PCanReaderInfo ReaderInfo;

        public PCanReaderControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Parses the displayed text, so it is only valid after LoadUiWithPCanReaderInfo has run.
        /// </summary>
        public int ReaderID
        {
            get { return Int32.Parse(this.textBlock_ReaderID.Text); }
        }

        /// <summary>
        /// Reads back the two-digit hex written by LoadUiWithPCanReaderInfo; for example, an
        /// address of 26 is shown as "1A".
        /// </summary>
        public byte PCanAddress
        {
            get { return HEXString.ToByte(this.textBlock_PCanAddr.Text); }
        }

        public void LoadUiWithPCanReaderInfo(PCanReaderInfo _readerInfo)
        {
            ReaderInfo = _readerInfo;
            textBlock_ReaderID.Text = _readerInfo.ReaderID.ToString();
            textBlock_HwInfo.Text = _readerInfo.GetHwInfoString();
            textBlock_FwInfo.Text = _readerInfo.FwInfo;
            textBlock_PCanAddr.Text = string.Format("{0:X2}", _readerInfo.GetPCanAddress());
            textBlock_UhfParamsHEX.Text = _readerInfo.UhfParamsHex;
            textBlock_UhfParams.Text = _readerInfo.GetUhf_ParametersDecoded();
            textBlock_MpcParamsHEX.Text = _readerInfo.GetMpc_ParametersHexToShow();
            textBlock_MpcParams.Text = _readerInfo.GetMpc_ParametersDecoded();
        }
    }
}
