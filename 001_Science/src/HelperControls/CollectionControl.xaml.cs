/*
 * Shows one tag collection as a card with its name, a count header and its tags rendered twice,
 * once in listBox_Bees and once in panel_Bees. LoadUiWithCollectionInfo fills both containers from
 * a TagObservableCollection. SetTagFound runs its work through the UI dispatcher, plays the
 * sb_Found storyboard on border_FoundLED and marks matching tags in panel_Bees. Delete and edit
 * clicks reach the host through events carrying the displayed name, and a delete is reported only
 * after a Yes confirmation. Three PreviewMouseWheel handlers pass wheel turns up to the enclosing
 * element when the inner scroller cannot move further in that direction.
 */
using Science.HelperClasses;
using Science.HelperClasses.CustomEventHandlers;
using Science.XmlClasses;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Science.HelperControls
{
    /// <summary>
    /// Interaction logic for CollectionControl.xaml
    /// </summary>
    public partial class CollectionControl : UserControl
    {
        /// <summary>
        /// When set, the delete confirmation box is owned by this window; when null it is shown
        /// without an owner.
        /// </summary>
        public Window WindowOwner = null;

        /// <summary>
        /// Both events pass the name currently shown in textBlock_CollectionName and are raised
        /// only when a handler is attached.
        /// </summary>
        public event CollectionNameEventHandler DeleteButtonPressed;
        public event CollectionNameEventHandler EditTagsButtonPressed;

        /// <summary>
        /// Reads and writes the displayed text directly, so it is the same string the two events
        /// pass on.
        /// </summary>
        public string CollectionName
        {
            get { return this.textBlock_CollectionName.Text; }
            set { this.textBlock_CollectionName.Text = value; }
        }

        public CollectionControl()
        {
            InitializeComponent();
        }

        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Any answer other than Yes leaves this false, so DeleteButtonPressed is not raised.
            bool l_YesNoDeleteResult = false;

            if (WindowOwner != null)
            {
                l_YesNoDeleteResult = MessageBox.Show(WindowOwner,
                    "Are you sure?",
                    "Delete this collection",
                    MessageBoxButton.YesNo) == MessageBoxResult.Yes;
            }
            else
            {
                l_YesNoDeleteResult = MessageBox.Show("Are you sure?",
                    "Delete this collection",
                    MessageBoxButton.YesNo) == MessageBoxResult.Yes;
            }

            if (l_YesNoDeleteResult)
            {
                if(this.DeleteButtonPressed != null)
                    this.DeleteButtonPressed(this, this.textBlock_CollectionName.Text);
            }
        }

        private void Button_Edit_Click(object sender, RoutedEventArgs e)
        {
            if (this.EditTagsButtonPressed != null)
                this.EditTagsButtonPressed(this, this.textBlock_CollectionName.Text);
        }

        // If the child listbox is the parent scrollviewer is not scrollable, then set this parent UserControl to handle the mousewheel event
        private void ListBox_Bees_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Any exception from the visual tree walk or the re-raise is swallowed, so a wheel
            // turn never throws out of this handler.
            try
            {
                if (e.Handled == false)
                {
                    bool l_SuccessMouseWheel = false;

                    // Walks the ListBox template: the first visual child's first child is expected
                    // to be the ScrollViewer, and any other template shape makes the cast null so
                    // the event is left alone.
                    DependencyObject l_FirstChild = VisualTreeHelper.GetChild((sender as UIElement), 0);
                    if (l_FirstChild != null)
                    {
                        ScrollViewer l_ScrollChild = VisualTreeHelper.GetChild(l_FirstChild, 0) as ScrollViewer;
                        if (l_ScrollChild != null)
                        {
                            // Example: with ScrollableHeight 120, offset 0 and Delta +120 the turn
                            // is forwarded; at offset 60 nothing is forwarded and the list scrolls
                            // itself; at offset 120 only a negative Delta is forwarded.
                            if (l_ScrollChild.ScrollableHeight > 0)
                            {
                                //At the top and scrolling up
                                if (l_ScrollChild.VerticalOffset == 0)
                                {
                                    if (e.Delta > 0)
                                        l_SuccessMouseWheel = true;
                                }
                                //At the bottom and scrolling down
                                else if (l_ScrollChild.VerticalOffset == l_ScrollChild.ScrollableHeight)
                                {
                                    if (e.Delta < 0)
                                        l_SuccessMouseWheel = true;
                                }
                            }
                            else
                            {
                                // Content that fits without scrolling cannot use the wheel, so
                                // every turn goes to the parent.
                                l_SuccessMouseWheel = true;
                            }
                        }
                    }

                    if (l_SuccessMouseWheel)
                    {
                        // Marking the original handled keeps the list from consuming it; a new
                        // bubbling MouseWheelEvent is then raised on the logical parent so an
                        // outer scroller can react.
                        e.Handled = true;

                        MouseWheelEventArgs l_MouseWheelEventArgs = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
                        l_MouseWheelEventArgs.RoutedEvent = UIElement.MouseWheelEvent;
                        l_MouseWheelEventArgs.Source = sender;

                        (((sender as ListBox).Parent) as UIElement).RaiseEvent(l_MouseWheelEventArgs);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// A null collection leaves the UI untouched. Each tag gets two separate
        /// TagCollectionControl instances, one per container, because one element cannot sit in two
        /// parents; items are appended to whatever the containers already hold.
        /// </summary>
        internal void LoadUiWithCollectionInfo(TagObservableCollection _tagObservableCollection)
        {
            if (_tagObservableCollection != null)
            {
                this.textBlock_CollectionName.Text = _tagObservableCollection.CollectionName;

                foreach (TagItemObject tagObject in _tagObservableCollection.MemberObjectList)
                {
                    TagCollectionControl tagCollect = new TagCollectionControl(true);
                    tagCollect.TagID = tagObject.TagSerNo;
                    listBox_Bees.Items.Add(tagCollect);
                }

                foreach (TagItemObject tagObject in _tagObservableCollection.MemberObjectList)
                {
                    TagCollectionControl tagCollect = new TagCollectionControl(true);
                    tagCollect.TagID = tagObject.TagSerNo;
                    panel_Bees.Children.Add(tagCollect);
                }

                // Example header: "Num TAGs: 3". An empty collection is collapsed, while a
                // non-empty one keeps its current expanded state.
                this.expander.Header = String.Format("Num TAGs: {0}", _tagObservableCollection.MemberObjectList.Count);
                if (_tagObservableCollection.MemberObjectList.Count == 0)
                    this.expander.IsExpanded = false;
            }
        }

        internal void SetTagFound(string _tagID)
        {
            // Invoke runs synchronously on the UI thread, so a caller on another thread waits
            // until the highlight has been applied.
            this.Dispatcher.Invoke(
                                 new Action(() =>
                                 {
                                     // FindResource sits outside the try, so a missing sb_Found
                                     // resource throws to the caller.
                                     Storyboard foundStory = (Storyboard)this.FindResource("sb_Found");
                                     foundStory.Begin(this.border_FoundLED);

                                     try
                                     {
                                         // Only panel_Bees is searched, and the copies in
                                         // listBox_Bees are not marked. Every child with an equal
                                         // TagID is marked, and a child that is not a
                                         // TagCollectionControl ends the loop in the empty catch.
                                         foreach (TagCollectionControl tagItem in panel_Bees.Children)
                                         {
                                             if (tagItem.TagID == _tagID)
                                             {
                                                 tagItem.BringIntoView();
                                                 tagItem.SetFound();
                                             }
                                         }
                                     }
                                     catch { } 
                                 })
                                 );
        }

        /// <summary>
        /// The panel's turn is always handed to its logical parent as a bubbling MouseWheel event,
        /// with no check of scroll position.
        /// </summary>
        private void Panel_Bees_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            e.Handled = true;

            MouseWheelEventArgs eventArgs = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            eventArgs.RoutedEvent = UIElement.MouseWheelEvent;
            eventArgs.Source = sender;

            (((sender as StackPanel).Parent) as UIElement).RaiseEvent(eventArgs);
        }

        /// <summary>
        /// Uses the same edge test as the ListBox handler, applied directly to a ScrollViewer
        /// sender: a turn is forwarded to its logical parent only at the top going up, at the
        /// bottom going down, or when there is nothing to scroll. Unlike that handler, it has no
        /// try/catch and no check of e.Handled.
        /// </summary>
        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            bool l_SuccessMouseWheel = false;

            ScrollViewer l_ScrollChild;
            // A sender of any other type leaves the flag false, so the event is not touched.
            if ((l_ScrollChild = sender as ScrollViewer) != null)
            {
                if (l_ScrollChild.ScrollableHeight > 0)
                {
                    //At the top and scrolling up
                    if (l_ScrollChild.VerticalOffset == 0)
                    {
                        if (e.Delta > 0)
                            l_SuccessMouseWheel = true;
                    }
                    //At the bottom and scrolling down
                    else if (l_ScrollChild.VerticalOffset == l_ScrollChild.ScrollableHeight)
                    {
                        if (e.Delta < 0)
                            l_SuccessMouseWheel = true;
                    }
                }
                else
                {
                    l_SuccessMouseWheel = true;
                }
            }

            if (l_SuccessMouseWheel)
            {
                e.Handled = true;

                MouseWheelEventArgs l_MouseWheelEventArgs = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
                l_MouseWheelEventArgs.RoutedEvent = UIElement.MouseWheelEvent;
                l_MouseWheelEventArgs.Source = sender;

                (((sender as ScrollViewer).Parent) as UIElement).RaiseEvent(l_MouseWheelEventArgs);
            }
        }
    }
}
