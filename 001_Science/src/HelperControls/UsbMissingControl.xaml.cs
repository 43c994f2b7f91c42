/*
 * Tells the user that a USB drive is missing and offers a refresh button that raises
 * RefreshButtonPressed so the owner can rescan. When the platform check passes and uninitialised
 * removable drives are passed in, it also lists them and lets the user set one up. Setting up
 * creates the folder tree on the chosen drive and writes the default settings files one after
 * another. On success it shows a message and raises the refresh event.
 */
using microsensys.DevTools.Serializer;
using Science.HelperClasses;
using Science.XmlClasses;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using microsensys.DevTools;
using microsensys.DevTools.HostControl.Settings;

namespace Science.HelperControls
{
    /// <summary>
    /// Interaction logic for UsbMissingControl.xaml
    /// </summary>
	public partial class UsbMissingControl : UserControl
	{
        /// <summary>
        /// Used as the owner of the success message box.
        /// </summary>
        Window m_WindowOwner = null;

        /// <summary>
        /// Kept in the same order as the combo box items, so SelectedIndex indexes both.
        /// </summary>
        List<DriveInfo> m_EmptyRemovableDrives = new List<DriveInfo>();

        private UsbMissingControl()
        {
            this.InitializeComponent();
                
            // The empty-drive section starts hidden; only the public constructor shows it.
            this.grid_EmptyDrives.Visibility = Visibility.Collapsed;
        }

        public UsbMissingControl(Window _owner, DriveInfo[] _notInitializedDrives) : this()
        {
            this.m_WindowOwner = _owner;

            if ((microsensys.DevTools.Platform.IsMSSComputer) && (_notInitializedDrives != null) && (_notInitializedDrives.Length != 0))
            {
                this.m_EmptyRemovableDrives.AddRange(_notInitializedDrives);

                string _driveString;
                foreach(DriveInfo _drive in this.m_EmptyRemovableDrives)
                {
                    // For example, "E:\ (DATA)" with a volume label and "E:\" without one.
                    if (!string.IsNullOrEmpty(_drive.VolumeLabel))
                        _driveString = string.Format("{0} ({1})", _drive.Name, _drive.VolumeLabel);
                    else
                        _driveString = string.Format("{0}", _drive.Name);

                    this.comboBox_UsbDrives.Items.Add(_driveString);
                }

                // Grows by 100 to make room for the drive section.
                this.Height += 100;

                this.grid_EmptyDrives.Visibility = Visibility.Visible;
                // With several drives the user must choose, so nothing is preselected and the init
                // button does nothing until one is picked. A single drive is selected and the list
                // is locked.
                if (this.comboBox_UsbDrives.Items.Count > 1)
                {
                    this.comboBox_UsbDrives.IsEnabled = true;
                }
                else
                {
                    this.comboBox_UsbDrives.IsEnabled = false;
                    if (this.comboBox_UsbDrives.SelectedIndex < 0)
                        this.comboBox_UsbDrives.SelectedIndex = 0;
                }
            }
        }

        public event EventHandler RefreshButtonPressed;

        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Raised with null event args.
            if (RefreshButtonPressed != null)
                RefreshButtonPressed(this, null);
        }

        private void Button_InitSelectedEmptyDrive_Click(object sender, RoutedEventArgs e)
        {
            int drivIndex = this.comboBox_UsbDrives.SelectedIndex;
            if (drivIndex >= 0)
            {
                try
                {
                    // DriveInfo.Name ends with a backslash, e.g. "E:\", so appending places the
                    // folder at the drive root. A failed create returns silently.
                    if (!Folder.Exists(this.m_EmptyRemovableDrives[drivIndex].Name + "iID®DataCaptureSoftware\\"))
                    {
                        if (!Folder.Create(this.m_EmptyRemovableDrives[drivIndex].Name + "iID®DataCaptureSoftware\\"))
                            return;
                    }

                    if (!Folder.Exists(this.m_EmptyRemovableDrives[drivIndex].Name + "iID®DataCaptureSoftware\\Settings\\"))
                    {
                        if (!Folder.Create(this.m_EmptyRemovableDrives[drivIndex].Name + "iID®DataCaptureSoftware\\Settings\\"))
                            return;
                    }

                    XmlClasses.Settings _settings = new XmlClasses.Settings();
                    microsensys.DevTools.HostControl.Settings.UdpLoggingSettings udpLoggingSettings = new microsensys.DevTools.HostControl.Settings.UdpLoggingSettings();
                    CloudSettings _cloudSettings = new CloudSettings();
                    CollectionsSettings _collectionSettings = new CollectionsSettings();
                    // Each file is written only if the one before it saved. A failure stops the
                    // chain without a message, and any files already written stay.
                    if (_settings.Save(this.m_EmptyRemovableDrives[drivIndex].Name + "iID®DataCaptureSoftware\\Settings\\")==true)
                    {
                        if (XML.SaveToXML<microsensys.DevTools.HostControl.Settings.UdpLoggingSettings>(this.m_EmptyRemovableDrives[drivIndex].Name + "iID®DataCaptureSoftware\\Settings\\UDPLoggingSettings.xml", udpLoggingSettings) == true)
                        {
                            if (XML.SaveToXML<CloudSettings>(this.m_EmptyRemovableDrives[drivIndex].Name + "iID®DataCaptureSoftware\\Settings\\CloudSettings.xml", _cloudSettings) == true)
                            {
                                if (_collectionSettings.Save(this.m_EmptyRemovableDrives[drivIndex].Name + "iID®DataCaptureSoftware\\Settings\\") == true)
                                {
                                    // Refresh is raised after the message so the owner rescans the
                                    // drives.
                                    MessageBox.Show(this.m_WindowOwner, "Drive " + this.comboBox_UsbDrives.SelectedItem.ToString() + " initialized");
                                    if (RefreshButtonPressed != null)
                                        RefreshButtonPressed(this, null);
                                }
                            }
                        }
                    }
                }
                catch { }
            }
        }
    }
}
