/*
 * Checks each frame whether enemy2 is inactive in the hierarchy but acts on neither outcome.
 */
using System;
using UnityEngine;

[Serializable]
public class OffPlayerFire1 : MonoBehaviour
{
	public GameObject enemy2;

	public PlayerFire1 plaerfire1;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!enemy2.activeInHierarchy)
		{
		}
	}
}
