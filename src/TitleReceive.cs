/*
 * Loads TitleReceive rows into a static dictionary keyed by the string id column, following the
 * same GetSql, ReadData and GetData sequence as the other table classes. Two of its four columns
 * are converted to int arrays with an expected count of 10.
 */
using System.Collections.Generic;
using System.Data;

public class TitleReceive
{
    public string id;		//ID
    public string title;
    /// <summary>
    /// recvPath and titleId both start as 10 zeros and are replaced outright by the
    /// dbtool.GetIntArray result when ReadData calls their setters.
    /// </summary>
    public int[] recvPath = new int[10];
    public int[] titleId = new int[10];
    public static Dictionary<string, TitleReceive> m_dicValues = new Dictionary<string, TitleReceive>();
    public string GetId() { 
        return id;
    }

    public void SetId(string value) {
        id = value;;
    }
    public string getId() { 
        return id;
    }


    public string GetTitle() { 
        return title;
    }

    public void SetTitle(string value) {
        title = value;;
    }
    public string getTitle() { 
        return title;
    }


    public int[] GetRecvPath() { 
        return recvPath;
    }

    public void SetRecvPath(string value) {
        recvPath = dbtool.GetIntArray(value, 10);
    }

    public int[] getRecvPath() { 
        return recvPath;
    }


    public int[] GetTitleId() { 
        return titleId;
    }

    public void SetTitleId(string value) {
        titleId = dbtool.GetIntArray(value, 10);
    }

    public int[] getTitleId() { 
        return titleId;
    }


    public static bool ReadData(IDataReader pReader)
    {
		while(pReader.Read()) {
            TitleReceive pTemp = new TitleReceive();
            pTemp.SetId(pReader.GetString(0));
            pTemp.SetTitle(pReader.GetString(1));
            pTemp.SetRecvPath(pReader.GetString(2));
            pTemp.SetTitleId(pReader.GetString(3));
			// Keys are strings compared by the dictionary's default ordinal comparer, so lookups
			// are case-sensitive. GetData(null) throws ArgumentNullException rather than returning
			// null.
			string nKey = pReader.GetString(0);
            // A repeated id returns false at once, keeping rows already added and leaving later
            // rows unread.
            if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, pTemp);
		}
		return true;
    }

    public static TitleReceive GetData(string nKey) {
        TitleReceive pData;
        m_dicValues.TryGetValue(nKey, out pData);
        return pData;
    }

    public static string GetSql() {
        return "select id,title,recvPath,titleId from TitleReceive;";
    }
}
