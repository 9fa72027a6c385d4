using System.IO;
using UnityEngine;

/// <summary>
/// Writes picture bytes (an encoded PNG or JPG) to a file, making its folder first.
/// </summary>
public class MakePic
{
	public void MakePicture(string path, byte[] bytes)
	{
		string folder = Path.GetDirectoryName(path);
		if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
		{
			Directory.CreateDirectory(folder);
		}
		File.WriteAllBytes(path, bytes);
		Debug.Log("MakePicture " + path);
	}
}
