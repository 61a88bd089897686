/*
 * Reads attendance events from exported text files: GetFiles picks the exports by name, and
 * GetEventsInFile turns each line that begins with a number and contains a timestamp into an
 * event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Linq;

using CSScriptLibrary;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{	
	using Util;

	[ModelAttribute(Model.F01, "F01")]
	public class F01: Device, IFileEventsCollector
	{
		public DeviceEvents GetEventsInFile(string path)
		{
			var operationResult = new DeviceEvents();

			// Group 1 is the leading employee number; group 2 is the first date and time after it,
			// with one or more spaces between the date and the time.
			var parser = new Regex(@"^(\d+).*?(\d\d\d\d-[01]\d-[0123]\d +[012]\d:[012345]\d:[012345]\d)");
			
			var matches = Tryer.Try(() => File.ReadAllLines(path).Select(o => parser.Match(o)).Where(o => o.Success), Enumerable.Empty<Match>()).ToArray();

			var dateTimeParser = new DateTimeParser(matches.Select(o => o.Groups[2].Value), new string[] { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd     HH:mm:ss" });

			foreach( var x in matches )
			{
				// Lines whose number overflows int, or whose date fits neither layout, are skipped
				// without error.
				if( int.TryParse(x.Groups[1].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int employeeNumber) && dateTimeParser.TryParse(x.Groups[2].Value, out DateTime dateTime) )
				{
					operationResult.Add(employeeNumber, dateTime);
				}
			}

			return operationResult;
		}
		
		public IEnumerable<FilePath> GetFiles(string path)
		{
			return FilePath.GetFilesOrEmpty(path, @"^Registro(s de)? asistencia(\(\d{4}-\d{1,2}\))?\.txt$");
		}
		
		public override bool InstallComponents()
		{
			return true;
		}
	}
}
