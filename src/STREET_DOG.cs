/// <summary>
/// A passer-by dog on the street: the lane it walks in, its owner and dog ids, and once its model
/// exists the scene dog and its walking direction (true = left to right).
/// </summary>
public class STREET_DOG
{
	public int street_line_id;
	public int user_id;
	public int dog_id;
	public bool hasCreate = false;
	public bool leftorright;
	public newGameMain.SceneDogs scene_dog;

	public STREET_DOG(int line_id, int userid, int dogid)
	{
		street_line_id = line_id;
		user_id = userid;
		dog_id = dogid;
	}
}
