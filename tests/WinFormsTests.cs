using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.WinForms;
using Xunit;

namespace IxdaTor.Tests
{
    public class WinFormsTests
    {
        public class Row
        {
            public string Name { get; set; }
            public bool Enabled { get; set; }
        }

        // Every list of the program fills its grid through SetColumns/SetDataSource and hides rows
        // through CustomRowFilter.
        [Fact]
        public void GridExShowsOnlyTheRowsItsFilterLetsThrough()
        {
            using (var form = new Form())
            {
                var grid = new GridEx();
                form.Controls.Add(grid);
                var rows = new List<Row> { new Row { Name = "Ana", Enabled = true }, new Row { Name = "Luis" }, new Row { Name = "Eva", Enabled = true } };
                int columnRequests = 0;
                grid.SetColumns += (sender, e) => { columnRequests++; grid.AddColumn(nameof(Row.Name)); };
                grid.SetDataSource += (sender, e) => e.DataSource = rows;
                grid.CustomRowFilter += (sender, e) => { e.Visible = rows[e.ListSourceRow].Enabled; e.Handled = true; };

                grid.AcquireContents();
                Assert.Equal(new[] { "Ana", "Eva" }, grid.GetRows().Cast<Row>().Select(o => o.Name));

                rows[1].Enabled = true;
                grid.AcquireContents();
                Assert.Equal(3, grid.RowCount);
                Assert.Equal(1, columnRequests);
            }
        }

        // Deleting the only row of a freshly loaded list turns off the buttons that need a
        // focused row (Editar, Borrar).
        [Fact]
        public void GridExReportsNoFocusedRowWhenTheRowFocusedAtLoadGoes()
        {
            using (var form = new Form())
            {
                var grid = new GridEx();
                form.Controls.Add(grid);
                var rows = new List<Row> { new Row { Name = "Norte" } };
                grid.SetColumns += (sender, e) => grid.AddColumn(nameof(Row.Name));
                grid.SetDataSource += (sender, e) => e.DataSource = rows;
                grid.AcquireContents();
                object focused = grid.FocusedObject;
                grid.FocusedRowObjectChanged += (sender, e) => focused = e.Row;

                rows.Clear();
                grid.Reload();
                Assert.Null(focused);
                Assert.False(grid.IsSomeRowFocused);
            }
        }

        // Permission and user editors store a flags value spread over the check boxes of one group.
        [Fact]
        public void FlagsCheckEditsOfAGroupMapTheFlagsValue()
        {
            using (var form = new Form())
            {
                var one = new FlagsCheckEdit { GroupIdentifier = "A", Value = 1 };
                var two = new FlagsCheckEdit { GroupIdentifier = "A", Value = 2 };
                var four = new FlagsCheckEdit { GroupIdentifier = "A", Value = 4 };
                var other = new FlagsCheckEdit { GroupIdentifier = "B", Value = 1 };
                var panel = new Panel();
                panel.Controls.Add(four);
                form.Controls.AddRange(new Control[] { one, two, panel, other });

                one.SetValueInForm(5L);
                Assert.True(one.Checked);
                Assert.False(two.Checked);
                Assert.True(four.Checked);
                Assert.False(other.Checked);
                Assert.Equal(5L, two.GetValueInForm());

                two.SetValue("2");
                Assert.Equal(2L, one.GetValue());
                one.SetValueInForm(0L);
                Assert.Equal(0L, four.GetValueInForm());
            }
        }

        // Data forms read and write an int field through the selected radio item of a group.
        [Fact]
        public void ControlGroupSelectsAndReadsTheValue()
        {
            using (var form = new Form())
            {
                var items = new[] { new RadioCheckEdit { Value = 1 }, new RadioCheckEdit { Value = 2 }, new RadioCheckEdit { Value = 3 } };
                RadioCheckEdit.SetIdentifier(items, "Mode");
                form.Controls.AddRange(items);

                form.SelectValue("Mode", 2);
                Assert.Equal(new[] { false, true, false }, Array.ConvertAll(items, o => o.Selected));
                Assert.Equal(2, form.GetSelectedValue<int>("Mode"));

                form.SelectValue("Mode", 9);
                Assert.Throws<InvalidOperationException>(() => form.GetSelectedValue<int>("Mode"));
            }
        }

        // Punch and schedule hour boxes: a typed hour that wraps to 12 stays am, one past 12 turns pm.
        [Fact]
        public void ATypedHourTurnsPmOnlyPastTwelve()
        {
            using (var picker = new DayTimePicker())
            {
                var hour = (TwoDigitTextBox)typeof(DayTimePicker).GetField("textBoxExHour", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(picker);
                void Type(string keys) { foreach (var key in keys) typeof(TwoDigitTextBox).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(hour, new object[] { new KeyPressEventArgs(key) }); }
                picker.Value = DateTime.Today.AddHours(10);
                Type("07");
                Assert.Equal(DateTime.Today.AddHours(7), picker.Value);
                Type("13");
                Assert.Equal(DateTime.Today.AddHours(13), picker.Value);
            }
        }

        // Schedule times are clock times: days and seconds are dropped and 23:59 is the top.
        [Fact]
        public void ShortTimeSpanKeepsHoursAndMinutesOnly()
        {
            using (var edit = new ShortTimeSpan())
            {
                edit.Value = new TimeSpan(1, 2, 30, 15);
                Assert.Equal(new TimeSpan(2, 30, 0), edit.Value);
                Assert.Equal(new TimeSpan(23, 59, 0), edit.MaxValue);
                Assert.Throws<ArgumentException>(() => edit.MaxValue = new TimeSpan(24, 0, 0));
                Assert.Throws<ArgumentException>(() => edit.MinValue = TimeSpan.FromMinutes(-1));
            }
        }

        // Consulta directa colours "IS NOT" as one keyword, and the plain text fills the
        // gaps between the coloured words without overlap.
        [Fact]
        public void DirectQueryColoursAPhraseKeywordAsOneWord()
        {
            const string query = "SELECT Name FROM User WHERE EMail IS NOT NULL";
            using (var edit = new DevExpress.XtraRichEdit.RichEditControl { Text = query })
            {
                var type = typeof(IxdaTor.TimeAndAttendance.WinForms.DirectQuery).Assembly.GetType("IxdaTor.TimeAndAttendance.WinForms.CustomSyntaxHighlightService");
                var service = Activator.CreateInstance(type, edit.Document);

                var tokens = (List<DevExpress.XtraRichEdit.API.Native.SyntaxHighlightToken>)type.GetMethod("ParseTokens", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(service, null);

                Assert.Contains(tokens, o => o.Start == query.IndexOf("IS NOT") && o.Length == "IS NOT".Length);
                Assert.All(tokens, o => Assert.True(o.Length >= 0));
                Assert.All(tokens.Skip(1).Zip(tokens, (token, before) => token.Start - before.End), gap => Assert.Equal(0, gap));
            }
        }
    }

    /// <summary>
    /// Every long job (demo creation, collections) runs through BackgroundProcessor.Start, whose
    /// progress window closes itself; forms run alone, as in the start tests.
    /// </summary>
    [Collection("Start")]
    public class BackgroundProcessorTests
    {
        // A job's result comes back, and a failing job gives the caller the job's own exception.
        [Fact]
        public void StartReturnsTheResultAndRethrowsTheJobsOwnException()
        {
            Exception error = null;
            var thread = new System.Threading.Thread(() => error = Record.Exception(() =>
            {
                WindowsFormsSynchronizationContext.AutoInstall = false;
                System.Threading.SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
                Assert.Equal(42, BackgroundProcessor.Start(null, processor => 42));
                var thrown = Record.Exception(() => BackgroundProcessor.Start<int>(null, processor => throw new InvalidOperationException("Sin reloj")));
                Assert.IsType<InvalidOperationException>(thrown);
                Assert.Equal("Sin reloj", thrown.Message);
            })) { IsBackground = true };
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();

            var ended = thread.Join(TimeSpan.FromMinutes(1));
            WindowsFormsSynchronizationContext.AutoInstall = true;
            Assert.True(ended, "The job did not end in time.");
            if (error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        // Mono's forms post to the thread that made forms first: this thread takes its own posts.
        private class ThisThreadContext : System.Threading.SynchronizationContext
        {
            private readonly Control Control = new Control();

            public ThisThreadContext() => Control.CreateControl();

            public override void Post(System.Threading.SendOrPostCallback d, object state) => Control.BeginInvoke(d, state);

            public override void Send(System.Threading.SendOrPostCallback d, object state) => Control.Invoke(d, state);
        }
    }
}
