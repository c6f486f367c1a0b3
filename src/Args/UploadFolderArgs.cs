/*
 * Holds settings for uploading a folder, set through chained With methods that each change one
 * value and return the same instance. The constructor fills every field, so FolderPath and
 * ParentFolderName start empty, IncludeFolder starts false, and the skip list starts as its own
 * copy of Consts.DefaultSkipExtensions.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Args
{
    public class UploadFolderArgs
    {
        public string FolderPath { get; set; }

        public bool? IncludeFolder { get; set; }
        public string ParentFolderName { get; set; }
        private List<string>? _skipExtensions;
        /// <summary>
        /// The setter forwards to WithSkipExtensions, so an assignment gets the same validation and
        /// its entries are copied into the instance's own list.
        /// </summary>
        public List<string>? SkipExtensions
        {
            get { return _skipExtensions; }
            set
            {
                WithSkipExtensions(value);
            }
        }

        public UploadFolderArgs()
        {
            FolderPath = string.Empty;
            IncludeFolder = false;
            ParentFolderName = string.Empty;
            // A copy of the shared default list, so changes through this field stay with this
            // instance.
            _skipExtensions = new List<string>(Consts.DefaultSkipExtensions);
        }
        public UploadFolderArgs WithFolderPath(string folderPath)
        {
            this.FolderPath = folderPath;
            return this;
        }
        public UploadFolderArgs WithIncludeFolder(bool includeFolder)
        {
            this.IncludeFolder = includeFolder;
            return this;
        }
        public UploadFolderArgs WithParentFolderName(string parentFolderName)
        {
            // Null, empty or whitespace names skip the check; for example "docs" is accepted and
            // "docs/a" throws.
            if (!string.IsNullOrWhiteSpace(parentFolderName) && parentFolderName.Contains("/"))
            {
                throw new ArgumentException($"ParentFolderName {parentFolderName} not allow charactor /");
            }
            this.ParentFolderName = parentFolderName;
            return this;
        }
        public UploadFolderArgs WithSkipExtensions(List<string> skipExtensions)
        {
            // Clears first, so a bad entry leaves a partial list: [".tmp", "log"] keeps ".tmp" and
            // then throws on "log".
            _skipExtensions.Clear();
            foreach (string extension in skipExtensions)
            {
                if (!ValidateExtension(extension))
                {

                    throw new ArgumentException($"SkipExtensions {extension} is not start with .", nameof(skipExtensions));

                }
                _skipExtensions.Add(extension);
            }
            return this;
        }
        internal bool ValidateExtension(string extension)
        {
            return extension.StartsWith(".");
        }
    }
}
