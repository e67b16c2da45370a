// Stand-in for NAudio.CoreAudioApi (Windows' audio endpoints, reached through COM), compiled into
// pribeNex instead of the NAudio package on non-Windows systems. It holds only what pribeNex calls.
// The default devices' names come from the environment variables DEFAULT_PLAYBACK_DEVICE and
// DEFAULT_CAPTURE_DEVICE; where one is not set, the machine has no such device: HasDefaultAudioEndpoint
// answers false and GetDefaultAudioEndpoint fails as the real call does.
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
        public bool HasDefaultAudioEndpoint(DataFlow dataFlow, Role role)
        {
            return !string.IsNullOrEmpty(DefaultName(dataFlow));
        }

        public MMDevice GetDefaultAudioEndpoint(DataFlow dataFlow, Role role)
        {
            string name = DefaultName(dataFlow);
            if (string.IsNullOrEmpty(name))
                throw new COMException("Element not found.", unchecked((int)0x80070490));
            return new MMDevice(name);
        }

        static string DefaultName(DataFlow dataFlow)
        {
            return Environment.GetEnvironmentVariable(dataFlow == DataFlow.Render ? "DEFAULT_PLAYBACK_DEVICE" : "DEFAULT_CAPTURE_DEVICE");
        }

        public void Dispose()
        {
        }
    }
}
