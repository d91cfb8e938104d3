using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GeneTracker.Tests
{
    /// <summary>
    /// Reaches the windows' own controls and handlers, as a user's clicks reach them.
    /// </summary>
    static unsafe class Ui
    {
        const BindingFlags MEMBERS = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, MEMBERS).GetValue(form);
        }

        public static void call(object form, string handler, EventArgs e = null)
        {
            e = e ?? EventArgs.Empty;
            form.GetType().GetMethod(handler, MEMBERS, null, new Type[] { typeof(object), e.GetType() }, null).Invoke(form, new object[] { null, e });
        }

        /// <summary>
        /// The last opened window of the type, or null.
        /// </summary>
        public static T open<T>() where T : Form
        {
            T found = null;
            foreach (Form form in Application.OpenForms)
                if (form is T)
                    found = (T)form;
            return found;
        }

        public static void closeAll()
        {
            List<Form> forms = new List<Form>();
            foreach (Form form in Application.OpenForms)
                forms.Add(form);
            foreach (Form form in forms)
                form.Close();
        }

        /// <summary>
        /// Runs the action, answering the message box it shows; its text, or null for none.
        /// </summary>
        public static string answerMessageBox(Action action)
        {
            string shown = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form box = Application.OpenForms[Application.OpenForms.Count - 1];
                FieldInfo text = box.GetType().GetField("msgbox_text", MEMBERS);
                if (text != null)
                {
                    shown = (string)text.GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        /// <summary>
        /// A simulation with the parameters window's defaults, over the given generations.
        /// </summary>
        public static Simulation* simulation(int generations)
        {
            SimulationParameters form = new SimulationParameters();
            get<TextBox>(form, "generations").Text = generations.ToString();
            Simulation* sim = form.getSimulation();
            form.Dispose();
            return sim;
        }

        public static Simulation* run(Simulation* sim)
        {
            Globals.Simulation_run(sim, new ProgressBar());
            return sim;
        }
    }
}
