using Science;
using System;
using System.ComponentModel;
using System.Windows;

namespace ScienceHost
{
    /// <summary>
    /// Shows the plug-in and closes when the plug-in reports it is done (its Back button on the
    /// start view).
    /// </summary>
    public partial class MainWindow : Window
    {
        private const string SwVersion = "1.0.0";

        private readonly ScienceControl m_ScienceControl;
        private bool m_Closing;

        public MainWindow()
        {
            InitializeComponent();

            // The plug-in gets this window as owner of its message boxes and the window's
            // taskbar item for its progress.
            m_ScienceControl = new ScienceControl(SwVersion, this, this.TaskbarItemInfo);
            m_ScienceControl.ControlDisposedEvent += this.ScienceControl_ControlDisposedEvent;
            this.root_Container.Children.Add(m_ScienceControl);
        }

        private void ScienceControl_ControlDisposedEvent(object sender, EventArgs e)
        {
            // The plug-in raises this again when it is unloaded while the window closes.
            if (!m_Closing)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The plug-in may refuse (pending changes the user keeps): then the window stays open.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (!m_ScienceControl.Dispose())
            {
                e.Cancel = true;
                return;
            }
            m_Closing = true;
        }
    }
}
