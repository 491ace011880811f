// Stand-in for the Windows HID and file APIs that the wizard calls (not the Windows API): a
// simulated HID bus with one device of another vendor, then the three HID interfaces of a RenlaVik
// projector (vendor 0x058C); the third answers the HID reports of protocol.md. The serial number
// is RENLAVIK_PROJECTOR_SERIAL, or a default.
using System;
using System.Collections.Generic;

namespace fennera
{
    internal class SimulatedHidBus
    {
        internal static string[] DevicePaths = { @"\\?\hid#vid_046d&pid_c077#1", @"\\?\hid#vid_058c&pid_ba0e&mi_00#1", @"\\?\hid#vid_058c&pid_ba0e&mi_01#1", @"\\?\hid#vid_058c&pid_ba0e&mi_02#1" };
        internal static short[] VendorIds = { 0x046D, 0x058C, 0x058C, 0x058C };
        private const int PROJECTOR = 3;
        private static Dictionary<int, int> openHandles = new Dictionary<int, int>();
        private static int nextHandle = 1;
        private static Queue<byte[]> inputReports = new Queue<byte[]>();

        internal static int Open(string path)
        {
            int device = Array.IndexOf(DevicePaths, path);
            if (device < 0)
            {
                return -1;
            }
            openHandles[nextHandle] = device;
            return nextHandle++;
        }

        internal static bool Close(int handle)
        {
            return openHandles.Remove(handle);
        }

        internal static int DeviceOf(int handle)
        {
            int device;
            return openHandles.TryGetValue(handle, out device) ? device : -1;
        }

        internal static void Flush(int handle)
        {
            if (DeviceOf(handle) == PROJECTOR)
            {
                inputReports.Clear();
            }
        }

        // an output report to the projector: 02 00 00 02 00 31 code checksum
        internal static bool Write(int handle, byte[] report)
        {
            int device = DeviceOf(handle);
            if (device < 0)
            {
                return false;
            }
            if (device == PROJECTOR && report.Length >= 8 && report[5] == 0x31 && report[7] == (byte)(0x02 + 0x31 + report[6]) && report[6] == 0x18)
            {
                string serial = Environment.GetEnvironmentVariable("RENLAVIK_PROJECTOR_SERIAL") ?? "RV0000001";
                byte[] input = new byte[65];
                input[0] = 0x03;
                input[1] = (byte)(4 + serial.Length);
                input[2] = 0x31;
                input[3] = 0x18;
                for (int i = 0; i < serial.Length; i++)
                {
                    input[4 + i] = (byte)serial[i];
                }
                inputReports.Enqueue(input);
            }
            return true;
        }

        // the next queued input report; [0] is 0 when none is queued
        internal static byte[] Read(int handle)
        {
            if (DeviceOf(handle) == PROJECTOR && inputReports.Count > 0)
            {
                return inputReports.Dequeue();
            }
            return new byte[65];
        }
    }

    public class FileIOApiDeclarations
    {
        public struct SECURITY_ATTRIBUTES
        {
            public int nLength;
            public int lpSecurityDescriptor;
            public int bInheritHandle;
        }

        public static int CreateFile(string lpFileName, int dwDesiredAccess, int dwShareMode, ref SECURITY_ATTRIBUTES lpSecurityAttributes, int dwCreationDisposition, int dwFlagsAndAttributes, int hTemplateFile)
        {
            // Only the path is used here. The access, sharing, security, creation and flag
            // arguments, which CreateFile honours, are ignored, and a listed path opens again
            // under a new handle each time.
            return SimulatedHidBus.Open(lpFileName);
        }

        public static bool CloseHandle(int hObject)
        {
            return SimulatedHidBus.Close(hObject);
        }
    }

    public class HidApiDeclarations
    {
        public struct HIDD_ATTRIBUTES
        {
            public int Size;
            public short VendorID;
        }

        public struct HIDP_CAPS
        {
            public short Usage;
            public short UsagePage;
            public short InputReportByteLength;
            public short OutputReportByteLength;
        }

        public static readonly Guid HidGuid = new Guid("4d1e55b2-f16f-11cf-88cb-001111000030");

        public static void HidD_GetHidGuid(ref Guid HidGuid)
        {
            HidGuid = HidApiDeclarations.HidGuid;
        }

        public static bool HidD_GetAttributes(int HidDeviceObject, ref HIDD_ATTRIBUTES Attributes)
        {
            int device = SimulatedHidBus.DeviceOf(HidDeviceObject);
            if (device < 0)
            {
                return false;
            }
            // Only VendorID is set here, whereas HidD_GetAttributes also reports the product ID
            // and version number.
            Attributes.VendorID = SimulatedHidBus.VendorIds[device];
            return true;
        }
    }

    public class DeviceManagement
    {
        public bool FindDeviceFromGuid(Guid myGuid, ref string[] devicePathName)
        {
            if (myGuid != HidApiDeclarations.HidGuid)
            {
                return false;
            }
            Array.Copy(SimulatedHidBus.DevicePaths, devicePathName, SimulatedHidBus.DevicePaths.Length);
            return true;
        }

        public bool RegisterForDeviceNotifications(string devicePathName, IntPtr formHandle, Guid classGuid, ref IntPtr deviceNotificationHandle)
        {
            deviceNotificationHandle = new IntPtr(Array.IndexOf(SimulatedHidBus.DevicePaths, devicePathName) + 1);
            return deviceNotificationHandle != IntPtr.Zero;
        }

        public void StopReceivingDeviceNotifications(IntPtr deviceNotificationHandle)
        {
        }
    }
}
