using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReAlchemy.Tests
{
    /// <summary>
    /// Each test gets a data folder of its own (Mono reads XDG_DATA_HOME on every call), where
    /// MainDB copies fresh bundled databases, and starts in Vanilla mode as a new start would.
    /// </summary>
    public abstract class Sandbox : IDisposable
    {
        protected readonly string DataDir;

        protected Sandbox()
        {
            DataDir = Path.Combine(Path.GetTempPath(), "realchemy-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataDir);
            MainForm.game_mode = GameMode.Vanilla;
            MainDB.useOverrides = true;
            MainDB.dEffectPairs.Clear();
            Recipe.Favourites.Clear();
            EffectPair.defpoison = false;
            Properties.Settings.Default.GameMode = "Vanilla";
            Properties.Settings.Default.MainSize = new System.Drawing.Size(0, 0);
            Properties.Settings.Default.scribeFolderVanilla = "";
        }

        protected static string UserDb(GameMode mode)
        {
            return Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "ReAlchemy", "db", "ingdata." + mode.ToString().ToLower() + ".db");
        }

        protected static void Open(GameMode mode)
        {
            MainForm.game_mode = mode;
            Assert.True(MainDB.openDB());
        }

        protected static Ingredient Ingr(string name)
        {
            return MainDB.dIngredients.Values.First(ingr => ingr.Name == name);
        }

        /// <summary>The ingredient as the database holds it now.</summary>
        protected static Ingredient Stored(string name)
        {
            return MainDB.tblIngredient.Where(ingr => ingr.Name == name).First();
        }

        protected static Recipe Mix(params string[] names)
        {
            return new Recipe(names.Select(Ingr).ToList());
        }

        /// <summary>Ticks the named ingredients with these counts, as the ingredient dialog would.</summary>
        protected static void Stock(params (string name, int count)[] stock)
        {
            MainDB.db.Execute("UPDATE Ingredient SET Checked = 0, Count = 0");
            foreach (var (name, count) in stock)
                MainDB.db.Execute("UPDATE Ingredient SET Checked = 1, Count = ? WHERE Name = ?", count, name);
        }

        protected static MainForm StartMainForm()
        {
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public virtual void Dispose()
        {
            Ui.Stop();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            MainDB.closeDB();
        }
    }

    /// <summary>Reaches the forms' controls and handlers, and answers the windows they open.</summary>
    public static class Ui
    {
        private static Timer timer;

        /// <summary>
        /// Each modal window that opens is handed, in turn, to the next action, which must close
        /// it; one left over is cancelled so that a test fails instead of waiting. Returns the
        /// texts of the windows handled.
        /// </summary>
        public static List<string> OnDialogs(params Action<Form>[] actions)
        {
            Stop();
            List<string> texts = new List<string>();
            Queue<Action<Form>> queue = new Queue<Action<Form>>(actions);
            timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal && form.Visible);
                if (modal == null)
                    return;
                FieldInfo message = modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                texts.Add(message != null ? (string)message.GetValue(modal) : modal.Text);
                (queue.Count > 0 ? queue.Dequeue() : Press(DialogResult.Cancel))(modal);
            };
            timer.Start();
            return texts;
        }

        /// <summary>Answers a message box, or clicks the dialog's button that gives the result.</summary>
        public static Action<Form> Press(DialogResult result)
        {
            return form =>
            {
                Button button = Find<Button>(form).FirstOrDefault(b => b.DialogResult == result || b.Text.Replace("&", "") == result.ToString());
                if (button != null && !(form.GetType().FullName ?? "").Contains("MessageBox"))
                    button.PerformClick();
                else
                    form.DialogResult = result;
            };
        }

        public static void Stop()
        {
            timer?.Stop();
            timer = null;
        }

        public static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T found)
                    yield return found;
                foreach (T inner in Find<T>(child))
                    yield return inner;
            }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }
    }
}
