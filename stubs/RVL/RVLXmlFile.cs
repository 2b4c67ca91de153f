// Stands in for the RVL resource-version library: RVLXmlFile, one file entry of a resource
// version list, as ResourcesUpdater uses it (built from a path, read back through FilePath and FileSize).
namespace RVL
{
    public class RVLXmlFile
    {
        public RVLXmlFile(string path)
        {
            FilePath = path;
        }

        /// <summary>The file's path relative to the resource root.</summary>
        public string FilePath { get; private set; }

        /// <summary>The file's size in bytes as the version list gives it; 0 where it gives none.</summary>
        public long FileSize { get; set; }
    }
}
