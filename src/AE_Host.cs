/*
 * Creates visual shows for indexed cues, using the DummyPlayer cached in Awake; each indexed
 * handler looks up the current skill's effect IDs for that index and creates one show per positive
 * ID.
 */
using UnityEngine;
using System;


public class AE_Host : MonoBehaviour {
    DummyPlayer _DPSelf;

    public AE_Host() {
    }

    void Awake() {
        // If no DummyPlayer is attached this stays null, so AE_Show does nothing.
        _DPSelf = GetComponent<DummyPlayer>();
    }

    void AE_ShowIm(int showId) {
        com.talneria.ShowBase.Create(false, showId, _DPSelf, null);
    }

    void AE_Show(int Index) {
        if (null == _DPSelf) {
            return;
        }

        // Skips effects mid skill transition, unless the player object has status 32.
        if (_DPSelf.Skill == (int)GameDefines.BasicState.UseSkill && _DPSelf.PlayerObj != null && !_DPSelf.PlayerObj.IsOnStatus(32) && _DPSelf.IsInSkillTransition()) {
            return;
        }

        SkillBase skillBase = Config.GetSkillBase(_DPSelf.SkillID);
        if (skillBase == null) {
            return;
        }

        int[] effectIds = DConfig.GetEffectID(skillBase, Index);
        if (effectIds == null) {
            return;
        }

        for (var i = 0; i < effectIds.Length; i++) {
            // Zero and negative IDs count as empty slots.
            if (0 >= effectIds[i]) {
                continue;
            }

            com.talneria.ShowBase.Create(false, effectIds[i], _DPSelf, null);
        }
    }

    /// <summary>
    /// The hit, sound, shake, move and break handlers all just forward to AE_Show.
    /// </summary>
    void AE_Hit(int Index) {
        AE_Show(Index);
    }

    void AE_Sound(int Index) {
        AE_Show(Index);
    }

    void AE_Shake(int Index) {
        AE_Show(Index);
    }

    void AE_Move(int Index) {
        AE_Show(Index);
    }

    void AE_Break(int Index) {
        AE_Show(Index);
    }
}
