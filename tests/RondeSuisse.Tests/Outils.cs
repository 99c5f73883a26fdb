using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RondeSuisse.Tests
{
    /// <summary>
    /// Runs every test body on one UI thread, calls the forms' private handlers, and answers the
    /// modal windows (message boxes, dialogs) that the code opens, recording their texts.
    /// </summary>
    public static class Outils
    {
        private static readonly BlockingCollection<Action> file = new BlockingCollection<Action>();

        static Outils()
        {
            Thread t = new Thread(() => { while (true) file.Take()(); });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        public static void Ui(Action action)
        {
            Exception erreur = null;
            using (ManualResetEvent fin = new ManualResetEvent(false))
            {
                file.Add(() => { try { Finalise(); action(); } catch (Exception e) { erreur = e; } finally { fin.Set(); } });
                fin.WaitOne();
            }
            if (erreur != null) throw new Exception(erreur.Message, erreur);
        }

        /// <summary>
        /// Runs the finalizers of the earlier tests' garbage while the UI thread waits: under Mono they
        /// race with it in libgdiplus (fonts) and in Mono's null browser (a finalized preview shuts the
        /// next one down). test.sh sizes the nursery so that a test runs without a collection.
        /// </summary>
        static void Finalise()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>Messages shown by the modal windows closed while Repondre ran.</summary>
        public static List<string> Messages = new List<string>();

        /// <summary>
        /// Runs action; each modal window it opens is handed to traitement (if given) and then
        /// closed with the answer taken in order from reponses (the last one repeats). An exception
        /// in traitement still closes the window, and is thrown once action returns.
        /// </summary>
        public static void Repondre(Action action, params DialogResult[] reponses)
        {
            Repondre(action, null, reponses);
        }

        public static void Repondre(Action action, Action<Form> traitement, params DialogResult[] reponses)
        {
            int n = 0;
            Exception erreur = null;
            HashSet<Form> vues = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || vues.Contains(f)) continue;
                    vues.Add(f);
                    FieldInfo texte = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Messages.Add(texte != null ? (string)texte.GetValue(f) : f.Text);
                    DialogResult reponse = reponses.Length == 0 ? DialogResult.OK : reponses[Math.Min(n++, reponses.Length - 1)];
                    // Posted, not run in the tick, so that the windows it opens in turn are answered too.
                    f.BeginInvoke((Action)(() =>
                    {
                        try { if (traitement != null && texte == null) traitement(f); }
                        catch (Exception e2) { erreur = erreur ?? e2; }
                        if (f.Visible) f.DialogResult = reponse;
                    }));
                }
            };
            Messages.Clear();
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (erreur != null) ExceptionDispatchInfo.Capture(erreur).Throw();
        }

        /// <summary>Calls a private or public instance method, such as an event handler.</summary>
        public static object Appel(object cible, string methode, params object[] args)
        {
            MethodInfo m = null;
            for (Type t = cible.GetType(); m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == methode && x.GetParameters().Length == args.Length);
            try { return m.Invoke(cible, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        public static void Clic(object cible, string methode)
        {
            Appel(cible, methode, null, EventArgs.Empty);
        }

        /// <summary>Answers a Mono file dialog with a file name, as a user typing it and clicking Save or Open.</summary>
        public static void Fichier(Form dialogue, string chemin)
        {
            ComboBox nom = Tous(dialogue).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            nom.Text = chemin;
            ((Button)dialogue.AcceptButton).PerformClick();
        }

        public static IEnumerable<Control> Tous(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control e in Tous(c)) yield return e;
            }
        }

        /// <summary>Reads a private field of a form, such as one of its controls.</summary>
        public static T Champ<T>(object cible, string nom)
        {
            for (Type t = cible.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nom, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(cible);
            }
            throw new MissingFieldException(nom);
        }
    }
}
