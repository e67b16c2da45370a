/*
 * Extracts each file entry of a 7z archive into a folder, keeping subfolders and replacing
 * same-named files; files the archive lacks stay untouched.
 */
using SharpCompress.Archives;
using SharpCompress.Archives.SevenZip;
using SharpCompress.Common;
using System.IO;
using System.Linq;

namespace Common
{
    public static class SevenZipHelper
    {
        /// <summary>
        /// 解压7z文件到目录，保留子目录并覆盖已有文件
        /// </summary>
        /// <param name="archive">7z文件</param>
        /// <param name="targetDirectory">目标目录</param>
        /// <param name="deleteArchive">解压后是否删除7z文件</param>
        public static void Uncompress(string archive, string targetDirectory, bool deleteArchive)
        {
            using (var sevenZip = SevenZipArchive.Open(archive))
            {
                foreach (var entry in sevenZip.Entries.Where(e => !e.IsDirectory))
                    entry.WriteToDirectory(targetDirectory, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
            }
            // Runs only after extraction succeeded and the archive was closed, so a failed
            // extraction keeps the archive.
            if (deleteArchive)
                File.Delete(archive);
        }
    }
}
