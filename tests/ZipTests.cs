using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Tests
{
    public class ZipTests
    {
        [Fact]
        public void ZipFilePacksOneFileWhoseEntryReadsBackTheSameBytes()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            byte[] bytes = { 1, 2, 3, 250, 0, 7 };
            File.WriteAllBytes(Path.Combine(dir, "day.log"), bytes);

            string zip = CreateZipFile.ZipFile(dir, "day.log", null);

            using (var archive = new ZipFile(zip))
            {
                ZipEntry entry = archive.GetEntry("day.log");
                var read = new MemoryStream();
                archive.GetInputStream(entry).CopyTo(read);
                Assert.Equal(bytes, read.ToArray());
            }
        }
    }
}
