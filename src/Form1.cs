/*
 * On load, reads a fixed termbase file through the MultiTerm interop, counts its entries and
 * collects each index's locale and language, then shows these in a message box and closes the
 * form. If the file is missing it beeps low, says so and closes at once. Paired high beeps mark
 * the start of reading and paired lower ones its end.
 */
using Sdl.MultiTerm.TMO.Interop;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Application = Sdl.MultiTerm.TMO.Interop.Application;

namespace WindowsFormsApp1 {
    public partial class Form1 : Form {

        /// <summary>
        /// Win32 Beep, taking frequency in hertz and duration in milliseconds.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "Beep")]
        public static extern void Beep(Int32 freq, Int32 dur);

        public Form1() {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e) {
            var tbfile = "E:\\현재 작업용\\_  작업 TM\\SDL TB\\Test Glossary.sdltb";
            if (!File.Exists(tbfile)) {
                Beep(333, 555);
                MessageBox.Show("파일 엄씀...");
                Close();
                // The return ends Load here, because Close only asks the form to close and would
                // not stop the termbase code below.
                return; }
            Beep(2222, 44);
            Beep(2222, 44);
            var application = new Application();
            var repository = application.LocalRepository;
            repository.Connect("", "");
            Termbases termbases = repository.Termbases;
            termbases.Add(tbfile, "", "");
            // The termbase is looked up by the same path it was added under.
            var tb = termbases[tbfile];
            Entries entries = tb.Entries;
            int entryCount = entries.Count;
            var indexes = new List<string>();
            foreach (Index index in tb.Definition.Indexes)
                indexes.Add($"{index.Locale}\t{ index.Language}");
            Beep(1111, 44);
            Beep(1111, 44);
            Activate();
            // Indexes are numbered from 1, so the second shows as "2  locale<tab>language"; the
            // count uses the current culture's grouping, e.g. 1234 shows as "1,234" under en-US.
            MessageBox.Show("경로 \n" + tbfile + "\n\nEntries count \n" + $"{entryCount:n0}" + "\n\n" +
                            "   Locale   Language \n" +
                            $"{string.Join("\n", indexes.Select((x, i) => i + 1 + "  " + x))}");
            // The message box is modal, so the form closes only after the user dismisses it.
            Close();
        }
    }
}
