// Stand-in for XPO written for this project: mapping attributes, value converters, exceptions and DB result types.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace DevExpress.Xpo
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class PersistentAttribute : Attribute
    {
        public PersistentAttribute() { }
        public PersistentAttribute(string mapTo) { MapTo = mapTo; }
        public string MapTo { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class NonPersistentAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class SizeAttribute : Attribute
    {
        public const int DefaultStringMappingFieldSize = 100;
        public const int Unlimited = -1;
        public SizeAttribute(int size) { Size = size; }
        public int Size { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class IndexedAttribute : Attribute
    {
        public IndexedAttribute() { AdditionalFields = new string[0]; }
        public IndexedAttribute(params string[] additionalFields) { AdditionalFields = additionalFields ?? new string[0]; }
        public bool Unique { get; set; }
        public ICollection<string> AdditionalFields { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class KeyAttribute : Attribute
    {
        public KeyAttribute() { }
        public KeyAttribute(bool autoGenerate) { AutoGenerate = autoGenerate; }
        public bool AutoGenerate { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class DelayedAttribute : Attribute
    {
        public DelayedAttribute() { }
        public DelayedAttribute(bool updateModifiedOnly) { UpdateModifiedOnly = updateModifiedOnly; }
        public bool UpdateModifiedOnly { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ValueConverterAttribute : Attribute
    {
        public ValueConverterAttribute(Type converterType) { ConverterType = converterType; }
        public Type ConverterType { get; }
        public Metadata.ValueConverter Converter => (Metadata.ValueConverter)Activator.CreateInstance(ConverterType);
    }

    /// <summary>
    /// An empty class in this stub. In XPO, XPObjectType is a persistent object that records a
    /// type's name and its assembly name.
    /// </summary>
    public class XPObjectType { }
}

namespace DevExpress.Xpo.Metadata
{
    public abstract class ValueConverter
    {
        public abstract Type StorageType { get; }
        public abstract object ConvertToStorageType(object value);
        public abstract object ConvertFromStorageType(object value);
    }

    /// <summary>Image stored as PNG bytes.</summary>
    public class ImageValueConverter : ValueConverter
    {
        public override Type StorageType => typeof(byte[]);
        public override object ConvertToStorageType(object value)
        {
            if (!(value is Image image)) return null;
            using (var stream = new MemoryStream())
            {
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return stream.ToArray();
            }
        }
        public override object ConvertFromStorageType(object value)
        {
            if (!(value is byte[] bytes) || bytes.Length == 0) return null;
            return Image.FromStream(new MemoryStream(bytes));
        }
    }
}

namespace DevExpress.Xpo.Metadata.Helpers { internal static class HelpersNamespace { } }

namespace DevExpress.Xpo.Exceptions
{
    public class CannotLoadObjectsException : Exception
    {
        public CannotLoadObjectsException(string message) : base(message) { }
    }
    public class TransactionSequenceException : Exception
    {
        public TransactionSequenceException(string message) : base(message) { }
    }
}

namespace DevExpress.Xpo.DB.Exceptions
{
    public class LockingException : Exception
    {
        public LockingException() : base("Cannot persist the object. It was modified or deleted (purged) by another application.") { }
    }
    public class SqlExecutionErrorException : Exception
    {
        public SqlExecutionErrorException(string sql, string parameters, Exception inner) : base("Executing Sql '" + sql + "' with parameters '" + parameters + "' exception '" + inner.Message + "'", inner) { Sql = sql; }
        public string Sql { get; }
    }
    public class SchemaCorrectionNeededException : SqlExecutionErrorException
    {
        public SchemaCorrectionNeededException(string sql, string parameters, Exception inner) : base(sql, parameters, inner) { }
    }
}

namespace DevExpress.Xpo.DB
{
    public enum AutoCreateOption { DatabaseAndSchema, SchemaOnly, None, SchemaAlreadyExists }
    public enum SortingDirection { Ascending, Descending }

    /// <summary>
    /// This stub holds only a table name. XPO's DBTable also carries columns, a primary key,
    /// indexes and foreign keys.
    /// </summary>
    public class DBTable
    {
        public DBTable(string name) { Name = name; }
        public string Name { get; }
    }

    public class SelectStatementResultRow
    {
        public SelectStatementResultRow(object[] values) { Values = values; }
        public object[] Values { get; }
    }

    public class SelectStatementResult
    {
        public SelectStatementResult(SelectStatementResultRow[] rows) { Rows = rows; }
        public SelectStatementResultRow[] Rows { get; }
    }

    public class SelectedData
    {
        public SelectedData(params SelectStatementResult[] resultSet) { ResultSet = resultSet; }
        public SelectStatementResult[] ResultSet { get; }
    }

    /// <summary>A delete of the rows of a class that match a criteria.</summary>
    public class ModificationStatement
    {
        /// <summary>
        /// In this stub, ModificationStatement is a concrete class built from a class info and a
        /// criteria. In XPO, it is an abstract base for insert, update and delete statements
        /// against a table.
        /// </summary>
        internal ModificationStatement(Metadata.XPClassInfo classInfo, Data.Filtering.CriteriaOperator criteria) { ClassInfo = classInfo; Criteria = criteria; }
        internal Metadata.XPClassInfo ClassInfo { get; }
        internal Data.Filtering.CriteriaOperator Criteria { get; }
        public int RecordsAffected { get; set; }
    }

    public class ModificationResult
    {
        public ModificationResult(int recordsAffected) { RecordsAffected = recordsAffected; }
        public int RecordsAffected { get; }
    }
}
