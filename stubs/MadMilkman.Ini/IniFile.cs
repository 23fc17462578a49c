// Stand-in for the MadMilkman.Ini library, which NuGet does not serve. It holds only the members
// that C_CE33 calls and hands the reading and writing of the file to the served PeanutButter.INI.
using PeanutButter.INI;

namespace MadMilkman.Ini
{
    public class IniFile
    {
        private readonly INIFile ini = new INIFile();

        public IniFile()
        {
            Sections = new IniSectionCollection(ini);
        }

        public IniSectionCollection Sections { get; }

        public void Load(string filePath)
        {
            ini.Load(filePath);
        }

        public void Save(string filePath)
        {
            ini.Persist(filePath);
        }
    }

    public class IniSectionCollection
    {
        private readonly INIFile ini;

        internal IniSectionCollection(INIFile ini)
        {
            this.ini = ini;
        }

        public IniSection Add(string name)
        {
            ini.AddSection(name);
            return new IniSection(ini, name);
        }

        /// <summary>
        /// A missing section gives null.
        /// </summary>
        public IniSection this[string name] => ini.HasSection(name) ? new IniSection(ini, name) : null;
    }

    public class IniSection
    {
        internal IniSection(INIFile ini, string name)
        {
            Keys = new IniKeyCollection(ini, name);
        }

        public IniKeyCollection Keys { get; }
    }

    public class IniKeyCollection
    {
        private readonly INIFile ini;
        private readonly string section;

        internal IniKeyCollection(INIFile ini, string section)
        {
            this.ini = ini;
            this.section = section;
        }

        public IniKey Add(string name, string value)
        {
            ini.SetValue(section, name, value);
            return new IniKey(value);
        }

        /// <summary>
        /// A missing key gives null, so reading its Value throws as the caller expects.
        /// </summary>
        public IniKey this[string name] => ini.HasSetting(section, name) ? new IniKey(ini.GetValue(section, name)) : null;
    }

    public class IniKey
    {
        internal IniKey(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
}
