/*
 * A two-choice radio group that maps a bool to the selected index through To0or1. Value, the
 * indexer and the object-based GetValue/SetValue all convert through that one mapping. The items
 * are added only at run time.
 */
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using IxdaTor.Util;

namespace IxdaTor.WinForms
{
	/// <summary>
	///     二択を表すラジオボタンのコントロール。
	/// </summary>
	public class BooleanRadioGroup : RadioGroupEx, IHelpableControl, IValuable<bool>
	{
		public BooleanRadioGroup()
		{
			if (Runtime.IsRunning())
			{
				// ↑デザイナーでの初期化を防ぐための判定。

				AddValue(false.To0or1(), true);
				AddValue(true.To0or1());
			}
		}

		/// <summary>
		///     選択値を取得・設定する。
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Value
		{
			// Any index other than the one true maps to reads as false, including -1 when nothing
			// is selected.
			get { return (SelectedIndex == true.To0or1()); }
			set { SelectedIndex = value.To0or1(); }
		}

		/// <summary>
		/// The key is unboxed to bool, so a non-bool key throws InvalidCastException and a null key
		/// throws NullReferenceException.
		/// </summary>
		public RadioGroupItem this[object value] { get { return Properties.Items[((bool)value).To0or1()]; } }

		#region IValuable 実装

		public override object GetValue()
		{
			return Value;
		}

		public override void SetValue(object value)
		{
			Value = (bool)value;
		}

		#endregion IValuable 実装
	}
}
