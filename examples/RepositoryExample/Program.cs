/*
 * Adds a record and one detail linked to it by the record's generated Id, then prints page one of
 * the user's records whose text contains "notes", each with its details.
 */
using IRepository;
using RepositorySQLite.Models;
using System;

// Adds a record with one detail through IRepositoryFactory and lists them.
var records = IRepositoryFactory.GetMarkInfoRepository();
var details = IRepositoryFactory.GetDetectFileRepository();

var record = new RecordInfo { RecordId = Guid.NewGuid().ToString("N"), Uid = "example", Text = "meeting notes", RecordType = "voice" };
records.Add(record);
// record.Id was set by Add above.
details.Add(new RecordDetail { RecordId = record.Id, Text = "Hello, world." });

foreach (var item in records.GetList("example", "notes", 10, 1, out int totalCount))
{
    Console.WriteLine($"record {item.Id} {item.RecordId} \"{item.Text}\" ({totalCount} in all)");
    foreach (var detail in details.GetList(item.Id))
        Console.WriteLine($"  detail {detail.Id}: {detail.Text}");
}
