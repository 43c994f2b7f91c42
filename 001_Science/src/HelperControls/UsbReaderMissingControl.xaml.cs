/*
 * Shows a fixed message that USB communication with the device failed, and raises
 * RetryUsbButtonPressed with null event args when its button is clicked.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Science.HelperControls
{
    /// <summary>
    /// Interaction logic for UsbReaderMissingControl.xaml
    /// </summary>
    public partial class UsbReaderMissingControl : UserControl
    {
        public UsbReaderMissingControl()
        {
            InitializeComponent();
            this.textBlock_Title.Text = "USB communication with\nPENsolid\nis not possible";
        }
        public event EventHandler RetryUsbButtonPressed;
        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.RetryUsbButtonPressed != null)
                this.RetryUsbButtonPressed(this, null);
        }
    }
}
