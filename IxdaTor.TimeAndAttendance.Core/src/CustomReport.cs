/*
 * Compiles a report script file at runtime with CS-Script, keeps the loaded script object for
 * building Report instances, and recompiles it whenever the file is rewritten.
 * InitializeCustomReport must run first: it sets up the watcher and the evaluator and does the
 * first load. Create then hands out new reports only while Status is Success. Every reload updates
 * Status and LastError and raises StatusChanged.
 */
using System;
using System.IO;
using CSScriptLibrary;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core {
    public static class CustomReport {
        private static string CustomReportPath;
        private static IEvaluator Evaluator;
        private static FileSystemWatcher FileWatcher;
        private static dynamic ScriptInstance;

        public static event EventHandler StatusChanged;

        public static Exception LastError { get; private set; }

        public static CustomReportStatus Status { get; private set; }

        public static void InitializeCustomReport() {
            // In debug builds with the debug flag set, no script is compiled: Status is forced to
            // Success so that Create returns a built-in ReportEx instead.
            if (Runtime.IsDebug() && ConfigIni.CustomReportDebug) {
                Status = CustomReportStatus.Success;
                return;
            }

            CustomReportPath = ConfigIni.CustomReportPath;
            Status = CustomReportStatus.Null;

            if (CustomReportPath != null) {
                FileWatcher = new FileSystemWatcher {
                    NotifyFilter = NotifyFilters.LastWrite,
                    Path = Path.GetDirectoryName(ConfigIni.CustomReportPath),
                    Filter = Path.GetFileName(ConfigIni.CustomReportPath),
                    EnableRaisingEvents = true
                };

                FileWatcher.Changed += FileWatcher_Changed;
                CSScript.EvaluatorConfig.Engine = EvaluatorEngine.CodeDom;

                // Referencing the assembly that defines Report lets the script use that type, and
                // Create casts the script's result to it.
                Evaluator = CSScript.Evaluator.ReferenceAssembly(typeof(Report).Assembly.Location);

                ReloadScript();
            }
        }

        internal static Report Create() {
            if (Status == CustomReportStatus.Success) {
                if (Runtime.IsDebug() && ConfigIni.CustomReportDebug) {
                    return new ReportEx();
                }

                if (Evaluator != null)
                    return (Report)ScriptInstance.New();
                else
                    ReloadScript();
            }

            return null;
        }

        private static void FileWatcher_Changed(object sender, FileSystemEventArgs e) {
            // Events are suspended during the reload so that the several Changed notifications one
            // save can raise don't start overlapping recompilations. WaitForClose runs first so
            // the script is read only after the writer has closed the file.
            FileWatcher.EnableRaisingEvents = false;

            if (e.ChangeType == WatcherChangeTypes.Changed) {
                FileOperations.WaitForClose(CustomReportPath);
                ReloadScript();
            }

            FileWatcher.EnableRaisingEvents = true;
        }

        private static void ReloadScript() {
            try {
                ScriptInstance = Evaluator.LoadFile(CustomReportPath);
                LastError = null;
                Status = CustomReportStatus.Success;

                StatusChanged?.Invoke(null, EventArgs.Empty);
            } catch (Exception ex) {
                // After a failed compile Status is Error, so Create returns null rather than
                // building from the previous script.
                ScriptInstance = null;
                LastError = ex;
                Status = CustomReportStatus.Error;

                StatusChanged?.Invoke(null, EventArgs.Empty);
            }
        }
    }
}
