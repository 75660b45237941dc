using UnityEngine;

/// <summary>
/// Put on each create-role model when it is built; StartTrail turns on the weapon trail of the
/// model's showcase run. The index picks one of the model's trails, in child order.
/// </summary>
public class OnTrailEvent : MonoBehaviour
{
    public void StartTrail(int index)
    {
        MeleeWeaponTrail[] trails = GetComponentsInChildren<MeleeWeaponTrail>(true);
        if (index >= 0 && index < trails.Length)
        {
            trails[index].Use = true;
        }
    }
}
