using System;
using System.Windows.Forms;
using System.IO;
/// <summary>
/// Path helpers split on backslash only and use plain Substring, so they throw on paths without a
/// backslash or dot.
/// </summary>
public sealed class DirectoryHelper
{
    /// <summary>
    /// 获取指定目录中所有文件大小
    /// </summary>
    /// <param name="Path"></param>
    /// <returns></returns>
    public static long GetDirectorySize(string Path)
    {
        DirectoryInfo theFolder = new DirectoryInfo(Path);
        long totalSize = 0;

        //遍历文件夹
        foreach (FileSystemInfo fileOrFoldItera in theFolder.GetFileSystemInfos())
        {
            //如果是文件，则直接 + ，如果是文件夹，则递归
            if (fileOrFoldItera is FileInfo)
            {
                totalSize += ((FileInfo)fileOrFoldItera).Length;
            }
            else
            {
                // Recurses into every subfolder; an unreadable folder throws and aborts the whole
                // total.
                totalSize += GetDirectorySize(fileOrFoldItera.FullName);
            }
        }
        return totalSize;
    }
    /// <summary>
    /// 获取给定文件的文件名
    /// path：D：\test\Hello.txt 
    /// directoryName  = "D:\text\";  
    /// name = "Hello"; 
    /// extension = ".txt";
    /// </summary>
    /// <param name="path"></param>
    /// <param name="directoryName"></param>
    /// <param name="name"></param>
    /// <param name="extension"></param>
    internal static void SplitFilePath(string path, out string directoryName, out string name, out string extension)
    {
        //从右逆向检索 \ 的位置 如果存在的话
        directoryName = path.Substring(0, path.LastIndexOf('\\')) + '\\';
        // 获取文件的名字
        name = path.Substring(path.LastIndexOf('\\') + 1, path.LastIndexOf('.') - path.LastIndexOf('\\') - 1);
        //逆向检索 . 的位置 如果存在的话
        extension = path.Substring(path.LastIndexOf('.'));
    }
    /// <summary>
    /// 获取给定文件的文件名
    /// </summary>
    /// <param name="path"></param>
    /// <param name="tabName"></param>
    internal static void GetFileNameWithoutExtension(string path, out string tabName)
    {
        tabName = path.Substring(path.LastIndexOf('\\') + 1, path.LastIndexOf('.') - path.LastIndexOf('\\') - 1);
    }
    /// <summary>
    /// 获取给定文件的名字
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    internal static string GetFileNameBeforeFirstDot(string path)
    {
        // Uses the first dot after the last backslash: "D:\a.b\c.txt" gives "c", and "c.tar.gz"
        // gives "c".
        return path.Substring(path.LastIndexOf('\\') + 1, path.IndexOf('.', path.LastIndexOf('\\') + 1) - path.LastIndexOf('\\') - 1);
    }
    /// <summary>
    /// 获取给定文件的扩展名
    /// </summary>
    /// <param name="path"></param>
    /// <param name="fileExt"></param>
    internal static void GetFileExtension(string path, out string fileExt)
    {
        fileExt = path.Substring(path.LastIndexOf('.'));
    }
    /// <summary>
    /// 获取给定文件的扩展名
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    internal static string GetExtension(string path)
    {
        // Without a dot LastIndexOf returns -1 and Substring throws.
        return path.Substring(path.LastIndexOf('.'));
    }
    /// <summary>
    /// 获取给定文件的目录名
    /// </summary>
    /// <param name="path"></param>
    /// <param name="directoryName"></param>
    internal static void GetParentDirectory(string path, out string directoryName)
    {
        directoryName = path.Substring(0, path.LastIndexOf('\\')) + '\\';
    }
    /// <summary>
    /// 获取给定文件的目录名
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    internal static string GetParentDirectoryPath(string path)
    {
        return path.Substring(0, path.LastIndexOf('\\')) + '\\';
    }
    /// <summary>
    /// 获取给定文件的文件名和扩展名
    /// </summary>
    /// <param name="path"></param>
    /// <param name="name"></param>
    /// <param name="extension"></param>
    internal static void SplitFileNameAndExtension(string path, out string name, out string extension)
    {
        name = path.Substring(path.LastIndexOf('\\') + 1, path.LastIndexOf('.') - path.LastIndexOf('\\') - 1);
        extension = path.Substring(path.LastIndexOf('.'));
    }
    /// <summary>
    /// 从目录路径分割出文件夹的名字
    /// </summary>
    /// <param name="path">路径</param>
    /// <returns></returns>
    internal static string GetLastPathSegment(string path)
    {
        string tabName;
        // True when the path ends in a backslash.
        if (path.Length - 1 == path.LastIndexOf('\\'))
        {
            // The trailing backslash is dropped first, so "D:\a\b\" gives "b".
            path = path.Substring(0, path.LastIndexOf("\\"));
            tabName = path.Substring(path.LastIndexOf('\\') + 1);
        }
        else
        {
            tabName = path.Substring(path.LastIndexOf('\\') + 1);
        }
        return tabName;
    }
    /// <summary>
    /// 目录拷贝
    /// </summary>
    /// <param name="sourceDirectory"></param>
    /// <param name="targetDirectory"></param>
    private static void CopyDirectory(DirectoryInfo sourceDirectory, DirectoryInfo targetDirectory)
    {
        //如果对应目录下对应的文件夹们不存在的话 创建对应目录
        string targetFoldPath = targetDirectory.FullName + @"\" + sourceDirectory.Name;
        if (!Directory.Exists(targetFoldPath))
        {
            Directory.CreateDirectory(targetFoldPath);
        }
        //拷贝对应目录下的文件时需需要获取到当前目录下的所有的文件信息 包括名字 大小 等 扩展名可通过文件名获取
        //然后在在对文件进行拷贝
        //找到原目录下所有的文件 实例化对象 声明一个数组fileData 存储所有文件信息
        FileInfo[] fileData = sourceDirectory.GetFiles();
        foreach (FileInfo file in fileData)
        {
            // Overwrite is on, so existing files in the target are replaced.
            File.Copy(file.FullName, (targetFoldPath + @"\" + file.Name), true);
        }
        // 对每一个文件夹，递归调用copyDirectory方法
        DirectoryInfo targetSubDir;
        {
            //找到原文件夹下的所有的文件夹 实例化对象 声明一个数组subDirectories 存储所有文件夹的信息
            DirectoryInfo[] subDirectories = sourceDirectory.GetDirectories();
            foreach (DirectoryInfo dirInfo in subDirectories)
            {
                // Each subfolder is copied into the folder just created, keeping the tree shape.
                targetSubDir = new DirectoryInfo(targetFoldPath);
                CopyDirectory(dirInfo, targetSubDir);
            }
        }
    }
    /// <summary>
    /// 目录拷贝
    /// </summary>
    /// <param name="sourcePath"></param>
    /// <param name="targetPath"></param>
    public static void CopyDirectory(string sourcePath, string targetPath)
    {
        DirectoryInfo sourceDirectory = new DirectoryInfo(sourcePath);
        DirectoryInfo targetDirectory = new DirectoryInfo(targetPath);
        CopyDirectory(sourceDirectory, targetDirectory);
    }
    /// <summary>
    /// 删除文件夹
    /// </summary>
    /// <param name="Path"></param>
    public static void DeleteDirectory(string Path)
    {
        DirectoryInfo directory = new DirectoryInfo(Path);
        // Recursive delete removes all contents; it throws if the folder is missing or a file is
        // locked.
        directory.Delete(true);
    }
    /// <summary>
    /// 对一个文件夹的移动
    /// </summary>
    /// <param name="sourcePath"></param>
    /// <param name="targetPath"></param>
    public static void MoveDirectory(string sourcePath, string targetPath)
    {
        // The copy lands in targetPath\<source name>, not at targetPath itself.
        CopyDirectory(sourcePath, targetPath);
        // Runs only after the copy returns without throwing; if deletion fails partway, both
        // copies remain.
        DeleteDirectory(sourcePath);
    }
}
