/*
 * Tests the day-file syslog store through its static API, each test on a fresh temporary folder.
 * Filled writes four records for one day, and each test then queries that folder by count, paging
 * and order, by MAC and priority, by latest and last ID, and for association messages. Records
 * land in a database file named after their day under the folder's log directory, so a query for
 * any other day finds nothing. IDs follow insertion order from 1, which the ID assertions rely on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using APManagerDatabase;
using Xunit;

namespace APManager.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// Every record is offset from this instant by whole minutes, so all of them fall on the
        /// same day and go into one day file.
        /// </summary>
        static readonly DateTime Day = new DateTime(2026, 1, 15, 10, 0, 0);

        /// <summary>
        /// Facility is fixed at 16 and type at SYSLOG; only MAC, priority, text and minute offset
        /// vary. The first test reads facility 16 back to show the column round-trips.
        /// </summary>
        static DBLog Log(string mac, int priority, string message, int minutes = 0)
        {
            return new DBLog(LOG_TYPE.SYSLOG, Day.AddMinutes(minutes), mac, 16, priority, message);
        }

        static string Filled()
        {
            // A unique folder name per call keeps tests from seeing each other's records;
            // InsertLog creates the folder and day file itself, as the first test checks.
            string dir = Path.Combine(Path.GetTempPath(), "apm-sql-" + Guid.NewGuid().ToString("N"));
            // Insertion order gives IDs 1 to 4: "one" (MAC …01, priority 6, minute 0), "two" (…02,
            // 3, minute 1), "three" (…01, 3, minute 2) and the association text (…01, 5, minute
            // 3).
            SQLiteIF.InsertLog(dir, new List<DBLog>
            {
                Log("00:90:FE:00:00:01", 6, "one"),
                Log("00:90:FE:00:00:02", 3, "two", 1),
                Log("00:90:FE:00:00:01", 3, "three", 2),
                Log("00:90:FE:00:00:01", 5, "Wireless associated STA", 3),
            });
            return dir;
        }

        [Fact]
        public void InsertGoesToTheDayFileAndSelectsByDateAndOrder()
        {
            string dir = Filled();

            Assert.True(File.Exists(Path.Combine(dir, "log", "20260115.db")));
            Assert.Equal(4, SQLiteIF.CountLog(dir, Day, null));
            Assert.Equal(0, SQLiteIF.CountLog(dir, Day.AddDays(1), null));
            Assert.Empty(SQLiteIF.SelectLog(dir, Day.AddDays(1), 0, 10, SQLiteIF.ORDER.ASC));

            // Ascending with 1 and 2 as skip and take passes over "one" and returns the next two
            // records, "two" then "three".
            var asc = SQLiteIF.SelectLog(dir, Day, 1, 2, SQLiteIF.ORDER.ASC);
            Assert.Equal(new[] { "two", "three" }, asc.Select(l => l.Message));
            // Descending with take 1 returns only the newest record (minute 3), whose facility,
            // priority and time are then read back.
            var desc = SQLiteIF.SelectLog(dir, Day, 0, 1, SQLiteIF.ORDER.DESC);
            Assert.Equal("Wireless associated STA", desc.Single().Message);
            Assert.Equal(16, desc[0].Facility);
            Assert.Equal(5, desc[0].Priority);
            Assert.Equal(Day.AddMinutes(3), desc[0].EventDate);
        }

        [Fact]
        public void FiltersByMacAndPriorityLatestAfterIdAndLastId()
        {
            string dir = Filled();

            // 100 is above every inserted ID, so it excludes nothing here and all three records of
            // MAC …01 come back newest first.
            var byMac = SQLiteIF.SelectLog(dir, new[] { "00:90:FE:00:00:01" }, null, Day, 100, 10, SQLiteIF.ORDER.DESC);
            Assert.Equal(new[] { "Wireless associated STA", "three", "one" }, byMac.Select(l => l.Message));

            // Only "two" and "three" have priority 3; "one" has priority 6, so it is left out
            // whatever the ID bound.
            var byPriority = SQLiteIF.SelectLog(dir, null, new[] { 3 }, Day, 1, 10, SQLiteIF.ORDER.ASC);
            Assert.Equal(new[] { "two", "three" }, byPriority.Select(l => l.Message));

            // MAC and priority filters combine: the only …02 record has priority 3, not 6, so the
            // result is empty.
            var both = SQLiteIF.SelectLog(dir, new[] { "00:90:FE:00:00:02" }, new[] { 6 }, Day, 1, 10, SQLiteIF.ORDER.ASC);
            Assert.Empty(both);

            // With four inserts the highest ID for the day is 4.
            Assert.Equal(4, SQLiteIF.SelectLogLastID(dir, Day));
            // Bound 3 returns IDs 4 and 3, newest first, so the record with ID 3 itself is
            // included.
            var latest = SQLiteIF.SelectLatestLog(dir, Day, 3, 10);
            Assert.Equal(new[] { 4, 3 }, latest.Select(l => l.ID));
        }

        [Fact]
        public void AssociateLogByMac()
        {
            string dir = Filled();
            // A fifth record (ID 5) from the other MAC with a similar text, to show the
            // association query keeps to the MAC it is asked for.
            SQLiteIF.InsertLog(dir, new List<DBLog> { Log("00:90:FE:00:00:02", 5, "associated only", 4) });

            var all = SQLiteIF.SelectAssociateLog(dir, "00:90:FE:00:00:01", Day);
            Assert.Equal("Wireless associated STA", all.Single().Message);

            // From minute 1 on, the flag changes the result: true still returns the minute-3
            // association record, false returns nothing.
            Assert.Single(SQLiteIF.SelectAssociateLog(dir, "00:90:FE:00:00:01", Day.AddMinutes(1), true));
            Assert.Empty(SQLiteIF.SelectAssociateLog(dir, "00:90:FE:00:00:01", Day.AddMinutes(1), false));
            // The …02 record "associated only" is not returned even with the flag set.
            Assert.Empty(SQLiteIF.SelectAssociateLog(dir, "00:90:FE:00:00:02", Day, true));
        }
    }
}
