using System.IO;
using Microsoft.Data.Sqlite;

/// <summary>
/// Turns the shipped config SQL (data/config.sql: CREATE TABLE and INSERT statements) into the
/// config.db file that DConfig.LoadConfig reads.
/// </summary>
public static class ConfigDb
{
    /// <summary>
    /// Writes a new database at dbPath from the statements in the file sqlPath, replacing any file
    /// already there.
    /// </summary>
    public static void Build(string sqlPath, string dbPath)
    {
        string dir = Path.GetDirectoryName(Path.GetFullPath(dbPath));
        Directory.CreateDirectory(dir);
        if (File.Exists(dbPath))
            File.Delete(dbPath);
        SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
        builder.DataSource = dbPath;
        builder.Pooling = false;
        using (SqliteConnection conn = new SqliteConnection(builder.ToString()))
        {
            conn.Open();
            using (SqliteTransaction tr = conn.BeginTransaction())
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.Transaction = tr;
                cmd.CommandText = File.ReadAllText(sqlPath);
                cmd.ExecuteNonQuery();
                tr.Commit();
            }
        }
    }
}
