// Stand-in for the file-association helper library that buttonSet_Click calls: a small
// replacement written from its callers. It writes a file extension's association (program id,
// description, icon, open command, open-with list) under HKEY_CLASSES_ROOT through
// Microsoft.Win32.Registry, which Mono keeps in its own store.
using Microsoft.Win32;

namespace soldatec
{
    public class ProgramIcon
    {
        public ProgramIcon(string iconPath)
        {
            this.IconPath = iconPath;
        }

        public string IconPath { get; private set; }
    }

    public class ExecApplication
    {
        public ExecApplication(string path)
        {
            this.Path = path;
        }

        public string Path { get; private set; }
    }

    public class OpenWithList
    {
        public OpenWithList(string[] list)
        {
            this.List = list;
        }

        public string[] List { get; private set; }
    }

    public class AF_FileAssociator
    {
        private string extension;

        public AF_FileAssociator(string extension)
        {
            this.extension = extension;
        }

        /// <summary>
        /// Removes the extension's key with all under it.
        /// </summary>
        public void Delete()
        {
            Registry.ClassesRoot.DeleteSubKeyTree(this.extension, false);
        }

        /// <summary>
        /// Points the extension at progId and writes the program id's description, icon and
        /// open command ("path" "%1").
        /// </summary>
        public void Create(string progId, string description, ProgramIcon icon, ExecApplication application, OpenWithList openWith)
        {
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(this.extension))
            {
                key.SetValue("", progId);
                using (RegistryKey list = key.CreateSubKey("OpenWithList"))
                {
                    foreach (string program in openWith.List)
                    {
                        list.CreateSubKey(program).Close();
                    }
                }
            }
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(progId))
            {
                key.SetValue("", description);
                using (RegistryKey iconKey = key.CreateSubKey("DefaultIcon"))
                {
                    iconKey.SetValue("", icon.IconPath);
                }
                using (RegistryKey command = key.CreateSubKey(@"shell\open\command"))
                {
                    command.SetValue("", "\"" + application.Path + "\" \"%1\"");
                }
            }
        }
    }
}
