/*
 * Static helpers for treasure items. Quality maps to a fixed display Color or to a colour-code
 * string read from the Config dictionary. An icon is loaded from Resources by the treasure's icon
 * name. Up to four stat lines are built from a treasure's property arrays. A TreasureData is
 * inserted into a bag array, kept ordered by XunXianManager's comparison function.
 */
using UnityEngine;

public class TreasureUtility
{
    public TreasureUtility()
	{
	}

    /// <summary>
    /// Qualities 1 to 5 each map to a fixed RGBA value. Any other value, including 0 and negative
    /// numbers, falls back to the same opaque white as quality 1.
    /// </summary>
    public static Color GetColor(int quality)
    {
        switch (quality)
        {
            case 1:
                return new Color(1f, 1f, 1f, 1f);
            case 2:
                return new Color(0f, 114f / 255f, 1f, 1f);
            case 3:
                return new Color(1f, 51f / 255f, 209f / 255f, 1f);
            case 4:
                return new Color(251f / 255f, 226f / 255f, 0f, 1f);
            case 5:
                return new Color(1f, 143f / 255f, 4f / 255f, 1f);
            default:
                return new Color(1f, 1f, 1f, 1f);
        }
    }
    /// <summary>
    /// Returns dictionary entry 9000 + quality for qualities 1 to 5, and entry 9001 for any other
    /// value.
    /// </summary>
    public static string GetEncodeColor(int quality)
    {
        switch (quality)
        {
            case 1:
                return Config.GetDictionary(9001)._CN;
            case 2:
                return Config.GetDictionary(9002)._CN;
            case 3:
                return Config.GetDictionary(9003)._CN;
            case 4:
                return Config.GetDictionary(9004)._CN;
            case 5:
                return Config.GetDictionary(9005)._CN;
            default:
                return Config.GetDictionary(9001)._CN;
        }
    }
    public static Texture2D GetIconTexture(Treasure item_tbl)
	{
		// A null table row yields no texture rather than a lookup with a null icon name.
		if (item_tbl == null)
		{
			return null;
		}
		// Resources.Load returns null when no texture exists at that path, so callers must still
		// handle null.
		return Resources.Load<Texture2D>("Textures/ItemIcon/Treasure/" + item_tbl.treasureIcon);
	}

    /// <summary>
    /// Each treasurePropertyN array is read as [type, flag, value]. Type 0 means the slot is
    /// unused. Otherwise the stat name is dictionary entry 9200 + type, followed by "+value". A "%"
    /// is appended when flag is 0. For example, {3, 0, 15} gives the text of entry 9203 followed by
    /// "+15%". Slots 2 to 4 are joined with split. An unknown id returns an empty string.
    /// </summary>
    public static string GetTreasureAttrText(int id, string split = "\n")
    {
        string str = string.Empty;
        Treasure treasure = Config.GetTreasure(id);
        if (treasure != null)
        {
            if (treasure.treasureProperty1[0] != 0)
            {
                int key = 9200 + treasure.treasureProperty1[0];
                str = str + Config.GetDictionary(key)._CN + "+" + treasure.treasureProperty1[2];
                if (treasure.treasureProperty1[1] == 0)
                {
                    str = str + "%";
                }
            }
            if (treasure.treasureProperty2[0] != 0)
            {
                int key = 9200 + treasure.treasureProperty2[0];
                string text3 = str;
                str = text3 + split + Config.GetDictionary(key)._CN + "+" + treasure.treasureProperty2[2];
                if (treasure.treasureProperty2[1] == 0)
                {
                    str = str + "%";
                }
            }
            if (treasure.treasureProperty3[0] != 0)
            {
                int key = 9200 + treasure.treasureProperty3[0];
                string text3 = str;
                str = text3 + split + Config.GetDictionary(key)._CN + "+" + treasure.treasureProperty3[2];
                if (treasure.treasureProperty3[1] == 0)
                {
                    str = str + "%";
                }
            }
            if (treasure.treasureProperty4[0] != 0)
            {
                int key = 9200 + treasure.treasureProperty4[0];
                string text3 = str;
                str = text3 + split + Config.GetDictionary(key)._CN + "+" + treasure.treasureProperty4[2];
                if (treasure.treasureProperty4[1] == 0)
                {
                    str = str + "%";
                }
            }
        }
        return str;
    }
    /// <summary>
    /// Inserts data into the first cellNum slots of itemDataArr, keeping them in comparer order,
    /// and increments cellNum. The array must have room for at least cellNum + 1 entries. Slots are
    /// filled through Init copies, not by storing references.
    /// </summary>
    public static void InsertIntoBagList(TreasureData data, ref TreasureData[] itemDataArr, ref int cellNum)
    {
        // pos is reset before the data is copied into a bag slot.
        data.pos = 0;
        int num = cellNum;
        // An empty bag takes the item in slot 0 without the template check below.
        if (num == 0)
        {
            itemDataArr[num].Init(data);
            cellNum++;
        }
        else
        {
            bool flag = false;
            int index = 0;
            // When the bag is not empty and the template id is unknown, nothing is inserted and
            // cellNum is left unchanged.
            if (Config.GetTreasure(data.templateId) == null)
            {
                return;
            }
            for (int i = 0; i < num; i++)
            {
                int num3 = XunXianManager.Instance.BagTreasureCompareFun(itemDataArr[i], data);
                // The item goes before the first existing entry for which the comparer returns 1.
                // If no such entry exists, it is appended at the end.
                if (num3 == 1)
                {
                    flag = true;
                    index = i;
                    break;
                }
            }
            if (!flag)
            {
                itemDataArr[num].Init(data);
            }
            else
            {
                // Shifts entries from the end down to index, so each slot is copied one place
                // right before it is overwritten. For example, with cellNum 3 and index 1, slot 2
                // moves to 3, then slot 1 moves to 2, then data is written to slot 1.
                for (int j = num - 1; j >= index; j--)
                {
                    itemDataArr[j + 1].Init(itemDataArr[j]);
                }
                itemDataArr[index].Init(data);
            }
            cellNum++;
        }
    }
}
