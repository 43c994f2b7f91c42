/*
 * Hosts one CollectionControl per tag collection inside the root panel and relays their delete and
 * edit-tags requests upward as its own events, each carrying the collection name.
 * LoadUiWithCollections builds the children and wires their events. SetFound and the delete
 * handler later find children by matching CollectionName. The foreach loops cast every child of
 * root to CollectionControl, so root must hold nothing else.
 */
using Science.HelperClasses;
using Science.HelperClasses.CustomEventHandlers;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Science.HelperControls
{
    /// <summary>
    /// Interaction logic for CollectionListControl.xaml
    /// </summary>
    public partial class CollectionListControl : UserControl
    {
        /// <summary>
        /// Handed to each child created in LoadUiWithCollections, so it must be set before that
        /// call.
        /// </summary>
        public Window WindowOwner;

        public event CollectionNameEventHandler DeleteButtonPressed;
        public event CollectionNameEventHandler EditTagsButtonPressed;

        public CollectionListControl()
        {
            InitializeComponent();
        }

        private void Button_AddNewCollection_Click(object sender, RoutedEventArgs e)
        {
            // The add-new button reuses EditTagsButtonPressed and passes null as the collection
            // name.
            if (this.EditTagsButtonPressed != null)
                this.EditTagsButtonPressed(this, null);
        }

        /// <summary>
        /// Appends controls to root without clearing it first, so a second call adds further
        /// controls alongside the existing ones.
        /// </summary>
        internal void LoadUiWithCollections(ObservableCollection<TagObservableCollection> _collectionsObservable)
        {
            CollectionControl c;
            foreach (TagObservableCollection c_in in _collectionsObservable)
            {
                c = new CollectionControl()
                {
                    WindowOwner = this.WindowOwner
                };
                c.LoadUiWithCollectionInfo(c_in);
                c.DeleteButtonPressed += new CollectionNameEventHandler(CollectionControl_DeleteButtonPressed);
                c.EditTagsButtonPressed += new CollectionNameEventHandler(CollectionControl_EditTagsButtonPressed);
                this.root.Children.Add(c);
            }
        }

        internal void SetFound(string _collectionName, string _tagID)
        {
            // Every child whose name matches is handled, not only the first.
            foreach (CollectionControl c in this.root.Children)
            {
                if (c.CollectionName == _collectionName)
                {
                    c.BringIntoView();
                    // Runs the layout pass queued by BringIntoView before the tag is marked.
                    this.scrollViewer.UpdateLayout();
                    c.SetTagFound(_tagID);
                }
            }
        }

        private void CollectionControl_EditTagsButtonPressed(object _sender, string _collectionName)
        {
            if (this.EditTagsButtonPressed != null)
                this.EditTagsButtonPressed(this, _collectionName);
        }

        private void CollectionControl_DeleteButtonPressed(object _sender, string _collectionName)
        {
            // Only the first child with a matching name is removed. When none matches, nothing is
            // removed and DeleteButtonPressed is not raised.
            CollectionControl c = null;
            foreach (CollectionControl c_in in this.root.Children)
            {
                if (c_in.CollectionName == _collectionName)
                {
                    c = c_in;
                    break;
                }
            }
            if (c != null)
            {
                root.Children.Remove(c);
                if (this.DeleteButtonPressed != null)
                    this.DeleteButtonPressed(this, _collectionName);
            }
        }
    }
}
