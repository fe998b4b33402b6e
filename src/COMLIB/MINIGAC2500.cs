using System;

namespace COMLIB
{
    namespace MINIGAC2500
    {
        /// <summary>
        /// Numbering starts at 1, so a zero-initialized value of this type matches no named member.
        /// </summary>
        public enum MeasurementType
        {
            EmptyCell = 1,
            FullCell = 2
        }

        /// <summary>
        /// Free is 0 and is therefore the default value.
        /// </summary>
        public enum IpcFileState
        {
            Free,
            Busy,
            Error,
            Complete
        }

        public enum TemperatureChan
        {
            Cell,
            Unit
        }

        /// <summary>
        /// CellTemp and BatteryVoltage implicitly take 0 and 1. No member has the value 2, so
        /// casting 2 to this type succeeds but matches no name.
        /// </summary>
        public enum AnalogChan
        {
            CellTemp,
            BatteryVoltage,
            CBARevLevel = 3,
            UnitTemp = 4
        }

        /// <summary>
        /// The values have a gap, 96 to 97 and then 101 to 102, so a loop over the numbers between
        /// them passes through unnamed values.
        /// </summary>
        public enum FirmwareInfo
        {
            DigitalBoardSoftwarePartNumber = 96,
            DigitalBoardSoftwareVersion = 97,
            CellBoardSoftwarePartNumber = 101,
            CellBoardSoftwareVersion = 102
        }

        /// <summary>
        /// Informational notices use codes 10 to 127, and errors and halts use 156 to 255, so every
        /// code fits in one byte. The members are not listed in numeric order: 188 comes before
        /// 179.
        /// </summary>
        public enum ErrorCode
        {
            ERROR_CODE_NONE = 0, //!< no error

            INFO_MIN_TEMPERATURE = 10, //!< Informational Notice: Cell boards temperature sensor reads too cold (less than 40 deg F).
            INFO_MAX_TEMPERATURE = 12, //!< Informational Notice: Cell boards temperature sensor reads too hot (greater than 180 deg F).
            INFO_MIN_MOISTURE = 20, //!< Informational Notice: Moisture value is too dry.
            INFO_MAX_MOISTURE = 22, //!< Informational Notice: Moisture value is too wet.
            INFO_BLUETOOTH_UNRESPONSIVE = 23, //!< Informational Notice: Bluetooth not functioning.
            INFO_BAD_CALIB_CKSUM = 28, //!< Informational Notice: Embedded NVM calibrationdata failed checksum verification
            INFO_SYNTH_LOCK = 30, //!< Informational Notice: Cell Board phase lock loop is unlocked
            INFO_EMPTY_CELL_WEIGHT = 50, //!< Informational Notice: Weight on load cell is below the threshold to enable the Empty Cell calibration step.
            INFO_FULL_CELL_TW_LO = 52, //!< Informational Notice: Test weight on load cell is below the threshold to enable the Test Weight calibration step.
            INFO_FULL_CELL_TW_HI = 54, //!< Informational Notice: Test weight on load cell is above the threshold to enable the Test Weight calibration step.
            INFO_TILT_ANGLE_EXCEEDED = 56, //!< Informational Notice: Accelerometer tilt exceeds the limit.
            INFO_MEASUREMENT_TIMEOUT = 58, //!< Informational Notice: Gamma measurement did not complete within the timeout period
            INFO_PRODUCT_SELECT_TIMEOUT = 59, //!< Informational Notice: Product selection did not occur within the timeout period
            INFO_USER_LANG_NOT_FOUND = 62, //!< Informational Notice: No language files found in /mnt/c/usrmsg
            INFO_NVM_INIT = 90, //!< Informational Notice: One or more Cell Board EEPROM (NVM) storage blocks reinitialized to factory defaults (followed by re-synchronization of Digital and Cell EEPROM structures).
            INFO_NVM_WR_ERR = 92, //!< Informational Notice: Attempt to write to Digital Board (or Cell Board) EEPROM failed. Storage not updated.
            INFO_ACK = 127, //!< Informational Notice: User acknowledged previous Error, Halt, or Informational message.

            ERR_HALT_BAD_CALIB_CKSUM = 156, //!< Error: Bad Calibration Constants Checksum

            HALT_CELL_BOARD_PING_TIMEOUT = 168, //!< Halt Notice: Cell Board not Responding
            HALT_NO_LANG_FILES = 188, //!< Halt Notice: No Language Files found on the Embedded SD Card
            HALT_LOAD_CELL_RAILED = 179, //!< Halt Notice: Load cell measurement has pegged.
            HALT_NO_NRML_DATA = 206, //!< Halt Notice: Data capture failure.
            HALT_IPC_FILE_FAILURE = 207, //!< Halt Notice: Inter-process communications error.
            HALT_USB_TIMEOUT = 208, //!< Halt Notice: USB communications device driver failure.
            HALT_USB_CKSUM = 209, //!< Halt Notice: USB communications error.
            HALT_NVM_CKSUM = 219, //!< Halt Notice: NVM Cell Constants Checksum Invalid
            HALT_CELL_NVM_DEFAULTS = 221, //!< Halt Notice: Factory Defaults loaded into the Cell Board ready for sync to the Digital Board EEPROM.
            HALT_ACK = 255 //!< Halt Notice: User acknowledged Halt, configuration and other System Notices; system rebooting.
        }

        /// <summary>
        /// NoCommunications is 0, so any zero-initialized BluetoothStatus reports this state.
        /// </summary>
        public enum BluetoothState
        {
            NoCommunications,
            Reset,
            ClearReset,
            Boot,
            SystemSetup,
            Sleeping,
            StartAdvertising,
            StopAdvertising,
            Advertising,
            Connected,
            Disconnected
        }
    }
}
