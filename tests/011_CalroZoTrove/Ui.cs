// Runs the viewer's forms on one dedicated UI thread (Mono's WinForms under Xvfb) and answers the
// modal dialogs the forms open.
using System.Reflection;
using System.Threading;

namespace CalroZo.Trove.Viewer.Tests;

internal static class Ui
{
    private static readonly Control Invoker;
    private static readonly List<(Func<Form, bool> Match, Action<Form> Answer)> Answers = new();

    static Ui()
    {
        using var ready = new ManualResetEventSlim();
        Control invoker = null;
        var thread = new Thread(() =>
        {
            invoker = new Control();
            invoker.CreateControl();
            _ = invoker.Handle;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (_, _) => AnswerDialogs();
            timer.Start();
            ready.Set();
            Application.Run();
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        ready.Wait();
        Invoker = invoker;
    }

    public static T Run<T>(Func<T> func) => (T)Invoker.Invoke(func);

    public static void Run(Action action) => Invoker.Invoke(action);

    /// <summary>Starts an action that opens a modal dialog, without waiting for it.</summary>
    public static void Post(Action action) => Invoker.BeginInvoke(action);

    public static void WaitFor(Func<bool> condition, string what)
    {
        var until = DateTime.UtcNow.AddSeconds(15);
        while (DateTime.UtcNow < until)
        {
            if (Run(condition))
                return;
            Thread.Sleep(50);
        }
        throw new TimeoutException("Timed out waiting for " + what);
    }

    /// <summary>Answers the next dialog whose title contains the text.</summary>
    public static void Answer(string title, Action<Form> answer)
    {
        lock (Answers)
            Answers.Add((form => form.Text.Contains(title), answer));
    }

    /// <summary>Clicks a button of the next message box with this caption.</summary>
    public static void AnswerMessageBox(string caption, string buttonText, Action after = null)
    {
        lock (Answers)
            Answers.Add((form => form.Text == caption && form.GetType().Name.Contains("MessageBox"), form =>
            {
                Click(form, buttonText);
                after?.Invoke();
            }));
    }

    /// <summary>Clicks the button with this text in a dialog.</summary>
    public static void Click(Form form, string buttonText) =>
        Controls(form).OfType<Button>().First(b => b.Text.Replace("&", "") == buttonText).PerformClick();

    public static IEnumerable<Control> Controls(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (var grandChild in Controls(child))
                yield return grandChild;
        }
    }

    public static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

    private static void AnswerDialogs()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            (Func<Form, bool> Match, Action<Form> Answer) answer;
            lock (Answers)
            {
                answer = Answers.FirstOrDefault(a => form.Visible && a.Match(form));
                if (answer.Answer == null)
                    continue;
                Answers.Remove(answer);
            }
            answer.Answer(form);
        }
    }
}
