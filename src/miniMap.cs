/*
 * Scrolls a minimap texture with the player. Each frame the player's world X and Z are divided by
 * the terrain size to get a UV position, and a half-size UV window is centred on that position.
 */
using UnityEngine;

public class miniMap : MonoBehaviour {

    public UITexture miniMapTexture;
    public int XterrianSize = 64;
    public int YterrianSize = 64;
	// Use this for initialization
	void Start () 
    {
	   
	}
	
    // Update is called once per frame
    void Update() 
    {
        if (PersonControl.Instance == null)
        {
            return;
        }

        // The texture named CityScene01_map spans 115 by 105 world units; every other texture uses
        // 64 by 64.
        if (miniMapTexture.mainTexture.name.Equals("CityScene01_map"))
        {
            XterrianSize = 115;
            YterrianSize = 105;
        }
        else
        {
            XterrianSize = 64;
            YterrianSize = 64;
        }
        float x = PersonControl.Instance.GetPosition().x;
        float y = PersonControl.Instance.GetPosition().z;
        Vector2 offset = new Vector2(x / XterrianSize, y / YterrianSize);

        SetTextureUV(miniMapTexture, offset, new Vector2(0.5f, 0.5f));
    }

    void SetTextureOffset(Vector2 offset)
    {
    }

    void SetTextureUV(UITexture tex, Vector2 pos, Vector2 ScaleSize)
    {
        Vector2 offset = new Vector2(ScaleSize.x, ScaleSize.y);
        // Centres the window on pos; pos (0.5, 0.5) with size 0.5 gives a rect from (0.25, 0.25)
        // to (0.75, 0.75).
        tex.uvRect = new Rect(pos.x - offset.x / 2, pos.y - offset.y / 2, offset.x, offset.y);
    }
}
