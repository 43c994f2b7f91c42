/*
 * Edits one tag collection through a name box, a live member count, a last-added status line and a
 * root panel of TagCollectionControl items whose Removed events are wired up.
 * LoadUiFromCollectionInfo fills it from either a CollectionInfo or a TagObservableCollection.
 * AddNewTagToCollection and SetTagBelongsToOtherCollection then report each incoming tag. Name
 * edits, Back, emptying and single removals reach the host through events carrying the current
 * name. Default brushes are captured on Loaded so that warning colours can later be reverted.
 */
using Science.HelperClasses;
using Science.HelperClasses.CustomEventHandlers;
using Science.XmlClasses;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Science.HelperControls
{
    /// <summary>
    /// Interaction logic for CollectionEditControl.xaml
    /// </summary>
    public partial class CollectionEditControl : UserControl
    {
        /// <summary>
        /// When set, the empty-list confirmation box is owned by this window.
        /// </summary>
        public Window WindowOwner = null;

        // TextBox background
        private Brush m_TextBoxBackground;
        /// <summary>
        /// Both brushes are captured only in UserControl_Loaded and stay null until then, so the
        /// background restores rely on Loaded having run.
        /// </summary>
        private Brush m_TextBlockBackground;


        #region EVENTS
        /// <summary>
        /// Each event is raised only when a handler is attached; TagRemoved also carries the
        /// removed tag id.
        /// </summary>
        public event CollectionNameEventHandler CollectionNameChanged;
        public event CollectionNameEventHandler BackButtonPressed;
        public event CollectionNameEventHandler CollectionEmptied;
        public event CollectionNameAndTagIdEventHandler TagRemoved;
        #endregion
        #region FIELDS
        /// <summary>
        /// Read-only here; the name comes from LoadUiFromCollectionInfo or from typing.
        /// </summary>
        public string CollectionName
        {
            get { return this.textBox_CollectionName.Text; }
        }
        #endregion
        #region CLASS METHODS
        public CollectionEditControl()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            textBox_CollectionName.Focus();

            // Saved before any warning colour can be applied, so these hold the XAML defaults.
            this.m_TextBoxBackground = textBox_CollectionName.Background;
            this.m_TextBlockBackground = textBlock_LastAdded.Background;
        }
        #endregion
        #region UI HANDLERS
        private void TextBox_CollectionName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any edit clears the coral state set by SetCollectionNameError. The host hears of
            // every change, including the one caused when LoadUiFromCollectionInfo sets Text.
            textBox_CollectionName.Background = this.m_TextBoxBackground;

            if (this.CollectionNameChanged != null)
                this.CollectionNameChanged(this, this.CollectionName);
        }

        private void Button_Back_Click(object sender, RoutedEventArgs e)
        {
            if (this.BackButtonPressed != null)
                this.BackButtonPressed(this, this.textBox_CollectionName.Text);
        }

        private void Button_EmptyList_Click(object sender, RoutedEventArgs e)
        {
            bool  l_YesNoDeleteResult = false;

            if (WindowOwner != null)
            {
                l_YesNoDeleteResult = MessageBox.Show(WindowOwner,
                    "Are you sure?",
                    "Empty this collection",
                    MessageBoxButton.YesNo) == MessageBoxResult.Yes;
            }
            else
            {
                l_YesNoDeleteResult = MessageBox.Show("Are you sure?",
                    "Empty this collection",
                    MessageBoxButton.YesNo) == MessageBoxResult.Yes;
            }

            if (l_YesNoDeleteResult)
            {
                // Only the on-screen items are cleared and the count becomes "0"; no TagRemoved is
                // raised per tag, and the host gets a single CollectionEmptied instead.
                this.root.Children.Clear();
                this.textBlock_Count.Text = this.root.Children.Count.ToString();

                if (this.CollectionEmptied != null)
                    this.CollectionEmptied(this, this.CollectionName);
            }
        }

        /// <summary>
        /// The count comes from the source list, not from root, and items are appended to any
        /// already present. Each item's Removed is wired so later removals update the count.
        /// </summary>
        internal void LoadUiFromCollectionInfo(CollectionInfo _collectionSettings)
        {
            this.textBox_CollectionName.Text = _collectionSettings.Name;
            this.textBlock_Count.Text = _collectionSettings.TagSerNoList.Count.ToString();

            foreach (string tagSerNo in _collectionSettings.TagSerNoList)
            {
                TagCollectionControl tagCollectControl = new TagCollectionControl(false);
                tagCollectControl.TagID = tagSerNo;
                tagCollectControl.Removed += TagCollectionControl_Removed;

                this.root.Children.Add(tagCollectControl);
            }
        }

        /// <summary>
        /// Works the same as the CollectionInfo overload, reading ids from each TagItemObject.
        /// </summary>
        internal void LoadUiFromCollectionInfo(TagObservableCollection _tagObservableCollection)
        {
            this.textBox_CollectionName.Text = _tagObservableCollection.CollectionName;
            this.textBlock_Count.Text = _tagObservableCollection.MemberObjectList.Count.ToString();

            foreach (TagItemObject tagObject in _tagObservableCollection.MemberObjectList)
            {
                TagCollectionControl tagCollectControl = new TagCollectionControl(false);
                tagCollectControl.TagID = tagObject.TagSerNo;
                tagCollectControl.Removed += TagCollectionControl_Removed;

                this.root.Children.Add(tagCollectControl);
            }
        }


        public void AddNewTagToCollection(string _tagID)
        {
            // A tag already present is not added again: it is marked found, scrolled into view and
            // shown as last added, with the count left unchanged. Matching is by exact string
            // equality.
            foreach (TagCollectionControl tagItem in root.Children)
            {
                if (tagItem.TagID == _tagID)
                {
                    tagItem.SetFound();
                    tagItem.BringIntoView();

                    this.textBlock_LastAdded.Text = _tagID;
                    this.textBlock_LastAdded.Background = this.m_TextBlockBackground;
                    return;
                }
            }

            // Example: with 3 items, a new id makes root hold 4 and the count read "4", and the
            // status line's background reverts from any salmon warning.
            TagCollectionControl tagCollectControl = new TagCollectionControl(false);
            tagCollectControl.TagID = _tagID;
            tagCollectControl.Removed += TagCollectionControl_Removed;

            this.root.Children.Add(tagCollectControl);

            this.textBlock_LastAdded.Text = _tagID;
            this.textBlock_LastAdded.Background = this.m_TextBlockBackground;
            this.textBlock_Count.Text = this.root.Children.Count.ToString();
        }

        public void SetTagBelongsToOtherCollection(string _tagID, string _collectionName)
        {
            // The status line turns salmon until the next AddNewTagToCollection call restores the
            // saved brush.
            this.textBlock_LastAdded.Text = "<Tag \"" + _tagID + "\" cannot be added. Already belongs to \"" + _collectionName + "\">";
            this.textBlock_LastAdded.Background = Brushes.LightSalmon;
        }

        private void TagCollectionControl_Removed(object sender, string _tagIdRemoved)
        {
            // The count is reread from root.Children when Removed is raised, so it reflects
            // whatever the panel holds at that moment.
            this.textBlock_Count.Text = this.root.Children.Count.ToString();

            if (this.TagRemoved != null)
                this.TagRemoved(this, this.CollectionName, _tagIdRemoved);
        }

        internal void SetCollectionNameError()
        {
            // The box stays coral until the next text change in it resets the background.
            this.textBox_CollectionName.Background = Brushes.LightCoral;
        }
        #endregion
    }
}
