/*
 * Tests SQLiteFrame on a fresh temporary database per test: WithRows builds table t with two rows,
 * Rows reads them back as "id:name", and the facts cover reopening, repeated CreateTable, inserts,
 * raw queries and a missing table.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using SQLiteWrapper;
using Xunit;

public class SQLiteFrameTests
{
    /// <summary>
    /// A new GUID per call gives each test its own file, so no test sees another's rows.
    /// </summary>
    static string NewFile() => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

    static List<string> Rows(SQLiteFrame db)
    {
        var rows = new List<string>();
        // Joins only the first two columns, so row 1, a reads back as "1:a".
        using var reader = db.GetAllData("t");
        while (reader.Read()) rows.Add(reader[0] + ":" + reader[1]);
        return rows;
    }

    static SQLiteFrame WithRows(string file)
    {
        var db = new SQLiteFrame(file);
        db.CreateTable("t", "id INTEGER, name TEXT");
        db.AddSQLRecord("t", "id, name", "1, a");
        db.AddSQLRecord("t", "id, name", "2, b");
        return db;
    }

    [Fact]
    public void CreatesMissingFileAndReopensItWithItsRows()
    {
        var file = NewFile();
        Assert.Equal(file, WithRows(file).GetDatabase());
        // A second SQLiteFrame on the same path must see the rows the first one wrote.
        Assert.Equal(new[] { "1:a", "2:b" }, Rows(new SQLiteFrame(file)));
    }

    [Fact]
    public void CreateTableTwiceIsNoError()
    {
        var db = new SQLiteFrame(NewFile());
        db.CreateTable("t", "id INTEGER, name TEXT");
        db.CreateTable("t", "id INTEGER, name TEXT");
        Assert.Empty(Rows(db));
    }

    [Fact]
    public void AddedRowsAreAllReadBack()
    {
        var db = WithRows(NewFile());
        // The expected row keeps the apostrophe and the second comma inside the name column.
        db.AddSQLRecord("t", "id, name", "3, O'Brien, Jan");
        Assert.Equal(new[] { "1:a", "2:b", "3:O'Brien, Jan" }, Rows(db));
    }

    [Fact]
    public void GeneralQueriesShowInGetAllData()
    {
        var db = WithRows(NewFile());
        db.ExecuteGeneralQueries("UPDATE t SET name = 'c' WHERE id = 2");
        db.ExecuteGeneralQueries("DELETE FROM t WHERE id = 1");
        Assert.Equal(new[] { "2:c" }, Rows(db));
    }

    [Fact]
    public void AddToMissingTableThrows()
    {
        var db = new SQLiteFrame(NewFile());
        Assert.Throws<SQLiteException>(() => db.AddSQLRecord("none", "id", "1"));
    }
}
