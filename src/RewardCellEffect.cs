/*
 * Moves a UI effect around a cell's border. Init stores the cell and effect id and calls
 * AddUIEffect, which makes a holder at the cell's point1 child and loads the effect into it
 * asynchronously. Once the effect is loaded, FinishUp, FinishRight, FinishDown and FinishLeft
 * chain linear iTween moves to point2, point3, point4 and back to point1. Each move names the next
 * method as its oncomplete callback on this object, so the loop repeats. Pause and DeleteUIEffect
 * destroy the holder, and ResetPlay restarts the loop from point1.
 */
using UnityEngine;
using SHJXCORE;
using Game.UI;

class RewardCellEffect : MonoBehaviour
{
    private Transform po1;
    private Transform po2;
    private Transform po3;
    private Transform po4;
    
    private GameObject uiEffect;
    private Transform cellTrans;

    private int effectId;
    public void Init(Transform cTrans, int eId = 1212)
    {
        cellTrans = cTrans;
        effectId = eId;
        AddUIEffect();
    }

    public void AddUIEffect()
    {
        // An existing holder is kept; once it has been destroyed, the next call builds a new one.
        if (uiEffect == null)
        {
            uiEffect = new GameObject("effectId");
            po1 = cellTrans.FindChild("point1");
            po2 = cellTrans.FindChild("point2");
            po3 = cellTrans.FindChild("point3");
            po4 = cellTrans.FindChild("point4");
            uiEffect.transform.parent = cellTrans;
            uiEffect.transform.localPosition = cellTrans.FindChild("point1").localPosition;
            uiEffect.transform.localScale = Vector3.one;
            SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(effectId, (int tblId, Object obj, System.Object param) =>
            {
                if (null != obj)
                {
                    // If the holder was destroyed before loading finished, the loaded object is
                    // destroyed instead of being shown.
                    if (uiEffect != null)
                    {
                        GameObject effect = obj as GameObject;
                        effect.transform.parent = uiEffect.transform;
                        effect.transform.localPosition = Vector3.zero;
                        effect.transform.localScale = Vector3.one;
                        FinishUp();
                    }
                    else
                    {
                        Object.Destroy(obj);
                    }
                }
            }, null, uiEffect.transform);
        }
    }

    public void Pause()
    {
        if (uiEffect != null)
        {
            Object.Destroy(uiEffect);
        }
    }

    public void ResetPlay()
    {
        if (uiEffect != null)
        {
            // Stops the running tween first so the restarted loop doesn't compete with it.
            iTween.Stop(uiEffect);
            uiEffect.transform.localPosition = cellTrans.FindChild("point1").localPosition;
            FinishUp();
        }
    }

    private void FinishUp()
    {
        // Targets point2's world position; the oncomplete string must match a method name here,
        // because iTween calls it on this GameObject.
        iTween.MoveTo(uiEffect, iTween.Hash("x", po2.position.x, "y", po2.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishRight", "oncompletetarget", this.gameObject)); 
    }

    private void FinishRight()
    {
        iTween.MoveTo(uiEffect, iTween.Hash("x", po3.position.x, "y", po3.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishDown", "oncompletetarget", this.gameObject));  
    }

    private void FinishDown()
    {
        iTween.MoveTo(uiEffect, iTween.Hash("x", po4.position.x, "y", po4.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishLeft", "oncompletetarget", this.gameObject));  
    }

    private void FinishLeft()
    {
        iTween.MoveTo(uiEffect, iTween.Hash("x", po1.position.x, "y", po1.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishUp", "oncompletetarget", this.gameObject));  
    }

    public void DeleteUIEffect()
    {
        if (uiEffect != null)
        {
            Object.Destroy(uiEffect);
        }
    }
}
