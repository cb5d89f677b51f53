/*
 * Reads a tab-separated traffic file line by line and writes each hourly count into the daily
 * traffic entry for its date, all inside one unit of work. The caller names the date and traffic
 * columns by zero-based index. The repository finds or creates each day's entry, and the entry
 * records the count against the hour of the parsed timestamp. When commit is false the run is a
 * dry run that only prints what it would update.
 */
namespace Galtefen.JSMS.Business.Services.ShopperTrak;

using System;
using System.IO;
using Framework.Services.Security;
using Framework.Services.Settings;
using NLog;

public class ShopperTrakFileImportService {
    private readonly IAppSession _appSession;
    private readonly ISettingsCoordinator _settingsCoordinator;
    private readonly IShopperTrakInterfaceRepository _repository;

    public ShopperTrakFileImportService(
        IAppSession appSession, 
        ISettingsCoordinator settingsCoordinator,
        IShopperTrakInterfaceRepository repository)
    {
        _appSession = appSession;
        _settingsCoordinator = settingsCoordinator;
        _repository = repository;
    }

    public void ImportFromFile(string fileName, int dateColNum = 1, int trafficColNum = 2, bool commit = false)
    {
        using (var uow = _appSession.BeginUnitOfWork())
        {
            using (var reader = File.OpenText(fileName))
            {
                string line;
                while((line = reader.ReadLine()) != null)
                {
                    var parts = line.Split('\t');
                    // A line must reach past the larger column index or it is skipped without a
                    // message; with the defaults 1 and 2, a line of only two fields is skipped.
                    if (parts.Length <= Math.Max(dateColNum, trafficColNum))
                    {
                        continue;
                    }
                    // A date that cannot be parsed ends the whole import at that line, while a
                    // traffic value that cannot be parsed only skips its own line.
                    if (!DateTime.TryParse(parts[dateColNum], out var date))
                    {
                        Console.WriteLine("Error with line: " + line);
                        Console.WriteLine("Can't parse date");
                        return;
                    }

                    if (!int.TryParse(parts[trafficColNum], out var traffic))
                    {
                        Console.WriteLine("Error with line: " + line);
                        Console.WriteLine("Can't parse traffic");
                        continue;
                    }

                    var sd = _repository.GetOrCreateTrafficEntryForDate(uow, date);
                    // The hour slot comes from the parsed timestamp, so a value of 14:30 in the
                    // date column lands in hour 14.
                    sd.UpdateDataFromFile(date.Hour, traffic, DateTime.Now);

                    if (commit)
                    {
                        // Commits after every line, so lines saved before a later bad date are not
                        // lost.
                        uow.CommitChanges();
                        Console.WriteLine("Updated {0}", date);
                    }
                    else
                    {
                        Console.WriteLine("DryRun Pass {0}", date);
                    }
                }
            }
        }
    }

    private static readonly Logger Logger = NLog.LogManager.GetCurrentClassLogger();
}
