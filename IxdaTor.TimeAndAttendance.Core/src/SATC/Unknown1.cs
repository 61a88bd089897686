/*
 * Parses tab-separated attendance exports named AGL_ followed by three digits and .TXT, turning
 * each matching line into an employee number and a timestamp.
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

	[ModelAttribute(Model.Unknown1, "Unknown1")]
	public class Unknown1: Device, IFileEventsCollector
	{
		public DeviceEvents GetEventsInFile(string path)
		{
			var operationResult = new DeviceEvents();

			// The first two tab-terminated number fields are skipped. Group 2 is the employee
			// number, group 3 any following tabs, digits or word characters, and group 4 a
			// dash-separated date, two spaces, then the time.
			var parser = new Regex(@"^(\d+\t){2}(\d+)([\t\d\w]*)?(\d{4}-\d{2}-\d{2}  \d{2}:\d{2}:\d{2}).*$");

			var matches = Tryer.Try(() => File.ReadAllLines(path).Select(o => parser.Match(o)).Where(o => o.Success), Enumerable.Empty<Match>()).ToArray();

			var dateTimeParser = new DateTimeParser(matches.Select(o => o.Groups[4].Value), new string[] { "yyyy.MM.dd  HH:mm:ss", "yyyy/MM/dd  HH:mm:ss", "yyyy-MM-dd  HH:mm:ss" });

			foreach( var x in matches )
			{
				// Lines with an out-of-range number or an unparsable date are dropped without
				// error.
				if( int.TryParse(x.Groups[2].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int employeeNumber) && dateTimeParser.TryParse(x.Groups[4].Value, out DateTime dateTime) )
				{
					operationResult.Add(employeeNumber, dateTime);
				}
			}

			return operationResult;
		}
		
		public IEnumerable<FilePath> GetFiles(string path)
		{
			return FilePath.GetFilesOrEmpty(path, @"^AGL_[\d]{3}\.TXT$");
		}
		
		public override bool InstallComponents()
		{
			return true;
		}
	}
}
