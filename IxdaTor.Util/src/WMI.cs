/*
 * Reads one property from the instances of a management class and returns it as text. The first
 * instance that yields a value wins, and null comes back when none does.
 */
using System.Linq;
using System.Management;

namespace IxdaTor.Util
{
	public static class WMI
	{
		public static string GetIdentifier(string path, string propertyName, string propertyNameMustBeTrue)
		{
			ManagementClass managementClass = new ManagementClass(path);
			foreach (ManagementObject o in managementClass.GetInstances())
			{
				// Only instances whose flag property holds a boolean true are read.
				if (o[propertyNameMustBeTrue] is bool && (bool)o[propertyNameMustBeTrue])
				{
					try
					{
						// A read that throws is swallowed, so the loop moves on to the next
						// instance.
						return o[propertyName].ToString();
					}
					catch { }
				}
			}
			return null;
		}

		public static string GetIdentifier(string path, string propertyName)
		{
			ManagementClass managementClass = new ManagementClass(path);
			foreach (ManagementBaseObject o in managementClass.GetInstances())
			{
				PropertyData property = ((ManagementObject)o).Properties.Cast<PropertyData>().SingleOrDefault(o2 => o2.Name.EqualsIgnoreCase(propertyName));
				// Instances without the property, or with a null value, are skipped.
				if (property?.Value != null)
					return property.Value.ToString();
			}
			return null;
		}
	}
}
