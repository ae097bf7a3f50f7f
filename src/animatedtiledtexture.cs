/*
 * Steps the main texture through a grid of uvAnimationTileX by uvAnimationTileY frames at
 * framesPerSecond, by scaling the texture to one tile and moving its offset every frame.
 */
using UnityEngine;

[System.Serializable]
public class animatedtiledtexture : MonoBehaviour
{
    public int uvAnimationTileX = 24;
    public int uvAnimationTileY = 1;
    public float framesPerSecond = 10.0f;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        int index = (int)(Time.time * framesPerSecond);

        index = index % (uvAnimationTileX * uvAnimationTileY);
        Vector2 size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);

        int uIndex = index % uvAnimationTileX;
        int vIndex = index / uvAnimationTileX;

        // Rows are counted from the top; for example, 24x1 tiles at 10 fps and 3.05 s give index
        // 30 % 24 = 6 and offset (0.25, 0).
        Vector2 offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);

        GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
        GetComponent<Renderer>().material.SetTextureScale("_MainTex", size);

    }
}
