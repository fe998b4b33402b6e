// Stand-in for the HID library's report types (the real library needs Windows' HID DLLs).
// Only the members COMLIB calls are here.
namespace HidLibrary
{
    /// <summary>
    /// One HID report: the report ID and the data bytes after it.
    /// </summary>
    public class HidReport
    {
        public HidReport(int reportSize)
        {
            Data = new byte[reportSize];
            Exists = true;
            ReadStatus = HidDeviceData.ReadStatus.Success;
        }

        public byte ReportId { get; set; }

        public byte[] Data { get; set; }

        /// <summary>
        /// False for a read that found no report to take.
        /// </summary>
        public bool Exists { get; set; }

        public HidDeviceData.ReadStatus ReadStatus { get; set; }
    }

    public class HidDeviceData
    {
        public enum ReadStatus
        {
            Success,
            NoDataRead
        }
    }
}
