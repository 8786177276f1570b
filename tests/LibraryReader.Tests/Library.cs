using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LibraryReader.Entities;
using LibraryServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LibraryReader.Tests
{
    /// <summary>
    /// What the tests share: the service stand-in started in-process on a free port, profiles
    /// written into App_Code and loaded as the program loads them, frmDataProgress runs, and
    /// the form members that only the forms' own handlers reach.
    /// </summary>
    static class Library
    {
        public const string PrivateKey = "test-key";
        const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static readonly LibraryService Service = StartService();

        static LibraryService StartService()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var service = new LibraryService();
            service.Start(port);
            return service;
        }

        /// <summary>
        /// Writes a profile file into App_Code, as the shipped one is made: name and value items,
        /// each value encrypted with the default key, GZip'd.
        /// </summary>
        public static string WriteProfile(string fileName, params string[] items)
        {
            DataSet ds = SettingUtils.ProfileTable_New();
            for (int i = 0; i < items.Length; i += 2)
                ds.Tables["item"].Rows.Add(items[i], new ValriviaEncryptor().EncryptText(items[i + 1]));
            string path = Path.Combine(SettingUtils.FOLDER_PROFILES, fileName);
            using (var gz = new GZipStream(File.Create(path), CompressionMode.Compress)) ds.WriteXml(gz);
            return path;
        }

        /// <summary>
        /// A profile of the library on the service stand-in, with a new data file, loaded as
        /// frmSelectProfile and frmMain load it. Answers the profile file's path. The test's
        /// thread then takes the awaits and WebClient events of its forms, as the program's UI
        /// thread does.
        /// </summary>
        public static string UseLibrary()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string path = WriteProfile("Test.profile.config", "ProfileType", "LibraryReader", "PrivateKey", PrivateKey,
                "ApiHostUrl", Service.BaseUrl, "LibraryName", "Thư viện thử");
            File.Delete(Path.Combine(SettingUtils.FOLDER_PROFILES, "test.department.config"));
            SettingUtils._defaultProfile = new DefaultProfile(path);
            SettingUtils._libraryReaderProfile = new LibraryReaderProfile(path);
            SettingUtils._libraryReaderProfile._currentReader = SettingUtils._libraryReaderProfile.Data_Reader_Get();
            return path;
        }

        /// <summary>The data file's tables as they are on disk.</summary>
        public static DataSet ReadDataFile(string profilePath)
        {
            var ds = new DataSet();
            string file = Path.Combine(Path.GetDirectoryName(profilePath), Path.GetFileName(profilePath).ToLower().Replace(".profile", ".department"));
            using (var gz = new GZipStream(File.OpenRead(file), CompressionMode.Decompress)) ds.ReadXml(gz);
            return ds;
        }

        public static frmDataProgress Run(FormMethods method, Action<frmDataProgress> set = null)
        {
            var frm = new frmDataProgress();
            set?.Invoke(frm);
            frm.CallMethod(method);
            using (Boxes.Current == null ? new Boxes() : null) frm.ShowDialog();
            return frm;
        }

        public static frmDataProgress SignIn(string card = "SV001", string password = "123456") =>
            Run(FormMethods.frmLibraryReaderLogin_LoginReader, f => { f._str1 = card; f._str2 = password; });

        /// <summary>Pumps the test thread's messages until done answers true or the time is up.</summary>
        public static void Pump(Func<bool> done, int seconds = 15)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Members).GetValue(owner);

        public static object Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, Members).Invoke(owner, args);

        /// <summary>Focuses the grid's row whose bound item passes the test, as a click does.</summary>
        public static void FocusRow(Control grid, Func<object, bool> row)
        {
            DataGridView rows = grid.Controls.OfType<DataGridView>().Single();
            rows.CurrentCell = rows.Rows.Cast<DataGridViewRow>().First(r => row(r.DataBoundItem)).Cells[0];
        }
    }

    /// <summary>
    /// While it lives, answers each message box that opens with Answer and keeps its text, and
    /// hands each other new form to OnForm; a timer on the test's thread does it, so that thread
    /// must be pumping (a dialog, or Library.Pump).
    /// </summary>
    sealed class Boxes : IDisposable
    {
        static readonly Type BoxForm = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        readonly HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        public readonly List<string> Texts = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        public Action<Form> OnForm;

        /// <summary>The boxes of the test under way, if any: only one answers at a time.</summary>
        public static Boxes Current;

        public Boxes()
        {
            Current = this;
            timer.Tick += (sender, e) =>
            {
                Form[] open;
                try { open = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { return; }
                foreach (Form form in open)
                {
                    bool first = seen.Add(form);
                    if (form.GetType() != BoxForm)
                    {
                        // Run after the tick, so that a dialog the handler opens still gets ticks.
                        if (first && OnForm != null) form.BeginInvoke(OnForm, form);
                        continue;
                    }
                    if (first) lock (Texts) Texts.Add((string)BoxForm.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    if (form.Visible) form.DialogResult = Answer;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
            Current = null;
        }
    }
}
