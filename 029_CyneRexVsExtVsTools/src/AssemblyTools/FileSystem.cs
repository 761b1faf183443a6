using System;
using System.IO;

namespace CyneRex.VsExt.AssemblyTools
{
	public static class FileSystem
	{
		/// <summary>
		/// Путь относительно папки приложения.
		/// </summary>
		public static string PathInAppDir(string relativePath)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativePath);
		}

		/// <summary>
		/// Путь к файлу с другим именем в той же папке.
		/// </summary>
		public static string ChangeFilename(string path, string filename)
		{
			return Path.Combine(Path.GetDirectoryName(path) ?? "", filename);
		}
	}
}
