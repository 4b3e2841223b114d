/*
 * Wraps a FoxSDK Burner for the startup code through BurnerController. That class covers
 * initialization, one burn project at a time tracked by projectCreated, device and speed
 * selection, adding and removing content, size queries, burning with fixed options, medium-type
 * checks and error text. ErrorCodes holds negative result constants, and SizeInfo carries progress
 * values. ProjectManager keeps a separate in-memory tree of folders and files under a ProjectRoot,
 * found and removed by Id through depth-first recursion. Burn depends on order: options are
 * applied, then Prepare must succeed before Burn is called.
 */
using System.Collections.Generic;
using FoxSDK;
using StringResources;

namespace App.Startup
{
    /// <summary>
    /// Named result codes, every one negative, from Cancelled down through the -300xx range.
    /// </summary>
    public class ErrorCodes
    {
        public const int Cancelled = -999999;

        public const int NotBurning = -30000;

        public const int AbortRefused = -30001;

        public const int ErrorCode30002 = -30002;

        public const int ErrorCode30003 = -30003;

        public const int ErrorCode30004 = -30004;

        public const int ErrorCode30005 = -30005;

        public const int ErrorCode30006 = -30006;

        public const int ErrorCode30007 = -30007;

        public const int ErrorCode30008 = -30008;

        public const int ErrorCode30009 = -30009;

        public const int ErrorCode30010 = -30010;
    }

    /// <summary>
    /// Carries one progress report of a burn to the UI thread: the cache fill and the percent,
    /// the bytes written and the image size.
    /// </summary>
    internal class SizeInfo
    {
        public int CacheFill;

        public int Percent;

        public double BytesWritten;

        public double ImageSize;

        public long TotalBytes;

        public long UsedBytes;
    }

    public class BurnerController
    {
        /// <summary>
        /// Public, so other forms such as the erase dialog call Erase and subscribe to its events
        /// directly.
        /// </summary>
        public Burner burner = new Burner();

        /// <summary>
        /// Set only after CreateProject succeeds and cleared by DeleteProject, so a delete is sent
        /// to the burner only when a project is known to exist.
        /// </summary>
        private bool projectCreated;

        public void InitializeBurner()
        {
            // The string table entry is converted before it is passed as the first argument to
            // Initialize; the language is set only after Initialize.
            string text = TextHelpers.TextConverter.Convert(StringTable.GetString84());
            burner.Initialize(text, (ASPIInterface)0, true);
            burner.Language = StringTable.GetString85();
        }

        public void DeleteProject()
        {
            if (projectCreated)
            {
                burner.DeleteProject();
                projectCreated = false;
            }
        }

        /// <summary>
        /// Deletes any existing project first. CD and DVD request the same project type and Blu-ray
        /// a different one, while any other kind returns false without requesting a project.
        /// </summary>
        public bool CreateProject(MediaKind kind)
        {
            if (projectCreated)
            {
                burner.DeleteProject();
            }
            int ext = 0;
            bool result = true;
            if (kind == MediaKind.Cd)
            {
                result = burner.CreateProject((ProjectType)6, ext);
            }
            else if (kind == MediaKind.Dvd)
            {
                result = burner.CreateProject((ProjectType)6, ext);
            }
            else if (kind == MediaKind.BluRay)
            {
                result = burner.CreateProject((ProjectType)8, ext);
            }
            else
            {
                result = false;
            }
            if (result)
            {
                projectCreated = true;
            }
            return result;
        }

        public int GetActiveDeviceCount()
        {
            // The field is public and can be replaced, so a null burner reports zero devices
            // instead of throwing.
            if (burner == null)
            {
                return 0;
            }
            return burner.GetActiveDevicesCount();
        }

        public string[] ScanDevices()
        {
            // Rescans before listing so the returned names reflect the drives present now, and
            // enables the image device before GetDevices.
            burner.RescanDevices();
            burner.ImageDeviceEnabled = true;
            return burner.GetDevices(true);
        }

        public void SelectBurnDevice(string device)
        {
            // The burner's device name is the part before the first occurrence of the string table
            // separator. The separator must be present, since IndexOf returns -1 otherwise and
            // Substring then throws. After selection, the speed is reset to the new device's
            // maximum.
            string burnDevice = device.Substring(0, device.IndexOf(StringTable.GetString86()));
            burner.BurnDevice = burnDevice;
            int maxBurnSpeed = burner.GetMaxBurnSpeed();
            burner.BurnSpeed = maxBurnSpeed;
        }

        public string GetBurnDevice()
        {
            return burner.BurnDevice;
        }

        public Speed[] GetPossibleBurnSpeeds()
        {
            return burner.GetPossibleBurnSpeeds();
        }

        public void SetBurnSpeed(int speed)
        {
            burner.BurnSpeed = speed;
        }

        public bool AddFile(string sourcePath, string destinationPath, string basePath)
        {
            bool result = burner.AddFile(sourcePath, destinationPath, basePath, false, (SavePathOption)0);
            if (!result)
            {
                burner.GetLastError();
            }
            return result;
        }

        public bool RemoveFile(string path, string name)
        {
            // The wrapper takes path then name but passes name first to the burner.
            return burner.RemoveFile(name, path);
        }

        public bool CreateDirectory(string directoryName, string destinationPath)
        {
            bool result = burner.CreateDir(directoryName, destinationPath);
            if (!result)
            {
                burner.GetLastError();
            }
            return result;
        }

        public bool ClearAll()
        {
            return burner.ClearAll();
        }

        public bool AddDirectory(string sourcePath, string destinationPath)
        {
            // Adds the directory with a fixed attribute mask, path option and string table entry
            // for the remaining arguments.
            return burner.AddDir(sourcePath, destinationPath, StringTable.GetString87(), (FoxSDK.FileAttributes)127, true, (SavePathOption)2);
        }

        public bool RemoveDirectory(string path)
        {
            return burner.RemoveDir(path);
        }

        public double GetImageSize()
        {
            // The image size is read only after Prepare succeeds, so a result of 0.0 can mean
            // either a failed Prepare or an empty image.
            if (burner.Prepare())
            {
                return burner.GetImageSize();
            }
            return 0.0;
        }

        public double GetUsedSize()
        {
            MediumInfo mediumInfo = burner.GetMediumInfo();
            if (mediumInfo == null)
            {
                return 0.0;
            }
            return mediumInfo.UsedSize;
        }

        public double GetFreeSize(int deviceIndex)
        {
            return burner.GetMediumInfo(deviceIndex).FreeSize;
        }

        public bool SetImageFilePath(string path)
        {
            return burner.SetImageFilePath(path);
        }

        /// <summary>
        /// Test burn, eject and finalize come from AppContext settings, and every other option is
        /// fixed here. It runs inside Burn, so changes made directly on burner.Options before a
        /// burn are overwritten.
        /// </summary>
        public void ApplyBurnOptions()
        {
            burner.Options.TestBurn = AppContext.GetInstance().IsTestBurnEnabled();
            burner.Options.EjectAfterBurn = AppContext.GetInstance().IsEjectAfterBurnEnabled();
            burner.Options.FinalizeDisk = AppContext.GetInstance().IsFinalizeDiskEnabled();
            burner.Options.PerformOPC = false;
            burner.Options.Joliet = true;
            burner.Options.RockRidge = false;
            burner.Options.CacheSize = 2097152u;
            burner.Options.WriteMethod = (WriteMethod)0;
            burner.Options.UnderrunProtection = true;
            burner.Options.AutoErase = false;
        }

        public bool Burn()
        {
            bool result = false;
            ApplyBurnOptions();
            result = burner.Prepare();
            if (result)
            {
                result = burner.Burn();
            }
            return result;
        }

        public bool Abort()
        {
            return burner.Abort();
        }

        /// <summary>
        /// A medium with status 0 counts as erasable whatever its type. With status 2, only the ten
        /// listed type codes count, and every other status returns false.
        /// </summary>
        public bool IsErasableMedium()
        {
            MediumInfo mediumInfo = burner.GetMediumInfo();
            if (mediumInfo.Status == (MediumStatus)0)
            {
                return true;
            }
            if (mediumInfo.Status == (MediumStatus)2)
            {
                if (mediumInfo.TypeCode == (MediumType)3)
                {
                    return true;
                }
                if (mediumInfo.TypeCode == (MediumType)7)
                {
                    return true;
                }
                if (mediumInfo.TypeCode == (MediumType)8)
                {
                    return true;
                }
                if (mediumInfo.TypeCode == (MediumType)9)
                {
                    return true;
                }
                if (mediumInfo.TypeCode == (MediumType)10)
                {
                    return true;
                }
                if (mediumInfo.TypeCode == (MediumType)16)
                {
                    return true;
                }
                if (mediumInfo.TypeCode == (MediumType)14)
                {
                    return true;
                }
                if (mediumInfo.TypeCode == (MediumType)23)
                {
                    return true;
                }
                if (mediumInfo.TypeCode == (MediumType)27)
                {
                    return true;
                }
                if (mediumInfo.TypeCode == (MediumType)19)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The three family checks sort the loaded medium by type code. A code can fall in no
        /// family, and 16 and 23 also pass the erasable check.
        /// </summary>
        public bool IsCdMedium()
        {
            MediumInfo mediumInfo = burner.GetMediumInfo();
            if (mediumInfo.TypeCode == (MediumType)2 || mediumInfo.TypeCode == (MediumType)3)
            {
                return true;
            }
            if (mediumInfo.TypeCode == (MediumType)13 || mediumInfo.TypeCode == (MediumType)14)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts fifteen codes. Of these, 7 through 10, 16, 23 and 27 are also in the erasable
        /// list when the status is 2.
        /// </summary>
        public bool IsDvdMedium()
        {
            MediumInfo mediumInfo = burner.GetMediumInfo();
            if (mediumInfo.TypeCode == (MediumType)5)
            {
                return true;
            }
            if (mediumInfo.TypeCode == (MediumType)6)
            {
                return true;
            }
            if (mediumInfo.TypeCode == (MediumType)7)
            {
                return true;
            }
            if (mediumInfo.TypeCode == (MediumType)8)
            {
                return true;
            }
            if (mediumInfo.TypeCode == (MediumType)9)
            {
                return true;
            }
            if (mediumInfo.TypeCode == (MediumType)10)
            {
                return true;
            }
            if (mediumInfo.TypeCode == (MediumType)11)
            {
                return true;
            }
            if (mediumInfo.TypeCode == (MediumType)15)
            {
                return true;
            }
            if (mediumInfo.TypeCode == (MediumType)16)
            {
                return true;
            }
            if (mediumInfo.TypeCode == (MediumType)17)
            {
                return true;
            }
            if (mediumInfo.TypeCode == (MediumType)22)
            {
                return true;
            }
            if (mediumInfo.TypeCode == (MediumType)23)
            {
                return true;
            }
            if (mediumInfo.TypeCode == (MediumType)25)
            {
                return true;
            }
            if (mediumInfo.TypeCode == (MediumType)26)
            {
                return true;
            }
            if (mediumInfo.TypeCode == (MediumType)27)
            {
                return true;
            }
            return false;
        }

        public bool IsBluRayMedium()
        {
            MediumInfo mediumInfo = burner.GetMediumInfo();
            if (mediumInfo.TypeCode == (MediumType)18)
            {
                return true;
            }
            if (mediumInfo.TypeCode == (MediumType)19)
            {
                return true;
            }
            if (mediumInfo.TypeCode == (MediumType)21)
            {
                return true;
            }
            return false;
        }

        public string GetLastErrorText()
        {
            // GetLastError is read again to get the text id. When there is no error, the string
            // table's entry 9 is returned instead of burner text.
            if (burner.GetLastError() != 0)
            {
                int textID = (int)burner.GetLastError();
                return burner.GetText(textID);
            }
            return StringTable.GetString9();
        }

        /// <summary>
        /// Returns whether a message box was shown, which happens only when the burner reports a
        /// nonzero error.
        /// </summary>
        public bool ShowLastError()
        {
            if (burner.GetLastError() != 0)
            {
                int textID = (int)burner.GetLastError();
                string text = burner.GetText(textID);
                string title = AppContext.GetInstance().GetTitle();
                System.Windows.Forms.MessageBox.Show(text, title);
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Holds the in-memory project tree. Every lookup and removal starts from project.Root and
    /// compares the Guid Ids assigned at construction.
    /// </summary>
    internal class ProjectManager
    {
        public MediaKind projectKind;

        public EditionKind burnTarget;

        public ProjectRoot project;

        public ProjectManager()
        {
            project = new ProjectRoot();
        }

        /// <summary>
        /// Stores the kind and calls Reset; the result is always 0.
        /// </summary>
        public int SetProjectKind(MediaKind kind)
        {
            projectKind = kind;
            Reset();
            return 0;
        }

        public int Reset()
        {
            return 0;
        }

        /// <summary>
        /// Depth-first: each child is tested, then its subtree is searched before the next sibling.
        /// The parent itself is never matched, and null means not found anywhere below.
        /// </summary>
        public ProjectFolder FindFolderById(string id, ProjectFolder parent)
        {
            foreach (ProjectFolder item in parent.Folders)
            {
                if (item.Id == id)
                {
                    return item;
                }
                ProjectFolder folder = FindFolderById(id, item);
                if (folder != null)
                {
                    return folder;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns right after Remove, so the enumeration never continues over a list that has just
        /// changed, since a List enumerator would throw on the next step.
        /// </summary>
        public bool RemoveFolder(string id, ProjectFolder parent)
        {
            foreach (ProjectFolder item in parent.Folders)
            {
                if (item.Id == id)
                {
                    parent.Folders.Remove(item);
                    return true;
                }
                if (RemoveFolder(id, item))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the folder's own files before descending into subfolders, so a match higher in
        /// the tree is found first.
        /// </summary>
        public ProjectFile FindFileById(string id, ProjectFolder parent)
        {
            foreach (ProjectFile item in parent.Files)
            {
                if (item.Id == id)
                {
                    return item;
                }
            }
            foreach (ProjectFolder item2 in parent.Folders)
            {
                ProjectFile file = FindFileById(id, item2);
                if (file != null)
                {
                    return file;
                }
            }
            return null;
        }

        /// <summary>
        /// Like RemoveFile on folders, it stops enumerating as soon as one item is removed, and it
        /// removes only the first match.
        /// </summary>
        public bool RemoveFile(string id, ProjectFolder parent)
        {
            foreach (ProjectFile item in parent.Files)
            {
                if (item.Id == id)
                {
                    parent.Files.Remove(item);
                    return true;
                }
            }
            foreach (ProjectFolder item2 in parent.Folders)
            {
                if (RemoveFile(id, item2))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The new file gets a fresh Id, and the call always returns 0, even when the folder id was
        /// not found.
        /// </summary>
        public int AddFile(string folderId, string path)
        {
            ProjectFolder folder = FindFolderById(folderId, project.Root);
            if (folder == null)
            {
                folder = project.Root;
            }
            ProjectFile file = new ProjectFile();
            file.Path = path;
            folder.Files.Add(file);
            return 0;
        }

        /// <summary>
        /// Like AddFile, an unknown folder id falls back to the root. The directory becomes a folder
        /// of its own name, filled from disk.
        /// </summary>
        public int AddFolder(string folderId, string directoryPath)
        {
            ProjectFolder folder = FindFolderById(folderId, project.Root);
            if (folder == null)
            {
                folder = project.Root;
            }
            folder.Folders.Add(createFolderFromDisk(directoryPath));
            return 0;
        }

        /// <summary>
        /// The directory's files become project files, and its subdirectories folders, recursively.
        /// </summary>
        private ProjectFolder createFolderFromDisk(string directoryPath)
        {
            ProjectFolder folder = new ProjectFolder();
            folder.Name = new System.IO.DirectoryInfo(directoryPath).Name;
            // Errors from Directory.GetFiles or GetDirectories, such as a missing directory,
            // propagate out of AddFolder.
            foreach (string path in System.IO.Directory.GetFiles(directoryPath))
            {
                ProjectFile file = new ProjectFile();
                file.Path = path;
                folder.Files.Add(file);
            }
            foreach (string path in System.IO.Directory.GetDirectories(directoryPath))
            {
                folder.Folders.Add(createFolderFromDisk(path));
            }
            return folder;
        }

        /// <summary>
        /// Searches the whole tree below the root, not only its direct children; returns 0 if a
        /// file was removed, else -1.
        /// </summary>
        public int RemoveRootFile(string id)
        {
            ProjectFolder root = project.Root;
            if (RemoveFile(id, root))
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Same search as RemoveRootFile, applied to folders, with the whole subtree removed along
        /// with the match.
        /// </summary>
        public int RemoveRootFolder(string id)
        {
            ProjectFolder root = project.Root;
            if (RemoveFolder(id, root))
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Empties the root, but the root folder itself keeps its Id and Name.
        /// </summary>
        public void ClearProject()
        {
            project.Root.Folders.Clear();
            project.Root.Files.Clear();
        }
    }
}
