/*
 * Declares three contracts. The first is a list of assignments that carries its XPO Session. The
 * second is an exception that can report the identifiers of objects still in use. The third is an
 * internal schema engine whose generic methods act on the table mapped by a PersistentObject type.
 * That engine adds, renames, drops and checks tables and columns. It also creates indexes, reads
 * one field of a row by ID and updates a field across rows.
 */
using DevExpress.Xpo;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using IxdaTor.Util;
using System;
using System.Xml.Serialization;

namespace IxdaTor.TimeAndAttendance.Core
{
	public interface IAssignmentsWithSession : IList
	{
		Session Session { get; set; }
	}

	public interface IObjectInUseException
	{
		String GetIdentifiersString(Int32 limit);
	}

	internal interface INativeEngine
	{
		Session Session { get; }
		bool AddColumn<TTable>(String propertyName) where TTable : PersistentObject;
		bool AddColumn<TTable>(String propertyName, Object setValue) where TTable : PersistentObject;
		/// <summary>
		/// The bool comes first so this overload differs from the one taking an Object value. A
		/// call such as AddColumn&lt;T&gt;("x", true) binds to the String, Object overload instead.
		/// </summary>
		bool AddColumn<TTable>(bool setDefaultValue, String propertyName) where TTable : PersistentObject;
		void AddTable<TTable>() where TTable : PersistentObject;
		bool ColumnExists<TTable>(String propertyName) where TTable : PersistentObject;
		void CreateIndex<TTable>(string propertyName) where TTable : PersistentObject;
		void DropColumn<TTable>(String fieldName) where TTable : PersistentObject;
		void DropColumns<TTable>(IEnumerable<String> fieldNames) where TTable : PersistentObject;
		void DropColumns<TTable>(params String[] fieldNames) where TTable : PersistentObject;
		void DropTable(String tableName);
		void RenameColumn<TTable>(String oldName, String newName) where TTable : PersistentObject;
		void RenameTable(String oldName, String newName);
		Object SelectScalar<TTable>(Int32 id, String fieldName) where TTable : PersistentObject;
		bool TableExists<TTable>() where TTable : PersistentObject;
		void Update<TTable>(String fieldName, Object value) where TTable : PersistentObject;
		void Update<TTable>(string fieldName, object value, object whereFieldEqualsValue) where TTable : PersistentObject;
	}
}
