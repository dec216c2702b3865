/*
 * Holds one .lzp project: its description, build settings, library list and member files. Load
 * fills every field from the JSON file and turns each file entry into an EditItem, opening an
 * editor only for entries flagged open. Save writes the same fields back in the same shape, so a
 * load followed by a save round-trips. The tree nodes and edit window are UI handles set elsewhere
 * and are not saved.
 */
namespace AiBot_IDE
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System.Collections;
    using System.IO;
    using System.Windows.Forms;

    internal class EditProject
    {
        public bool Build_UseFileVersion;
        public int Build_FileVersion1;
        public int Build_FileVersion2;
        public int Build_FileVersion3;
        public int Build_FileVersion4;
        public int Build_FileVersionAutoAdd;
        public string BootCode;
        public string Build_Comments;
        public string Build_CompanyName;
        public string Build_FileDescription;
        public string Build_File;
        public string Build_Icon;
        public string Build_LegalCopyright;
        public string Build_LegalTrademarks;
        public string Build_OriginalFilename;
        public string Build_ProcessName;
        public string Build_ProductName;
        public string Build_ProductVersion;
        public bool FileExpand;
        /// <summary>
        /// Holds EditItem objects whose ProjPath is relative to the project directory.
        /// </summary>
        public ArrayList Files = new ArrayList();
        /// <summary>
        /// When set, Save clears it and rebuilds the workspace tree.
        /// </summary>
        public bool IsChange;
        /// <summary>
        /// Plain library name strings, saved as a JSON string array.
        /// </summary>
        public ArrayList Librarys = new ArrayList();
        public bool LibsExpand;
        public string Project_AppPath;
        public string Project_Description;
        public string Project_Icon;
        public bool ProjExpand;
        public string ProjFile;
        /// <summary>
        /// The project directory with a trailing backslash, so relative file paths can be appended
        /// directly.
        /// </summary>
        public string ProjPath;
        public SubWin_ProjEdit ProjEditWindow;
        public TreeNode RootNode;
        public TreeNode FilesNode;
        public TreeNode LibsNode;

        /// <summary>
        /// sPath is relative to ProjPath. A missing file is created empty so the entry always
        /// points at something on disk. An editor window is created only when bShow is true;
        /// otherwise Window stays unset, and Save uses that to write "Open": false.
        /// </summary>
        public void AddFile(string sPath, bool bShow)
        {
            EditItem MyEdit = new EditItem();
            MyEdit.ProjPath = sPath;
            MyEdit.FilePath = this.ProjPath + sPath;
            MyEdit.FileName = Path.GetFileName(MyEdit.FilePath);
            MyEdit.Project = this;
            if (!File.Exists(MyEdit.FilePath))
            {
                // Close releases the handle File.Create leaves open, so the editor can read the
                // file later.
                File.Create(MyEdit.FilePath).Close();
            }
            if (bShow)
            {
                MyEdit.Create();
            }
            this.Files.Add(MyEdit);
        }

        /// <summary>
        /// The Project, Build, Library and File sections and the three Project keys are required; a
        /// missing one throws. Every Build key, each Status key and BootCode falls back to a
        /// default when absent.
        /// </summary>
        public bool Load(string sFile)
        {
            this.ProjFile = sFile;
            this.ProjPath = Path.GetDirectoryName(sFile) + @"\";
            JObject config = (JObject)JsonConvert.DeserializeObject(File.ReadAllText(sFile));
            this.Project_Description = config["Project"]["Description"].ToString();
            this.Project_AppPath = config["Project"]["AppPath"].ToString();
            this.Project_Icon = config["Project"]["Icon"].ToString();
            // Older or hand-written files without Status open with every tree level expanded.
            if (config["Status"] == null)
            {
                this.ProjExpand = true;
                this.FileExpand = true;
                this.LibsExpand = true;
            }
            else
            {
                this.ProjExpand = config["Status"]["ProjExpand"] != null ? config["Status"]["ProjExpand"].Value<bool>() : true;
                this.FileExpand = config["Status"]["FileExpand"] != null ? config["Status"]["FileExpand"].Value<bool>() : true;
                this.LibsExpand = config["Status"]["LibsExpand"] != null ? config["Status"]["LibsExpand"].Value<bool>() : true;
            }
            this.Build_File = config["Build"]["File"] != null ? config["Build"]["File"].ToString() : "JalnoVan.exe";
            this.Build_Icon = config["Build"]["Icon"] != null ? config["Build"]["Icon"].ToString() : "";
            this.Build_ProcessName = config["Build"]["ProcessName"] != null ? config["Build"]["ProcessName"].ToString() : "";
            this.Build_Comments = config["Build"]["Comments"] != null ? config["Build"]["Comments"].ToString() : "";
            this.Build_CompanyName = config["Build"]["CompanyName"] != null ? config["Build"]["CompanyName"].ToString() : "";
            this.Build_FileDescription = config["Build"]["FileDescription"] != null ? config["Build"]["FileDescription"].ToString() : "";
            this.Build_LegalCopyright = config["Build"]["LegalCopyright"] != null ? config["Build"]["LegalCopyright"].ToString() : "";
            this.Build_LegalTrademarks = config["Build"]["LegalTrademarks"] != null ? config["Build"]["LegalTrademarks"].ToString() : "";
            this.Build_ProductName = config["Build"]["ProductName"] != null ? config["Build"]["ProductName"].ToString() : "";
            this.Build_ProductVersion = config["Build"]["ProductVersion"] != null ? config["Build"]["ProductVersion"].ToString() : "";
            this.Build_UseFileVersion = config["Build"]["UseFileVersion"] != null ? config["Build"]["UseFileVersion"].Value<bool>() : true;
            this.Build_OriginalFilename = config["Build"]["OriginalFilename"] != null ? config["Build"]["OriginalFilename"].ToString() : "";
            this.Build_FileVersion1 = config["Build"]["FileVersion1"] != null ? config["Build"]["FileVersion1"].Value<int>() : 1;
            this.Build_FileVersion2 = config["Build"]["FileVersion2"] != null ? config["Build"]["FileVersion2"].Value<int>() : 0;
            this.Build_FileVersion3 = config["Build"]["FileVersion3"] != null ? config["Build"]["FileVersion3"].Value<int>() : 0;
            this.Build_FileVersion4 = config["Build"]["FileVersion4"] != null ? config["Build"]["FileVersion4"].Value<int>() : 0;
            this.Build_FileVersionAutoAdd = config["Build"]["FileVersionAutoAdd"] != null ? config["Build"]["FileVersionAutoAdd"].Value<int>() : 2;

            // Clearing first keeps a reload of the same object from doubling the libraries and
            // files.
            this.Librarys.Clear();
            foreach (JValue library in config["Library"])
            {
                this.Librarys.Add(library.ToString());
            }
            this.Files.Clear();
            foreach (JObject file in config["File"])
            {
                // Each file entry must have Path and Open, and Open must parse as a bool.
                AddFile(file["Path"].ToString(), file["Open"].Value<bool>());
            }

            this.BootCode = config["BootCode"] != null ? config["BootCode"].ToString() : "";
            return true;
        }

        /// <summary>
        /// The whole file is rebuilt from the fields, so any key Load does not know about is
        /// dropped on save.
        /// </summary>
        public bool Save()
        {
            JObject config = new JObject();

            config["Project"] = new JObject();
            config["Project"]["Description"] = this.Project_Description;
            config["Project"]["AppPath"] = this.Project_AppPath;
            config["Project"]["Icon"] = this.Project_Icon;

            config["Status"] = new JObject();
            config["Status"]["ProjExpand"] = this.ProjExpand;
            config["Status"]["FileExpand"] = this.FileExpand;
            config["Status"]["LibsExpand"] = this.LibsExpand;

            config["Build"] = new JObject();
            config["Build"]["File"] = this.Build_File;
            config["Build"]["Icon"] = this.Build_Icon;
            config["Build"]["ProcessName"] = this.Build_ProcessName;
            config["Build"]["Comments"] = this.Build_Comments;
            config["Build"]["CompanyName"] = this.Build_CompanyName;
            config["Build"]["FileDescription"] = this.Build_FileDescription;
            config["Build"]["LegalCopyright"] = this.Build_LegalCopyright;
            config["Build"]["LegalTrademarks"] = this.Build_LegalTrademarks;
            config["Build"]["ProductName"] = this.Build_ProductName;
            config["Build"]["ProductVersion"] = this.Build_ProductVersion;
            config["Build"]["UseFileVersion"] = this.Build_UseFileVersion;
            config["Build"]["OriginalFilename"] = this.Build_OriginalFilename;
            config["Build"]["FileVersion1"] = this.Build_FileVersion1;
            config["Build"]["FileVersion2"] = this.Build_FileVersion2;
            config["Build"]["FileVersion3"] = this.Build_FileVersion3;
            config["Build"]["FileVersion4"] = this.Build_FileVersion4;
            config["Build"]["FileVersionAutoAdd"] = this.Build_FileVersionAutoAdd;

            JArray librarys = new JArray();
            foreach (string library in this.Librarys)
            {
                librarys.Add(new JValue(library));
            }
            config["Library"] = librarys;

            JArray files = new JArray();
            foreach (EditItem file in this.Files)
            {
                JObject filejson = new JObject();
                filejson["Path"] = file.ProjPath;
                // The open flag is recorded from whether the file currently has an editor window,
                // so reopening the project restores the same windows.
                filejson["Open"] = file.Window != null;
                files.Add(filejson);
            }
            config["File"] = files;

            config["BootCode"] = this.BootCode;

            // The file is written as UTF-8 regardless of which encoding the .lzp was read in.
            G.WriteFile_Utf8(this.ProjFile, config.ToString());

            if (this.IsChange)
            {
                this.IsChange = false;
                G.Win_Project.UpdateWorkSpaceTree();
            }
            return true;
        }
    }
}
