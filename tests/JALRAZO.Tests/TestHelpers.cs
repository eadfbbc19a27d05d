using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace JALRAZO.Tests
{
    /// <summary>
    /// Reaching the forms' private members as their own menus and handlers do, answering the
    /// dialogs and message boxes they show, and keeping Common's static state apart between tests.
    /// </summary>
    internal static class TestHelpers
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>Calls a private method, rethrowing what it throws.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                Type type = target.GetType();
                while (type.GetMethod(method, Members) == null) type = type.BaseType;
                return type.GetMethod(method, Members).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>A private field, such as a control.</summary>
        public static T Get<T>(object target, string field)
        {
            Type type = target.GetType();
            while (type.GetField(field, Members) == null) type = type.BaseType;
            return (T)type.GetField(field, Members).GetValue(target);
        }

        /// <summary>
        /// Runs the action, handing every form it opens (dialogs, message boxes) once to answer,
        /// from a WinForms timer. A form that answer leaves open is closed. Whatever answer throws
        /// is rethrown after the action. Returns how many forms were shown.
        /// </summary>
        public static int WhileShowing(Action action, Action<Form> answer)
        {
            var seen = new HashSet<Form>();
            foreach (Form form in Application.OpenForms)
                seen.Add(form);
            int shown = 0;
            Exception failure = null;
            using (var timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    var open = new List<Form>();
                    foreach (Form form in Application.OpenForms)
                        open.Add(form);
                    foreach (Form form in open)
                    {
                        if (!seen.Add(form))
                            continue;
                        shown++;
                        try
                        {
                            answer(form);
                        }
                        catch (Exception e)
                        {
                            if (failure == null)
                                failure = e;
                        }
                        if (form.Visible)
                            form.Close();
                    }
                };
                timer.Start();
                action();
                timer.Stop();
            }
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            return shown;
        }

        /// <summary>Closes every message box the action shows and returns how many it showed.</summary>
        public static int ClosingMessageBoxes(Action action)
        {
            return WhileShowing(action, form => form.Close());
        }

        /// <summary>
        /// Shows the form modally and runs drive once it is up, as a user's actions run; every
        /// other form that opens meanwhile (message boxes, file dialogs) is closed from a timer,
        /// or handed to answer where one is given. Returns their titles. (A timer tick cannot
        /// drive the form here: Mono does not tick again while a tick handler waits on a message box.)
        /// </summary>
        public static List<string> ShowDriving(Form form, Action drive, out DialogResult result, Action<Form> answer = null)
        {
            var before = new List<Form>();
            foreach (Form f in Application.OpenForms) before.Add(f);
            var closing = new List<Form>();
            var titles = new List<string>();
            // A file dialog's form is shown again by its next ShowDialog, maybe before a tick.
            EventHandler hidden = delegate(object f, EventArgs e) { if (!((Form)f).Visible) closing.Remove((Form)f); };
            Exception failure = null;
            form.Shown += delegate
            {
                try
                {
                    drive();
                }
                catch (Exception e)
                {
                    failure = e;
                    form.Close();
                }
            };
            using (var timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    var open = new List<Form>();
                    foreach (Form f in Application.OpenForms) open.Add(f);
                    foreach (Form f in open)
                    {
                        if (f == form || before.Contains(f) || !f.Visible || closing.Contains(f)) continue;
                        closing.Add(f);
                        f.VisibleChanged -= hidden;
                        f.VisibleChanged += hidden;
                        titles.Add(f.Text);
                        if (answer != null) answer(f);
                        else f.Close();
                    }
                };
                timer.Start();
                result = form.ShowDialog();
                timer.Stop();
            }
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
            return titles;
        }

        /// <summary>
        /// A click on OK as the dialogs take it: validation in the button's MouseDown, which
        /// raises the click.
        /// </summary>
        public static void ClickOK(Form dialog)
        {
            Call(Get<Button>(dialog, "buttonOK"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        /// <summary>
        /// Answers the file dialog if shown is its form (Mono's), with the file name as its Open
        /// or Save button takes it, leaving out the button's checks of the folder it shows.
        /// Returns whether it was.
        /// </summary>
        public static bool Answer(Form shown, FileDialog dialog, string fileName)
        {
            if (shown != Get<Form>(dialog, "form"))
                return false;
            dialog.FileName = fileName;
            // What the button sets, so that closing the form is not taken as Cancel.
            typeof(FileDialog).GetField("disable_form_closed_event", Members).SetValue(dialog, true);
            shown.DialogResult = DialogResult.OK;
            return true;
        }

        /// <summary>Presses a dialog's button by the name of its field.</summary>
        public static void Press(Form dialog, string button)
        {
            Get<Button>(dialog, button).PerformClick();
        }

        /// <summary>
        /// Copies of Common's public static fields (arrays copied, not shared), by field name.
        /// </summary>
        public static Dictionary<string, object> Snapshot()
        {
            var values = new Dictionary<string, object>();
            foreach (FieldInfo field in typeof(Common).GetFields(BindingFlags.Static | BindingFlags.Public))
            {
                object value = field.GetValue(null);
                Array array = value as Array;
                values[field.Name] = array == null ? value : array.Clone();
            }
            return values;
        }

        /// <summary>Asserts that two snapshots agree on every field but the ones named.</summary>
        public static void AssertSame(Dictionary<string, object> expected, Dictionary<string, object> actual, params string[] except)
        {
            var differ = new List<string>();
            foreach (KeyValuePair<string, object> pair in expected)
            {
                if (Array.IndexOf(except, pair.Key) >= 0)
                    continue;
                object other = actual[pair.Key];
                Array a = pair.Value as Array;
                Array b = other as Array;
                bool same = a != null && b != null
                    ? a.Length == b.Length && SameItems(a, b)
                    : Equals(pair.Value, other);
                if (!same)
                    differ.Add(pair.Key);
            }
            Assert.True(differ.Count == 0, "Changed: " + string.Join(", ", differ));
        }

        private static bool SameItems(Array a, Array b)
        {
            var x = a.GetEnumerator();
            var y = b.GetEnumerator();
            while (x.MoveNext() && y.MoveNext())
            {
                if (!Equals(x.Current, y.Current))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Keeps a test's changes to Common to itself: on Dispose, every public static field gets
        /// back the value it had, and the scratch folder is deleted. Common.executivePath points
        /// at that folder (with a projects folder in it) meanwhile, as FormMain_Load would set it.
        /// </summary>
        public sealed class CommonScope : IDisposable
        {
            private readonly Dictionary<string, object> saved = Snapshot();
            public readonly string Folder;

            public CommonScope()
            {
                Folder = Path.Combine(Path.GetTempPath(), "jalrazo-test-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Path.Combine(Folder, "projects"));
                Common.executivePath = Folder;
            }

            public void Dispose()
            {
                foreach (KeyValuePair<string, object> pair in saved)
                    typeof(Common).GetField(pair.Key).SetValue(null, pair.Value);
                Directory.Delete(Folder, true);
            }
        }

        /// <summary>
        /// The main window as Main makes it (Common.mainForm), with a new project made through
        /// File > New, so Common holds the defaults.
        /// </summary>
        public static FormMain NewProject()
        {
            Common.ifNeedSave = false;
            Common.ifNeedSaveDueToOutput = false;
            Common.mainForm = new FormMain();
            Call(Common.mainForm, "menuNewAction");
            return Common.mainForm;
        }

        /// <summary>
        /// Double-clicks an item of a tree of the main window (treeProject, treeInputs), as the
        /// user opens its editor, answering the editor as given. Returns how many forms were shown.
        /// </summary>
        public static int DoubleClickNode(FormMain main, string treeName, string item, Action<Form> answer)
        {
            TreeView tree = Get<TreeView>(main, treeName);
            foreach (TreeNode node in tree.Nodes[0].Nodes)
            {
                if (node.Text == item)
                    tree.SelectedNode = node;
            }
            return WhileShowing(() => Call(main, treeName + "_DoubleClick", main, EventArgs.Empty), answer);
        }
    }
}
