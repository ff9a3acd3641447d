using System;
using UnityEngine;

/// <summary>
/// Holds the level's required pickup count. The MonoBehaviour itself does nothing yet.
/// </summary>
[Serializable]
public class LevelStatus : MonoBehaviour
{
	// The amount of pickups needed in this level
	[NonSerialized] public static int itemsNeeded = 10;
	
	public virtual void  Awake()
	{
	}
	
	public virtual void  LevelCompleted()
	{
	}
	
	public virtual void  Main()
	{
	}
}
