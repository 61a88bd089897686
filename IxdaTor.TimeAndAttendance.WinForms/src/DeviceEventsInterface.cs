/*
 * Collects attendance events from standalone time clocks and imports them into the database,
 * running each stage through BackgroundProcessor with a progress caption. GetEvents polls each
 * clock whose device implements IPCInterfaceable, writes a per-clock LastEventsStatus line and
 * returns an analysed EventsToImport. ImportEvents takes such a set, saves its importable events
 * inside one transaction, rewrites the status lines with import counts and can then clear the
 * clocks. Each clock's LastEventsStatus is shared state across these steps: collection writes it,
 * import overwrites it, and deletion appends its outcome after a semicolon.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.Core.SATC;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public static class DeviceEventsInterface
    {
        public static EventsToImport GetEvents(Form owner, IEnumerable<DbStandaloneTimeClock> timeClocks)
        {
            return BackgroundProcessor.Start(owner, true, timeClocks.Count() > 1, DoGetEvents, timeClocks);
        }

        public static int ImportEvents(Form owner, EventsToImport eventsToImport, bool deleteEventsFromDevice)
        {
            // Returns the number of importable events counted by DoImportEvents, or 0 when the
            // user cancelled the import.
            return BackgroundProcessor.Start(owner, false, false, DoImportEvents, eventsToImport, deleteEventsFromDevice);
        }

        /// <summary>
        /// Sorts copies of both lists and compares them pairwise, so the same events in a different
        /// order still compare equal, as long as both element types sort them alike. Example:
        /// imported (7, 08:00), (3, 09:00) against a device log holding the same two events in
        /// reverse order gives true.
        /// </summary>
        private static bool AreEquivalent(IEnumerable<EventToImport> importedEvents, DeviceEvents eventsInDevice)
        {
            if(importedEvents.Count() != eventsInDevice.Count)
            {
                return false;
            }

            EventToImport[] sortedEvents1 = importedEvents.ToArray();
            Array.Sort(sortedEvents1);
            DeviceEvent[] sortedEvents2 = eventsInDevice.ToArray();
            Array.Sort(sortedEvents2);

            // i holds the shared length, already known equal from the count check; j walks both
            // sorted arrays in step, and any pair differing in employee number or timestamp means
            // the device log no longer matches.
            for(int i = importedEvents.Count(), j = 0; j < i; j++)
            {
                if(sortedEvents1[j].EmployeeNumber != sortedEvents2[j].EmployeeNumber || sortedEvents1[j].DateTime != sortedEvents2[j].DateTime)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs after a committed import and clears each clock's log only when that is safe. A
        /// clock is skipped if any of its events are still importable, or if its log has changed
        /// since collection. The outcome of each check or deletion is appended to the clock's
        /// status.
        /// </summary>
        private static void DeleteFromDevice(BackgroundProcessor backgroundProcessor, EventsToImport events)
        {
            backgroundProcessor.Caption = Local.GetString("Borrando registros...");
            events.Analize();

            // The events are grouped by clock, and ToArray builds all the groups before any device
            // call or status change is made.
            foreach(var timeClockWithEvents in events.Where(o => o.Source is DbStandaloneTimeClock).GroupBy(o => o.Source).ToArray())
            {
                var timeClock = (DbStandaloneTimeClock)timeClockWithEvents.Key;
                // A clock whose device does not implement IEventsDeleter keeps its status
                // unchanged.
                if(timeClock.Device is IEventsDeleter)
                {
                    IEventsDeleter eventsDeleter = (IEventsDeleter)timeClock.Device;
                    string originalStatus = timeClock.LastEventsStatus;

                    // Only this clock's own events are tested, so a pending importable event
                    // keeps the log of the clock that holds it and no other.
                    if(timeClockWithEvents.Any(o => o.ImportStatus == EventImportStatus.Importable))
                    {
                        timeClock.LastEventsStatus = Local.GetString("hay registros importables en el equipo y no fueron borrados");
                        timeClock.LastEventsStatus = originalStatus + "; " + BallotXSymbol + timeClock.LastEventsStatus;
                    }
                    else
                    {
                        string errorMsg = Local.GetString("error al borrar los registros:");
                        // The log is downloaded again right before deleting. The explicit cast
                        // assumes the device also implements IPCInterfaceable; if it does not, the
                        // cast throws InvalidCastException.
                        var eventsOperationResult = ((IPCInterfaceable)timeClock.Device).GetEvents();
                        DeviceEvents eventsInDevice = eventsOperationResult.Value;

                        if(!eventsOperationResult.IsSuccess)
                        {
                            timeClock.LastEventsStatus = Local.GetString("error en la recolección:");
                            timeClock.LastEventsStatus = originalStatus + "; " + BallotXSymbol + errorMsg + " " + eventsOperationResult.ShortDescription.FirstLetterToLower();
                        }
                        else
                        {
                            // The log is deleted only when the fresh download matches this clock's
                            // events in the import set one for one. A punch recorded after
                            // collection makes the counts differ, so the log is kept instead of
                            // erasing an event that was never imported.
                            if(AreEquivalent(timeClockWithEvents, eventsInDevice))
                            {
                                var removeOperationResult = eventsDeleter.DeleteEvents();
                                if(removeOperationResult.IsSuccess)
                                {
                                    timeClock.LastEventsStatus = Local.GetString("todos los registros fueron borrados");
                                    timeClock.LastEventsStatus = originalStatus + "; " + CheckMarkSymbol + timeClock.LastEventsStatus;
                                }
                                else
                                {
                                    timeClock.LastEventsStatus = originalStatus + "; " + BallotXSymbol + errorMsg + " " + removeOperationResult.ShortDescription.FirstLetterToLower();
                                }
                            }
                            else
                            {
                                timeClock.LastEventsStatus = Local.GetString("error al borrar los registros: los datos cambiaron desde la última recolección");
                                timeClock.LastEventsStatus = originalStatus + "; " + BallotXSymbol + timeClock.LastEventsStatus;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Polls the clocks one at a time, writing a status line for each. The events of every
        /// clock that downloaded are added to one EventsToImport, which is analysed at the end
        /// unless the user cancelled.
        /// </summary>
        private static EventsToImport DoGetEvents(BackgroundProcessor backgroundProcessor, IEnumerable<DbStandaloneTimeClock> timeClocks)
        {
            var result = new EventsToImport(Ws.Settings);

            // k counts the clocks polled so far, for the "x of y" caption and the progress bar. j
            // counts every clock passed in, including any skipped by the IPCInterfaceable filter
            // below.
            int k = 0;
            int j = timeClocks.Count();
            foreach(var timeClock in timeClocks.Where(o => o.Device is IPCInterfaceable))
            {
                string gettingDevice = Local.GetString("Recolectando información del equipo \"{0}\" ({1:N0} de {2:N0})...");
                backgroundProcessor.Caption = string.Format(CultureInfo.CurrentCulture, gettingDevice, timeClock.Name, k + 1, j);

                var eventsOperationResult = ((IPCInterfaceable)timeClock.Device).GetEvents();
                // InvalidNumberOfEvents is handled as a partial success: the downloaded events are
                // still recorded and added, and the user is warned with an alert.
                if(eventsOperationResult.IsSuccess || eventsOperationResult.DeviceResult == DeviceResult.InvalidNumberOfEvents)
                {
                    string foundTheEvents;
                    DeviceEvents deviceEvents = eventsOperationResult.Value;

                    if (eventsOperationResult.DeviceResult == DeviceResult.InvalidNumberOfEvents)
                    {
                        string format = Local.GetString("El número de registros reportado por el reloj checador \"{0}\" y el número de registros descargado no coincide; este puede ser un indicador de que el reloj checador contiene registros con fecha incorrecta. \n\n• Asegúrese de que la computadora y el reloj checador tengan la fecha y hora correctas.\n• Si su reloj checador lo soporta, descarge los registros de asistencia a través de una memoria USB, impórtelos en este programa y luego bórrelos del dispositivo.");
                        MsgBox.Alert(backgroundProcessor.Window, string.Format(CultureInfo.CurrentCulture, format, timeClock.Name));
                    }

                    // The singular or plural text is only a format containing {0:N0}. The count is
                    // filled in further down, after the check mark has been prepended.
                    if(deviceEvents.Count == 1)
                    {
                        timeClock.LastEventsStatus = Local.GetString("Se recolectó {0:N0} registro");
                    }
                    else
                    {
                        timeClock.LastEventsStatus = Local.GetString("Se recolectaron {0:N0} registros");
                    }

                    timeClock.LastEventsStatus = CheckMarkSymbol + timeClock.LastEventsStatus;

                    if(deviceEvents.Any())
                    {
                        // Example: events at 08:00 and 17:30 on one day give " (date)". Events
                        // spread over two days give " (date time - date time)", built from Oldest
                        // and Newest.
                        if(deviceEvents.Oldest.DateTime.Date == deviceEvents.Newest.DateTime.Date)
                        {
                            foundTheEvents = string.Format(CultureInfo.CurrentCulture, " ({0:d})", deviceEvents.First().DateTime);
                        } 
                        else
                        {
                            foundTheEvents = string.Format(CultureInfo.CurrentCulture, " ({0:d} {0:t} - {1:d} {1:t})", deviceEvents.Oldest.DateTime, deviceEvents.Newest.DateTime);
                        }
                    }
                    else
                    {
                        foundTheEvents = string.Empty;
                    }

                    // Example: a download of 12 events becomes "✓ Se recolectaron 12 registros"
                    // followed by the date suffix, with the number formatted in the current
                    // culture.
                    timeClock.LastEventsStatus = string.Format(CultureInfo.CurrentCulture, timeClock.LastEventsStatus, deviceEvents.Count) + foundTheEvents;

                    // Only clocks whose download succeeded, fully or partially, add events here. A
                    // clock that failed only gets an error status line.
                    result.Add(timeClock, deviceEvents);
                }
                else
                {
                    timeClock.LastEventsStatus = Local.GetString("Error en la recolección:");
                    timeClock.LastEventsStatus = BallotXSymbol + timeClock.LastEventsStatus + " " + eventsOperationResult.ShortDescription;
                }

                // Example: with 3 clocks, progress reads 1/3, then 2/3, then 1. Cancel is checked
                // only after the current clock has been handled, so it takes effect between
                // clocks.
                backgroundProcessor.Percent = (double)(k + 1) / j;

                if(backgroundProcessor.CancelRequested)
                {
                    break;
                }

                k++;
            }

            // Cancel is switched off before Analize, so once polling has finished the analysis
            // always runs to its end.
            if(!backgroundProcessor.CancelRequested)
            {
                backgroundProcessor.AllowCancel = false;
                backgroundProcessor.Caption = Local.GetString("Analizando información...");
                result.Analize();
            } 
            else
            {
                // On cancel, the partial result is emptied and every clock's status is blanked,
                // including clocks polled before the cancel.
                result.Clear();

                foreach(var timeClock in timeClocks)
                {
                    timeClock.LastEventsStatus = string.Empty;
                }
            }

            return result;
        }

        /// <summary>
        /// Saves each importable event under its matched employee and event source, then writes a
        /// per-clock import count and can optionally clear the devices. Returns the importable
        /// count, or 0 if cancelled.
        /// </summary>
        private static int DoImportEvents(BackgroundProcessor backgroundProcessor, EventsToImport events, bool deleteEventsFromDevice)
        {
            var result = 0;
            IEnumerable<EventToImport> importableEvents;
            string format = Local.GetString("Importando registro {0:N0} de {1:N0}");

            backgroundProcessor.Caption = Local.GetString("Preparando información...");
            events.Analize();

            // All saves go through Ws.Session inside this transaction. Commit is reached only when
            // no cancel was requested, so a cancelled run never commits the events saved before it
            // stopped.
            using(var transaction = new ExplicitTransaction(Ws.Session))
            {
                events.InitializeEmployees();
                importableEvents = events.ImportableEvents;
                int count = importableEvents.Count();

                // Cancelling is offered only for 100 or more events; smaller imports show a
                // marquee instead of a percentage.
                backgroundProcessor.AllowCancel = count >= 100;
                backgroundProcessor.Marquee = !backgroundProcessor.AllowCancel;

                backgroundProcessor.Caption = Local.GetString("Importando...");
                var eventsSources = events.GetOrCreateEventSourcesOfImportableEvents(Ws.Session);

                int i = 0;
                foreach(var importableEvent in importableEvents)
                {
                    // i is incremented before the cancel check, so it is 1-based for the caption.
                    // For example, the 50th of 200 events shows 50 of 200 and sets 50/200 = 25%.
                    ++i;

                    if(backgroundProcessor.CancelRequested)
                    {
                        break;
                    }

                    backgroundProcessor.Caption = string.Format(CultureInfo.CurrentCulture, format, i, count);
                    backgroundProcessor.Percent = (double)i / count;

                    // An event whose employee number is not found in EmployeesByNumber is skipped
                    // and not saved.
                    if(events.EmployeesByNumber.TryGetValue(importableEvent.EmployeeNumber, out var employee))
                    {
                        // First throws if no source matches. The sources returned above must
                        // include one with each importable event's type and an identifier equal to
                        // its source name, ignoring case.
                        var eventSource = eventsSources.First(o => o.Type == importableEvent.SourceType && o.Identifier.EqualsIgnoreCase(importableEvent.SourceName));
                        importableEvent.Save(Ws.Session, employee, eventSource);
                    }
                }

                if(!backgroundProcessor.CancelRequested)
                {
                    transaction.Commit();
                }
            }

            if (!backgroundProcessor.CancelRequested)
            {
                // The result counts every importable event, including any skipped above because no
                // employee matched.
                result = importableEvents.Count();
                
                foreach (var timeClock in events.Where(o => o.Source is DbStandaloneTimeClock).GroupBy(o => (DbStandaloneTimeClock)o.Source))
                {
                    // This count reads ImportStatus as set by the Analize call at the start,
                    // before DeleteFromDevice and the final Analize call run it again.
                    int itemsImported = timeClock.Count(o => o.ImportStatus == EventImportStatus.Importable);

                    if(itemsImported == 1)
                    {
                        timeClock.Key.LastEventsStatus = Local.GetString("Se importó {0:N0} registro");
                    }
                    else
                    {
                        timeClock.Key.LastEventsStatus = Local.GetString("Se importaron {0:N0} registros");
                    }

                    timeClock.Key.LastEventsStatus = CheckMarkSymbol + string.Format(CultureInfo.CurrentCulture, timeClock.Key.LastEventsStatus, itemsImported);
                }

                // Deletion and the finishing steps cannot be cancelled.
                backgroundProcessor.Marquee = true;
                backgroundProcessor.AllowCancel = false;

                if (deleteEventsFromDevice)
                {
                    DeleteFromDevice(backgroundProcessor, events);
                }
                else
                {
                    backgroundProcessor.Caption = Local.GetString("Finalizando...");
                }

                // The final Analize runs after saving and any deletion, on the same EventsToImport
                // object the caller passed in.
                events.Analize();
            }

            return result;
        }

        /// <summary>
        /// Returns the ballot X and a space on Windows Vista or later, and an empty string
        /// otherwise, so status lines on older systems have no marker.
        /// </summary>
        private static string BallotXSymbol
        {
            get
            {
                return IxdaTor.WinForms.Fonts.IsWindowsVistaOrAbove() ? string.Format("{0}{1}", '✗', " ") : string.Empty;
            }
        }

        /// <summary>
        /// Returns the check mark and a space on the same condition as BallotXSymbol, and an empty
        /// string otherwise.
        /// </summary>
        private static string CheckMarkSymbol
        {
            get
            {
                return IxdaTor.WinForms.Fonts.IsWindowsVistaOrAbove() ? string.Format("{0}{1}", '✓', " ") : string.Empty;
            }
        }
    }
}
