/*
 * Wraps a device-info response and exposes its version, serial number and device type through
 * IDeviceInfo. The response is set once, in the constructor. Each getter throws
 * InvalidOperationException while it is null, and ToString joins the three values into one line.
 */
using System;
using System.Text;
using System.ComponentModel;
using GALVONIA.Devices.OM7.SCA.proto;

namespace GALVONIA.Devices.OM7.SCA
{
	class ScaDeviceInfo : INotifyPropertyChanged, IDeviceInfo
	{
		private GetDeviceInfoResponse _devInfo;
		internal ScaDeviceInfo(GetDeviceInfoResponse resp)
		{
			this.Response = resp;
		}
		#region INotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion
		/// <summary>
		/// Setting the response raises PropertyChanged for Version, DeviceType and SerialNumber,
		/// the three properties read from it.
		/// </summary>
		protected GetDeviceInfoResponse Response
		{
			get { return _devInfo; }
			private set
			{
				_devInfo = value;
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("Version"));
					PropertyChanged(this, new PropertyChangedEventArgs("DeviceType"));
					PropertyChanged(this, new PropertyChangedEventArgs("SerialNumber"));
				}

			}
		}

		#region IDeviceInfo Members

		public string Version
		{
			get
			{
				if (Response == null)
				{
					throw new InvalidOperationException("not initialized");
				}
				return Response.fenvivia_release_version;
			}
		}

		public string SerialNumber
		{
			get
			{
				if (Response == null)
				{
					throw new InvalidOperationException("not initialized");
				}
				return Response.serial_number;
			}
		}

		/// <summary>
		/// Builds "HHT", then device type, serial number and version, separated by spaces; throws
		/// like the getters if the response is null.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("HHT ");
			sb.Append(DeviceType);
			sb.Append(' ');
			sb.Append(SerialNumber);
			sb.Append(' ');
			sb.Append(Version);
			return sb.ToString();
		}

		public Om7DeviceTypes DeviceType
		{
			get
			{
				if (Response == null)
				{
					throw new InvalidOperationException("not initialized");
				}
				// A deviceType value with no matching Om7DeviceTypes member still casts, giving an
				// unnamed enum value.
				return (Om7DeviceTypes)Response.deviceType;
			}
		}

		#endregion
	}
}
