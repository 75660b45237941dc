/*
 * Drives a dropped item in two modes. A ground item (bFlyEffect false) is held at terrain height
 * each frame, made kinematic and timed; after maxStayTime seconds it is destroyed and removed from
 * BagManager's drop data. MoveToPlayer destroys it if the player is more than 12 units away in 2D.
 * Otherwise it lifts the item 0.5 units over 0.1 s, and CreateFlyEffect then spawns a separate
 * fly-mode DropItemControl and destroys the ground one. A fly-mode item tweens toward a point 1.5
 * units above the player's captured position and destroys itself once within 0.3 units of it.
 */
using System;
using SHJXCORE;
using com.Consts;
using UnityEngine;
using com.talneria;

public class DropItemControl : BaseObj
{
    public float hideTime = 1.0f;
    public bool bFlyEffect = false;
    public float totalTime;
    public DropData dropData;
    private float maxStayTime = 120.0f;//2分钟掉落物品消失

    private bool bAddForce = true;
    private Rigidbody rigidbody;
    public Vector3 targetPos = new Vector3();


    protected override void SelfStart()
    {
        rigidbody = selfGameObject.GetComponent<Rigidbody>();
        if(bFlyEffect)
        {
            iTween.MoveTo(selfGameObject, iTween.Hash("position", new Vector3(targetPos.x, targetPos.y + 1.5f, targetPos.z),
                "easetype", iTween.EaseType.easeInQuad, "speed", 13.0f));
        }
    }

    protected override void SelfUpdate()
    {
        if (!bFlyEffect)
        {
            float height = Utility.GetTerrainY(selfTransform);
            SetPosition(new Vector3(this.GetPosition().x, height + 50.0f / 1000.0f, this.GetPosition().z));//设置为普通球的直径的1/2,大概5厘米高;
            rigidbody.isKinematic = true;
            // Clearing bAddForce here ends the downward push in FixedUpdate and starts the
            // lifetime count from the first ground frame.
            bAddForce = false;
        }
        if (!bAddForce)
        {
            totalTime += Time.deltaTime;
        }

        if (totalTime > maxStayTime && !bFlyEffect)
        {
            Destroy(selfGameObject);
            BagManager.Instance.DelDropItemData(dropData);
        }
        if(bFlyEffect)
        {
            // targetPos is set only once, when the fly object is created, so a player who moves
            // afterwards is not followed.
            float dis = (new Vector3(targetPos.x, targetPos.y + 1.5f, targetPos.z) - this.GetPosition()).magnitude;
            if(dis <= 0.3f)
            {
                Destroy(selfGameObject);
            }
        }
    }

    protected override void UpdateSecond()
    {
        
    }


	void FixedUpdate()
	{
        if ((!bFlyEffect) && bAddForce && rigidbody != null)
		{
            rigidbody.AddForce(Vector3.down * 50.0f);
		}
	}

    public void SetDropData(ref DropData dd)
    {
        dropData = dd;
    }

    public void MoveToPlayer()
    {
        float distance = MathUtility.CalcDistance2D(this.GetPosition(), PersonControl.Instance.GetPosition());
        if (distance > 12)
        {
            Destroy(selfGameObject);
            return;
        }

        if (!bFlyEffect)
        {
            rigidbody.isKinematic = true;
            // When the 0.1 s lift finishes, iTween calls CreateFlyEffect on this object by name; a
            // fly-mode item skips the lift entirely.
            iTween.MoveTo(selfGameObject, iTween.Hash("position", new Vector3(this.GetPosition().x, this.GetPosition().y + 0.5f, this.GetPosition().z),
                "easetype", iTween.EaseType.linear,
                "oncomplete", "CreateFlyEffect",
                "time", 0.1f));
        }
        ShowBase.Create(false, 38);
    }

    private void CreateFlyEffect()
    {
        if (!bFlyEffect)
        {
            ResourceManager.Instance.CreateGameObjectAsync(1250, delegate(int tblId, UnityEngine.Object obj, System.Object param)
            {
                // The ground item is destroyed only after a fly object has loaded; if the load
                // yields null, the ground item stays where it is.
                if (null != obj )
                {
		            GameObject effect_node = (obj as GameObject);
                    DropItemControl dropItemCon = effect_node.AddComponent<DropItemControl>();

                    //飞行动画的参数设置
                    dropItemCon.SetPosition(this.GetPosition());
                    dropItemCon.SetParent(Utility.GetEffectRoot());
                    dropItemCon.bFlyEffect = true;
                    dropItemCon.targetPos = PersonControl.Instance.GetPosition();
                    //摧毁自己
                    Destroy(selfGameObject);
                }
            }, null, PersonControl.Instance.selfTransform);
        }
    }
}
