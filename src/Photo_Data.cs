using System.Collections.Generic;

/// <summary>
/// One player photo request: the photo id, its path (relative to the local cache and the photo
/// server), the sprites that show it and their size, and the player's gender for the default
/// picture.
/// </summary>
public class Photo_Data
{
	public int id;
	public string path;
	public List<SimpleSprite> ss;
	public int size_w;
	public int size_h;
	public int gender;

	public Photo_Data(int id, string path, List<SimpleSprite> ss, int w, int h, float time, string url, byte gender)
	{
		this.id = id;
		this.path = path;
		this.ss = ss;
		this.size_w = w;
		this.size_h = h;
		this.gender = gender;
	}
}
