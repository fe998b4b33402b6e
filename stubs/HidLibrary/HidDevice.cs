// Stand-in for the HID library's device types (the real library needs Windows' HID DLLs).
// Only the members COMLIB calls are here; a device with an instrument behind it talks to the
// simulated instrument, any other answers nothing.
using System;
using System.Collections.Generic;
using System.Threading;

namespace HidLibrary
{
    public interface IHidDevice : IDisposable
    {
        bool IsOpen { get; }
        bool IsConnected { get; }
        HidDeviceAttributes Attributes { get; }
        void OpenDevice(DeviceMode readMode, DeviceMode writeMode, ShareMode shareMode);
        void CloseDevice();
        HidReport CreateReport();
        bool WriteReport(HidReport report, int timeout);
        HidReport ReadReport(int timeout);
    }

    public class HidDeviceAttributes
    {
        public HidDeviceAttributes(int vendorId, int productId)
        {
            VendorId = vendorId;
            ProductId = productId;
        }

        public int VendorId { get; private set; }
        public int ProductId { get; private set; }
    }

    /// <summary>
    /// A handle on one enumerated device. The reply to a thread's last write waits here for that
    /// thread's next read; a write that gets no reply clears it.
    /// </summary>
    public class HidDevice : IHidDevice
    {
        private readonly SimulatedInstrument instrument;
        private readonly Dictionary<int, HidReport> replies = new Dictionary<int, HidReport>();

        internal HidDevice(HidDeviceAttributes attributes, SimulatedInstrument instrument)
        {
            Attributes = attributes;
            this.instrument = instrument;
        }

        public HidDeviceAttributes Attributes { get; private set; }

        public bool IsOpen { get; private set; }

        public bool IsConnected
        {
            get { return instrument == null || instrument.PluggedIn; }
        }

        public void OpenDevice(DeviceMode readMode, DeviceMode writeMode, ShareMode shareMode)
        {
            IsOpen = IsConnected;
        }

        public void CloseDevice()
        {
            IsOpen = false;
        }

        public HidReport CreateReport()
        {
            return new HidReport(SimulatedInstrument.REPORT_SIZE);
        }

        public bool WriteReport(HidReport report, int timeout)
        {
            if (!IsOpen || !IsConnected)
            {
                return false;
            }
            HidReport reply = (instrument == null) ? null : instrument.Receive(report);
            lock (replies)
            {
                replies[Thread.CurrentThread.ManagedThreadId] = reply;
            }
            return true;
        }

        public HidReport ReadReport(int timeout)
        {
            lock (replies)
            {
                HidReport taken;
                replies.TryGetValue(Thread.CurrentThread.ManagedThreadId, out taken);
                replies.Remove(Thread.CurrentThread.ManagedThreadId);
                if (taken == null)
                {
                    taken = CreateReport();
                    taken.Exists = false;
                    taken.ReadStatus = HidDeviceData.ReadStatus.NoDataRead;
                }
                return taken;
            }
        }

        public void Dispose()
        {
            CloseDevice();
        }
    }

    public static class HidDevices
    {
        /// <summary>
        /// Lists a device of other IDs, then the simulated instrument while it is plugged in.
        /// </summary>
        public static IEnumerable<HidDevice> Enumerate()
        {
            yield return new HidDevice(new HidDeviceAttributes(0x046D, 0xC077), null);
            SimulatedInstrument instrument = SimulatedInstrument.Instance;
            if (instrument.PluggedIn)
            {
                yield return new HidDevice(new HidDeviceAttributes(SimulatedInstrument.VENDOR_ID, SimulatedInstrument.PRODUCT_ID), instrument);
            }
        }
    }
}
