/*
 * Holds year through second as separate ints, each starting at zero.
 */
using UnityEngine;

public class UseTimeLimit
{
	public int year;
	public int month;
	public int day;
	public int hour;
	public int minute;
	public int second;

	public UseTimeLimit()
	{

	}
}
