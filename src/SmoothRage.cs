using UnityEngine;

/// <summary>
/// Tween the sprite's fill amount to the chosen value.
/// </summary>
[ExecuteInEditMode]
public class SmoothRage : MonoBehaviour
{
    public UISprite sprite;
    [Range(0f, 1f)]
    public float value = 1f;
    public float time = 0.2f;

    private void Start()
    {
        
    }
    void Update()
    {
        if(sprite == null)
        {
            return;
        }
        // Each frame closes a part of the gap equal to deltaTime/time, which gives an exponential
        // ease. If a frame takes longer than time, the fill overshoots the target.
        float fillAmount = (value - sprite.fillAmount) * Time.deltaTime / time;
        sprite.fillAmount += fillAmount;
    }
}
