/*
 * Exposes a remote host's address, port and enabled flag as properties backed directly by two text
 * boxes and a check box; values pass through as text without checks.
 */
using System.Windows;

namespace Science.HelperControls
{
    /// <summary>
    /// Interaction logic for UdpRemoteHostControl.xaml
    /// </summary>
    public partial class UdpRemoteHostControl
    {
        public UdpRemoteHostControl()
        {
            InitializeComponent();
        }

        public string Address
        {
            get
            {
                return this.textBox_Address.Text;
            }

            set
            {
                this.textBox_Address.Text = value;
            }
        }

        public string Port
        {
            get
            {
                return this.textBox_Port.Text;
            }

            set
            {
                this.textBox_Port.Text = value;
            }
        }

        public bool RemoteHostEnabled
        {
            get
            {
                // IsChecked is a nullable bool, and the cast throws InvalidOperationException if
                // the box is in its undetermined state.
                return (bool)this.checkBox_Enabled.IsChecked;
            }

            set
            {
                this.checkBox_Enabled.IsChecked = value;
            }
        }
    }
}
