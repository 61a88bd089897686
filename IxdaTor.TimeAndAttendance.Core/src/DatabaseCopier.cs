/*
 * Copies every table of a source database into a destination database whose schema is first
 * brought up to date, all inside one explicit transaction. Tables are copied in passes: a table is
 * copied only once every table it references has been copied. Each copied row's references are
 * remapped to the destination objects through a correspondence map, which is keyed by table type
 * and source ID. The destination IDs stored during the run are recorded, so that events can check
 * that their employee and source rows were stored. The caller can ask it to leave out employees
 * without an enabled time-clock status and their related rows, and to leave out events, and it
 * reports progress per table through a callback.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IxdaTor.Util;
using TimeClockStatus = IxdaTor.TimeAndAttendance.Core.EmployeeTimeClockStatuses;

namespace IxdaTor.TimeAndAttendance.Core
{
    public class DatabaseCopier
    {
        /// <summary>
        /// Cache of mapped table names by persistent type, filled lazily by GetTableName and kept
        /// across Copy calls.
        /// </summary>
        private readonly IDictionary<Type, string> TableNames = new Dictionary<Type, string>();

        /// <summary>
        /// Destination IDs stored during the current Copy, per table type; recreated at the start
        /// of each Copy and read by Store. A table type gets its entry only when that table starts
        /// copying.
        /// </summary>
        private Dictionary<Type, HashSet<int>> StoredIDs;

        /// <summary>
        /// If the cursor is not at column 0, for example after progress output, a line break is
        /// written first so that the red message starts on its own line.
        /// </summary>
        public static void PrintError(string message)
        {
			Console.ForegroundColor = ConsoleColor.Red;
			Console.WriteLine((Console.CursorLeft == 0 ? string.Empty : Environment.NewLine) + message);
			Console.ResetColor();
		}

        /// <summary>
        /// Called with (name, 0, 0) when a table starts, with a running count after each stored
        /// row, and with (n, n) when the table ends, where n is at least 1.
        /// </summary>
        public delegate void ProgressChangedDelegate(string tableName, int currentRecord, int totalRecords);

        public ProgressChangedDelegate ProgressChangedCallback { set; get; }

        /// <summary>
        /// Returns null on success, or a localized message if the source database has an
        /// unsupported version; copy errors surface as exceptions. If skipDisabledEmployees is
        /// true, only employees with an enabled time-clock status and their dependent rows are
        /// kept. If skipEvents is true, events, geo-events, imported events, temporary assignments
        /// and temporary schedules or policies are left out.
        /// </summary>
        public string Copy(Session sourceSession, Session destinationSession, bool skipDisabledEmployees, bool skipEvents)
        {
            // The version row is read from the single system record, and the copy is refused
            // before anything in the destination is touched.
            DbSystem systemData = sourceSession.GetByKey<DbSystem>(DatabaseFormat.IDSingle);
            if (systemData.Version != DatabaseFormat.ExpectedVersion) return Local.GetString("La base de datos a copiar tiene una versión no soportada.");

            // The destination gets every table first, as a new database does, so that the tables
            // left empty by the copy exist too.
            destinationSession.UpdateSchema(typeof(PersistentObject).Assembly);

            // Work list of tables still to copy; a table is removed from it once all of its rows
            // have been processed.
            List<Type> remainingTableTypes = DatabaseDescription.GetTableTypes().ToList();
            // For each table type, maps a source ID to its destination object, so that later
            // tables can swap source references for destination ones.
            var correspondenceMap = new Dictionary<Type, Dictionary<int, PersistentObject>>();
            StoredIDs = new Dictionary<Type, HashSet<int>>();

            // Every insert, including the employee ID gap reservations, runs in this transaction,
            // and the commit comes only after the last table.
            using (ExplicitTransaction transaction = new ExplicitTransaction(destinationSession))
            {
                // Each pass copies every table whose references are all satisfied; the passes
                // repeat until the list is empty.
                while (remainingTableTypes.Any())
                {
                    // The loop iterates over a snapshot, because tables are removed from
                    // remainingTableTypes inside it.
                    foreach (Type tableType in remainingTableTypes.ToArray())
                    {
                        // Properties that hold a reference to another persistent object, which
                        // must be remapped to destination objects.
                        var personProperties = DatabaseDescription.GetPersistentProperties(sourceSession, tableType).Where(o => o.MemberType.Is<PersistentObject>()).ToArray();
                        // Properties that hold assignment collections, whose policy or schedule
                        // IDs are remapped after cloning.
                        var valueProperties = DatabaseDescription.GetPersistentProperties(sourceSession, tableType).Where(o => o.MemberType.Is<IAssignmentsWithSession>()).ToArray();

                        // A table is deferred while any table it references is still in the work
                        // list. For example, a table that references employees waits until
                        // DbEmployee has been removed in an earlier pass or earlier in this pass.
                        if (!personProperties.IsEmpty() && !personProperties.All(o => !remainingTableTypes.Contains(o.MemberType))) continue;

                        // Event tables only put into the correspondence map the rows that other
                        // tables reference.
                        Type[] eventClassTypes = new Type[] { typeof(DbEvent), typeof(DbImportedEvent) };

                        string tableName = GetTableName(tableType);
                        StoredIDs.Add(tableType, new HashSet<int>());
                        if (ProgressChangedCallback != null) ProgressChangedCallback(tableName, 0, 0);

                        // Rows come back in ascending ID order, either as an array or as a cursor,
                        // and only these two shapes are counted.
                        IEnumerable persistentObjects = GetPersistentObjectsSortedById(sourceSession, tableType, skipDisabledEmployees, skipEvents);
                        int totalRecords;
                        if (persistentObjects is Array) totalRecords = (persistentObjects as Array).Length;
                        else if (persistentObjects is XPCursor) totalRecords = (persistentObjects as XPCursor).Count;
                        else throw new NotImplementedException();

                        int currentRecord = 0;
                        // For event tables, this holds the source event IDs referenced from any
                        // other table; for other tables it is null and is never read.
                        var referencedIDs = eventClassTypes.Contains(tableType) ? GetReferencedIDs(sourceSession, tableType) : null;

                        IEnumerator enumerator = persistentObjects.GetEnumerator();
                        // An error while casting one record is printed and the loop moves on to
                        // the next record; an error while fetching is printed and aborts the copy.
                        while (true)
                        {
                            try
                            {
                                // A failure while fetching the next row is printed and rethrown,
                                // which ends the whole copy before the commit.
                                if (!enumerator.MoveNext()) break;
                            }
                            catch (Exception ex)
                            {
                                PrintError(ex.Message);
                                throw;
                            }

                            PersistentObject sourcePersistentObject;
                            try
                            {
                                // A row that cannot be cast is printed and skipped, and the loop
                                // goes on to the next row.
                                sourcePersistentObject = (PersistentObject)enumerator.Current;
                            }
                            catch (Exception ex)
                            {
                                PrintError(ex.Message);
                                continue;
                            }

                            if (tableType == typeof(DbEmployee))
                            {
                                // Just to be sure we are assigning correct IDs to employees: every time there is a gap in the employee IDs, we must ensure the gap is also present in the destination table.
                                int sourceID = sourcePersistentObject.ID;
                                // This is the ID the destination should assign next. For example,
                                // with a destination max of 5 it is 6; for source ID 9, three
                                // filler rows take IDs 6, 7 and 8, and the clone then gets 9.
                                int lastInsertedID = destinationSession.Max<DbEmployee, int>(nameof(DbEmployee.ID), 0) + 1;
                                // If the destination is already past the source ID, the source ID
                                // cannot be kept, so the copy stops.
                                if (lastInsertedID > sourceID)
                                {
                                    throw new Exception("Old database id must never be greater than new database id");
                                }

                                // No filler rows are inserted when the IDs already line up
                                // (difference 0); Firebird connections get no filler rows at all.
                                int totalInsertions = sourceID - lastInsertedID;
                                for (int insertion = 0; insertion < totalInsertions; insertion++) // In order to respect the IDs, we must reserve database's element id
                                {
                                    if (destinationSession.Connection is MySql.Data.MySqlClient.MySqlConnection)
                                    {
                                        // On MySQL, an empty row takes the next auto-increment
                                        // value and is deleted again at once, leaving a gap in the
                                        // IDs.
                                        destinationSession.ExecuteNonQuery($"INSERT INTO `{tableName}` VALUES();");
                                        destinationSession.ExecuteNonQuery($"DELETE FROM `{tableName}` WHERE ID = LAST_INSERT_ID();");
                                    }
                                    else if (!(destinationSession.Connection is FirebirdSql.Data.FirebirdClient.FbConnection))
                                    {
                                        // On other engines, a row with default values is inserted
                                        // and the highest employee ID is then deleted, which
                                        // removes the filler row just added.
                                        destinationSession.ExecuteNonQuery($"INSERT INTO {tableName} DEFAULT VALUES;");
                                        destinationSession.ExecuteNonQuery($"DELETE FROM {tableName} WHERE ID = (SELECT max(ID) FROM Employee);");
                                    }
                                }
                            }

							PersistentObject destinationPersistentObject = sourcePersistentObject.CloneInAnotherSession(destinationSession, PersistentObjectCloneFlags.Delayed | PersistentObjectCloneFlags.Unique);
                            // Set when a reference cannot be resolved; the clone is then deleted
                            // and is not stored, counted or mapped.
                            bool skip = false;
                            foreach (var personProperty in personProperties)
                            {
                                PersistentObject sourceValue = (PersistentObject)personProperty.GetValue(sourcePersistentObject); // Valor en la otra base de datos, necesitamos el valor de esta base de datos
                                // A null reference is left as cloned.
                                if (sourceValue != null)
                                {
                                    // Some records might depend on elements that were removed, so we just skip them
                                    if (!correspondenceMap[personProperty.MemberType].ContainsKey(sourceValue.ID))
                                    {
                                        // The referenced source row was filtered out or not
                                        // copied, so this row cannot be copied either.
                                        PrintError($"Couldn't find {personProperty.MemberType.Name} with ID {sourceValue.ID}");
                                        destinationPersistentObject.Delete();
                                        skip = true;
                                        break;
                                    }
                                    PersistentObject destinationValue = correspondenceMap[personProperty.MemberType][sourceValue.ID];
                                    personProperty.SetValue(destinationPersistentObject, destinationValue);
                                }
                            }

                            if (!skip)
                            {
                                foreach (var valueProperty in valueProperties)
                                {
                                    IAssignmentsWithSession _destinationValue = (IAssignmentsWithSession)valueProperty.GetValue(destinationPersistentObject); // Valor en esta base de datos, necesitamos asignarle el nuevo valor
                                    // The collection's single generic argument decides which
                                    // correspondence table the stored IDs are translated through.
                                    // For example, a policy assignment with IDPolicy 7 gets the ID
                                    // of the destination object mapped from source policy 7.
                                    Type genericType = _destinationValue.GetType().GenericTypeArguments.Single();
                                    if (genericType == typeof(PolicyAssignment))
                                    {
                                        foreach (PolicyAssignment destinationValue in (_destinationValue as AssignmentsWithSession<PolicyAssignment>))
                                        {
                                            destinationValue.IDPolicy = correspondenceMap[typeof(DbPolicy)][destinationValue.IDPolicy].ID;
                                        }
                                    }
                                    else if (genericType == typeof(ScheduleAssignment))
                                    {
                                        foreach (ScheduleAssignment destinationValue in _destinationValue as AssignmentsWithSession<ScheduleAssignment>)
                                        {
                                            destinationValue.IDSchedule = correspondenceMap[typeof(DbSchedule)][destinationValue.IDSchedule].ID;
                                        }
                                    }
                                    else
                                    {
                                        // Only policy and schedule assignment collections are
                                        // supported.
                                        throw new NotImplementedException();
                                    }
                                }

                                // Events and imported events are saved through Store, which first
                                // checks that their employee and source were stored earlier in
                                // this copy.
                                DbEvent dbEvent = destinationPersistentObject as DbEvent;
                                if (dbEvent != null)
                                {
                                    Store(dbEvent, dbEvent.Employee, dbEvent.Source);
                                }
                                else
                                {
                                    DbImportedEvent dbImportedEvent = destinationPersistentObject as DbImportedEvent;
                                    if (dbImportedEvent != null)
                                    {
                                        Store(dbImportedEvent, dbImportedEvent.Employee, dbImportedEvent.Source);
                                    }
                                    else
                                    {
                                        // Other rows are stored directly without the dependency
                                        // check.
                                        destinationPersistentObject.Store();
                                    }
                                }

                                // Recorded so that Store can confirm that rows referencing this
                                // object point at something copied in this run.
                                StoredIDs[tableType].Add(destinationPersistentObject.ID);

								// Non-event rows are always mapped. Event rows are mapped only if
								// some other table references their source ID, which keeps the map
								// small for large event tables.
								if (!eventClassTypes.Contains(tableType) || referencedIDs.Contains(sourcePersistentObject.ID))
                                {
                                    AddToCorrespondenceMap(tableType, sourcePersistentObject.ID, destinationPersistentObject);
                                }

                                if (ProgressChangedCallback != null) ProgressChangedCallback(tableName, ++currentRecord, totalRecords);

                            }
                        }

                        (persistentObjects as IDisposable)?.Dispose();

						// Removing the table here lets later tables in the same pass, and in later
						// passes, treat it as available.
						remainingTableTypes.Remove(tableType);

                        // Reports completion even for an empty table, as 1 of 1 instead of 0 of 0.
                        if (ProgressChangedCallback != null) ProgressChangedCallback(tableName, Math.Max(totalRecords, 1), Math.Max(totalRecords, 1));
                    }
                }

                transaction.Commit();
            }

            return null;

            // Creates the inner map for a table type on first use. Dictionary.Add throws if the
            // same source ID is mapped twice.
            void AddToCorrespondenceMap(Type tableType, int sourceID, PersistentObject destinationObject)
            {
                if (!correspondenceMap.TryGetValue(tableType, out Dictionary<int, PersistentObject> outerDictionary))
                {
                    outerDictionary = correspondenceMap[tableType] = new Dictionary<int, PersistentObject>();
                }

                outerDictionary.Add(sourceID, destinationObject);
            }
        }

        /// <summary>
        /// Builds the row source for one table, with all rows sorted by ascending ID. DbSchedule
        /// and DbPolicy are filtered in memory and returned as arrays; every other table is
        /// returned as an XPCursor, filtered by a criteria string when one applies and by "true"
        /// otherwise.
        /// </summary>
        private IEnumerable GetPersistentObjectsSortedById(Session session, Type tableType, bool skipDisabledEmployees, bool skipEvents)
        {
            IEnumerable persistentObjects = null;
            // When disabled employees are kept, this flag makes the status comparison in each
            // filter irrelevant; when they are skipped, it leaves only the enabled-status test.
            bool skipNonTCEmployees = !skipDisabledEmployees;
            bool includeEvents = !skipEvents;
            string filterExpression = null;
            var sortProperty = new SortProperty(nameof(PersistentObject.ID), DevExpress.Xpo.DB.SortingDirection.Ascending);

            if (tableType == typeof(DbEmployee))
            {
                // With skipDisabledEmployees true, the flag part is false, so only employees whose
                // TimeClockStatus equals Enabled pass; with it false, every employee passes.
                filterExpression = $"{skipNonTCEmployees.StringValue()} || {nameof(DbEmployee.TimeClockStatus)} == {(int)TimeClockStatus.Enabled}";
            }
            else if (tableType == typeof(DbEvent))
            {
                // Events are dropped entirely when skipEvents is true; otherwise they are filtered
                // by their employee's status in the same way as employees.
                filterExpression = 
                    $"{includeEvents.StringValue()} && ({skipNonTCEmployees.StringValue()} || {nameof(DbEvent.Employee)}.{nameof(DbEmployee.TimeClockStatus)} == {(int)TimeClockStatus.Enabled})";
            }
            else if (tableType == typeof(DbSchedule))
            {
                // Temporary schedules are kept only when events are included; non-temporary ones
                // are always kept.
                using (XPCollection<DbSchedule> schedules1 = session.GetCollection<DbSchedule>(o => includeEvents || !o.Temporary))
                {
                    if (skipDisabledEmployees && schedules1.Count > 0)
                    {
                        using (XPCollection<DbTemporaryScheduleAssignment> temporaryScheduleAssignments = session.GetCollection<DbTemporaryScheduleAssignment>())
                        {
                            // Schedules that temporary assignments of disabled employees point to
                            // are left out.
                            var idSSchedulesToSkip = new HashSet<int>(temporaryScheduleAssignments.Where(o => o.Employee.TimeClockStatusDisabled).Select(o => o.Schedule.ID));
                            persistentObjects = schedules1.Cast<DbSchedule>().Where(o => !idSSchedulesToSkip.Contains(o.ID)).OrderBy(o => o.ID).ToArray();
                        }
                    }
                    else
                    {
                        persistentObjects = schedules1.OrderBy(o => o.ID).ToArray();
                    }
                }
            }
            else if (tableType == typeof(DbTemporaryScheduleAssignment))
            {
                filterExpression = 
                    $"{includeEvents.StringValue()} && ({skipNonTCEmployees.StringValue()} || {nameof(DbTemporaryScheduleAssignment.Employee)}.{nameof(DbEmployee.TimeClockStatus)} == {(int)TimeClockStatus.Enabled})";
            }
            else if (tableType == typeof(DbPolicy))
            {
                // Same rules as for schedules: temporary policies need events included, and
                // policies used by temporary assignments of disabled employees are dropped.
                using (XPCollection<DbPolicy> policies = session.GetCollection<DbPolicy>(o => includeEvents || !o.Temporary))
                {
                    if (skipDisabledEmployees && policies.Count > 0)
                    {
                        using (XPCollection<DbTemporaryPolicyAssignment> temporaryPolicyAssignments = session.GetCollection<DbTemporaryPolicyAssignment>())
                        {
                            var idSPolicysToSkip = new HashSet<int>(temporaryPolicyAssignments.Where(o => o.Employee.TimeClockStatusDisabled).Select(o => o.Policy.ID));
                            persistentObjects = policies.Cast<DbPolicy>().Where(o => !idSPolicysToSkip.Contains(o.ID)).OrderBy(o => o.ID).ToArray();
                        }
                    }
                    else
                    {
                        persistentObjects = policies.OrderBy(o => o.ID).ToArray();
                    }
                }
            }
            else if (tableType == typeof(DbTemporaryPolicyAssignment))
            {
                filterExpression =
                    $"{includeEvents.StringValue()} && ({skipNonTCEmployees.StringValue()} || {nameof(DbTemporaryPolicyAssignment.Employee)}.{nameof(DbEmployee.TimeClockStatus)} == {(int)TimeClockStatus.Enabled})";
            }
            else if (tableType == typeof(DbPermission))
            {
                filterExpression = $"{skipNonTCEmployees.StringValue()} || {nameof(DbPermission.Employee)}.{nameof(DbEmployee.TimeClockStatus)} == {(int)TimeClockStatus.Enabled}";
            }
            else if (tableType == typeof(DbImportedEvent))
            {
                filterExpression =
                    $"{includeEvents.StringValue()} && ({skipNonTCEmployees.StringValue()} || {nameof(DbImportedEvent.Employee)}.{nameof(DbEmployee.TimeClockStatus)} == {(int)TimeClockStatus.Enabled})";
            }
            else if (tableType == typeof(DbGeoEvent))
            {
                // Geo-events are filtered through their event's employee, two references deep.
                filterExpression = $"{includeEvents.StringValue()} && ({skipNonTCEmployees.StringValue()} || {nameof(DbGeoEvent.Event)}.{nameof(DbEvent.Employee)}.{nameof(DbEmployee.TimeClockStatus)} == {(int)TimeClockStatus.Enabled})";
            }
            else if (tableType == typeof(DbMessage))
            {
                filterExpression = $"{skipNonTCEmployees.StringValue()} || {nameof(DbMessage.Employee)}.{nameof(DbEmployee.TimeClockStatus)} == {(int)TimeClockStatus.Enabled}";
            }

            // A criteria string takes precedence; the "true" criteria is used only for tables that
            // have no filter and no in-memory array.
            if (filterExpression != null)
            {
                persistentObjects = new XPCursor(session,
					tableType,
					CriteriaOperator.Parse(filterExpression), sortProperty);
            }
            else if (persistentObjects == null)
            {
                persistentObjects = new XPCursor(session,
                    tableType,
                    CriteriaOperator.Parse("true"), sortProperty);
            }

            return persistentObjects;
        }

        /// <summary>
        /// Collects every ID of tableType that is referenced from any other table. For each
        /// persistent property of that type, it reads the key of the referenced object through an
        /// XPView column and keeps the non-null values. For example, the Event property of
        /// DbGeoEvent contributes the IDs of events that have geo-events.
        /// </summary>
        private HashSet<int> GetReferencedIDs(Session session, Type tableType)
        {
            var referencedIDs = new HashSet<int>();

            foreach (Type t in DatabaseDescription.GetTableTypes().Where(o => o != tableType))
            {
                foreach (var member in DatabaseDescription.GetPersistentProperties(session, t).Where(o => o.MemberType == tableType))
                {
                    using (var view = new XPView(session, t))
                    {
                        // The view has this single column, so o[0] below is the referenced
                        // object's key.
                        view.AddProperty(DatabaseDescription.KeyPropertyName + member.Name, member.Name + "." + DatabaseDescription.KeyPropertyName);
                        referencedIDs.UnionWith(view.Cast<ViewRecord>().Where((ViewRecord o) => o[0] != null).Select(o => (int)o[0]));
                    }
                }
            }

            return referencedIDs;
        }

        /// <summary>
        /// Resolves the mapped table name once per type and serves repeat calls from TableNames.
        /// </summary>
        private string GetTableName(Type tableType)
        {
            if (!TableNames.TryGetValue(tableType, out string tableName))
            {
                tableName = DatabaseDescription.GetMapTo(tableType);
                TableNames.Add(tableType, tableName);
            }

            return tableName;
        }

        /// <summary>
        /// Saves an object only if every non-null object passed to check has its ID in StoredIDs
        /// under its runtime type; otherwise RequiredObjectMissingException is thrown and nothing
        /// is saved. The checked type must already have an entry, which Copy adds when that table
        /// starts.
        /// </summary>
        private void Store(PersistentObject persistentObject, params PersistentObject[] persistentObjectsToCheck)
        {
			persistentObject.Fix();

            foreach (PersistentObject persistentObjectToCheck in persistentObjectsToCheck)
            {
                if (persistentObjectToCheck != null)
                {
                    Type tableType = persistentObjectToCheck.GetType();
                    int ID = persistentObjectToCheck.ID;

                    if (!StoredIDs[tableType].Contains(ID))
                    {
                        throw new RequiredObjectMissingException();
                    }
                }
            }

            persistentObject.Save();
        }
    }
}
