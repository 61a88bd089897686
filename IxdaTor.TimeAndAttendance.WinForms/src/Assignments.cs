using System;
using System.ComponentModel;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// The schedule or policy assignments of one employee, edited through the grid's buttons.
    /// Adding, editing or removing an assignment is an edit of the employee.
    /// </summary>
    [ToolboxItem(false)]
    public class Assignments : GridEdit
    {
        protected override Type GetEditObjectType()
        {
            return typeof(DbEmployee);
        }

        protected new virtual void Localize()
        {
        }

        protected override void OnLocalize(EventArgs e)
        {
            base.OnLocalize(e);
            Localize();
        }
    }
}
