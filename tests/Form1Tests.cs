/*
 * Checks the message Form1 shows about a termbase: Shown writes XML in the shape the termbase stub
 * parses to the fixed path TbFile, or writes nothing, then runs the form and captures the message
 * box text from a timer.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindowsFormsApp1;
using Xunit;

public class Form1Tests {
    const string TbFile = "E:\\현재 작업용\\_  작업 TM\\SDL TB\\Test Glossary.sdltb";

    // Runs the form as Program.cs does, in a fresh working directory, and gives back the text of
    // the message box it shows, which is closed as soon as it is read.
    static string Shown(string termbase) {
        Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
        if (termbase != null)
            File.WriteAllText(TbFile, termbase);
        string text = null;
        // This Forms timer ticks on the UI thread inside the message loop started below, polling
        // every 100 ms until a box is open.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) => {
            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box == null)
                return;
            text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.Close(); };
        timer.Start();
        Application.Run(new Form1());
        timer.Stop();
        return text;
    }

    [Fact]
    public void ShowsPathEntryCountAndIndexesOfTheTermbase() {
        var text = Shown("<termbase><index locale=\"KO-KR\" language=\"Korean\"/><entry><term>a</term></entry>" +
                         "<index locale=\"EN-US\" language=\"English\"/><entry/><entry/></termbase>");
        // Three entry elements give the count 3, and the two index elements are numbered 1 and 2
        // in document order, with locale and language split by a tab.
        Assert.Equal("경로 \n" + TbFile + "\n\nEntries count \n3\n\n   Locale   Language \n" +
                     "1  KO-KR\tKorean\n2  EN-US\tEnglish", text);
    }

    [Fact]
    public void SaysSoWhenTheTermbaseIsMissing() {
        Assert.Equal("파일 엄씀...", Shown(null));
    }
}
