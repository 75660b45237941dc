// Replaces NGUI's UIDragDropItem (the NGUI plug-in is not in this build): an item dragged by touch. On
// drag start it leaves its grid or table for the drag root, follows the drag, and on release goes back.
using UnityEngine;

public class UIDragDropItem : MonoBehaviour
{
	protected Transform mTrans;
	protected Transform mParent;
	protected Collider mCollider;
	protected UIRoot mRoot;
	protected UIGrid mGrid;
	protected UITable mTable;
	protected UIDragScrollView mDragScrollView;
	protected int mTouchID = int.MinValue;

	protected virtual void Start()
	{
		mTrans = transform;
		mCollider = collider;
		mDragScrollView = GetComponent<UIDragScrollView>();
	}

	protected void OnDragStart()
	{
		if (!enabled || mTouchID != int.MinValue) return;
		OnDragDropStart();
	}

	protected void OnDrag(Vector2 delta)
	{
		if (!enabled || mTouchID != UICamera.currentTouchID) return;
		OnDragDropMove((Vector3)delta * (mRoot != null ? mRoot.pixelSizeAdjustment : 1f));
	}

	protected void OnDragEnd()
	{
		if (!enabled || mTouchID != UICamera.currentTouchID) return;
		OnDragDropRelease(UICamera.hoveredObject);
	}

	/// <summary>Takes the item out of its grid or table to the drag root, and stops it catching events.</summary>
	protected virtual void OnDragDropStart()
	{
		if (mTrans == null) Start();
		if (mDragScrollView != null) mDragScrollView.enabled = false;
		if (mCollider != null) mCollider.enabled = false;

		mTouchID = UICamera.currentTouchID;
		mParent = mTrans.parent;
		mRoot = NGUITools.FindInParents<UIRoot>(mParent);
		mGrid = NGUITools.FindInParents<UIGrid>(mParent);
		mTable = NGUITools.FindInParents<UITable>(mParent);

		if (UIDragDropRoot.root != null) mTrans.parent = UIDragDropRoot.root;
		Vector3 pos = mTrans.localPosition;
		pos.z = 0f;
		mTrans.localPosition = pos;
		NGUITools.MarkParentAsChanged(gameObject);

		if (mTable != null) mTable.repositionNow = true;
		if (mGrid != null) mGrid.repositionNow = true;
	}

	protected virtual void OnDragDropMove(Vector3 delta)
	{
		mTrans.localPosition += delta;
	}

	/// <summary>Puts the item back where it came from, catching events again.</summary>
	protected virtual void OnDragDropRelease(GameObject surface)
	{
		mTouchID = int.MinValue;
		if (mCollider != null) mCollider.enabled = true;
		if (mParent != null) mTrans.parent = mParent;
		NGUITools.MarkParentAsChanged(gameObject);
		if (mTable != null) mTable.repositionNow = true;
		if (mGrid != null) mGrid.repositionNow = true;
		if (mDragScrollView != null) mDragScrollView.enabled = true;
	}
}
