/*
 * Keeps the rule store in a SQLite file through OrmLite, holding path rules, hash rules and a
 * one-row schema version table. Initialize must run first: it creates missing tables, stamps a new
 * file with the current version, then brings older files up to date through ordered migrations.
 * Every other method opens its own short-lived connection from the shared factory and disposes it
 * before returning, so no connection outlives a call. Add methods throw on duplicates, while
 * reads, updates and deletes go by primary key, rule id, rule type or the temporary flag.
 */
using log4net;
using ServiceStack.OrmLite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace AntiRansom.Database
{
    internal class DatabaseManager : Singleton<DatabaseManager>
    {
        #region Fields

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Schema version this code expects; raising it needs a matching if (version &lt; N) block
        /// in MigrateDatabase.
        /// </summary>
        private const int DBVERSION = 3;

        private string filename;
        /// <summary>
        /// Shared by every method and null until Initialize runs, so any earlier call throws
        /// NullReferenceException.
        /// </summary>
        private OrmLiteConnectionFactory dbFactory;

        #endregion

        #region Constructors

        public DatabaseManager()
        {
        }

        #endregion

        #region Initialize

        public void Initialize(string filename)
        {
            // Checked before the factory opens a connection, because opening a SQLite connection
            // creates the file and would hide that it was new.
            var createNew = !File.Exists(filename);
            this.filename = filename;
            this.dbFactory = new OrmLiteConnectionFactory(filename, SqliteDialect.Provider);

            using (var db = dbFactory.Open())
            {
                // CreateTableIfNotExists leaves existing tables untouched, so older files get new
                // columns only through MigrateDatabase.
                db.CreateTableIfNotExists<DbVersion>();
                db.CreateTableIfNotExists<PathRule>();
                db.CreateTableIfNotExists<HashRule>();

                // A new file already has every current column from the classes, so it is stamped
                // with DBVERSION and MigrateDatabase then skips every step.
                if (createNew)
                    this.UpdateDbVersion(DBVERSION);
            }

            MigrateDatabase();
        }

        private int GetDbVersion()
        {
            using (var db = dbFactory.Open())
            {
                var version = db.LoadSingleById<DbVersion>(1);
                // A file with no version row counts as version 0, so every migration step runs on
                // it.
                if (version == null) return 0;
                return version.Version;
            }
        }

        private void UpdateDbVersion(int version)
        {
            using (var db = dbFactory.Open())
            {
                // Only the row with Id 1 is read or written; in an empty table the new
                // auto-increment row gets Id 1.
                var dbver = db.LoadSingleById<DbVersion>(1);
                if (dbver == null)
                    dbver = new DbVersion() { Version = version };
                else
                    dbver.Version = version;

                db.Save(dbver, false);
            }
        } 

        #endregion

        #region Migrations

        private void MigrateDatabase()
        {
            var version = GetDbVersion();
            using (var db = dbFactory.Open())
            {
                // The checks are separate ifs, not else-ifs: a file at version 1 runs the version
                // 2 step, then the version 3 step, and is stamped 3.
                if(version < 1)
                {
                    log.DebugFormat("Migrated database to version 1");
                    db.ExecuteNonQuery("ALTER TABLE \"HashRule\" ADD COLUMN \"Temporary\" INTEGER NOT NULL DEFAULT 0");
                    db.ExecuteNonQuery("ALTER TABLE \"PathRule\" ADD COLUMN \"Temporary\" INTEGER NOT NULL DEFAULT 0");
                }
                if (version < 2)
                {
                    log.DebugFormat("Migrated database to version 2");
                    db.ExecuteNonQuery("ALTER TABLE \"HashRule\" ADD COLUMN \"DefaultRule\" INTEGER NOT NULL DEFAULT 0");
                    db.ExecuteNonQuery("ALTER TABLE \"PathRule\" ADD COLUMN \"DefaultRule\" INTEGER NOT NULL DEFAULT 0");
                }
                if(version < 3)
                {
                    log.DebugFormat("Migrated database to version 3");
                    db.ExecuteNonQuery("ALTER TABLE \"HashRule\" ADD COLUMN \"HashBase64\" VARCHAR(8000) NOT NULL DEFAULT ''");

                    // Fills the new column for rows that already exist, since AddHashRule finds
                    // duplicates by comparing HashBase64.
                    var list = db.LoadSelect<HashRule>();
                    foreach (var item in list)
                    {
                        item.HashBase64 = Utils.Base64Encode(item.ItemData);
                        db.Save(item, false);
                    }
                }
            }
            this.UpdateDbVersion(DBVERSION);
        }

        #endregion

        #region Path operations

        public List<PathRule> GetPathRules()
        {
            using (var db = dbFactory.Open())
                return db.LoadSelect<PathRule>();
        }

        public List<PathRule> GetPathRules(RuleType ruleType)
        {
            using (var db = dbFactory.Open())
                return db.LoadSelect<PathRule>(r => r.RuleType == ruleType);
        }

        public List<PathRule> GetTemporaryPathRules()
        {
            using (var db = dbFactory.Open())
                return db.LoadSelect<PathRule>(r => r.Temporary == true);
        }


        internal PathRule GetPathRule(long id)
        {
            using (var db = dbFactory.Open())
                return db.LoadSingleById<PathRule>(id);
        }

        public PathRule GetPathRule(string ruleId)
        {
            using (var db = dbFactory.Open())
                return db.LoadSelect<PathRule>(r => r.RuleId == ruleId).FirstOrDefault();
        }

        public PathRule AddPathRule(PathRule rule)
        {
            using (var db = dbFactory.Open())
            {
                // Case-insensitive match, so a path such as "C:\Temp" is rejected when "c:\temp"
                // is already stored.
                var exist = db.LoadSelect<PathRule>(r => r.ItemData.ToLower() == rule.ItemData.ToLower()).FirstOrDefault();

                if (exist != null)
                    throw new Exception("Duplicate path rule found.");

                // The true argument also saves referenced records; the same object passed in is
                // returned.
                db.Save(rule, true);
            }

            return rule;
        }

        public void UpdatePathRule(PathRule rule)
        {
            using (var db = dbFactory.Open())
                db.Save(rule, false);
        }

        public void DeletePathRule(long id)
        {
            using (var db = dbFactory.Open())
                db.DeleteById<PathRule>(id);
        }

        #endregion

        #region Hash operations

        public List<HashRule> GetHashRules()
        {
            using (var db = dbFactory.Open())
                return db.LoadSelect<HashRule>();
        }

        public List<HashRule> GetHashRules(RuleType ruleType)
        {
            using (var db = dbFactory.Open())
                return db.LoadSelect<HashRule>(r => r.RuleType == ruleType);
        }

        public List<HashRule> GetTemporaryHashRules()
        {
            using (var db = dbFactory.Open())
                return db.LoadSelect<HashRule>(r => r.Temporary == true);
        }


        internal HashRule GetHashRule(long id)
        {
            using (var db = dbFactory.Open())
                return db.LoadSingleById<HashRule>(id);
        }

        public HashRule GetHashRule(string ruleId)
        {
            using (var db = dbFactory.Open())
                return db.LoadSelect<HashRule>(r => r.RuleId == ruleId).FirstOrDefault();
        }

        public HashRule AddHashRule(HashRule rule)
        {
            using (var db = dbFactory.Open())
            {
                // Exact match on HashBase64, so the caller has to set that field before adding.
                var exist = db.LoadSelect<HashRule>(r => r.HashBase64 == rule.HashBase64).FirstOrDefault();

                if (exist != null)
                    throw new Exception("Duplicate hash rule found.");

                db.Save(rule, true);
            }

            return rule;
        }

        public void UpdateHashRule(HashRule rule)
        {
            using (var db = dbFactory.Open())
                db.Save(rule, false);
        }

        public void DeleteHashRule(long id)
        {
            using (var db = dbFactory.Open())
                db.DeleteById<HashRule>(id);
        }
        #endregion
    }
}
