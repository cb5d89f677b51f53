/*
 * Builds a machine fingerprint from WMI data. GetComputersId joins three values with hyphens: the
 * volume serial of the entry assembly's drive, the first processor's ID and the machine name.
 */
using System;
using System.Management;
using System.Reflection;

namespace Galtefen.Framework.Business.Licensing;

public class ComputerId
{
	public string Id { get; set; }

	public static string GetComputersId()
	{
		// Takes the first character of the entry assembly's path as the drive letter. For example,
		// "C:\App\x.exe" gives "C", which GetVolumeSerial turns into deviceid="C:".
		string volumeSerial = GetVolumeSerial(Assembly.GetEntryAssembly().Location.Substring(0, 1));
		string cPUId = GetCPUId();
		return $"{volumeSerial}-{cPUId}-{Environment.MachineName}";
	}

	public static string GetVolumeSerial(string drive)
	{
		ManagementObject managementObject = new ManagementObject("win32_logicaldisk.deviceid=\"" + drive + ":\"");
		managementObject.Get();
		return managementObject["VolumeSerialNumber"].ToString();
	}

	public static string GetCPUId()
	{
		string text = string.Empty;
		ManagementClass managementClass = new ManagementClass("win32_processor");
		ManagementObjectCollection instances = managementClass.GetInstances();
		// The loop breaks after the first processor instance, so only that instance's ID is
		// returned.
		foreach (ManagementObject item in instances)
		{
			if (text == "")
			{
				text = item.Properties["processorID"].Value.ToString();
				break;
			}
		}
		return text;
	}
}
