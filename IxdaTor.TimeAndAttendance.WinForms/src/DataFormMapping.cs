/*
 * Copies values between the controls of a FormBase and the public properties of an IDataItem,
 * pairing each control with a property by its name minus the control-type prefix, or by group
 * identifier for radio and flag check edits. GetMappableControls filters the form's controls
 * through IsMappable, which caches per control type whether it qualifies. FormToObject reads each
 * control's value according to its kind, converts it toward the property type and sets it, while
 * ObjectToForm reads members by name and pushes them into the controls. Properties marked
 * NonPersistent take part only when also marked FormPersistent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using IxdaTor.Util;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;
using System.Reflection;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	public static class DataFormMapping
	{
		/* The purpose of this class is to decide whether some Control should be mapped to a property of a (Data)object on a form.
		 * Controls which are mapped to certain properties must follow a name convention in the designer,
		 * where the prefix of the component must equal the type name, for example "TextEdit".
		 * Then the 'Name' of the Component without the prefix should be equal to the name of the property.
		 */
		private static readonly IDictionary<Type, (Type ControlType, bool IsMappable)> KnownControlTypes;

		/// <summary>
		/// The cache starts empty and is filled one control type at a time by IsMappable.
		/// </summary>
		static DataFormMapping()
		{
			KnownControlTypes = new Dictionary<Type, (Type, bool)>();

			MappableControlTypes = new Type[]
			{
				typeof(CheckEdit),
				typeof(IValuable),
				typeof(TextEdit)
			};
		}

		/// <summary>
		/// A control qualifies when its type is or derives from one of these, or implements
		/// IValuable.
		/// </summary>
		private static Type[] MappableControlTypes { get; }

		public static void FormToObject(IDataItem destination, FormBase source)
		{
			// Passes an empty exclusion list so every mappable control is considered.
			FormToObject(destination, source, Array.Empty<Control>());
		}

		public static void FormToObject(IDataItem destination, FormBase source, IEnumerable<Control> excludedControls)
		{
			if (destination == null)
			{
				throw new ArgumentNullException(nameof(destination));
			}

			object value = null;

			var destinationType = destination.GetType();
			var bindingFlags = BindingFlags.Instance | BindingFlags.Public;
			// Properties inherited from a base class are included, so they are written when a
			// control's name matches them.
			IEnumerable<PropertyInfo> destinationProperties =  destinationType.GetProperties(bindingFlags)
				.Where(o => o.GetSetMethod() != null);

			// Excluded controls are matched with Contains, so they must be the same instances the
			// form returns.
			var controls = GetMappableControls(source)
				.Where(o => !excludedControls.Contains(o));
			foreach (var control in controls)
			{
				var propertyName = GetPropertyNameRelatedToControl(control);

				// Controls whose derived name matches no writable property are skipped silently.
				var destinationProperty = destinationProperties.Where(o => o.Name == propertyName)
					.SingleOrDefault();
				if (destinationProperty == null)
				{
					continue;
				}

				if (!destinationProperty.IsAttributeDefined<NonPersistentAttribute>() || destinationProperty.IsAttributeDefined<FormPersistentAttribute>())
				{
					if (control is IControlGroupItem item)
					{
						// Group members read the selected int of the whole group from their form,
						// so every control of one group writes the same value.
						value = ControlGroupHelper.GetSelectedValue<int>((Control)control.FindForm(), item.GroupIdentifier);
					}
					else if (control is IValuable valuable)
					{
						value = valuable.GetValue();
					}
					else if (control is DateEdit || control is SpinEdit || control is TimeEdit)
					{
						// These editors are tested before CheckEdit and TextEdit, which they
						// derive from, so their EditValue is passed on untouched instead of their
						// Text, and its runtime type decides which conversion below applies.
						value = ((BaseEdit)control).EditValue;
					}
					else if (control is CheckEdit check)
					{
						value = check.Checked;
					}
					else if (control is TextEdit text)
					{
						value = text.Text;
					}
					else
					{
						throw new NotImplementedException("Not implemented for control of type " + control.GetType().Name);
					}

					if (destinationProperty.PropertyType.IsEnum)
					{
						// Enum properties receive the value converted to the enum's underlying
						// type, so a group selection of 2 is passed on as the integer 2.
						value = Convert.ChangeType(value, destinationProperty.PropertyType.GetEnumUnderlyingType(),
							System.Globalization.CultureInfo.InvariantCulture);
					}
					else if (destinationProperty.PropertyType == typeof(int) && value is string)
					{
						// Text is parsed with the invariant culture: "42" becomes 42, while empty
						// or non-numeric text throws FormatException.
						value = int.Parse((string)value, System.Globalization.CultureInfo.InvariantCulture);
					}
                    else if (value is decimal && destinationProperty.PropertyType != typeof(decimal))
                    {
                        // When we save from form (editpanel) and decimal values are filled
                        // our numbers doesn't have correct data type. This is because we got this problem:
                        // https://www.devexpress.com/Support/Center/Question/Details/A3272
						// By default DevExpress convert numbers of decimal data type.
						// With this we convert them to the correct data type.
                        value = Convert.ChangeType(value, Nullable.GetUnderlyingType(destinationProperty.PropertyType) ?? destinationProperty.PropertyType, System.Globalization.CultureInfo.CurrentCulture);
                    }

					// Every branch above assigns value or throws, so nothing from an earlier
					// control reaches this assignment.
					destinationProperty.SetValue(destination, value, null);
				}
			}
		}

		public static IEnumerable<Control> GetMappableControls(FormBase form)
		{
			return form.GetAllControls()
				.Where(o => IsMappable(o));
		}

		public static string GetNameWithoutPrefix(Control control)
		{
			if (control == null)
			{
				throw new ArgumentNullException(nameof(control));
			}

			var typeName = control.GetType().Name;

			// A control without a name yields an empty property name instead of failing the prefix
			// check.
			if (control.Name.Length == 0)
			{
				return control.Name;
			}

			void throwInvalidPrefixException() => throw new InvalidOperationException($"The prefix for control {control.Name} must be {typeName}");

			// The name must be strictly longer than the type name: a TextEdit named "TextEdit"
			// throws, as does one named "Edit1".
			if (control.Name.Length <= typeName.Length)
			{
				throwInvalidPrefixException();
			}
			else if (!control.Name.Substring(0, typeName.Length).EqualsIgnoreCase(typeName))
			{
				throwInvalidPrefixException();
			}

			// The prefix is the runtime type's short name, so a TextEdit named "TextEditFirstName"
			// maps to "FirstName", while a subclass of TextEdit needs its own class name as
			// prefix.
			return control.Name.Substring(typeName.Length);
		}

		public static string GetPropertyNameRelatedToControl(Control control)
		{
			// Radio and flag check edits map by GroupIdentifier instead of by name, so all
			// controls of one group share one property.
			if (control is RadioCheckEdit radioCheckEdit)
			{
				return radioCheckEdit.GroupIdentifier;
			}
			else if (control is FlagsCheckEdit checkEdit)
			{
				return checkEdit.GroupIdentifier;
			}

			return GetNameWithoutPrefix(control);
		}

		public static void ObjectToForm(FormBase destination, IDataItem source)
		{
			if (source == null)
			{
				throw new ArgumentNullException(nameof(source));
			}

			// OrderBy is stable and puts IValuable controls after all others, keeping the form's
			// order within each part.
			var controls = GetMappableControls(destination)
				.OrderBy(o => o is IValuable ? 1 : 0);

			var sourceType = source.GetType();
			foreach (var control in controls)
			{
				var propertyName = GetPropertyNameRelatedToControl(control);

				if (!sourceType.IsAttributeOfMemberDefined<NonPersistentAttribute>(propertyName) || sourceType.IsAttributeOfMemberDefined<FormPersistentAttribute>(propertyName))
				{
					var value = source.GetMemberValue(propertyName);

					if (control is IControlGroupItem item)
					{
						// The member must hold an int here; a null or another type fails the
						// unboxing cast, as does anything but a bool for CheckEdit below.
						ControlGroupHelper.SelectValue<int>((Control)control.FindForm(), item.GroupIdentifier, (int)value);
					}
					else if (control is IValuable valuable)
					{
						valuable.SetValue(value);
					}
					else if (control is DateEdit || control is SpinEdit || control is TimeEdit)
					{
						((BaseEdit)control).EditValue = value;
					}
					else if (control is CheckEdit check)
					{
						check.Checked = (bool)value;
					}
					else if (control is TextEdit text)
					{
						// A member marked Secure on a new PersistentObject is shown blank rather
						// than with its current value.
						if (source.GetType().IsAttributeOfMemberDefined<SecureAttribute>(propertyName) && source is PersistentObject persistentSource && persistentSource.IsNew)
						{
							text.Text = String.Empty;
						}
						else
						{
							// Null members display as an empty string.
							text.Text = value?.ToString() ?? String.Empty;
						}
					}
					else
					{
						throw new NotImplementedException("Not implemented for control of type " + control.GetType().Name);
					}
				}
			}
		}

		private static bool IsMappable(Control control)
		{
			var controlType = control.GetType();

			// Results are cached per exact runtime type, so each type is tested against
			// MappableControlTypes only once.
			if (KnownControlTypes.TryGetValue(controlType, out var value))
			{
				return value.IsMappable;
			}

			foreach (var mappableControlType in MappableControlTypes)
			{
				// Derived types count, so a ButtonEdit qualifies through TextEdit, but
				// HyperLinkEdit is rejected despite being a TextEdit.
				if (mappableControlType.IsAssignableFrom(controlType) && controlType != typeof(HyperLinkEdit))
				{
					value = (controlType, true);
					break;
				}
			}

			// When nothing matched, value still holds the default (null, false) left by the failed
			// lookup, so the type is recorded as not mappable.
			if (value.ControlType == null && !value.IsMappable)
			{
				value = (controlType, false);
			}

			KnownControlTypes.Add(controlType, value);

			return value.IsMappable;
		}
	}
}
