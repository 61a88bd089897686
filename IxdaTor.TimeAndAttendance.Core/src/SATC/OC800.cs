/*
 * Reads punch events for the OC800 model from Unicode text logs named GLogData_ followed by three
 * digits. Each line must match a pattern whose second group is the employee number and whose
 * fourth group is the date and time. Lines that fail to match, or whose number or date does not
 * parse, are skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using IxdaTor.Util;
using Microsoft.VisualBasic.FileIO;
using System.Text.RegularExpressions;
using DPUruNet;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    [Model(Model.OC800, "OC800")]
    public class OC800 : Device, IFileEventsCollector
    {
        public DeviceEvents GetEventsInFile(string path)
        {
            // Parsing
            var result = new DeviceEvents();
            var parser = new Regex(@"^(\d+ +\d+ +)(\d+)(.*?)([\d\/]{10} +[\d:]{8})(\t)$");
            // The fallback given to Tryer.Try is an empty sequence of matches, so an unreadable
            // file can yield an empty event list.
            var matches = Tryer.Try(() => File.ReadAllLines(path, Encoding.Unicode)
                .Select(o => parser.Match(o))
                .Where(o => o.Success), Enumerable.Empty<Match>())
                .ToArray();
            // The parser is built from every date string in the file before any line is converted.
            var dateTimeParser = new DateTimeParser(matches.Select(o => o.Groups[4].Value), "yyyy/MM/dd  HH:mm:ss");
            foreach (var match in matches)
            {
                int IDEmployee;
                DateTime dateTime;
                if (
                    int.TryParse(match.Groups[2].Value, out IDEmployee) &&
                    dateTimeParser.TryParse(match.Groups[4].Value, out dateTime)
                )
                    result.Add(IDEmployee, dateTime);
            }
            return result;
        }

        public IEnumerable<FilePath> GetFiles(string path)
        {
            // GLogData_118.txt
            return FilePath.GetFilesOrEmpty(path, @"^GLogData_[\d]{3}\.txt$");
        }

        public override bool InstallComponents()
        {
            return true; // It always has all components installed :)
        }
    }
}
