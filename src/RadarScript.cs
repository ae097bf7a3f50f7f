using System;
using UnityEngine;

/// <summary>
/// Radar HUD in the top right corner: one blip for each enemy near the player, placed by its x/z
/// offset from the player. GameManager and player21 switch it off under their panels.
/// </summary>
[Serializable]
public class RadarScript : MonoBehaviour
{
	public Transform player;

	/// <summary>
	/// World units from the player to the radar's edge.
	/// </summary>
	public float range = 100f;

	private Texture radarTexture;

	private Texture blipTexture;

	private string[] enemyTags = new string[] { "Enemy1", "Enemy2", "Enemy3", "TopEnemy", "HeliStandingEnemy", "HeliSittingEnemy" };

	public virtual void Start()
	{
		radarTexture = (Texture)Resources.Load("radar", typeof(Texture));
		blipTexture = (Texture)Resources.Load("blip", typeof(Texture));
	}

	public virtual void OnGUI()
	{
		float size = Screen.height * 0.25f;
		Rect radar = new Rect(Screen.width - size - Screen.height * 0.02f, Screen.height * 0.02f, size, size);
		GUI.DrawTexture(radar, radarTexture);
		foreach (string enemyTag in enemyTags)
		{
			foreach (GameObject enemy in GameObject.FindGameObjectsWithTag(enemyTag))
			{
				Vector3 offset = enemy.transform.position - player.position;
				if (offset.x * offset.x + offset.z * offset.z > range * range)
				{
					continue;
				}
				// North is up on the radar, so z grows toward the top of the screen.
				float x = radar.x + size / 2 + offset.x / range * size / 2;
				float y = radar.y + size / 2 - offset.z / range * size / 2;
				GUI.DrawTexture(new Rect(x - 3, y - 3, 6, 6), blipTexture);
			}
		}
	}
}
