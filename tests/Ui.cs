using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    internal static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs act, then the UI until done holds, for ten seconds at most. Each message box that
        /// opens meanwhile is closed, the topmost first; the text of the last one is returned, or null.
        /// </summary>
        public static string Run(Action act, Func<string, bool> done)
        {
            string text = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        text = Field<string>(box, "msgbox_text");
                        box.Close();
                    }
                };
                timer.Start();
                act();
                DateTime end = DateTime.Now.AddSeconds(10);
                while (!done(text) && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }

            return text;
        }
    }
}
