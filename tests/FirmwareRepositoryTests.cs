/*
 * Checks each firmware repository query against five known rows. xUnit builds a new instance for
 * each test, so every test gets its own temporary SQLite file. The file is seeded through a
 * throwaway context, then read through a second context, which Dispose closes before deleting the
 * file. Status 1 marks the only row the tests expect to count as deleted.
 */
using System;
using System.IO;
using System.Linq;
using DAL;
using DAL.Models;
using DAL.Stubs;
using Xunit;

public class FirmwareRepositoryTests : IDisposable
{
    readonly string path = Path.GetTempFileName();
    readonly HDContext context;
    readonly IFirmwareRepository repository;

    public FirmwareRepositoryTests()
    {
        // A separate context, disposed before the tested one opens, leaves nothing tracked, so the
        // queries read from the file.
        using (var seed = SqliteDatabase.Open(path))
        {
            // One save each, so that IDs 1 to 5 follow this order.
            foreach (var firmware in new[]
            {
                new Firmware { Version = "1.0-Beta", Type = FirmwareType.Shirt, Created = new DateTime(2026, 1, 1), Asset = new Asset() },
                new Firmware { Version = "1.1", Type = FirmwareType.Shirt, Status = 2, Created = new DateTime(2026, 2, 1) },
                new Firmware { Version = "2.0", Type = FirmwareType.Shirt, Created = new DateTime(2026, 3, 1) },
                new Firmware { Version = "3.0-beta", Type = FirmwareType.ShirtOctopi, Status = 1, Created = new DateTime(2026, 5, 1) },
                new Firmware { Version = "3.1", Type = FirmwareType.ShirtOctopi, Created = new DateTime(2026, 4, 1) },
            })
            {
                seed.Firmwares.Add(firmware);
                seed.SaveChanges();
            }
        }
        context = SqliteDatabase.Open(path);
        repository = new FirmwareRepository(context);
    }

    public void Dispose()
    {
        context.Dispose();
        File.Delete(path);
    }

    [Fact]
    public void GetFullLoadsAssetOrGivesNull()
    {
        var firmware = repository.GetFull(1);
        Assert.Equal("1.0-Beta", firmware.Version);
        Assert.NotNull(firmware.Asset);
        Assert.Null(repository.GetFull(99));
    }

    [Fact]
    public void AllSplitsOnDeletedStatusNewestFirst()
    {
        // Statuses by ID are 0, 2, 0, 1, 0, so only ID 4 counts as deleted. The rest sort by
        // Created: 5 (April), 3 (March), 2 (February), 1 (January).
        Assert.Equal(new[] { 5, 3, 2, 1 }, repository.All(false).Select(f => f.ID));
        Assert.Equal(new[] { 4 }, repository.All(true).Select(f => f.ID));
    }

    [Fact]
    public void GetByTypeKeepsStatusZeroOfThatType()
    {
        Assert.Equal(new[] { 3, 1 }, repository.GetByType(FirmwareType.Shirt).Select(f => f.ID));
    }

    [Fact]
    public void SearchMatchesVersionInAnyCaseAndID()
    {
        Assert.Equal(new[] { 1 }, repository.Search("BETA").Select(f => f.ID));
        // "3" matches ID 3 by number and ID 5 by version 3.1. ID 4's version also contains 3, but
        // that row is deleted.
        Assert.Equal(new[] { 5, 3 }, repository.Search("3").Select(f => f.ID));
        Assert.Equal(new[] { 4 }, repository.Search("beta", true).Select(f => f.ID));
    }

    [Fact]
    public void LastFirmwareByTypeSkipsDeleted()
    {
        // ID 4 is newer (May) but deleted, so ID 5 (April) is returned.
        Assert.Equal(5, repository.LastFirmwareByType(FirmwareType.ShirtOctopi).ID);
        context.Firmwares.RemoveRange(context.Firmwares.Where(f => f.Type == FirmwareType.ShirtOctopi));
        context.SaveChanges();
        Assert.Null(repository.LastFirmwareByType(FirmwareType.ShirtOctopi));
    }
}
