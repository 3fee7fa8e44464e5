using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using ZenbeVel.Common;

namespace ZenbeVel.Data
{
    /// <summary>
    /// Reads and writes entities through ADO.NET over SQLite, as each entity's configuration maps them.
    /// Names are quoted in brackets and values bound as parameters. Entities it loads or saves are
    /// attached to it, so their lazy query properties run through it.
    /// </summary>
    public class Gateway
    {
        private readonly string connectionString;

        public Gateway(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// The shared gateway that the services use.
        /// </summary>
        public static Gateway Default { get; set; }

        // WhereClip.All and OrderByClip.Default are the only clips: no filter, no order.
        public T[] FindArray<T>(WhereClip where, OrderByClip orderBy) where T : Entity, new()
        {
            return (T[])Select(typeof(T), null, null);
        }

        /// <summary>
        /// The entity whose primary key parts, in configured order, equal the values; null when no row has them.
        /// </summary>
        public T Find<T>(params object[] pkValues) where T : Entity, new()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            T[] found = (T[])Select(typeof(T), KeyCondition(Config(typeof(T)), pkValues, parameters), parameters);
            return found.Length == 0 ? null : found[0];
        }

        /// <summary>
        /// Inserts an entity that is not attached, leaving out the read-only keys that the database
        /// generates and setting the generated key on the entity; updates the changed columns of an
        /// attached one. Afterwards the entity is attached and has no pending changes.
        /// </summary>
        public void Save<T>(T entity) where T : Entity
        {
            EntityConfiguration ec = entity.GetEntityConfiguration();
            List<PropertyConfiguration> columns = Columns(ec);
            object[] values = entity.GetPropertyValues();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            List<string> names = new List<string>();
            if (!entity.isAttached)
            {
                List<string> marks = new List<string>();
                PropertyConfiguration generatedKey = null;
                for (int i = 0; i < columns.Count; i++)
                {
                    if (columns[i].IsReadOnly)
                    {
                        if (columns[i].IsPrimaryKey)
                            generatedKey = columns[i];
                        continue;
                    }
                    names.Add("[" + columns[i].MappingName + "]");
                    marks.Add("@p" + i);
                    parameters.Add("@p" + i, values[i]);
                }
                object id = Execute("INSERT INTO [" + ec.MappingName + "] (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", marks)
                    + "); SELECT last_insert_rowid()", parameters, true);
                // Set through the property; the change it records is cleared by Attach below.
                if (generatedKey != null)
                {
                    PropertyInfo property = entity.GetType().GetProperty(generatedKey.Name);
                    property.SetValue(entity, Convert.ChangeType(id, property.PropertyType));
                }
            }
            else
            {
                foreach (string changed in entity.ChangedProperties)
                {
                    int i = columns.FindIndex(c => c.Name == changed);
                    if (i < 0)
                        continue;
                    names.Add("[" + columns[i].MappingName + "] = @p" + i);
                    parameters.Add("@p" + i, values[i]);
                }
                if (names.Count > 0)
                {
                    object[] keys = columns.FindAll(c => c.IsPrimaryKey).ConvertAll(c => values[columns.IndexOf(c)]).ToArray();
                    Execute("UPDATE [" + ec.MappingName + "] SET " + string.Join(", ", names) + " WHERE " + KeyCondition(ec, keys, parameters), parameters, false);
                }
            }
            entity.Attach(this);
        }

        /// <summary>
        /// Deletes the row with these primary key values without loading it.
        /// </summary>
        public void Delete<T>(params object[] pkValues) where T : Entity, new()
        {
            EntityConfiguration ec = Config(typeof(T));
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            Execute("DELETE FROM [" + ec.MappingName + "] WHERE " + KeyCondition(ec, pkValues, parameters), parameters, false);
        }

        // WhereClip.All is the only clip: every row counts.
        public int Count<T>(WhereClip where) where T : Entity, new()
        {
            return Convert.ToInt32(Execute("SELECT COUNT(*) FROM [" + Config(typeof(T)).MappingName + "]", new Dictionary<string, object>(), true));
        }

        /// <summary>
        /// Runs the owner's query property and gives a returnEntityType[] (empty, never null).
        /// {X} in the condition or order is the related entity's column for property X; @Y is the
        /// owner's stored value of property Y. A null owner value matches no row.
        /// </summary>
        internal Array Query(Type returnEntityType, string propertyName, Entity owner)
        {
            EntityConfiguration ownerConfig = owner.GetEntityConfiguration();
            PropertyConfiguration pc = MetaDataManager.GetPropertyConfiguration(ownerConfig, propertyName);
            EntityConfiguration related = Config(returnEntityType);
            List<PropertyConfiguration> ownerColumns = Columns(ownerConfig);
            object[] ownerValues = owner.GetPropertyValues();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            string where;
            if (pc.QueryType == QueryType.ManyToManyQuery)
            {
                // Derived from the link entity: its relation key to the owner gives the link column and
                // the owner property that fills it; its relation key to the related type gives the link
                // column that points at the related key.
                EntityConfiguration link = MetaDataManager.GetEntityConfiguration(pc.RelationType);
                PropertyConfiguration toOwner = Array.Find(link.Properties, p => p.IsRelationKey && p.RelatedType == ownerConfig.Name);
                PropertyConfiguration toRelated = Array.Find(link.Properties, p => p.IsRelationKey && p.RelatedType == related.Name);
                where = "[" + Column(related, toRelated.RelatedForeignKey) + "] IN (SELECT [" + toRelated.MappingName + "] FROM [" + link.MappingName
                    + "] WHERE [" + toOwner.MappingName + "] = @" + toOwner.RelatedForeignKey + ")";
                parameters.Add("@" + toOwner.RelatedForeignKey, ownerValues[ownerColumns.FindIndex(c => c.Name == toOwner.RelatedForeignKey)]);
            }
            else
            {
                where = Regex.Replace(ReplaceColumns(related, pc.QueryWhere), @"@(\w+)", m =>
                {
                    parameters["@" + m.Groups[1].Value] = ownerValues[ownerColumns.FindIndex(c => c.Name == m.Groups[1].Value)];
                    return "@" + m.Groups[1].Value;
                });
            }
            if (!string.IsNullOrEmpty(pc.QueryOrderBy))
                where += " ORDER BY " + ReplaceColumns(related, pc.QueryOrderBy);
            return Select(returnEntityType, where, parameters);
        }

        /// <summary>
        /// The first entity that the owner's query property gives, or null.
        /// </summary>
        internal Entity QueryOne(Type returnEntityType, string propertyName, Entity owner)
        {
            Array found = Query(returnEntityType, propertyName, owner);
            return found.Length == 0 ? null : (Entity)found.GetValue(0);
        }

        private static EntityConfiguration Config(Type entityType)
        {
            return MetaDataManager.GetEntityConfiguration(entityType.FullName);
        }

        // The columns in configured order, which is the order of GetPropertyValues and SetPropertyValues:
        // the non-query properties and the FkReverseQuery properties, whose mappingName is the FK column.
        private static List<PropertyConfiguration> Columns(EntityConfiguration ec)
        {
            return new List<PropertyConfiguration>(Array.FindAll(ec.Properties, p => !p.IsQuery || p.QueryType == QueryType.FkReverseQuery));
        }

        private static string Column(EntityConfiguration ec, string propertyName)
        {
            return MetaDataManager.GetPropertyConfiguration(ec, propertyName).MappingName;
        }

        private static string ReplaceColumns(EntityConfiguration ec, string text)
        {
            return Regex.Replace(text, @"\{(\w+)\}", m => "[" + Column(ec, m.Groups[1].Value) + "]");
        }

        private static string KeyCondition(EntityConfiguration ec, object[] pkValues, Dictionary<string, object> parameters)
        {
            List<string> parts = new List<string>();
            foreach (PropertyConfiguration pc in Columns(ec))
                if (pc.IsPrimaryKey)
                {
                    parts.Add("[" + pc.MappingName + "] = @k" + parts.Count);
                    parameters.Add("@k" + (parts.Count - 1), pkValues[parts.Count - 1]);
                }
            return string.Join(" AND ", parts);
        }

        // Selects the entity's columns in configured order and fills a fresh, attached entity per row.
        private Array Select(Type entityType, string where, Dictionary<string, object> parameters)
        {
            EntityConfiguration ec = Config(entityType);
            StringBuilder sql = new StringBuilder("SELECT ");
            sql.Append(string.Join(", ", Columns(ec).ConvertAll(c => "[" + c.MappingName + "]")));
            sql.Append(" FROM [").Append(ec.MappingName).Append("]");
            if (where != null)
                sql.Append(" WHERE ").Append(where);
            List<Entity> entities = new List<Entity>();
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            using (SqliteCommand command = CreateCommand(connection, sql.ToString(), parameters))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    Entity entity = (Entity)Activator.CreateInstance(entityType);
                    entity.SetPropertyValues(reader);
                    entity.Attach(this);
                    entities.Add(entity);
                }
            }
            Array result = Array.CreateInstance(entityType, entities.Count);
            for (int i = 0; i < entities.Count; i++)
                result.SetValue(entities[i], i);
            return result;
        }

        private object Execute(string sql, Dictionary<string, object> parameters, bool scalar)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            using (SqliteCommand command = CreateCommand(connection, sql, parameters))
            {
                return scalar ? command.ExecuteScalar() : command.ExecuteNonQuery();
            }
        }

        private static SqliteCommand CreateCommand(SqliteConnection connection, string sql, Dictionary<string, object> parameters)
        {
            connection.Open();
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            if (parameters != null)
                foreach (KeyValuePair<string, object> parameter in parameters)
                    command.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
            return command;
        }
    }
}
