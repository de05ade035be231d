/*
 * Exercises three media helpers against real files: the built-in HTTP server answering from a
 * downloads folder in the working directory, the ffmpegexe wrappers run through the bundled
 * executable on a generated clip, and XmlSerializerData round-tripping a SplitFileModel list
 * through BaseData.XmlFilePath. Accord's VideoFileReader measures the videos the wrappers write.
 * The second test also needs an ffmpeg on the PATH to make its source clip.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Accord.Video.FFMPEG;
using RalreLor.control;
using RalreLor.DB;
using RalreLor.model;
using Xunit;

namespace RalreLor.Tests
{
    public class MediaToolTests
    {
        [Fact]
        public void FileServerAnswersFilesUnderDownloadsAnd404()
        {
            string dir = Path.Combine(Directory.GetCurrentDirectory(), "downloads");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "AABBCCDDEEFF.md5"), "ABC  /AABBCCDDEEFF/1.mp4");

            Assert.Equal("", HttpProvider.Init());

            // Proxy is null so the request goes straight to the loopback address rather than
            // through any system proxy.
            var web = new WebClient { Proxy = null };
            string url = "http://127.0.0.1:" + HttpProvider.Port + "/";
            Assert.Equal("ABC  /AABBCCDDEEFF/1.mp4", web.DownloadString(url + "AABBCCDDEEFF.md5"));
            // A missing name makes WebClient throw; the 404 is read from the HttpWebResponse that
            // the exception carries.
            var ex = Assert.Throws<WebException>(() => web.DownloadString(url + "missing.md5"));
            Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)ex.Response).StatusCode);
        }

        [Fact]
        public void PadCropResizeAndCutThroughTheExecutable()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ralrelor-ffmpeg");
            Directory.CreateDirectory(dir);
            string src = Path.Combine(dir, "src.mp4");
            // Builds a 2 second, 160x120 test pattern at 10 frames per second from the lavfi
            // input, and waits so the wrappers below find a finished file.
            Process.Start(new ProcessStartInfo("ffmpeg", "-v error -f lavfi -i testsrc=size=160x120:rate=10 -t 2 -y " + src) { UseShellExecute = false }).WaitForExit();
            string exe = Directory.GetCurrentDirectory() + "\\Resources\\CalbeTorDecode.exe"; // as SplitMain.direct

            // Output paths as the program writes them, with backslashes.
            ffmpegexe.AddBlackVideo(exe, src, 200, 160, 20, 20, dir + "\\black.mp4");
            // The first two values of the crop string are the size the checks below expect, 100 by
            // 80.
            ffmpegexe.ClippingVideo(exe, dir + "\\black.mp4", "100:80:10:10", dir + "\\clip.mp4");

            var reader = new VideoFileReader();
            reader.Open(dir + "/black.mp4");
            Assert.Equal(200, reader.Width);
            Assert.Equal(160, reader.Height);
            reader.Open(dir + "/clip.mp4");
            Assert.Equal(100, reader.Width);
            Assert.Equal(80, reader.Height);
            Assert.True(reader.BitRate > 0);

            // Resized twice onto one file: the second run overwrites the first one's output.
            for (int i = 0; i < 2; i++)
                Assert.True(Task.Run(() => ffmpegexe.ChangeSizeVideo(exe, dir + "\\clip.mp4", "50:40", dir + "\\small.mp4")).Wait(60000));
            // Width 50 here shows that the file left after both runs has the 50:40 size.
            reader.Open(dir + "/small.mp4");
            Assert.Equal(50, reader.Width);

            // A cut at the size asked for, as long as the clip allows.
            int time = 0;
            // Deleting first means the checks below see only what this CatchImg call wrote.
            File.Delete(dir + "/cut.mp4");
            // CatchImg returns the output path it was given and, through the ref argument, a time
            // that for this 00:00:00 to 00:00:01 cut comes back as 1.
            Assert.Equal(dir + "/cut.mp4", ffmpegexe.CatchImg(exe, dir + "/black.mp4", "100k", "60*48", "00:00:00", "00:00:01", dir + "/cut.mp4", ref time));
            reader.Open(dir + "/cut.mp4");
            Assert.Equal((60, 48, 1), (reader.Width, reader.Height, time));
        }

        [Fact]
        public void FileDataThroughXmlSerializerData()
        {
            File.Delete(BaseData.XmlFilePath);
            var xsd = new XmlSerializerData();
            Assert.Null(xsd.ReadPO(BaseData.XmlFilePath));

            xsd.CreatePO(BaseData.XmlFilePath, new List<SplitFileModel>
            {
                new SplitFileModel { FileID = 3, FileName = "a.mp4", DisplayMode = 2, FileItem = new[] { new FileItemModel { FilePath = "x.mp4", DevId = 1, Download = true } } },
            });
            // Read back from disk, including the nested FileItem array, whose Download flag must
            // survive.
            List<SplitFileModel> read = xsd.ReadPO(BaseData.XmlFilePath);

            Assert.Equal(3, read[0].FileID);
            Assert.Equal("a.mp4", read[0].FileName);
            Assert.Equal(2, read[0].DisplayMode);
            Assert.True(read[0].FileItem[0].Download);
        }
    }
}
