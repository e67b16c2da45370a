/*
 * Exercises the repository layer returned by IRepositoryFactory: a DB manager for tables, columns
 * and raw SQL, a record-header repository with paging and filters, a detail repository keyed by
 * header id, and two audio repositories built by type name. Fresh GUID-based names keep each
 * test's rows apart from rows left by other tests or runs.
 */
using Domain.Models;
using Domain.Models.Master;
using IRepository;
using RepositorySQLite.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class RepositoryTests
{
    /// <summary>
    /// Yields "t" plus 32 hex digits with no hyphens, so the name never begins with a digit.
    /// </summary>
    static string NewName() => "t" + Guid.NewGuid().ToString("N");

    static DBColumn Column(string db, string table, string name, string type) => new DBColumn { DBName = db, TableName = table, Name = name, Type = type };

    [Fact]
    public void DBManagerCreatesUpdatesAndAddsColumnsOnce()
    {
        var manager = IRepositoryFactory.GetDBManager();
        string db = NewName();
        // Both CreateTable calls return true; the second, on an existing table with fewer columns,
        // leaves Text in place, which the insert below relies on.
        Assert.True(manager.CreateTable(db, "Note", new List<DBColumn> { Column(db, "Note", "Id", "INTEGER PRIMARY KEY"), Column(db, "Note", "Text", "TEXT") }));
        Assert.True(manager.CreateTable(db, "Note", new List<DBColumn> { Column(db, "Note", "Id", "INTEGER PRIMARY KEY") }));
        Assert.True(manager.Update("INSERT INTO Note (Text) VALUES ('first')", db));
        // Title is not a column yet, so Update returns false and Message carries the error naming
        // it.
        Assert.False(manager.Update("INSERT INTO Note (Title) VALUES ('x')", db));
        Assert.Contains("Title", manager.Message);

        var columns = new List<DBColumn> { Column(db, "Note", "Text", "TEXT"), Column(db, "Note", "Title", "TEXT") };
        // Text already exists, yet both calls return true, so existing columns are passed over and
        // repeating the list is harmless; the UPDATE then proves Title was added.
        Assert.True(manager.AlterTableAddColumns(columns));
        Assert.True(manager.AlterTableAddColumns(columns));
        Assert.True(manager.Update("UPDATE Note SET Title = 't' WHERE Text = 'first'", db));
        // A column for an absent table fails the call, with the table name in Message.
        Assert.False(manager.AlterTableAddColumns(new List<DBColumn> { Column(db, "Missing", "Text", "TEXT") }));
        Assert.Contains("Missing", manager.Message);
    }

    [Fact]
    public void RecordHeadersAddReadUpdateDelete()
    {
        var repository = IRepositoryFactory.GetMarkInfoRepository();
        var record = new RecordInfo { RecordId = NewName(), Uid = NewName(), Text = "hello" };
        int id = repository.Add(record);

        record.Text = "changed";
        repository.Update(record);
        var read = repository.GetModel(record.RecordId);
        Assert.Equal(id, read.Id);
        Assert.Equal("changed", read.Text);

        repository.Delete(id);
        Assert.Null(repository.GetModel(record.RecordId));
    }

    [Fact]
    public void RecordListPagesFiltersAndCounts()
    {
        var repository = IRepositoryFactory.GetMarkInfoRepository();
        string uid = NewName();
        // Odd i goes to group "odd", and i of 1 and 2 get type "a", so "odd" with "a" matches only
        // note 1.
        for (int i = 1; i <= 5; i++)
            repository.Add(new RecordInfo { RecordId = NewName(), Uid = uid, Text = "note " + i, Group = i % 2 == 0 ? "even" : "odd", RecordType = i <= 2 ? "a" : "b" });
        repository.Add(new RecordInfo { RecordId = NewName(), Uid = NewName(), Text = "note 1" });

        // Arguments read as uid, search, page size, page index. Rows come in reverse order of
        // adding (note 5 … note 1), so page 3 of size 2 holds only note 1, while total counts all
        // five. Null and empty search both mean no filter, and the other uid's "note 1" never
        // counts.
        var page = repository.GetList(uid, null, 2, 3, out int total);
        Assert.Equal(5, total);
        Assert.Equal(new[] { "note 1" }, page.Select(r => r.Text));
        Assert.Equal(new[] { "note 5", "note 4" }, repository.GetList(uid, "", 2, 1, out total).Select(r => r.Text));

        // Search matches a substring inside the text, and total follows the filter.
        Assert.Equal(new[] { "note 3" }, repository.GetList(uid, "te 3", 10, 1, out total).Select(r => r.Text));
        Assert.Equal(1, total);
        // Page size 1 limits the rows, but total still counts the three odd rows (1, 3, 5).
        repository.GetList(uid, null, 1, 1, out total, "odd");
        Assert.Equal(3, total);
        Assert.Equal(new[] { "note 1" }, repository.GetList(uid, null, 10, 1, out total, "odd", "a").Select(r => r.Text));
    }

    [Fact]
    public void RecordDetailsAddReadUpdateList()
    {
        var repository = IRepositoryFactory.GetDetectFileRepository();
        long recordId = IRepositoryFactory.GetMarkInfoRepository().Add(new RecordInfo { RecordId = NewName(), Uid = NewName() });
        var first = new RecordDetail { RecordId = recordId, Text = "one" };
        int id = repository.Add(first);
        repository.Add(new RecordDetail { RecordId = recordId, Text = "two" });

        first.Text = "uno";
        repository.Update(first);
        Assert.Equal("uno", repository.GetModel(id).Text);
        // Details come back in the order they were added.
        Assert.Equal(new[] { "uno", "two" }, repository.GetList(recordId).Select(d => d.Text));
    }

    [Fact]
    public void AudioRecordingsThroughCreateInstance()
    {
        // CreateInstance builds the repository from its type name; the second argument is a fresh
        // name per test.
        var repository = (IAduioInfoRepository)IRepositoryFactory.CreateInstance("AudioInfoRepository", NewName());
        var audio = new AudioInfo { Uid = "u", FilePath = "a.wav" };
        long id = repository.Add(audio);
        repository.Add(new AudioInfo { Uid = "other", FilePath = "b.wav" });

        audio.FilePath = "c.wav";
        repository.Update(audio);
        Assert.Equal("c.wav", repository.GetModel(id).FilePath);
        Assert.Single(repository.GetList("u"));

        repository.Delete(id);
        Assert.Null(repository.GetModel(id));
        Assert.Empty(repository.GetList("u"));
    }

    [Fact]
    public void AudioDetailRowsThroughCreateInstance()
    {
        var repository = (IAudioDetailRepository)IRepositoryFactory.CreateInstance("AudioDetailRepository", NewName());
        // Adding a list returns the rows with their Id filled in, so each is nonzero.
        var added = repository.Add(new List<AudioDetail> { new AudioDetail { AudioId = 1, Text = "a" }, new AudioDetail { AudioId = 1, Text = "b" } });
        Assert.All(added, d => Assert.NotEqual(0, d.Id));
        var single = new AudioDetail { AudioId = 2, Text = "c" };
        int id = repository.Add(single);

        single.Text = "d";
        repository.Update(single);
        Assert.Equal("d", repository.GetModel(id).Text);
        repository.Delete((int)added[0].Id);
        Assert.Equal(new[] { "b" }, repository.GetList(1).Select(d => d.Text));

        // DeleteList clears every row of AudioId 1 and leaves AudioId 2's row alone.
        repository.DeleteList(1);
        Assert.Empty(repository.GetList(1));
        Assert.Single(repository.GetList(2));
    }
}
