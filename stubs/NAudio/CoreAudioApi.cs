// Stand-in for NAudio.CoreAudioApi (Windows' audio endpoints, reached through COM), compiled into
// pribeNex instead of the NAudio package on non-Windows systems. It holds only what pribeNex calls.
// The default devices' names come from the environment variables DEFAULT_PLAYBACK_DEVICE and
// DEFAULT_CAPTURE_DEVICE; where one is not set, GetDefaultAudioEndpoint fails as the real call does
// on a machine without such a device.
using System;
using System.Runtime.InteropServices;

namespace NAudio.CoreAudioApi
{
    public enum DataFlow
    {
        Render,
        Capture
    }

    public enum Role
    {
        Console
    }

    public class MMDevice
    {
        internal MMDevice(string friendlyName)
        {
            FriendlyName = friendlyName;
        }

        public string FriendlyName { get; }
    }

    public class MMDeviceEnumerator : IDisposable
    {
        public MMDevice GetDefaultAudioEndpoint(DataFlow dataFlow, Role role)
        {
            string name = Environment.GetEnvironmentVariable(dataFlow == DataFlow.Render ? "DEFAULT_PLAYBACK_DEVICE" : "DEFAULT_CAPTURE_DEVICE");
            if (string.IsNullOrEmpty(name))
                throw new COMException("Element not found.", unchecked((int)0x80070490));
            return new MMDevice(name);
        }

        public void Dispose()
        {
        }
    }
}
