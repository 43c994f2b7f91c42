/*
 * Frames a hardware-missing notice: the second constructor first builds the XAML content through
 * the parameterless one, then places the given control inside root_Container.
 */
using System.Windows;
using System.Windows.Controls;

namespace Science.HelperControls
{
    /// <summary>
    /// Interaction logic for HardwareMissingControl.xaml
    /// </summary>
    public partial class HardwareMissingControl : UserControl
    {
        public HardwareMissingControl()
        {
            InitializeComponent();
        }

        public HardwareMissingControl(UserControl _uc)
            : this()
        {
            this.root_Container.Children.Add(_uc);
        }
    }
}
