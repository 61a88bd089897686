/*
 * Wraps a DAO Recordset behind a narrow surface: EOF and RecordCount, field values by name or by
 * position, and navigation and edit calls passed straight through. Writes follow DAO's sequence:
 * call Edit or AddNew, set values through an indexer, then call Update.
 */
using DAO;

namespace IxdaTor.TA1Updater
{
    internal class RecordsetWrapper
    {
        private readonly Recordset Recordset;

        public RecordsetWrapper(Recordset recordset)
        {
            Recordset = recordset;
        }
        public bool EOF
        {
            get
            {
                return Recordset.EOF;
            }
        }
        public int RecordCount
        {
            get
            {
                return Recordset.RecordCount;
            }
        }
        /// <summary>
        /// Reads and writes the field's Value; a write is saved only by a following Update, after
        /// Edit or AddNew.
        /// </summary>
        public object this[string fieldName]
        {
            get
            {
                return Recordset.Fields[fieldName].Value;
            }
            set
            {
                Recordset.Fields[fieldName].Value = value;
            }
        }
        public object this[int fieldIndex]
        {
            get
            {
                return Recordset.Fields[fieldIndex].Value;
            }
            set
            {
                Recordset.Fields[fieldIndex].Value = value;
            }
        }

        /// <summary>
        /// After Close the wrapped recordset can no longer be read or moved.
        /// </summary>
        public void Close()
        {
            Recordset.Close();
        }
        public void Edit()
        {
            Recordset.Edit();
        }
        public void MoveFirst()
        {
            Recordset.MoveFirst();
        }
        public void MoveNext()
        {
            Recordset.MoveNext();
        }
        public void Update()
        {
            Recordset.Update();
        }
        internal void AddNew()
        {
            Recordset.AddNew();
        }
    }
}
