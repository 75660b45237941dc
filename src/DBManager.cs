using System.Collections.Generic;
using System.Data;
using Microsoft.Data.Sqlite;

/// <summary>
/// The config databases, each opened under a handle number: LoadDb opens the SQLite file, GetResult
/// runs a select on it and OnClose closes every reader and database again.
/// </summary>
public class DBManager
{
    private static DBManager m_instance;
    public static DBManager Instance
    {
        get
        {
            if (m_instance == null)
                m_instance = new DBManager();
            return m_instance;
        }
    }

    private Dictionary<int, SqliteConnection> m_dbs = new Dictionary<int, SqliteConnection>();
    // The readers handed out are never disposed by their callers, so they are kept here until OnClose.
    private List<IDataReader> m_readers = new List<IDataReader>();

    /// <summary>
    /// Opens the file read-only as handle db; a file that is missing fails here rather than at the
    /// first select. A handle already open is closed first.
    /// </summary>
    public void LoadDb(int db, string path)
    {
        SqliteConnection old;
        if (m_dbs.TryGetValue(db, out old))
            old.Dispose();
        SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
        builder.DataSource = path;
        builder.Mode = SqliteOpenMode.ReadOnly;
        builder.Pooling = false;
        SqliteConnection conn = new SqliteConnection(builder.ToString());
        conn.Open();
        m_dbs[db] = conn;
    }

    /// <summary>
    /// Runs the select on handle db and returns the open reader, before its first row.
    /// </summary>
    public IDataReader GetResult(int db, string sql)
    {
        SqliteCommand cmd = m_dbs[db].CreateCommand();
        cmd.CommandText = sql;
        IDataReader reader = cmd.ExecuteReader();
        m_readers.Add(reader);
        return reader;
    }

    public void OnClose()
    {
        foreach (IDataReader reader in m_readers)
            reader.Dispose();
        m_readers.Clear();
        foreach (SqliteConnection conn in m_dbs.Values)
            conn.Dispose();
        m_dbs.Clear();
    }
}
