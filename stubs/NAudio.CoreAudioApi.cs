// Stand-in for NAudio's Core Audio endpoints (NAudio.CoreAudioApi), used on non-Windows builds only:
// the real package calls COM through ole32, which Mono does not have. It lists one endpoint, whose
// AudioEndpointVolume keeps its mute state and prints each change on standard output.
using System;
using System.Collections;
using System.Collections.Generic;

namespace NAudio.CoreAudioApi
{
    public enum DataFlow { Render, Capture, All }

    [Flags]
    public enum DeviceState { Active = 1, Disabled = 2, NotPresent = 4, Unplugged = 8, All = 15 }

    public class MMDeviceEnumerator
    {
        public MMDeviceCollection EnumerateAudioEndPoints(DataFlow dataFlow, DeviceState dwStateMask)
        {
            return new MMDeviceCollection(new List<MMDevice> { new MMDevice() });
        }
    }

    public class MMDeviceCollection : IEnumerable<MMDevice>
    {
        private readonly List<MMDevice> devices;

        internal MMDeviceCollection(List<MMDevice> devices)
        {
            this.devices = devices;
        }

        public IEnumerator<MMDevice> GetEnumerator()
        {
            return devices.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class MMDevice
    {
        public AudioEndpointVolume AudioEndpointVolume { get; } = new AudioEndpointVolume();
    }

    public class AudioEndpointVolume
    {
        private bool mute;

        public bool Mute
        {
            get { return mute; }
            set
            {
                if (mute != value)
                    Console.WriteLine("NAudio stand-in: sound " + (value ? "muted" : "unmuted"));
                mute = value;
            }
        }
    }
}
