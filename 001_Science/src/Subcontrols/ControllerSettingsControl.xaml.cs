/*
 * Edits controller, UDP logging and cloud settings that are stored on a removable drive. When
 * shown, it scans the ready removable drives and loads the first one whose three settings files
 * all load, then copies their values into the form's controls. If no drive loads, an overlay lists
 * the drives without the application folder and retries when its refresh button is pressed. The
 * three settings fields hold the values last loaded, and the pending-change checks compare the
 * controls against them. Save writes the control values back into those same objects and
 * serializes each one to the drive selected in the combo box, whose item index matches the
 * initialized-drive list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Science;
using Science.HelperControls;
using Science.XmlClasses;


namespace Science.Subcontrols
{
    /// <summary>
    /// Lógica de interacción para ControllerSettingsControl.xaml
    /// </summary>
    public partial class ControllerSettingsControl : UserControl
    {
        private readonly string m_SwVersion;
        /// <summary>
        /// Owner window for every message box here, and also passed to the missing-drive overlay.
        /// </summary>
        private readonly Window m_WindowOwner;

        /// <summary>
        /// Replaced on every load attempt by LoadUiFromDriveIndex, and null until the first one.
        /// The save step and the pending-change check both skip this group while it is null.
        /// </summary>
        private Settings                                m_ControllerSettings;
        private microsensys.DevTools.HostControl.Settings.UdpLoggingSettings    m_UdpSettings;
        private CloudSettings                           m_CloudSettings;

        /// <summary>
        /// Returns true when nothing is pending or the user accepts losing it. The controller, UDP
        /// and cloud groups are checked in that order, each with its own prompt, so up to three
        /// prompts can appear; answering No to any of them returns false at once.
        /// </summary>
        public bool CanBeDisposed
        {
            get
            {
                //Check if ControllerSettings are for saving
                if (ControllerSettingsPendingChanges())
                {
                    //Changes of controller settings pending...
                    if (MessageBox.Show(m_WindowOwner, "Changes pending... Ignore?", "Changes pending...", MessageBoxButton.YesNo) == MessageBoxResult.No)
                        return false;
                }

                if (UdpSettingsPendingChanges())
                {
                    //Changes of UDP settings pending...
                    if (MessageBox.Show(m_WindowOwner, "Changes pending... Ignore?", "Changes pending...", MessageBoxButton.YesNo) == MessageBoxResult.No)
                        return false;
                }

                if (CloudSettingsPendingChanges())
                {
                    //Changes of Cloud settings pending...
                    if (MessageBox.Show(m_WindowOwner, "Changes pending... Ignore?", "Changes pending...", MessageBoxButton.YesNo) == MessageBoxResult.No)
                        return false;
                }

                //Nothing to save or User wants to ignore them:
                return true;
            }
        }
        /// <summary>
        /// Raised from UserControl_Unloaded with null event arguments.
        /// </summary>
        public event EventHandler ControlDisposedEvent;

        /// <summary>
        /// Ready removable drives that have the application folder at their root. The combo box is
        /// filled from this list in order, so combo index i always addresses element i here when
        /// building load and save paths.
        /// </summary>
        private List<System.IO.DriveInfo> m_InitializedRemovableDrives = new List<DriveInfo>();
        /// <summary>
        /// Ready removable drives without the application folder; they are handed to the
        /// missing-drive overlay.
        /// </summary>
        private List<System.IO.DriveInfo> m_EmptyRemovableDrives = new List<DriveInfo>();
        /// <summary>
        /// Set to true after the first successful load. From then on UpdateUsbDrivesComboBox
        /// re-attaches the selection handler after rebuilding the list; before that the selection
        /// handler stays detached.
        /// </summary>
        private bool m_UsbDrivesHandlerAttached;

        private ControllerSettingsControl()
        {
            // Must run first, because every named control used below is created by the XAML here.
            InitializeComponent();

            //In the release version we shall not let each profile to change the GPIO1 and GPIO2...
            stackPanel_GpioOut1.Visibility = Visibility.Collapsed;
            // These panels stay collapsed only until the matching GPIO check box becomes checked,
            // including when a load sets it, because the Checked handlers make them visible again.
            stackPanel_GpioOut2.Visibility = Visibility.Collapsed;

            //Not supported in this version... will be a log folder per day...
            //Thus, hard-coding this to false
            comboBox_LogSplit.IsEnabled = false;

            #region Help messages

            // The help texts are fixed strings; TextBlock_Description_IsVisibleChanged hides this
            // main text while a section description is visible.
            textBlock_DescriptionMain.Text = "Configure here the parameters used by iID®science DataCaptureSoftware";

            textBlock_DescriptionFilterDuplicates.Text =
                            "Filter Duplicates\n" +
                            "Using this feature, redundancy repeated log entries can be reduced over a defined time.\n" +
                            "\tFor example, if a bee stays on scan range for 5 seconds: if the filter is enabled, only one log entry is generated, otherwise multiple (5-20) log entries will be written.";

            textBlock_DescriptionMpc.Text =
                            "MPC mode\n" +
                            "ENABLED = MPC\n" +
                            "\tRecommended for AEB.C2D\n" +
                            "DISABLED = DOC\n" +
                            "\tRecommended for IND0906/INDpro8\n" +
                            "\n" +
                            "MPC mode: Readers automatically scan and collect internally the information of found bees. " +
                            "Information is collected by iID®controller after the defined time is elapsed.\n" +
                            "DOC mode: The iID®controller polls each reader and obtain the available bees in that exact moment in time. " +
                            "While a reader is being polled, the other readers connected to the system are waiting (idle).";

            textBlock_DescriptionLogParams.Text = "Logging parameters\n" +
                            "Select parameters on how the logging is divided, how big (maximum) each file can be,and define the separators to be used (decimal and list)";

            textBlock_DescriptionRegionalParams.Text = "Regional parameters\n" +
                            "Select the time zone to be used by the system, as well as the time format to be used in display";
                            
            textBlock_DescriptionDailySchedule.Text = "Daily schedule parameters\n" +
                            "Enable a daily scan schedule when the scan should take place.\n" +
                            "\n" +
                            "(iID®DataCaptureSoftware > v01.08)";

            textBlock_DescriptionGpio.Text = "GPIO parameters\n" +
                            "Select behavoir for GPIO interface (only supported by latest versions of iID®controller)\n" +
                            "\n" +
                            "(iID®DataCaptureSoftware > v01.08)";

            textBlock_DescriptionUdpLogging.Text = "UDP Logging\n" +
                            "Enable UDP logging and configure its parameters. Add and remove destinations where UDP frames will be sent.";

            textBlock_DescriptionCloudLogging.Text = "Cloud Logging\n" +
                            "Enable Cloud logging and configure its parameters.";

            textBlock_DescriptionAntennaNames.Text = "Antenna Names\n" +
                            "In this section, the current system information (iID®controller serial number, software and software version) and a list of connected readers is shown.\n" +
                            "It is also possible to define a name for each of the available antennas in the system.";

            #endregion


            // Shows the current culture's separators for reference. For example, an en-US system
            // shows "." and ",", while de-DE shows "," and ";".
            textBlock_SystemDecimalSeparator.Text = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            textBlock_SystemListSeparator.Text = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;


            // Each item shows the zone's display name and keeps TimeZoneInfo.Id in Tag. Loading
            // and saving match on Tag, never on the displayed text.
            foreach (TimeZoneInfo tzi in TimeZoneInfo.GetSystemTimeZones())
            {
                comboBox_TimeZone.Items.Add(
                    new ComboBoxItem()
                    {
                        Content = tzi.DisplayName,
                        Tag = tzi.Id
                    });
            }

            // The tracer is started here, before the Loaded and Unloaded handlers write to it.
            microsensys.DevTools.Tracer.Initialize("iID® BEE suite tools\\Science\\iID®controller");
            microsensys.DevTools.Tracer.WriteLine("DevTools: v" + microsensys.DevTools.Version.GetDevToolsVersion);
        }            //No default constructor (x2)
        /// <summary>
        /// Chains to the private constructor, so the controls and the time-zone list exist before
        /// the owner and version are stored.
        /// </summary>
        public ControllerSettingsControl( string _swVersion, Window _windowOwner) : this()
        {
            m_SwVersion = _swVersion;
            m_WindowOwner = _windowOwner;
        }

        /// <summary>
        /// Runs each time the control is shown. It rebuilds the drive lists and tries to load
        /// settings; if no drive loads, it stacks an overlay on top of root.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            microsensys.DevTools.Tracer.WriteLine("Loaded called");

            try
            {
                // Must come before the load attempt, because the attempt reads only
                // m_InitializedRemovableDrives, which this call rebuilds.
                RefreshRemovableDrives();

                if (!TryToLoadSettingsFromFoundDrives())
                {
                    // The overlay receives a snapshot array of the drives without the application
                    // folder, taken at this moment.
                    var usbMissingControl = new UsbMissingControl(m_WindowOwner, m_EmptyRemovableDrives.ToArray());

                    //Register the Button click event
                    usbMissingControl.RefreshButtonPressed += UsbMissingControl_RefreshButtonPressed;

                    //"Present" a new UsbMissing control as overlay over all other controls
                    root.Children.Add(new HardwareMissingControl(usbMissingControl));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only traced here, so the form stays usable without loaded
                // settings.
                microsensys.DevTools.Tracer.WriteLine(ex.ToString());
                microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
            }
        }       //Triggered when the UserControl is shown
        /// <summary>
        /// Retries the same scan and load as UserControl_Loaded, but only removes the overlay when
        /// a drive actually loads.
        /// </summary>
        private void UsbMissingControl_RefreshButtonPressed(object sender, EventArgs e)
        {
            microsensys.DevTools.Tracer.WriteLine("UsbMissingControl_RefreshButtonPressed raised");

            try
            {
                RefreshRemovableDrives();

                if (TryToLoadSettingsFromFoundDrives())
                {
                    // The overlay was the last child added to root in UserControl_Loaded, so
                    // removing the last child takes it away.
                    root.Children.RemoveAt(root.Children.Count - 1);
                }
            }
            catch (Exception ex)
            {
                microsensys.DevTools.Tracer.WriteLine(ex.ToString());
                microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
            }
        }
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            microsensys.DevTools.Tracer.WriteLine("Unloaded called");

            // The null-conditional call does nothing when nobody is subscribed.
            ControlDisposedEvent?.Invoke(this, null);
        }      //Triggered when UserControl is hidden


        /// <summary>
        /// Attached only after the first successful load. It reloads every control from the newly
        /// selected drive, replacing any unsaved edits in the form.
        /// </summary>
        private void ComboBox_UsbDrives_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            microsensys.DevTools.Tracer.WriteLine("ComboBox_UsbDrives_SelectionChanged called");

            try
            {
                // An index of -1 returns false inside LoadUiFromDriveIndex, so clearing the
                // selection also ends in the error message below.
                if (!LoadUiFromDriveIndex((sender as ComboBox).SelectedIndex))
                {
                    // The inner try keeps the trace from throwing when SelectedItem is null; the
                    // message box is shown either way.
                    try
                    {
                        microsensys.DevTools.Tracer.WriteLine("Error loading settings from drive " + (sender as ComboBox).SelectedIndex +
                            " (" + (sender as ComboBox).SelectedItem.ToString() + ")"
                            );
                    }
                    catch {}

                    MessageBox.Show(m_WindowOwner, "Error loading settings from selected drive", "Error");
                }
            }
            catch (Exception ex)
            {
                microsensys.DevTools.Tracer.WriteLine(ex.ToString());
                microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
            }
        }
        /// <summary>
        /// Shared handler for the section descriptions. Whenever one becomes visible, the main
        /// description collapses; when it hides, the main description returns.
        /// </summary>
        private void TextBlock_Description_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((sender as TextBlock).Visibility == Visibility.Visible)
                textBlock_DescriptionMain.Visibility = Visibility.Collapsed;
            else
                textBlock_DescriptionMain.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Rebuilds the drive lists and the combo box without a direct load. A load can still
        /// follow inside UpdateUsbDrivesComboBox when the handler is attached and the selected
        /// drive text has changed.
        /// </summary>
        private void Button_RefreshDrivesOnly_Click(object sender, RoutedEventArgs e)
        {
            microsensys.DevTools.Tracer.WriteLine("Button_RefreshDrivesOnly pressed");

            try
            {
                RefreshRemovableDrives();
            }
            catch (Exception ex)
            {
                microsensys.DevTools.Tracer.WriteLine(ex.ToString());
                microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
            }
        }
        /// <summary>
        /// Saves the groups in a fixed order: controller, UDP, then cloud. A controller error stops
        /// the save. A UDP or cloud error asks the user, where Yes continues with the next group
        /// and No stops.
        /// </summary>
        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            microsensys.DevTools.Tracer.WriteLine("Button_Save pressed");

            //Checks before save:
            if (comboBox_UsbDrives.SelectedIndex<0)
            {
                MessageBox.Show(m_WindowOwner, "Please select the desired iID®BEE storage (USB drive)...", "!!!");
                return;
            }

            //Change values from UI in 3 settings (if available)
            if (m_ControllerSettings != null)
            {
                try
                {
                    microsensys.DevTools.Tracer.WriteLine("Updating ControllerSettings");
                    
                    // Filter duplicates:
                    m_ControllerSettings.FilterDuplicates.Enable = checkBox_FilterDuplicates.IsChecked.Value;
                    // int.Parse throws FormatException on non-numeric text such as "5s". The catch
                    // below then reports the error and returns before any file is written.
                    m_ControllerSettings.FilterDuplicates.TimeToFilter_Seconds = int.Parse(textBox_FilterDuplicatesTimeSeconds.Text);
                    
                    // MPC Mode
                    m_ControllerSettings.MpcParameters.Enable = checkBox_MpcMode.IsChecked.Value;
                    m_ControllerSettings.MpcParameters.DataGetDelay_Seconds = int.Parse(textBox_MpcObtainCycleTimeSeconds.Text);
                    
                    // LOG parameters:
                    m_ControllerSettings.LogParameters.FileSplittingSize_MB = int.Parse(textBox_FileSizeMB.Text);
                    m_ControllerSettings.LogParameters.DecimalSeparator = textBox_DecimalSeparator.Text;
                    m_ControllerSettings.LogParameters.ListSeparator = textBox_ListSeparator.Text;

                    // The two separators are compared as strings, and equal values block the save.
                    // For example, "," in both boxes stops here with a message and nothing is
                    // written.
                    if(m_ControllerSettings.LogParameters.DecimalSeparator.CompareTo(m_ControllerSettings.LogParameters.ListSeparator)==0)
                    {
                        microsensys.DevTools.Tracer.WriteLine("Decimal separator = list separator!");
                        MessageBox.Show(m_WindowOwner, "List and decimal separator must be different!", "!!!");
                        return;
                    }

                    // Time zone:
                    if (comboBox_TimeZone.SelectedIndex >= 0)
                        m_ControllerSettings.RegionalParameters.SelectedTimeZoneId = (string)(comboBox_TimeZone.SelectedItem as ComboBoxItem).Tag;
                    else
                    {
                        //Time zone not set, set it to UTC:
                        m_ControllerSettings.RegionalParameters.SelectedTimeZoneId = TimeZoneInfo.Utc.Id;
                    }

                    // Time format:
                    m_ControllerSettings.RegionalParameters.Display_Use24hFormat = (comboBox_TimeFormat.SelectedIndex == 0);


                    m_ControllerSettings.DailyScheduleParameters.Enabled = checkBox_DailySchedule.IsChecked.Value;

                    // The box holds a local clock time. DateTime.Parse of text like "08:30" gives
                    // today's date with an unspecified kind, which ToUniversalTime treats as
                    // local. At UTC+2 this stores "06:30", using today's offset.
                    DateTime todayScanOn = DateTime.Parse(textBox_DailyScheduleOnTime.Text).ToUniversalTime();
                    m_ControllerSettings.DailyScheduleParameters.ScanOnUtcTime = todayScanOn.ToString("HH:mm");

                    DateTime todayScanOff = DateTime.Parse(textBox_DailyScheduleOffTime.Text).ToUniversalTime();
                    m_ControllerSettings.DailyScheduleParameters.ScanOffUtcTime = todayScanOff.ToString("HH:mm");


                    m_ControllerSettings.GpioParameters.Out1.Enabled = checkBox_GpioOut1.IsChecked.Value;
                    m_ControllerSettings.GpioParameters.Out1.HighWhenBeeDetected = checkBox_GpioOut1_SetHigh.IsChecked.Value;
                    m_ControllerSettings.GpioParameters.Out1.ResetTimeout_ms = int.Parse(textBox_GpioOut1_ResetMs.Text);
                    m_ControllerSettings.GpioParameters.Out1.TagSerNoToCompare = textBox_GpioOut1_CompareTagSerNo.Text;
                    m_ControllerSettings.GpioParameters.Out1.TagCollectionToCompare = textBox_GpioOut1_CompareTagCollection.Text;

                    m_ControllerSettings.GpioParameters.Out2.Enabled = checkBox_GpioOut2.IsChecked.Value;
                    m_ControllerSettings.GpioParameters.Out2.HighWhenBeeDetected = checkBox_GpioOut2_SetHigh.IsChecked.Value;
                    m_ControllerSettings.GpioParameters.Out2.ResetTimeout_ms = int.Parse(textBox_GpioOut2_ResetMs.Text);
                    m_ControllerSettings.GpioParameters.Out2.TagSerNoToCompare = textBox_GpioOut2_CompareTagSerNo.Text;
                    m_ControllerSettings.GpioParameters.Out2.TagCollectionToCompare = textBox_GpioOut2_CompareTagCollection.Text;

                    // Antenna Names
                    m_ControllerSettings.AntennaNameList.Clear();
                    // The stored antenna names are replaced completely by what the panel returns,
                    // so names removed in the panel are not kept.
                    m_ControllerSettings.AntennaNameList.AddRange(antNamesPanel.GetAntennaSettings());


                    // Drive Name ends with a backslash, for example "E:\", so the path becomes the
                    // Settings folder inside the application folder on that drive. The settings
                    // object receives the folder, not a file name.
                    if (!m_ControllerSettings.Save($"{m_InitializedRemovableDrives[comboBox_UsbDrives.SelectedIndex].Name}iID®DataCaptureSoftware\\Settings\\"))
                    {
                        microsensys.DevTools.Tracer.WriteLine("Error saving...");
                        MessageBox.Show(m_WindowOwner, "Error saving ControllerSettings...", "!!!");
                        return;
                    }
                    else
                    {
                        microsensys.DevTools.Tracer.WriteLine("ControllerSettings saved");
                    }
                }
                catch (Exception ex)
                {
                    microsensys.DevTools.Tracer.WriteLine(ex.ToString());
                    microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
                    MessageBox.Show(m_WindowOwner, "Error saving ControllerSettings...", "!!!");
                    return;
                }
            }    //ControllerSettings saving...


            //Change settings from UI in UdpSettings:
            if (m_UdpSettings != null)
            {
                try
                {
                    microsensys.DevTools.Tracer.WriteLine("Updating UDPlogging settings");
                    
                    m_UdpSettings.Enabled = checkBox_UdpLogging.IsChecked.Value;
                    m_UdpSettings.LocalPort = int.Parse(textBox_UdpLocalPort.Text);
                    m_UdpSettings.ThreadIdleTime_ms = int.Parse(textBox_UdpIdleTime.Text);

                    m_UdpSettings.RemoteHostList.Clear();
                    // Every child of the panel is cast to UdpRemoteHostControl, and each port text
                    // must parse as an integer or the catch below runs.
                    foreach (UdpRemoteHostControl control in panelUdpDestinations.Children)
                    {
                        m_UdpSettings.RemoteHostList.Add(new microsensys.DevTools.Logging.UdpLogger.RemoteHostToSend()
                        {
                            Address = control.Address,
                            Port = int.Parse(control.Port),
                            Enabled = control.RemoteHostEnabled
                        });
                    }

                    // UDP settings go to a fixed XML file name in the same Settings folder that
                    // LoadUiFromDriveIndex reads.
                    if (!microsensys.DevTools.Serializer.XML.SaveToXML(
                            $"{m_InitializedRemovableDrives[comboBox_UsbDrives.SelectedIndex].Name}iID®DataCaptureSoftware\\Settings\\UDPLoggingSettings.xml",
                            m_UdpSettings)
                    )
                    {
                        microsensys.DevTools.Tracer.WriteLine("Error saving...");
                        // Yes falls through to the cloud step below; No ends the save here.
                        if (MessageBox.Show(m_WindowOwner, "Error saving UdpSettings...", "!!!", MessageBoxButton.YesNo) == MessageBoxResult.No)
                            return;
                    }
                    microsensys.DevTools.Tracer.WriteLine("UDPlogging Settings saved");
                }
                catch (Exception ex)
                {
                    // The same Yes/No choice applies when an exception is thrown; on Yes the
                    // exception is traced and the save continues with the cloud step.
                    if (MessageBox.Show(m_WindowOwner, "Error saving UdpSettings...", "!!!", MessageBoxButton.YesNo) == MessageBoxResult.No)
                        return;

                    microsensys.DevTools.Tracer.WriteLine(ex.ToString());
                    microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
                }
            }   //UDP settings saving


            //Change settings from UI in cloud Settings:
            if (m_CloudSettings != null)
            {
                try
                {
                    microsensys.DevTools.Tracer.WriteLine("Updating CloudSettings");

                    m_CloudSettings.LogEnabled = checkBox_CloudLogging.IsChecked.Value;

                    // Only LogEnabled is taken from the UI; all other cloud values are written
                    // back as they were loaded.
                    if (!m_CloudSettings.Save($"{m_InitializedRemovableDrives[comboBox_UsbDrives.SelectedIndex].Name}iID®DataCaptureSoftware\\Settings\\"))
                    {
                        microsensys.DevTools.Tracer.WriteLine("Error saving...");
                        if (MessageBox.Show(m_WindowOwner, "Error saving CloudSettings...", "!!!", MessageBoxButton.YesNo) == MessageBoxResult.No)
                            return;
                    }
                    microsensys.DevTools.Tracer.WriteLine("Cloud settings saved");
                }
                catch (Exception ex)
                {
                    if (MessageBox.Show(m_WindowOwner, "Error saving CloudSettings...", "!!!", MessageBoxButton.YesNo) == MessageBoxResult.No)
                        return;

                    microsensys.DevTools.Tracer.WriteLine(ex.ToString());
                    microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
                }
            }    //Cloud settings saving

        }
        /// <summary>
        /// Setting MpcMode false and FilterDuplicates true fires their Checked and Unchecked
        /// handlers, which enable the filter time box and disable the MPC check box. The values
        /// only change the form; nothing is written until Save is pressed.
        /// </summary>
        private void Button_DefaultDoc_Click(object sender, RoutedEventArgs e)
        {
            //Default for DOC mode (Without MPC)
            checkBox_MpcMode.IsChecked = false;
            checkBox_FilterDuplicates.IsChecked = true;
            textBox_FilterDuplicatesTimeSeconds.Text = "5";
            comboBox_UsbDrives.SelectedIndex = 0;
            textBox_FileSizeMB.Text = "10";
            textBox_DecimalSeparator.Text = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            textBox_ListSeparator.Text = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;
        }
        /// <summary>
        /// The mirror image of Button_DefaultDoc_Click. Checking MPC mode disables the filter check
        /// box through CheckBox_MpcMode_Checked, and the cycle time is set to 15 seconds.
        /// </summary>
        private void Button_DefaultMpc_Click(object sender, RoutedEventArgs e)
        {
            //Default for MPC mode (Without DOC)
            checkBox_FilterDuplicates.IsChecked = false;
            checkBox_MpcMode.IsChecked = true;
            textBox_MpcObtainCycleTimeSeconds.Text = "15";
            comboBox_UsbDrives.SelectedIndex = 0;
            textBox_FileSizeMB.Text = "10";
            textBox_DecimalSeparator.Text = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            textBox_ListSeparator.Text = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;
        }

        /// <summary>
        /// Keeps filter duplicates and MPC mode from both being on. Unchecking MPC on the next line
        /// fires CheckBox_MpcMode_Unchecked synchronously, which re-enables this check box; only
        /// afterwards is the MPC box disabled.
        /// </summary>
        private void CheckBox_FilterDuplicates_Checked(object sender, RoutedEventArgs e)
        {
            textBox_FilterDuplicatesTimeSeconds.IsEnabled = true;

            textBlock_MpcNotSupported.Visibility = Visibility.Visible;
            checkBox_MpcMode.IsChecked = false;
            checkBox_MpcMode.IsEnabled = false;
        }   //Makes sure that MpcMode = disabled!
        /// <summary>
        /// Re-enables the MPC check box but leaves it unchecked, so the user has to turn MPC on
        /// explicitly.
        /// </summary>
        private void CheckBox_FilterDuplicates_Unchecked(object sender, RoutedEventArgs e)
        {
            textBox_FilterDuplicatesTimeSeconds.IsEnabled = false;

            textBlock_MpcNotSupported.Visibility = Visibility.Hidden;
            checkBox_MpcMode.IsEnabled = true;
        }
        /// <summary>
        /// Mirrors CheckBox_FilterDuplicates_Checked. Unchecking the filter fires its Unchecked
        /// handler before the filter box is disabled.
        /// </summary>
        private void CheckBox_MpcMode_Checked(object sender, RoutedEventArgs e)
        {
            textBox_MpcObtainCycleTimeSeconds.IsEnabled = true;

            textBlock_FilterNotSupported.Visibility = Visibility.Visible;
            checkBox_FilterDuplicates.IsChecked = false;
            checkBox_FilterDuplicates.IsEnabled = false;
        }           //Makes sure that Filter duplicates = disabled!
        private void CheckBox_MpcMode_Unchecked(object sender, RoutedEventArgs e)
        {
            textBox_MpcObtainCycleTimeSeconds.IsEnabled = false;

            textBlock_FilterNotSupported.Visibility = Visibility.Hidden;
            checkBox_FilterDuplicates.IsEnabled = true;
        }

        /// <summary>
        /// Copies the current culture's separators into the editable boxes, the same values shown
        /// by the read-only text blocks.
        /// </summary>
        private void Button_CopySystemSeparators_Click(object sender, RoutedEventArgs e)
        {
            textBox_DecimalSeparator.Text = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            textBox_ListSeparator.Text = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;
        }

        /// <summary>
        /// The on and off time boxes can only be edited while the daily schedule is enabled. Their
        /// text is still parsed on save either way.
        /// </summary>
        private void CheckBox_DailySchedule_Checked(object sender, RoutedEventArgs e)
        {
            textBox_DailyScheduleOnTime.IsEnabled = true;
            textBox_DailyScheduleOffTime.IsEnabled = true;
        }
        private void CheckBox_DailySchedule_Unchecked(object sender, RoutedEventArgs e)
        {
            textBox_DailyScheduleOnTime.IsEnabled = false;
            textBox_DailyScheduleOffTime.IsEnabled = false;
        }

        /// <summary>
        /// Shows the GPIO 1 panel and refreshes its description. The text-changed handler ignores
        /// its arguments, so calling it with nulls is enough.
        /// </summary>
        private void CheckBox_GpioOut1_Checked(object sender, RoutedEventArgs e)
        {
            stackPanel_GpioOut1.Visibility = Visibility.Visible;
            textBlock_Gpio1CompareDetails.Visibility = Visibility.Visible;

            TextBox_GpioOut1_Compare_TextChanged(null, null);
        }
        /// <summary>
        /// Hidden keeps the description's layout space, while Collapsed frees the panel's space.
        /// </summary>
        private void CheckBox_GpioOut1_Unchecked(object sender, RoutedEventArgs e)
        {
            stackPanel_GpioOut1.Visibility = Visibility.Collapsed;
            textBlock_Gpio1CompareDetails.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Same as the GPIO 1 handler, applied to the GPIO 2 controls.
        /// </summary>
        private void CheckBox_GpioOut2_Checked(object sender, RoutedEventArgs e)
        {
            stackPanel_GpioOut2.Visibility = Visibility.Visible;
            textBlock_Gpio2CompareDetails.Visibility = Visibility.Visible;

            TextBox_GpioOut2_Compare_TextChanged(null, null);
        }
        private void CheckBox_GpioOut2_Unchecked(object sender, RoutedEventArgs e)
        {
            stackPanel_GpioOut2.Visibility = Visibility.Collapsed;
            textBlock_Gpio2CompareDetails.Visibility = Visibility.Hidden;
        }


        /// <summary>
        /// Picks the description from the two compare boxes. With both empty, every detection
        /// applies. With only the serial empty, a collection match applies; for example, an empty
        /// serial and a filled collection gives the collection text. Any non-empty serial gives the
        /// exact-match text, whatever the collection holds.
        /// </summary>
        private void TextBox_GpioOut1_Compare_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(textBox_GpioOut1_CompareTagSerNo.Text) &&
                string.IsNullOrEmpty(textBox_GpioOut1_CompareTagCollection.Text)
               )
            {
                textBlock_Gpio1CompareDetails.Text = "Nothing to compare --> Set for each BEE";
                return;
            }
            else if(string.IsNullOrEmpty(textBox_GpioOut1_CompareTagSerNo.Text))
            {
                textBlock_Gpio1CompareDetails.Text = "Set when any BEE from collection found";
                return;
            }
            else
            {
                textBlock_Gpio1CompareDetails.Text = "Set only when exact BEE below found";
                return;
            }
        }
        /// <summary>
        /// Same three cases as the GPIO 1 handler, read from the GPIO 2 boxes.
        /// </summary>
        private void TextBox_GpioOut2_Compare_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(textBox_GpioOut2_CompareTagSerNo.Text) &&
                string.IsNullOrEmpty(textBox_GpioOut2_CompareTagCollection.Text)
               )
            {
                textBlock_Gpio2CompareDetails.Text = "Nothing to compare --> Set for each BEE";
                return;
            }
            else if (string.IsNullOrEmpty(textBox_GpioOut2_CompareTagSerNo.Text))
            {
                textBlock_Gpio2CompareDetails.Text = "Set when any BEE from collection found";
                return;
            }
            else
            {
                textBlock_Gpio2CompareDetails.Text = "Set only when exact BEE below found";
                return;
            }
        }


        /// <summary>
        /// Clears and rebuilds both drive lists, then refreshes the combo box from the initialized
        /// list. Any drive that is not both removable and ready is ignored.
        /// </summary>
        private void RefreshRemovableDrives()
        {
            microsensys.DevTools.Tracer.WriteLine("RefreshRemovableDrives");

            m_InitializedRemovableDrives.Clear();
            m_EmptyRemovableDrives.Clear();

            // IsReady is checked before any folder listing, because reading the folders of a drive
            // without media throws.
            var driveList = DriveInfo.GetDrives()
                .Where(x => x.DriveType == DriveType.Removable)
                .ToList()

                //All USB drives... Must also be ready so that the next .Contains() will not fail as exception:
                .FindAll(x => x.IsReady == true);

            microsensys.DevTools.Tracer.WriteLine("Filtered only drives \"Ready\". Count="+ driveList.Count);


            foreach (DriveInfo di in driveList)
            {
                // A drive counts as initialized only when a root folder with exactly the
                // application folder's name is present.
                if (microsensys.DevTools.Folder.GetDirectoryNames(di.Name).Contains("iID®DataCaptureSoftware"))
                {
                    //Initialized with iID®DataCaptureSoftware installed:
                    m_InitializedRemovableDrives.Add(di);
                }
                else
                {
                    //(Not yet) initialized BEE-stick:
                    m_EmptyRemovableDrives.Add(di);
                }
            }
            // Only initialized drives reach the combo box, which keeps its indexes aligned with
            // m_InitializedRemovableDrives.
            UpdateUsbDrivesComboBox(m_InitializedRemovableDrives);
        }

        //Updates the USB drives Drop-Down-List
        private void UpdateUsbDrivesComboBox(List<System.IO.DriveInfo> _removableDrives)
        {
            // Rebuilds the combo box from the given drives, keeps the previous selection when the
            // same text reappears, and loads a drive only when the selection now shows a different
            // drive.
            microsensys.DevTools.Tracer.WriteLine("UpdateUsbDrivesComboBox");

            // Display text of the previous selection, for example "E:\ (LABEL)", or empty when
            // nothing was selected.
            var oldDrive = "";

            if (comboBox_UsbDrives.SelectedIndex>=0)
            {
               try
               {
                    oldDrive = comboBox_UsbDrives.SelectedItem as string;
               }
               catch{ }
            }

            // Detached so that clearing and refilling the items cannot start a load from a
            // half-built list.
            comboBox_UsbDrives.SelectionChanged -= ComboBox_UsbDrives_SelectionChanged;
            comboBox_UsbDrives.Items.Clear();

            string driveName;

            foreach (DriveInfo di in _removableDrives)
            {
                if (!string.IsNullOrEmpty(di.VolumeLabel))
                {
                    // The text depends on the volume label as well as the drive letter, so a drive
                    // whose label changed is not reselected by text.
                    driveName = string.Format("{0} ({1})", di.Name, di.VolumeLabel);
                }
                else
                {
                    driveName = string.Format("{0}", di.Name);
                }

                comboBox_UsbDrives.Items.Add(driveName);

                // Restores the previous selection by matching its display text.
                if (driveName == oldDrive)
                {
                    comboBox_UsbDrives.SelectedIndex = comboBox_UsbDrives.Items.Count - 1;
                }
            }

            // With zero or one entry there is nothing to choose, so the box is disabled and the
            // single entry is selected when nothing else is.
            if (comboBox_UsbDrives.Items.Count <= 1)
            {
                comboBox_UsbDrives.IsEnabled = false;
                if (comboBox_UsbDrives.SelectedIndex < 0)
                    comboBox_UsbDrives.SelectedIndex = 0;
            }
            else
            {
                comboBox_UsbDrives.IsEnabled = true;
            }

            // The handler comes back only after a first successful load. Before that, loading is
            // driven by UserControl_Loaded and the overlay's refresh button.
            if (m_UsbDrivesHandlerAttached)
            {
                comboBox_UsbDrives.SelectionChanged += ComboBox_UsbDrives_SelectionChanged;
                // Because the handler was detached while the items changed, a newly chosen drive
                // is loaded by calling it directly. For example, if "E:\" was removed and only
                // "F:\" remains, index 0 is selected silently and F is then loaded here.
                if (comboBox_UsbDrives.SelectedIndex >= 0 && (comboBox_UsbDrives.SelectedItem as string) != oldDrive)
                    ComboBox_UsbDrives_SelectionChanged(comboBox_UsbDrives, null);
            }
        }

        /// <summary>
        /// Tries each initialized drive in list order and stops at the first one whose settings all
        /// load and fill the UI. It returns false when the list is empty or every drive fails.
        /// </summary>
        private bool TryToLoadSettingsFromFoundDrives()
        {
            if (m_InitializedRemovableDrives.Count == 0)
                return false;

            //Try to load Settings from found removable drive(s)
            for (int i = 0; i < m_InitializedRemovableDrives.Count; i++)
            {
                // A failed attempt still leaves the controls and fields partly overwritten; the
                // next index, or a later success, replaces them again.
                if (LoadUiFromDriveIndex(i))
                {
                    //User interface loaded from file

                    //Update to the index with valid settings
                    comboBox_UsbDrives.SelectedIndex = i;

                    //Activate the event listener (only once)
                    comboBox_UsbDrives.SelectionChanged -= ComboBox_UsbDrives_SelectionChanged;
                    // Removing before adding keeps exactly one subscription, even when this runs
                    // again from the overlay's refresh button. The index is set above while the
                    // handler is detached, so it does not trigger a second load.
                    comboBox_UsbDrives.SelectionChanged += ComboBox_UsbDrives_SelectionChanged;
                    m_UsbDrivesHandlerAttached = true;

                    //Exit with TRUE (all settings found)
                    return true;
                }
            }

            //Invalid drive index supplied (no settings loaded...)
            return false;
        }
        /// <summary>
        /// Loads the controller, UDP and cloud settings from the drive at _index, and any missing
        /// one returns false. Hardware info is optional. After that, every control is filled from
        /// the loaded objects, and those objects become the baseline for the pending-change checks.
        /// </summary>
        private bool LoadUiFromDriveIndex(int _index)
        {
            microsensys.DevTools.Tracer.WriteLine("LoadUiFromDriveIndex --> " + _index);

            //Invalid index (no removable drives found...)
            if (_index < 0)
                return false;


            //Load the ControllerSettings, UdpSettings and CloudSettings and check if they are valid...
            m_ControllerSettings = Settings.Load($"{m_InitializedRemovableDrives[_index].Name}iID®DataCaptureSoftware\\Settings\\");
            // Each settings field is replaced here before the next check, so a failure further
            // down leaves this field holding the new drive's data.
            if (m_ControllerSettings == null)   //Invalid Controller settings...
                return false;

            // Reads the fixed UDP XML file that Button_Save_Click writes.
            if (!microsensys.DevTools.Serializer.XML.LoadFromXML(
                $"{m_InitializedRemovableDrives[_index].Name}iID®DataCaptureSoftware\\Settings\\UDPLoggingSettings.xml",
                out m_UdpSettings)
            )
                return false;

            m_CloudSettings = CloudSettings.Load($"{m_InitializedRemovableDrives[_index].Name}iID®DataCaptureSoftware\\Settings\\");
            if (m_CloudSettings == null)   //Invalid Cloud settings...
                return false;


            //Load hardware info (not critical if loading fails...)
            HardwareInfo hardwareInfo = HardwareInfo.Load($"{m_InitializedRemovableDrives[_index].Name}iID®DataCaptureSoftware\\");
            
            

            //Load data from the XML files into user controls:
            try
            {
                // Filter duplicates:
                checkBox_FilterDuplicates.IsChecked = m_ControllerSettings.FilterDuplicates.Enable;
                textBox_FilterDuplicatesTimeSeconds.Text = m_ControllerSettings.FilterDuplicates.TimeToFilter_Seconds.ToString();

                // MPC mode
                checkBox_MpcMode.IsChecked = m_ControllerSettings.MpcParameters.Enable;
                textBox_MpcObtainCycleTimeSeconds.Text = m_ControllerSettings.MpcParameters.DataGetDelay_Seconds.ToString();

                // LogParams
                textBox_FileSizeMB.Text = m_ControllerSettings.LogParameters.FileSplittingSize_MB.ToString();
                textBox_DecimalSeparator.Text = m_ControllerSettings.LogParameters.DecimalSeparator;
                textBox_ListSeparator.Text = m_ControllerSettings.LogParameters.ListSeparator;

                // Regional params
                for (int i = 0; i < comboBox_TimeZone.Items.Count; i++)
                {
                    // Matches on the Tag (zone Id). When no zone matches, the previous selection
                    // in the combo box is kept.
                    if ((comboBox_TimeZone.Items[i] as ComboBoxItem).Tag.ToString().CompareTo(m_ControllerSettings.RegionalParameters.SelectedTimeZoneId) == 0)
                    {
                        comboBox_TimeZone.SelectedIndex = i;
                        break;
                    }
                }

                if(m_ControllerSettings.RegionalParameters.Display_Use24hFormat==true)
                {
                    comboBox_TimeFormat.SelectedIndex = 0;
                }
                else
                {
                    comboBox_TimeFormat.SelectedIndex = 1;
                }

                checkBox_DailySchedule.IsChecked = m_ControllerSettings.DailyScheduleParameters.Enabled;
                // The reverse of the save conversion: the stored UTC time is shown in local time.
                // At UTC+2, a stored "06:30" displays as "08:30".
                textBox_DailyScheduleOnTime.Text = m_ControllerSettings.DailyScheduleParameters.TodayScanOnUtcDateTime.ToLocalTime().ToString("HH:mm");
                textBox_DailyScheduleOffTime.Text = m_ControllerSettings.DailyScheduleParameters.TodayScanOffUtcDateTime.ToLocalTime().ToString("HH:mm");

                checkBox_GpioOut1.IsChecked = m_ControllerSettings.GpioParameters.Out1.Enabled;
                checkBox_GpioOut1_SetHigh.IsChecked = m_ControllerSettings.GpioParameters.Out1.HighWhenBeeDetected;
                textBox_GpioOut1_ResetMs.Text = m_ControllerSettings.GpioParameters.Out1.ResetTimeout_ms.ToString();
                textBox_GpioOut1_CompareTagSerNo.Text = m_ControllerSettings.GpioParameters.Out1.TagSerNoToCompare;
                textBox_GpioOut1_CompareTagCollection.Text = m_ControllerSettings.GpioParameters.Out1.TagCollectionToCompare;

                // Called explicitly because TextChanged does not fire when the loaded text equals
                // the text already in the box.
                TextBox_GpioOut1_Compare_TextChanged(null, null);

                checkBox_GpioOut2.IsChecked = m_ControllerSettings.GpioParameters.Out2.Enabled;
                checkBox_GpioOut2_SetHigh.IsChecked = m_ControllerSettings.GpioParameters.Out2.HighWhenBeeDetected;
                textBox_GpioOut2_ResetMs.Text = m_ControllerSettings.GpioParameters.Out2.ResetTimeout_ms.ToString();
                textBox_GpioOut2_CompareTagSerNo.Text = m_ControllerSettings.GpioParameters.Out2.TagSerNoToCompare;
                textBox_GpioOut2_CompareTagCollection.Text = m_ControllerSettings.GpioParameters.Out2.TagCollectionToCompare;

                TextBox_GpioOut2_Compare_TextChanged(null, null);

                //Network
                checkBox_UdpLogging.IsChecked = m_UdpSettings.Enabled;
                textBox_UdpLocalPort.Text = m_UdpSettings.LocalPort.ToString();
                textBox_UdpIdleTime.Text = m_UdpSettings.ThreadIdleTime_ms.ToString();
                // The panel is cleared first so the shown destinations match the loaded list one
                // to one, in list order.
                panelUdpDestinations.Children.Clear();
                foreach (var remoteHost in m_UdpSettings.RemoteHostList)
                {
                    panelUdpDestinations.Children.Add(
                        new UdpRemoteHostControl()
                        {
                            Address = remoteHost.Address,
                            Port = remoteHost.Port.ToString(),
                            RemoteHostEnabled = remoteHost.Enabled
                        });
                }

                //Cloud
                checkBox_CloudLogging.IsChecked = m_CloudSettings.LogEnabled;

                // Antenna Names
                if (hardwareInfo != null)
                {
                    // The panel combines the detected hardware with the saved antenna names.
                    // Without hardware info, the panel keeps its previous contents.
                    antNamesPanel.LoadUiFromHardwareInfo(
                        hardwareInfo,
                        m_ControllerSettings.AntennaNameList
                    );
                }

                //Everything went fine...
                return true;
            }
            catch (Exception ex)
            {
                // Any exception while filling the controls is traced and turns into a false
                // result.
                microsensys.DevTools.Tracer.WriteLine(ex.ToString());
                microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
            }

            //Something went wrong...
            return false;
        }

        /// <summary>
        /// Compares each controller-related control with m_ControllerSettings in a fixed order and
        /// returns true at the first difference. It returns false when no settings are loaded.
        /// </summary>
        private bool ControllerSettingsPendingChanges()
        {
            microsensys.DevTools.Tracer.WriteLine("ControllerSettingsPendingChanges");

            if (m_ControllerSettings == null)
                return false;

            try
            {
                // Filter duplicates:
                if (checkBox_FilterDuplicates.IsChecked.Value != m_ControllerSettings.FilterDuplicates.Enable)
                    return true;
                if (int.Parse(textBox_FilterDuplicatesTimeSeconds.Text) != m_ControllerSettings.FilterDuplicates.TimeToFilter_Seconds)
                    return true;

                // MPC Mode
                if (checkBox_MpcMode.IsChecked.Value != m_ControllerSettings.MpcParameters.Enable)
                    return true;
                if (int.Parse(textBox_MpcObtainCycleTimeSeconds.Text) != m_ControllerSettings.MpcParameters.DataGetDelay_Seconds)
                    return true;

                // Log parameters:
                if (int.Parse(textBox_FileSizeMB.Text) != m_ControllerSettings.LogParameters.FileSplittingSize_MB)
                    return true;
                if (textBox_DecimalSeparator.Text.CompareTo(m_ControllerSettings.LogParameters.DecimalSeparator) != 0)
                    return true;
                if (textBox_ListSeparator.Text.CompareTo(m_ControllerSettings.LogParameters.ListSeparator) != 0)
                    return true;

                // Regional params:
                if (comboBox_TimeZone.SelectedIndex >= 0)    //-1 --> Nothing selected
                {
                    // The time zone is compared only when one is selected; with index -1, this
                    // comparison is skipped.
                    if ((comboBox_TimeZone.SelectedItem as ComboBoxItem).Tag.ToString().CompareTo(m_ControllerSettings.RegionalParameters.SelectedTimeZoneId) != 0)
                        return true;
                }
                // Uses the same mapping as load and save: index 0 for 24h and index 1 for 12h.
                if (comboBox_TimeFormat.SelectedIndex != (m_ControllerSettings.RegionalParameters.Display_Use24hFormat ? 0 : 1))
                    return true;

                // Daily schedule params:
                if (checkBox_DailySchedule.IsChecked.Value != m_ControllerSettings.DailyScheduleParameters.Enabled)
                    return true;

                // Both sides are compared as UTC "HH:mm" text. The box's local time is converted
                // with today's offset, so at UTC+2 a box showing "08:30" matches a stored "06:30".
                DateTime todayScanOn = DateTime.Parse(textBox_DailyScheduleOnTime.Text).ToUniversalTime();
                if (todayScanOn.ToString("HH:mm").CompareTo(m_ControllerSettings.DailyScheduleParameters.TodayScanOnUtcDateTime.ToString("HH:mm")) != 0)
                    return true;

                DateTime todayScanOff = DateTime.Parse(textBox_DailyScheduleOffTime.Text).ToUniversalTime();
                if (todayScanOff.ToString("HH:mm").CompareTo(m_ControllerSettings.DailyScheduleParameters.TodayScanOffUtcDateTime.ToString("HH:mm")) != 0)
                    return true;

                // GPIO 1:
                if (checkBox_GpioOut1.IsChecked.Value != m_ControllerSettings.GpioParameters.Out1.Enabled)
                    return true;
                if (checkBox_GpioOut1_SetHigh.IsChecked.Value != m_ControllerSettings.GpioParameters.Out1.HighWhenBeeDetected)
                    return true;
                if (int.Parse(textBox_GpioOut1_ResetMs.Text) != m_ControllerSettings.GpioParameters.Out1.ResetTimeout_ms)
                    return true;
                if (textBox_GpioOut1_CompareTagSerNo.Text.CompareTo(m_ControllerSettings.GpioParameters.Out1.TagSerNoToCompare)!=0)
                    return true;
                if (textBox_GpioOut1_CompareTagCollection.Text.CompareTo(m_ControllerSettings.GpioParameters.Out1.TagCollectionToCompare) != 0)
                    return true;

                // GPIO 2:
                if (checkBox_GpioOut2.IsChecked.Value != m_ControllerSettings.GpioParameters.Out2.Enabled)
                    return true;
                if (checkBox_GpioOut2_SetHigh.IsChecked.Value != m_ControllerSettings.GpioParameters.Out2.HighWhenBeeDetected)
                    return true;
                if (int.Parse(textBox_GpioOut2_ResetMs.Text) != m_ControllerSettings.GpioParameters.Out2.ResetTimeout_ms)
                    return true;
                if (textBox_GpioOut2_CompareTagSerNo.Text.CompareTo(m_ControllerSettings.GpioParameters.Out2.TagSerNoToCompare) != 0)
                    return true;
                if (textBox_GpioOut2_CompareTagCollection.Text.CompareTo(m_ControllerSettings.GpioParameters.Out2.TagCollectionToCompare) != 0)
                    return true;

                // Antenna Names
                if (antNamesPanel.ChangesPending(m_ControllerSettings.AntennaNameList))
                {
                    return true;
                }
            }
            catch 
            {
            }

            //Nothing was changed:
            return false;
        }
        /// <summary>
        /// Compares the UDP controls with m_UdpSettings. The destination count is checked first,
        /// then each row is matched to a stored host by address and compared on port and enabled
        /// state.
        /// </summary>
        private bool UdpSettingsPendingChanges()
        {
            microsensys.DevTools.Tracer.WriteLine("UdpSettingsPendingChanges");

            if (m_UdpSettings == null)
                return false;

            try
            {
                // UDP Logging general enable
                if (checkBox_UdpLogging.IsChecked.Value != m_UdpSettings.Enabled)
                    return true;
                if (int.Parse(textBox_UdpLocalPort.Text) != m_UdpSettings.LocalPort)
                    return true;
                if (int.Parse(textBox_UdpIdleTime.Text) != m_UdpSettings.ThreadIdleTime_ms)
                    return true;

                //Maybe the the amount of destinations was changed...
                if(panelUdpDestinations.Children.Count != m_UdpSettings.RemoteHostList.Count)
                    return true;

                foreach (UdpRemoteHostControl urhc in panelUdpDestinations.Children)
                {
                    // Find returns the first stored host with that address, so rows sharing an
                    // address are all compared against that one host.
                    var remoteHost = m_UdpSettings.RemoteHostList.Find(x => x.Address == urhc.Address);
                    if (remoteHost == null)
                        return true;

                    if (int.Parse(urhc.Port) != remoteHost.Port)
                        return true;

                    if (urhc.RemoteHostEnabled != remoteHost.Enabled)
                        return true;
                }
            }
            catch { }

            //Nothing was changed:
            return false;
        }
        /// <summary>
        /// Only the cloud logging check box is compared, because it is the only cloud value the
        /// form edits.
        /// </summary>
        private bool CloudSettingsPendingChanges()
        {
            microsensys.DevTools.Tracer.WriteLine("CloudSettingsPendingChanges");

            if (m_CloudSettings == null)
                return false;

            try
            {
                // Cloud General Enable:
                if (checkBox_CloudLogging.IsChecked.Value != m_CloudSettings.LogEnabled)
                    return true;
            }
            catch { }

            //Nothing was changed:
            return false;
        }

    }
}
