// Stand-in for the USB HID access layer that the wizard calls, over the simulated HID bus of
// HidApiDeclarations.cs (not a real HID driver).
namespace fennera
{
    public class Hid
    {
        public HidApiDeclarations.HIDD_ATTRIBUTES DeviceAttributes;
        public HidApiDeclarations.HIDP_CAPS Capabilities;

        public HidApiDeclarations.HIDP_CAPS GetDeviceCapabilities(int hidHandle)
        {
            // Capabilities here are fixed numbers for any open handle and zeros otherwise, whereas
            // Windows reads them from the device's own report descriptor through HidP_GetCaps.
            HidApiDeclarations.HIDP_CAPS caps = new HidApiDeclarations.HIDP_CAPS();
            if (SimulatedHidBus.DeviceOf(hidHandle) >= 0)
            {
                caps.Usage = 0x01;
                caps.UsagePage = unchecked((short)0xFF00);
                caps.InputReportByteLength = 65;
                caps.OutputReportByteLength = 65;
            }
            return caps;
        }

        public string GetHIDUsage(HidApiDeclarations.HIDP_CAPS MyCapabilities)
        {
            return string.Format("Usage page {0:X4}, usage {1:X4}", MyCapabilities.UsagePage, MyCapabilities.Usage);
        }

        public bool GetNumberOfInputBuffers(int hidDeviceObject, ref int numberOfInputBuffers)
        {
            numberOfInputBuffers = 32;
            return SimulatedHidBus.DeviceOf(hidDeviceObject) >= 0;
        }

        public bool FlushQueue(int hidHandle)
        {
            SimulatedHidBus.Flush(hidHandle);
            return SimulatedHidBus.DeviceOf(hidHandle) >= 0;
        }

        public class InputReport
        {
            public void Read(int readHandle, int hidHandle, int writeHandle, ref bool myDeviceDetected, ref byte[] inputReportBuffer, ref bool success)
            {
                success = SimulatedHidBus.DeviceOf(readHandle) >= 0;
                myDeviceDetected = success;
                if (success)
                {
                    byte[] report = SimulatedHidBus.Read(readHandle);
                    System.Array.Copy(report, inputReportBuffer, System.Math.Min(report.Length, inputReportBuffer.Length));
                }
            }
        }

        public class OutputReport
        {
            public bool Write(byte[] reportBuffer, int writeHandle)
            {
                return SimulatedHidBus.Write(writeHandle, reportBuffer);
            }
        }
    }
}
