using System;
using UnityEngine;

/// <summary>
/// Watches the mission's enemies. Once no active CapsuleCollider is left under them, the flag of the
/// loaded mission is set, which makes GameManager show its complete panel, and the next mission is
/// unlocked in the menu.
/// </summary>
[Serializable]
public class PlayerFire11 : MonoBehaviour
{
	/// <summary>
	/// GameManager sets it while the gun is not scoped, and draws the crosshair while it is true.
	/// </summary>
	public static bool cross;

	public static bool FirstLevelFlag;

	public static bool SecondLevelFlag;

	public static bool ThirdLevelFlag;

	public static bool FourthLevelFlag;

	public static bool FifthLevelFlag;

	public GameObject enemies;

	/// <summary>
	/// The flags are static, so they are cleared here or they would carry into the next mission.
	/// </summary>
	public virtual void Start()
	{
		FirstLevelFlag = false;
		SecondLevelFlag = false;
		ThirdLevelFlag = false;
		FourthLevelFlag = false;
		FifthLevelFlag = false;
	}

	public virtual void Update()
	{
		// The same rule as PlayerFire: GetComponentsInChildren skips inactive children.
		if (enemies.GetComponentsInChildren(typeof(CapsuleCollider)).Length != 0)
		{
			return;
		}
		// Missions 1 to 5 are scenes 2 to 6; the menu opens mission N+1 once "...LevelClear" of
		// mission N is "True".
		if (Application.loadedLevel == 2 && !FirstLevelFlag)
		{
			FirstLevelFlag = true;
			LevelClear("FirstLevelClear");
		}
		else if (Application.loadedLevel == 3 && !SecondLevelFlag)
		{
			SecondLevelFlag = true;
			LevelClear("SecondLevelClear");
		}
		else if (Application.loadedLevel == 4 && !ThirdLevelFlag)
		{
			ThirdLevelFlag = true;
			LevelClear("ThirdLevelClear");
		}
		else if (Application.loadedLevel == 5 && !FourthLevelFlag)
		{
			FourthLevelFlag = true;
			LevelClear("FourthLevelClear");
		}
		else if (Application.loadedLevel == 6)
		{
			FifthLevelFlag = true;
		}
	}

	public virtual void LevelClear(string key)
	{
		PlayerPrefs.SetString(key, "True");
		PlayerPrefs.Save();
	}
}
