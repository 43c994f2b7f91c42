/*
 * Manages named collections of tag serial numbers stored in a settings file on a removable drive,
 * and matches tags seen by an attached reader against them. On load, the code keeps the ready
 * removable drives that contain the data folder and loads the first drive whose settings parse. It
 * copies them into m_CollectionsObservable, the working list bound to the tree view and shown by a
 * list or edit subcontrol. The reader is then opened and sent a fixed startup queue. The result of
 * its last entry starts a READ EPC loop whose replies are decoded into tag IDs and routed by
 * SetTagFound to the active subcontrol. Edits change only the working list until delete or back
 * calls SaveSettingsToCurrentDrive, which copies it into m_CollectionsSettings and writes it to
 * the selected drive. CollectionsPendingChanges compares the two lists for CanBeDisposed.
 */
using microsensys.DevTools.Communication;
using microsensys.DevTools.Communication.InterfaceControl;
using Science.HelperClasses;
using Science.HelperControls;
using Science.XmlClasses;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Converter = microsensys.DevTools.Converter;
using Version = microsensys.DevTools.Version;

namespace Science.Subcontrols
{
	/// <summary>
	/// Interaction logic for CollectionsControl.xaml
	/// </summary>
	[SuppressMessage("Globalization", "CA1305:Specify IFormatProvider", Justification = "<Pending>")]
	public partial class CollectionsControl : UserControl
	{
		/// <summary>
		/// Raised directly by DisposeCommunication when no interface exists; otherwise raised on
		/// the dispatcher once the queued DISPOSE command reports success.
		/// </summary>
		public event EventHandler ControlDisposedEvent;
		/// <summary>
		/// Written into the Version row of the CSV export; only the three-argument constructor sets
		/// it, so it is null after the parameterless one.
		/// </summary>
		private readonly string m_SwVersion;
		private readonly Window m_WindowOwner;
		/// <summary>
		/// Switched to indeterminate once reader communication starts; every write sits in an empty
		/// try/catch, which also absorbs a null item when the parameterless constructor was used.
		/// </summary>
		private readonly System.Windows.Shell.TaskbarItemInfo m_WindowTaskbarProgress;

		/// <summary>
		/// Null before a port opens, after a failed open, and after the DISPOSE result; the READ
		/// EPC loop stops queueing once it is null.
		/// </summary>
		private InterfaceControl m_IntControl;
		/// <summary>
		/// Set when RESTART and DISPOSE are queued and never reset, so later calls on the same
		/// instance queue nothing more.
		/// </summary>
		private bool m_DisposeQueued;
		/// <summary>
		/// The last loaded or saved state; null until a drive's settings load, which makes
		/// CollectionsPendingChanges report no changes.
		/// </summary>
		private CollectionsSettings m_CollectionsSettings;
		/// <summary>
		/// Cleared on every drive load and successful save, set on any failed save; while true,
		/// pending changes are always reported.
		/// </summary>
		private bool m_SaveFailed;
		/// <summary>
		/// Working copy edited in place by the subcontrols; it is replaced each time a drive is
		/// loaded.
		/// </summary>
		private ObservableCollection<TagObservableCollection> m_CollectionsObservable;
		/// <summary>
		/// Index of the collection open in the edit control, or -1 when it was created with the +
		/// button and so is the last entry of m_CollectionsObservable.
		/// </summary>
		private int m_SelectedCollectionToEditIndex;
		/// <summary>
		/// Filled from the Get UHF Parameters reply and read by StartSearching for the READ EPC
		/// timeout.
		/// </summary>
		private UhfParameters m_UhfParams;
		/// <summary>
		/// The combo box is rebuilt from this list in the same order, so a combo index is also an
		/// index into it.
		/// </summary>
		private List<DriveInfo> m_RemovableDrives = new List<DriveInfo>();

		/// <summary>
		/// SetTagFound decides where a found tag goes by which of these two views is non-null; each
		/// switch between the views sets the other one to null.
		/// </summary>
		private Science.HelperControls.CollectionListControl m_CollectionListControl;
		private Science.HelperControls.CollectionEditControl m_CollectionEditControl;

		#region Properties

		/// <summary>
		/// Returns false only when there are pending changes and the user answers No; with no
		/// pending changes no dialog is shown.
		/// </summary>
		public bool CanBeDisposed
		{
			get
			{
				if (this.CollectionsPendingChanges())
				{
					if (System.Windows.MessageBox.Show(m_WindowOwner, "Changes pending... Ignore?", "Changes pending...", System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.No)
					{
						return false;
					}
				}
				return true;
			}
		}

		#endregion

		/// <summary>
		/// Initializes the tracer; the three-argument constructor chains here through this(), so
		/// tracing is set up before its fields are stored.
		/// </summary>
		public CollectionsControl()
		{
			this.InitializeComponent();

			microsensys.DevTools.Tracer.Initialize(@"iID® BEE suite tools\Science\BEE Collections");
			microsensys.DevTools.Tracer.WriteLine(string.Concat("DevTools: v", Version.GetDevToolsVersion));
		}

		public CollectionsControl(string _swVersion, Window _windowOwner, System.Windows.Shell.TaskbarItemInfo _windowTaskbarProgress) : this()
		{
			this.m_SwVersion = _swVersion;
			this.m_WindowOwner = _windowOwner;
			this.m_WindowTaskbarProgress = _windowTaskbarProgress;
		}

		#region GUI events

		/// <summary>
		/// Runs in two stages. When no drive yields settings, an overlay with a refresh button is
		/// put on rootTOP and the reader is not contacted; that button resumes from here. When the
		/// port cannot be opened, a reader overlay is shown instead. Exceptions in either stage are
		/// only traced, so an exception while loading drives still lets the reader stage run.
		/// </summary>
		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			microsensys.DevTools.Tracer.WriteLine("Loaded called");

			#region Find a Drive with the setting files

			try
			{
				//refresh drive comboBox
				this.RefreshRemovableDrives();
				if (!this.TryToLoadSettingsFromFoundDrives())
				{
					UsbMissingControl usbMissingControl = new UsbMissingControl(null, null);
					usbMissingControl.RefreshButtonPressed += this.UsbMissingControl_RefreshButtonPressed;
					rootTOP.Children.Add(new HardwareMissingControl(usbMissingControl));
					return;
				}
			}
			catch (Exception ex)
			{
				microsensys.DevTools.Tracer.WriteLine(ex.ToString());
				microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
			}

			#endregion

			#region Find reader

			try
			{
				if (!this.InitializeCommunication(false))
				{
					UsbReaderMissingControl usbReaderMissingControl = new UsbReaderMissingControl();
					usbReaderMissingControl.RetryUsbButtonPressed += this.UsbReaderMissingControl_RetryUsbButtonPressed;
					rootTOP.Children.Add(new HardwareMissingControl(usbReaderMissingControl));
					return;
				}
			}
			catch (Exception ex)
			{
				microsensys.DevTools.Tracer.WriteLine(ex.ToString());
				microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
			}

			#endregion

			// Reached only when both stages succeeded or threw.
			this.progressBar.IsIndeterminate = true;
			try { this.m_WindowTaskbarProgress.ProgressState = System.Windows.Shell.TaskbarItemProgressState.Indeterminate; }
			catch { }
		}

		/// <summary>
		/// Removes the overlay as the last child of rootTOP, which is where Loaded added it. If
		/// settings still do not load, the overlay stays for another try. After a successful load
		/// the reader stage is repeated, with its own overlay on failure.
		/// </summary>
		private void UsbMissingControl_RefreshButtonPressed(object sender, EventArgs e)
		{
			microsensys.DevTools.Tracer.WriteLine("UsbMissingControl_RefreshButtonPressed raised");
			try
			{
				//refresh drive comboBox
				this.RefreshRemovableDrives();
				if (this.TryToLoadSettingsFromFoundDrives())
				{
					//remove the HW missing control
					rootTOP.Children.RemoveAt(rootTOP.Children.Count - 1);
					//try to find the reder
					if (!this.InitializeCommunication(false))
					{
						UsbReaderMissingControl usbReaderMissingControl = new UsbReaderMissingControl();
						usbReaderMissingControl.RetryUsbButtonPressed += this.UsbReaderMissingControl_RetryUsbButtonPressed;
						rootTOP.Children.Add(new HardwareMissingControl(usbReaderMissingControl));
					}
				}
			}
			catch (Exception ex)
			{
				microsensys.DevTools.Tracer.WriteLine(ex.ToString());
				microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
			}
		}

		/// <summary>
		/// The overlay is removed only when the port opens; on failure it stays so the user can
		/// retry.
		/// </summary>
		private void UsbReaderMissingControl_RetryUsbButtonPressed(object sender, EventArgs e)
		{
			microsensys.DevTools.Tracer.WriteLine("UsbReaderMissingControl_RetryUsbButtonPressed raised");
			try
			{
				if (this.InitializeCommunication(false))
				{
					//remove the HW missing control
					rootTOP.Children.RemoveAt(rootTOP.Children.Count - 1);
					this.progressBar.IsIndeterminate = true;
					try { this.m_WindowTaskbarProgress.ProgressState = System.Windows.Shell.TaskbarItemProgressState.Indeterminate; }
					catch { }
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
			this.DisposeCommunication();
		}

		/// <summary>
		/// With an open port, RESTART and then DISPOSE are queued, and ControlDisposedEvent follows
		/// later from the DISPOSE result. With no interface the event is raised at once. An
		/// interface whose port is closed, or a repeat call, raises nothing here.
		/// </summary>
		internal void DisposeCommunication()
		{
			microsensys.DevTools.Tracer.WriteLine("DisposeCommunication");

			if (this.m_IntControl != null)
			{
				// Back and then Unloaded both call this; RESTART and DISPOSE are queued once.
				if (m_IntControl.IsOpen && !this.m_DisposeQueued)
				{
					this.m_DisposeQueued = true;
					this.m_IntControl.StartSendingCommands(new List<Command>()
					{
						new Command("RESTART", this.m_IntControl.get3000Command(0xF3, 0x01),null,new CommandInfo.ErrorHandling(true,true)),
						new Command("DISPOSE")
					});
				}
			}
			else
			{
				this.ControlDisposedEvent?.Invoke(this, null);
			}
		}

		/// <summary>
		/// Reloads settings from the chosen drive and rebuilds the working list, replacing unsaved
		/// edits. Clearing the combo items reports index -1, which LoadUiFromDriveIndex rejects.
		/// </summary>
		private void ComboBox_UsbDrives_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			microsensys.DevTools.Tracer.WriteLine("ComboBox_UsbDrives_SelectionChanged");

			try { this.LoadUiFromDriveIndex((sender as ComboBox).SelectedIndex); }
			catch (Exception ex)
			{
				microsensys.DevTools.Tracer.WriteLine(ex.ToString());
				microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
			}
		}

		private void Button_RefreshDrivesOnly_Click(object sender, RoutedEventArgs e)
		{
			microsensys.DevTools.Tracer.WriteLine("Button_RefreshDrivesOnly pressed");

			try { this.RefreshRemovableDrives(); }
			catch (Exception ex)
			{
				microsensys.DevTools.Tracer.WriteLine(ex.ToString());
				microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
			}
		}

		/// <summary>
		/// Exports the saved CollectionList, not the working copy, so unsaved edits are not
		/// written. Nothing happens when no settings are loaded or the list is empty.
		/// </summary>
		private void Button_ExportCsv_Click(object sender, RoutedEventArgs e)
		{
			microsensys.DevTools.Tracer.WriteLine("Button_ExportCsv pressed");
			try
			{
				if (this.m_CollectionsSettings != null && this.m_CollectionsSettings.CollectionList.Count > 0)
				{
					SaveFileDialog saveFileDialog = new SaveFileDialog()
					{
						Filter = "CSV |*.csv",
						InitialDirectory = microsensys.DevTools.Folder.SpecialFolders.Personal,
						FileName = $"Collections_{DateTime.Now.ToString("yyyy_MM_dd__HH_mm_ss")}.csv"
					};
					bool? dialogResult = saveFileDialog.ShowDialog(this.m_WindowOwner);
					// A cancelled dialog returns false, which ends the export without writing.
					if (!(bool)dialogResult) { return; }

					// FileMode.Create truncates an existing file of the same name.
					using (StreamWriter sw = new StreamWriter(File.Open(saveFileDialog.FileName, FileMode.Create), Encoding.UTF8))
					{
						sw.AutoFlush = true;
						microsensys.DevTools.Tracer.WriteLine("StreamWriter initialized: " + saveFileDialog.FileName);
						//Write csv header
						string listSep = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
						sw.WriteLine("iID® BEE suite tools");
						sw.WriteLine("");
						sw.WriteLine("iID® science collections");
						sw.WriteLine($"Version{listSep}v{this.m_SwVersion}");
						sw.WriteLine($"Save time{listSep}{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}");
						foreach (CollectionInfo collectionInfo in this.m_CollectionsSettings.CollectionList)
						{
							if (collectionInfo.TagSerNoList.Count > 0)
							{
								sw.WriteLine("");
								sw.WriteLine($"Collection{listSep}{collectionInfo.Name}");
								foreach (string serno in collectionInfo.TagSerNoList)
								{
									sw.WriteLine($"{listSep}{serno}");
								}
							}
						}
						sw.Close();
					}
					MessageBox.Show(this.m_WindowOwner, $"File saved:\n{saveFileDialog.FileName}");
				}
			}
			catch (Exception ex)
			{
				microsensys.DevTools.Tracer.WriteLine(ex.ToString());
				microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
				try
				{
					MessageBox.Show(this.m_WindowOwner, "There was an error saving the file", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				}
				catch { }
			}
		}

		#endregion

		/// <summary>
		/// The list is cleared first so old indices cannot outlive the rebuild. For example, a
		/// ready removable E: holding the data folder and a ready removable F: without it leave
		/// only E:.
		/// </summary>
		private void RefreshRemovableDrives()
		{
			microsensys.DevTools.Tracer.WriteLine("RefreshRemovableDrives");
			this.m_RemovableDrives.Clear();
			List<DriveInfo> driveList = DriveInfo.GetDrives().ToList().FindAll(x => x.DriveType == DriveType.Removable);
			driveList = driveList.FindAll(x => x.IsReady);
			microsensys.DevTools.Tracer.WriteLine($"Filtered only drives \"Ready\". Count={driveList.Count}");

			foreach (DriveInfo drive in driveList)
			{
				List<string> directoryNames = microsensys.DevTools.Folder.GetDirectoryNames(drive.Name);
				if (directoryNames.Contains("iID®DataCaptureSoftware"))
				{
					this.m_RemovableDrives.Add(drive);
				}
			}

			this.UpdateUsbDrivesComboBox(this.m_RemovableDrives);
		}

		/// <summary>
		/// The previous selection is kept by matching its item text, in the form "E:\ (LABEL)" or
		/// "E:\" when there is no label. Clearing the items resets the selection. Re-selecting the
		/// kept entry raises SelectionChanged once the handler is attached, so that drive's
		/// settings are reloaded.
		/// </summary>
		private void UpdateUsbDrivesComboBox(List<DriveInfo> _removableDrives)
		{
			microsensys.DevTools.Tracer.WriteLine("UpdateUsbDrivesComboBox");


			if (_removableDrives == null) { return; }

			string textToKeepSelected = "";
			if (this.comboBox_UsbDrives.SelectedIndex >= 0)
			{
				try { textToKeepSelected = this.comboBox_UsbDrives.SelectedItem as string; }
				catch { }
			}
			this.comboBox_UsbDrives.Items.Clear();
			string itemString;
			foreach (DriveInfo drive in _removableDrives)
			{
				if (!string.IsNullOrEmpty(drive.VolumeLabel))
				{
					itemString = $"{drive.Name} ({drive.VolumeLabel})";
				}
				else
				{
					itemString = $"{drive.Name}";
				}
				this.comboBox_UsbDrives.Items.Add(itemString);
				if (itemString == textToKeepSelected) { this.comboBox_UsbDrives.SelectedIndex = this.comboBox_UsbDrives.Items.Count - 1; }
			}
			//disable combobox if there is no more than one drive... but not for the first time can fastly evoke select changed event
			if (this.comboBox_UsbDrives.Items.Count <= 1)
			{
				this.comboBox_UsbDrives.IsEnabled = false;
				// With a single drive and nothing selected, index 0 is selected here.
				if (this.comboBox_UsbDrives.SelectedIndex < 0) { this.comboBox_UsbDrives.SelectedIndex = 0; }  //call to event here
			}
			else { this.comboBox_UsbDrives.IsEnabled = true; }
		}

		/// <summary>
		/// Drives are tried in list order and the first whose settings load wins; false when the
		/// list is empty or none loads.
		/// </summary>
		private bool TryToLoadSettingsFromFoundDrives()
		{
			if (this.m_RemovableDrives.Count == 0) { return false; }
			for (int driveIndex = 0; driveIndex < this.m_RemovableDrives.Count; driveIndex++)
			{
				if (this.LoadUiFromDriveIndex(driveIndex))
				{
					this.comboBox_UsbDrives.SelectedIndex = driveIndex;
					// The handler is attached only after a drive loads, so the SelectedIndex set
					// just above does not reload the same drive; it is removed first so that it
					// is attached only once.
					this.comboBox_UsbDrives.SelectionChanged -= this.ComboBox_UsbDrives_SelectionChanged;
					this.comboBox_UsbDrives.SelectionChanged += this.ComboBox_UsbDrives_SelectionChanged;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The settings path is the drive root plus the fixed data folder and Settings\, e.g. "E:\"
		/// becomes "E:\&lt;data folder&gt;\Settings\". m_SaveFailed is reset before the null check,
		/// so a drive without readable settings also leaves no failed-save mark. Negative indexes,
		/// null settings and exceptions while building the UI all return false.
		/// </summary>
		private bool LoadUiFromDriveIndex(int _index)
		{
			microsensys.DevTools.Tracer.WriteLine("LoadUiFromDriveIndex --> " + _index);

			if (_index < 0) { return false; }
			this.m_CollectionsSettings = CollectionsSettings.Load(this.m_RemovableDrives[_index].Name + @"iID®DataCaptureSoftware\Settings\");
			this.m_SaveFailed = false;
			if (this.m_CollectionsSettings == null) { return false; }
			try
			{
				return this.LoadUiFromCollectionList(this.m_CollectionsSettings.CollectionList);
			}
			catch (Exception ex)
			{
				microsensys.DevTools.Tracer.WriteLine(ex.ToString());
				microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
			}
			return false;
		}

		/// <summary>
		/// Any previous interface is disposed first. Stored reader connection settings are used
		/// when present, otherwise fixed values. After the port opens, the communication thread is
		/// started and five commands are queued in order. START_SEARCHING carries no payload; its
		/// result starts the READ EPC loop, and it is listed after Get UHF Parameters, whose reply
		/// StartSearching reads. On a failed open the interface is disposed and nulled, so
		/// DisposeCommunication later raises ControlDisposedEvent directly.
		/// </summary>
		private bool InitializeCommunication(bool _useBluetooth)
		{
			microsensys.DevTools.Tracer.WriteLine("InitializeCommunication");
			if (this.m_IntControl != null) { this.m_IntControl.Dispose(); }

			if (ReaderConnectionSettings.ExistReaderConnectionSettings())
			{
				this.m_IntControl = new InterfaceControl(ReaderConnectionSettings.Load());
				microsensys.DevTools.Tracer.WriteLine("ReaderConnectionSettings used");
			}
			else
			{
				microsensys.DevTools.Tracer.WriteLine("Use fixed ReaderConnectionSettings");
				this.m_IntControl = new InterfaceControl(new ReaderConnectionSettings()
				{
					InterfaceType = 868,
					PortType = 4,
					ProtocolType = 4
				});
			}
			this.m_IntControl.CommandResultChanged += this.InterfaceControl_CommandResultChanged;

			if (this.m_IntControl.OpenPort() == true)
			{
				microsensys.DevTools.Tracer.WriteLine("Port open");
				this.m_IntControl.StartCommunicationThread(false);
				this.m_IntControl.StartSendingCommands(new List<Command>()
				{
					new Command("READER_ID", this.m_IntControl.getv4Command(0x10, microsensys.DevTools.Communication.Protocols.iIDv4.Reader_CMDs.GetReaderInformation, microsensys.DevTools.Communication.Protocols.iIDv4.StdParams.GET), null, new CommandInfo.ErrorHandling(false, true, false)),
					new Command("STOP_SCRIPT", this.m_IntControl.getv4Command(0x10, microsensys.DevTools.Communication.Protocols.iIDv4.Reader_CMDs.StopScript, microsensys.DevTools.Communication.Protocols.iIDv4.StdParams.SET), null, new CommandInfo.ErrorHandling(true, true)),
					new Command("Get SCAN button mode", this.m_IntControl.get3000Command(0xE3, 0x00,0x00,0x0C,0x01), null, new CommandInfo.ErrorHandling(true,true)),
					new Command("Get UHF Parameters", this.m_IntControl.get3000Command(0xE3,new byte[]{0x00,0x01,0x40,0x10}), null, new CommandInfo.ErrorHandling(true,true)),
					new Command("START_SEARCHING"),
				});
				microsensys.DevTools.Tracer.WriteLine("Reader detect started");

				return true;
			}
			else
			{
				this.m_IntControl.Dispose();
				this.m_IntControl = null;
			}
			return false;
		}

		/// <summary>
		/// Only results without error are dispatched by operation name; UI updates go through
		/// Dispatcher.Invoke. Setting m_IntControl to null on DISPOSE is what ends the READ EPC
		/// loop below.
		/// </summary>
		private void InterfaceControl_CommandResultChanged(object sender, CommandResultEventArgs e)
		{
			try
			{
				microsensys.DevTools.Tracer.WriteCMD_Result((byte)e.Result, e.OperationName);
				if (e.Result == (int)CommunicationErrors.NoError)
				{
					switch (e.OperationName)
					{
						case "READER_ID":
							if (e.Data != null)
							{
								ReaderInformationEventArgs riea = new ReaderInformationEventArgs(ReaderState.Unknow, e.Data.ToArray());
								Dispatcher.Invoke(new Action(() =>
								{
									this.textBlock_ReaderID.Text = riea.readerIDAsInteger.ToString();
								}));
							}
							break;
						case "Get UHF Parameters":
							if (e.Data != null)
							{
								this.m_UhfParams = new UhfParameters(e.Data.ToArray());
							}
							break;
						case "START_SEARCHING":
							this.StartSearching();
							break;
						case "READ EPC":
							if (e.Data != null)
							{
								try { this.DecodeScanAnswer(e.Data.ToArray()); }
								catch (Exception ex)
								{
									microsensys.DevTools.Tracer.WriteLine(ex.ToString());
								}
							}
							break;
						case "DISPOSE":
							this.m_IntControl = null;
							Dispatcher.Invoke(new Action(() =>
							{
								this.ControlDisposedEvent?.Invoke(this, null);
							}));
							break;
					}
				}
				// Every READ EPC result, also one that found no tag or failed, queues the next
				// search, until DISPOSE has cleared the interface.
				if (e.OperationName == "READ EPC" && this.m_IntControl != null)
				{
					this.StartSearching();
				}
			}
			catch (Exception ex)
			{
				microsensys.DevTools.Tracer.WriteLine(ex.ToString());
				microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
			}
		}

		/// <summary>
		/// The timeout comes from the reader's UHF parameters with a floor of 500 ms: 200 becomes
		/// 500, while 1200 stays 1200.
		/// </summary>
		private void StartSearching()
		{
			int timeout = this.m_UhfParams.GetMaxReadEpcDuration_ms();
			if (timeout < 500) { timeout = 500; }
			microsensys.DevTools.Tracer.WriteLine($"StartSearching. Timeout={timeout}");
			this.m_IntControl.StartSendingCommands(new List<Command>()
			{
				new Command("READ EPC",this.m_IntControl.getv4Command(0x30, microsensys.DevTools.Communication.Protocols.iIDv4.UHF_CMDs.ReadEPCCode, 0x09, 0x01, 0x01),new CommandInfo.MaxWaitTime(timeout),new CommandInfo.ErrorHandling(false,false,false))
			});
		}

		/// <summary>
		/// The reply is read as one leading byte that is skipped, then blocks of an antenna byte, a
		/// tag count, and per tag a length byte followed by that many PC+UII bytes. For example,
		/// x,1,2,3,a,b,c,2,d,e gives antenna 1 with two tags, a b c and d e, and ends when the list
		/// is empty. A block cut short after its antenna byte throws at the index read and is
		/// caught by the caller as well.
		/// </summary>
		private void DecodeScanAnswer(byte[] _epcs_Ant_PC)
		{
			List<byte> datas = new List<byte>();
			datas.AddRange(_epcs_Ant_PC);
			List<byte> tagUII = new List<byte>();
			byte antNum = 0;
			byte numTags = 0;
			datas.RemoveAt(0);    //Skip Freq_Antenna
			while (datas.Count > 0)
			{
				antNum = datas[0]; datas.RemoveAt(0);
				numTags = datas[0]; datas.RemoveAt(0);

				for (int i = 0; i < numTags; i++)
				{
					tagUII.Clear();
					byte lenPC_UII = datas[0]; datas.RemoveAt(0);
					// A length byte larger than the bytes left makes GetRange throw, so the rest
					// of the reply is dropped and the exception reaches the catch around this call
					// in CommandResultChanged.
					tagUII.AddRange(datas.GetRange(0, lenPC_UII));
					datas.RemoveRange(0, lenPC_UII);

					microsensys.DevTools.Tracer.WriteLine($"PC+UII [{i}]: {Converter.HEXString.FromByteArray(tagUII.ToArray(), " ")}");
					microsensys.DevTools.DataStructures.UHF.UHF_TagUII uhfTagUII = new microsensys.DevTools.DataStructures.UHF.UHF_TagUII(tagUII.ToArray());

					// Only UIIs that parse as an MSS UID are used. Group 'B' is accepted only with
					// product code B, C or H, groups 'K' and 'M' always, and anything else is
					// traced. The continue statements skip to the next tag of the for loop. The ID
					// passed on has its hyphens removed, e.g. "AB-CD-EF" becomes "ABCDEF".
					// Exceptions here are swallowed, so one bad tag does not stop the rest.
					if (uhfTagUII.IsMssUID)
					{
						try
						{
							microsensys.DevTools.DataStructures.UHF.UHF_TagUID_MSS uhfTagUID_MSS = uhfTagUII.Get_UHF_TagUID_MSS();
							if (uhfTagUID_MSS != null)
							{
								char productGroup = uhfTagUID_MSS.ProductGroup;
								switch (productGroup)
								{
									case 'B':
										productGroup = uhfTagUID_MSS.ProductCode;
										if (!(productGroup == 'B' || productGroup == 'C' || productGroup == 'H'))
										{
											microsensys.DevTools.Tracer.WriteLine("UID not supported: " + uhfTagUID_MSS.UIDString);
											continue;
										}
										break;
									case 'K':
									case 'M':
										break;
									default:
										microsensys.DevTools.Tracer.WriteLine("UID not supported: " + uhfTagUID_MSS.UIDString);
										continue;
								}
								this.SetTagFound(uhfTagUII.Get_UHF_TagUID().UIDString.Replace("-", ""));
							}//else: "mssUID broken"
						}
						catch {/*"Error trying to Get_UHF_TagUID_MSS()"*/ }
					}
					//else: "This UID it's not a MSS-UID"
				}//end foreach-epc
			}//end while
		}

		/// <summary>
		/// A tag already in a collection is marked found in the list view. In the edit view it is
		/// added when it belongs to the collection being edited; otherwise the edit control is told
		/// which collection owns it. An unknown tag is acted on only in the edit view and is
		/// ignored while the list view is shown.
		/// </summary>
		private void SetTagFound(string _tagID)
		{
			microsensys.DevTools.Tracer.WriteLine("SetTagFound " + _tagID);
			if (!string.IsNullOrEmpty(_tagID))
			{
				TagObservableCollection memberOfCollectionInfo = this.GetCollectionInfoFromTagID(_tagID);
				if (memberOfCollectionInfo != null)
				{
					microsensys.DevTools.Tracer.WriteLine("Found tag belongs to a collection");
					Dispatcher.Invoke(new Action(() =>
					{
						if (m_CollectionListControl != null)
						{
							m_CollectionListControl.SetFound(memberOfCollectionInfo.CollectionName, _tagID);
						}
						if (m_CollectionEditControl != null)
						{
							TagObservableCollection tmpTOC = this.FindCollection(memberOfCollectionInfo.CollectionName, out int tocIndex);
							// A collection opened with the + button has index -1, so it is matched
							// by being the last entry.
							if (m_SelectedCollectionToEditIndex == -1 && tocIndex == m_CollectionsObservable.Count - 1)
							{
								m_CollectionEditControl.AddNewTagToCollection(_tagID);
							}
							else if (m_SelectedCollectionToEditIndex == tocIndex)
							{
								m_CollectionEditControl.AddNewTagToCollection(_tagID);
							}
							else
							{
								m_CollectionEditControl.SetTagBelongsToOtherCollection(_tagID, memberOfCollectionInfo.CollectionName);
							}
						}
					}));
				}
				else
				{
					microsensys.DevTools.Tracer.WriteLine("Found tag is unknown to ALL collections");
					if (m_CollectionEditControl != null)
					{
						Dispatcher.Invoke(new Action(() =>
						{
							m_CollectionEditControl.AddNewTagToCollection(_tagID);
							// Unknown tags are added both to the edit control and to the bound
							// collection, so the tree view and the tag total update while the user
							// is still editing.
							// The collection being edited: by its index, or the last one when it was
							// added with the + button (index -1).
							int _editIndex = m_SelectedCollectionToEditIndex >= 0 ? m_SelectedCollectionToEditIndex : m_CollectionsObservable.Count - 1;
							m_CollectionsObservable[_editIndex].MemberObjectList.Add(new TagItemObject(_tagID));
							this.UpdateCollectionsCount(true);
						}));
					}
				}
			}
		}

		/// <summary>
		/// Returns the first collection in list order that contains the ID, so a tag present in two
		/// collections is credited to the earlier one; null when none does.
		/// </summary>
		private TagObservableCollection GetCollectionInfoFromTagID(string _tagID)
		{
			foreach (TagObservableCollection tagObservableCollection in m_CollectionsObservable)
			{
				if (tagObservableCollection.Contains(_tagID)) { return tagObservableCollection; }
			}
			return null;
		}

		/// <summary>
		/// Matches names with string equality, which is ordinal and case-sensitive; index -1 and
		/// null when nothing matches.
		/// </summary>
		private TagObservableCollection FindCollection(string _collectionName, out int _collectionIndex)
		{
			_collectionIndex = -1;
			for (int i = 0; i < this.m_CollectionsObservable.Count; i++)
			{
				if (this.m_CollectionsObservable[i].CollectionName == _collectionName)
				{
					_collectionIndex = i;
					return this.m_CollectionsObservable[i];
				}
			}
			return null;
		}

		/// <summary>
		/// The collection is removed from the working list before saving, so it stays gone from the
		/// UI even if the write fails; the failure sets m_SaveFailed and is shown in a message.
		/// </summary>
		private void RemoveCollection(string _collectionName)
		{
			TagObservableCollection to = this.FindCollection(_collectionName, out int toIndex);
			if (to != null)
			{
				m_CollectionsObservable.Remove(to);
				this.UpdateCollectionsCount(true);
				if (!this.SaveSettingsToCurrentDrive())
				{
					MessageBox.Show(this.m_WindowOwner, "Something happened trying to write changes", "Error saving");
				}
			}
		}

		/// <summary>
		/// A null name or a name not found means a new empty collection, appended at the end with
		/// toIndex left at -1. The tag total is not recounted because the new collection holds no
		/// tags. The drive combo, refresh and export stay disabled until LoadCollectionListControl
		/// restores them.
		/// </summary>
		private void CollectionListControl_EditTagsButtonPressed(object _sender, string _collectionName)
		{
			microsensys.DevTools.Tracer.WriteLine("CollectionListControl_EditTagsButtonPressed(" + _collectionName + ")");
			try
			{
				TagObservableCollection to = null;
				int toIndex = -1;
				if (_collectionName != null)
				{
					to = this.FindCollection(_collectionName, out toIndex);
				}
				if (to == null)
				{
					//this was a new collection added with the + button, so create a new TagObservableCollection
					to = new TagObservableCollection();
					m_CollectionsObservable.Add(to);
					this.UpdateCollectionsCount(false);
				}
				m_CollectionEditControl = new CollectionEditControl()
				{
					WindowOwner = this.m_WindowOwner
				};
				m_CollectionEditControl.LoadUiFromCollectionInfo(to);
				m_CollectionEditControl.CollectionNameChanged += this.CollectionEditControl_CollectionNameChanged;
				m_CollectionEditControl.BackButtonPressed += this.CollectionEditControl_BackButtonPressed;
				m_CollectionEditControl.CollectionEmptied += this.CollectionEditControl_CollectionEmptied;
				m_CollectionEditControl.TagRemoved += this.CollectionEditControl_TagRemoved;
				while (root.Children.Count > 0) { root.Children.RemoveAt(0); }
				root.Children.Add(this.m_CollectionEditControl);
				this.m_CollectionListControl = null;
				this.m_SelectedCollectionToEditIndex = toIndex;
				this.comboBox_UsbDrives.IsEnabled = false;
				this.button_RefreshDrivesOnly.IsEnabled = false;
				this.button_ExportCsv.IsEnabled = false;
			}
			catch (Exception ex)
			{
				microsensys.DevTools.Tracer.WriteLine(ex.ToString());
				microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
			}
		}

		private void CollectionListControl_DeleteButtonPressed(object _sender, string _collectionName)
		{
			microsensys.DevTools.Tracer.WriteLine("CollectionListControl_DeleteButtonPressed(" + _collectionName + ")");
			this.RemoveCollection(_collectionName);
		}

		/// <summary>
		/// A name that matches any collection in the list is rejected and nothing changes;
		/// otherwise the collection being edited is renamed.
		/// </summary>
		private void CollectionEditControl_CollectionNameChanged(object _sender, string _collectionName)
		{
			microsensys.DevTools.Tracer.WriteLine("CollectionEditControl_CollectionNameChanged(" + _collectionName + ")");
			if (this.FindCollection(_collectionName, out int toIndex) != null)
			{
				(_sender as CollectionEditControl).SetCollectionNameError();
				return;
			}
			else
			{
				if (this.m_SelectedCollectionToEditIndex >= 0)
				{
					this.m_CollectionsObservable[this.m_SelectedCollectionToEditIndex].CollectionName = _collectionName;
				}
				else
				{
					//this was a new collection added with the + button
					this.m_CollectionsObservable[this.m_CollectionsObservable.Count - 1].CollectionName = _collectionName;
				}
				// Items.Refresh re-reads the bound items so the tree shows the new name.
				this.treeView.Items.Refresh();
				this.treeView.UpdateLayout();
			}
		}

		/// <summary>
		/// An empty collection from the + button is dropped before saving. Only a successful save
		/// returns to the list view; on failure the edit view stays open.
		/// </summary>
		private void CollectionEditControl_BackButtonPressed(object _sender, string _collectionName)
		{
			microsensys.DevTools.Tracer.WriteLine("CollectionEditControl_BackButtonPressed(" + _collectionName + ")");
			if (this.m_SelectedCollectionToEditIndex < 0 && m_CollectionsObservable[m_CollectionsObservable.Count - 1].MemberObjectList.Count == 0)
			{
				//this was a new collection added with the + button and it's empty, so remove it from list
				m_CollectionsObservable.RemoveAt(m_CollectionsObservable.Count - 1);
				this.UpdateCollectionsCount(false);
			}

			if (this.SaveSettingsToCurrentDrive())
			{
				this.m_CollectionEditControl = null;
				this.LoadCollectionListControl();
			}
			else
			{
				MessageBox.Show(this.m_WindowOwner, "Something happened while saving changes", "Error");
			}
		}

		/// <summary>
		/// The tag is removed from the edited collection, located by the same index rule as
		/// elsewhere, and the total is recounted.
		/// </summary>
		private void CollectionEditControl_TagRemoved(object sender, string _collectionName, string _tagID)
		{
			microsensys.DevTools.Tracer.WriteLine("CollectionEditControl_TagRemoved(" + _collectionName + "," + _tagID + ")");
			if (this.m_SelectedCollectionToEditIndex >= 0)
			{
				this.m_CollectionsObservable[this.m_SelectedCollectionToEditIndex].Remove(_tagID);
			}
			else
			{
				//this was a new collection added with the + button
				this.m_CollectionsObservable[this.m_CollectionsObservable.Count - 1].Remove(_tagID);
			}
			this.UpdateCollectionsCount(true);
		}

		private void CollectionEditControl_CollectionEmptied(object _sender, string _collectionName)
		{
			microsensys.DevTools.Tracer.WriteLine("CollectionEditControl_CollectionEmptied(" + _collectionName + ")");
			if (this.m_SelectedCollectionToEditIndex >= 0)
			{
				this.m_CollectionsObservable[this.m_SelectedCollectionToEditIndex].MemberObjectList.Clear();
			}
			else
			{
				//this was a new collection added with the + button
				this.m_CollectionsObservable[this.m_CollectionsObservable.Count - 1].MemberObjectList.Clear();
			}
			this.UpdateCollectionsCount(true);
		}

		/// <summary>
		/// The collection count is always refreshed, while the tag total is summed only on request:
		/// 3 collections holding 2, 0 and 5 tags show "3" and "7".
		/// </summary>
		private void UpdateCollectionsCount(bool _updateTagCount)
		{
			this.textBlock_NumCollections.Text = this.m_CollectionsObservable.Count.ToString();
			if (_updateTagCount)
			{
				int cont = 0;
				foreach (TagObservableCollection to in this.m_CollectionsObservable)
				{
					cont += to.MemberObjectList.Count;
				}
				this.textBlock_TotalNumTags.Text = cont.ToString();
			}
		}

		/// <summary>
		/// One TagObservableCollection is built per saved CollectionInfo, so the counts taken from
		/// the saved list equal the working copy at this point. It always returns true; exceptions
		/// reach the catch in LoadUiFromDriveIndex.
		/// </summary>
		private bool LoadUiFromCollectionList(List<CollectionInfo> _collectionList)
		{
			microsensys.DevTools.Tracer.WriteLine("LoadUiFromCollectionList");
			this.m_CollectionsObservable = new ObservableCollection<TagObservableCollection>();
			foreach (CollectionInfo ci in _collectionList)
			{
				this.m_CollectionsObservable.Add(new TagObservableCollection(ci));
			}

			this.treeView.ItemsSource = m_CollectionsObservable;
			this.treeView.UpdateLayout();

			this.textBlock_NumCollections.Text = _collectionList.Count.ToString();
			int cont = 0;
			foreach (CollectionInfo ci in _collectionList)
			{
				cont += ci.TagSerNoList.Count;
			}
			this.textBlock_TotalNumTags.Text = cont.ToString();

			this.LoadCollectionListControl();
			return true;
		}
		/// <summary>
		/// Replaces whatever is in root with a fresh list control. The drive combo is enabled only
		/// with more than one item, the same rule UpdateUsbDrivesComboBox applies.
		/// </summary>
		private void LoadCollectionListControl()
		{
			microsensys.DevTools.Tracer.WriteLine("LoadCollectionListControl");

			while (root.Children.Count > 0) { root.Children.RemoveAt(0); }
			//load control
			this.m_CollectionListControl = new CollectionListControl()
			{
				WindowOwner = this.m_WindowOwner
			};
			this.m_CollectionListControl.DeleteButtonPressed += this.CollectionListControl_DeleteButtonPressed;
			this.m_CollectionListControl.EditTagsButtonPressed += this.CollectionListControl_EditTagsButtonPressed;
			this.m_CollectionListControl.LoadUiWithCollections(m_CollectionsObservable);
			root.Children.Add(this.m_CollectionListControl);
			if (comboBox_UsbDrives.Items.Count > 1) { this.comboBox_UsbDrives.IsEnabled = true; }
			this.button_RefreshDrivesOnly.IsEnabled = true;
			this.button_ExportCsv.IsEnabled = true;
		}

		/// <summary>
		/// CollectionList is rebuilt from the working copy, then written to the drive selected in
		/// the combo. It returns false with no settings, no selected drive, a failed Save or an
		/// exception.
		/// </summary>
		private bool SaveSettingsToCurrentDrive()
		{
			microsensys.DevTools.Tracer.WriteLine("SaveSettingsToCurrentDrive");
			try
			{
				if (m_CollectionsSettings == null) { return false; }
				m_CollectionsSettings.CollectionList.Clear();
				foreach (TagObservableCollection tos in m_CollectionsObservable)
				{
					m_CollectionsSettings.CollectionList.Add(new CollectionInfo()
					{
						Name = tos.CollectionName,
						TagSerNoList = new List<string>(tos.GetTagList())
					});
				}
				int selDrvIdx = this.comboBox_UsbDrives.SelectedIndex;
				if (selDrvIdx >= 0)
				{
					string settPath = this.m_RemovableDrives[selDrvIdx].Name + @"iID®DataCaptureSoftware\Settings\";
					if (m_CollectionsSettings.Save(settPath)) { m_SaveFailed = false; return true; }
				}
			}
			catch (Exception ex)
			{
				microsensys.DevTools.Tracer.WriteLine(ex.ToString());
				microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
			}
			// The settings list already mirrors the UI, so a failed save is remembered for the
			// pending-changes check.
			m_SaveFailed = true;
			return false;
		}

		/// <summary>
		/// The comparison ignores tag order. Collections are matched by name, then by tag count and
		/// membership: saved A:[1,2] against working A:[1,3] has equal counts, but 3 is missing
		/// from the saved list, so it reports true. Any exception falls through to false.
		/// </summary>
		private bool CollectionsPendingChanges()
		{
			microsensys.DevTools.Tracer.WriteLine("CollectionsPendingChanges");

			//First check if this object has been initialized (by looking is not null)  
			if (this.m_CollectionsSettings == null) { return false; }
			if (this.m_SaveFailed) { return true; }
			try
			{
				if (m_CollectionsSettings.CollectionList.Count != m_CollectionsObservable.Count) { return true; }
				CollectionInfo ci;
				foreach (TagObservableCollection to in m_CollectionsObservable)
				{
					ci = m_CollectionsSettings.CollectionList.Find(x => x.Name == to.CollectionName);
					if (ci == null) { return true; }
					if (ci.TagSerNoList.Count != to.MemberObjectList.Count) { return true; }
					foreach (TagItemObject t in to.MemberObjectList)
					{
						if (!ci.TagSerNoList.Contains(t.TagSerNo)) { return true; }
					}
				}
			}
			catch { }
			return false;
		}
	}
}
