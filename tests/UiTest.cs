/*
 * Helpers that run a real main window in-process: they find private methods and fields by name
 * through reflection and invoke event handlers directly. Answer pumps modal dialogs through a
 * UI-thread timer so a handler that blocks on one can finish, and test parallelism is turned off
 * because all tests share one UI thread and the temp files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CSharpWin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace actionEditor.Tests
{
    /// <summary>
    /// Reaches a form's private members as its own events do.
    /// </summary>
    public static class UiTest
    {
        /// <summary>
        /// Only instance members match; statics are never found.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] args)
        {
            // The lookup is by name only, so an overloaded name fails, a missing one gives a null
            // reference, and exceptions from the handler arrive wrapped in
            // TargetInvocationException.
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        public static void Click(object target, string handler)
        {
            // Null sender and empty args match the usual (object, EventArgs) handler signature.
            Call(target, handler, null, System.EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        public static Form1 NewMainWindow(string sheet = null)
        {
            Form1 form = new Form1();
            // Showing and then pumping messages lets load and layout run before the test touches
            // the form.
            form.Show();
            Application.DoEvents();
            if (sheet != null) Call(form, "SetImage", sheet);
            return form;
        }

        /// <summary>
        /// A 64x32 magenta sheet: red at 0,0 16x16, whose top-left 4x8 is blue.
        /// </summary>
        public static string SheetFile()
        {
            // The same temp path is overwritten on every call.
            string path = Path.Combine(Path.GetTempPath(), "actionEditor-sheet.png");
            using (Bitmap b = new Bitmap(64, 32))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.Magenta);
                    g.FillRectangle(Brushes.Red, 0, 0, 16, 16);
                    g.FillRectangle(Brushes.Blue, 0, 0, 4, 8);
                }
                b.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// Runs action; the modal dialogs it opens are handed in turn to answers, each of which
        /// must close its dialog. Returns the dialogs seen.
        /// </summary>
        public static List<Form> Answer(Action action, params Action<Form>[] answers)
        {
            List<Form> seen = new List<Form>();
            // A Windows Forms timer ticks on the UI thread, and a modal dialog's own message loop
            // keeps it ticking while action is blocked.
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.Modal && !seen.Contains(f))
                        {
                            seen.Add(f);
                            // The first new dialog gets answers[0], the second answers[1], and any
                            // beyond the list reuse the last answer; an empty answers array fails
                            // on index -1.
                            answers[Math.Min(seen.Count, answers.Length) - 1](f);
                        }
                    }
                };
                timer.Start();
                // The timer is disposed once action returns, so dialogs opened after that are not
                // answered.
                action();
            }
            return seen;
        }

        public static readonly Action<Form> Close = f => f.Close();

        /// <summary>Answers a file dialog with path, typed into its file name box.</summary>
        public static Action<Form> FileName(string path)
        {
            return f =>
            {
                // Types into the first editable combo box found anywhere in the dialog, then
                // presses its accept button.
                All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        static IEnumerable<Control> All(Control parent)
        {
            // Depth-first, each parent before its children.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control k in All(c)) yield return k;
            }
        }

        /// <summary>Paints the picture box field view with its form's paint handler into a bitmap.</summary>
        public static Bitmap Paint(Form form, string view, string handler)
        {
            PictureBox box = Get<PictureBox>(form, view);
            // The caller owns and disposes the returned bitmap.
            Bitmap b = new Bitmap(box.Width, box.Height);
            using (Graphics g = Graphics.FromImage(b))
                Call(form, handler, box, new PaintEventArgs(g, box.ClientRectangle));
            return b;
        }

        public static MouseEventArgs Mouse(MouseButtons button, int x, int y)
        {
            // One click with no wheel delta.
            return new MouseEventArgs(button, 1, x, y, 0);
        }

        public static TabControlEx Animations(Form1 form)
        {
            return Get<TabControlEx>(form, "AnimationTabControl");
        }
    }
}
