/*
 * Arranges function buttons in a two-row grid that grows leftward, with a direction toggle that
 * collapses the grid to four buttons or expands it to show all. ActiveOneButton restyles a button,
 * adds it to or removes it from a name-sorted list, then lays the grid out again.
 * ResetButtonsPosition fills columns from the right end of oriPosX and puts the direction button
 * one column further left. Toggling slides the grid out, lays it out again when the tween
 * finishes, and slides it back; a six-second timer drives automatic collapse while that is
 * allowed.
 */
using System.Collections.Generic;
using UnityEngine;

public class FuncModuleButtonsGrid : PanelBase
{
	public float cellWidth = 70f;

	public float cellHeight = 70f;

	/// <summary>
	/// Column x positions; layout starts at the last entry (312) and moves one entry left per pair
	/// of buttons.
	/// </summary>
	private int[] oriPosX = new int[10] { -624, -312, -234, -156, -78, 0, 78, 156, 234, 312 };

	private int posYLine1;

	/// <summary>
	/// Even-indexed buttons go on row posYLine1 (0) and odd-indexed ones on this row.
	/// </summary>
	private int posYLine2 = -75;

	private const int smallestNumPerLine = 2;

	private List<Transform> buttonList = new List<Transform>();

	private const string directionBtnPath = "DirectionBtn";

	private UIToggle directionBtnTrans;

	private const string directionTipPath = "DirectionBtn/Tip";

	private Vector3 directionBtnExpandPos;

	private TweenPosition directionTweenPos;

	private TweenRotation directionTweenRotation;

	private UISprite tipSprite;

	private UIToggle toggle;

	private float time = 6f;

	private bool isTick;

	private int i = 1;

	private bool canNormallyShrinkExpand = true;

	private bool bExpand { get; set; }

	public override void Init()
	{
		try
		{
			base.Init();
			bExpand = false;
			directionBtnTrans = AddSubObject<UIToggle>("DirectionBtn");
			UIEventListener.Get(directionBtnTrans.gameObject).onClick = OnDirectionButtonClick;
			tipSprite = AddSubObject<UISprite>("DirectionBtn/Tip");
			tipSprite.gameObject.SetActive(false);
		}
		catch (UnityException ex)
		{
			LogManager.Log(ex.ToString(), LogType.Error);
		}
	}

	private void Awake()
	{
		Init();
	}

	private void Start()
	{
		ResetButtonsPosition();
	}

	public void ActiveOneButton(Transform button, bool bActive)
	{
		string gameObjectPath = DebugTool.GetGameObjectPath(button.gameObject);
		i++;
		// The "Bg" child is reset to the origin; if it is missing, only an error is logged.
		Transform transform = button.FindChild("Bg");
		if ((bool)transform)
		{
			transform.localPosition = Vector3.zero;
		}
		else
		{
			UnityEngine.Debug.LogError("b not find");
		}
		Transform transform2 = button.FindChild("GameObject");
		if ((bool)transform2)
		{
			transform2.localPosition = new Vector3(0f, -21.71f, 0f);
			UILabel component = transform2.GetComponent<UILabel>();
			if ((bool)component)
			{
				// Labels longer than two characters get the smaller font.
				if (component.text.Length > 2)
				{
					component.fontSize = 22;
				}
				else
				{
					component.fontSize = 26;
				}
				component.color = new Color(0.9294118f, 0.9294118f, 0.8039216f);
			}
			else
			{
				string gameObjectPath2 = DebugTool.GetGameObjectPath(button.gameObject);
				UnityEngine.Debug.LogError("Label Not Find " + gameObjectPath2);
			}
		}
		NGUITools.SetActive(button.gameObject, bActive);
		if (bActive)
		{
			if (!buttonList.Contains(button))
			{
				buttonList.Add(button);
			}
			// Sorting by name after each activation makes button order follow GameObject names,
			// not the order of activation.
			buttonList.Sort(SortByName);
		}
		else if (buttonList.Contains(button))
		{
			buttonList.Remove(button);
		}
		ResetButtonsPosition();
	}

	protected static int SortByName(Transform a, Transform b)
	{
		return string.Compare(a.name, b.name);
	}

	private void ResetButtonsPosition(bool click = true)
	{
		int num = 4;
		// The toggle is shown only with more than four buttons; at four or fewer the grid is
		// forced to collapsed.
		NGUITools.SetActive(directionBtnTrans.gameObject, buttonList.Count > num);
		if (buttonList.Count <= num)
		{
			bExpand = false;
		}
		// The toggle's value is the inverse of the expanded state.
		directionBtnTrans.value = !bExpand;
		// When collapsed, only the first four buttons in sorted order are placed and the rest are
		// hidden.
		int num2 = (bExpand ? buttonList.Count : 4);
		int num3 = oriPosX.Length - 1;
		int num4 = 0;
		for (int i = 0; i < buttonList.Count; i++)
		{
			if (num2 <= 0)
			{
				NGUITools.SetActive(buttonList[i].gameObject, false);
				continue;
			}
			int x = 0;
			int y = 0;
			y = ((i % 2 == 0) ? posYLine1 : posYLine2);
			// The column advances every two buttons; for example, five expanded buttons land at x
			// = 312 (indices 0 and 1), 234 (2 and 3) and 156 (4), and the direction button then
			// sits at 78.
			if (i / 2 != num4)
			{
				num4 = i / 2;
				num3--;
			}
			x = oriPosX[num3];
			Transform transform = buttonList[i];
			NGUITools.SetActive(transform.gameObject, true);
			transform.localPosition = new Vector3(x, y, 0f);
			num2--;
		}
		directionBtnTrans.transform.localPosition = new Vector3(oriPosX[--num3], posYLine1);
		// Passing click = false starts the six-second auto-collapse timer when the toggle is
		// visible.
		if (!click && buttonList.Count > num)
		{
			MainSubCtrl.Instance.ShowTargetHeadForMoment(false);
			time = 6f;
			isTick = true;
		}
	}

	private void OnDirectionButtonClick(GameObject btn)
	{
		bExpand = !bExpand;
		if (bExpand)
		{
			// Both branches tween to the same off-screen point; the one-shot callback lays the
			// grid out again and tweens it back to -307, so the change happens while the grid is
			// hidden.
			EventDelegate.Add(TweenPosition.Begin(base.gameObject, 0.2f, new Vector3(cellWidth * 3f, 85f, 0f)).onFinished, OnTweenPositonFinished, true);
			MainSubCtrl.Instance.ShowTargetHeadForMoment(false);
			time = 6f;
			isTick = true;
		}
		else
		{
			time = 6f;
			isTick = false;
			EventDelegate.Add(TweenPosition.Begin(base.gameObject, 0.2f, new Vector3(cellWidth * 3f, 85f, 0f)).onFinished, OnTweenPositonFinished, true);
			MainSubCtrl.Instance.ShowTargetHeadForMoment(true);
		}
	}

	private void OnTweenPositonFinished()
	{
		ResetButtonsPosition();
		TweenPosition.Begin(base.gameObject, 0.2f, new Vector3(-307f, 85f, 0f));
	}

	public bool getExpand()
	{
		return bExpand;
	}

	public Transform getDirection()
	{
		return directionBtnTrans.transform;
	}

	private void Update()
	{
	}

	/// <summary>
	/// Counts time down while auto-collapse is allowed; once it reaches zero with more than four
	/// buttons, it collapses the grid through the same slide-out, relayout and slide-in sequence.
	/// </summary>
	private void TickForAutoShoSuo()
	{
		if (!canNormallyShrinkExpand)
		{
			return;
		}
		if (time > 0f)
		{
			time -= Time.deltaTime;
			return;
		}
		isTick = false;
		if (buttonList.Count > 4)
		{
			directionBtnTrans.value = true;
			bExpand = false;
			EventDelegate.Add(TweenPosition.Begin(base.gameObject, 0.2f, new Vector3(cellWidth * 3f, 85f, 0f)).onFinished, OnTweenPositonFinished, true);
			MainSubCtrl.Instance.ShowTargetHeadForMoment(true);
		}
	}

	/// <summary>
	/// Expands through the click path if the grid is collapsed, and blocks TickForAutoShoSuo until
	/// ResumeNormalShrinkingStyle is called.
	/// </summary>
	public void StopShrinkingAndStayExpanding()
	{
		canNormallyShrinkExpand = false;
		time = 6f;
		if (!bExpand)
		{
			OnDirectionButtonClick(null);
		}
	}

	public void ResumeNormalShrinkingStyle()
	{
		canNormallyShrinkExpand = true;
	}
}
