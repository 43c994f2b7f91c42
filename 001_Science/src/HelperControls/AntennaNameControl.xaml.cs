/*
 * Shows one antenna number with an editable name box that holds a gray placeholder while no name
 * is set. AntName reads the placeholder back as an empty string, and the focus handlers clear it
 * when the box is entered and restore it when the box is left empty.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace Science.HelperControls
{
    /// <summary>
    /// Interaction logic for AntennaNameControl.xaml
    /// </summary>
    public partial class AntennaNameControl : UserControl
    {
        /// <summary>
        /// The placeholder doubles as the marker for no name, so a typed name equal to it also
        /// reads back as empty.
        /// </summary>
        private const string EmptyText = "<Enter Antenna Name>";

        public string AntNumber
        {
            get { return textBlock_AntNum.Text; }
            set { textBlock_AntNum.Text = value; }
        }

        public string AntName
        {
            get
            {
                if (textBox_AntName.Text == EmptyText)
                    return "";
                else
                    return textBox_AntName.Text;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    textBox_AntName.Text = EmptyText;
                    textBox_AntName.Foreground = Brushes.Gray;
                }
                else
                    textBox_AntName.Text = value;
            }
        }

        public AntennaNameControl()
        {
            InitializeComponent();
        }

        private void TextBox_AntName_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            if (textBox_AntName.Text == EmptyText)
            {
                textBox_AntName.Text = "";
                textBox_AntName.Foreground = Brushes.Black;
            }
        }

        private void TextBox_AntName_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // Going through the AntName setter restores both the placeholder text and its gray
            // color.
            if(string.IsNullOrEmpty(textBox_AntName.Text))
                AntName = "";
        }
    }
}
