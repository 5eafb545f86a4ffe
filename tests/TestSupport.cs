using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono wants one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImageGrabberII.Tests
{
    /// <summary>
    /// Small movies made with ffmpeg at run time, in a folder of their own.
    /// </summary>
    internal static class TestMovie
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "igtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Makes a movie of a test pattern with a sine audio track; extra arguments go before the output name.
        /// </summary>
        public static string Make(string file, double seconds = 4, int width = 320, int height = 240, int fps = 25, string extra = "")
        {
            string args = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "-y -v error -f lavfi -i testsrc=duration={0}:size={1}x{2}:rate={3} -f lavfi -i sine=frequency=440:duration={0} -shortest {4} \"{5}\"",
                seconds, width, height, fps, extra, file);
            Process p = Process.Start(new ProcessStartInfo("ffmpeg", args) { UseShellExecute = false, RedirectStandardError = true });
            string error = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, error);
            return file;
        }
    }

    /// <summary>
    /// Reaches the forms' private members, so tests go through the handlers that the menus and buttons call.
    /// </summary>
    internal static class Priv
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            foreach (MethodInfo m in o.GetType().GetMethods(All))
            {
                if (m.Name == name && m.GetParameters().Length == args.Length)
                {
                    return m.Invoke(o, args);
                }
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }

        /// <summary>
        /// Calls a click handler as its menu item or button would.
        /// </summary>
        public static void Click(object o, string handler)
        {
            Call(o, handler, o, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Answers a modal dialog: a timer in the dialog's message loop hands the first open form
    /// whose type is named typeName (frmInput, MessageBoxForm, ...) to act, once.
    /// </summary>
    internal static class Dialogs
    {
        public static Timer WhenShown(string typeName, Action<Form> act)
        {
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == typeName && f.Visible)
                    {
                        t.Stop();
                        t.Dispose();
                        act(f);
                        return;
                    }
                }
            };
            t.Start();
            return t;
        }

        /// <summary>
        /// Answers Mono's file dialog (its form is a DialogForm): types the file name and presses its accept button.
        /// </summary>
        public static void AnswerFileDialog(string file)
        {
            WhenShown("DialogForm", f =>
            {
                foreach (Control c in f.Controls)
                {
                    ComboBox box = c as ComboBox;
                    if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown)
                    {
                        box.Text = file;
                    }
                }
                ((IButtonControl)f.AcceptButton).PerformClick();
            });
        }
    }
}
