/*
 * Lists every DbUser in Ws.Session with display name, description and e-mail. The columns are
 * created on the first data load, captioned by field name in OnLocalize, and bound on each load to
 * a new XPCollection of users.
 */
using System;
using DevExpress.Xpo;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// All users; the administrator shows under its display name and description.
	/// </summary>
	public class GridUsers : DataGrid
	{
		protected override void OnLocalize(EventArgs e)
		{
			this.Columns["DisplayName"].Caption        = Local.GetString("Nombre");
			this.Columns["DisplayDescription"].Caption = Local.GetString("Descripción");
			this.Columns["EMail"].Caption              = Local.GetString("Correo electrónico");

			base.OnLocalize(e);
		}

		protected override void OnSetDataSource(object sender, DataSourceEventArgs e)
		{
			if (this.Columns.Count == 0)
			{
				this.AddColumn("DisplayName");
				this.AddColumn("DisplayDescription");
				this.AddColumn("EMail");
			}

			// A new collection on every load means a reload shows users added or deleted since the
			// last one.
			e.DataSource = new XPCollection(Ws.Session, typeof(DbUser));

			base.OnSetDataSource(sender, e);
		}
	}
}
