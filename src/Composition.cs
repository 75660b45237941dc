/*
 * Loads the Composition table into a static dictionary keyed by id and serves rows from it. Each
 * row names a target item, a basic item, a cost item with its count, and three material ids each
 * paired with a count; every column except title is an int. ReadData must run before GetData and
 * reads columns by ordinal in the order GetSql selects them.
 */
using System.Collections.Generic;
using System.Data;

public class Composition
{
  public Composition()
  {
  }

  public int id;
  public int GetId(){return id;}
  public void SetId(int value){id=value;}
  public int getId(){return id;}

  public string title;
  public string GetTitle(){return title;}
  public void SetTitle(string value){title=value;}
  public string getTitle(){return title;}

  public int targetItem;
  public int GetTargetItem(){return targetItem;}
  public void SetTargetItem(int value){targetItem=value;}
  public int getTargetItem(){return targetItem;}

  public int basicItem;
  public int GetBasicItem(){return basicItem;}
  public void SetBasicItem(int value){basicItem=value;}
  public int getBasicItem(){return basicItem;}

  public int costItemId;
  public int GetCostItemId(){return costItemId;}
  public void SetCostItemId(int value){costItemId=value;}
  public int getCostItemId(){return costItemId;}

  public int costItemCount;
  public int GetCostItemCount(){return costItemCount;}
  public void SetCostItemCount(int value){costItemCount=value;}
  public int getCostItemCount(){return costItemCount;}

  /// <summary>
  /// Materials are stored as three fixed id/count pairs rather than a list, so material1 goes with
  /// materialCount1 and so on. ReadData fills them from columns 6 through 11 in that alternating
  /// order.
  /// </summary>
  public int material1;
  public int GetMaterial1(){return material1;}
  public void SetMaterial1(int value){material1=value;}
  public int getMaterial1(){return material1;}

  public int materialCount1;
  public int GetMaterialCount1(){return materialCount1;}
  public void SetMaterialCount1(int value){materialCount1=value;}
  public int getMaterialCount1(){return materialCount1;}

  public int material2;
  public int GetMaterial2(){return material2;}
  public void SetMaterial2(int value){material2=value;}
  public int getMaterial2(){return material2;}

  public int materialCount2;
  public int GetMaterialCount2(){return materialCount2;}
  public void SetMaterialCount2(int value){materialCount2=value;}
  public int getMaterialCount2(){return materialCount2;}

  public int material3;
  public int GetMaterial3(){return material3;}
  public void SetMaterial3(int value){material3=value;}
  public int getMaterial3(){return material3;}

  public int materialCount3;
  public int GetMaterialCount3(){return materialCount3;}
  public void SetMaterialCount3(int value){materialCount3=value;}
  public int getMaterialCount3(){return materialCount3;}

  /// <summary>
  /// Returns true when all rows load, or false at the first repeated id. In the false case, earlier
  /// rows stay in m_dicValues and later rows are left unread.
  /// </summary>
  public static bool ReadData(IDataReader pReader)
  {
    while (pReader.Read())
    {
      Composition pNewData = new Composition();
      pNewData.SetId(pReader.GetInt32(0));
      pNewData.SetTitle(pReader.GetString(1));
      pNewData.SetTargetItem(pReader.GetInt32(2));
      pNewData.SetBasicItem(pReader.GetInt32(3));
      pNewData.SetCostItemId(pReader.GetInt32(4));
      pNewData.SetCostItemCount(pReader.GetInt32(5));
      pNewData.SetMaterial1(pReader.GetInt32(6));
      pNewData.SetMaterialCount1(pReader.GetInt32(7));
      pNewData.SetMaterial2(pReader.GetInt32(8));
      pNewData.SetMaterialCount2(pReader.GetInt32(9));
      pNewData.SetMaterial3(pReader.GetInt32(10));
      pNewData.SetMaterialCount3(pReader.GetInt32(11));

      // The key comes from column 0, the same value given to SetId.
      int nKey = pReader.GetInt32(0);
      if (m_dicValues.ContainsKey(nKey)) { return false; }
      m_dicValues.Add(nKey, pNewData);
    }
    return true;
  }

  /// <summary>
  /// Returns null for an id that was never loaded.
  /// </summary>
  public static Composition GetData(int nKey)
  {
    Composition pValue;
    m_dicValues.TryGetValue(nKey, out pValue);
    return pValue;
  }

  public static Dictionary<int, Composition> m_dicValues = new Dictionary<int, Composition>();

  public static string GetSql()
  {
    // The column order here must match the ordinals 0 to 11 used in ReadData.
    return @"select id,title,targetItem,basicItem,costItemId,costItemCount,material1,materialCount1,material2,materialCount2,material3,materialCount3 from Composition;";
  }
};
