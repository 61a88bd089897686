/*
 * Helpers that start an external program, block until it exits and return its exit code, plus one
 * that stops processes by name. The plain Run overloads go through the shell, optionally with the
 * runas verb for elevation. The output-capturing overload and RunHiddenConsoleCommand redirect the
 * standard streams and bypass the shell.
 */
using System;
using System.Diagnostics;

namespace IxdaTor.Util
{
    public static class ProcessEx
    {
        public static int Run(string filePath, string arguments, bool asAdministrator)
        {
            using (var p = new Process())
            {
                // Shell execution is what lets the runas verb request elevation. An empty verb
                // opens the file normally.
                p.StartInfo = new ProcessStartInfo
                {
                    Arguments = arguments,
                    CreateNoWindow = true,
                    FileName = filePath,
                    UseShellExecute = true,
                    Verb = asAdministrator ? "runas" : string.Empty
                };
                p.Start();
                // Waits with no timeout, so a program that never exits keeps this call blocked.
                p.WaitForExit();

                return p.ExitCode;
            }
        }

        public static int Run(string filePath, string arguments)
        {
            return Run(filePath, arguments, false);
        }

        public static int RunAsAdministrator(string filePath, string arguments)
        {
            return Run(filePath, arguments, true);
        }

        public static int Run(string filePath, string arguments, out string standardOutput, out string standardError)
        {
            using (var p = new Process())
            {
                p.StartInfo = new ProcessStartInfo
                {
                    Arguments = arguments,
                    CreateNoWindow = true,
                    FileName = filePath,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true,
                    UseShellExecute = false
                };
                p.Start();

                // stderr is read asynchronously while stdout is read to the end on this thread, so
                // the child cannot stall on a full pipe. Reading both synchronously, one after the
                // other, could deadlock when the unread pipe fills.
                var errorTask = p.StandardError.ReadToEndAsync();
                standardOutput = p.StandardOutput.ReadToEnd();
                standardError = errorTask.Result;

                p.WaitForExit();

                return p.ExitCode;
            }
        }

        public static int RunHiddenConsoleCommand(string fileName, string arguments)
        {
            var info = new ProcessStartInfo
            {
                FileName = fileName,
                Arguments = arguments,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };

            var p = new Process { StartInfo = info };
            p.Start();
            // No handlers are attached, so output and error lines are read and discarded. Draining
            // them keeps the child from blocking on full pipes.
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            p.WaitForExit();

            return p.ExitCode;
        }

        public static bool TaskKill(string processName, TimeSpan timeout, bool force)
        {
            // Starts as true, so the result stays true when no process has that name.
            var stopped = true;

            try
            {
                var processes = Process.GetProcessesByName(processName);
                foreach (var process in processes)
                {
                    try
                    {
                        if (force)
                        {
                            process.Kill();
                        }
                        else
                        {
                            // Graceful mode only asks the main window to close. A process without
                            // a window may not exit within the timeout, and then counts as not
                            // stopped.
                            process.CloseMainWindow();
                        }

                        // Each process gets the full timeout in turn, so three slow processes can
                        // take up to three times the timeout.
                        if (!process.WaitForExit((int)timeout.TotalMilliseconds))
                        {
                            stopped = false;
                        }
                    }
                    catch
                    {
                        stopped = false;
                    }
                }
            }
            catch
            {
                // A failure to list the processes also reports false.
                stopped = false;
            }

            return stopped;
        }
    }
}
