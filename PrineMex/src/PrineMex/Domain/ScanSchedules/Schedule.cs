using System;

namespace PrineMex.Domain.ScanSchedules
{
    /// <summary>A daily schedule: a run is due once the date has changed since the last one.</summary>
    public class Schedule
    {
        public bool IsScheduledNow(DateTime lastScan) => DateTime.Now.Date > lastScan.Date;
    }
}
