/*
 * Drives a USB HID instrument by packing a command code and its parameters into HID reports and
 * decoding the device's replies from fixed byte offsets. Each operation builds a report with
 * CreateReport, puts the Command value in Data[0] and arguments after it, and hands it to
 * SendReport, which only writes, or to SendReportAndGetResponse, which also waits for a matching
 * reply. Both senders pace traffic through lastMessageTime and timeBetweenMessages, reopen a
 * closed handle, and try up to NUM_RETRIES + 1 times. Long device jobs are started by one command
 * and then polled with a status command every 250 ms until done or TIMEOUT_IPC runs out. Text
 * files travel through ConvertStringToFile and ConvertFileToString, which switch from one byte per
 * character to two after a "$...=" prefix, and SendFile checks a local CRC16 against the one the
 * device reports. LanguageList and ProductList stay null until GetMaxProductsAndLanguages runs,
 * which SearchForDevice does for the device it returns.
 */
using System;
using System.IO;
using System.Text;
using HidLibrary;
using System.Numerics;
using System.Threading;
using System.Diagnostics;
using System.Xml;
using System.Collections.Generic;
using COMLIB.CHECKSUM;

namespace COMLIB.MINIGAC2500
{
    /// <summary>
    /// Filled by GetAccelerometerPosXYZ: each axis is a big-endian signed 16-bit pair from the
    /// reply, and PosXYZ is a fourth such pair divided by 1024.
    /// </summary>
    [DebuggerDisplay("{PosXYZ}g")]
    public struct AccelPosXYZ
    {
        public Int16 X;
        public Int16 Y;
        public Int16 Z;
        /// <summary>
        /// Worked number: a raw 0xFC00 is -1024, so PosXYZ becomes -1.0, and a raw 0x0200 gives
        /// 0.5.
        /// </summary>
        public double PosXYZ; // 12 bit power pos value in +/-g's.
    }

    /// <summary>
    /// Filled by GetAccelerometerData from three big-endian signed pairs at Data[2..7]; unlike
    /// AccelPosXYZ it carries no position value.
    /// </summary>
    [DebuggerDisplay("({X}, {Y}, {Z})")]
    public struct AccelData
    {
        public Int16 X;
        public Int16 Y;
        public Int16 Z;
    }

    /// <summary>
    /// Built by GetBluetoothRadioStatus from one MISC_DATA reply: state in Data[1], RSSI in Data[2]
    /// and six address bytes after them.
    /// </summary>
    [DebuggerDisplay("{Level}dBm")]
    public struct BluetoothStatus
    {
        public BluetoothState State;
        public byte RSSI;
        /// <summary>
        /// A fresh six-byte array copied from Data[3..8] of the reply, so it does not share storage
        /// with the HID report.
        /// </summary>
        public byte[] ConnectedDeviceAddress;
        /// <summary>
        /// Reinterprets the unsigned RSSI byte as signed, which in the default unchecked context
        /// wraps: a byte of 196 (0xC4) reads as -60.
        /// </summary>
        public sbyte Level
        {
            get
            {
                return (sbyte)this.RSSI;
            }
        }
    }

    /// <summary>
    /// Filled by GetLoadCellData from two big-endian unsigned pairs: Out from Data[2..3], In from
    /// Data[4..5].
    /// </summary>
    [DebuggerDisplay("Out: {LoadCellOut}, In: {LoadCellIn}")]
    public struct LoadCellData
    {
        public UInt16 LoadCellOut;
        public UInt16 LoadCellIn;
    }

    /// <summary>
    /// Read by GetMaxProductsAndLanguages from Data[1] and Data[2]; the same call uses these two
    /// counts to size LanguageList and ProductList.
    /// </summary>
    public struct MaxProducts
    {
        public byte maxProductsPerLang;
        public byte maxLanguages;
    }
    
    /// <summary>
    /// One entry of the two-dimensional ProductList, whose first dimension has maxLanguages slots
    /// and second maxProductsPerLang slots.
    /// </summary>
    [DebuggerDisplay("prdIndx: {productIndex}, Name: {name}")]
    public struct ProductNode
    {
        public int languageIndex;
        public int productIndex;
        public string name;
        public string issueDate;
        public double meanMoistureBias;
        public double meanTestWeightBias;

        /// <summary>
        /// The node of an empty slot: indexes -1, name and issue date NAME_EMPTY. The flag only
        /// tells this constructor from the default one.
        /// </summary>
        public ProductNode(bool empty)
            : this(-1, -1, MiniGAC2500.NAME_EMPTY, MiniGAC2500.NAME_EMPTY)
        {
        }

        /// <summary>
        /// Both bias values start at zero here; only the two indexes, the name and the issue date
        /// come from the caller.
        /// </summary>
        public ProductNode(int languageIndex, int productIndex, string name, string issueDate)
        {
            this.languageIndex = languageIndex;
            this.productIndex = productIndex;
            this.name = name;
            this.issueDate = issueDate;
            meanMoistureBias = 0;
            meanTestWeightBias = 0;
        }
    }

    /// <summary>
    /// One entry of LanguageList, which has maxLanguages slots after GetMaxProductsAndLanguages.
    /// </summary>
    [DebuggerDisplay("lngIndx: {languageIndex}, Name: {name}, NumProducts: {numProducts}")]
    public struct LanguageNode
    {
        public int languageIndex;
        public string name;
        public byte numProducts;

        /// <summary>
        /// The node of an empty language slot: index -1 and name NAME_EMPTY.
        /// </summary>
        public LanguageNode(bool empty)
            : this(-1, MiniGAC2500.NAME_EMPTY)
        {
        }

        /// <summary>
        /// numProducts starts at zero; a caller must count products into it.
        /// </summary>
        public LanguageNode(int languageIndex, string name)
        {
            this.languageIndex = languageIndex;
            this.name = name;
            numProducts = 0;
        }
    }

    /// <summary>
    /// Filled field by field by sendXmlProductFileToMinigac through the static ProductFile field;
    /// data holds the whole text file ready for SendFile.
    /// </summary>
    [DebuggerDisplay("{data}")]
    public struct ProductFileData
    {
        public string data;
        public string issue;
        public string name;
        public string calibrationType;
    }

    /// <summary>
    /// Returned by GetLanguageAndProductIndex; SendFile compares these with a product file's PrdIdx
    /// and LngIdx lines to decide whether the IPC handshake is needed.
    /// </summary>
    [DebuggerDisplay("lngIndx: {lngIndx}, prdIndx: {prdIndx}")]
    public struct Indexes
    {
        public byte lngIndx;
        public byte prdIndx;
    }

    /// <summary>
    /// Built by GetGammaMeasurement from six doubles read with BitConverter, so they are taken in
    /// the host's byte order.
    /// </summary>
    [DebuggerDisplay("{RawGamma}, {CalibratedGamma}, {ApparentPermittivity}")]
    public struct GammaMeasurement
    {
        public Complex RawGamma;
        public Complex CalibratedGamma;
        public Complex ApparentPermittivity;
    }

    /// <summary>
    /// Built by GetMeasuredResults from one MEASUREMENTS_DATA report: six doubles for the three
    /// complex values, three doubles, three Int16 axes and six floats, packed back to back from
    /// Data[1].
    /// </summary>
    [DebuggerDisplay("{RawGamma}, {CalibratedGamma}, {ApparentPermittivity}, {MachineCorrectedPermittivity}, {CellTemperature}")]
    public struct MeasuredResults
    {
        public Complex RawGamma;
        public Complex CalibratedGamma;
        public Complex ApparentPermittivity;
        public double MachineCorrectedPermittivity;
        public double DielectricCorrectedPermittivity;
        public double DensityCorrectedPermittivity;
        public Int16 AccelX;
        public Int16 AccelY;
        public Int16 AccelZ;
        public float TiltAnge;
        public float MassEstimate;
        public float CellTemperature;
        public float UnitTemperature;
        public float Moisture;
        public float TestWeight;
    }

    [DebuggerDisplay("{ErrorCode}: {Count}")]
    public struct ErrorCodeLog
    {
        public ErrorCode ErrorCode;
        public byte Count;
    }

    /// <summary>
    /// Filled by GetSwitchStatus; a button counts as pressed when its status bit is clear.
    /// </summary>
    [DebuggerDisplay("Home: {HomePressed}, Enter: {EnterPressed}, Down: {DownPressed}, Up: {UpPressed}")]
    public struct SwitchStatus
    {
        public Boolean EnterPressed;
        public Boolean HomePressed;
        public Boolean UpPressed;
        public Boolean DownPressed;
    }

    /// <summary>
    /// Class to interface with the MiniGAC 2500.
    /// </summary>
    public class MiniGAC2500 : IDisposable
    {
        /// <summary>
        /// SearchForDevice accepts a HID device only when both this and PRODUCT_ID match its
        /// attributes.
        /// </summary>
        public const int VENDOR_ID = 0x0894;
        public const int PRODUCT_ID = 0x8002;
        /// <summary>
        /// Name and issue date of an empty product slot, and name of an empty language slot.
        /// </summary>
        public const string NAME_EMPTY = "<empty>";
        /// <summary>
        /// Command sent in the first byte of every report to send to device.
        /// </summary>
        public enum Command
        {
            /// <summary>
            /// No params, returned ack.
            /// </summary>
            CMD_PING_DEVICE = 0x01,
            /// <summary>
            /// Data is in page mode, must send addresses. Last 32-bit is checksum.
            /// </summary>
            GET_PRODUCT_FILE = 0x02,
            /// <summary>
            /// Data is in page mode, must send addresses. Last 32-bit is checksum.
            /// </summary>
            GET_USER_FILE = 0x03,
            /// <summary>
            /// Data is in page mode, must send addresses. Last 32-bit is checksum.
            /// </summary>
            GET_LANGUAGE_FILE = 0x05,
            /// <summary>
            /// Data is in page mode, must send addresses. Last 32-bit is checksum.
            /// </summary>
            GET_NORMALIZATION_FILE = 0x06,
            /// <summary>
            /// Data is in page mode, must send addresses. Last 32-bit is checksum.
            /// </summary>
            GET_KEY_FILE = 0x07,
            /// <summary>
            /// No params, returned ack.
            /// </summary>
            REQ_MACHINE_CORRECTION_PARAMS = 0x08,
            /// <summary>
            /// Data is in page mode. Last 32-bit is checksum.
            /// </summary>
            GET_MACHINE_CORRECTION_PARAMS_FILE = 0x09,
            /// <summary>
            /// No params, returned ack.
            /// </summary>
            REQ_CELL_MODEL_PARAMS = 0x0A,
            /// <summary>
            /// Data is in page mode. Last 32-bit is checksum.
            /// </summary>
            GET_CELL_MODEL_PARAMS_FILE = 0x0B,
            /// <summary>
            /// Polled by WaitForIpcFileStateComplete and checked after every acknowledge in
            /// AckIpcFileComplete; the state is read from Data[1] of the reply.
            /// </summary>
            GET_IPC_FILE_STATE = 0x0D,
            /// <summary>
            /// Sent by AckIpcFileComplete, after which the device must report IpcFileState.Free.
            /// </summary>
            ACK_IPC_FILE_COMPLETE = 0x0E,
            /// <summary>
            /// Returns the last received CRC16.
            /// </summary>
            GET_FILE_CRC = 0x0F,
            GET_PRODUCT_NAME = 0x12,
            GET_LANGUAGE_DESCRIPTION = 0x14,
            DISPLAY_MENU_TEXT = 0x15,
            /// <summary>
            /// Data[1] selects the direction: 0x00 reads the current indexes, 0x01 writes the
            /// language index from Data[2] and the product index from Data[3].
            /// </summary>
            ACCESS_PROD_LANG_IDX = 0x16,
            GET_PRODUCT_ISSUE_DATE = 0x17,
            /// <summary>
            /// No params. Response data = XX XX YY YY where XX is CELL_ADC, and 
            /// YY is CELL_REF_ADC.
            /// </summary>
            ACCESS_CELL_ADC = 0x1A,
            /// <summary>
            /// No params. 
            /// Response data = XX XX YY YY ZZ ZZ AA AA BB where XX is X-axis tilt, 
            /// YY is Y-axis tilt, ZZ is Z-axis tilt, AA is x-centered tilt angle.
            /// </summary>
            ACCESS_ACCELEROMETER = 0x1B,
            /// <summary>
            /// Reads load cell, XX is the control byte: 
            /// 00 – start reading load cell (out/in).
            /// 01 – get load cell data.
            /// </summary>
            ACCESS_LOAD_CELL = 0x1C,
            /// <summary>
            /// Do this command 4 times for the 4 cell temperature channels.
            /// Single data byte indicates temperature sensor to read.
            /// RESP_DATA consist of 1 byte for status, and 6 bytes for the raw temperature values.
            /// B0- RTD status (0 – NOT_READY, 1 – READY).
            /// B1,B0 – RTD minimum temperature.
            /// B3,B2 – RTD average temperature.
            /// B5,B4 – RTD maximum temperature.
            /// Last 32-bit is checksum.
            /// </summary>
            GET_NRML_TEMP = 0x1D,
            /// <summary>
            /// GetRawTemperature repeats this command every 250 ms while the reply's Data[2] is 2,
            /// then reads the value from Data[3..4].
            /// </summary>
            GET_RAW_TEMP = 0x1E,
            /// <summary>
            /// Data byte is the product index.
            /// </summary>
            DELETE_PRODUCT_FILE = 32,
            /// <summary>
            /// Data byte is the language index.
            /// </summary>
            DELETE_LANGUAGE_FILE = 33,
            /// <summary>
            /// Sent by no method shown here.
            /// </summary>
            RESET_NORMALIZATION = 34,
            /// <summary>
            /// RR: 0x00 (NOT READY), 0x01 (READY)                           
            /// AP_RE: Application-layer complex permittivity            
            /// AP_IM: Application-layer complex permittivity            
            /// AF_RE: Application-level complex calibrated gamma          
            /// AF_IM: Application-level complex calibrated gamma          
            /// MC_RE: Applicaton-level complex corrected permittivity     
            /// CPMP: Application-level machine corrected permittivity         
            /// DPMP: Application-level dielectric corrected permittivity        
            /// PCP: Application-level density corrected permittivity                    
            /// MCOX: X-axis 12bit sampled tilt                            
            /// MCOY: Y-axis 12bit sampled tilt                            
            /// MCOZ: Z-axis 12bit sampled tilt                            
            /// TLTA: Application-level tilt (degrees)                    
            /// TSTWT_OR_MSTR: TestWeight or Moisture                     
            /// MISC: 0       
            /// </summary>
            GET_MEAS_RESULTS = 0x30,
            GET_ERR_CODE_LOGS = 0x3A,
            CLEAR_ERR_CODE_LOGS = 0x3B,
            /// <summary>
            /// GetFirmwareInfo does not use these names; it writes the numeric value of its
            /// FirmwareInfo argument straight into Data[0].
            /// </summary>
            ICATED_CMD_GET_SW_INFO = 0x40,
            GET_PGM_CKSUM = 0x41,
            TEST_NVM = 0x42,
            CTRL_BKLITE = 0x43,
            FACTORY_TEST = 0x44,
            SWITCH_STATUS = 0x45,
            CTRL_VPP_GEN = 0x46,
            LCD_TEST = 0x47,
            /// <summary>
            /// Single data byte indicates analog channel to read.
            /// RESP_DATA consist of 2 bytes for the analog value and 1 byte padding.
            /// </summary>
            GET_ANALOG = 0x48,
            ACCESS_ERR_CODE = 0x49,
            ACCESS_MEAS_SEQ = 0x4A,
            SET_REFILL_MODE = 0x4B,
            /// <summary>
            /// Enable/Disable power to the Cell Board.
            /// </summary>
            CELL_BOARD_POWER_ENABLE = 0x4C,
            GET_CELL_POWER_STATE = 0x4D,
            STOP_ALL_MEASUREMENTS = 0x4E,
            GET_MAX_PRODS_LANGS = 0x50,
            GET_FW_MAINBOARD_INFO_PN = 0x60,
            GET_FW_MAINBOARD_INFO_VER = 0x61,
            GET_HW_MAINBOARD_INFO_PN = 0x62,
            GET_HW_MAINBOARD_INFO_SN = 0x63,
            GET_HW_MAINBOARD_INFO_VER = 0x64,
            GET_FW_CELLBOARD_INFO_PN = 0x65,
            GET_FW_CELLBOARD_INFO_VER = 0x66,
            GET_HW_CELLBOARD_INFO_PN = 0x67,
            GET_HW_CELLBOARD_INFO_SN = 0x68,
            GET_HW_CELLBOARD_INFO_VER = 0x69,
            GET_MODEL_NUMBER_TEXT = 0x6A,
            GET_MODEL_SERIAL_NUMBER = 0x6B,
            SET_MODEL_SERIAL_NUMBER = 0x6C,
            SET_HW_MAINBOARD_INFO_PN = 0x6D,
            SET_HW_MAINBOARD_INFO_SN = 0x6E,
            SET_HW_MAINBOARD_INFO_VER = 0x6F,
            SET_HW_CELLBOARD_INFO_PN = 0x70,
            SET_HW_CELLBOARD_INFO_SN = 0x71,
            SET_HW_CELLBOARD_INFO_VER = 0x72,
            RESET_MAINBOARD_VERSION_PARTITION = 0x73,
            ENABLE_BLE = 0x80,
            GET_BLE_STATUS = 0x81,
            SET_BLE_ON_TIME = 0x82,
            GET_BLE_ON_TIME = 0x83,
            START_GAMMA = 0x90,
            GET_GAMMA_STATUS = 0x91,
            GET_GAMMA_RESULTS = 0x92,
            SET_LED_STATE = 0xA0,
            GET_LED_STATE = 0xA1,
            POWER_DOWN = 0xB0,
        }

        /// <summary>
        /// Report IDs for the miniGAC2500.
        /// </summary>
        public enum ReportId
        {
            /// <summary>
            /// Every outgoing command goes out with COMMAND; the other ids serve both as the
            /// expected reply id for SendReportAndGetResponse and as the outgoing id when SendFile
            /// writes a file.
            /// </summary>
            COMMAND = 0x01,
            PRODUCT_FILE = 0x02,
            USER_FILE = 0x03,
            LANGUAGE_FILE = 0x05,
            NORMALIZATION_FILE = 0x06,
            KEY_FILE = 0x07,
            /// <summary>
            /// For replies with this id SendReportAndGetResponse also requires Data[0] to echo the
            /// command byte that was sent.
            /// </summary>
            MISC_DATA = 0x10,
            STATUS = 0x20,
            REFLASH = 0x24,
            MACHINE_CORR_FILE = 0x25,
            CELL_MODEL_PARAMS_FILE = 0x26,
            MEASUREMENTS_DATA = 0x27,
        }

        /// <summary>
        /// States shared by ConvertFileToString and ConvertStringToFile: ASCII until a '$',
        /// DOLLAR_SIGN until '=' or a line end, then UNICODE with two bytes per character until the
        /// next '\n'.
        /// </summary>
        enum ConvertState
        {
            ASCII,
            DOLLAR_SIGN,
            UNICODE
        }

        /// <summary>
        /// Default per-call write and read timeout in milliseconds for SendReport and
        /// SendReportAndGetResponse.
        /// </summary>
        private const int TIMEOUT = 8000;
        private const int TIMEOUT_FILE_READ = 8000;
        /// <summary>
        /// Used as the write and read timeout for GetProductFile only.
        /// </summary>
        private const int TIMEOUT_PRODUCT_FILE_READ = 11000; // 11 seconds typical
        /// <summary>
        /// Used for commands that store to the device's memory and for the file transfers in
        /// SendFile and the IPC file fetches.
        /// </summary>
        private const int TIMEOUT_NVM_WRITE = 15000;
        /// <summary>
        /// Bounds every polling loop in this class and is also the read timeout for
        /// GetIpcFileState.
        /// </summary>
        private const int TIMEOUT_IPC = 15000;

        /// <summary>
        /// Lets Dispose(bool) run its cleanup once; later calls return at once.
        /// </summary>
        private bool disposed = false; // To detect redundant calls

        /// <summary>
        /// Searches for all USB devices that meet the vendor and product IDs and returns the first one found.
        /// </summary>
        /// <returns>First USB device matching vendor and product IDs, or null if device not found.</returns>
        public static MiniGAC2500 SearchForDevice()
        {
            MiniGAC2500 device = null;
            // Enumerates every HID device the HidLibrary can see; the loop stops at the first one
            // whose vendor and product IDs both match.
            IEnumerable<HidDevice> deviceList = HidDevices.Enumerate();
            foreach (HidDevice hidDevice in deviceList)
            {
                if (hidDevice.Attributes.VendorId == VENDOR_ID && hidDevice.Attributes.ProductId == PRODUCT_ID)
                {
                    // Only the matching device is wrapped; the other enumerated HidDevice objects
                    // are left alone.
                    device = new MiniGAC2500(hidDevice);
                    // This sends a command at once, so the found device is opened and must answer;
                    // a communication failure here throws out of SearchForDevice instead of
                    // returning null. The call also allocates LanguageList and ProductList.
                    device.MaxNumberLanguagesAndProductsSupported = device.GetMaxProductsAndLanguages();
                    break;
                }
            }
            // Stays null when no device matched, including when the enumeration is empty.
            return device;
        }

        /// <summary>
        /// USB HID device.
        /// </summary>
        private HidDevice usbHidDevice;

        /// <summary>
        /// Object for lock().
        /// </summary>
        private Object myLock;

        /// <summary>
        /// Time of last USB message.
        /// </summary>
        private DateTime lastMessageTime = new DateTime();

        /// <summary>
        /// Time that must elapse between messages in milliseconds.
        /// </summary>
        private int timeBetweenMessages = 100;

        /// <summary>
        /// On a response time out or corrupted return report, this sets the number of times to resend the request (default = 2).
        /// </summary>
        private int NUM_RETRIES = 2;

        /// <summary>
        /// Set only by SearchForDevice; an instance built directly with the constructor keeps the
        /// default zero counts until the caller sets it.
        /// </summary>
        public MaxProducts MaxNumberLanguagesAndProductsSupported;
        public LanguageNode[] LanguageList;
        /// <summary>
        /// Static, so every instance shares one value; each sendXmlProductFileToMinigac call
        /// overwrites data, and name, issue and calibrationType only when its document holds those
        /// elements.
        /// </summary>
        public static ProductFileData ProductFile;
        public ProductNode[,] ProductList;
        public bool AbortLoadCellDataCollection = false;
        public bool AbortAnalogDataCollection = false;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the miniGAC2500 class.
        /// </summary>
        /// <param name="hidDevice">USB HID device.</param>
        public MiniGAC2500(HidDevice hidDevice)
        {
            // myLock guards the HID handle calls made for open, close, state checks, report
            // creation and writes.
            myLock = new Object();
            usbHidDevice = hidDevice;
        }

        #endregion Constructors

        #region Properties
        /// <summary>
        /// Taken under myLock, so the read waits while another thread holds the lock for a write.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                Boolean retVal;
                lock (myLock)
                {
                    retVal = usbHidDevice.IsConnected;
                }
                return retVal;
            }
        }

        /// <summary>
        /// SendReport and SendReportAndGetResponse check this before every attempt and call Open
        /// when it is false.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                Boolean retVal;
                lock (myLock)
                {
                    retVal = usbHidDevice.IsOpen;
                }
                return retVal;
            }
        }
        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Opens connection to miniGAC2500.
        /// </summary>
        public void Open()
        {
            lock (myLock)
            {
                // Opens for overlapped reads and writes and shares both read and write access, so
                // another handle to the same device can stay open.
                usbHidDevice.OpenDevice(DeviceMode.Overlapped, DeviceMode.Overlapped, ShareMode.ShareRead |
                                        ShareMode.ShareWrite);
            }
        }

        /// <summary>
        /// Closes connection to miniGAC2500.
        /// </summary>
        public void Close()
        {
            lock (myLock)
            {
                // SendReport and SendReportAndGetResponse also call this after a failed write, so
                // the next attempt reopens the device.
                usbHidDevice.CloseDevice();
            }
        }

        /// <summary>
        /// Gets the status of the miniGAC2500 front panel buttons.
        /// </summary>
        /// <returns>Status of front panel buttons.</returns>
        public SwitchStatus GetSwitchStatus()
        {
            SwitchStatus retVal = new SwitchStatus();
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.SWITCH_STATUS;

            // Each reply is checked to be a MISC_DATA report echoing SWITCH_STATUS in Data[0]; the
            // button bits are in Data[1].
            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);

            // Bits are active low, so a clear bit means pressed. Worked example: Data[1] = 0x0E
            // leaves only bit 0 clear, so only Home reads as pressed.
            retVal.HomePressed = ((response.Data[1] & 0x01) == 0);
            retVal.UpPressed = ((response.Data[1] & 0x02) == 0);
            retVal.EnterPressed = ((response.Data[1] & 0x04) == 0);
            retVal.DownPressed = ((response.Data[1] & 0x08) == 0);
            return retVal;
        }

        /// <summary>
        /// Gets an analog channel and converts it to its floating point representation.
        /// </summary>
        public double GetAnalogValue(AnalogChan channel)
        {
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_ANALOG;
            report.Data[1] = (byte)channel;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);

            // The raw value is a big-endian unsigned 16-bit pair at Data[2..3]. Example: 0x01 0x2C
            // is 300, which the switch turns into 30.0 for a temperature channel; 0x0F 0xA0 is
            // 4000, which becomes 4.0 for the battery voltage.
            double returnedValue = (UInt16)((response.Data[2] << 8) | response.Data[3]);
            // Channels not listed in the switch are returned as the raw integer value, unscaled.
            switch (channel)
            {
                case AnalogChan.CellTemp:
                case AnalogChan.UnitTemp:
                    returnedValue /= 10.0; // 10 x C
                    break;
                case AnalogChan.BatteryVoltage:
                    returnedValue /= 1000.0; // 1000 x V
                    break;
            }
            return returnedValue;
        }

        /// <summary>
        /// Gets a temperature sensor raw value and converts it to its floating point representation.
        /// </summary>
        public double GetNormalizedTemperature(TemperatureChan channel)
        {
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_NRML_TEMP;
            report.Data[1] = (byte)channel;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);

            // Unlike GetAnalogValue this pair is little-endian at Data[3..4]. Example: Data[3] =
            // 0xF4 and Data[4] = 0x00 give 244, returned as 24.4.
            double returnedValue = (UInt16)((response.Data[4] << 8) | response.Data[3]);
            returnedValue /= 10.0; // 10 x C
            return returnedValue;
        }


        public double GetRawTemperature(TemperatureChan channel)
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_RAW_TEMP;
            report.Data[1] = (byte)channel;

            // The first reply may already be final; the loop below only runs while the status byte
            // in Data[2] is 2.
            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);

            // The 15-second deadline covers all the polling; each poll resends the same report
            // after a 250 ms pause.
            DateTime endTime = DateTime.Now.AddMilliseconds(TIMEOUT_IPC);
            while (response.Data[2] == 2) // STATUS_INPROCESS
            {
                if (DateTime.Now > endTime)
                {
                    throw new MiniGacComException("Timeout waiting for load cell to return STATUS_DONE");
                }
                Thread.Sleep(250);
                response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            }

            // Any status other than 2 or 4 falls through and is decoded as a value.
            if (response.Data[2] == 4) // STATUS_ERROR
            {
                throw new MiniGacComException("GET_RAW_TEMP returned STATUS_ERROR");
            }

            // Little-endian pair at Data[3..4] scaled by ten, as in GetNormalizedTemperature: 0x2C
            // 0x01 is 300, returned as 30.0.
            double returnedValue = (UInt16)((response.Data[4] << 8) | response.Data[3]);
            returnedValue /= 10.0; //10x C
            return returnedValue;
        }

        /// <summary>
        /// Sets the state of the backlight.
        /// </summary>
        /// <param name="on">On/Off state.</param>
        public void SetBacklight(bool on)
        {
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.CTRL_BKLITE;
            // 0x01 and 0x00 set the state; GetBacklight sends 0x02 on the same command to read it
            // back instead.
            report.Data[1] = (on) ? (byte)0x01 : (byte)0x00;

            SendReportAndGetResponse(report, ReportId.MISC_DATA);
        }

        /// <summary>
        /// Gets the backlight's on/off state.
        /// </summary>
        /// <returns>true is on, false if off.</returns>
        public bool GetBacklight()
        {
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.CTRL_BKLITE;
            // The reply carries the state in Data[1]; any nonzero value counts as on.
            report.Data[1] = (byte)0x02; // Get

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);

            return (response.Data[1] > 0);
        }

        /// <summary>
        /// Sets the state of Factory Test mode.
        /// </summary>
        /// <param name="on">On/Off state.</param>
        public void SetFactoryTestMode(bool on)
        {
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.FACTORY_TEST;
            // Same on/off/read scheme as the backlight: 0x01 and 0x00 set, 0x02 (in
            // GetFactoryTestMode) reads.
            report.Data[1] = (on) ? (byte)0x01 : (byte)0x00;

            SendReportAndGetResponse(report, ReportId.MISC_DATA);
        }

        /// <summary>
        /// Gets the Factory Test mode on/off state.
        /// </summary>
        /// <returns>true is on, false if off.</returns>
        public bool GetFactoryTestMode()
        {
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.FACTORY_TEST;
            report.Data[1] = (byte)0x02; // Get

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);

            return (response.Data[1] > 0);
        }

        /// <summary>
        /// Powers down the miniGAC2500.
        /// </summary>
        public void PowerDown()
        {
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.POWER_DOWN;

            // The reply must arrive before the method returns.
            SendReportAndGetResponse(report, ReportId.MISC_DATA);
        }

        /// <summary>
        /// Sets the state of the LCD test pattern.
        /// </summary>
        /// <param name="on">On/Off state.</param>
        public void SetLcdTestPattern(bool on)
        {
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.LCD_TEST;
            // Same scheme as the backlight: 0x01 and 0x00 set the pattern, 0x02 reads it in
            // GetLcdTestPattern.
            report.Data[1] = (on) ? (byte)0x01 : (byte)0x00;

            SendReportAndGetResponse(report, ReportId.MISC_DATA);
        }

        /// <summary>
        /// Gets the LCD Test mode on/off state.
        /// </summary>
        /// <returns>true is on, false if off.</returns>
        public bool GetLcdTestPattern()
        {
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.LCD_TEST;
            report.Data[1] = (byte)0x02; // Get

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);

            return (response.Data[1] > 0);
        }

        public bool TestNVM()
        {
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.TEST_NVM;

            // Uses the longer memory-write timeout for both the write and the wait for the result;
            // Data[1] nonzero counts as a pass.
            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA, TIMEOUT_NVM_WRITE);

            return (response.Data[1] > 0);
        }

        public ErrorCode[] GetErrorCodeLog()
        {
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_ERR_CODE_LOGS;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);

            // Always returns 20 entries, one per byte from Data[1] to Data[20], cast straight to
            // ErrorCode whatever their value, including zero bytes.
            ErrorCode[] ret = new ErrorCode[20];
            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = (ErrorCode)response.Data[i + 1];
            }
            return ret;
        }

        public void ClearErrorCodeLog()
        {
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.CLEAR_ERR_CODE_LOGS;

            SendReportAndGetResponse(report, ReportId.MISC_DATA);
        }

        /// <summary>
        /// Sets the state of the cell board power.
        /// </summary>
        /// <param name="on">On/Off state.</param>
        public void SetCellPowerState(bool on)
        {
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.CELL_BOARD_POWER_ENABLE;
            report.Data[1] = (on) ? (byte)0x01 : (byte)0x00;

            // Written with SendReport only, so no reply is read and no confirmation of the new
            // state is checked; GetCellPowerState reads it back.
            SendReport(report);
        }

        /// <summary>
        /// Gets the cell boards on/off state.
        /// </summary>
        /// <returns>true is on, false if off.</returns>
        public bool GetCellPowerState()
        {
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_CELL_POWER_STATE;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            // Data[1] nonzero counts as powered.
            return (response.Data[1] > 0);
        }

        /// <summary>
        /// Gets the load cell data values.
        /// When this message is received, the unit will start collecting load cell data on Out.  
        /// It will take about 8 seconds to collect data on Out. 
        /// Once Out is collected, the length of the Out data is available for transmitting to the Host.  
        /// Before decoding the load cell data, the Host will need to send a status query to determine 
        /// when the load cell data has been collected:  
        ///    Bit 0 – Out data collected.
        ///    Bit 1 – In data collection in progress.
        ///    Bit 2 – In data collected.
        /// The Host will then send a command to start collecting load cell data on In.  
        /// this command is similar to the previous command:
        ///    In: 04 05 00 00 control_byte
        /// It will take about 8 seconds for the load cell to collect data on In.  
        /// Once In is collected, the length of the In data will be available for transmitting to the Host.  
        /// The Host will receive the same status from the above status query to determine when the data is collected.
        ///    Bit 0 – Out data collected.
        ///    Bit 1 – In data collection in progress.
        ///    Bit 2 – In data collected.
        /// </summary>
        /// <returns></returns>
        public LoadCellData GetLoadCellData()
        {
            // timeBetweenMessages is set to zero so the status poll below runs without the usual
            // gap, and is restored on the way out, also when a read fails.
            int previousTime = timeBetweenMessages;

            /* Set so it waits no time between messages so that 
             * this procedure can poll the device quickly */
            timeBetweenMessages = 0;

            try
            {
                HidReport report = CreateReport();
                report.ReportId = (byte)ReportId.COMMAND;
                report.Data[0] = (byte)Command.ACCESS_LOAD_CELL;
                // Control byte 0 starts the Out then In collection; the reply to this start is not
                // inspected.
                report.Data[1] = 0; // Start reading load cell (out/in).

                // Get the out reading
                HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);

                // This loop has no sleep and, with timeBetweenMessages at zero, polls as fast as
                // each write and read allow until Data[1] is no longer 2 or 15 seconds pass.
                DateTime endTime = DateTime.Now.AddMilliseconds(TIMEOUT_IPC);
                do
                {
                    if (DateTime.Now > endTime)
                    {
                        throw new MiniGacComException("Timeout waiting for load cell to return STATUS_DONE");
                    }
                    report = CreateReport();
                    report.ReportId = (byte)ReportId.COMMAND;
                    report.Data[0] = (byte)Command.ACCESS_LOAD_CELL;
                    // Control byte 1 asks for status and, once finished, the data in the same
                    // reply.
                    report.Data[1] = 1; // Get status of load cell reading.
                    response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
                } while (response.Data[1] == 2); // STATUS_INPROCESS

                // Any other final status is taken as success and decoded.
                if (response.Data[1] == 4) // STATUS_ERROR
                {
                    throw new MiniGacComException("CMD_ACCESS_LOAD_CELL returned STATUS_ERROR");
                }

                LoadCellData ret = new LoadCellData();
                // Big-endian unsigned pairs: Data[2] = 0x12 and Data[3] = 0x34 give LoadCellOut =
                // 0x1234 (4660).
                ret.LoadCellOut = (UInt16)((response.Data[2] << 8) | response.Data[3]);
                ret.LoadCellIn = (UInt16)((response.Data[4] << 8) | response.Data[5]);
                return ret;
            }
            finally
            {
                // Runs on every exit path, including the timeout and STATUS_ERROR throws, so the
                // pacing gap is never left at zero.
                timeBetweenMessages = previousTime;
            }
        }

        public void SetLanguageAndProductIndex(byte lngIndx, byte prdIndx)
        {
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.ACCESS_PROD_LANG_IDX;
            // 0x01 selects write; the language index goes before the product index here, the
            // reverse of the product commands further down.
            report.Data[1] = 0x01;
            report.Data[2] = lngIndx;
            report.Data[3] = prdIndx;

            SendReportAndGetResponse(report, ReportId.MISC_DATA);
        }

        public Indexes GetLanguageAndProductIndex()
        {
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.ACCESS_PROD_LANG_IDX;
            // 0x00 selects read; the reply holds the language index in Data[1] and the product
            // index in Data[2].
            report.Data[1] = 0x00;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);

            return new Indexes()
            {
                lngIndx = response.Data[1],
                prdIndx = response.Data[2],
            };
        }

        public void TakeCellMeasurement(MeasurementType type)
        {
            HidReport report = CreateReport();

            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.ACCESS_MEAS_SEQ;
            // The measurement type byte starts the sequence; the reply to the start is not
            // inspected.
            report.Data[1] = (byte)type;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);

            DateTime endTime = DateTime.Now.AddMilliseconds(TIMEOUT_IPC);
            // Waits 250 ms before each peek, so at least one peek is always sent; status 3 keeps
            // polling, and TIMEOUT_IPC bounds the whole loop.
            do
            {
                if (DateTime.Now > endTime)
                {
                    throw new MiniGacComException("Timeout waiting for empty cell measure to return STATUS_DONE");
                }
                Thread.Sleep(250);

                report = CreateReport();
                report.ReportId = (byte)ReportId.COMMAND;
                report.Data[0] = (byte)Command.ACCESS_MEAS_SEQ;
                // Control byte 0 asks for the sequence status without starting a new measurement.
                report.Data[1] = 0x00; // Peek
                response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            } while (response.Data[1] == 3); // Measurement in Progress

            // The status codes here (3 in progress, 5 error) differ from the load cell's 2 and 4;
            // any status other than 3 or 5 returns normally.
            if (response.Data[1] == 5) // Error
            {
                throw new MiniGacComException("CMD_ACCESS_MEAS_SEQ returned STATUS_ERROR");
            }
        }

        public MeasuredResults GetMeasuredResults()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_MEAS_RESULTS;

            // The reply is a MEASUREMENTS_DATA report, so the command echo in Data[0] is not
            // checked.
            HidReport response = SendReportAndGetResponse(report, ReportId.MEASUREMENTS_DATA);

            // Offsets run back to back from Data[1]: six doubles for the complex values end at 48,
            // three doubles at 49 to 72, three Int16 at 73 to 78 and six floats at 79 to 102, all
            // read with BitConverter in the host byte order.
            return new MeasuredResults()
            {
                RawGamma = new Complex(BitConverter.ToDouble(response.Data, 1), BitConverter.ToDouble(response.Data, 9)),
                CalibratedGamma = new Complex(BitConverter.ToDouble(response.Data, 17), BitConverter.ToDouble(response.Data, 25)),
                ApparentPermittivity = new Complex(BitConverter.ToDouble(response.Data, 33), BitConverter.ToDouble(response.Data, 41)),
                MachineCorrectedPermittivity = BitConverter.ToDouble(response.Data, 49),
                DielectricCorrectedPermittivity = BitConverter.ToDouble(response.Data, 57),
                DensityCorrectedPermittivity = BitConverter.ToDouble(response.Data, 65),
                AccelX = BitConverter.ToInt16(response.Data, 73),
                AccelY = BitConverter.ToInt16(response.Data, 75),
                AccelZ = BitConverter.ToInt16(response.Data, 77),
                TiltAnge = BitConverter.ToSingle(response.Data, 79),
                MassEstimate = BitConverter.ToSingle(response.Data, 83),
                CellTemperature = BitConverter.ToSingle(response.Data, 87),
                UnitTemperature = BitConverter.ToSingle(response.Data, 91),
                Moisture = BitConverter.ToSingle(response.Data, 95),
                TestWeight = BitConverter.ToSingle(response.Data, 99),
            };
        }

        public GammaMeasurement GetGammaMeasurement(byte numLoops)
        {
            // Start gamma measurement
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.START_GAMMA;
            // numLoops is passed through as a single byte; the device decides what a loop is.
            report.Data[1] = numLoops; // number of loops

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);

            // Anything but 0x01 in Data[1] means the start was refused and no polling happens.
            if (response.Data[1] != 0x01) // RESP_ACCEPTED
            {
                throw new MiniGacComException("Unable to start gamma measurement. Cell board busy.");
            }

            // Two separate deadlines of TIMEOUT_IPC each, so the whole call can wait up to about
            // 30 seconds.
            DateTime endTime = DateTime.Now.AddMilliseconds(TIMEOUT_IPC);
            // Get Gamma Status
            do
            {
                if (DateTime.Now > endTime)
                {
                    throw new MiniGacComException("Timeout waiting for GET_GAMMA_STATUS to return COLLECTED");
                }
                Thread.Sleep(250);
                report = CreateReport();
                report.ReportId = (byte)ReportId.COMMAND;
                report.Data[0] = (byte)Command.GET_GAMMA_STATUS;
                response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            } while ((response.Data[1] & 0x80) == 0); // Status Byte

            endTime = DateTime.Now.AddMilliseconds(TIMEOUT_IPC);
            do
            {
                if (DateTime.Now > endTime)
                {
                    throw new MiniGacComException("Timeout waiting for GET_GAMMA_RESULTS to return READY");
                }
                Thread.Sleep(250);
                report = CreateReport();
                report.ReportId = (byte)ReportId.COMMAND;
                report.Data[0] = (byte)Command.GET_GAMMA_RESULTS;
                response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            } while (response.Data[1] == 0x00); // Ready Byte

            // These doubles start at Data[2], one byte later than in GetMeasuredResults, because
            // Data[1] holds the ready byte.
            return new GammaMeasurement()
            {
                RawGamma = new Complex(BitConverter.ToDouble(response.Data, 2), BitConverter.ToDouble(response.Data, 10)),
                CalibratedGamma = new Complex(BitConverter.ToDouble(response.Data, 18), BitConverter.ToDouble(response.Data, 26)),
                ApparentPermittivity = new Complex(BitConverter.ToDouble(response.Data, 34), BitConverter.ToDouble(response.Data, 42)),
            };
        }

        public AccelData GetAccelerometerData()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.ACCESS_ACCELEROMETER;
            // Control byte 2 returns only the three axis readings.
            report.Data[1] = 2; // Read the tilt angles

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            AccelData ret = new AccelData();
            // Big-endian signed pairs: 0xFF 0x38 gives -200 after the Int16 cast.
            ret.X = (Int16)((response.Data[2] << 8) | response.Data[3]);
            ret.Y = (Int16)((response.Data[4] << 8) | response.Data[5]);
            ret.Z = (Int16)((response.Data[6] << 8) | response.Data[7]);
            return ret;
        }

        public AccelPosXYZ GetAccelerometerPosXYZ()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.ACCESS_ACCELEROMETER;
            // Control byte 3 adds the position pair at Data[8..9] to the three axes.
            report.Data[1] = 3; // Read the tilt angles and position angle

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);

            return new AccelPosXYZ()
            {
                X = (Int16)((response.Data[2] << 8) | response.Data[3]),
                Y = (Int16)((response.Data[4] << 8) | response.Data[5]),
                Z = (Int16)((response.Data[6] << 8) | response.Data[7]),
                PosXYZ = ((Int16)((response.Data[8] << 8) | response.Data[9])) / 1024.0, // 12 bit position in +/g
            };
        }

        public void SetAccelerometerEnabled(bool enabled)
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.ACCESS_ACCELEROMETER;
            // Control bytes 1 and 0 turn the accelerometer on and off; 2 and 3 are reads in the
            // methods above.
            report.Data[1] = (enabled ? (byte)0x01 : (byte)0x00); // Turn accelerometer IC on/off

            SendReportAndGetResponse(report, ReportId.MISC_DATA);
        }

        public String GetFirmwareInfo(FirmwareInfo info)
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)info;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            // Text is decoded from Data[1], after the echoed command byte, and stops at the first
            // zero character.
            return ConvertFileToString(response.Data, 1);
        }

        public String GetAsManufacturedSerialNmber()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_MODEL_SERIAL_NUMBER;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            return ConvertFileToString(response.Data, 1);
        }

        public String GetAsManufacturedPartNmber()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_MODEL_NUMBER_TEXT;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            return ConvertFileToString(response.Data, 1);
        }

        public void SetAsManufacturedSerialNumber(String serialNumber)
        {
            // The length is checked before Trim, so surrounding spaces count toward the
            // 16-character limit.
            if (serialNumber.Length > 16)
            {
                throw new ArgumentException("A/M serial number must be 16 characters or less.");
            }

            HidReport report;
            char[] ar = serialNumber.Trim().ToCharArray();
            // Sends one report per character with its position in Data[1], the character's low
            // byte in Data[2] and a false flag in Data[3]; these writes read no reply.
            for (int i = 0; i < ar.Length; i++)
            {
                report = CreateReport();
                report.ReportId = (byte)ReportId.COMMAND;
                report.Data[0] = (byte)Command.SET_MODEL_SERIAL_NUMBER;
                report.Data[1] = (byte)i;
                report.Data[2] = (byte)ar[i];
                report.Data[3] = Convert.ToByte(false);
                SendReport(report);
            }

            // A final report with index equal to the length, a zero character and a true flag
            // closes the sequence and is the only one waiting for a reply. Example: "AB12" sends
            // indexes 0 to 3 with 'A', 'B', '1', '2', then index 4 with the true flag.
            report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.SET_MODEL_SERIAL_NUMBER;
            report.Data[1] = (byte)ar.Length;
            report.Data[2] = (byte)0x00;
            report.Data[3] = Convert.ToByte(true);

            SendReportAndGetResponse(report, ReportId.MISC_DATA, TIMEOUT_NVM_WRITE);
        }

        public uint GetDigitalBoardPartNumber()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_HW_MAINBOARD_INFO_PN;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            // The reply is text, not binary; uint.Parse throws a FormatException when it is empty
            // or not a plain number.
            return uint.Parse(ConvertFileToString(response.Data, 1));
        }

        public void SetDigitalBoardPartNumber(uint partNumber)
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.SET_HW_MAINBOARD_INFO_PN;
            // The number is sent in binary, least significant byte first: 0x00012345 goes out as
            // 45 23 01 00 in Data[1..4].
            report.Data[1] = (byte)partNumber;
            report.Data[2] = (byte)(partNumber >> 8);
            report.Data[3] = (byte)(partNumber >> 16);
            report.Data[4] = (byte)(partNumber >> 24);

            SendReportAndGetResponse(report, ReportId.MISC_DATA, TIMEOUT_NVM_WRITE);
        }

        public uint GetDigitalBoardSerialNumber()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_HW_MAINBOARD_INFO_SN;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            // Parsed from text the same way as the part number.
            return uint.Parse(ConvertFileToString(response.Data, 1));
        }

        public void SetDigitalBoardSerialNumber(uint serialNumber)
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.SET_HW_MAINBOARD_INFO_SN;
            report.Data[1] = (byte)serialNumber;
            report.Data[2] = (byte)(serialNumber >> 8);
            report.Data[3] = (byte)(serialNumber >> 16);
            report.Data[4] = (byte)(serialNumber >> 24);

            SendReportAndGetResponse(report, ReportId.MISC_DATA, TIMEOUT_NVM_WRITE);
        }

        public String GetDigitalBoardRevision()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_HW_MAINBOARD_INFO_VER;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            return ConvertFileToString(response.Data, 1);
        }

        public void SetDigitalBoardVersion(String revision)
        {
            // Up to three characters, one per byte in Data[1..3] and zero-padded. Example: "B1"
            // sends 'B', '1', 0, 0.
            if (revision.Length > 3)
            {
                throw new ArgumentException("CBA version must be 3 characters or less.");
            }

            char[] ar = revision.ToCharArray();

            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.SET_HW_MAINBOARD_INFO_VER;
            report.Data[1] = (byte)((ar.Length > 0) ? ar[0] : 0);
            report.Data[2] = (byte)((ar.Length > 1) ? ar[1] : 0);
            report.Data[3] = (byte)((ar.Length > 2) ? ar[2] : 0);
            report.Data[4] = (byte)((ar.Length > 3) ? ar[3] : 0);

            SendReportAndGetResponse(report, ReportId.MISC_DATA, TIMEOUT_NVM_WRITE);
        }

        public uint GetCellBoardPartNumber()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_HW_CELLBOARD_INFO_PN;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            // Cell board counterpart of GetDigitalBoardPartNumber, with the same text parsing.
            return uint.Parse(ConvertFileToString(response.Data, 1));
        }

        public void SetCellBoardPartNumber(uint partNumber)
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.SET_HW_CELLBOARD_INFO_PN;
            // Same little-endian four-byte layout as SetDigitalBoardPartNumber.
            report.Data[1] = (byte)partNumber;
            report.Data[2] = (byte)(partNumber >> 8);
            report.Data[3] = (byte)(partNumber >> 16);
            report.Data[4] = (byte)(partNumber >> 24);

            SendReportAndGetResponse(report, ReportId.MISC_DATA, TIMEOUT_NVM_WRITE);
        }

        public uint GetCellBoardSerialNumber()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_HW_CELLBOARD_INFO_SN;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            return uint.Parse(ConvertFileToString(response.Data, 1));
        }

        public void SetCellBoardSerialNumber(uint serialNumber)
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.SET_HW_CELLBOARD_INFO_SN;
            // Same little-endian four-byte layout as SetDigitalBoardSerialNumber.
            report.Data[1] = (byte)serialNumber;
            report.Data[2] = (byte)(serialNumber >> 8);
            report.Data[3] = (byte)(serialNumber >> 16);
            report.Data[4] = (byte)(serialNumber >> 24);

            SendReportAndGetResponse(report, ReportId.MISC_DATA, TIMEOUT_NVM_WRITE);
        }

        public String GetCellBoardRevision()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_HW_CELLBOARD_INFO_VER;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            return ConvertFileToString(response.Data, 1);
        }

        public void SetCellBoardVersion(String revision)
        {
            // Same three-character limit and zero padding as SetDigitalBoardVersion.
            if (revision.Length > 3)
            {
                throw new ArgumentException("CBA version must be 3 characters or less.");
            }

            char[] ar = revision.ToCharArray();

            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.SET_HW_CELLBOARD_INFO_VER;
            report.Data[1] = (byte)((ar.Length > 0) ? ar[0] : 0);
            report.Data[2] = (byte)((ar.Length > 1) ? ar[1] : 0);
            report.Data[3] = (byte)((ar.Length > 2) ? ar[2] : 0);
            report.Data[4] = (byte)((ar.Length > 3) ? ar[3] : 0);

            SendReportAndGetResponse(report, ReportId.MISC_DATA, TIMEOUT_NVM_WRITE);
        }

        public Boolean SetBluetoothEnabled(bool enable)
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.ENABLE_BLE;
            report.Data[1] = enable ? (byte)0x01 : (byte)0x00;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            // Returns true only when the device answers exactly 0x01 in Data[1].
            return (response.Data[1] == 0x01);
        }

        public BluetoothStatus GetBluetoothRadioStatus()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_BLE_STATUS;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            BluetoothStatus retVal = new BluetoothStatus();
            // The state byte is cast to BluetoothState without checking its value.
            retVal.State = (BluetoothState)response.Data[1];
            retVal.RSSI = response.Data[2];
            retVal.ConnectedDeviceAddress = new byte[6];
            for (int i = 0; i < 6; i++)
            {
                retVal.ConnectedDeviceAddress[i] = response.Data[i + 3];
            }
            return retVal;
        }

        public MaxProducts GetMaxProductsAndLanguages()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_MAX_PRODS_LANGS;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);
            MaxProducts retVal = new MaxProducts();
            retVal.maxProductsPerLang = response.Data[1];
            retVal.maxLanguages = response.Data[2];

            // Replaces both arrays on every call, discarding their previous contents; counts of
            // zero give empty arrays.
            LanguageList = new LanguageNode[retVal.maxLanguages];
            ProductList = new ProductNode[retVal.maxLanguages, retVal.maxProductsPerLang];

            return retVal;
        }

        public String GetLanguageDescription(byte languageIndex)
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_LANGUAGE_DESCRIPTION;
            report.Data[1] = languageIndex;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);

            // Data.Length is the size of the HID report, so this returns an empty string only for
            // reports of eight bytes or fewer.
            if (response.Data.Length <= 8)
            {
                return "";
            }

            // Decodes from Data[2], then drops the first six characters of the text; if fewer than
            // six characters decode before a zero, Substring throws ArgumentOutOfRangeException.
            String retVal = ConvertFileToString(response.Data, 2);
            return retVal.Substring(6).Trim();
        }

        public String GetProductName(byte languageIndex, byte productIndex)
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_PRODUCT_NAME;
            // The product index goes in Data[1] and the language index in Data[2], the reverse of
            // the parameter order.
            report.Data[1] = productIndex;
            report.Data[2] = languageIndex;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);

            if (response.Data.Length <= 16)
            {
                return "";
            }

            // Decodes from Data[3] and drops the first 13 characters before trimming; a shorter
            // text makes Substring throw.
            String retVal = ConvertFileToString(response.Data, 3);
            return retVal.Substring(13).Trim();
        }

        public String GetProductIssueDate(byte languageIndex, byte productIndex)
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_PRODUCT_ISSUE_DATE;
            report.Data[1] = productIndex;
            report.Data[2] = languageIndex;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);

            if (response.Data.Length <= 16)
            {
                return "";
            }

            // Same index layout as GetProductName, but the decoded text is returned whole and
            // untrimmed.
            return ConvertFileToString(response.Data, 3);
        }

        public String GetKeyFile()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_KEY_FILE;

            HidReport response = SendReportAndGetResponse(report, ReportId.KEY_FILE);

            // The reply is a KEY_FILE report whose text starts at Data[0].
            return ConvertFileToString(response.Data, 0);
        }

        public String GetUserFile()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_USER_FILE;

            HidReport response = SendReportAndGetResponse(report, ReportId.USER_FILE);

            // Same as GetKeyFile but with a USER_FILE reply.
            return ConvertFileToString(response.Data, 0);
        }

        public String GetMachineCorrectionsFile()
        {
            // The IPC state is acknowledged first so it reads Free before the request;
            // AckIpcFileComplete throws if it does not.
            AckIpcFileComplete();

            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.REQ_MACHINE_CORRECTION_PARAMS;

            // The request is written without reading a reply; the device is then expected to work
            // until the IPC state shows Complete.
            SendReport(report);

            // Throws on an Error state or on a timeout that does not end in Free, so the file is
            // fetched only after the device reports it ready.
            WaitForIpcFileStateComplete();

            report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_MACHINE_CORRECTION_PARAMS_FILE;

            HidReport response = SendReportAndGetResponse(report,
                ReportId.MACHINE_CORR_FILE, TIMEOUT_NVM_WRITE /* 15 seconds */);

            // Text starts at Data[0] of the MACHINE_CORR_FILE reply.
            return ConvertFileToString(response.Data, 0);
        }

        public String GetCellModelParametersFile()
        {
            // Same acknowledge, request, wait and fetch order as GetMachineCorrectionsFile.
            AckIpcFileComplete();

            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.REQ_CELL_MODEL_PARAMS;

            SendReport(report);

            WaitForIpcFileStateComplete();

            report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_CELL_MODEL_PARAMS_FILE;

            HidReport response = SendReportAndGetResponse(report,
                ReportId.CELL_MODEL_PARAMS_FILE, TIMEOUT_NVM_WRITE /* 15 seconds */);

            return ConvertFileToString(response.Data, 0);
        }

        public String GetNormalizationFile()
        {

			// Do not wait for IPC State.
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_NORMALIZATION_FILE;

            HidReport response = SendReportAndGetResponse(report, ReportId.NORMALIZATION_FILE);

            // Text starts at Data[0] of the NORMALIZATION_FILE reply.
            return ConvertFileToString(response.Data, 0);
        }

        public String GetLanguageFile(byte languageIndex)
        {
			// Do not wait for IPC State.
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_LANGUAGE_FILE;
            report.Data[1] = languageIndex;

            HidReport response = SendReportAndGetResponse(report, ReportId.LANGUAGE_FILE);

            // Text starts at Data[1] of the LANGUAGE_FILE reply.
            return ConvertFileToString(response.Data, 1);
        }

        public String GetProductFile(byte languageIndex, byte productIndex)
        {
			// Do not wait for IPC State.
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_PRODUCT_FILE;
            // Product index in Data[1], language index in Data[2] and zero in Data[3]; the text
            // comes back from Data[2] of the PRODUCT_FILE reply.
            report.Data[1] = productIndex;
            report.Data[2] = languageIndex;
            report.Data[3] = 0x00;

            // Note: Retrieving a product file can take several seconds on the miniGAC2500,
            // so a longer timeout is used.
            HidReport response = SendReportAndGetResponse(report, ReportId.PRODUCT_FILE, TIMEOUT_PRODUCT_FILE_READ);

            return ConvertFileToString(response.Data, 2);
        }

        public Boolean DeleteProductFile(byte languageIndex, byte productIndex)
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.DELETE_PRODUCT_FILE;
            report.Data[1] = productIndex;
            report.Data[2] = languageIndex;

            // Waits for a STATUS reply, which is not checked for a command echo; Data[0] of 0x01
            // means deleted.
            HidReport response = SendReportAndGetResponse(report, ReportId.STATUS, TIMEOUT_NVM_WRITE);

            return (response.Data[0] == 0x01);
        }

        public void DeleteAllProductFiles()
        {
            // Makes 8 × 20 = 160 delete calls in turn, each with its own memory-write timeout;
            // their results are discarded, but a communication failure throws out of the loop.
            for (byte lngIndx = 0; lngIndx < 8; lngIndx++)
            {
                for (byte prdIndx = 0; prdIndx < 20; prdIndx++)
                {
                    DeleteProductFile(lngIndx, prdIndx);
                }
            }
        }

        public Boolean DeleteLanguageFile(byte languageIndex)
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.DELETE_LANGUAGE_FILE;
            report.Data[1] = languageIndex;

            HidReport response = SendReportAndGetResponse(report, ReportId.STATUS, TIMEOUT_NVM_WRITE);
            return (response.Data[0] == 0x01);
        }

        public void DeleteAllLanguages()
        {
            // Deletes language slots 0 to 7 one by one and ignores each result.
            for (byte lngIndx = 0; lngIndx < 8; lngIndx++)
            {
                DeleteLanguageFile(lngIndx);
            }
        }

        public String OpenLanguageFile(String pathToFile, int langIndx)
        {
            StringBuilder retVal = new StringBuilder();

            using (StreamReader sr = new StreamReader(pathToFile))
            {
                String inLine = sr.ReadLine();
                // The first line must read "L" after trimming, or the file is rejected before
                // anything is copied.
                if (inLine.Trim() != "L")
                {
                    throw new Exception("Invalid language file: " + pathToFile);
                }
                retVal.AppendLine("L");
                // The language index given by the caller is inserted as the second line. Example:
                // an input of "L", "ProductType=x", "Name=y" with index 2 becomes "L", "LngIdx=2",
                // "Name=y".
                retVal.AppendLine("LngIdx=" + langIndx);
                while ((inLine = sr.ReadLine()) != null)
                {
                    // Every line starting with "ProductType" (case-sensitive) is dropped; all
                    // other lines are copied unchanged.
                    if (!inLine.StartsWith("ProductType"))
                    {
                        retVal.AppendLine(inLine);
                    }
                }
            }
            return retVal.ToString();
        }

        public String OpenProductFile(String pathToFile, int lngIndx, int prdIndx)
        {
            string fileString;

            using (FileStream fileStream = File.Open(pathToFile, FileMode.Open, FileAccess.Read))
            {
                // Delegates to ConvertFromXML, which builds the product text file from the XML
                // elements without talking to the device.
                fileString = ConvertFromXML(fileStream, lngIndx, prdIndx);
            }

            return fileString;
        }

        public String OpenKeyFile(String pathToFile)
        {
            string fileString;

            using (StreamReader sr = new StreamReader(pathToFile))
            {
                // The file is returned as read, with no check of its first character; SendFile
                // does that check.
                fileString = sr.ReadToEnd();
            }

            return fileString;
        }

        public String OpenUserFile(String pathToFile)
        {
            string fileString;

            using (StreamReader sr = new StreamReader(pathToFile))
            {
                fileString = sr.ReadToEnd();
            }

            return fileString;
        }

        public void SendFile(string fileText)
        {
            Boolean ipcRequired = false;
            HidReport report = CreateReport();
            // Ensures a final CRLF so the last line ends with '\n', which is also what returns
            // ConvertStringToFile to one-byte mode. An empty input becomes "\r\n", whose first
            // character '\r' then falls to the default case and throws.
            if (!(fileText.EndsWith("\r\n")))
            {
                fileText += "\r\n";
            }

            UInt16 localCrc;
            int fileLength;
            // The first character selects the report id, the data offset and whether the IPC
            // handshake is needed.
            switch (fileText[0])
            {
                case 'K': // Key file
                    report.ReportId = (byte)ReportId.KEY_FILE;
                    // The converted file is written straight into the report buffer; if it does
                    // not fit, Encoding.GetBytes throws ArgumentException. The CRC covers exactly
                    // the bytes written.
                    fileLength = ConvertStringToFile(fileText, 0, fileText.Length, report.Data, 0);
                    localCrc = CRC16.Get(report.Data, 0, fileLength);
                    break;
                case 'L': // Language file
                    report.ReportId = (byte)ReportId.LANGUAGE_FILE;
                    // Language files start at Data[1], and both the text and its CRC begin at that
                    // offset.
                    fileLength = ConvertStringToFile(fileText, 0, fileText.Length, report.Data, 1);
                    localCrc = CRC16.Get(report.Data, 1, fileLength);
                    break;
                case 'N': // Normalization file
                    ipcRequired = true;
                    report.ReportId = (byte)ReportId.NORMALIZATION_FILE;
                    fileLength = ConvertStringToFile(fileText, 0, fileText.Length, report.Data, 0);
                    localCrc = CRC16.Get(report.Data, 0, fileLength);
                    break;
                case 'P':
                    // Reads the device's current indexes so the IPC handshake is used only when
                    // the file targets the product that is selected right now.
                    Indexes index = GetLanguageAndProductIndex();
                    string[] entries = fileText.Split('\n');
                    byte productIndex = 0;
                    byte languageIndex = 0;

                    foreach (string s in entries)
                    {
                        // Case-insensitive match on the first "prdidx=" line; without one the
                        // index stays 0, and Byte.Parse throws for values outside 0 to 255.
                        if (s.ToLower().StartsWith("prdidx="))
                        {
                            productIndex = Byte.Parse(s.Split('=')[1].Trim());
                            break;
                        }
                    }

                    foreach (string s in entries)
                    {
                        if (s.ToLower().StartsWith("lngidx="))
                        {
                            languageIndex = Byte.Parse(s.Split('=')[1].Trim());
                            break;
                        }
                    }

                    // Both indexes must match; otherwise the product file is sent without the IPC
                    // acknowledge and wait.
                    if (index.prdIndx == productIndex && index.lngIndx == languageIndex)
                    {
                        ipcRequired = true;
                    }

                    report.ReportId = (byte)ReportId.PRODUCT_FILE;
                    // Product files start at Data[2]; the first two bytes are sent as zero and
                    // stay out of the CRC.
                    report.Data[0] = 0x00;
                    report.Data[1] = 0x00;
                    fileLength = ConvertStringToFile(fileText, 0, fileText.Length, report.Data, 2);
                    localCrc = CRC16.Get(report.Data, 2, fileLength);
                    break;
                case 'U':
                    report.ReportId = (byte)ReportId.USER_FILE;
                    fileLength = ConvertStringToFile(fileText, 0, fileText.Length, report.Data, 0);
                    localCrc = CRC16.Get(report.Data, 0, fileLength);
                    break;
                case 'M': // Machine Correction
                    ipcRequired = true;
                    report.ReportId = (byte)ReportId.MACHINE_CORR_FILE;
                    fileLength = ConvertStringToFile(fileText, 0, fileText.Length, report.Data, 0);
                    // For these two types the CRC is seeded with the report id byte and then
                    // continued over the file bytes, so the id is part of the checked value.
                    localCrc = CRC16.Get(new Byte[] { report.ReportId });
                    localCrc = CRC16.Get(localCrc, report.Data, 0, fileLength);
                    break;
                case 'C': // Cell Model Params
                    ipcRequired = true;
                    report.ReportId = (byte)ReportId.CELL_MODEL_PARAMS_FILE;
                    fileLength = ConvertStringToFile(fileText, 0, fileText.Length, report.Data, 0);
                    localCrc = CRC16.Get(new Byte[] { report.ReportId });
                    localCrc = CRC16.Get(localCrc, report.Data, 0, fileLength);
                    break;
                default:

                    throw new ArgumentException("Invalid file type.");
            }

            if (ipcRequired)
            {
                // Clears the IPC state to Free before the write; it throws if the device does not
                // get there.
                AckIpcFileComplete();
            }

            // A single write with the memory-write timeout; no reply is read for the file report
            // itself.
            SendReport(report, TIMEOUT_NVM_WRITE);

            if (ipcRequired)
            {
                // For IPC types the method waits here until the device reports Complete, before
                // the CRC is asked for.
                WaitForIpcFileStateComplete();
            }

            // The device's CRC of the last file it received must equal the one computed locally
            // from the report bytes, or the transfer is reported as failed.
            UInt16 deviceCrc = GetFileCrc();
            if (deviceCrc != localCrc)
            {
                throw new MiniGacComException("Invalid CRC16 return from miniGAC.");
            }
        }

        private UInt16 GetFileCrc()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_FILE_CRC;

            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA);

            // Little-endian: Data[1] = 0x34 and Data[2] = 0x12 give 0x1234.
            return (UInt16)(response.Data[1] | (response.Data[2] << 8));
        }

        public IpcFileState GetIpcFileState()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.GET_IPC_FILE_STATE;

            // Uses TIMEOUT_IPC as the read timeout; the raw state byte is cast to IpcFileState
            // without checking it.
            HidReport response = SendReportAndGetResponse(report, ReportId.MISC_DATA, TIMEOUT_IPC);

            return (IpcFileState)response.Data[1];
        }

        public bool sendXmlProductFileToMinigac(string xmlProductFileName, int selectedLanguageIndex, int selectedProductIndex)
        {
            bool retVal = false;

            XmlDocument doc = new XmlDocument();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            // Comments are skipped while loading, so only element nodes are expected under the
            // root.
            using (XmlReader reader = XmlReader.Create(xmlProductFileName, settings))
            {
                doc.Load(reader);
            }

            // Header lines: "P", then the product and language indexes given by the caller, each
            // ending in CRLF.
            String temp = "P" + "\r\n";
            temp = temp + "PrdIdx=" + selectedProductIndex + "\r\n";
            temp = temp + "LngIdx=" + selectedLanguageIndex + "\r\n";

            ProductFile.data = temp;

            // Each child element of the root becomes one Name=value line, in document order.
            foreach (XmlElement node in doc.DocumentElement)
            {
                temp = "";
                // The if/else chain means an element whose text is "true" or "false" becomes 1 or
                // 0 and is not examined further, so a ProductName with such a text gets no '$'
                // prefix.
                if (string.Compare(node.InnerText, "true", true) == 0)
                {
                    node.InnerText = "1";
                }
                else if (string.Compare(node.InnerText, "false", true) == 0)
                {
                    node.InnerText = "0";
                }
                else if (string.Compare(node.Name, "ProductName", true) == 0)
                {
                    // The '$' before the ProductName line makes ConvertStringToFile send its value
                    // as two-byte characters after the '='.
                    temp = temp + "$";
                    ProductFile.name = node.InnerText;
                }
                else if (string.Compare(node.Name, "Issue", true) == 0)
                {
                    ProductFile.issue = node.InnerText;
                }
                else if (string.Compare(node.Name, "CalibrationType", true) == 0)
                {
                    ProductFile.calibrationType = node.InnerText;
                }
                temp = temp + node.Name + "=" + node.InnerText + "\r\n";
                ProductFile.data = ProductFile.data + temp;
            }

            // Both user bias lines are always appended as zero, after all element lines and before
            // the "<EOF>" line.
            ProductFile.data = ProductFile.data + "UserMBias=0" + "\r\n";
            ProductFile.data = ProductFile.data + "UserTWBias=0" + "\r\n";
            ProductFile.data = ProductFile.data + "<EOF>" + "\r\n";

            // The file is sent only when CalibrationType equals "MINIGAC2500" ignoring case;
            // otherwise nothing goes to the device and false is returned, though ProductFile still
            // holds the built text.
            if ((string.Compare(ProductFile.calibrationType, "MINIGAC2500", true) == 0))
            {
                SendFile(ProductFile.data);
                retVal = true;
            }
            else
            {
                retVal = false;
            }

            return retVal;
        }


        private static void sendTextProductFileToMinigac(ProductFileData p)
        {
        }


        #endregion Public Methods


        #region Private Methods

        /// <summary>
        /// Waits for the miniGAC IPC file state to become complete.
        /// </summary>
        private void WaitForIpcFileStateComplete()
        {
            // Starts as Busy, so a timeout before any state has been read throws rather than
            // returning.
            IpcFileState state = IpcFileState.Busy;
            DateTime endTime = DateTime.Now.AddMilliseconds(TIMEOUT_IPC);
            // Sleeps 250 ms before each read and stops on Complete or Error; other states keep
            // polling until TIMEOUT_IPC passes.
            do
            {
                if (DateTime.Now > endTime)
                {
					// On timeout, a last read of Free is taken as a finished transfer and the
					// method returns without acknowledging.
					if (state == IpcFileState.Free) {
						return;
					}
                    throw new MiniGacComException("Timeout waiting for IpcFileSate NOT_BUSY");
                }
                Thread.Sleep(250);
                state = GetIpcFileState();
            } while (state != IpcFileState.Complete && state != IpcFileState.Error);

            // Acknowledges even after Error, so the device goes back to Free before the error is
            // thrown below.
            AckIpcFileComplete();

            if (state != IpcFileState.Complete)
            {
                throw new MiniGacComException("Error sending file to miniGAC. IpcFileSate = " + state.ToString() + ".");
            }
        }

        private void AckIpcFileComplete()
        {
            HidReport report = CreateReport();
            report.ReportId = (byte)ReportId.COMMAND;
            report.Data[0] = (byte)Command.ACK_IPC_FILE_COMPLETE;
            // The acknowledge must be echoed in a MISC_DATA reply, and a separate
            // GET_IPC_FILE_STATE then has to read Free.
            SendReportAndGetResponse(report, ReportId.MISC_DATA);
            if (GetIpcFileState() != IpcFileState.Free)
            {
                throw new MiniGacComException("Error clearing IpcFileState");
            }
        }

        /// <summary>
        /// Converts file data in 7-bit ASCII and 16-bit text to a string.
        /// </summary>
        /// <param name="data">Bytes containing file data.</param>
        /// <param name="startIndex">Index to start converting at.</param>
        /// <returns>Converted text.</returns>
        private string ConvertFileToString(byte[] data, int startIndex)
        {
            // Starts in one-byte mode at startIndex; a '$' switches to DOLLAR_SIGN, and the first
            // '=' after it switches to two bytes per character until a '\n'.
            ConvertState convertState = ConvertState.ASCII;
            StringBuilder sb = new StringBuilder(data.Length);
            char cInput = '\0';

            for (int i = startIndex; i < data.Length; i++)
            {
                switch (convertState)
                {
                    case ConvertState.ASCII:

                        // Write 7-bit ASCII
                        cInput = (char)data[i];
                        if (cInput == '$')
                        {
                            convertState = ConvertState.DOLLAR_SIGN;
                        }
                        break;
                    case ConvertState.DOLLAR_SIGN:

                        // Write 7-bit ASCII
                        cInput = (char)data[i];
                        if (cInput == '=')
                        {
                            convertState = ConvertState.UNICODE;
                        }
                        else if (cInput == '\n')
                        {
                            convertState = ConvertState.ASCII;
                        }
                        break;
                    case ConvertState.UNICODE:

                        // Write 16-bit ASCII
                        cInput = (char)((data[i + 1] << 8) | data[i + 0]);
                        if (cInput == '\n')
                        {
                            convertState = ConvertState.ASCII;
                        }
                        // The extra increment consumes the second byte of the pair, so the for
                        // loop steps two bytes in this state.
                        i++;
                        break;
                }
                // The first zero character ends the text in either mode; nothing after it is
                // decoded, and the zero is not appended.
                if (cInput == 0x00)
                {
                    break;
                }
                sb.Append(cInput);
            }
            return sb.ToString();
        }

        private int ConvertStringToFile(String s, int charIndex, int charCount, byte[] bytes, int byteIndex)
        {
            // Mirrors ConvertFileToString and returns the number of bytes written starting at
            // byteIndex.
            ConvertState convertState = ConvertState.ASCII;
            int bytesConverted = 0;

            for (int i = charIndex; i < (charIndex + charCount); i++)
            {
                switch (convertState)
                {
                    case ConvertState.ASCII:

                        // Write 7-bit ASCII
                        Encoding.ASCII.GetBytes(s, i, 1, bytes, byteIndex + bytesConverted);
                        bytesConverted++;
                        if (s[i] == '$')
                        {
                            convertState = ConvertState.DOLLAR_SIGN;
                        }
                        break;
                    case ConvertState.DOLLAR_SIGN:

                        // Write 7-bit ASCII
                        Encoding.ASCII.GetBytes(s, i, 1, bytes, byteIndex + bytesConverted);
                        bytesConverted++;
                        if (s[i] == '=')
                        {
                            convertState = ConvertState.UNICODE;
                        }
                        else if(s[i] == '\n')
                        {
                            convertState = ConvertState.ASCII;
                        }
                        break;
                    case ConvertState.UNICODE:

                        // Write 16-bit ASCII
                        Encoding.Unicode.GetBytes(s, i, 1, bytes, byteIndex + bytesConverted);
                        bytesConverted += 2;
                        if (s[i] == '\n')
                        {
                            convertState = ConvertState.ASCII;
                        }
                        break;
                }
            }
            return bytesConverted;
        }

        /// <summary>
        /// Static and makes no device call: it builds the same header and element lines as
        /// sendXmlProductFileToMinigac, but adds no user bias lines and checks no calibration type.
        /// </summary>
        public static String ConvertFromXML(Stream fileStream, int lngIndx, int prdIndx)
        {
            StringBuilder returnString = new StringBuilder();
            XmlDocument doc = new XmlDocument();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;

            using (XmlReader reader = XmlReader.Create(fileStream, settings))
            {
                doc.Load(reader);

                returnString.Append("P\r\nPrdIdx=" + prdIndx + "\r\nLngIdx=" + lngIndx + "\r\n");

                foreach (XmlElement node in doc.DocumentElement)
                {
                    // These checks are separate ifs, unlike in sendXmlProductFileToMinigac, so a
                    // ProductName whose text is "true" becomes "1" and still gets the '$' prefix.
                    if (string.Compare(node.InnerText, "true", true) == 0)
                    {
                        node.InnerText = "1";
                    }
                    if (string.Compare(node.InnerText, "false", true) == 0)
                    {
                        node.InnerText = "0";
                    }
                    if (string.Compare(node.Name, "ProductName", true) == 0)
                    {
                        returnString.Append("$");
                    }
                    returnString.Append(node.Name + "=" + node.InnerText + "\r\n");
                }
                returnString.Append("<EOF>" + "\r\n");
            }
            return returnString.ToString();
        }

        private HidReport CreateReport()
        {
            HidReport report;
            lock (myLock)
            {
                // The report comes from the HID device under myLock, sized for that device's
                // reports.
                report = usbHidDevice.CreateReport();
            }
            return report;
        }

        private void SendReport(HidReport reportToSend, int timeout = TIMEOUT)
        {
            Exception writeException = null;
            Boolean succeeded = false;
            // At most NUM_RETRIES + 1 attempts, 3 with the default, stopping at the first write
            // that succeeds.
            for (int trial = 0; trial < NUM_RETRIES + 1 && !succeeded; ++trial)
            {
                Boolean writeSuccess = false;
                try
                {
                    DateTime nextReportOkStart = lastMessageTime.AddMilliseconds(timeBetweenMessages);
                    // Spins the calling thread until timeBetweenMessages has passed since the last
                    // attempt; with the default 100 ms, a write 40 ms after the previous one waits
                    // about 60 ms.
                    while (DateTime.Now < nextReportOkStart) { }

                    if (!IsConnected)
                    {
                        throw new Exception("USB error: Deivce not connected.");
                    }

                    if (!IsOpen)
                    {
                        // A handle closed after an earlier failed write is reopened here before
                        // the next attempt.
                        Open();
                    }
                    lock (myLock)
                    {
                        writeSuccess = usbHidDevice.WriteReport(reportToSend, timeout);

                        if (!writeSuccess)
                        {
                            // Closes the handle on a failed write so the next attempt starts with
                            // Open.
                            Close();
                            throw new Exception("USB error writing report.");
                        }
                    }

                    succeeded = true;
                }
                catch (Exception ex)
                {
                    // Only the last failure is kept, wrapped with its message and inner exception,
                    // and thrown if every attempt fails.
                    writeException = new MiniGacComException("USB communication error with miniGAC2500.\n\n" + ex.Message, ex);
                }
                // Updated after every attempt, successful or not, so retries are paced too.
                lastMessageTime = DateTime.Now;
            }
            if (succeeded == false)
            {
                throw writeException; // Too many failed write attempts
            }
        }

        private HidReport SendReportAndGetResponse(HidReport reportToSend, ReportId responseId, int timeout = TIMEOUT)
        {
            HidReport responseReport = null;
            Exception writeException = null;
            Boolean succeeded = false;
            /* 
             * "responseInvalid" is set when there are no USB responses (throw exception then retry)
             * or if a returned report has a bad packet count (throw exception and restart)
             * All other returned report errors still try to retry
             */
            Boolean responseInvalid = false;
            // Same attempt count and pacing as SendReport; each retry writes the command again
            // before reading.
            for (int trial = 0; trial < NUM_RETRIES + 1 && !succeeded; ++trial)
            {
                Boolean writeSuccess = false;
                try
                {
                    DateTime nextReportOkStart = lastMessageTime.AddMilliseconds(timeBetweenMessages);
                    while (DateTime.Now < nextReportOkStart) { }

                    if (!IsConnected)
                    {
                        throw new Exception("USB Error: Device not connected.");
                    }

                    if (!IsOpen)
                    {
                        Open();
                    }

                    lock (myLock)
                    {
                        writeSuccess = usbHidDevice.WriteReport(reportToSend, timeout);

                        if (!writeSuccess)
                        {
                            Close();
                            throw new Exception("USB Error writing report.");
                        }
                    }
                    // The read uses the same timeout as the write and runs outside myLock.
                    responseReport = usbHidDevice.ReadReport(timeout);
                    if (!responseReport.Exists)
                    {
                        // On the last attempt the throw is caught below and becomes the wrapped
                        // exception; earlier attempts retry at once.
                        if (trial >= NUM_RETRIES)
                        {
                            throw new Exception(String.Format("USB error reading report: After {0} retries, no USB responses exist.", trial));
                        }
                        responseReport = null;
                        succeeded = false;
                        responseInvalid = true;
                        // continue jumps to the next attempt directly, so lastMessageTime is not
                        // updated for this attempt.
                        continue;
                    }
                    else if (responseReport.ReadStatus != HidDeviceData.ReadStatus.Success)
                    {
                        if (trial >= NUM_RETRIES)
                        {
                            throw new Exception(String.Format("USB error reading report: After {0} retries, Read status error.", trial));
                        }
                        responseReport = null;
                        succeeded = false;
                        responseInvalid = false;
                        continue;
                    }
                    else if ((responseReport.ReportId != (Byte)responseId) ||
                             ((responseReport.ReportId == (byte)ReportId.MISC_DATA) && responseReport.Data[0] != reportToSend.Data[0]))
                    {
                        if (trial >= NUM_RETRIES)
                        {
                            throw new Exception(String.Format("USB error reading report: After {0} retries, no matching response.", trial));
                        }
                        responseReport = null;
                        succeeded = false;
                        responseInvalid = false;
                        continue;
                    }
                    succeeded = true;
                }
                catch (Exception ex)
                {
                    writeException = new MiniGacComException("USB communication error with miniGAC2500.\n\n" + ex.Message, ex);
                }
                lastMessageTime = DateTime.Now;
            }
            if (succeeded == false)
            {
                // Reached only after all attempts failed; the exception is the last one wrapped in
                // the catch above.
                throw writeException;
            }
            return responseReport;
        }

        #endregion Private Methods

        #region IDispose methods

        /// <summary>
        /// Public implementation of Dispose pattern callable by consumers. 
        /// </summary>
        public void Dispose()
        {
            // Disposes the HID device and tells the garbage collector not to finalize this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Protected implementation of Dispose pattern. 
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // A repeated call returns at once, so the HID device is disposed at most once.
            if (disposed)
                return;

            if (disposing)
            {
                // The device is disposed only on the explicit Dispose path, not when called with
                // false.
                usbHidDevice.Dispose();
            }

            disposed = true;
        }

        #endregion IDispose methods
    }
}
