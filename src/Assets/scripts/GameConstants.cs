/*
 * Static values shared by any script; currentLevelPage starts at 1, the others at 0.
 */
using UnityEngine;

public class GameConstants{

	public static int currentLevelPage = 1;

	public static int HouseNo;

	public static int doorNo;
}
