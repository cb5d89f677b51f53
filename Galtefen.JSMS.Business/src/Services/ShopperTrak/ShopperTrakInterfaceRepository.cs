/*
 * Finds or creates the XPO persistent objects that the ShopperTrak services use, always in the
 * session the caller passes. New objects are only created in that session; saving them is left to
 * the caller's commit.
 */
namespace Galtefen.JSMS.Business.Services.ShopperTrak;

using System;
using System.Collections.Generic;
using System.Linq;
using JSMS.Business.Model.TrafficCounter;
using DevExpress.Xpo;

public class ShopperTrakInterfaceRepository : IShopperTrakInterfaceRepository {
    public ShopperTrakInterfaceStatus GetOrCreateStatusRecord(Session session) {
        // Takes whichever status record the query returns first, and makes a fresh one when none
        // exists.
        var status = session.Query<ShopperTrakInterfaceStatus>()
            .FirstOrDefault();
        if (status == null) {
            status = new ShopperTrakInterfaceStatus(session);
        }

        return status;
    }

    public StoreDailyTrafficEntry GetOrCreateTrafficEntryForDate(Session session, DateTime reportDate) {
        var entry = session.Query<StoreDailyTrafficEntry>()
            .FirstOrDefault(sd => sd.ReportDate.Date == reportDate.Date);
        if (entry == null) {
            entry = new StoreDailyTrafficEntry(session);
            entry.ReportDate = reportDate.Date;
        }

        return entry;
    }

    public ShopperTrakFile GetOrCreateFile(Session session, string fileName) {
        var file = session.Query<ShopperTrakFile>()
            .FirstOrDefault(stf => stf.FileName == fileName);
        if (file == null) {
            file = new ShopperTrakFile(session);
            file.FileName = fileName;
        }

        return file;
    }

    public IEnumerable<ShopperTrakFile> GetFilesToProcess(Session session) {
        // Returns files never imported, in file-name order, loaded into a list.
        return session.Query<ShopperTrakFile>()
            .Where(stf => stf.DateImported == null)
            .OrderBy(stf => stf.FileName)
            .ToList();
    }
}
