/*
 * Alternates the player's opera-position status each time this object is enabled: the first enable
 * ends it, the next stops all actions and starts it, and so on.
 */
using UnityEngine;

/// <summary>
/// summary: 指挥官出场交互

/// USAGE：每次Sequence开始前，使USequenceContain onActive app中的某物体在【激活】与【禁用】间交替即可
/// 
/// </summary>
public class MoveInSequence : MonoBehaviour
{
    bool bEnableMove = false;

    void Awake()
    {
        bEnableMove = false;
    }

    void OnEnable()
    {
        if (PersonControl.Instance != null)
        {
            if (!bEnableMove)
            {
                PersonControl.Instance.EndStatus(GameDefines.ROLE_STATUS_POS_OPERA);
            }
            else
            {
                PersonControl.Instance.StopAllAction();
                PersonControl.Instance.OnStatus(GameDefines.ROLE_STATUS_POS_OPERA);
            }

            // The flag flips only when PersonControl.Instance exists, so enables without it do not
            // shift the alternation.
            bEnableMove = !bEnableMove;

        }
    }


}
