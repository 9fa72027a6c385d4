/*
 * Handles photo upload replies. An approved upload request sends the bytes of
 * GameData.instance.set_image together with the returned verification code. A finished upload
 * stores the returned URL as the role icon, writes the image to a local file below
 * persistentDataPath and refreshes the player image on UIHouse. The remaining handlers only log or
 * do nothing.
 */
using UnityEngine;
using protocol;

public class NetPhoto :protocol.PhotoProto.ClientRequest.IReceiveRequest
{
	public NetPhoto(){}

	private static NetPhoto sInstance = null;
	public static	NetPhoto	instance
	{
		get
		{
			if(sInstance==null)
			{
				sInstance = new NetPhoto();
			}
			return sInstance;
		}
	}

	public void On_LS2C_ApplyUploadPhotoFail(PtKeyValueInfo errinfo, byte phototype, int userdogid, int photosize, int sessionID)
	{
		Debug.Log("On_LS2C_ApplyUploadPhotoFail");
	}

	public void On_LS2C_ApplyUploadPhotoOK(byte phototype, int userdogid, int photosize, string verficode, int sessionID)
	{
		Debug.Log("On_LS2C_ApplyUploadPhotoOK  "+photosize);
		// verficode comes from the approval reply and must go out with the raw image bytes, so the
		// upload is only started after approval.
		NetControl.instance.netbase.UploadPhoto(verficode,GameData.instance.set_image.bytes);
	}

	public void On_US2C_UploadPhotoOK(byte phototype, int userdogid, string photourl, int sessionID)
	{
		Debug.Log("On_US2C_UploadPhotoOK");
		GameData.instance.RoleInfo.Icon = photourl;

		// The server's URL becomes a relative local path. For example, "a/b.png" maps to
		// persistentDataPath/a/b.png, while a URL containing "../" can resolve outside that folder
		// and is then not written.
		string tmpPhotoPath = Application.persistentDataPath+"/"+photourl;
		if(IsInsideFolder(Application.persistentDataPath, tmpPhotoPath))
		{
			new MakePic().MakePicture(tmpPhotoPath,GameData.instance.set_image.bytes);
		}
		else
		{
			Debug.Log("On_US2C_UploadPhotoOK invalid photo path");
		}
		// The UI is refreshed even when the file write was skipped.
		if(UIHouse.instance!=null)
		    UIHouse.instance.SetPlayerImageByTakePhoto(GameData.instance.set_image.texture);

	}

	/// <summary>
	/// Both paths are expanded with GetFullPath. The base then has its trailing separators trimmed
	/// and exactly one added, so "/data" becomes "/data/" and "/data2/x" does not pass the ordinal
	/// prefix test. Any exception from path expansion yields false.
	/// </summary>
	private static bool IsInsideFolder(string baseDir, string path)
	{
		try
		{
			string fullBase = System.IO.Path.GetFullPath(baseDir).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
			string fullPath = System.IO.Path.GetFullPath(path);
			return fullPath.StartsWith(fullBase, System.StringComparison.Ordinal);
		}
		catch(System.Exception)
		{
			return false;
		}
	}

	public void On_US2C_UploadPhotoFail(PtKeyValueInfo errinfo, string verficode, int sessionID)
	{
		Debug.Log("On_US2C_UploadPhotoFail");
	}

	public void On_US2C_DownloadPhotoFail(PtKeyValueInfo errinfo, int targetuserid, byte phototype, int targetuserdogid, string photourl, int sessionID)
	{

	}

	public void On_US2C_DownloadPhotoOK(int targetuserid, byte phototype, int targetuserdogid, string photourl, byte orderid, byte isdownloadover, PtByteList photodata, int sessionID)
	{

	}

	public void On_US2C_GenWebUploadPhotoVerifyCodeResult(string verifycode, int sessionID)
	{

	}

	public void On_LS2C_WebUploadPhotoFail(PtKeyValueInfo errinfo, byte phototype, int userdogid, string photofile, int sessionID)
	{

	}

	public void On_LS2C_WebUploadPhotoOK(byte phototype, int userdogid, string photofile, int sessionID)
	{

	}


}
