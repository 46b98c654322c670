// Stand-in for MadMilkman.Ini, which no package registry here serves. Only the members ReAlchemy
// calls, written from those callers: it reads INI text, lets sections and keys be looked up, changed
// and added, and writes the text back with every line it did not touch as it was.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MadMilkman.Ini
{
    public class IniOptions
    {
    }

    public class IniFile
    {
        private readonly List<string> leadingLines = new List<string>();

        public IniFile(IniOptions options)
        {
        }

        public IniSectionCollection Sections { get; } = new IniSectionCollection();

        /// <summary>Lines before the first section stay as they are; "[name]" starts a section.</summary>
        public void Load(string path)
        {
            leadingLines.Clear();
            Sections.Clear();
            IniSection section = null;
            foreach (string line in File.ReadAllLines(path))
            {
                string trimmed = line.Trim();
                if (trimmed.StartsWith("[") && trimmed.EndsWith("]"))
                {
                    section = new IniSection(trimmed.Substring(1, trimmed.Length - 2).Trim(), line);
                    Sections.Append(section);
                }
                else if (section == null)
                    leadingLines.Add(line);
                else
                    section.Keys.Read(line);
            }
        }

        public void Save(string path)
        {
            List<string> lines = new List<string>(leadingLines);
            foreach (IniSection section in Sections)
                section.Write(lines);
            File.WriteAllLines(path, lines);
        }
    }

    public class IniSectionCollection : IEnumerable<IniSection>
    {
        private readonly List<IniSection> sections = new List<IniSection>();

        /// <summary>Section names match whatever their case, as in Windows INI files.</summary>
        public IniSection this[string name]
        {
            get { return sections.First(section => Same(section.Name, name)); }
        }

        public bool Contains(string name)
        {
            return sections.Any(section => Same(section.Name, name));
        }

        public IniSection Add(string name)
        {
            IniSection section = new IniSection(name, null);
            sections.Add(section);
            return section;
        }

        internal void Append(IniSection section)
        {
            sections.Add(section);
        }

        internal void Clear()
        {
            sections.Clear();
        }

        internal static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        public IEnumerator<IniSection> GetEnumerator()
        {
            return sections.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class IniSection
    {
        private readonly string header;

        internal IniSection(string name, string header)
        {
            Name = name;
            this.header = header;
        }

        public string Name { get; private set; }
        public IniKeyCollection Keys { get; } = new IniKeyCollection();
        public IniComment TrailingComment { get; } = new IniComment();

        /// <summary>A section added in code is written after TrailingComment.EmptyLinesBefore blank lines.</summary>
        internal void Write(List<string> lines)
        {
            lines.AddRange(Enumerable.Repeat("", TrailingComment.EmptyLinesBefore));
            lines.Add(header ?? "[" + Name + "]");
            Keys.Write(lines);
        }
    }

    public class IniComment
    {
        public int EmptyLinesBefore { get; set; }
    }

    public class IniKeyCollection
    {
        // A section's lines in file order: an IniKey for each "name=value" line, the text of any other.
        private readonly List<object> lines = new List<object>();

        public IniKey this[string name]
        {
            get { return KeyList().First(key => IniSectionCollection.Same(key.Name, name)); }
        }

        public bool Contains(string name)
        {
            return KeyList().Any(key => IniSectionCollection.Same(key.Name, name));
        }

        /// <summary>The new key goes after the section's last key, ahead of its trailing blank lines.</summary>
        public IniKey Add(string name, string value)
        {
            IniKey key = new IniKey(name + "=", value);
            int last = lines.FindLastIndex(line => !(line is string text) || text.Trim() != "");
            lines.Insert(last + 1, key);
            return key;
        }

        internal void Read(string line)
        {
            int equals = line.IndexOf('=');
            string trimmed = line.TrimStart();
            bool comment = trimmed.StartsWith(";") || trimmed.StartsWith("#");
            if (equals > 0 && !comment)
                lines.Add(new IniKey(line.Substring(0, equals + 1), line.Substring(equals + 1).Trim()));
            else
                lines.Add(line);
        }

        internal void Write(List<string> output)
        {
            output.AddRange(lines.Select(line => line.ToString()));
        }

        private IEnumerable<IniKey> KeyList()
        {
            return lines.OfType<IniKey>();
        }
    }

    public class IniKey
    {
        // The line up to and with its "=", written back as it was read.
        private readonly string prefix;

        internal IniKey(string prefix, string value)
        {
            this.prefix = prefix;
            Value = value;
        }

        public string Name
        {
            get { return prefix.TrimEnd('=').Trim(); }
        }

        public string Value { get; set; }

        public override string ToString()
        {
            return prefix + Value;
        }
    }
}
