/*
 * Declares a contract for checking, fetching and enumerating HID devices by path or by vendor and
 * product IDs. It also holds the share and overlap modes and the delegate signatures for read,
 * write, insertion and removal callbacks.
 */
using System;
using System.Collections.Generic;

namespace HidLibrary
{
    public interface IHidEnumerator
    {
        bool IsConnected(string devicePath);
        IHidDevice GetDevice(string devicePath);
        IEnumerable<IHidDevice> Enumerate();
        IEnumerable<IHidDevice> Enumerate(string devicePath);
        IEnumerable<IHidDevice> Enumerate(int vendorId, params int[] productIds);
        IEnumerable<IHidDevice> Enumerate(int vendorId);
    }

    /// <summary>
    /// Exclusive is zero, so it means no sharing bits are set; combining ShareRead and ShareWrite
    /// gives 3.
    /// </summary>
    [Flags]
    public enum ShareMode
    {
        Exclusive = 0x00,
        ShareRead = 0x01,
        ShareWrite = 0x02
    }

    public enum DeviceMode
    {
        NonOverlapped = 0x00,
        Overlapped = 0x01
    }

    public delegate void ReadCallback(HidDeviceData data);
    public delegate void ReadReportCallback(HidReport report);
    public delegate void WriteCallback(bool success);

    public delegate void InsertedEventHandler();
    public delegate void RemovedEventHandler();
}
