/*
 * Wraps a DeviceResult code as the outcome of a device operation. It offers shared Success and
 * Error instances, a bool shortcut, and text descriptions obtained by casting the code to
 * DeviceResultInfo. The generic subclass also carries a returned value, which is default(T) when
 * only the code is given.
 */
namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public class DeviceOperationResult
    {
        public static DeviceOperationResult Success { get; } = new DeviceOperationResult(SATC.DeviceResult.Success);

        public static DeviceOperationResult Error { get; } = new DeviceOperationResult(SATC.DeviceResult.Error);

        public DeviceOperationResult(DeviceResult deviceResult)
        {
            this.DeviceResult = deviceResult;
        }

        /// <summary>
        /// True maps to Success and false to Error, so this constructor can produce no other code.
        /// </summary>
        public DeviceOperationResult(bool success)
        {
            this.DeviceResult = success ? DeviceResult.Success : DeviceResult.Error;
        }

        public DeviceResult DeviceResult { get; }

        /// <summary>
        /// Only the Success code counts here, so every other code gives false, not just Error.
        /// </summary>
        public bool IsSuccess => DeviceResult == DeviceResult.Success;

        public string LongDescription => ((DeviceResultInfo)this.DeviceResult).LongDescription;

        public string ShortDescription => ((DeviceResultInfo)this.DeviceResult).Description;

        public override string ToString()
        {
            return ((DeviceResultInfo)this.DeviceResult).LongDescription;
        }
    }

    public class DeviceOperationResult<T> : DeviceOperationResult
    {
        private readonly T value;
        public DeviceOperationResult(DeviceResult deviceResult)
            : base(deviceResult)
        {
            value = default(T);
        }
        public DeviceOperationResult(DeviceResult deviceResult, T result)
            : base(deviceResult)
        {
            value = result;
        }
        public T Value { get { return value; } }
    }
}
