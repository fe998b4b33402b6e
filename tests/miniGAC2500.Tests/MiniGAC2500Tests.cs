/*
 * Exercises the MiniGAC2500 device library against the shared SimulatedInstrument: connection and
 * failure states, panel and test controls, readings and measurements, identity fields, Bluetooth,
 * the product and language catalogue, file transfer, deletes, the error log and refused inputs.
 * Most tests get a connected device from TestSupport.Connect and dispose of it when done. Tests
 * that flip the simulator's PluggedIn or AnswersOutOfStep flags, or delete files that others rely
 * on, restore them in finally, because every test shares that one instance.
 */
using System;
using System.IO;
using System.Linq;
using COMLIB.MINIGAC2500;
using HidLibrary;
using Xunit;

namespace miniGAC2500.Tests
{
    /// <summary>
    /// The device library's jobs, through SearchForDevice and the simulated instrument.
    /// </summary>
    public class MiniGAC2500Tests
    {
        [Fact]
        public void SearchOpenCloseAndConnectionState()
        {
            MiniGAC2500 device = TestSupport.Connect();
            try
            {
                Assert.NotNull(device);
                // The device reports room for 20 products per language and lists 8 language slots.
                // Other tests rely on these counts, for example slot 19 as the last product slot.
                Assert.Equal(20, device.MaxNumberLanguagesAndProductsSupported.maxProductsPerLang);
                Assert.Equal(8, device.LanguageList.Length);
                device.Open();
                Assert.True(device.IsOpen);
                device.Close();
                Assert.False(device.IsOpen);

                // With replies made out of step, a plain request must fail with
                // MiniGacComException instead of returning a wrong answer.
                SimulatedInstrument.Instance.AnswersOutOfStep = true;
                Assert.Throws<MiniGacComException>(() => device.GetBacklight());
                SimulatedInstrument.Instance.AnswersOutOfStep = false;

                SimulatedInstrument.Instance.PluggedIn = false;
                // Once unplugged, the open object reports itself disconnected, a new search finds
                // nothing and its requests throw.
                Assert.False(device.IsConnected);
                Assert.Null(MiniGAC2500.SearchForDevice());
                Assert.Throws<MiniGacComException>(() => device.GetBacklight());
            }
            finally
            {
                // Restores both simulator flags whatever happened, so later tests get a working
                // instrument.
                SimulatedInstrument.Instance.AnswersOutOfStep = false;
                SimulatedInstrument.Instance.PluggedIn = true;
                device.Dispose();
            }
        }

        [Fact]
        public void PanelAndTestControls()
        {
            MiniGAC2500 device = TestSupport.Connect();
            try
            {
                SwitchStatus switches = device.GetSwitchStatus();
                Assert.False(switches.HomePressed || switches.UpPressed || switches.EnterPressed || switches.DownPressed);
                device.SetBacklight(false);
                Assert.False(device.GetBacklight());
                device.SetBacklight(true);
                Assert.True(device.GetBacklight());
                device.SetFactoryTestMode(true);
                Assert.True(device.GetFactoryTestMode());
                device.SetFactoryTestMode(false);
                device.SetLcdTestPattern(true);
                Assert.True(device.GetLcdTestPattern());
                device.SetLcdTestPattern(false);
                Assert.True(device.TestNVM());
                device.SetCellPowerState(true);
                Assert.True(device.GetCellPowerState());
                device.SetCellPowerState(false);
                Assert.False(device.GetCellPowerState());

                // After PowerDown the device reads as disconnected, so finally plugs the simulator
                // back in for the tests that follow.
                device.PowerDown();
                Assert.False(device.IsConnected);
            }
            finally
            {
                SimulatedInstrument.Instance.PluggedIn = true;
                device.Dispose();
            }
        }

        [Fact]
        public void Readings()
        {
            using (MiniGAC2500 device = TestSupport.Connect())
            {
                // The third argument is a precision of three decimal places, not a tolerance.
                Assert.Equal(3.7, device.GetAnalogValue(AnalogChan.BatteryVoltage), 3);
                Assert.Equal(25.0, device.GetAnalogValue(AnalogChan.CellTemp), 3);
                Assert.Equal(3.0, device.GetAnalogValue(AnalogChan.CBARevLevel), 3);
                Assert.Equal(24.8, device.GetNormalizedTemperature(TemperatureChan.Unit), 3);
                Assert.Equal(25.3, device.GetRawTemperature(TemperatureChan.Cell), 3);
                LoadCellData loadCell = device.GetLoadCellData();
                Assert.Equal(31250, loadCell.LoadCellOut);
                Assert.Equal(32768, loadCell.LoadCellIn);

                AccelPosXYZ position = device.GetAccelerometerPosXYZ();
                Assert.Equal(new short[] { 87, -45, 1020 }, new[] { position.X, position.Y, position.Z });
                // PosXYZ is checked only to two decimal places.
                Assert.Equal(1.0, position.PosXYZ, 2);
                device.SetAccelerometerEnabled(false);
                // While the accelerometer is disabled its data reads zero. Turning it back on
                // returns the simulator's usual values, such as Y = -45.
                Assert.Equal(0, device.GetAccelerometerData().Z);
                device.SetAccelerometerEnabled(true);
                Assert.Equal(-45, device.GetAccelerometerData().Y);
            }
        }

        [Fact]
        public void Measurements()
        {
            using (MiniGAC2500 device = TestSupport.Connect())
            {
                device.TakeCellMeasurement(MeasurementType.FullCell);
                MeasuredResults full = device.GetMeasuredResults();
                Assert.Equal(13.4f, full.Moisture);
                Assert.Equal(58.9f, full.TestWeight);
                // RawGamma and the gamma values below are complex numbers, so their real or
                // imaginary part is checked on its own.
                Assert.Equal(0.412, full.RawGamma.Real);
                Assert.Equal(4.75, full.DensityCorrectedPermittivity);
                Assert.Equal(1020, full.AccelZ);
                Assert.Equal(25.0f, full.CellTemperature);
                Assert.True(full.MassEstimate > 0);

                device.TakeCellMeasurement(MeasurementType.EmptyCell);
                // An empty-cell measurement gives a mass estimate of exactly 0, while a full cell
                // gives a positive one.
                Assert.Equal(0, device.GetMeasuredResults().MassEstimate);

                GammaMeasurement gamma = device.GetGammaMeasurement(4);
                Assert.Equal(-0.301, gamma.CalibratedGamma.Imaginary);
                Assert.Equal(4.87, gamma.ApparentPermittivity.Real);
            }
        }

        [Fact]
        public void IdentityGetAndSet()
        {
            using (MiniGAC2500 device = TestSupport.Connect())
            {
                Assert.Equal("1.4.2", device.GetFirmwareInfo(FirmwareInfo.DigitalBoardSoftwareVersion));
                Assert.Equal("6010951", device.GetFirmwareInfo(FirmwareInfo.CellBoardSoftwarePartNumber));
                Assert.Equal("6010900", device.GetAsManufacturedPartNmber());
                device.SetAsManufacturedSerialNumber("SN-2017-0042");
                // A 12-character serial is accepted and read back unchanged. RefusedInputs shows
                // that 17 characters are rejected.
                Assert.Equal("SN-2017-0042", device.GetAsManufacturedSerialNmber());

                device.SetDigitalBoardPartNumber(123456);
                // 4,000,000,000 is above int.MaxValue (2,147,483,647), so this checks that the
                // serial goes out and comes back as an unsigned 32-bit value.
                device.SetDigitalBoardSerialNumber(4000000000);
                device.SetDigitalBoardVersion("C2");
                device.SetCellBoardPartNumber(654321);
                device.SetCellBoardSerialNumber(77);
                device.SetCellBoardVersion("D");
                Assert.Equal(123456u, device.GetDigitalBoardPartNumber());
                Assert.Equal(4000000000u, device.GetDigitalBoardSerialNumber());
                Assert.Equal("C2", device.GetDigitalBoardRevision());
                Assert.Equal(654321u, device.GetCellBoardPartNumber());
                Assert.Equal(77u, device.GetCellBoardSerialNumber());
                Assert.Equal("D", device.GetCellBoardRevision());
            }
        }

        [Fact]
        public void Bluetooth()
        {
            using (MiniGAC2500 device = TestSupport.Connect())
            {
                // Enabling returns true and the radio then advertises at level -60. Disabling puts
                // it to sleep.
                Assert.True(device.SetBluetoothEnabled(true));
                BluetoothStatus status = device.GetBluetoothRadioStatus();
                Assert.Equal(BluetoothState.Advertising, status.State);
                Assert.Equal(-60, status.Level);
                device.SetBluetoothEnabled(false);
                Assert.Equal(BluetoothState.Sleeping, device.GetBluetoothRadioStatus().State);
            }
        }

        [Fact]
        public void CatalogueNamesAndIndexes()
        {
            TestSupport.Install("Barley", "2017-03-15", 1, 3);
            using (MiniGAC2500 device = TestSupport.Connect())
            {
                Assert.Equal("English", device.GetLanguageDescription(0));
                Assert.Equal("Español", device.GetLanguageDescription(1));
                // A language slot with no file gives an empty description rather than an error.
                // Product slot 19, the last of 20, behaves the same way.
                Assert.Equal("", device.GetLanguageDescription(6));
                Assert.Equal("Barley", device.GetProductName(1, 3));
                Assert.Equal("2017-03-15", device.GetProductIssueDate(1, 3));
                Assert.Equal("", device.GetProductName(1, 19));
                Assert.Equal("", device.GetProductIssueDate(1, 19));

                device.SetLanguageAndProductIndex(1, 3);
                Indexes indexes = device.GetLanguageAndProductIndex();
                Assert.Equal(1, indexes.lngIndx);
                Assert.Equal(3, indexes.prdIndx);
                // Restores the selection to language 0, product 0 for the later tests.
                device.SetLanguageAndProductIndex(0, 0);
            }
        }

        [Fact]
        public void FilesAreSentCrcCheckedAndReadBack()
        {
            string languagePath = Path.GetTempFileName();
            using (MiniGAC2500 device = TestSupport.Connect())
            {
                string key = "K\r\nKeyLock=1\r\n";
                string user = "U\r\nUnits=1\r\n";
                string normalization = "N\r\nNormTemp=24.5\r\n";
                string corrections = "M\r\nSlope=1.0100\r\n";
                string cellModel = "C\r\nCellLength=0.1300\r\n";
                // Each file's first line is its type letter, and the library files it by that
                // letter. Each file must come back unchanged from its own getter.
                foreach (string file in new[] { key, user, normalization, corrections, cellModel })
                {
                    device.SendFile(file);
                }
                Assert.Equal(key, device.GetKeyFile());
                Assert.Equal(user, device.GetUserFile());
                Assert.Equal(normalization, device.GetNormalizationFile());
                Assert.Equal(corrections, device.GetMachineCorrectionsFile());
                Assert.Equal(cellModel, device.GetCellModelParametersFile());
                // With every send finished, the IPC file state is back to Free.
                Assert.Equal(IpcFileState.Free, device.GetIpcFileState());

                File.WriteAllText(languagePath, "L\r\nProductType=1\r\n$Desc=English\r\n$Measure=Mesurer\r\n");
                string language = device.OpenLanguageFile(languagePath, 0);
                // OpenLanguageFile reads the file from disk, drops the ProductType line and puts
                // LngIdx for the requested slot in its place. It joins the lines with
                // Environment.NewLine and ends with a trailing newline.
                Assert.Equal(string.Join(Environment.NewLine, "L", "LngIdx=0", "$Desc=English", "$Measure=Mesurer", ""), language);
                device.SendFile(language);
                // StartsWith, not Equal: the copy read back from the device may carry more after
                // the sent text.
                Assert.StartsWith(language, device.GetLanguageFile(0));

                // The selected product goes through the IPC handshake, another does not.
                device.SetLanguageAndProductIndex(1, 4);
                // The calibration is turned into a text product file whose header gives the slot,
                // then the language, then the name, and whose body ends with TempCompensation=1
                // before <EOF>.
                string product = device.OpenProductFile(TestSupport.Calibration("Maïs", "2017-06-01"), 1, 4);
                Assert.StartsWith("P\r\nPrdIdx=4\r\nLngIdx=1\r\n$ProductName=Maïs\r\n", product);
                Assert.Contains("TempCompensation=1\r\n<EOF>", product);
                device.SendFile(product);
                Assert.Equal(product, device.GetProductFile(1, 4));
                Assert.Equal("Maïs", device.GetProductName(1, 4));
                device.SetLanguageAndProductIndex(0, 0);

                Assert.True(device.sendXmlProductFileToMinigac(TestSupport.Calibration("Oats", "2017-07-01"), 1, 5));
                // The XML send returns true, and the stored slot must equal the text left in the
                // static MiniGAC2500.ProductFile.data.
                Assert.Equal(MiniGAC2500.ProductFile.data, device.GetProductFile(1, 5));
            }
        }

        [Fact]
        public void Deletes()
        {
            TestSupport.Install("Rye", "2017-01-01", 1, 7);
            using (MiniGAC2500 device = TestSupport.Connect())
            {
                // Deleting reports true only when the slot held a file. A second delete of the now
                // empty slot reports false.
                Assert.True(device.DeleteProductFile(1, 7));
                Assert.False(device.DeleteProductFile(1, 7));
                Assert.Equal("", device.GetProductName(1, 7));

                // Both installed language files are saved first and resent in finally, because
                // this test wipes all languages that the other tests depend on.
                string[] languages = { device.GetLanguageFile(0), device.GetLanguageFile(1) };
                try
                {
                    // A Deutsch file is sent to slot 7 so that there is a language that can be
                    // deleted without harm.
                    device.SendFile("L\r\nLngIdx=7\r\n$Desc=Deutsch\r\n");
                    Assert.True(device.DeleteLanguageFile(7));
                    Assert.False(device.DeleteLanguageFile(7));

                    device.DeleteAllProductFiles();
                    Assert.Equal("", device.GetProductName(1, 3));
                    device.DeleteAllLanguages();
                    Assert.Equal("", device.GetLanguageDescription(0));
                    Assert.Equal("", device.GetLanguageDescription(1));
                }
                finally
                {
                    device.SendFile(languages[0]);
                    device.SendFile(languages[1]);
                }
            }
        }

        [Fact]
        public void ErrorCodeLogReadAndClear()
        {
            using (MiniGAC2500 device = TestSupport.Connect())
            {
                ErrorCode[] log = device.GetErrorCodeLog();
                // The log always comes back as 20 entries. After clearing, every entry is
                // ERROR_CODE_NONE.
                Assert.Equal(20, log.Length);
                Assert.Contains(ErrorCode.INFO_TILT_ANGLE_EXCEEDED, log);
                device.ClearErrorCodeLog();
                Assert.All(device.GetErrorCodeLog(), code => Assert.Equal(ErrorCode.ERROR_CODE_NONE, code));
            }
        }

        [Fact]
        public void RefusedInputs()
        {
            string notLanguage = Path.GetTempFileName();
            File.WriteAllText(notLanguage, "X\r\nLngIdx=0\r\n");
            using (MiniGAC2500 device = TestSupport.Connect())
            {
                // A file whose type letter is Q is refused with ArgumentException before it is
                // sent.
                Assert.Throws<ArgumentException>(() => device.SendFile("Q\r\nName=Value\r\n"));
                Assert.Throws<ArgumentException>(() => device.SetAsManufacturedSerialNumber("12345678901234567"));
                // A two-character version such as "C2" is accepted elsewhere. Four characters are
                // refused for both boards.
                Assert.Throws<ArgumentException>(() => device.SetDigitalBoardVersion("ABCD"));
                Assert.Throws<ArgumentException>(() => device.SetCellBoardVersion("ABCD"));
                // Assert.Throws matches the exact type, so the language-file check must throw a
                // plain Exception, not a subclass. The file starts with X instead of L.
                Assert.Throws<Exception>(() => device.OpenLanguageFile(notLanguage, 0));

                // A calibration built with the extra "GAC2100" argument is refused: the send
                // returns false and slot 18 stays empty.
                Assert.False(device.sendXmlProductFileToMinigac(TestSupport.Calibration("Corn", "2017-02-02", "GAC2100"), 1, 18));
                Assert.Equal("", device.GetProductName(1, 18));
            }
        }
    }
}
