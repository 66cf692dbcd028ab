/*
 * The client's settings, one instance: the hall address (host/port, set from Lua; no address is
 * built in), device and platform values taken from the cross-platform layer, and the values Lua
 * keeps here. GetNextConnectServerInfo gives the hall's ServerInfo from host and port.
 */
using System.Net;
using UnityEngine;

namespace Com.Garledor.Lib.Game.Setting
{
	public enum PlatformType
	{
		Other,
		Android,
		IOS,
		WebPlayer,
	}

	/// <summary>
	/// A lazily created singleton. The constructor is private, so GetInstance is the only way to
	/// obtain the object.
	/// </summary>
	public class GameSetting
	{
		private static GameSetting instance;

		public int pageTableCount;
		public bool autoSelect;
		public string httpAddress;
		/// <summary>
		/// GetNextConnectServerInfo reads host and port. hostNew and new_port have no effect until
		/// InitHost copies them into host and port.
		/// </summary>
		public string host;
		public string hostNew;
		public int port;
		public int new_port;
		public string host5;
		public int gamePlayer;
		public int KindID;
		public int RoomNodeStart;
		/// <summary>
		/// Stays null until InitDeviceID stores the platform UDID in it.
		/// </summary>
		public string DeviceID;
		/// <summary>
		/// Holds Other (the enum's zero value) until InitNativePlatform runs.
		/// </summary>
		public PlatformType DevicePlatform;

		/// <summary>
		/// These three stay null until InitNativePlatform or InitUMengKey_Source fills them; the
		/// public getters only read them.
		/// </summary>
		private string deviceType;
		private string uMengkey;
		private string source;

		public string DeviceType { get { return deviceType; } }
		public string UMengkey { get { return uMengkey; } }
		public string Source { get { return source; } }

		// 以下平台开关没有设置它们的调用方, 保持 false
		public bool GameInUUPlatForm_new_verison { get { return false; } }
		public bool IsLangTraditional { get { return false; } }
		public bool GameIn98PlatForm { get { return false; } }
		public bool GameIn98PlatFormCMMM { get { return false; } }
		public bool GameIn98PlatFormEGame { get { return false; } }
		public bool GameIn98PlatFormCMGC { get { return false; } }

		private GameSetting()
		{
		}

		/// <summary>
		/// The first call creates the instance, and every later call returns that same object.
		/// </summary>
		public static GameSetting GetInstance()
		{
			if (instance == null) {
				instance = new GameSetting();
			}
			return instance;
		}

		/// <summary>
		/// 使用新的大厅地址
		/// </summary>
		public void InitHost()
		{
			// Both values are overwritten. If hostNew was never set, host becomes null and
			// GetNextConnectServerInfo then returns null.
			host = hostNew;
			port = new_port;
		}

		public void ChangeInitTestIP(string ip)
		{
			// Only the host changes; port keeps its current value.
			host = ip;
		}

		public void ChangeLoginIP(string host, int port)
		{
			this.host = host;
			this.port = port;
		}

		/// <summary>
		/// 审核中不开放赠送
		/// </summary>
		public bool GamePresentResult()
		{
			// Returns true when the platform reports that no review is in progress.
			return !CrossPlatformInterface.Instance.CrossPlatFormInstance.OnPlatFormReview();
		}

		public void InitDeviceID()
		{
			DeviceID = getPrimitiveDeviceID();
		}

		public void InitUMengKey_Source()
		{
			uMengkey = CrossPlatformInterface.Instance.CrossPlatFormInstance.OnAchivePlatformUMengKey();
			source = CrossPlatformInterface.Instance.CrossPlatFormInstance.OnAchivePlatformSource();
		}

		/// <summary>
		/// 大厅地址: 不是IP的host按域名解析
		/// </summary>
		public ServerInfo GetNextConnectServerInfo()
		{
			// A null or empty host gives null instead of a ServerInfo, so callers must check the
			// result.
			if (string.IsNullOrEmpty(host)) {
				return null;
			}
			IPAddress ip;
			// The third argument is true when host does not parse as an IP address. A dotted IPv4
			// literal gives false, and a host name gives true.
			return new ServerInfo(host, port, !IPAddress.TryParse(host, out ip));
		}

		public string getPrimitiveDeviceID()
		{
			// Asks the platform layer on every call; nothing is stored here, unlike DeviceID.
			return CrossPlatformInterface.Instance.CrossPlatFormInstance.OnAchivePlatformUDID();
		}

		public void InitNativePlatform()
		{
			// Both web player runtimes map to WebPlayer. Any other runtime, such as the editor or
			// a desktop build, maps to Other.
			switch (Application.platform)
			{
			case RuntimePlatform.Android:
				DevicePlatform = PlatformType.Android;
				break;
			case RuntimePlatform.IPhonePlayer:
				DevicePlatform = PlatformType.IOS;
				break;
			case RuntimePlatform.WindowsWebPlayer:
			case RuntimePlatform.OSXWebPlayer:
				DevicePlatform = PlatformType.WebPlayer;
				break;
			default:
				DevicePlatform = PlatformType.Other;
				break;
			}
			// The device type comes from the platform layer whatever Application.platform
			// reported.
			deviceType = CrossPlatformInterface.Instance.CrossPlatFormInstance.OnAchivePlatformDeviceType();
		}
	}
}
