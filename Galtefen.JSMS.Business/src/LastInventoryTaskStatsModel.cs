/*
 * Per-location inventory figures: id, name, count to inventory and last completion date.
 */
using System;

public class LastInventoryTaskStatsModel
{
    public int LocationId { get; set; }
    public String LocationName { get; set; }
    public int ToInventory { get; set; }
    public DateTime LastCompletionDate { get; set; }
}
