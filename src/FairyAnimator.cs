/*
 * Loops a left or right pointer animation on the attached Animator. Enabling the object, or
 * setting a direction, schedules BeginAnimation after 0.8 seconds. BeginAnimation sets the
 * matching Animator bool one frame later and reschedules itself every 5 to 10 seconds until
 * OnDisable cancels the schedule and any pending coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SHJXCORE;
using UnityEngine;

/// <summary>
/// Fairy动画控制
/// </summary>
public class FairyAnimator : MonoBehaviour
{
    Animator animator;
    GuideDirection curGuideDirection;
    /// <summary>
    /// SetAnimatorType can schedule BeginAnimation while the object is disabled; this flag then
    /// keeps that call from starting a coroutine.
    /// </summary>
    private bool bEnable;

    public bool ShowLeft
    {
        set
        {
            animator.SetBool(Animator.StringToHash("left"), value);
        }
    }

    public bool ShowRight
    {
        set
        {
            animator.SetBool(Animator.StringToHash("right"), value);
        }
    }

    void Awake()
    {
        animator = GetComponent<Animator>();
    }

    void OnEnable()
    {
        bEnable = true;
        Invoke("BeginAnimation", 0.8f);
    }

    void OnDisable()
    {
        bEnable = false;
        CancelInvoke("BeginAnimation");
        StopAllCoroutines();
    }

    public void SetAnimatorType(GuideDirection gType)
    {
        curGuideDirection = gType;

        if (null != this.animator)
        {
            Invoke("BeginAnimation", 0.8f);
        }
    }

    void BeginAnimation()
    {
        // OnEnable and SetAnimatorType can both schedule a call, so cancelling first leaves a
        // single 5 to 10 second chain instead of two.
        CancelInvoke("BeginAnimation");
        if (bEnable)
        {
            if (curGuideDirection == GuideDirection.Left)
            {
                StartCoroutine(LeftFunc(true));
            }
            else if (curGuideDirection == GuideDirection.Right)
            {
                StartCoroutine(RightFunc(true));
            }
        }
        Invoke("BeginAnimation", UnityEngine.Random.Range(5f, 10f));
    }

    void EndLeft(int index)
    {
        StartCoroutine(LeftFunc(false));
    }

    void EndRight(int index)
    {
        StartCoroutine(RightFunc(false));
    }

    IEnumerator LeftFunc(bool bShow)
    {
        yield return null;
        ShowLeft = bShow;
    }

    IEnumerator RightFunc(bool bShow)
    {
        yield return null;
        ShowRight = bShow;
    }
}
