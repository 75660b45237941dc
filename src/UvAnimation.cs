/*
 * Scrolls one material's texture offset each frame by adding uvAnimationRate times deltaTime. The
 * offset is applied only while the renderer is enabled and materialIndex is in range.
 */
using UnityEngine;

public class uvAnimation : MonoBehaviour{
    public int materialIndex = 0;

    public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );

    public string textureName = "_MainTex";
    Vector2 uvOffset = Vector2.zero;

    void LateUpdate() {
        uvOffset += ( uvAnimationRate * Time.deltaTime );
        if(GetComponent<Renderer>().enabled) {
            if ( GetComponent<Renderer>().materials.Length > materialIndex )
            {
                GetComponent<Renderer>().materials[materialIndex].SetTextureOffset(textureName, uvOffset);
            }
        }
    }
}
