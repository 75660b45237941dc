/*
 * Runs a clickable flag item. A click starts the shared progress bar for GangManager's commit
 * time. When the bar finishes, the hand-in request is sent and the object destroys itself; when it
 * stops, another click is allowed. Start loads an effect object asynchronously and, once it
 * exists, moves it around the four corner points in an endless chain of iTween moves. Init picks
 * the icon sprite from PersonControl's bLeftManor flag.
 */
using UnityEngine;
using System;
using SHJXCORE;

public class GangFlagCell : MonoBehaviour
{
    const string mIcon = "Icon";

    UISprite spriteIcon;

    GameObject point1;
    GameObject point2;
    GameObject point3;
    GameObject point4;

    GameObject flowEffect;

    /// <summary>
    /// True while a progress bar started by this cell is running; it blocks repeat clicks, and both
    /// progress callbacks clear it.
    /// </summary>
    bool bInCommit;

    void Awake()
    {
        spriteIcon = transform.FindChild(mIcon).GetComponent<UISprite>();
        point1 = transform.FindChild("Point1").gameObject;
        point2 = transform.FindChild("Point2").gameObject;
        point3 = transform.FindChild("Point3").gameObject;
        point4 = transform.FindChild("Point4").gameObject;
    }

    void Start()
    {
        UIEventListener.Get(gameObject).onClick += OnSelfClick;
        SHJXCORE.SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1212, delegate(int tblId, UnityEngine.Object obj, object param)
        {
            // The callback acts only on a non-null object; if loading yields nothing, the effect
            // is never placed and the move loop never starts.
            if (null != obj)
            {
                flowEffect = obj as GameObject;

                flowEffect.transform.parent = transform;
                flowEffect.transform.localPosition = Vector3.zero;
                flowEffect.transform.localScale = Vector3.one;
                flowEffect.transform.localRotation = new Quaternion();
                // The effect is parented to this cell, so copying Point1's local position puts it
                // on the first corner before the loop heads toward Point2.
                flowEffect.transform.localPosition = new Vector3(point1.transform.localPosition.x, point1.transform.localPosition.y, point1.transform.localPosition.z);

                FinishUp();
            }
        }, null, transform);
    }

    public void Init()
    {
        spriteIcon.spriteName = PersonControl.Instance.bLeftManor ? "dituUI03_hongqi_05" : "dituUI03_lanqi_05";
    }

    void OnSelfClick(GameObject button)
    {
        if (bInCommit)
            return;

        if (null == UIControl.GetPanel(Panels.ProgressBar))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ProgressBar);
        }
        // The ProgressBar panel is created on first use and reused afterwards, with this cell's
        // OnProgressFinish and OnProgressStop passed as its finish and stop callbacks.
        UIControl.GetPanel(Panels.ProgressBar).GetComponent<ProgressBar>().StartLoading(GangManager.Instance.GangFlagCommitTime, OnProgressFinish, OnProgressStop, 0, string.Empty);

        bInCommit = true;
    }

    public void OnProgressFinish()
    {
        GangModel.instance.ReqCGHandInFlag();
        bInCommit = false;
        DestroyImmediate(gameObject);
    }

    public void OnProgressStop()
    {
        bInCommit = false;
    }

    #region FlyEffect
    /// <summary>
    /// Each move goes linearly at speed 0.5 to the next point's world x and y, leaving z unchanged,
    /// and names the next method as its oncomplete. Up, Right, Down and Left therefore repeat
    /// forever. iTween calls them by name on this gameObject, so renaming any of them breaks the
    /// loop.
    /// </summary>
    void FinishUp()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point2.transform.position.x, "y", point2.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishRight", "oncompletetarget", this.gameObject));
    }
    void FinishRight()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point3.transform.position.x, "y", point3.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishDown", "oncompletetarget", this.gameObject));
    }
    void FinishDown()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point4.transform.position.x, "y", point4.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishLeft", "oncompletetarget", this.gameObject));
    }
    void FinishLeft()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point1.transform.position.x, "y", point1.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishUp", "oncompletetarget", this.gameObject));
    }
    #endregion
}
