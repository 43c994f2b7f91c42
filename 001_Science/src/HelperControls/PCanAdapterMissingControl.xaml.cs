/*
 * Notice shown when the PCAN adapter cannot be reached. It sets its title in code and raises
 * RetryUsbButtonPressed when its button is clicked, leaving the retry itself to the subscriber.
 */
using microsensys.DevTools;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Science.HelperControls
{
    /// <summary>
    /// Interaction logic for PCanAdapterMissingControl.xaml
    /// </summary>
    public partial class PCanAdapterMissingControl : UserControl
    {
        public event EventHandler RetryUsbButtonPressed;

        public PCanAdapterMissingControl()
        {
            InitializeComponent();

            this.textBlock_Title.Text = "Communication with PCAN adapter\nis not possible";
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Raised with null event args.
            if (this.RetryUsbButtonPressed != null)
                this.RetryUsbButtonPressed(this, null);
        }
    }
}
