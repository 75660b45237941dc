/*
 * Collects timestamped, tab-separated lines in one growing buffer tagged by an ID and key from
 * Setup; GetAllLog returns the whole buffer.
 */
using System;
using System.Text;

public class LogCache
{
	public int m_nID;

	public StringBuilder m_szLog = new StringBuilder();

	public StringBuilder m_pCurrentLog;

	private int m_nCurrentLog;

	public string m_szKey;

	static StringBuilder szBuilder = new StringBuilder();

	public void Setup(int nID, string szKey)
	{
		m_szKey = szKey;
		m_nID = nID;
	}

	public void PushLog(string szLog)
	{
		m_szLog.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));
		m_szLog.Append("\t");
		m_szLog.Append(szLog);
		m_szLog.Append("\n");

		// Past 10000 characters, the oldest 400 characters are cut, whatever line they fall in.
		if (m_szLog.Length > 10000)
		{
			m_szLog.Remove(0, 400);
		}
	}

	public string GetAllLog()
	{
		return m_szLog.ToString();
	}
}
