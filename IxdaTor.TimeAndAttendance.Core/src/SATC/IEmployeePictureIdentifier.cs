namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    /// <summary>
    /// A device that shows the employee's picture along with the name it receives.
    /// </summary>
    public interface IEmployeePictureIdentifier : IEmployeeIdentifier
    {
    }
}
