/*
 * Holds one constellation's two names and a month and day.
 */
using UnityEngine;

public class Constellations
{
	public string E_Name;
	public string C_Name;
	public int Month;
	public int Day;
	public Constellations(string e_name, string c_name, int month, int day)
	{
		E_Name = e_name;
		C_Name = c_name;
		Month = month;
		Day = day;
	}
}
