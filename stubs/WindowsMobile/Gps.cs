/*
 * Stand-in for the Windows Mobile GPS receiver (a device, not rebuilt here). Its fixes come from
 * the text file that the environment variable GPS_FIXES names, one fix a line:
 * latitude,longitude,satellites,time (invariant culture, time in ISO 8601). Open() reports the
 * device state, then each fix in turn, from a background thread as a receiver does; Close() stops
 * it. With no file the receiver opens and gives no fix.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Microsoft.WindowsMobile.Samples.Location
{
    public delegate void DeviceStateChangedEventHandler(object sender, DeviceStateChangedEventArgs args);

    public delegate void LocationChangedEventHandler(object sender, LocationChangedEventArgs args);

    public class Gps
    {
        private volatile bool opened;

        public event DeviceStateChangedEventHandler DeviceStateChanged;

        public event LocationChangedEventHandler LocationChanged;

        public bool Opened
        {
            get { return opened; }
        }

        public void Open()
        {
            opened = true;
            string fixes = Environment.GetEnvironmentVariable("GPS_FIXES");
            new Thread(() => Report(fixes)) { IsBackground = true }.Start();
        }

        public void Close()
        {
            opened = false;
        }

        private void Report(string fixes)
        {
            if (opened && DeviceStateChanged != null)
            {
                DeviceStateChanged(this, new DeviceStateChangedEventArgs(new GpsDeviceState(fixes)));
            }
            if (string.IsNullOrEmpty(fixes) || !File.Exists(fixes))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(fixes))
            {
                if (!opened)
                {
                    return;
                }
                if (line.Trim().Length > 0 && LocationChanged != null)
                {
                    LocationChanged(this, new LocationChangedEventArgs(new GpsPosition(line.Split(','))));
                }
            }
        }
    }

    public class GpsDeviceState
    {
        internal GpsDeviceState(string fixes)
        {
            FriendlyName = "GPS stand-in (" + (fixes ?? "no fixes") + ")";
            ServiceState = "On";
            DeviceState = File.Exists(fixes ?? "") ? "On" : "No fixes";
        }

        public string FriendlyName { get; private set; }

        public string ServiceState { get; private set; }

        public string DeviceState { get; private set; }
    }

    public class GpsPosition
    {
        private readonly int satellites;

        internal GpsPosition(string[] fix)
        {
            Latitude = double.Parse(fix[0], CultureInfo.InvariantCulture);
            Longitude = double.Parse(fix[1], CultureInfo.InvariantCulture);
            satellites = int.Parse(fix[2], CultureInfo.InvariantCulture);
            Time = DateTime.Parse(fix[3], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
        }

        public double Latitude { get; private set; }

        public double Longitude { get; private set; }

        public DateTime Time { get; private set; }

        /// <summary>
        /// Every validity flag is fixed at true in this stub, whereas the sample library reports a
        /// field valid only when the receiver's fix marks it so.
        /// </summary>
        public bool LatitudeValid { get { return true; } }

        public bool LongitudeValid { get { return true; } }

        public bool TimeValid { get { return true; } }

        public int SatelliteCount { get { return satellites; } }

        public bool SatelliteCountValid { get { return true; } }

        public int SatellitesInViewCount { get { return satellites; } }

        public bool SatellitesInViewValid { get { return true; } }

        public bool SatellitesInSolutionValid { get { return true; } }

        /// <summary>
        /// The IDs are made up as 1 up to the satellite count, unlike the library, which returns
        /// the IDs the receiver used; in this stub, in view and in solution both come from the one
        /// count in the file.
        /// </summary>
        public int[] GetSatellitesInSolution()
        {
            int[] ids = new int[satellites];
            for (int i = 0; i < satellites; i++)
            {
                ids[i] = i + 1;
            }
            return ids;
        }
    }

    public class DeviceStateChangedEventArgs : EventArgs
    {
        public DeviceStateChangedEventArgs(GpsDeviceState deviceState)
        {
            DeviceState = deviceState;
        }

        public GpsDeviceState DeviceState { get; private set; }
    }

    public class LocationChangedEventArgs : EventArgs
    {
        public LocationChangedEventArgs(GpsPosition position)
        {
            Position = position;
        }

        public GpsPosition Position { get; private set; }
    }
}
