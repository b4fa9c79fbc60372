/*
 * Opens the SQLite file firmware.db, fills it with four sample firmwares on first use, then calls
 * each firmware repository query once and prints the results. The repository and the printer share
 * one context, and the using block disposes it together with its connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL;
using DAL.Models;
using DAL.Stubs;

using (var context = SqliteDatabase.Open("firmware.db"))
{
    // Only an empty table is seeded, so running the program again adds no duplicates.
    if (!context.Firmwares.Any())
    {
        context.Firmwares.Add(new Firmware { Version = "1.0", Type = FirmwareType.Shirt, Created = new DateTime(2026, 1, 10), Asset = new Asset() });
        context.Firmwares.Add(new Firmware { Version = "1.1-beta", Type = FirmwareType.Shirt, Created = new DateTime(2026, 2, 10) });
        context.Firmwares.Add(new Firmware { Version = "2.0-Beta", Type = FirmwareType.ShirtOctopi, Created = new DateTime(2026, 3, 10), Asset = new Asset() });
        context.Firmwares.Add(new Firmware { Version = "2.1", Type = FirmwareType.ShirtOctopi, Status = 1, Created = new DateTime(2026, 4, 10) });
        context.SaveChanges();
    }

    IFirmwareRepository repository = new FirmwareRepository(context);
    // The first command-line argument is the search text; without one, "beta" is used.
    var search = args.Length > 0 ? args[0] : "beta";
    Print("GetFull(1)", new[] { repository.GetFull(1) });
    Print("All(false)", repository.All(false));
    Print("All(true)", repository.All(true));
    Print("GetByType(Shirt)", repository.GetByType(FirmwareType.Shirt));
    Print($"Search(\"{search}\")", repository.Search(search));
    Print("LastFirmwareByType(ShirtOctopi)", new[] { repository.LastFirmwareByType(FirmwareType.ShirtOctopi) });
}

static void Print(string job, IEnumerable<Firmware> firmwares)
{
    Console.WriteLine(job + ":");
    // GetFull and LastFirmwareByType results are wrapped in one-item arrays and may be null, so
    // nulls are skipped rather than printed.
    foreach (var f in firmwares.Where(f => f != null))
        Console.WriteLine($"  {f.ID} {f.Version} {f.Type} status {f.Status} {f.Created:yyyy-MM-dd} asset {f.Asset?.ID}");
}
