/*
 * Holds a SoldierAI reference and a blood texture; Start, Update and OnGUI are all empty.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowBlood : MonoBehaviour
{
	private SoldierAI Ai;

	public Texture blood;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
	}
}
