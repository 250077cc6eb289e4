using System;
using System.Windows.Forms;

/// <summary>
/// 操作注册表的工具类
/// </summary>
public sealed class RegistryHelper
{
	public RegistryHelper() { }
	/// <summary>
	/// 创建对应的Name和Value的值
	/// </summary>
	/// <param name="Name"></param>
	/// <param name="Value"></param>
	public static void WriteRegistryValue(string Name,string Value)
	{
		// Writing under LocalMachine needs administrator rights; without them the exception is
		// printed and passed on to the caller.
		try
		{
			//打开注册表的LocalMachine子项
			Microsoft.Win32.RegistryKey LocalMachine = Microsoft.Win32.Registry.LocalMachine;
			//定位到子项
			using (Microsoft.Win32.RegistryKey software = LocalMachine.OpenSubKey("SOFTWARE", true))
			// CreateSubKey opens the key if it already exists, so this write also works as an
			// update.
			using (Microsoft.Win32.RegistryKey appKey = software.CreateSubKey("telrezaScreenshot"))
			{
				//将Name的值设为Value
				appKey.SetValue(Name, Value);
			}
		}
		catch (Exception s1)
		{
			Console.WriteLine(s1.Message);
			throw;
		}
	}
	/// <summary>
	/// 更新对应Name的Value
	/// </summary>
	/// <param name="Name"></param>
	/// <param name="Value"></param>
	public static void UpdateRegistryValue(string Name, string Value)
	{
		// Unlike WriteRegistryValue this does not create the key; if it is missing, OpenSubKey
		// returns null and SetValue throws, which is printed and passed on to the caller.
		try
		{
			//打开注册表的LocalMachine子项
			Microsoft.Win32.RegistryKey LocalMachine = Microsoft.Win32.Registry.LocalMachine;
			//定位到子项
			using (Microsoft.Win32.RegistryKey appKey = LocalMachine.OpenSubKey("SOFTWARE\\telrezaScreenshot", true))
			{
				//将Name的值设为Value
				appKey.SetValue(Name, Value);
			}
		}
		catch (Exception s1)
		{
			Console.WriteLine(s1.Message);
			throw;
		}
	}
	/// <summary>
	/// 判断是否存在对应的Name
	/// </summary>
	/// <param name="Name"></param>
	/// <returns></returns>
	public static bool RegistryValueExists(string Name)
	{
		try
		{
			bool flage = false;
			//打开注册表的LocalMachine子项
			Microsoft.Win32.RegistryKey LocalMachine = Microsoft.Win32.Registry.LocalMachine;
			//定位到子项
			// Both keys are opened for reading only, which needs no administrator rights.
			using (Microsoft.Win32.RegistryKey software = LocalMachine.OpenSubKey("SOFTWARE"))
			// Returns null when the key is missing; the resulting exception is caught and reported
			// as false.
			using (Microsoft.Win32.RegistryKey appKey = software.OpenSubKey("telrezaScreenshot"))
			{
				string[] keyNameArr = appKey.GetValueNames();
				//如果该项包含Name的话，则返回true
				foreach (string keyName in keyNameArr)
				{
					// Comparison is case-sensitive here, while registry value names are not, so a name
					// differing only in case reports false.
					if (keyName == Name)
					{
						flage = true;
						return flage;
					}
				}
				return flage;
			}
		}
		catch (Exception s1)
		{
			Console.WriteLine(s1.Message);
			return false;
		}
	}
	/// <summary>
	/// 根据Name的值读取对应的Value
	/// 如果返回的是string.empty则出现意外
	/// </summary>
	/// <param name="Name"></param>
	/// <returns></returns>
	public static string ReadRegistryValue(string Name)
	{
		string Value = string.Empty;
		try
		{
			// Empty is returned both for a missing value and for a failure, so callers cannot tell
			// them apart.
			if (RegistryValueExists(Name))
			{
				//打开注册表
				Microsoft.Win32.RegistryKey LocalMachine = Microsoft.Win32.Registry.LocalMachine;
				//定位到子项
				using (Microsoft.Win32.RegistryKey appKey = LocalMachine.OpenSubKey("SOFTWARE\\telrezaScreenshot"))
				{
					// The cast throws if the value is not a string, for example a DWORD; the catch
					// then returns empty.
					Value = (string)appKey.GetValue(Name);
				}
			}
			return Value;
		}
		catch (Exception s1)
		{
			Console.WriteLine(s1.Message);
			return Value;
		}
	}
}
