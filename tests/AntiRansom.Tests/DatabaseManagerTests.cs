/*
 * Checks DatabaseManager against a new SQLite file for each test. SetUp picks a fresh GUID-named
 * path, and each test calls Initialize on the shared DatabaseManager.Instance with it, so no rows
 * carry over between tests. The Sql helper opens its own connection to the same file to build old
 * schemas or read values directly. The tests cover a new database, refused duplicates, and
 * migration from versions 0, 1 and 2 to version 3.
 */
using System;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using NUnit.Framework;
using AntiRansom;
using AntiRansom.Database;

public class DatabaseManagerTests
{
    private string file;

    private static DatabaseManager Db
    {
        get { return DatabaseManager.Instance; }
    }

    [SetUp]
    public void NewFile()
    {
        file = Path.Combine(TestSetup.TempFolder, Guid.NewGuid() + ".sqlite");
    }

    private object Sql(string sql, params object[] values)
    {
        using (var connection = new SqliteConnection("Data Source=" + file))
        {
            connection.Open();
            var command = connection.CreateCommand();
            command.CommandText = sql;
            for (var i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            return command.ExecuteScalar();
        }
    }

    [Test]
    public void NewDatabaseStoresRulesAndFiltersThem()
    {
        Db.Initialize(file);
        // A new database gets a DbVersion row with Id 1 that holds the current version, 3.
        Assert.AreEqual(3, Convert.ToInt32(Sql("SELECT Version FROM DbVersion WHERE Id = 1")));

        var denied = Db.AddPathRule(new PathRule { RuleId = "{1}", RuleType = RuleType.Disallowed, ItemData = @"C:\Temp\*.exe" });
        Db.AddPathRule(new PathRule { RuleId = "{2}", RuleType = RuleType.Unrestricted, ItemData = @"C:\Setup.exe", Temporary = true });
        var hash = Db.AddHashRule(new HashRule { RuleId = "{3}", RuleType = RuleType.Unrestricted, ItemData = new byte[] { 1, 2 }, HashBase64 = "AQI=", ItemSize = 7 });

        // The rule passed in is returned with the Id that the store generated, so it can be used
        // for later lookups and deletes.
        Assert.That(denied.Id, Is.GreaterThan(0));
        Assert.AreEqual(new[] { "{1}" }, Db.GetPathRules(RuleType.Disallowed).Select(r => r.RuleId));
        // Only the rule added with Temporary = true comes back here, although both path rules are
        // stored.
        Assert.AreEqual(new[] { "{2}" }, Db.GetTemporaryPathRules().Select(r => r.RuleId));
        Assert.AreEqual(new byte[] { 1, 2 }, Db.GetHashRule(hash.Id).ItemData);
        // The hash rule was not marked Temporary and is Unrestricted, so both of these filters
        // give empty lists.
        Assert.IsEmpty(Db.GetTemporaryHashRules());
        Assert.IsEmpty(Db.GetHashRules(RuleType.Disallowed));

        Db.DeletePathRule(denied.Id);
        Assert.AreEqual(new[] { "{2}" }, Db.GetPathRules().Select(r => r.RuleId));
    }

    [Test]
    public void DuplicatesAreRefused()
    {
        Db.Initialize(file);
        Db.AddPathRule(new PathRule { RuleId = "{1}", ItemData = @"C:\Temp\*.exe" });
        Db.AddHashRule(new HashRule { RuleId = "{2}", ItemData = new byte[] { 1, 2 }, HashBase64 = "AQI=" });

        // The new path differs only in letter case from the stored one and has a different RuleId,
        // yet it is still refused. Path duplicates are therefore found by a case-insensitive path
        // match, not by RuleId.
        var ex = Assert.Throws<Exception>(() => Db.AddPathRule(new PathRule { RuleId = "{3}", ItemData = @"c:\TEMP\*.EXE" }));
        Assert.AreEqual("Duplicate path rule found.", ex.Message);
        Assert.Throws<Exception>(() => Db.AddHashRule(new HashRule { RuleId = "{4}", ItemData = new byte[] { 1, 2 }, HashBase64 = "AQI=" }));
        // The refused rules were not stored, so one rule of each kind remains.
        Assert.AreEqual(1, Db.GetPathRules().Count);
        Assert.AreEqual(1, Db.GetHashRules().Count);
    }

    [TestCase(0)]
    [TestCase(1)]
    [TestCase(2)]
    public void OlderDatabaseIsMigratedToVersion3(int version)
    {
        // The index picks the schema of that version. Version 0 has neither Temporary nor
        // DefaultRule, 1 adds Temporary, and 2 adds both. No version has HashBase64, so Initialize
        // must add it.
        var laterColumns = new[] { "", ", \"Temporary\" INTEGER NOT NULL DEFAULT 0", ", \"Temporary\" INTEGER NOT NULL DEFAULT 0, \"DefaultRule\" INTEGER NOT NULL DEFAULT 0" }[version];
        Sql("CREATE TABLE \"PathRule\" (\"Id\" INTEGER PRIMARY KEY AUTOINCREMENT, \"RuleId\" VARCHAR(8000), \"RuleType\" INTEGER, \"ItemData\" VARCHAR(8000), \"Description\" VARCHAR(8000)" + laterColumns + ")");
        Sql("CREATE TABLE \"HashRule\" (\"Id\" INTEGER PRIMARY KEY AUTOINCREMENT, \"RuleId\" VARCHAR(8000), \"RuleType\" INTEGER, \"ItemData\" BLOB, \"ItemSize\" INTEGER, \"Description\" VARCHAR(8000)" + laterColumns + ")");
        Sql("INSERT INTO \"HashRule\" (\"RuleId\", \"RuleType\", \"ItemData\") VALUES (@p0, 1, @p1)", "{1}", new byte[] { 1, 2, 3 });
        // A version-0 database has no DbVersion table at all, so Initialize must detect that case
        // from the missing table.
        if (version > 0)
        {
            Sql("CREATE TABLE \"DbVersion\" (\"Id\" INTEGER PRIMARY KEY AUTOINCREMENT, \"Version\" INTEGER)");
            Sql("INSERT INTO \"DbVersion\" (\"Version\") VALUES (@p0)", version);
        }

        Db.Initialize(file);

        Assert.AreEqual(3, Convert.ToInt32(Sql("SELECT Version FROM DbVersion WHERE Id = 1")));
        // The hash row was written before migration with bytes 1, 2, 3. Its HashBase64 is filled
        // during migration as the Base64 of those bytes, "AQID".
        Assert.AreEqual("AQID", Db.GetHashRules().Single().HashBase64);
        Db.AddPathRule(new PathRule { RuleId = "{2}", ItemData = "C:\\x.exe", Temporary = true, DefaultRule = true });
        // After migration the Temporary and DefaultRule columns exist and round-trip, whichever
        // version the file started from.
        Assert.IsTrue(Db.GetTemporaryPathRules().Single().DefaultRule);
    }
}
