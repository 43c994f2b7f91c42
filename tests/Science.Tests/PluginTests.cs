/*
 * Exercises the plug-in's settings and reader-info classes without any UI. Settings are saved into
 * a fresh temporary folder and loaded back. Reader parameter bytes are set, decoded into display
 * strings, and written again through setters. Each Load or Get call is checked against the values
 * written just before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Science.HelperClasses;
using Science.XmlClasses;
using Xunit;

namespace Science.Tests
{
   /// <summary>
   /// The plug-in's plain classes (no WPF): settings files and the reader parameter bytes.
   /// </summary>
   public class PluginTests
   {
      [Fact]
      public void SettingsWrittenToAFolderAreReadBack()
      {
         // The Guid gives each run its own folder, and the finally block deletes it with its
         // contents even when an assertion fails.
         string folder = Path.Combine( Path.GetTempPath(), "PluginTests_" + Guid.NewGuid().ToString( "N" ) );
         Directory.CreateDirectory( folder );
         try
         {
            CollectionsSettings collections = new CollectionsSettings();
            collections.CollectionList.Add( new CollectionInfo() { Name = "Hive A", TagSerNoList = new List<string>() { "000012341BB", "000012351BC" } } );
            collections.CollectionList.Add( new CollectionInfo() { Name = "Hive B", TagSerNoList = new List<string>() { "000012361KM" } } );
            Assert.True( collections.Save( folder ) );
            CollectionsSettings collectionsRead = CollectionsSettings.Load( folder );
            Assert.Equal( new[] { "Hive A", "Hive B" }, collectionsRead.CollectionList.ConvertAll( c => c.Name ) );
            // A tag serial maps to the name of the collection whose list holds it.
            Assert.Equal( "Hive B", collectionsRead.GetCollectionName( "000012361KM" ) );

            // Load clamps what it reads: an enabled filter of 0 s becomes 1 s, an unknown time zone UTC.
            Settings settings = new Settings();
            settings.FilterDuplicates.Enable = true;
            settings.FilterDuplicates.TimeToFilter_Seconds = 0;
            settings.RegionalParameters.SelectedTimeZoneId = "Nowhere/NoZone";
            settings.LogParameters.LogSplitType = LogSplitSettings.SplitByReader;
            Assert.True( settings.Save( folder ) );
            Settings settingsRead = Settings.Load( folder );
            Assert.Equal( 1, settingsRead.FilterDuplicates.TimeToFilter_Seconds );
            Assert.Equal( TimeZoneInfo.Utc.Id, settingsRead.RegionalParameters.SelectedTimeZoneId );
            Assert.Equal( LogSplitSettings.SplitByReader, settingsRead.LogParameters.LogSplitType );

            PCanReaderInfo reader = new PCanReaderInfo() { ReaderID = 4711, HwInfo = "D0.21", FwInfo = "01.06.04", NumOfAntennas = 2, PCanAddressHex = "1A" };
            string readerFile = Path.Combine( folder, "readers.xml" );
            Assert.True( new InitializedPCanReaders() { List = new List<PCanReaderInfo>() { reader } }.Save( readerFile ) );
            PCanReaderInfo readerRead = InitializedPCanReaders.Load( readerFile ).List[0];
            Assert.Equal( 4711, readerRead.ReaderID );
            // PCanAddressHex is read as hexadecimal, so "1A" gives 26.
            Assert.Equal( 0x1A, readerRead.GetPCanAddress() );
            Assert.Equal( "D0.21(AEB-03.C2D)", readerRead.GetHwInfoString() );
            // A reader with no MPC bytes set decodes as "OFF".
            Assert.Equal( "OFF", readerRead.GetMpc_ParametersDecoded() );

            // A folder without the files gives null, a reader list needs a ".xml" file name.
            Assert.Null( CollectionsSettings.Load( Path.Combine( folder, "missing" ) ) );
            File.WriteAllText( Path.Combine( folder, "broken.xml" ), "<InitializedPCanReaders><List>" );
            // Truncated XML makes Load return null instead of throwing.
            Assert.Null( InitializedPCanReaders.Load( Path.Combine( folder, "broken.xml" ) ) );
            Assert.Throws<ArgumentException>( () => InitializedPCanReaders.Load( Path.Combine( folder, "readers.txt" ) ) );
         }
         finally
         {
            Directory.Delete( folder, true );
         }
      }

      // Firmware before 6.04 stores the MPC time slot one step (100 ms) lower.
      [Theory]
      [InlineData( "01.06.04", 1200, "MPC | 1200ms | Antennas: In (1 3), Out (2 4)" )]
      [InlineData( "01.06.03", 1300, "MPC | 1300ms | Antennas: In (1 3), Out (2 4)" )]
      public void MpcParameterBytesAreDecodedAndWrittenBack( string firmware, int timeSlotMs, string decoded )
      {
         PCanReaderInfo reader = new PCanReaderInfo();
         // Each dotted part is parsed as hex, so "01.06.04" becomes the bytes 1, 6, 4 at offsets 4
         // to 6 of the hardware answer, and FwInfo must rebuild the same string.
         byte[] fw = Array.ConvertAll( firmware.Split( '.' ), part => Convert.ToByte( part, 16 ) );
         reader.SetGetHwInfoAnswer( new byte[] { 0, 0, 0, 0, fw[0], fw[1], fw[2] } );
         // Four antennas are declared, so the decoded text lists antennas 1 to 4.
         reader.SetNumOfAntennas( new byte[] { 4 } );
         byte[] mpc = new byte[17];
         mpc[0] = 1;       // mode 1 (MPC)
         mpc[1] = 0x0C;    // 12 x 100 ms, low byte first
         // Bits 0 and 2 of 0x05 are set, which decodes as In (1 3), with 2 and 4 Out.
         mpc[16] = 0x05;   // antennas 1 and 3
         reader.SetMpcParamBytes( mpc );

         Assert.Equal( firmware, reader.FwInfo );
         Assert.Equal( timeSlotMs, reader.GetMpc_TimeSlotMs() );
         Assert.Equal( decoded, reader.GetMpc_ParametersDecoded() );
         // The hex view shows bytes 0 to 2, then byte 16 after the bars.
         Assert.Equal( "010C00 || 05", reader.GetMpc_ParametersHexToShow() );

         // Written back through the setters, the same values are read again.
         reader.SetMpc_TimeSlotMs( timeSlotMs );
         // Only antenna 2 is enabled now.
         reader.SetMpc_AntennaConfig( new[] { false, true, false, false } );
         // Mode 2 decodes with a "DPC" prefix instead of "MPC".
         reader.SetMpc_ModeByte( 2 );
         Assert.Equal( timeSlotMs, reader.GetMpc_TimeSlotMs() );
         Assert.Equal( new[] { false, true, false, false }, reader.GetMpc_AntennaConfig() );
         Assert.StartsWith( "DPC | ", reader.GetMpc_ParametersDecoded() );

         // The constructor that takes a byte array rejects a 7-byte one.
         Assert.Throws<ArgumentException>( () => new PCanReaderInfo( new byte[7] ) );
      }

      [Fact]
      public void UhfParameterBytesAreDecoded()
      {
         byte[] uhf = new byte[16];
         uhf[2] = 4;       // Q
         uhf[4] = 27;      // power
         uhf[14] = 0x01;   // session configuration
         PCanReaderInfo reader = new PCanReaderInfo();
         reader.SetUhfParamBytes( uhf );
         Assert.Equal( "Q: 4 | Power: 27 | Session: 0x01", reader.GetUhf_ParametersDecoded() );
         // The longest EPC read for Q = 4 and one antenna: ceil(6.88 + 8.222 x 16) ms.
         Assert.Equal( 139, new UhfParameters( uhf ).GetMaxReadEpcDuration_ms() );

         reader.SetUhfParamBytes( new byte[5] );
         // Five bytes are too few to decode, and the text reports the length; an empty array
         // decodes to an empty string.
         Assert.Equal( "Too short (5 bytes)", reader.GetUhf_ParametersDecoded() );
         reader.SetUhfParamBytes( new byte[0] );
         Assert.Equal( "", reader.GetUhf_ParametersDecoded() );
      }
   }
}
