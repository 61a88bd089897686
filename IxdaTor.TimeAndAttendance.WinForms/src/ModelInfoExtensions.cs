using System.Linq;
using IxdaTor.TimeAndAttendance.Core.SATC;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Model info extensions
	/// </summary>
	public static class ModelInfoExtensions
	{
		/// <summary>
		/// Gets the image
		/// </summary>
		public static System.Drawing.Bitmap GetImage(this ModelInfo modelInfo)
			=> (System.Drawing.Bitmap)typeof(BitmapMisc).GetProperties().Where(o => o.Name == modelInfo.Model.ToString()).Single().GetValue(null);
	}
}
