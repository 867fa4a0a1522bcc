// Stand-in for the termbase program's automation library, which can't be had here. A termbase
// file is plain XML: one root element holding <index locale=".." language=".."/> and <entry> elements.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Sdl.MultiTerm.TMO.Interop {
    public class Application {
        public Repository LocalRepository { get; } = new Repository();
    }

    public class Repository {
        public Termbases Termbases { get; } = new Termbases();

        public void Connect(string user, string password) { }
    }

    public class Termbases {
        private readonly Dictionary<string, Termbase> termbases = new Dictionary<string, Termbase>();

        public void Add(string path, string user, string password) {
            termbases[path] = new Termbase(XDocument.Parse(File.ReadAllText(path)).Root);
        }

        public Termbase this[string path] => termbases[path];
    }

    public class Termbase {
        internal Termbase(XElement root) {
            Entries.Count = root.Elements("entry").Count();
            Definition.Indexes = root.Elements("index").Select(x => new Index {
                Locale = (string)x.Attribute("locale"), Language = (string)x.Attribute("language") }).ToList();
        }

        public Entries Entries { get; } = new Entries();
        public Definition Definition { get; } = new Definition();
    }

    public class Entries {
        public int Count { get; internal set; }
    }

    public class Definition {
        public List<Index> Indexes { get; internal set; }
    }

    public class Index {
        public string Locale { get; internal set; }
        public string Language { get; internal set; }
    }
}
