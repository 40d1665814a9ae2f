/*
 * Stand-in for the mobile-backend SDK's data object and its server: a class is kept as one JSON
 * file, an array of objects, in the folder named by the environment variable NCMB_STORE (default
 * "ncmb" in the working folder). Callbacks run at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace NCMB
{
    public class NCMBObject
    {
        private string className;
        private Dictionary<string, object> fields;

        public NCMBObject(string className) : this(className, new Dictionary<string, object>())
        {
        }

        internal NCMBObject(string className, Dictionary<string, object> fields)
        {
            this.className = className;
            this.fields = fields;
        }

        public object this[string key]
        {
            get { return fields.TryGetValue(key, out object value) ? value : null; }
            set { fields[key] = value; }
        }

        public void SaveAsync(NCMBCallback callback)
        {
            NCMBException error = null;
            try
            {
                List<Dictionary<string, object>> rows = Load(className);
                rows.Add(fields);
                Directory.CreateDirectory(Folder());
                File.WriteAllText(FileOf(className), JsonSerializer.Serialize(rows));
            }
            catch (Exception e)
            {
                error = new NCMBException(e);
            }
            if (callback != null) { callback(error); }
        }

        internal static List<Dictionary<string, object>> Load(string className)
        {
            if (!File.Exists(FileOf(className))) { return new List<Dictionary<string, object>>(); }
            List<Dictionary<string, JsonElement>> rows = JsonSerializer.Deserialize<List<Dictionary<string, JsonElement>>>(File.ReadAllText(FileOf(className)));
            return rows.Select((row) => { return row.ToDictionary((f) => { return f.Key; }, (f) => { return Value(f.Value); }); }).ToList();
        }

        // The callers store text and numbers.
        private static object Value(JsonElement e)
        {
            if (e.ValueKind == JsonValueKind.String) { return e.GetString(); }
            return e.TryGetInt64(out long l) ? (object)l : e.GetDouble();
        }

        private static string Folder()
        {
            return Environment.GetEnvironmentVariable("NCMB_STORE") ?? "ncmb";
        }

        private static string FileOf(string className)
        {
            return Path.Combine(Folder(), className + ".json");
        }
    }
}
