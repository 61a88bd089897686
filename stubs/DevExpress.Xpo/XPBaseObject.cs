// Stand-in for XPO written for this project: the persistent base class with change notification and delayed members.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public interface IXPInvalidateableObject
    {
        bool IsInvalidated { get; }
    }

    /// <summary>
    /// This stub has only two change reasons, unlike XPO, whose ObjectChangeReason also lists edit
    /// reasons such as BeginEdit, EndEdit and CancelEdit.
    /// </summary>
    public enum ObjectChangeReason { PropertyChanged, Reset }

    public class ObjectChangeEventArgs : EventArgs
    {
        public ObjectChangeEventArgs(Session session, object obj, ObjectChangeReason reason, string propertyName, object oldValue, object newValue)
        {
            Session = session;
            Object = obj;
            Reason = reason;
            PropertyName = propertyName;
            OldValue = oldValue;
            NewValue = newValue;
        }
        public Session Session { get; }
        public object Object { get; }
        public ObjectChangeReason Reason { get; }
        public string PropertyName { get; }
        public object OldValue { get; }
        public object NewValue { get; }
    }

    public delegate void ObjectChangeEventHandler(object sender, ObjectChangeEventArgs e);

    [NonPersistent]
    public abstract class XPBaseObject : IXPInvalidateableObject, INotifyPropertyChanged
    {
        internal readonly Dictionary<XPMemberInfo, object> Snapshot = new Dictionary<XPMemberInfo, object>();
        internal readonly Dictionary<string, object> DelayedValues = new Dictionary<string, object>();

        protected XPBaseObject(Session session)
        {
            Session = session;
            IsNew = !Session.IsCreatingLoadedObject;
            IsLoading = !IsNew;
        }

        [Browsable(false)]
        public Session Session { get; }

        internal XPClassInfo ClassInfo => Session.GetClassInfo(this);

        internal bool IsNew { get; set; }
        internal bool IsDeleted { get; set; }
        internal bool IsLoading { get; set; }
        internal bool Modified { get; set; }
        internal int? LockValue { get; set; }
        internal object KeyCache { get; set; }
        internal bool IsInvalidated { get; set; }
        bool IXPInvalidateableObject.IsInvalidated => IsInvalidated || Session.IsDisposed;


        public event ObjectChangeEventHandler Changed;
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void Save() => Session.Save(this);

        public virtual void Delete() => Session.Delete(this);

        public virtual void Reload() => Session.Reload(this);

        public object GetMemberValue(string propertyName) => ClassInfo.GetMember(propertyName).GetValue(this);

        public void SetMemberValue(string propertyName, object newValue) => ClassInfo.GetMember(propertyName).SetValue(this, newValue);

        protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(propertyValueHolder, newValue)) return false;
            var oldValue = propertyValueHolder;
            propertyValueHolder = newValue;
            OnChanged(propertyName, oldValue, newValue);
            return true;
        }

        protected T GetDelayedPropertyValue<T>([CallerMemberName] string propertyName = null)
        {
            if (!DelayedValues.TryGetValue(propertyName, out var value))
            {
                if (IsNew || IsLoading) return default(T);
                value = Session.ReadDelayed(this, propertyName);
                DelayedValues[propertyName] = value;
            }
            return (T)value;
        }

        protected bool SetDelayedPropertyValue<T>(string propertyName, T newValue)
        {
            object oldValue = null;
            if (!IsLoading && !IsNew && !DelayedValues.ContainsKey(propertyName)) oldValue = GetDelayedPropertyValue<T>(propertyName);
            else DelayedValues.TryGetValue(propertyName, out oldValue);
            DelayedValues[propertyName] = newValue;
            if (Equals(oldValue, newValue)) return false;
            OnChanged(propertyName, oldValue, newValue);
            return true;
        }

        protected bool SetDelayedPropertyValue<T>(T newValue, [CallerMemberName] string propertyName = null) => SetDelayedPropertyValue(propertyName, newValue);

        protected virtual void OnChanged(string propertyName, object oldValue, object newValue)
        {
            if (IsLoading) return;
            Modified = true;
            Changed?.Invoke(this, new ObjectChangeEventArgs(Session, this, ObjectChangeReason.PropertyChanged, propertyName, oldValue, newValue));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnLoaded() { }
        protected virtual void OnDeleting() { }

        internal void CallOnLoaded() => OnLoaded();
        internal void CallOnDeleting() => OnDeleting();
    }
}
