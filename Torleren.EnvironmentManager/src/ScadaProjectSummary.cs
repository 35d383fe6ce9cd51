// ====================================================================
// Class : ScadaProjectSummary
// Description : Counts and lists read from a project's tables for the
//               summary shown by the project properties dialog.
// ====================================================================

using System;
using System.Collections.Generic;

namespace Torleren.EnvironmentManager
{
	public class ScadaProjectSummary
	{
		#region Fields

		public List<Cluster> Clusters = new List<Cluster>();
		public List<NetworkAddress> NetworkAddresses = new List<NetworkAddress>();
		public List<Server> Servers = new List<Server>();

		public IOSummary IO = new IOSummary();
		public TrendSummary Trend = new TrendSummary();
		public AlarmSummary Alarm = new AlarmSummary();
		public ReportSummary Report = new ReportSummary();
		public MimicSummary Mimic = new MimicSummary();

		#endregion

		#region Groups

		// ====================================================================
		public class IOSummary
		{
			public List<IOServer> IOServers = new List<IOServer>();
			public List<Port> Ports = new List<Port>();
			public List<IODevice> IODevices = new List<IODevice>();
			public TagCounts Tags = new TagCounts();
			public int LocalVariableCount;

			/// <summary>
			/// The variable tags that belong to an I/O device of the summary. Local variables and
			/// tags whose I/O device is not listed are no points.
			/// </summary>
			public int StaticPointCount
			{
				get
				{
					int count = 0;
					foreach (IODevice ioDevice in IODevices)
					{
						count += ioDevice.Tags.TotalTagCount;
					}
					return count;
				}
			}
		}

		// ====================================================================
		public class TrendSummary
		{
			public int EventTrendCount;
			public int PeriodicEventTrendCount;
			public int UnknownPeriodicTrendCount;
			public int MSTrendCount;
			public int SecTrendCount;
			public int MinTrendCount;
			public int HourTrendCount;
			public int DayTrendCount;
			public int OtherPeriodicTrendCount;
			public int TotalPeriodMS;
			public List<int> PeriodicTrendMSSamplePeriods = new List<int>();

			/// <summary>
			/// Every periodic trend: those with a known sample period, which are in the buckets,
			/// and those whose period could not be read.
			/// </summary>
			public int PeriodicTrendCount
			{
				get { return PeriodicTrendMSSamplePeriods.Count + UnknownPeriodicTrendCount; }
			}

			/// <summary>
			/// The mean of the known sample periods, or 0 with none.
			/// </summary>
			public double AverageTrendPeriodMS
			{
				get
				{
					if (PeriodicTrendMSSamplePeriods.Count == 0)
						return 0;
					return (double)TotalPeriodMS / PeriodicTrendMSSamplePeriods.Count;
				}
			}

			/// <summary>
			/// The sample rate of the slowest periodic trend, or 0 with none.
			/// </summary>
			public double MinSamplesPerSecond
			{
				get
				{
					if (PeriodicTrendMSSamplePeriods.Count == 0)
						return 0;
					int longestPeriodMS = 0;
					foreach (int periodMS in PeriodicTrendMSSamplePeriods)
					{
						longestPeriodMS = Math.Max(longestPeriodMS, periodMS);
					}
					return 1000.0 / longestPeriodMS;
				}
			}

			/// <summary>
			/// The sample rate of the fastest periodic trend, or 0 with none.
			/// </summary>
			public double MaxSamplesPerSecond
			{
				get
				{
					if (PeriodicTrendMSSamplePeriods.Count == 0)
						return 0;
					int shortestPeriodMS = int.MaxValue;
					foreach (int periodMS in PeriodicTrendMSSamplePeriods)
					{
						shortestPeriodMS = Math.Min(shortestPeriodMS, periodMS);
					}
					return 1000.0 / shortestPeriodMS;
				}
			}
		}

		// ====================================================================
		public class AlarmSummary
		{
			public int DigitalAlarmCount;
			public int AnalogAlarmCount;
			public int AdvAlarmCount;
			public int MultiDigAlarmCount;
			public int ArgyleAnaAlarmCount;
			public int TSAlarmCount;
			public int TSDigAlarmCount;
			public int TSAnaAlarmCount;

			/// <summary>
			/// The sum of every alarm kind.
			/// </summary>
			public int TotalAlarmCount
			{
				get
				{
					return DigitalAlarmCount + AnalogAlarmCount + AdvAlarmCount + MultiDigAlarmCount +
						ArgyleAnaAlarmCount + TSAlarmCount + TSDigAlarmCount + TSAnaAlarmCount;
				}
			}
		}

		// ====================================================================
		public class ReportSummary
		{
			public int TotalReportCount;
		}

		// ====================================================================
		public class MimicSummary
		{
			public int PageCount;
		}

		#endregion

		#region Items

		// ====================================================================
		public class Cluster
		{
			public string Name = "";
			public List<NetworkAddress> NetworkAddresses = new List<NetworkAddress>();
		}

		// ====================================================================
		public class NetworkAddress
		{
			public string Name = "";
			public string Address = "";
			public string Comment = "";
			public List<Server> Servers = new List<Server>();

			public NetworkAddress()
			{
			}

			/// <summary>
			/// A copy without the servers, which are attached to each cluster's copy later.
			/// </summary>
			public NetworkAddress(NetworkAddress networkAddress)
			{
				this.Name = networkAddress.Name;
				this.Address = networkAddress.Address;
				this.Comment = networkAddress.Comment;
			}
		}

		// ====================================================================
		public class Server
		{
			public string Name = "";
			/// <summary>
			/// "IO", "Trend", "Alarm" or "Report".
			/// </summary>
			public string Service = "";
			public string NetworkAddressName = "";
			public string ClusterName = "";
			public string Mode = "";
		}

		// ====================================================================
		public class IOServer
		{
			public string Name = "";
			public List<Port> Ports = new List<Port>();

			public IOServer(Server server)
			{
				this.Name = server.Name;
			}

			/// <summary>
			/// The devices on all of this server's ports.
			/// </summary>
			public int TotalIODevices
			{
				get
				{
					int count = 0;
					foreach (Port port in Ports)
					{
						count += port.IODevices.Count;
					}
					return count;
				}
			}
		}

		// ====================================================================
		public class Port
		{
			public string Name = "";
			public string IOServerName = "";
			public List<IODevice> IODevices = new List<IODevice>();

			public Port()
			{
			}

			/// <summary>
			/// A copy holding the same I/O devices.
			/// </summary>
			public Port(Port port)
			{
				this.Name = port.Name;
				this.IOServerName = port.IOServerName;
				this.IODevices.AddRange(port.IODevices);
			}

			/// <summary>
			/// The DiskDrv and Memory ports, which no I/O server defines.
			/// </summary>
			public bool IsBuiltIn
			{
				get { return IOServerName.Length == 0; }
			}
		}

		// ====================================================================
		public class IODevice
		{
			public string Name = "";
			public int Number;
			public string Protocol = "";
			public string Address = "";
			public string PortName = "";
			public string Mode = "";
			public string IOServerName = "";
			public string Memory = "";
			public string Persist = "";
			public string DriverName = "";
			public string DriverDescription = "";
			public List<IODevice> StandbyDevices = new List<IODevice>();
			public TagCounts Tags = new TagCounts();

			public IODevice()
			{
			}

			/// <summary>
			/// A copy with the same tag counts and no standby devices.
			/// </summary>
			public IODevice(IODevice ioDevice)
			{
				this.Name = ioDevice.Name;
				this.Number = ioDevice.Number;
				this.Protocol = ioDevice.Protocol;
				this.Address = ioDevice.Address;
				this.PortName = ioDevice.PortName;
				this.Mode = ioDevice.Mode;
				this.IOServerName = ioDevice.IOServerName;
				this.Memory = ioDevice.Memory;
				this.Persist = ioDevice.Persist;
				this.DriverName = ioDevice.DriverName;
				this.DriverDescription = ioDevice.DriverDescription;
				this.Tags = ioDevice.Tags;
			}

			/// <summary>
			/// A blank mode is taken as Primary, as for servers.
			/// </summary>
			public bool IsPrimary
			{
				get { return Mode.Length == 0 || Mode.ToLower() == "primary"; }
			}

			/// <summary>
			/// One line for the tree, e.g. "PLC1 (#1, MODBUS, address 1, Primary, memory, persist)".
			/// </summary>
			public string SummaryText
			{
				get
				{
					string text = string.Format("{0} (#{1}, {2}", Name, Number, Protocol);
					if (Address.Length > 0)
						text += ", address " + Address;
					if (Mode.Length > 0)
						text += ", " + Mode;
					if (Memory.ToUpper() == "TRUE")
						text += ", memory";
					if (Persist.ToUpper() == "TRUE")
						text += ", persist";
					return text + ")";
				}
			}
		}

		// ====================================================================
		public class TagCounts
		{
			public int DigitalTagCount;
			public int IntegerTagCount;
			public int RealTagCount;
			public int StringTagCount;
			public int OtherTagCount;

			public int TotalTagCount
			{
				get { return DigitalTagCount + IntegerTagCount + RealTagCount + StringTagCount + OtherTagCount; }
			}
		}

		#endregion
	}
}
