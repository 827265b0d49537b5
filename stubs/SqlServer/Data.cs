// Part of the SQL Server stand-in: the data file and how a statement finds its answer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace SqlServerStandIn
{
    public class Column
    {
        public string Name;
        public string Type;
        /// <summary>
        /// A bare decimal keeps precision 18 and scale 2 here, unlike SQL Server, which reads
        /// decimal with no precision and scale as decimal(18,0).
        /// </summary>
        public byte Precision = 18;
        public byte Scale = 2;

        /// <summary>
        /// "Name type", the type one of int, smallint, bigint, bit, decimal(p,s), float, nvarchar,
        /// datetime, varbinary.
        /// </summary>
        public static Column Parse(string text)
        {
            var parts = text.Trim().Split(new[] { ' ' }, 2);
            var column = new Column { Name = parts[0], Type = parts[1].Trim().ToLowerInvariant() };
            if (column.Type.StartsWith("decimal("))
            {
                var ps = column.Type.Substring(8).TrimEnd(')').Split(',');
                column.Precision = byte.Parse(ps[0]);
                column.Scale = byte.Parse(ps[1]);
                column.Type = "decimal";
            }
            return column;
        }
    }

    public class Result
    {
        public List<Column> Columns = new List<Column>();
        public List<JArray> Rows = new List<JArray>();
        public int RowsAffected;
    }

    public class Data
    {
        private readonly string _file;

        public Data(string file)
        {
            _file = file;
        }

        /// <summary>
        /// The first entry of the file that names this procedure (or whose "sql" text the
        /// statement contains) and whose "params" all equal the values sent; else an empty result.
        /// </summary>
        public Result Find(string procedure, string sql, IDictionary<string, object> parameters)
        {
            // Statements are never run: each call reads the file afresh. A statement no entry
            // matches gets no columns, no rows and zero rows affected, where SQL Server would run
            // it or raise an error.
            var entries = JObject.Parse(File.ReadAllText(_file))["results"] as JArray ?? new JArray();
            foreach (JObject entry in entries)
            {
                var name = (string)entry["procedure"];
                var text = (string)entry["sql"];
                if (name != null && (procedure == null || !name.Equals(procedure, StringComparison.OrdinalIgnoreCase)))
                    continue;
                if (text != null && (sql == null || sql.IndexOf(text, StringComparison.OrdinalIgnoreCase) < 0))
                    continue;
                if (entry["params"] is JObject wanted && !wanted.Properties().All(p => Matches(p, parameters)))
                    continue;
                return new Result
                {
                    Columns = (entry["columns"] ?? new JArray()).Select(c => Column.Parse((string)c)).ToList(),
                    Rows = (entry["rows"] ?? new JArray()).Cast<JArray>().ToList(),
                    RowsAffected = (int?)entry["rowsAffected"] ?? 0
                };
            }
            return new Result();
        }

        private static bool Matches(JProperty wanted, IDictionary<string, object> parameters)
        {
            var key = parameters.Keys.FirstOrDefault(k => k.TrimStart('@').Equals(wanted.Name.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
            return key != null && Format(parameters[key]) == Format(((JValue)wanted.Value).Value);
        }

        public static string Format(object value)
        {
            switch (value)
            {
                case null: return "NULL";
                case DateTime date: return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                case byte[] bytes: return "0x" + BitConverter.ToString(bytes).Replace("-", "");
                case bool flag: return flag ? "1" : "0";
                case decimal number: return number.ToString("0.############", CultureInfo.InvariantCulture);
                default: return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }
}
