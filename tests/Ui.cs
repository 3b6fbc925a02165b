using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Drives the program's forms as a user would: test bodies run on one UI thread, and
/// modal dialogs and message boxes are answered, in order, from a WinForms timer.
/// </summary>
internal static class Ui
{
    // One UI thread for every test: Mono's WinForms posts the workers' reports to the thread
    // that first set up the synchronization context, so a later thread would never get them.
    private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

    /// <summary>A fresh folder for the files the tests choose in file dialogs.</summary>
    public static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

    static Ui()
    {
        // Mono's file dialog opens in the folder it last used, and blocks there on reading a
        // named pipe, as /tmp holds: it starts in the tests' folder instead.
        typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue")
            .Invoke(null, new object[] { "FileDialog", "LastFolder", Folder });
        var thread = new Thread(() =>
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            foreach (Action body in Work.GetConsumingEnumerable())
                body();
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
    }

    public static void Run(Action body)
    {
        Exception failure = null;
        var done = new ManualResetEventSlim();
        Work.Add(() =>
        {
            try { body(); }
            catch (Exception e) { failure = e; }
            finally { done.Set(); }
        });
        Assert.True(done.Wait(TimeSpan.FromSeconds(60)), "a window was left waiting for an answer");
        if (failure != null)
            throw new Exception(failure.Message, failure);
    }

    /// <summary>Answers the next modal forms, one answer each, as they open.</summary>
    public static void Answer(params Action<Form>[] answers)
    {
        var pending = new Queue<Action<Form>>(answers);
        var seen = new HashSet<Form>();
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            var modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
            if (modal == null)
                return;
            seen.Add(modal);
            var answer = pending.Dequeue();
            // Answered after the tick, so that an answer may open the next modal form itself.
            modal.BeginInvoke(new Action(() => answer(modal)));
            if (pending.Count == 0)
                timer.Dispose();
        };
        timer.Start();
    }

    public static void Click(Control parent, string text)
    {
        All(parent).OfType<Button>().First(b => b.Text == text && b.Visible).PerformClick();
    }

    /// <summary>Types a path into a file dialog and confirms it.</summary>
    public static Action<Form> FileName(string path)
    {
        return dialog =>
        {
            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            All(dialog).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        };
    }

    public static string MessageText(Form box)
    {
        return Get<string>(box, "msgbox_text");
    }

    public static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    public static void WaitUntil(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(clock.Elapsed < TimeSpan.FromSeconds(30), "timed out");
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    public static IEnumerable<Control> All(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (Control inner in All(child))
                yield return inner;
        }
    }
}
