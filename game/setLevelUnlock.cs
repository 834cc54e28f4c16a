/*
 * On Start, writes LevelNumber under a "Level"-prefixed key. For example, LevelName 4 and
 * LevelNumber 1 store "Level4" = 1.
 */
using System;
using UnityEngine;

[Serializable]
public class setLevelUnlock : MonoBehaviour
{
	public virtual void Start()
	{
		PlayerPrefs.SetInt("Level" + LevelName, LevelNumber);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}

	public setLevelUnlock()
	{
	}

	public int LevelNumber;

	public int LevelName;
}
