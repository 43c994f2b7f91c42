/*
 * Keeps one PCanReaderControl per reader ID inside the root panel. Adding a reader whose ID is
 * already shown refreshes that control, scrolls it into view and flashes it instead of adding a
 * second one. The getters return each shown reader's info and its ID–address pair in panel order.
 */
using Science.HelperClasses;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Science.HelperControls
{
    /// <summary>
    /// Interaction logic for PCanReaderListControl.xaml
    /// </summary>
    public partial class PCanReaderListControl : UserControl
    {
        public PCanReaderListControl()
        {
            InitializeComponent();
        }

        internal void  AddPCanReaderControl(PCanReaderInfo _PCanReaderInfo)
        {
            // Each child of root is cast to PCanReaderControl, so the panel must hold only those
            // controls.
            foreach(PCanReaderControl _pcanReaderControl in this.root.Children)
            {
                if (_pcanReaderControl.ReaderID == _PCanReaderInfo.ReaderID)
                {
                    _pcanReaderControl.LoadUiWithPCanReaderInfo(_PCanReaderInfo);
                    _pcanReaderControl.BringIntoView();
                    //Flash the existing reader control:
                    try
                    { 
                        System.Windows.Media.Animation.ColorAnimation ca = new System.Windows.Media.Animation.ColorAnimation();
                        ca.From = System.Windows.Media.Colors.LightGreen;
                        ca.To = System.Windows.Media.Colors.Transparent;

                        ca.Duration = new Duration(TimeSpan.FromSeconds(2));
                        // A new transparent brush is set before the animation, so it runs on a
                        // brush created here. The flash fades from light green to transparent over
                        // two seconds, and any failure is ignored.
                        _pcanReaderControl.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent);
                        _pcanReaderControl.Background.BeginAnimation(System.Windows.Media.SolidColorBrush.ColorProperty, ca);
                    }
                    catch{}
                    return;
                }
            }
            PCanReaderControl _newPcanReaderControl = new PCanReaderControl();
            _newPcanReaderControl.LoadUiWithPCanReaderInfo(_PCanReaderInfo);
            this.root.Children.Add(_newPcanReaderControl);
        }

        internal void ClearControlList()
        {
            while (this.root.Children.Count > 0)
                this.root.Children.RemoveAt(0);
        }

        public PCanReaderInfo[] GetCurrentReaderList()
        {
            List<PCanReaderInfo> _result = new List<PCanReaderInfo>();

            foreach (PCanReaderControl _readerControl in this.root.Children)
                _result.Add(_readerControl.ReaderInfo);

            return _result.ToArray();
        }

        public List<UsedPCanAddress> GetCurrentUsedPCanAddressList()
        {
            List<UsedPCanAddress> _result = new List<UsedPCanAddress>();

            foreach (PCanReaderControl _readerControl in this.root.Children)
            {
                // One pair per shown control, read from the control's own properties; duplicate
                // addresses are kept as they are.
                _result.Add(new UsedPCanAddress() { ReaderID = _readerControl.ReaderID, PCanAddress = _readerControl.PCanAddress });
            }

            return _result;
        }
    }
}
