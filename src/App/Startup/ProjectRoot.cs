/*
 * Defines the in-memory project tree: a root folder holding nested folders and files. Each folder
 * and file gets a new Guid string as its Id when constructed, which ProjectManager uses to find
 * it. Name and Path both start as the string table's entry 9.
 */
using System.Collections.Generic;
using StringResources;

namespace App.Startup
{
    public class ProjectRoot
    {
        public ProjectFolder Root;

        public ProjectRoot()
        {
            Root = new ProjectFolder();
        }
    }

    public class ProjectFolder
    {
        public string Name;

        public List<ProjectFolder> Folders;

        public List<ProjectFile> Files;

        public string Id = System.Guid.NewGuid().ToString();

        public ProjectFolder()
        {
            Name = StringTable.GetString9();
            Folders = new List<ProjectFolder>();
            Files = new List<ProjectFile>();
        }
    }

    public class ProjectFile
    {
        public string Path;

        public string Id = System.Guid.NewGuid().ToString();

        public ProjectFile()
        {
            Path = StringTable.GetString9();
        }
    }
}
