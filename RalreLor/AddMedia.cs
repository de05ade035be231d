/*
 * Lets the user pick a media file, then prepares one video per device in a grid and queues those
 * files for upload over each device's WebSocket connection. The confirm handler reads the form,
 * gets the grid size and canvas from BaseData and merge, and sends the file to one of three
 * processing methods chosen by the radio buttons. Each method pads the source onto a canvas, crops
 * or reuses a tile for every grid cell, adds one SendMediaModel per tile to SplitMain.listMedia,
 * and records the whole job in BaseData.Sfm. SendBuf runs at the same time and drains that list
 * through BundleUpAddMedia, which sends a JSON header followed by the file in 65535-byte packets.
 * The static progress counters and the AddMediaOK flag are shared between the processing thread
 * and the sending loop, and AddMediaOK must be cleared before SendBuf starts so that the loop does
 * not stop early.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Accord.Video.FFMPEG;
using Shared.Models;
using RalreLor.DB;
using RalreLor.model;
using Newtonsoft.Json;
using WebSocket4Net;
using Encoding = System.Text.Encoding;
using File = System.IO.File;

namespace RalreLor
{
    public partial class AddMedia : Form
    {
        /// <summary>
        /// Progress count shared by the processing methods and SendBuf: each processing method adds
        /// 2 at the start, then 1 for each finished tile, and SendBuf adds 1 for each send attempt.
        /// </summary>
        public static int pgb_index = 0;
        /// <summary>
        /// Expected total for pgb_index, set to tiles*2+2 (2 start steps, 1 per tile, 1 per send).
        /// For example, a 2x3 grid gives 14.
        /// </summary>
        public static int pgb_count = 0;
        /// <summary>
        /// False while a processing method is still queueing tiles. SendBuf exits only when this is
        /// true and SplitMain.listMedia is empty.
        /// </summary>
        public static bool AddMediaOK = true;
        /// <summary>
        /// Captured once when the type is first used. The tool path and the output folder are built
        /// from it, so a later change of the working directory does not move them.
        /// </summary>
        public static string direct = Directory.GetCurrentDirectory();
        public delegate void TransfDelegate(string filePath,string fileName,int fileType, int deviceRadius,
            int playCount,int residenceTime);

        public event TransfDelegate TransfEvent;

        public AddMedia()
        {
            InitializeComponent();
        }

        private void AddMedia_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the inscribed layout. When the video is smaller than the target canvas, it
        /// searches for the largest square size whose grid still fits the video width. It then
        /// centres the video on a padded canvas and crops one square per cell into SyncPath,
        /// running the crops one after another. The spacing and startPoint arguments come from
        /// merge.ResolvingPower; spacing is overwritten only inside the small-video branch.
        /// </summary>
        private void InscribedVideoProcessing(int fileId,string filePath, string covertFile, int width, int height, SplitModel splitData, int display_mode, string fileName, int fileType, int playCount, int residenceTime, string SyncPath,int deviceRadius, int spacing, int startPoint)
        {
            // Tool path given to every ffmpegexe call below; it is resolved under Resources of the
            // start directory.
            var ffmpegExe = direct + "\\Resources\\CalbeTorDecode.exe";
            var fileReader = new VideoFileReader();
            // The reader is opened only to read the frame size and bit rate, and it is closed
            // before the source file is copied or converted.
            fileReader.Open(filePath);
            var rt = fileReader.BitRate / 1024;//码率

            int cutWidth =width;
            int cutHeight =height;
            int pixelsWidth = 1024;
            int pixelsHeight = 1024;
            var rDiameter = 512;//设备直径
            // If the video is at least as large as the target in both dimensions, this branch is
            // skipped and rDiameter stays 512 while spacing keeps its passed-in value.
            if (fileReader.Width < width || fileReader.Height < height)//分辨率小于业务分辨率 
            {
                var bl = width * 1.0 / height;//业务分辨率宽高比
                var bl1= fileReader.Width * 1.0 / fileReader.Height;/* 视频宽高比*/;
                // Keeps the target aspect ratio and fills the side on which the video is
                // relatively longer. For example, with a 1024x1024 target (bl 1.0) and an 800x600
                // video (bl1 about 1.33), cutWidth becomes 800 and cutHeight becomes 1024*800/1024
                // = 800.
                if (bl1 > bl)
                {
                    cutWidth = fileReader.Width;
                    cutHeight =height* fileReader.Width / width ;//按业务分辨率宽高比，计算出需补空行高度
                }
                else
                {                    
                    cutHeight = fileReader.Height;
                    cutWidth =width* fileReader.Height / height ;//按业务分辨率宽高比，计算出需补空行宽度
                }
                // Starting size per column comes from integer division, so any remainder is
                // dropped. For example, 800 / 3 = 266.
                pixelsWidth = cutWidth / splitData.width;
                pixelsHeight = pixelsWidth;
                rDiameter = pixelsWidth;
                // Counts down until (columns-1)*spacing + 2*rDiameter fits cutWidth, where spacing
                // is the truncated diagonal rDiameter*sqrt(2). For example, with cutWidth 1024 and
                // 2 columns, rDiameter 300 gives spacing 424 and a row width of 424+600 = 1024, so
                // the loop stops there.
                for (;rDiameter > 0;rDiameter--)
                {
                    spacing =(int)Math.Sqrt(2 * rDiameter * rDiameter);
                    var offSet = 2.8/(512.0 / rDiameter);
                    var rowWidth = (splitData.width - 1) * spacing + rDiameter * 2;//拼接 媒体实际显示宽
                    if (rowWidth <= cutWidth)
                    {
                        break;
                    }
                }
                var offsetLeft = 0;
                var offsetTop = 0;


                // The message only advises the user; processing continues with the reduced sizes.
                MessageBox.Show("系统提示：建议使用" + width + "*" + height + "分辨率的视频");
            }

            // Full canvas size taken by the grid. For example, 2 columns with spacing 424 and
            // rDiameter 300 give 424+600 = 1024.
            var finalWidth = (splitData.width - 1) * spacing + rDiameter * 2;// 拼接 媒体实际显示完整宽 
            var finalHeight = (splitData.height - 1) * spacing + rDiameter * 2;// 拼接 媒体实际显示完整高
            // Centring offsets computed with integer division. For example, an 800-wide video on a
            // 1024 canvas gets xImgLeft (1024-800)/2 = 112.
            var xImgLeft = (finalWidth - fileReader.Width) / 2;//最终画布左边距
            var yImgTop = (finalHeight - fileReader.Height) / 2;//最终画布顶边距
            // A negative offset means the video is larger than the canvas on that axis, so the
            // canvas takes the video's size instead of padding.
            if (yImgTop < 0)//缩放后画布高度大于电子屏高度
            {
                yImgTop = 0;//顶部边距等于0
                finalHeight = fileReader.Height;//最终显示高度等于电子屏高度
            }
            if (xImgLeft < 0)//缩放后画布宽度大于电子屏宽度
            {
                xImgLeft = 0;//左侧边距等于0
                finalWidth = fileReader.Width;//最终显示宽度等于电子屏宽度
            }
            fileReader.Close();
            // With no padding needed, the source is copied unchanged. File.Copy throws if
            // covertFile already exists, which is why the caller deletes or renames it first.
            if (yImgTop == 0 && xImgLeft == 0) 
            {
                File.Copy(filePath, covertFile);
            }
            else
                ffmpegexe.AddBlackVideo(ffmpegExe, filePath, finalWidth, finalHeight, xImgLeft, yImgTop, covertFile);
            lab_Prog.Text = "0%";
            tim_MediaProgr.Enabled = true;
            AddMediaOK = false;
            // pgb_count is reset for this job before any tile is processed, so progress from an
            // earlier job does not carry over.
            pgb_count = splitData.height * splitData.width*2 +2;
            pgb_index++;
            int i, j, iNum = 0;
            pgb_index++;
            // Job record appended to BaseData.Sfm at the end. It has one FileItemModel per cell in
            // row-major order, and Download starts as false.
            var fileItem = new SplitFileModel()
            {
                DisplayMode = display_mode,
                FileID = fileId,
                FileName = fileName,
                FileOriginal = filePath,
                FileType = fileType,
                PlayCount = playCount,
                ResidenceTime = residenceTime,
                FileItem = new FileItemModel[splitData.height * splitData.width],
            };
            
            // The sender is started before any tile exists. It waits 2 seconds first, and
            // AddMediaOK is already false, so it keeps polling instead of exiting.
            Task.Run(async () => { await SendBuf(); });           
            for (int h = 0; h < splitData.height; h++)
            {
                for (int w = 0; w < splitData.width; w++)
                {
                    // Row-major index. For example, in a 3-column grid, row 1 column 2 gives 1*3+2
                    // = 5.
                    int index = h * splitData.width + w;//真实顺序
                    i = h;
                    j = w;
                    // Output names use 1-based row and column. For example, fileId 7 at h=1, w=2
                    // gives SyncPath\Splicing_7_2-3.mp4.
                    var newFile = string.Concat(SyncPath, "\\Splicing_", fileId, "_", i + 1, "-", j + 1, ".mp4");
                    fileItem.FileItem[index] = new FileItemModel();
                    fileItem.FileItem[index].DevId = splitData.items[i, j].id;
                    fileItem.FileItem[index].Download = false;
                    fileItem.FileItem[index].FilePath = newFile;
                    
                    Task<bool>[] tasks = new Task<bool>[1];
                    // The lambda reads i and j, which are declared once outside the loops. The
                    // wait below finishes before the next iteration reassigns them, and that is
                    // what keeps each task on its own cell.
                    tasks[0] = Task.Run(async () =>
                    {
                        var item = splitData.items[i, j];
                        // The string is width:height:x:y of a square 2*rDiameter wide, stepped by
                        // spacing. For example, rDiameter 300, spacing 424, i=0, j=1 gives
                        // "600:600:424:0".
                        var whxyStr = $"{rDiameter * 2}:{rDiameter * 2}:{j * spacing}:{i * spacing}";//计算设备显示范围
                        Console.WriteLine("i=" + i + ",j=" + j + " \r\n" + whxyStr);
                        // The whole converted file is read again for every tile only to check that
                        // it exists and is not empty.
                        var fileBytes = GetFileData(covertFile);
                        // An empty or unreadable converted file skips cropping and queueing for this tile. The
                        // task still returns true, so progress advances.
                        if (fileBytes == null || fileBytes.Length == 0) return true;
                        ffmpegexe.ClippingVideo(ffmpegExe, covertFile, whxyStr, newFile);//按业务要求视频压缩                                                                                   
                        // SplitMain.listMedia is the queue SendBuf drains. Send_count starts at 0
                        // and the item is removed once a send succeeds.
                        SplitMain.listMedia.Add(new SendMediaModel()
                        {
                            Sn = item.sn, File_Id = fileId, File_type = fileType, Play_count = playCount,
                            Residence_time = residenceTime, Display_mode = display_mode, File_name = fileName, 
                            File_path = newFile, Row = i + 1, Column = j + 1, Sm = splitData,Send_count=0
                        });
                        Console.WriteLine("SplitMain.listMedia.Add");
                        return true;
                    });
                    try
                    {
                        // Blocks the UI thread until this tile's crop and enqueue finish, so tiles
                        // are processed strictly one at a time.
                        Task.WaitAll(tasks);
                        pgb_index++;
                    }
                    catch (Exception error)
                    {
                        var err = error.Message;
                        // A faulted tile shows a message and skips pgb_index for that tile, and
                        // the loop continues with the next cell. Its FileItem entry is already
                        // filled in.
                        MessageBox.Show("系统提示:" + h + "-" + w + "位置,文件路经=" + newFile + "\r\n错误信息=" + error.Message);
                    }
                }
            }
            Console.WriteLine("SplitMain.listMedia.Add_OK");
            // Lets SendBuf stop after it has emptied the queue.
            AddMediaOK = true;
            // The list is created lazily on first use.
            if (BaseData.Sfm == null) BaseData.Sfm = new List<SplitFileModel>();
            BaseData.Sfm.Add(fileItem); 
        }

        /// <summary>
        /// Builds the circumscribed layout. It works like the inscribed method, except that the
        /// size search runs in every case and spacing is widened by an extra offset of
        /// 2.8*rDiameter/512 before truncation, so tiles sit slightly further apart.
        /// </summary>
        private void CircumscribedVideoProcessing(int fileId,string filePath, string covertFile, int width, int height, SplitModel splitData, int display_mode, string fileName, int fileType, int playCount, int residenceTime, string SyncPath, int deviceRadius, int spacing, int startPoint)
        {
            var ffmpegExe = direct + "\\Resources\\CalbeTorDecode.exe";
            var fileReader = new VideoFileReader();
            fileReader.Open(filePath);
            var rt = fileReader.BitRate / 1024;//码率

            int cutWidth = width;
            int cutHeight = height;
            int pixelsWidth = 1024;
            int pixelsHeight = 1024;
            var rDiameter = 512;//设备直径
            // Both branches of this if/else compute the same values; the search below runs whether
            // or not the video is smaller than the target.
            if (fileReader.Width < width || fileReader.Height < height)//分辨率小于业务分辨率 
            {
                var bl = width * 1.0 / height;//业务分辨率宽高比
                var bl1 = fileReader.Width * 1.0 / fileReader.Height;/* 视频宽高比*/;
                if (bl1 > bl)
                {
                    cutWidth = fileReader.Width;
                    cutHeight = height * fileReader.Width / width;//按业务分辨率宽高比，计算出需补空行高度
                }
                else
                {
                    cutHeight = fileReader.Height;
                    cutWidth = width * fileReader.Height / height;//按业务分辨率宽高比，计算出需补空行宽度
                }
                pixelsWidth = cutWidth / splitData.width;
                pixelsHeight = pixelsWidth;
                rDiameter = pixelsWidth;

                for (; rDiameter > 0; rDiameter--)
                {

                    // For example, with cutWidth 1024 and 2 columns, rDiameter 299 gives
                    // sqrt(178802) = 422.85 plus an offset of 1.64, so spacing is 424 and the row
                    // width is 424+598 = 1022. At 300 the row width would be 1025, so the loop
                    // stops at 299.
                    double r =Math.Sqrt(2 * rDiameter * rDiameter);
                    var offSet = 2.8 / (512.0 / rDiameter);
                    r =r+offSet;
                    spacing =(int) r;
                    var rowWidth = (splitData.width - 1) * spacing + rDiameter * 2;//拼接 媒体实际显示宽
                    if (rowWidth <= cutWidth)
                    {
                        break;
                    }
                }

            }

            else
            {
                var bl = width * 1.0 / height;//业务分辨率宽高比
                var bl1 = fileReader.Width * 1.0 / fileReader.Height;/* 视频宽高比*/;
                if (bl1 > bl)
                {
                    cutWidth = fileReader.Width;
                    cutHeight = height * fileReader.Width / width;//按业务分辨率宽高比，计算出需补空行高度
                }
                else
                {
                    cutHeight = fileReader.Height;
                    cutWidth = width * fileReader.Height / height;//按业务分辨率宽高比，计算出需补空行宽度
                }
                pixelsWidth = cutWidth / splitData.width;
                pixelsHeight = pixelsWidth;
                rDiameter = pixelsWidth;

                for (; rDiameter > 0; rDiameter--)
                {

                    double r = Math.Sqrt(2 * rDiameter * rDiameter);
                    double offSet = 2.8 / (512.0 / rDiameter);
                    r = r + offSet;
                    spacing = (int)r;
                    var rowWidth = (splitData.width - 1) * spacing + rDiameter * 2;//拼接 媒体实际显示宽
                    if (rowWidth <= cutWidth)
                    {
                        break;
                    }
                }
            }
            // Canvas size uses the spacing and rDiameter from the search, not the values passed
            // in.
            var finalWidth = (splitData.width - 1) * spacing + rDiameter * 2;// 拼接 媒体实际显示完整宽 
            var finalHeight = (splitData.height - 1) * spacing + rDiameter * 2;// 拼接 媒体实际显示完整高
            var xImgLeft = (finalWidth - fileReader.Width) / 2;//最终画布左边距
            var yImgTop = (finalHeight - fileReader.Height) / 2;//最终画布顶边距
            if (yImgTop < 0)//缩放后画布高度大于电子屏高度
            {
                yImgTop = 0;//顶部边距等于0
                finalHeight = fileReader.Height;//最终显示高度等于电子屏高度
            }
            if (xImgLeft < 0)//缩放后画布宽度大于电子屏宽度
            {
                xImgLeft = 0;//左侧边距等于0
                finalWidth = fileReader.Width;//最终显示宽度等于电子屏宽度
            }
            fileReader.Close();
            // When the source fits the canvas exactly, it is copied unchanged instead of being
            // padded.
            if (yImgTop == 0 && xImgLeft == 0)
            {
                File.Copy(filePath, covertFile);
            }
            else
                ffmpegexe.AddBlackVideo(ffmpegExe, filePath, finalWidth, finalHeight, xImgLeft, yImgTop, covertFile);


            lab_Prog.Text = "0%";
            tim_MediaProgr.Enabled = true;
            AddMediaOK = false;
            pgb_count = splitData.height * splitData.width*2+2;
            pgb_index++;
            int i, j, iNum = 0;
            pgb_index++;
            var fileItem = new SplitFileModel()
            {
                DisplayMode = display_mode,
                FileID = fileId,
                FileName = fileName,
                FileOriginal = filePath,
                FileType = fileType,
                PlayCount = playCount,
                ResidenceTime = residenceTime,
                FileItem = new FileItemModel[splitData.height * splitData.width],
            };
            // Sender started after AddMediaOK is cleared, for the same reason as in the inscribed
            // method.
            Task.Run(async () => { await SendBuf(); });
            for (int h = 0; h < splitData.height; h++)
            {
                for (int w = 0; w < splitData.width; w++)
                {
                    int index = h * splitData.width + w;//真实顺序
                    i = h;
                    j = w;
                    var newFile = string.Concat(SyncPath, "\\Splicing_", fileId, "_", i + 1, "-", j + 1, ".mp4");
                    fileItem.FileItem[index] = new FileItemModel();
                    fileItem.FileItem[index].DevId = splitData.items[i, j].id;
                    fileItem.FileItem[index].Download = false;
                    fileItem.FileItem[index].FilePath = newFile;
                    
                    Task<bool>[] tasks = new Task<bool>[1];
                    tasks[0] = Task.Run(async () =>
                    {
                        var item = splitData.items[i, j];
                        // Crop window for this cell, built from the widened spacing.
                        var whxyStr = $"{rDiameter * 2}:{rDiameter * 2}:{j * spacing}:{i * spacing}";//计算设备显示范围
                        Console.WriteLine("i=" + i + ",j=" + j + " \r\n" + whxyStr);
                        var fileBytes = GetFileData(covertFile);
                        if (fileBytes == null || fileBytes.Length == 0) return true;
                        ffmpegexe.ClippingVideo(ffmpegExe, covertFile, whxyStr, newFile);//按业务要求视频压缩                                                                                 
                        SplitMain.listMedia.Add(new SendMediaModel()
                        {
                            Sn = item.sn, File_Id = fileId, File_type = fileType, Play_count = playCount,
                            Residence_time = residenceTime, Display_mode = display_mode, File_name = fileName, 
                            File_path = newFile, Row = i + 1, Column = j + 1, Sm = splitData,Send_count=0
                        });
                        Console.WriteLine("SplitMain.listMedia.Add");
                        return true;
                    });
                    try
                    {
                        // Sequential wait, so the shared i and j stay valid for this task.
                        Task.WaitAll(tasks);
                        pgb_index++;
                    }
                    catch (Exception error)
                    {
                        var err = error.Message;
                        MessageBox.Show("系统提示:" + h + "-" + w + "位置,文件路经="+newFile+"\r\n错误信息=" + error.Message);
                    }
                }
            }
            Console.WriteLine("SplitMain.listMedia.Add_OK");
            AddMediaOK = true;
            if (BaseData.Sfm == null) BaseData.Sfm = new List<SplitFileModel>();
            BaseData.Sfm.Add(fileItem);           
        }

        /// <summary>
        /// Gives every device the whole video instead of a tile. The source is padded to a square
        /// whose side is its larger dimension, and that single converted file is queued once for
        /// each cell of the grid.
        /// </summary>
        private void IndependentVideoProcessing(int fileId, string filePath, string covertFile, int width, int height, SplitModel splitData, int display_mode, string fileName, int fileType, int playCount, int residenceTime, string SyncPath, int deviceRadius, int spacing, int startPoint)
        {
            var ffmpegExe = direct + "\\Resources\\CalbeTorDecode.exe";
            var fileReader = new VideoFileReader();
            fileReader.Open(filePath);
            var rt = fileReader.BitRate / 1024;//码率

            int cutWidth = width;
            int cutHeight = height;
            int pixelsWidth = 1024;
            int pixelsHeight = 1024;
            // Side of the square canvas is max(width, height). Because of this, neither centring
            // offset can be negative.
            var maxWh = fileReader.Width;
            if (fileReader.Height > maxWh)
            {
                maxWh = fileReader.Height;
            }
            var finalWidth = maxWh;
            var finalHeight = maxWh;
            // For example, a 1920x1080 video gives a 1920 square, with xImgLeft 0 and yImgTop
            // (1920-1080)/2 = 420.
            var xImgLeft = (finalWidth - fileReader.Width) / 2;//最终画布左边距
            var yImgTop = (finalHeight - fileReader.Height) / 2;//最终画布顶边距
            if (yImgTop < 0)//缩放后画布高度大于电子屏高度
            {
                yImgTop = 0;//顶部边距等于0
                finalHeight = fileReader.Height;//最终显示高度等于电子屏高度
            }
            if (xImgLeft < 0)//缩放后画布宽度大于电子屏宽度
            {
                xImgLeft = 0;//左侧边距等于0
                finalWidth = fileReader.Width;//最终显示宽度等于电子屏宽度
            }
            fileReader.Close();
            // Always converts, even when the video is already square.
            ffmpegexe.AddBlackVideo(ffmpegExe, filePath, finalWidth, finalHeight, xImgLeft, yImgTop, covertFile);


            lab_Prog.Text = "0%";
            tim_MediaProgr.Enabled = true;
            AddMediaOK = false;
            pgb_count = splitData.height * splitData.width * 2 + 2;
            pgb_index++;
            int i, j, iNum = 0;
            pgb_index++;
            var fileItem = new SplitFileModel()
            {
                DisplayMode = display_mode,
                FileID = fileId,
                FileName = fileName,
                FileOriginal = filePath,
                FileType = fileType,
                PlayCount = playCount,
                ResidenceTime = residenceTime,
                FileItem = new FileItemModel[splitData.height * splitData.width],
            };
            Task.Run(async () => { await SendBuf(); });
            for (int h = 0; h < splitData.height; h++)
            {
                for (int w = 0; w < splitData.width; w++)
                {
                    int index = h * splitData.width + w;//真实顺序
                    i = h;
                    j = w;
                    // Every cell points at the same converted file; only the device serial number
                    // and the row and column differ between queue items.
                    var newFile = covertFile;
                    fileItem.FileItem[index] = new FileItemModel();
                    fileItem.FileItem[index].DevId = splitData.items[i, j].id;
                    fileItem.FileItem[index].Download = false;
                    fileItem.FileItem[index].FilePath = newFile;
                    
                    Task<bool>[] tasks = new Task<bool>[1];
                    tasks[0] = Task.Run(async () =>
                    {
                        var item = splitData.items[i, j];
                        System.Console.WriteLine("i=" + i + ",j=" + j + " \r\n");
                        // An empty or unreadable file skips queueing for this cell, and the task
                        // still reports success.
                        var fileBytes = GetFileData(newFile);
                        if (fileBytes == null || fileBytes.Length == 0) return true;
                        SplitMain.listMedia.Add(new SendMediaModel()
                        {
                            Sn = item.sn, File_Id = fileId, File_type = fileType, Play_count = playCount,
                            Residence_time = residenceTime, Display_mode = display_mode, File_name = fileName, 
                            File_path = newFile, Row = i + 1, Column = j + 1, Sm = splitData,Send_count=0
                        });
                        Console.WriteLine("SplitMain.listMedia.Add");
                        return true;
                    });
                    try
                    {
                        Task.WaitAll(tasks);
                        pgb_index++;
                    }
                    catch (Exception error)
                    {
                        var err = error.Message;
                        MessageBox.Show("系统提示:" + h + "-" + w + "位置,文件路经=" + newFile + "\r\n错误信息=" + error.Message);
                    }
                }
            }
            Console.WriteLine("SplitMain.listMedia.Add_OK");
            AddMediaOK = true;
            if (BaseData.Sfm == null) BaseData.Sfm = new List<SplitFileModel>();
            BaseData.Sfm.Add(fileItem);           
        }

        /// <summary>
        /// Validates the chosen file, derives the display mode and canvas geometry, clears the
        /// stable output name, and dispatches to one processing method. All work, including
        /// cropping, runs on the UI thread.
        /// </summary>
        private void btn_AddMedia_Click(object sender, EventArgs e)
        {
            pgb_index = 0;
            pgb_Media.Visible = true;
            // The ID is taken before validation, so an invalid selection still consumes one.
            int fileId = BaseData.GetFileID();
            int display_mode = 1;//1--内切，2--外切，3--多屏
            var fileName = txt_FileName.Text.Trim();
            
            var fileChName= Path.GetFileNameWithoutExtension(fileName).Trim();
            // Rejects an empty path and a path with no file name part.
            if (fileName == string.Empty || fileChName == string.Empty)
            {
                MessageBox.Show("系统提示:请选择正确的视频文件!");
                return;
            }
            // Appends "(1)" once when the first matching name is found, and then stops checking.
            foreach (var item in BaseData.Sfm)
            {
                if (item.FileName == fileChName)
                {
                    fileChName += "(1)";
                    break;
                }
            }
            var playCount = Convert.ToInt32(txt_PlayCount.Text.Trim());
            var residenceTime = Convert.ToInt32(txt_residenceTime.Text.Trim());
            // Mode defaults to 1 (inscribed). The radio buttons are exclusive and rdb_Out is
            // checked in the designer, so at most one of these lines applies.
            if (rdb_Out.Checked) display_mode = 2;
            if (rdb_single.Checked) display_mode = 3;



            int deviceRadius = 512;//可视范围直径 


            // Start values that merge.ResolvingPower may replace through ref, together with
            // startPoint and spacing.
            int width = 1024, height = 1024;
            var output_path3 = "d://merge//cutting.mp4";
            var output_path6 = "d://merge//path.mp4";
            var file_path1 = "";//源文件
            var fileType = 2;//视频类型
            var splitData = BaseData.sm;//拼接信息   

            var sm_mode = 2;//全屏1  拼接2  独立显示3
            var sm_h = BaseData.smList[0].height;//行列数
            var sm_w = BaseData.smList[0].width;
            var cut_imgPath = txt_FileName.Text.Trim() + ".jpg";
            string SyncPath = direct + "\\output";
            string convertFile = SyncPath + "\\SyncUp.mp4";//临时调整后文件
            var dll_arg = $"0 {sm_mode} {deviceRadius} {sm_h} {sm_w} {width} {height}";
           
            dll_arg = dll_arg + " " + txt_FileName.Text.Trim() + " " + cut_imgPath + " " + output_path3 + " " + convertFile + " " + output_path6;
            // The folder must exist before the processing methods write the padded file and the
            // tiles into it.
            if (!Directory.Exists(SyncPath))
            {
                Directory.CreateDirectory(SyncPath);
            }
            var startPoint = 0;
            var spacing = 0;
            merge.ResolvingPower(deviceRadius, sm_w, sm_h, display_mode, ref width, ref height, ref startPoint,
                ref spacing);
            // Stable name for the padded video of this file ID, which is cleared first because
            // File.Copy will not overwrite.
            var s = SyncPath + "\\Splicing_" + fileId + "_Original.mp4";
            try
            {
                if (File.Exists(s)) File.Delete(s);
            }
            catch (Exception err)
            {
                // If the old file cannot be deleted, for example because it is locked, a suffix
                // from 1 to 998 is added instead. For example, this gives
                // Splicing_7_42Original.mp4.
                Random r = new Random();
                s = SyncPath + "\\Splicing_" + fileId + "_" + r.Next(1, 999) + "Original.mp4";
            }
            // Any display_mode other than 1 to 3 does nothing, but the value here is always one of
            // them.
            switch (display_mode)
            {
                case 1://内切
                    InscribedVideoProcessing(fileId,txt_FileName.Text.Trim(), s, width, height, splitData,
                        display_mode, fileChName, fileType, playCount, residenceTime, SyncPath,
                        deviceRadius, spacing, startPoint);
                    break;
                case 2://外切
                    CircumscribedVideoProcessing(fileId,txt_FileName.Text.Trim(), s, width, height, splitData,
                        display_mode, fileChName, fileType, playCount, residenceTime, SyncPath,
                        deviceRadius, spacing, startPoint);
                    break;
                case 3://独立
                    IndependentVideoProcessing(fileId,txt_FileName.Text.Trim(), s, width, height, splitData,
                        display_mode, fileChName, fileType, playCount, residenceTime, SyncPath,
                        deviceRadius, spacing, startPoint);
                    break;
            }
        }

        /// <summary>
        /// Background loop that sends each queued tile to its device. Items with a missing file or
        /// a successful send are removed, and failed items stay for the next pass. The loop returns
        /// only when the queue is empty and AddMediaOK is true.
        /// </summary>
        public async Task<bool> SendBuf()
        {
            // The 2-second start delay gives the processing method time to queue the first tile.
            await Task.Delay(2000);
            System.Console.WriteLine("SendBuf");
            while (true)
            {
                System.Console.WriteLine($"SendBuf.Count={SplitMain.listMedia.Count()}");
                if (SplitMain.listMedia != null && SplitMain.listMedia.Count() > 0)
                {
                    var listM = SplitMain.listMedia;
                    // Iterates over a ToList copy so that items can be removed from
                    // SplitMain.listMedia during the pass.
                    foreach (var item in listM.ToList())
                    {
                        if (item != null)
                        {
                            if (File.Exists(item.File_path))
                            {
                                try
                                {
                                    var r = true;
                                    r =
                                        await BundleUpAddMedia(item.Sn, item.File_Id, item.File_type, item.Play_count,
                                            item.Residence_time, item.Display_mode, item.File_name, item.File_path,
                                            item.Row, item.Column, item.Sm);
                                    // Counts every attempt, whether it succeeded or not, so a
                                    // retried item raises the progress count more than once.
                                    pgb_index++;
                                    if (r)
                                    {
                                        item.Send_count++;
                                    }
                                }
                                catch (Exception err)
                                {
                                    var err1 = err.Message;
                                    System.Console.WriteLine("发送出错：" + err.Message);
                                }
                            }                            
                            else
                            {
                                // A queued file that no longer exists is dropped without a send.
                                SplitMain.listMedia.Remove(item);
                            }
                        }
                        // Send_count reaches 1 only after BundleUpAddMedia returns true, so failed
                        // items stay queued for the next pass.
                        if (item.Send_count >= 1)
                        {
                            SplitMain.listMedia.Remove(item);
                        }
                        // A 500 ms pause between items, including skipped ones.
                        await Task.Delay(500);
                    }
                }
                else
                {
                    // An empty queue while processing is still running waits 5 seconds before
                    // checking again.
                    if (AddMediaOK)
                        break;
                    await Task.Delay(5000);
                }
            }

            return true;
        }
        /// <summary>
        /// 片发媒体文件
        /// </summary>
        /// <returns></returns>
        public async Task<bool> BundleUpAddMedia(string sn, int file_Id, int file_type, int play_count,
            int residence_time, int display_mode, string file_name, string file_path, int row, int column, SplitModel sm)
        {
            // Returns false without sending when sn is empty, when there is no open connection,
            // when the header is refused, when the file is missing or unreadable, after 30 failed
            // attempts at one packet, or on an exception.
            if (sn == string.Empty) return false;
            int id = 0;
            
            // Only a client whose socket reports Open is used.
            var deviceClient = SplitMain.wsDc.FirstOrDefault(x => x.Sn == sn && x.WsSocket?.State() == WebSocketState.Open);
            if (deviceClient == null)
                return false;
            // One sequence value is used as pack_number in the header and in every data packet;
            // the header's order field takes a separate GetSendIndex call.
            int pack_number = deviceClient.WsSocket.GetSendIndex();

            var ft = new Shared.Models.file_transfer();//开始传输指令
            ft.cmd = eMqCmd.wsTransferFiles;
            ft.destination = id;
            ft.order = deviceClient.WsSocket.GetSendIndex();
            ft.pack_count = 1;
            ft.pack_order = 1;
            ft.source = 0;
            ft.version_code = 1;
            ft.properties = new fs_file_transfer()
            {
                display_mode = display_mode,
                file_id = file_Id,
                file_name = file_name,
                file_type = file_type,
                id = id.ToString(),
                level = merge.GetLevel(display_mode, row, column, sm),
                pack_number = pack_number,
                play_count = play_count,
                position = merge.GetPosition(display_mode, row, column, sm),
                residence_time = residence_time,
                type = 1
            };
            Console.WriteLine($"file_path={file_path}");
            Console.WriteLine($"--------- sn={sn} row={row} column={column} level={ft.properties.level} position={ft.properties.position}");
            // If the header send returns false, no data is sent.
            var Result = deviceClient.WsSocket.SendMessage(JsonConvert.SerializeObject(ft));
            if (!Result)
                return Result;

            var fileBytes = GetFileData(file_path);
            if (fileBytes == null) return false;
            long packIndex = 0;
            // Number of packets is the ceiling of length/65535. For example, 150000 bytes gives 2
            // + 1 = 3 packets, and an empty file gives 0, so only the header is sent.
            int pack_count = fileBytes.Length / 65535 +
                             ((fileBytes.Length % 65535) == 0 ? 0 : 1);//包数量
            var pl = (long)65535;
            for (var i = 0; i < pack_count; i++)
            {
                try
                {
                    // Only the last packet is shorter. For example, for 150000 bytes it is 150000
                    // - 131070 = 18930.
                    if ((packIndex + 65535) > fileBytes.Length)
                    {
                        pl = fileBytes.Length - packIndex;
                    }
                    byte[] buf = new byte[pl];
                    System.Buffer.BlockCopy(fileBytes, (int)packIndex, buf, 0, buf.Length);//文件本次收据包
                    var sendCount = 0;
                    // Retries the same packet every 100 ms and looks up an open connection for sn
                    // again each time, so a reconnected device can continue the transfer.
                    while (true)
                    {
                        sendCount++;
                        if (deviceClient != null)
                        {
                            // pack_number is cast to byte, keeping only its low 8 bits. The length
                            // fits in a ushort because no packet exceeds 65535 bytes.
                            var result2 = deviceClient.WsSocket.SendByte(merge.Ws_MediaData(170, (byte)pack_number, pack_count, i, (ushort)buf.Length, buf, id));
                            if (result2)
                            {
                                break;
                            }
                        }
                        await Task.Delay(100);
                        deviceClient = SplitMain.wsDc.FirstOrDefault(x => x.Sn == sn && x.WsSocket?.State() == WebSocketState.Open);
                        if(deviceClient != null)
                        {
                            Console.WriteLine("重发 sn = " + sn+ " State="+ deviceClient.WsSocket.State());
                        }
                        else
                        {
                            Console.WriteLine("连接不存在或为空 sn = " + sn);
                        }
                        // After 30 attempts, about 3 seconds of waiting, the whole transfer is
                        // abandoned; later packets are not tried.
                        if (sendCount >= 30)
                        {
                            Console.WriteLine("~~~~~~~~~~~传输失败 sn = " + sn);
                            return false;
                        }
                            
                    }
                    // The offset moves forward only after the packet has been accepted, and there
                    // is a 100 ms gap between packets.
                    packIndex += pl;
                    await Task.Delay(100);
                }
                catch (Exception e)
                {
                    var err = e.Message;
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Loads the whole file into memory. It returns null if the file does not exist or if
        /// reading throws; an exception while opening the stream is not caught here and reaches the
        /// caller.
        /// </summary>
        protected byte[] GetFileData(string fileUrl)
        {
            if (!File.Exists(fileUrl)) return null;
            FileStream fs = new FileStream(fileUrl, FileMode.Open, FileAccess.Read);
            try
            {
                var buffur = new byte[fs.Length];
                // Reads with a single call sized to the file length.
                fs.Read(buffur, 0, (int)fs.Length);
                return buffur;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                if (fs != null)
                {
                    //关闭资源
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// Stores the picked path in the text box; cancelling the dialog leaves the box unchanged.
        /// </summary>
        private void btn_SelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = ("媒体文件|*.jpg;*.png;*.gif;*.jpeg;*.bmp;*.mp4");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txt_FileName.Text = dialog.FileName;
            }
        }

        private void tim_MediaProgr_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Converts the counters into a percentage on the progress bar and the label, and stops the
        /// timer at 100. A pgb_count of 0 or less leaves both unchanged.
        /// </summary>
        private void setNow(int pgb_index, int pgb_count)
        {
            if (pgb_count > 0)
            {
                // Uses integer arithmetic before the double conversion. For example, 7 * 100 / 14
                // = 50, assuming the bar's default Maximum of 100.
                double per = pgb_index * pgb_Media.Maximum / pgb_count;
                // The value is capped at 100 once the index reaches the count, so extra send
                // attempts cannot push the bar past its maximum.
                if (pgb_index >= pgb_count) per =100;
                lab_Prog.Text = per.ToString() + "%";
                pgb_Media.Value = Convert.ToInt32(per);
                pgb_Media.Refresh();
                // At 100 percent the label is set and the timer is disabled.
                if (per == 100)
                {
                    lab_Prog.Text = "100%";
                    tim_MediaProgr.Enabled = false;
                }
            }
        }
    }
}
