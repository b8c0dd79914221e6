using System.IO;
using System.Text;
using DesktopLibrary.IO;
using Xunit;

namespace Backend.Tests.DesktopLibrary
{
    public class FileDesktopTests
    {
        [Fact]
        public void WritesAtTheOffsetAppendsAtTheEndAndReadsTheWholeFile()
        {
            using (var file = new FileDesktop(new MemoryStream(), Path.Combine("exports", "notes.txt")))
            {
                file.Write("hello world");
                file.ChangeOffset(0);
                file.Write("HELLO");
                file.AppendLine("!");

                Assert.Equal("HELLO world!" + System.Environment.NewLine, file.GetContent());
                Assert.Equal(new byte[] { (byte)'w', (byte)'o' }, file.Read(6, 2));
                // A read past the end gives what is left.
                Assert.Equal("rld!" + System.Environment.NewLine, Encoding.UTF8.GetString(file.Read(100)));
                Assert.Equal("notes", file.GetFilename(false));
                Assert.Equal("exports", file.FolderPath);
            }
        }
    }
}
