using System;
using System.Collections.Generic;

/// <summary>
/// Implementation of a database service. Should not throw exceptions - handles them all internally.
/// </summary>
public interface IDatabaseService
{
    /// <summary>
    /// Initializes the database service.
    /// </summary>
    /// <args name="dbFilename">The file name to use for the database</args>
    /// <returns>True if initialize was successful</returns>
    bool Init(string dbFilename);
    /// <summary>
    /// Executes a query on the database. It will return an array of objects that last longer for further use in parsing them.
    /// </summary>
    /// <args name="sql">The sql to execute</args>
    /// <returns>Array of found objects or empty array if none were found</returns>
    List<object[]> ExecuteQuery(string sql);
    /// <summary>
    /// Executes a query on the database. It will return an array of objects that last longer for further use in parsing them.
    /// </summary>
    /// <args name="sql">The sql to execute</args>
    /// <returns>Array of found objects or empty array if none were found</returns>
    List<T> ExecuteQuery<T>(string sql) where T : IDatabaseElement, new();
    /// <summary>
    /// Executes a query whose values are given as parameters, named @p0, @p1 and so on in the sql.
    /// </summary>
    /// <args name="sql">The sql to execute</args>
    /// <args name="parameters">The values of @p0, @p1 and so on</args>
    /// <returns>Array of found objects or empty array if none were found</returns>
    List<T> ExecuteQuery<T>(string sql, params object[] parameters) where T : IDatabaseElement, new();
    /// <summary>
    /// Executes a non query statement on the database. An example for this is an "INSERT" statement.
    /// </summary>
    /// <args name="sql">The sql to execute</args>
    void ExecuteNonQuery(string sql);
    /// <summary>
    /// Closes the connection to the database.
    /// </summary>
    void CloseConnection();
    /// <summary>
    /// Indicates whether the engine service is connected to the database.
    /// </summary>
    bool IsConnected { get; }
    /// <summary>
    /// The name of the database in use, as chosen by the implementation.
    /// </summary>
    string DatabaseName { get; }
}
