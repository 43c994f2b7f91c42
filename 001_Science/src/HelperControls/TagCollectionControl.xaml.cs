/*
 * Shows one tag ID with a picture chosen from the ID, a found indicator and an optional delete
 * button. Setting TagID updates the text and the picture, and SetFound plays the sb_Found
 * storyboard on the LED border. Deleting removes the control from its parent panel and then raises
 * Removed with the ID.
 */
using System;
using System.Windows;

namespace Science.HelperControls
{
    /// <summary>
    /// Interaction logic for TagCollectionControl.xaml
    /// </summary>
    public partial class TagCollectionControl
    {
        public TagCollectionControl(bool _hideDeleteButton = false)
        {
            this.InitializeComponent();

            // With the flag set the delete button is collapsed, so the user has no way to remove
            // this entry.
            if (_hideDeleteButton == true)
                this.button_Delete.Visibility = Visibility.Collapsed;
        }

        public string TagID
        {
            get
            {
                return this.textBlock_ID.Text;
            }
            set
            {
                this.textBlock_ID.Text = value;
                try
                {
                    // Uses the same mapping as TagItemObject.TagImageName: characters 9 and 10
                    // pick the picture. A null ID or one shorter than 11 characters throws here;
                    // the exception is swallowed, so the text changes but the previous picture
                    // stays.
                    switch (value[9])
                    {
                        case 'B':
                            switch (value[10])
                            {
                                case 'B':
                                    this.image.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Science;component/Resources/honeybee.png"));
                                    break;
                                case 'C':
                                    this.image.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Science;component/Resources/honeycomb.png"));
                                    break;
                                case 'H':
                                    this.image.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Science;component/Resources/box-hive.png"));
                                    break;
                                default:
                                    this.image.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Science;component/Resources/unknown.png"));
                                    break;
                            }
                            break;
                        case 'K':
                        case 'M':
                            this.image.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Science;component/Resources/TELID.png"));
                            break;
                        default:
                            this.image.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Science;component/Resources/unknown.png"));
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        
        /// <summary>
        /// Handlers receive the removed tag ID after the control has already left its parent.
        /// </summary>
        public event HelperClasses.CustomEventHandlers.TagIdEventHandler Removed;

        public void SetFound()
        {
            // Dispatcher.Invoke lets other threads call this method; the storyboard starts on the
            // UI thread while the caller waits.
            this.Dispatcher.Invoke(new Action(() =>
            {
                System.Windows.Media.Animation.Storyboard _sbFound = (System.Windows.Media.Animation.Storyboard)this.FindResource("sb_Found");
                _sbFound.Begin(this.border_FoundLED);
            }));
        }

        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            // The ID is read first. The parent must be a Panel for the cast to succeed.
            string _tmpTagID = this.TagID;

            //Remove Control from Parent:
            ((System.Windows.Controls.Panel)this.Parent).Children.Remove(this);

            //Raise Event:
            if (this.Removed != null)
                this.Removed(this, _tmpTagID);
        }
    }
}
