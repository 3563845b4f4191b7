/*
 * Keeps the player's values as public static integer fields in one shared store, so any code can
 * read or change them without creating an instance.
 */
using UnityEngine;

public static class PlayerData {
	/// <summary>
	/// Each field starts at 0 and keeps its value only while the program runs, because nothing in
	/// this class loads or saves it.
	/// </summary>
	public static int Lives;
	public static int firstRun;
	public static int levelReached;
	public static int Mute;
	public static int Gems;
	public static int lightBlue;
	public static int fuchsia;
	public static int green;
	public static int gray;
	public static int whiteSkin;
	public static int lightBlueSkin;
	public static int fuchsiaSkin;
	public static int greenSkin;
	public static int graySkin;
	public static int dailyachievement;
	public static int dailyclaimed;
	/// <summary>
	/// The achievement and claimed fields come in pairs numbered 0 through 7, each pair matched by
	/// its suffix.
	/// </summary>
	public static int achievement0;
	public static int claimed0;
	public static int achievement1;
	public static int claimed1;
	public static int achievement2;
	public static int claimed2;
	public static int achievement3;
	public static int claimed3;
	public static int achievement4;
	public static int claimed4;
	public static int achievement5;
	public static int claimed5;
	public static int achievement6;
	public static int claimed6;
	public static int achievement7;
	public static int claimed7;

}
