using System;
using System.IO;
/// <summary>
/// 处理文件的工具累
/// 类中通过File类的操作
/// File静态类也能实现相同的功能
/// </summary>
internal sealed class FileHelper
{
    /// <summary>
    /// 实例化对象
    /// </summary>
    public FileHelper() {}
    /// <summary>
    /// 判断文件是否存在，且是否为空文件
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    public static bool FileHasContent(string filePath)
    {
        bool flage = false;
        //判断文件是否存在
        if (!File.Exists(filePath))
        {
            return flage;
        }
        // An empty file has no content.
        if (File.ReadAllText(filePath).Length == 0)
        {
            return flage;
        }
        flage = true;
        return flage;
    }
    /// <summary>
    /// 判断文件是否存在，且非空，存在则读取值
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    public static string ReadFileText(string filePath)
    {
        string fileContent = string.Empty;
        //判断文件是否存在
        if (File.Exists(filePath))
        {
            // A file that exists but is empty yields the same empty string as a missing file.
            if((fileContent = File.ReadAllText(filePath)) != null)
            {
                return fileContent;
            }
            fileContent = string.Empty;
        }
        return fileContent;
    }

	/// <summary>
	/// 对文件的写操作：直接将指定的内容写入文件
	/// </summary>
	/// <param name="filePath"></param>
	/// <param name="text"></param>
	public static void WriteFileText(string filePath,string text)
	{
		// Failures are printed and then passed on to the caller.
		try
		{
			File.WriteAllText(filePath,text);
		}
		catch (Exception e)
		{
			Console.WriteLine(e.Message);
			throw;
		}
	}

	/// <summary>
	/// 将TXT的内容写入文件
	/// </summary>
	/// <param name="filePath"></param>
	/// <param name="text"></param>
	public static void SaveFileText(string filePath,string text)
	{
		try
		{
			File.WriteAllText(filePath, text);
		}
		catch (Exception e)
		{
			Console.WriteLine(e.Message);
			throw;
		}
	}
}
