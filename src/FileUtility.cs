using UnityEngine;
using System.IO;
/// <summary>
/// 文件工具类。
/// </summary>
public class FileUtility
{
    /// <summary>
    /// IO创建多级目录。
    /// </summary>
    /// <param name="fileDir"></param>
	public static void IOCreateDirectory(string fileDir)
	{
		if(Directory.Exists(fileDir))
			return;
		Directory.CreateDirectory(fileDir);
	}

    /// <summary>
    /// IO写字符串到文件。
    /// </summary>
    /// <param name="filePath"></param>
    /// <param name="content"></param>
	public static void IOWriteFileText(string filePath, string content)
	{
		string fileDir = Path.GetDirectoryName(filePath);
		if(!string.IsNullOrEmpty(fileDir) && !Directory.Exists(fileDir))
		{
			Directory.CreateDirectory(fileDir);
		}
		File.WriteAllText(filePath, content);
	}

    /// <summary>
    /// IO写字节流到文件。
    /// </summary>
    /// <param name="filePath"></param>
    /// <param name="content"></param>
	public static void IOWriteFileBytes(string filePath, byte[] content)
	{
		string fileDir = Path.GetDirectoryName(filePath);
		if(!string.IsNullOrEmpty(fileDir) && !Directory.Exists(fileDir))
		{
			Directory.CreateDirectory(fileDir);
		}
        File.WriteAllBytes(filePath, content);
	}
}
