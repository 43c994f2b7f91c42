/*
 * Hosts a start screen with three buttons, each of which swaps one sub-control (controller
 * settings, collections or reader configuration) into root_Container and hides the button grid.
 * Each sub-control's ControlDisposedEvent is wired to ControlDisposedEventHandler, which empties
 * the container, restores the start view and drops the sub-control references. Before a
 * sub-control is left through the back button or Dispose, CouldDisposeControls asks each live
 * sub-control whether it may be disposed, and any refusal keeps the view open. When no sub-control
 * is shown, the back button raises this control's own ControlDisposedEvent instead.
 */
using microsensys.DevTools;
using Science.Properties;
using Science.Subcontrols;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Science
{
    /// <summary>
    /// Interaction logic for ScienceControl.xaml
    /// </summary>
    public partial class ScienceControl : UserControl
    {

        #region Fields
        /// <summary>
        /// Passed unchanged to every sub-control constructor; these are set only by the public
        /// constructor, after the chained private constructor has built the visual tree.
        /// </summary>
        readonly private string m_SwVersion;
        readonly private Window m_WindowOwner;
        readonly private System.Windows.Shell.TaskbarItemInfo m_WindowTaskbarProgress;

        /// <summary>
        /// Each is set when its button opens a sub-control and all three are reset to null together
        /// in ControlDisposedEventHandler; CouldDisposeControls skips the null ones.
        /// </summary>
        private ControllerSettingsControl m_ControllerControl;
        private CollectionsControl m_CollectionsControl;
        private ReaderConfigControl m_ReaderConfigControl;
        #endregion


        #region Events
        /// <summary>
        /// Raised with null EventArgs when this control unloads, or when back is pressed while the
        /// start view is showing.
        /// </summary>
        public event EventHandler? ControlDisposedEvent;
        #endregion


        #region Startup methods
        /// <summary>
        /// Default app constructor
        /// </summary>
        private ScienceControl()
        {
            // Must run before the lines below, because the named elements they use exist only once
            // the XAML is loaded.
            InitializeComponent();

            this.button_Back.Content = (Image)this.FindResource("startScreenshot");
            this.textBlock_controllerButton.Text = "Connect the BEEstorage from iID®controller to your computer to configure parameters used by iID®science DataCaptureSoftware";
            this.textBlock_collectionsButton.Text = "Connect both BEEstorage from iID®controller and your iID®PENsolid to your computer via USB to define the BEE collections/populations used in your iID®science research\n(for easier data ananlysis)";
            this.textBlock_readerButton.Text = "Configure the Hardware connected to your iID®science \"network\"";
        }

        /// <summary>
        /// Constructor with DigiTRANS kernel processes parameters
        /// </summary>
        /// <param name="_swVersion"></param>
        /// <param name="_windowOnwer"></param>
        /// <param name="_windowTaskbarProgress"></param>
        public ScienceControl(string _swVersion, Window _windowOnwer, System.Windows.Shell.TaskbarItemInfo _windowTaskbarProgress) : this()
        {
            m_SwVersion = _swVersion;
            m_WindowOwner = _windowOnwer;
            m_WindowTaskbarProgress = _windowTaskbarProgress;
        }

        /// <summary>
        /// This happens on the control Unload event -> clear all children components
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removes from index 0 until the collection is empty, so every hosted sub-control is
            // detached before subscribers are notified.
            while (this.root_Container.Children.Count > 0)
            {
                this.root_Container.Children.RemoveAt(0);
            }
            ControlDisposedEvent?.Invoke(this, null);
        }
        #endregion


        #region User Control methods
        /// <summary>
        /// Returns the CouldDisposeControls result: false when any live sub-control reports that it
        /// cannot be disposed, true otherwise, including when none is open.
        /// </summary>
        public bool Dispose()
        {
            return CouldDisposeControls();
        }

        public void ShowStartupView(bool _show)
        {
            if (_show)
            {
                if (this.grid_Buttons.Visibility != Visibility.Visible)
                {
                    this.grid_Buttons.Visibility = Visibility.Visible;
                }
                this.button_Back.Content = (Image)this.FindResource("startScreenshot");

                try
                {
                    // Clears the progress indicator on the owner window's taskbar entry when
                    // returning to the start view.
                    m_WindowTaskbarProgress.ProgressState = System.Windows.Shell.TaskbarItemProgressState.None;
                }
                catch { } //just set the value -> not crucial
            }
            else
            {
                if (this.grid_Buttons.Visibility != Visibility.Collapsed)
                {
                    this.grid_Buttons.Visibility = Visibility.Collapsed;
                }
                this.button_Back.Content = (Image)this.FindResource("scienceScreenshot");
            }
        }
        #endregion


        #region Cmds and binded events
        private void Button_ControllerSettings_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new sub-control is built on each click. If its constructor throws, the empty
                // catch leaves the start view as it was, because ShowStartupView(false) has not
                // run yet.
                m_ControllerControl = new ControllerSettingsControl(m_SwVersion, m_WindowOwner);
                // Subscribing before the control is shown lets the sub-control close itself and
                // return to the start view through the shared handler.
                m_ControllerControl.ControlDisposedEvent += new EventHandler(ControlDisposedEventHandler);

                ShowStartupView(false);
                root_Container.Children.Add(m_ControllerControl);
            }
            catch
            {
            }
        }

        private void Button_Collections_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same flow as the controller button, except that the taskbar progress object is
                // also handed to the sub-control.
                m_CollectionsControl = new CollectionsControl(m_SwVersion, m_WindowOwner, m_WindowTaskbarProgress);
                m_CollectionsControl.ControlDisposedEvent += new EventHandler(ControlDisposedEventHandler);

                ShowStartupView(false);
                root_Container.Children.Add(m_CollectionsControl);
            }
            catch
            {
            }
        }

        private void Button_ReaderConfig_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same flow again; this sub-control also receives the taskbar progress object.
                m_ReaderConfigControl = new ReaderConfigControl(m_SwVersion, m_WindowOwner, m_WindowTaskbarProgress);
                m_ReaderConfigControl.ControlDisposedEvent += new EventHandler(ControlDisposedEventHandler);

                ShowStartupView(false);
                root_Container.Children.Add(m_ReaderConfigControl);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Button on Back image click handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Back_Click(object sender, RoutedEventArgs e)
        {
            // A non-empty container means a sub-control is open, so back returns to the start view
            // instead of closing this control.
            if (this.root_Container.Children.Count > 0)
            {
                //try to close this control
                if (!CouldDisposeControls())
                {
                    return;
                }
                // Reuses the path a sub-control takes when it closes itself; the handler does not
                // read its arguments.
                ControlDisposedEventHandler(null, null);
            }
            else
            {
                //close the whole control
                ControlDisposedEvent?.Invoke(this, null);
                // Clearing all subscribers after raising the event means a later Unloaded does not
                // notify them a second time.
                ControlDisposedEvent = null;
            }
        }
        #endregion
    

        #region Helpful methods
        /// <summary>
        /// Checks the sub-controls in a fixed order (controller, collections, reader) and returns
        /// false at the first one whose CanBeDisposed is false. The collections and reader controls
        /// have DisposeCommunication called once they agree; the controller control has no such
        /// call.
        /// </summary>
        private bool CouldDisposeControls()
        {
            if (m_ControllerControl != null)
            {
                if (!m_ControllerControl.CanBeDisposed)
                {
                    return false;
                }
            }
            if (m_CollectionsControl != null)
            {
                if (!m_CollectionsControl.CanBeDisposed)
                {
                    return false;
                }
                m_CollectionsControl.DisposeCommunication();
            }
            if (m_ReaderConfigControl != null)
            {
                if (!m_ReaderConfigControl.CanBeDisposed)
                {
                    return false;
                }
                m_ReaderConfigControl.DisposeCommunication();
            }
            return true;
        }

        /// <summary>
        /// Shared by every sub-control's ControlDisposedEvent and by the back button; sender and e
        /// are ignored.
        /// </summary>
        private void ControlDisposedEventHandler(object? sender, EventArgs? e)
        {
            //close the children control
            while (this.root_Container.Children.Count > 0)
            {
                this.root_Container.Children.RemoveAt(0);
            }

            ShowStartupView(true);

            // Nulling the references keeps CouldDisposeControls from consulting controls that are
            // no longer shown.
            m_ControllerControl = null;
            m_CollectionsControl = null;
            m_ReaderConfigControl = null;
        }
    #endregion

    }
}
