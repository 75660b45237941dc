/*
 * Shows recently gained items in two slots, refreshing once a second. ShowItem queues an item ID,
 * and SwitchShow shifts the slots up, fills empty ones from the queue and redraws them from the
 * item config. Update calls SwitchShow whenever the one-second timer runs out, and ShowItem calls
 * it at once when nothing is showing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GotItemPanel : PanelBase
{
    private const int _ShowItemCount = 2;
    private const float _EveryItemShowTime = 1f;

    /// <summary>
    /// The three path arrays are indexed by slot and must each hold _ShowItemCount entries.
    /// </summary>
    private readonly string[] _ItemTexture = new string[] { "Anchor/IconGroup/Icon0/IconBox/Icon", "Anchor/IconGroup/Icon1/IconBox/Icon" };

    private readonly string[] _ItemName = new string[] { "Anchor/IconGroup/Icon0/Label", "Anchor/IconGroup/Icon1/Label" };

    private readonly string[] _BoxName = new string[] { "Anchor/IconGroup/Icon0", "Anchor/IconGroup/Icon1" };

    private UnityEngine.GameObject[] _IconBox;
    private UISprite[] _IconSprite;
    private UILabel[] _IconName;

    private Queue<int> _ToShowItemIDList = new Queue<int>();
    /// <summary>
    /// Seconds left before the next SwitchShow; reset to _EveryItemShowTime there.
    /// </summary>
    private float _ShowCD = 1f;

    /// <summary>
    /// Item ID per slot, with slot 0 the oldest; -1 marks an empty slot.
    /// </summary>
    private int[] _ShowingItemID = new int[_ShowItemCount];

    private void Start()
    {
        List<GameObject> boxList = new List<GameObject>(_ShowItemCount);
        List<UISprite> textureList = new List<UISprite>(_ShowItemCount);
        List<UILabel> nameList = new List<UILabel>(_ShowItemCount);

        for (int num = 0; num < _ShowItemCount; num++)
        {
            boxList.Add(this.transform.FindChild(_BoxName[num]).gameObject);
            textureList.Add(this.transform.FindChild(_ItemTexture[num]).GetComponent<UISprite>());
            nameList.Add(this.transform.FindChild(_ItemName[num]).GetComponent<UILabel>());
        }

        _IconBox = boxList.ToArray();
        _IconSprite = textureList.ToArray();
        _IconName = nameList.ToArray();

        for (int num = 0; num < _ShowingItemID.Length; num++)
        {
            _ShowingItemID[num] = -1;
        }
    }

    private void Update()
    {
        _ShowCD -= Time.deltaTime;
        if (_ShowCD < 0.0f)
            SwitchShow();
    }

    public void ShowItem(int ItemID)
    {
        _ToShowItemIDList.Enqueue(ItemID);
        // An empty first slot means nothing is showing, so the new item appears without waiting
        // for the timer.
        if (_ShowingItemID[0] < 0)
        {
            SwitchShow();
        }
    }

    /// <summary>
    /// 切换显示
    /// </summary>
    private void SwitchShow()
    {
        _ShowCD = _EveryItemShowTime;
        // Drops slot 0 and moves the rest up one. Example: slots [5,7] with queue [9] become
        // [7,-1], then [7,9]; with an empty queue they become [7,-1], and a second later [-1,-1].
        for (int num = 1; num < _ShowingItemID.Length; num++)
        {
            _ShowingItemID[(num - 1)] = _ShowingItemID[num];
        }

        _ShowingItemID[(_ShowingItemID.Length - 1)] = -1;

        for (int num = 0; num < _ShowingItemID.Length; num++)
        {
            // Empty slots are filled in order, so the oldest queued ID goes to the lowest free
            // slot.
            if (_ShowingItemID[num] < 0)
                if (_ToShowItemIDList.Count > 0)
                {
                    _ShowingItemID[num] = _ToShowItemIDList.Dequeue();
                }
        }

        // Hides the box of every empty slot and refreshes the others.
        for (int num = 0; num < _ShowingItemID.Length; num++)
        {
            int ID = _ShowingItemID[num];
            if (ID < 0)
            {
                _IconBox[num].SetActive(false);
                continue;
            }
            string Name;
            string Sprite;
            UnityEngine.Color Colour;
            // Unknown IDs and out-of-range slots hide the box, just like an empty slot.
            if (!GetItemNameAndSprite(ID, out Name, out Sprite, out Colour))
                _IconBox[num].SetActive(false);
            else
            {
                if (!SetWidget(num, Name, Sprite, Colour))
                    _IconBox[num].SetActive(false);
                else
                {
                    _IconBox[num].SetActive(true);
                }
            }
        }
    }

    private bool SetWidget(int Index, string Name, string Sprite, UnityEngine.Color Colour)
    {
        // Guards the array index; a false result makes SwitchShow hide that box.
        if (Index < 0 || Index >= _ShowItemCount)
            return false;
        _IconName[Index].text = Name;
        _IconName[Index].color = Colour;
        _IconSprite[Index].spriteName = Sprite;
        return true;
    }

    /// <summary>
    /// 根据物品ID获取物品名称和图片
    /// </summary>
    private static bool GetItemNameAndSprite(int ItemID, out string Name, out string Sprite, out Color Colour)
    {
        // Returns false with null texts when the config has no item for the ID.
        Item item = Config.GetItem(ItemID);
        if (item == null)
        {
            Name = null;
            Sprite = null;
            Colour = Color.white;
            return false;
        }
        Name = item.name;
        Sprite = item.icon;
        Colour = GetColorByID(item.quality);
        return true;
    }

    /// <summary>
    /// Maps item quality to a name colour: 1 green, 2 blue, 3 magenta, 4 yellow, and 0 or any other
    /// value white.
    /// </summary>
    private static Color GetColorByID(int colorID)
    {
        switch (colorID)
        {
            case 0:
            default:
                return Color.white;
            case 1:
                return Color.green;
            case 2:
                return Color.blue;
            case 3:
                return Color.magenta;
            case 4:
                return Color.yellow;
        }
    }
}
