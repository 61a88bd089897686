/*
 * Reads attendance events from tab-separated text exports and selects those exports by file name;
 * each valid line gives an employee number and a timestamp.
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
	
	[ModelAttribute(Model.F01Alt, "F01Alt")]
	public class F01Alt: Device, IFileEventsCollector
	{
		public DeviceEvents GetEventsInFile(string path)
		{
			var operationResult = new DeviceEvents();

			// Expects tab-separated fields: employee number, two text fields, then optional
			// spaces, a ten-character date, exactly five spaces, a time, and a final number; group
			// 4 holds the date and time together.
			var parser = new Regex(@"^(\d+)\t([ \w-]*)\t([ \w]*)\t *([\d\-\/\.]{10} {5}([:\d]+))\t\d+$");

			var matches = Tryer.Try(() => File.ReadAllLines(path).Select(o => parser.Match(o)).Where(o => o.Success), Enumerable.Empty<Match>()).ToArray();

			// The date may be year-first or day-first, with dot, slash or dash separators.
			var dateTimeParser = new DateTimeParser(matches.Select(o => o.Groups[4].Value), new string[] {"yyyy.MM.dd     HH:mm:ss", "yyyy/MM/dd     HH:mm:ss", "yyyy-MM-dd     HH:mm:ss", "dd.MM.yyyy     HH:mm:ss", "dd/MM/yyyy     HH:mm:ss", "dd-MM-yyyy     HH:mm:ss" });

			foreach( var x in matches )
			{
				if( int.TryParse(x.Groups[1].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int employeeNumber) && dateTimeParser.TryParse(x.Groups[4].Value, out DateTime dateTime) )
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
