/*
 * Holds one SQLite connection for the game's data and returns query results as object arrays or as
 * IDatabaseElement rows. Init must run first: it rebuilds the database file from the shipped SQL
 * script when needed and opens the connection every later call reuses. Query is the single reading
 * path; the typed ExecuteQuery makes one element per row and hands it the row through SetData.
 * Failures in queries and statements are logged and swallowed, so callers get empty lists instead
 * of exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;
using UnityEngine;

/// <summary>
/// Database service over SQLite. The database file lives in the data folder and is built from the
/// SQL that ships with the game (StreamingAssets, same name with ".sql") when it is missing or older.
/// </summary>
public class SqliteDatabaseServiceAndroidImpl : IDatabaseService
{
    private SqliteConnection m_connection;
    private string m_databaseName;

    public bool Init(string dbFilename)
    {
        // Drops any earlier connection, so Init can also switch to another database file.
        CloseConnection();
        m_databaseName = dbFilename;
        string path = Path.Combine(Application.persistentDataPath, dbFilename);
        string source = Path.Combine(Application.streamingAssetsPath, Path.ChangeExtension(dbFilename, ".sql"));
        try
        {
            // Rebuilds when no database file exists or the script was written more recently; the
            // old file is deleted by Build, so anything stored in it is lost.
            if (!File.Exists(path) || File.GetLastWriteTimeUtc(source) > File.GetLastWriteTimeUtc(path))
            {
                Build(path, source);
            }
            m_connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path }.ToString());
            m_connection.Open();
            return true;
        }
        catch (Exception e)
        {
            Debug.LogError("Cannot open database " + dbFilename + ": " + e.Message);
            // Leaves the service disconnected, so IsConnected reports false.
            m_connection = null;
            return false;
        }
    }

    private static void Build(string path, string source)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // Releases pooled handles so the file can be deleted; the second call afterwards leaves no
        // pooled connection holding the new file.
        SqliteConnection.ClearAllPools();
        File.Delete(path);
        using (var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path }.ToString()))
        {
            connection.Open();
            // The whole script runs as one command in one transaction, committed only when every
            // statement succeeded; an error skips the commit and reaches Init's catch.
            using (SqliteTransaction transaction = connection.BeginTransaction())
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = File.ReadAllText(source);
                command.ExecuteNonQuery();
                transaction.Commit();
            }
        }
        SqliteConnection.ClearAllPools();
    }

    public List<object[]> ExecuteQuery(string sql)
    {
        return Query(sql, new object[0]);
    }

    private List<object[]> Query(string sql, object[] parameters)
    {
        var rows = new List<object[]>();
        try
        {
            using (SqliteCommand command = m_connection.CreateCommand())
            {
                command.CommandText = sql;
                // Arguments bind by position as @p0, @p1 and so on: "WHERE ChapterId = @p0" with
                // one argument binds it to @p0.
                for (int i = 0; i < parameters.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, parameters[i]);
                }
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                        {
                            // SQL NULL becomes a C# null rather than DBNull.
                            object value = reader.IsDBNull(i) ? null : reader.GetValue(i);
                            // DECIMAL columns come back as the number type they were stored in.
                            if (value != null && string.Equals(reader.GetDataTypeName(i), "DECIMAL", StringComparison.OrdinalIgnoreCase))
                            {
                                value = Convert.ToDecimal(value);
                            }
                            row[i] = value;
                        }
                        rows.Add(row);
                    }
                }
            }
        }
        catch (Exception e)
        {
            // Any failure, including a call before a successful Init, is logged and the rows read
            // so far are returned.
            Debug.LogError("Query failed: " + sql + ": " + e.Message);
        }
        return rows;
    }

    public List<T> ExecuteQuery<T>(string sql) where T : IDatabaseElement, new()
    {
        return ExecuteQuery<T>(sql, new object[0]);
    }

    /// <summary>
    /// Each row goes to a new T, so the column order must match what its SetData expects.
    /// </summary>
    public List<T> ExecuteQuery<T>(string sql, params object[] parameters) where T : IDatabaseElement, new()
    {
        var result = new List<T>();
        foreach (object[] row in Query(sql, parameters))
        {
            T element = new T();
            element.SetData(row);
            result.Add(element);
        }
        return result;
    }

    /// <summary>
    /// Errors are only logged; the caller gets no result and no failure signal.
    /// </summary>
    public void ExecuteNonQuery(string sql)
    {
        try
        {
            using (SqliteCommand command = m_connection.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }
        catch (Exception e)
        {
            Debug.LogError("Statement failed: " + sql + ": " + e.Message);
        }
    }

    public void CloseConnection()
    {
        if (m_connection != null)
        {
            m_connection.Dispose();
            m_connection = null;
        }
    }

    /// <summary>
    /// False before Init, after a failed Init and after CloseConnection.
    /// </summary>
    public bool IsConnected
    {
        get { return m_connection != null && m_connection.State == System.Data.ConnectionState.Open; }
    }

    public string DatabaseName
    {
        get { return m_databaseName; }
    }
}
