/*
 * Extends a DevExpress combo box so each entry is a ComboBoxItemEx carrying a value, an integer
 * key and display text. Callers can add entries from enums or arbitrary objects, and read or set
 * the selection by value or by integer key. Lookups go through ComboBoxItems and use Single, so
 * they expect exactly one matching entry. Adding the first entry selects it. Setting Value with no
 * match raises SetValueError, and the error is rethrown unless a handler marks it handled.
 */
using System;
using System.ComponentModel;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using IxdaTor.Util;

namespace IxdaTor.WinForms
{
	public class ComboBoxEx : ComboBoxEdit, IValuable, IValuable<object>
	{
		public ComboBoxEx()
		{
			// Hides the text box part, so the user can only pick listed entries and cannot type
			// free text.
			Properties.TextEditStyle = TextEditStyles.HideTextEditor;
		}

		public event EventHandler<HandledEventArgs> SetValueError;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedIntegerRepresentation
		{
			get
			{
				return SelectedComboBoxItem.IntegerRepresentation;
			}
			set
			{
				// Single throws InvalidOperationException if no entry or more than one entry has
				// this key; unlike Value, no SetValueError is raised here.
				SelectedItem = ComboBoxItems.Single(o => o.IntegerRepresentation == value);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object Value
		{
			get
			{
				return SelectedComboBoxItem?.Value;
			}
			set
			{
				try
				{
					if (value == null)
					{
						SelectedItem = ComboBoxItems.Single(o => o.Value == null);
					}
					else
					{
						// Matching uses the argument's own Equals, so the types must agree:
						// setting a boxed int 1 does not select an enum entry whose underlying
						// value is 1.
						SelectedItem = ComboBoxItems.Single(o => value.Equals(o.Value));
					}
				}
				catch (Exception e) when (e is NullReferenceException || e is InvalidOperationException)
				{
					// Handlers may set Handled to swallow the failure; otherwise the original
					// exception is rethrown with its stack intact.
					var handledEventArgs = new HandledEventArgs();
					OnSetValueError(handledEventArgs);
					if (!handledEventArgs.Handled)
					{
						throw;
					}
				}
			}
		}

		public System.Collections.Generic.IEnumerable<object> Values
		{
			get
			{
				// Projected lazily, so each enumeration reflects the entries present at that time.
				return ComboBoxItems.Select(o => o.Value);
			}
		}

		protected System.Collections.Generic.IEnumerable<ComboBoxItemEx> ComboBoxItems
		{
			get
			{
				return Properties.Items.Cast<ComboBoxItemEx>();
			}
		}

		private ComboBoxItemEx SelectedComboBoxItem
		{
			get
			{
				return SelectedItem as ComboBoxItemEx;
			}
		}

		public void AddItem(Enum @enum)
		{
			AddItem(@enum, string.Empty);
		}

		public void AddItem(Enum @enum, string text)
		{
			AddItem(@enum, @enum.ToInt(), text);
		}

		public void AddItem(Enum @enum, Func<Enum, string> toStringFunc)
		{
			if (toStringFunc == null)
			{
				throw new ArgumentNullException(nameof(toStringFunc));
			}
			AddItem(@enum, @enum.ToInt(), toStringFunc(@enum));
		}

		public void AddItem(object value, int integerRepresentation, string text)
		{
			AddItem(new ComboBoxItemEx(value, integerRepresentation, text));
		}

		public void AddItem(object value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(nameof(value));
			}
			// The key is the entry count before adding, so three plain adds get keys 0, 1 and 2;
			// mixed with enum entries this can duplicate a key and make key lookups throw.
			AddItem(new ComboBoxItemEx(value, ComboBoxItems.Count(), value.ToString()));
		}

		public void AddItems<TEnum>() where TEnum : Enum
		{
			AddItems<TEnum>(o => o.ToString());
		}

		public void AddItems<TEnum>(Func<Enum, string> toStringFunc) where TEnum : Enum
		{
			// Enum values compare by underlying value, so entries appear in numeric order rather
			// than declaration order.
			AddItems(Enum.GetValues(typeof(TEnum)).Cast<Enum>().OrderBy(o => o), toStringFunc);
		}

		public void AddItems<TEnum>(System.Collections.Generic.IEnumerable<TEnum> values, Func<Enum, string> toStringFunc) where TEnum : Enum
		{
			if (values == null)
			{
				throw new ArgumentNullException(nameof(values));
			}
			foreach (var enumValue in values)
			{
				var @enum = (Enum)enumValue;
				AddItem(@enum, toStringFunc);
			}
		}

		public void AddItems(System.Collections.IEnumerable values)
		{
			if (values == null)
			{
				throw new ArgumentNullException(nameof(values));
			}
			foreach (var value in values)
			{
				AddItem(value);
			}
		}

		public string GetItemText(int integerRepresentation)
		{
			return Item(integerRepresentation).Text;
		}

		public object GetValue()
		{
			return Value;
		}

		public virtual void OnSetValueError(HandledEventArgs e)
		{
			SetValueError?.Invoke(this, e);
		}

		public void SetItemText(Enum @enum, string text)
		{
			Item(@enum.ToInt()).Text = text;
		}

		public void SetItemText(int integerRepresentation, string text)
		{
			Item(integerRepresentation).Text = text;
		}

		public void SetValue(object value)
		{
			Value = value;
		}

		protected void AddItem(ComboBoxItemEx item)
		{
			Properties.Items.Add(item);
			// Selecting on the first add means a freshly filled combo starts with its first entry
			// selected rather than none.
			if (Properties.Items.Count == 1)
			{
				SelectedItem = Properties.Items[0];
			}
		}

		private ComboBoxItemEx Item(int integerRepresentation)
		{
			return ComboBoxItems.Single(o => o.IntegerRepresentation == integerRepresentation);
		}
	}

	public class ComboBoxItemEx
	{
		public ComboBoxItemEx(object value, int integerRepresentation, string text)
		{
			Value               = value;
			IntegerRepresentation = integerRepresentation;
			Text                = text;
		}

		public int IntegerRepresentation { get; set; }

		public string Text { get; set; }

		public object Value { get; set; }

		public override string ToString()
		{
			// The combo displays entries through ToString, so this text is what the user sees.
			return Text;
		}
	}
}
