using microsensys.DevTools.Communication;
using microsensys.DevTools.Communication.InterfaceControl;
using Science.HelperClasses;
using Science.HelperControls;
using Science.XmlClasses;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using iIDv4 = microsensys.DevTools.Communication.Protocols.iIDv4;
using Version = microsensys.DevTools.Version;

namespace Science.Subcontrols
{
	/// <summary>
	/// Interaction logic for ReaderConfigControl.xaml: the readers on the PCAN bus, their bus
	/// address, UHF and MPC parameters, and the saved reader lists.
	/// </summary>
	public partial class ReaderConfigControl : UserControl
	{
		public event EventHandler ControlDisposedEvent;
		private readonly string m_SwVersion;
		private readonly Window m_WindowOwner;
		private readonly System.Windows.Shell.TaskbarItemInfo m_WindowTaskbarProgress;

		/// <summary>
		/// Bus addresses a reader can have, the range PCanReaderEditControl offers.
		/// </summary>
		private const byte FirstPCanAddress = 0x10;
		private const byte LastPCanAddress = 0x1F;
		/// <summary>
		/// Port type of the PCAN adapter in ReaderConnectionSettings (the USB reader of
		/// CollectionsControl uses 4).
		/// </summary>
		private const int PCanPortType = 5;

		private InterfaceControl m_IntControl;
		private bool m_DisposeQueued;

		/// <summary>
		/// The reader being read: the bus address it is reached at and what it has answered so far.
		/// Only the communication thread changes them while a read runs.
		/// </summary>
		private byte m_ReadAddress;
		private PCanReaderInfo m_ReadReaderInfo;
		/// <summary>
		/// True while the whole bus is scanned; false while one reader is re-read after a write.
		/// </summary>
		private bool m_ScanWholeBus;
		private bool m_Busy;
		private bool m_WriteFailed;
		private byte m_WriteNewAddress;

		private PCanReaderListControl m_PCanReaderListControl;
		private PCanReaderEditControl m_PCanReaderEditControl;

		#region Properties

		public bool CanBeDisposed
		{
			get
			{
				if (this.EditPendingChanges())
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

		public ReaderConfigControl()
		{
			this.InitializeComponent();

			microsensys.DevTools.Tracer.Initialize(@"iID® BEE suite tools\Science\Reader configuration");
			microsensys.DevTools.Tracer.WriteLine(string.Concat("DevTools: v", Version.GetDevToolsVersion));
		}

		public ReaderConfigControl(string _swVersion, Window _windowOwner, System.Windows.Shell.TaskbarItemInfo _windowTaskbarProgress) : this()
		{
			this.m_SwVersion = _swVersion;
			this.m_WindowOwner = _windowOwner;
			this.m_WindowTaskbarProgress = _windowTaskbarProgress;
			microsensys.DevTools.Tracer.WriteLine("Software: v" + this.m_SwVersion);
		}

		#region GUI events

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			microsensys.DevTools.Tracer.WriteLine("Loaded called");

			this.LoadPCanReaderListControl();
			this.UpdateReaderSelection();

			#region Find PCAN adapter

			try
			{
				if (!this.InitializeCommunication())
				{
					PCanAdapterMissingControl pcanAdapterMissingControl = new PCanAdapterMissingControl();
					pcanAdapterMissingControl.RetryUsbButtonPressed += this.PCanAdapterMissingControl_RetryUsbButtonPressed;
					// rootTOP spans all rows and covers the whole control until Retry succeeds.
					rootTOP.Children.Add(new HardwareMissingControl(pcanAdapterMissingControl));
					return;
				}
			}
			catch (Exception ex)
			{
				microsensys.DevTools.Tracer.WriteLine(ex.ToString());
				microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
				return;
			}

			#endregion

			this.StartBusScan();
		}

		private void PCanAdapterMissingControl_RetryUsbButtonPressed(object sender, EventArgs e)
		{
			microsensys.DevTools.Tracer.WriteLine("PCanAdapterMissingControl_RetryUsbButtonPressed raised");
			try
			{
				if (this.InitializeCommunication())
				{
					//remove the HW missing control
					rootTOP.Children.RemoveAt(rootTOP.Children.Count - 1);
					this.StartBusScan();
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

		internal void DisposeCommunication()
		{
			microsensys.DevTools.Tracer.WriteLine("DisposeCommunication");

			if (this.m_IntControl != null)
			{
				// Back and then Unloaded both call this; DISPOSE is queued once.
				if (m_IntControl.IsOpen && !this.m_DisposeQueued)
				{
					this.m_DisposeQueued = true;
					// ControlDisposedEvent is raised from the DISPOSE result.
					this.m_IntControl.StartSendingCommands(new List<Command>()
					{
						new Command("DISPOSE")
					});
				}
			}
			else
			{
				// With no adapter, nothing is queued, so disposal is reported at once.
				this.ControlDisposedEvent?.Invoke(this, null);
			}
		}

		private void Button_ScanBus_Click(object sender, RoutedEventArgs e)
		{
			microsensys.DevTools.Tracer.WriteLine("Button_ScanBus pressed");
			if (!this.CanBeDisposed) { return; }
			this.StartBusScan();
		}

		private void Button_EditReader_Click(object sender, RoutedEventArgs e)
		{
			microsensys.DevTools.Tracer.WriteLine("Button_EditReader pressed");
			try
			{
				int index = this.comboBox_Readers.SelectedIndex;
				PCanReaderInfo[] readers = this.m_PCanReaderListControl.GetCurrentReaderList();
				if (index < 0 || index >= readers.Length) { return; }
				if (!this.CanBeDisposed) { return; }
				this.LoadPCanReaderEditControl(readers[index]);
			}
			catch (Exception ex)
			{
				microsensys.DevTools.Tracer.WriteLine(ex.ToString());
				microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
			}
		}

		private void Button_SaveList_Click(object sender, RoutedEventArgs e)
		{
			microsensys.DevTools.Tracer.WriteLine("Button_SaveList pressed");
			try
			{
				PCanReaderInfo[] readers = this.m_PCanReaderListControl.GetCurrentReaderList();
				if (readers.Length == 0) { return; }

				ReaderConfigSettings settings = ReaderConfigSettings.Load();
				SaveFileDialog saveFileDialog = new SaveFileDialog()
				{
					Filter = "XML |*.xml",
					InitialDirectory = settings.LastUsedPath,
					FileName = $"PCanReaders_{DateTime.Now.ToString("yyyy_MM_dd__HH_mm_ss")}.xml"
				};
				bool? dialogResult = saveFileDialog.ShowDialog(this.m_WindowOwner);
				if (dialogResult != true) { return; }

				InitializedPCanReaders initializedPCanReaders = new InitializedPCanReaders() { List = new List<PCanReaderInfo>(readers) };
				if (!initializedPCanReaders.Save(saveFileDialog.FileName))
				{
					MessageBox.Show(this.m_WindowOwner, "There was an error saving the file", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
					return;
				}
				settings.LastUsedPath = Path.GetDirectoryName(saveFileDialog.FileName);
				settings.Save();
				MessageBox.Show(this.m_WindowOwner, $"File saved:\n{saveFileDialog.FileName}");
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

		private void Button_OpenList_Click(object sender, RoutedEventArgs e)
		{
			microsensys.DevTools.Tracer.WriteLine("Button_OpenList pressed");
			try
			{
				if (this.m_Busy) { return; }
				if (!this.CanBeDisposed) { return; }

				ReaderConfigSettings settings = ReaderConfigSettings.Load();
				OpenFileDialog openFileDialog = new OpenFileDialog()
				{
					Filter = "XML |*.xml",
					InitialDirectory = settings.LastUsedPath
				};
				bool? dialogResult = openFileDialog.ShowDialog(this.m_WindowOwner);
				if (dialogResult != true) { return; }

				InitializedPCanReaders initializedPCanReaders = InitializedPCanReaders.Load(openFileDialog.FileName);
				if (initializedPCanReaders == null)
				{
					MessageBox.Show(this.m_WindowOwner, "There was an error reading the file", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
					return;
				}
				settings.LastUsedPath = Path.GetDirectoryName(openFileDialog.FileName);
				settings.Save();

				this.CloseEditControl();
				this.m_PCanReaderListControl.ClearControlList();
				foreach (PCanReaderInfo readerInfo in initializedPCanReaders.List)
				{
					this.m_PCanReaderListControl.AddPCanReaderControl(readerInfo);
				}
				this.UpdateReaderSelection();
			}
			catch (Exception ex)
			{
				microsensys.DevTools.Tracer.WriteLine(ex.ToString());
				microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
				try
				{
					MessageBox.Show(this.m_WindowOwner, "There was an error reading the file", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				}
				catch { }
			}
		}

		private void PCanReaderEditControl_WriteButtonPressed(object _sender, byte _currentPCanAddr, PCanReaderInfo _pcanParams)
		{
			microsensys.DevTools.Tracer.WriteLine($"PCanReaderEditControl_WriteButtonPressed(0x{_currentPCanAddr:X2})");
			if (this.m_IntControl == null || this.m_Busy) { return; }
			try
			{
				// Read before anything is sent, so a bad UHF hex text sends nothing.
				byte[] uhfBytes = _pcanParams.GetUhf_ParameterBytes();
				byte[] mpcBytes = _pcanParams.GetMpc_ParamameterBytes();
				this.m_WriteNewAddress = _pcanParams.GetPCanAddress();
				this.m_WriteFailed = false;
				// WRITE_DONE re-reads the reader at the address it answers at after the writes.
				this.m_ReadAddress = _currentPCanAddr;
				this.SetBusy(true);
				// The address goes last: after it the reader answers only at the new one.
				this.m_IntControl.StartSendingCommands(new List<Command>()
				{
					new Command("SET_UHF_PARAMS", this.m_IntControl.getv4Command(_currentPCanAddr, iIDv4.Reader_CMDs.UhfParameters, SetData(uhfBytes)), null, new CommandInfo.ErrorHandling(true, true)),
					new Command("SET_MPC_PARAMS", this.m_IntControl.getv4Command(_currentPCanAddr, iIDv4.Reader_CMDs.MpcParameters, SetData(mpcBytes)), null, new CommandInfo.ErrorHandling(true, true)),
					new Command("SET_PCAN_ADDRESS", this.m_IntControl.getv4Command(_currentPCanAddr, iIDv4.Reader_CMDs.PCanAddress, SetData(new byte[] { this.m_WriteNewAddress })), null, new CommandInfo.ErrorHandling(true, true)),
					new Command("WRITE_DONE"),
				});
			}
			catch (Exception ex)
			{
				this.SetBusy(false);
				microsensys.DevTools.Tracer.WriteLine(ex.ToString());
				microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
				MessageBox.Show(this.m_WindowOwner, "There was an error obtaining the selected parameters", "Error");
			}
		}

		private void PCanReaderEditControl_TestMpcButtonPressed(object _sender, byte _currentPCanAddr)
		{
			microsensys.DevTools.Tracer.WriteLine($"PCanReaderEditControl_TestMpcButtonPressed(0x{_currentPCanAddr:X2})");
			if (this.m_IntControl == null || this.m_Busy) { return; }
			this.m_IntControl.StartSendingCommands(new List<Command>()
			{
				new Command("MPC_TEST", this.m_IntControl.getv4Command(_currentPCanAddr, iIDv4.Reader_CMDs.MpcTest, iIDv4.StdParams.SET), null, new CommandInfo.ErrorHandling(true, true)),
			});
		}

		#endregion

		private bool InitializeCommunication()
		{
			microsensys.DevTools.Tracer.WriteLine("InitializeCommunication");
			// A retry calls this again, so any previous interface is disposed first.
			if (this.m_IntControl != null) { this.m_IntControl.Dispose(); }

			this.m_IntControl = new InterfaceControl(new ReaderConnectionSettings()
			{
				InterfaceType = 868,
				PortType = PCanPortType,
				ProtocolType = 4
			});
			this.m_IntControl.CommandResultChanged += this.InterfaceControl_CommandResultChanged;

			if (this.m_IntControl.OpenPort() == true)
			{
				microsensys.DevTools.Tracer.WriteLine("PCAN port open");
				this.m_IntControl.StartCommunicationThread(false);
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
		/// Reads every bus address in turn, FirstPCanAddress to LastPCanAddress; the list is
		/// rebuilt from the readers that answer.
		/// </summary>
		private void StartBusScan()
		{
			microsensys.DevTools.Tracer.WriteLine("StartBusScan");
			if (this.m_IntControl == null || this.m_Busy) { return; }
			this.CloseEditControl();
			this.m_PCanReaderListControl.ClearControlList();
			this.UpdateReaderSelection();
			this.SetBusy(true);
			this.m_ScanWholeBus = true;
			this.ReadReader(FirstPCanAddress);
		}

		/// <summary>
		/// Asks the address for its reader information; the other reads follow only if a reader
		/// answers (InterfaceControl_CommandResultChanged).
		/// </summary>
		private void ReadReader(byte _pcanAddress)
		{
			microsensys.DevTools.Tracer.WriteLine($"ReadReader(0x{_pcanAddress:X2})");
			this.m_ReadAddress = _pcanAddress;
			this.m_ReadReaderInfo = null;
			if (this.m_ScanWholeBus)
			{
				Dispatcher.Invoke(new Action(() =>
				{
					this.progressBar.Value = _pcanAddress - FirstPCanAddress + 1;
					try
					{
						this.m_WindowTaskbarProgress.ProgressState = System.Windows.Shell.TaskbarItemProgressState.Normal;
						this.m_WindowTaskbarProgress.ProgressValue = this.progressBar.Value / this.progressBar.Maximum;
					}
					catch { }
				}));
			}
			this.m_IntControl.StartSendingCommands(new List<Command>()
			{
				new Command("READER_ID", this.m_IntControl.getv4Command(_pcanAddress, iIDv4.Reader_CMDs.GetReaderInformation, iIDv4.StdParams.GET), null, new CommandInfo.ErrorHandling(false, true, false)),
			});
		}

		private void InterfaceControl_CommandResultChanged(object sender, CommandResultEventArgs e)
		{
			try
			{
				microsensys.DevTools.Tracer.WriteCMD_Result((byte)e.Result, e.OperationName);
				bool ok = e.Result == (int)CommunicationErrors.NoError && e.Data != null;
				switch (e.OperationName)
				{
					case "READER_ID":
						if (ok && e.Data.Count >= 8 && !this.m_DisposeQueued)
						{
							this.m_ReadReaderInfo = new PCanReaderInfo(e.Data.ToArray());
							// The reader answered at this address, so this is its bus address.
							this.m_ReadReaderInfo.SetPCanAddress(new byte[] { this.m_ReadAddress });
							// MPC "off" (18 zero bytes, as a new PCanReaderInfo has) until MPC_PARAMS answers.
							this.m_ReadReaderInfo.SetMpcParamBytes(new byte[18]);
							this.m_IntControl.StartSendingCommands(new List<Command>()
							{
								new Command("HW_INFO", this.m_IntControl.getv4Command(this.m_ReadAddress, iIDv4.Reader_CMDs.HardwareInformation, iIDv4.StdParams.GET), null, new CommandInfo.ErrorHandling(true, true)),
								new Command("NUM_ANTENNAS", this.m_IntControl.getv4Command(this.m_ReadAddress, iIDv4.Reader_CMDs.NumberOfAntennas, iIDv4.StdParams.GET), null, new CommandInfo.ErrorHandling(true, true)),
								new Command("UHF_PARAMS", this.m_IntControl.getv4Command(this.m_ReadAddress, iIDv4.Reader_CMDs.UhfParameters, iIDv4.StdParams.GET), null, new CommandInfo.ErrorHandling(true, true)),
								new Command("MPC_PARAMS", this.m_IntControl.getv4Command(this.m_ReadAddress, iIDv4.Reader_CMDs.MpcParameters, iIDv4.StdParams.GET), null, new CommandInfo.ErrorHandling(true, true)),
								// No answer here means the reader has no MPC (MpcListTypeHex stays empty).
								new Command("MPC_LIST_TYPE", this.m_IntControl.getv4Command(this.m_ReadAddress, iIDv4.Reader_CMDs.MpcListType, iIDv4.StdParams.GET), null, new CommandInfo.ErrorHandling(false, true, false)),
								new Command("READER_DONE"),
							});
						}
						else
						{
							// No reader at this address.
							this.ReadNextAddress();
						}
						break;
					case "HW_INFO":
						if (ok && e.Data.Count >= 7) { this.m_ReadReaderInfo.SetGetHwInfoAnswer(e.Data.ToArray()); }
						break;
					case "NUM_ANTENNAS":
						if (ok) { this.m_ReadReaderInfo.SetNumOfAntennas(e.Data.ToArray()); }
						break;
					case "UHF_PARAMS":
						if (ok) { this.m_ReadReaderInfo.SetUhfParamBytes(e.Data.ToArray()); }
						break;
					case "MPC_PARAMS":
						// Byte 16 (antenna mask) is the last one PCanReaderInfo reads.
						if (ok && e.Data.Count >= 17) { this.m_ReadReaderInfo.SetMpcParamBytes(e.Data.ToArray()); }
						break;
					case "MPC_LIST_TYPE":
						if (ok) { this.m_ReadReaderInfo.SetMpcListTypeBytes(e.Data.ToArray()); }
						break;
					case "READER_DONE":
						PCanReaderInfo readerInfo = this.m_ReadReaderInfo;
						bool reloadEdit = !this.m_ScanWholeBus;
						try
						{
							Dispatcher.Invoke(new Action(() =>
							{
								this.m_PCanReaderListControl.AddPCanReaderControl(readerInfo);
								this.UpdateReaderSelection();
								// After a write the edit view shows the values read back.
								if (reloadEdit) { this.LoadPCanReaderEditControl(readerInfo); }
							}));
						}
						finally
						{
							// A reader that can't be shown does not stop the scan.
							this.ReadNextAddress();
						}
						break;
					case "SET_UHF_PARAMS":
					case "SET_MPC_PARAMS":
						if (e.Result != (int)CommunicationErrors.NoError) { this.m_WriteFailed = true; }
						break;
					case "SET_PCAN_ADDRESS":
						if (e.Result != (int)CommunicationErrors.NoError) { this.m_WriteFailed = true; }
						else { this.m_ReadAddress = this.m_WriteNewAddress; }
						break;
					case "WRITE_DONE":
						if (this.m_WriteFailed)
						{
							Dispatcher.Invoke(new Action(() =>
							{
								MessageBox.Show(this.m_WindowOwner, "The reader did not accept all parameters", "Error writing parameters");
							}));
						}
						this.m_ScanWholeBus = false;
						this.ReadReader(this.m_ReadAddress);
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
			catch (Exception ex)
			{
				microsensys.DevTools.Tracer.WriteLine(ex.ToString());
				microsensys.DevTools.Tracer.WriteLine(ex.StackTrace);
				// A reply that can't be read ends the read of this reader, not the scan.
				if (e.OperationName == "READER_ID") { this.ReadNextAddress(); }
			}
		}

		/// <summary>
		/// During a bus scan the next address, else (or after the last one) the end of the read.
		/// </summary>
		private void ReadNextAddress()
		{
			if (this.m_ScanWholeBus && this.m_ReadAddress < LastPCanAddress && this.m_IntControl != null && !this.m_DisposeQueued)
			{
				this.ReadReader((byte)(this.m_ReadAddress + 1));
				return;
			}
			this.m_ScanWholeBus = false;
			Dispatcher.Invoke(new Action(() => this.SetBusy(false)));
		}

		/// <summary>
		/// While a scan or a write runs, the buttons that start another are disabled and the
		/// progress is shown.
		/// </summary>
		private void SetBusy(bool _busy)
		{
			this.m_Busy = _busy;
			this.button_ScanBus.IsEnabled = !_busy;
			this.button_EditReader.IsEnabled = !_busy;
			this.button_OpenList.IsEnabled = !_busy;
			this.button_SaveList.IsEnabled = !_busy;
			this.progressBar.Value = 0;
			if (!_busy)
			{
				try { this.m_WindowTaskbarProgress.ProgressState = System.Windows.Shell.TaskbarItemProgressState.None; }
				catch { }
			}
		}

		private void LoadPCanReaderListControl()
		{
			microsensys.DevTools.Tracer.WriteLine("LoadPCanReaderListControl");
			while (root.Children.Count > 0) { root.Children.RemoveAt(0); }
			this.m_PCanReaderListControl = new PCanReaderListControl();
			root.Children.Add(this.m_PCanReaderListControl);
		}

		/// <summary>
		/// A new edit control for each reader, as LoadUiFromPCanReaderInfo fills its address list
		/// only once.
		/// </summary>
		private void LoadPCanReaderEditControl(PCanReaderInfo _readerInfo)
		{
			microsensys.DevTools.Tracer.WriteLine("LoadPCanReaderEditControl");
			this.CloseEditControl();
			this.m_PCanReaderEditControl = new PCanReaderEditControl()
			{
				WindowOwner = this.m_WindowOwner
			};
			this.m_PCanReaderEditControl.LoadUiFromPCanReaderInfo(_readerInfo, this.m_PCanReaderListControl.GetCurrentUsedPCanAddressList());
			this.m_PCanReaderEditControl.WriteButtonPressed += this.PCanReaderEditControl_WriteButtonPressed;
			this.m_PCanReaderEditControl.TestMpcButtonPressed += this.PCanReaderEditControl_TestMpcButtonPressed;
			root_Edit.Children.Add(this.m_PCanReaderEditControl);
		}

		private void CloseEditControl()
		{
			while (root_Edit.Children.Count > 0) { root_Edit.Children.RemoveAt(0); }
			this.m_PCanReaderEditControl = null;
		}

		/// <summary>
		/// One entry per listed reader, in the list's order, so a combo index is a list index.
		/// </summary>
		private void UpdateReaderSelection()
		{
			PCanReaderInfo[] readers = this.m_PCanReaderListControl.GetCurrentReaderList();
			int selectedIndex = this.comboBox_Readers.SelectedIndex;
			this.comboBox_Readers.Items.Clear();
			foreach (PCanReaderInfo readerInfo in readers)
			{
				this.comboBox_Readers.Items.Add($"0x{readerInfo.PCanAddressHex} | ID {readerInfo.ReaderID} | {readerInfo.GetHwInfoString()}");
			}
			this.comboBox_Readers.SelectedIndex = selectedIndex < readers.Length ? selectedIndex : -1;
			if (this.comboBox_Readers.SelectedIndex < 0 && readers.Length > 0) { this.comboBox_Readers.SelectedIndex = 0; }
			this.textBlock_NumReaders.Text = readers.Length.ToString();
		}

		/// <summary>
		/// An edit whose time slot is not a number can't be compared and counts as changed.
		/// </summary>
		private bool EditPendingChanges()
		{
			if (this.m_PCanReaderEditControl == null) { return false; }
			try
			{
				return this.m_PCanReaderEditControl.PendingChanges();
			}
			catch
			{
				return true;
			}
		}

		/// <summary>
		/// StdParams.SET followed by the value bytes.
		/// </summary>
		private static byte[] SetData(byte[] _value)
		{
			return new byte[] { iIDv4.StdParams.SET }.Concat(_value).ToArray();
		}
	}
}
