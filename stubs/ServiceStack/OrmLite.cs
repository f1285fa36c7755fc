// Stand-in for ServiceStack.OrmLite, which this machine's NuGet does not serve: only the calls that
// AntiRansom's DatabaseManager makes, on Mono.Data.Sqlite. A table is named by its class and holds
// a column for each public property; every value goes to SQLite as a parameter.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Mono.Data.Sqlite;
using ServiceStack.DataAnnotations;

namespace ServiceStack.OrmLite
{
    public interface IOrmLiteDialectProvider
    {
        IDbConnection CreateConnection(string filename);
    }

    public class SqliteDialect : IOrmLiteDialectProvider
    {
        public static IOrmLiteDialectProvider Provider = new SqliteDialect();

        public IDbConnection CreateConnection(string filename)
        {
            return new SqliteConnection("Data Source=" + filename + ";Version=3");
        }
    }

    public class OrmLiteConnectionFactory
    {
        private readonly string filename;
        private readonly IOrmLiteDialectProvider provider;

        public OrmLiteConnectionFactory(string filename, IOrmLiteDialectProvider provider)
        {
            this.filename = filename;
            this.provider = provider;
        }

        public IDbConnection Open()
        {
            var db = provider.CreateConnection(filename);
            db.Open();
            return db;
        }
    }

    public static class OrmLiteExtensions
    {
        public static void CreateTableIfNotExists<T>(this IDbConnection db)
        {
            // Only an [AutoIncrement] property becomes the key here. OrmLite also treats a
            // property named Id as the primary key without that attribute.
            var columns = Columns<T>().Select(p => Quote(p.Name) + " " + (IsKey(p) ? "INTEGER PRIMARY KEY AUTOINCREMENT" : ColumnType(p.PropertyType)));
            db.ExecuteNonQuery(string.Format("CREATE TABLE IF NOT EXISTS {0} ({1})", Quote(typeof(T).Name), string.Join(", ", columns)));
        }

        public static int ExecuteNonQuery(this IDbConnection db, string sql)
        {
            return Command(db, sql).ExecuteNonQuery();
        }

        public static T LoadSingleById<T>(this IDbConnection db, object id)
        {
            // No references are loaded here, though OrmLite's Load methods also fill [Reference]
            // properties.
            return Query<T>(db, " WHERE \"Id\" = @Id", id).FirstOrDefault();
        }

        public static List<T> LoadSelect<T>(this IDbConnection db)
        {
            return Query<T>(db, "", null);
        }

        /// <summary>
        /// The predicate is applied to the loaded rows, so it may call any method, ToLower among them.
        /// </summary>
        public static List<T> LoadSelect<T>(this IDbConnection db, Expression<Func<T, bool>> predicate)
        {
            return db.LoadSelect<T>().Where(predicate.Compile()).ToList();
        }

        /// <summary>
        /// Inserts the row, or replaces the one with the same Id; a generated Id is written back
        /// into obj. References are not supported, so the flag is ignored.
        /// </summary>
        public static bool Save<T>(this IDbConnection db, T obj, bool references = false)
        {
            var key = typeof(T).GetProperty("Id");
            var isNew = Convert.ToInt64(key.GetValue(obj)) == 0;
            var columns = Columns<T>().Where(p => !(isNew && IsKey(p))).ToList();
            var sql = string.Format("INSERT OR REPLACE INTO {0} ({1}) VALUES ({2})", Quote(typeof(T).Name),
                string.Join(", ", columns.Select(p => Quote(p.Name))), string.Join(", ", columns.Select(p => "@" + p.Name)));
            var command = Command(db, sql);
            foreach (var p in columns)
                AddParameter(command, p.Name, p.GetValue(obj));
            command.ExecuteNonQuery();
            if (isNew)
                key.SetValue(obj, Convert.ChangeType(Command(db, "SELECT last_insert_rowid()").ExecuteScalar(), key.PropertyType));
            return isNew;
        }

        public static int DeleteById<T>(this IDbConnection db, object id)
        {
            var command = Command(db, string.Format("DELETE FROM {0} WHERE \"Id\" = @Id", Quote(typeof(T).Name)));
            AddParameter(command, "Id", id);
            return command.ExecuteNonQuery();
        }

        private static List<T> Query<T>(IDbConnection db, string where, object id)
        {
            var command = Command(db, "SELECT * FROM " + Quote(typeof(T).Name) + where);
            if (id != null)
                AddParameter(command, "Id", id);
            var list = new List<T>();
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var obj = Activator.CreateInstance<T>();
                    for (var i = 0; i < reader.FieldCount; i++)
                    {
                        var property = typeof(T).GetProperty(reader.GetName(i));
                        if (property != null && !reader.IsDBNull(i))
                            property.SetValue(obj, FromDb(reader.GetValue(i), property.PropertyType));
                    }
                    list.Add(obj);
                }
            }
            return list;
        }

        private static object FromDb(object value, Type type)
        {
            if (type.IsEnum)
                return Enum.ToObject(type, Convert.ToInt64(value));
            if (type == typeof(bool))
                return Convert.ToInt64(value) != 0;
            if (type == typeof(byte[]))
                return value as byte[];
            return Convert.ChangeType(value, type);
        }

        private static IDbCommand Command(IDbConnection db, string sql)
        {
            var command = db.CreateCommand();
            command.CommandText = sql;
            return command;
        }

        private static void AddParameter(IDbCommand command, string name, object value)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = "@" + name;
            if (value is bool)
                value = (bool)value ? 1 : 0;
            else if (value is Enum)
                value = Convert.ToInt64(value);
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        private static IEnumerable<PropertyInfo> Columns<T>()
        {
            return typeof(T).GetProperties().Where(p => p.CanRead && p.CanWrite);
        }

        private static bool IsKey(PropertyInfo property)
        {
            return property.IsDefined(typeof(AutoIncrementAttribute), true);
        }

        private static string ColumnType(Type type)
        {
            if (type == typeof(string))
                return "VARCHAR(8000) NULL";
            if (type == typeof(byte[]))
                return "BLOB NULL";
            // Every type other than string and byte[] gets an INTEGER column here, including
            // double and DateTime, which OrmLite's SQLite dialect stores as other column types.
            return "INTEGER NOT NULL DEFAULT 0";
        }

        private static string Quote(string name)
        {
            return "\"" + name + "\"";
        }
    }
}
