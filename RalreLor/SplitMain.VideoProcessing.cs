/*
 * Splits one source video into per-device tiles for the device grid described by a SplitModel and
 * queues one SendMediaModel record per produced tile in listMedia. Inscribed and circumscribed
 * modes pad the video to a computed canvas and crop one square per grid cell. Independent mode
 * gives every device the same square-padded video, and the irregular-layout mode uses files
 * already assigned to each sn. Each processing method first sets sendMediaCount to the grid size
 * and lowers it for tiles it skips. SendBuf drains listMedia into per-device folders through
 * generateMedia, GetMsk and GetMain, and stops once that count reaches zero, so the count must be
 * set before SendBuf's first check. BundleUpAddMedia separately streams one file to one device
 * over its open WebSocket in 65535-byte packets.
 */
using Accord.Video.FFMPEG;
using Newtonsoft.Json;
using Shared.Model;
using Shared.Model.split;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using RalreLor.DB;
using RalreLor.helper;
using RalreLor.model;
using Shared.Models;
using WebSocket4Net;

namespace RalreLor
{
    public partial class SplitMain : Form
    {
        #region

        /// <summary>
        /// 内切
        /// </summary>
        private void InscribedVideoProcessing(int fileId, int spliceIndex, string filePath, VideoFileReader vfr, string covertFile, int width, int height, SplitModel splitData, int display_mode, string fileName, int fileType, int playCount, int residenceTime, string SyncPath, int deviceRadius, int spacing, int startPoint)
        {
            // The padding, crop and resize calls in this method all pass this executable, located
            // in the Resources folder under direct, as their first argument.
            string ffmpegExe = direct + "\\Resources\\CalbeTorDecode.exe";
            int covertWidth = width;
            int covertHeight = height;
            // The device radius is doubled here. rDiameterMax starts at a fixed 512 and only
            // changes when the video is smaller than the target size.
            int rDiameter = deviceRadius * 2;//直径
            int rDiameterTemp = deviceRadius * 2;

            int rDiameterMax = 512;//直径初始化设为最大512
            double rMargin = 0;//距离边缘距离
            // The search for rDiameterMax runs only when the video is smaller than width by height
            // on either axis. Otherwise rMargin stays 0, rDiameterMax stays 512 and spacing keeps
            // the value passed in.
            if (vfr.Width < width || vfr.Height < height)
            {
                double recular = width / (height * 1.0);
                double recularVideo = vfr.Width / (vfr.Height * 1.0);
                // Fits the target aspect ratio inside the video: a wider video keeps its width and
                // derives the height, otherwise it keeps its height. Example: a 1920x1080 target
                // and a 1280x720 video have equal ratios, so the else branch gives 720 high and
                // 1920*720/1080 = 1280 wide.
                if (recularVideo > recular)
                {
                    covertWidth = vfr.Width;
                    covertHeight = height * vfr.Width / width;
                }
                else
                {
                    covertHeight = vfr.Height;
                    covertWidth = width * vfr.Height / height;
                }

                // The starting guess is the fitted width split evenly over the columns, e.g. 1280
                // / 2 = 640. The loop below only ever lowers it, one pixel per pass.
                rDiameter = covertWidth / splitData.width;
                rDiameterTemp = rDiameter;//直径
                rDiameterMax = rDiameter;
                //最长 = (分割数 - 1) * 外接直径+内接换算直径*2 
                //求最接近最前，必须从协服开始，加快速度
                while (rDiameterMax > 0)
                {
                    // MOE is rDiameterMax divided by √2, and rMargin is half of what remains of
                    // rDiameterMax after subtracting MOE. For 640 that gives 204800 under the
                    // root, so MOE ≈ 452.5 and rMargin ≈ 93.7.
                    double MOE = Math.Sqrt(rDiameterMax * rDiameterMax / 2);
                    rMargin = (rDiameterMax - MOE) / 2;
                    // Spacing between neighbouring crop origins is rDiameterMax·√2 truncated, then
                    // widened by 2.8 scaled by rDiameterMax/512, also truncated. For 640 this is
                    // 905 + (int)3.5 = 908.
                    spacing = (int)Math.Sqrt(2 * rDiameterMax * rDiameterMax);//间距
                    double mov_px = (rDiameterMax * 2 - spacing) / 2;
                    double P = 2.8 / (512.0 / rDiameterMax);
                    spacing += (int)P;
                    // Required row length is (columns − 1) spacings plus rDiameterMax * 2, less
                    // one margin. The first value that fits the fitted width ends the search; if
                    // none fits, the loop ends with rDiameterMax at 0.
                    double varLen = (splitData.width - 1) * spacing + rDiameterMax * 2 - rMargin;
                    if (varLen <= covertWidth)
                    {
                        break;
                    }
                    rDiameterMax--;
                }
            }
            // The canvas holds the whole grid: one spacing per extra column or row, one crop side
            // of rDiameterMax * 2, and the margin on both sides, with rMargin truncated before
            // doubling. Example: one column, 640 and a 93.7 margin give 0 + 1280 + 186 = 1466.
            int maxWidth = (splitData.width - 1) * spacing + rDiameterMax * 2 + (int)rMargin * 2;
            int maxHeight = (splitData.height - 1) * spacing + rDiameterMax * 2 + (int)rMargin * 2;

            // Makes the padding difference even so the video can be centred with a whole-pixel
            // offset. A 1466 canvas against a 1280-wide video leaves 186, already even, so the
            // offset is 93.
            if ((maxWidth - vfr.Width) % 2 != 0) maxWidth += 1;
            if ((maxHeight - vfr.Height) % 2 != 0) maxHeight += 1;

            int startWidth = (maxWidth - vfr.Width) / 2;
            int startHeight = (maxHeight - vfr.Height) / 2;
            // A canvas smaller than the video on an axis gives a negative offset. That axis is
            // then left unpadded and takes the video's own size.
            if (startHeight < 0)
            {
                startHeight = 0;
                maxHeight = vfr.Height;
            }
            if (startWidth < 0)
            {
                startWidth = 0;
                maxWidth = vfr.Width;
            }

            //动态添加黑边,得到视频
            ffmpegexe.AddBlackVideo(ffmpegExe, filePath, maxWidth + 10, maxHeight + 10, startWidth, startHeight, covertFile);

            // The padded copy in covertFile is 10 pixels larger on each axis than maxWidth and
            // maxHeight. sendMediaCount starts at the tile count. Skipped or failed tiles below
            // lower it, SendBuf lowers it once per record it visits, and SendBuf stops when it
            // reaches zero.
            AddMediaOK = false;
            sendMediaCount = splitData.height * splitData.width;

            //求最接近最前，必须从协服开始，加快速度
            rDiameter = rDiameterMax;
            // This second search counts upward. It grows rDiameterMax while the grid, with spacing
            // floor(rDiameterMax·√2), fits the canvas on both axes, leaving out the margin, the
            // 2.8 widening and the extra 10 pixels. Spacing changes only on a fit, so if the first
            // value already overflows, both it and rDiameter keep their earlier values. Example: a
            // one by one grid on a 1466 canvas starting at 640 still fits at 733 (1466) and fails
            // at 734 (1468).
            while (rDiameterMax > 0)
            {
                int tempSpacing = (int)Math.Sqrt(2 * rDiameterMax * rDiameterMax);
                if ((splitData.width - 1) * tempSpacing + rDiameterMax * 2 > maxWidth || (splitData.height - 1) * tempSpacing + rDiameterMax * 2 > maxHeight)
                {
                    break;
                }
                rDiameter = rDiameterMax;
                spacing = tempSpacing;
                rDiameterMax++;
            }
            // Restores the last fitting value, since the loop exits one step past it.
            rDiameterMax = rDiameter;

            //对画布进行切割,i=行Heigth,j=列Width
            for (int i = 0; i < splitData.height; i++)
            {
                for (int j = 0; j < splitData.width; j++)
                {
                    int _album = i * splitData.width + j;
                    // These are copies of the loop indexes for the lambda. The task is awaited
                    // before the next iteration, so tiles are cut one at a time.
                    int _i = i;
                    int _j = j;
                    // The output name carries the 1-based row and column, e.g.
                    // file7_2-3_Splice0.mp4 for row index 1 and column index 2. The resize step
                    // below may append a second .mp4.
                    string newFile = SyncPath + "\\file" + fileId + "_" + (_i + 1) + "-" + (_j + 1) + "_Splice" + spliceIndex + ".mp4";
                    // The tile work runs on the thread pool, but Task.WaitAll below blocks this
                    // thread until it ends. An exception thrown inside therefore reaches the catch
                    // below wrapped in an AggregateException.
                    Task<bool>[] syncTask = new[]
                    {
                        Task.Run(async () =>
                        {
                            // items is indexed [row, column]. A device with an empty sn gets no
                            // tile, and the count is lowered so SendBuf does not wait for it.
                            SplitItemModel item = splitData.items[_i, _j];
                            if (item.sn == string.Empty)
                            {
                                Console.WriteLine("sn=null");
                                sendMediaCount -= 1;
                                return true;
                            }

                            //画布初始化
                            string whxyStr = rDiameterMax * 2 + ":" + rDiameterMax * 2 + ":" + _j * spacing + ":" + _i * spacing;
                            // The crop string is width:height:x:y: a square of side rDiameterMax *
                            // 2 whose origin steps by spacing per column and per row. Example: 733
                            // with spacing 1036 gives 1466:1466:2072:1036 for row index 1, column
                            // index 2.
                            Console.WriteLine("i=" + _i + ",j=" + _j + " \r\n" + whxyStr);

                            // The padded file is read whole for every tile, only to check it. A
                            // null or empty result skips the tile and lowers the count.
                            byte[] fileBytes = MRFile.GetFileData(covertFile);
                            if (fileBytes == null || fileBytes.Length == 0)
                            {
                                sendMediaCount -= 1;
                                return true;
                            }
                            Console.WriteLine("fileBytes.Length=" + fileBytes.Length);

                            ffmpegexe.ClippingVideo(ffmpegExe, covertFile, whxyStr, newFile);
                            // A crop side above 1448 is rescaled to a 1024 square in a second
                            // file. The record then points at that file, whose name ends in
                            // .mp4.mp4.
                            if (rDiameterMax * 2 > 1448)
                            {
                                Console.WriteLine("大于1448");
                                ffmpegexe.ChangeSizeVideo(ffmpegExe, newFile, "1024:1024", newFile + ".mp4");
                                newFile += ".mp4";
                            }
                            // Each produced tile becomes one record that SendBuf later stages into
                            // that device's folder. Row and Column are 1-based, and Send_count
                            // starts at 0; SendBuf reads it to tell whether staging succeeded.
                            listMedia.Add(
                                new SendMediaModel()
                                {
                                    Sn = item.sn,
                                    File_Id = fileId,
                                    File_type = fileType,
                                    Play_count = playCount,
                                    Residence_time = residenceTime,
                                    Display_mode = display_mode,
                                    File_name = fileName,
                                    File_path = newFile,
                                    Row = _i + 1,
                                    Column = _j + 1,
                                    Sm = splitData,
                                    Send_count = 0
                                }
                            );
                            Console.WriteLine("SplitMain.listMedia.Add=" + listMedia.Count());
                            return true;
                        })
                    };
                    try
                    {
                        Task.WaitAll(syncTask);
                    }
                    catch (Exception err)
                    {
                        string s = err.Message;
                        // The tile never reached listMedia: count it off as well.
                        sendMediaCount -= 1;
                        // The prompt is in English when BaseData.sm.lang is 0 and in Chinese
                        // otherwise. It names the 0-based row and column of the failed tile.
                        if (BaseData.sm.lang == 0)
                        {
                            MessageBox.Show("System prompt: " + _i + " - " + _j + "position, the file path = " + newFile + "\r " + "\n error Message =" + err.Message);
                        }
                        else
                        {
                            MessageBox.Show("系统提示:" + _i + "-" + _j + "位置,文件路经=" + newFile + "\r\n错误信息=" + err.Message);
                        }
                    }
                    //进度条
                    double step1 = 100 * (i * splitData.width + j);
                    // Progress counts the tiles before this one, so it reports 100·index/total
                    // rounded to nearest: a two by two grid shows 0, 25, 50 and 75, and three
                    // tiles show 0, 33 and 67. All four processing methods report progress with
                    // code 1; SendBuf uses 2.
                    var step2 = splitData.height * splitData.width;
                    SetTextMessage(1, Convert.ToInt32((step1 / step2)));
                }
            }

            Console.WriteLine("SplitMain.listMedia.Add_OK");
        }

        /// <summary>
        /// 外切
        /// </summary>
        [Obsolete]
        private void CircumscribedVideoProcessing(int fileId, int spliceIndex, string filePath, VideoFileReader vfr, string covertFile, int width, int height, SplitModel splitData, int display_mode, string fileName, int fileType, int playCount, int residenceTime, string SyncPath, int deviceRadius, int spacing, int startPoint)
        {
            string ffmpegExe = direct + "\\Resources\\CalbeTorDecode.exe";
            int covertWidth = width;
            int covertHeight = height;
            int rDiameter = deviceRadius * 2;//直径
            int rDiameterTemp = deviceRadius * 2;//直径
            // Here rDiameterMax starts at the radius itself rather than doubled. Both branches
            // below then replace it with a search result.
            int rDiameterMax = deviceRadius;//直径


            // Both branches run the same code, so the aspect fit and search happen whatever the
            // video size.
            if (vfr.Width < width || vfr.Height < height)
            {
                double recular = width / (height * 1.0);
                double recularVideo = vfr.Width / (vfr.Height * 1.0);
                if (recularVideo > recular)
                {
                    covertWidth = vfr.Width;
                    covertHeight = height * vfr.Width / width;
                }
                else
                {
                    covertHeight = vfr.Height;
                    covertWidth = width * vfr.Height / height;
                }

                rDiameter = covertWidth / splitData.width;
                rDiameterTemp = rDiameter;//直径
                rDiameterMax = rDiameter;
                while (rDiameterMax > 0)
                {
                    // Spacing here is rDiameterMax·√2 plus 2.8·rDiameterMax/deviceRadius,
                    // truncated once, and the row length has no margin. Example: a 1920 fitted
                    // width, two columns and radius 512 stop at 561, where 793.4 + 3.1 gives
                    // spacing 796 and 796 + 1122 = 1918 fits. At 562 the spacing is 797 and 797 +
                    // 1124 = 1921 does not fit.
                    double MOE = Math.Sqrt(2 * rDiameterMax * rDiameterMax);
                    double mov_px = 2.8 / (deviceRadius * 1.0 / rDiameterMax);
                    MOE += mov_px;
                    spacing = (int)MOE;//间距
                    double varLen = (splitData.width - 1) * spacing + rDiameterMax * 2;
                    if (varLen <= covertWidth)
                    {
                        break;
                    }
                    rDiameterMax--;
                }
            }
            else
            {
                double recular = width / (height * 1.0);
                double recularVideo = vfr.Width / (vfr.Height * 1.0);
                if (recularVideo > recular)
                {
                    covertWidth = vfr.Width;
                    covertHeight = height * vfr.Width / width;
                }
                else
                {
                    covertHeight = vfr.Height;
                    covertWidth = width * vfr.Height / height;
                }

                rDiameter = covertWidth / splitData.width;
                rDiameterTemp = rDiameter;//直径
                rDiameterMax = rDiameter;
                while (rDiameterMax > 0)
                {
                    // Same downward search as in the branch above.
                    double MOE = Math.Sqrt(2 * rDiameterMax * rDiameterMax);
                    double mov_px = 2.8 / (deviceRadius * 1.0 / rDiameterMax);
                    MOE += mov_px;
                    spacing = (int)MOE;//间距
                    double varLen = (splitData.width - 1) * spacing + rDiameterMax * 2;
                    if (varLen <= covertWidth)
                    {
                        break;
                    }
                    rDiameterMax--;
                }
            }

            // The canvas is exactly the grid, with no margin, e.g. 796 + 1122 = 1918 wide. Against
            // a 1920-wide video the difference is −2, the offset −1, so the width falls back to
            // 1920 with no padding.
            int maxWidth = (splitData.width - 1) * spacing + rDiameterMax * 2;
            int maxHeight = (splitData.height - 1) * spacing + rDiameterMax * 2;

            if ((maxWidth - vfr.Width) % 2 != 0) maxWidth += 1;
            if ((maxHeight - vfr.Height) % 2 != 0) maxHeight += 1;

            int startWidth = (maxWidth - vfr.Width) / 2;
            int startHeight = (maxHeight - vfr.Height) / 2;

            if (startHeight < 0)
            {
                startHeight = 0;
                maxHeight = vfr.Height;
            }
            if (startWidth < 0)
            {
                startWidth = 0;
                maxWidth = vfr.Width;
            }

            //动态添加黑边,得到视频
            if (startHeight == 0 && startWidth == 0)
                File.Copy(filePath, covertFile);
            else
                ffmpegexe.AddBlackVideo(ffmpegExe, filePath, maxWidth, maxHeight, startWidth, startHeight, covertFile);

            // When both offsets are zero, the source was copied unchanged rather than padded;
            // File.Copy without overwrite needs covertFile to be absent. The label is reset
            // directly here, while later progress goes through SetTextMessage.
            lab_Prog.Text = "0%";
            AddMediaOK = false;
            sendMediaCount = splitData.height * splitData.width;
            //对画布进行切割,i=行Heigth,j=列Width
            for (int i = 0; i < splitData.height; i++)
            {
                for (int j = 0; j < splitData.width; j++)
                {
                    int album = i * splitData.width + j;

                    int _i = i;
                    int _j = j;
                    string newFile = SyncPath + "\\file" + fileId + "_" + (_i + 1) + "-" + (_j + 1) + "_Splice" + spliceIndex + ".mp4";
                    Task<bool>[] syncTask = new[]
                    {
                        Task.Run(async () =>
                        {
                            SplitItemModel item = splitData.items[_i, _j];
                            if (item.sn == string.Empty)
                            {
                                Console.WriteLine("sn=null");
                                sendMediaCount -= 1;
                                return true;
                            }

                            //画布初始化
                            string whxyStr = rDiameterMax * 2 + ":" + rDiameterMax * 2 + ":" + _j * spacing + ":" + _i * spacing;
                            Console.WriteLine("i=" + _i + ",j=" + _j + " \r\n" + whxyStr);

                            byte[] fileBytes = MRFile.GetFileData(covertFile);
                            if (fileBytes == null || fileBytes.Length == 0)
                            {
                                sendMediaCount -= 1;
                                return true;
                            }

                            ffmpegexe.ClippingVideo(ffmpegExe, covertFile, whxyStr, newFile);
                            // Oversize crops are rescaled to the device's own size, deviceRadius *
                            // 2 square, rather than the fixed 1024 of the inscribed path.
                            if (rDiameterMax * 2 > 1448)
                            {
                                Console.WriteLine(rDiameterMax * 2 + "大于1448");
                                ffmpegexe.ChangeSizeVideo(ffmpegExe, newFile, deviceRadius * 2 + ":" + deviceRadius * 2, newFile + ".mp4");
                                newFile += ".mp4";
                            }
                            listMedia.Add(
                                new SendMediaModel()
                                {
                                    Sn = item.sn,
                                    File_Id = fileId,
                                    File_type = fileType,
                                    Play_count = playCount,
                                    Residence_time = residenceTime,
                                    Display_mode = display_mode,
                                    File_name = fileName,
                                    File_path = newFile,
                                    Row = _i + 1,
                                    Column = _j + 1,
                                    Sm = splitData,
                                    Send_count = 0
                                }
                            );
                            Console.WriteLine("SplitMain.listMedia.Add");
                            return true;
                        })
                    };
                    try
                    {
                        Task.WaitAll(syncTask);
                    }
                    catch (Exception err)
                    {
                        string s = err.Message;
                        // The tile never reached listMedia: count it off as well.
                        sendMediaCount -= 1;
                        if (BaseData.sm.lang == 0)
                        {
                            MessageBox.Show("System prompt: " + _i + " - " + _j + "position, the file path = " + newFile + "\r " + "\n error Message =" + err.Message);
                        }
                        else
                        {
                            MessageBox.Show("系统提示:" + _i + "-" + _j + "位置,文件路经=" + newFile + "\r\n错误信息=" + err.Message);
                        }
                    }
                    //进度条
                    double step1 = 100 * (i * splitData.width + j);
                    var step2 = splitData.height * splitData.width;
                    SetTextMessage(1, Convert.ToInt32((step1 / step2)));
                }
            }

            Console.WriteLine("SplitMain.listMedia.Add_OK");
        }

        /// <summary>
        /// 独立画布视频处理
        /// </summary>
        private void IndependentVideoProcessing(int fileId, int spliceIndex, string filePath, VideoFileReader vfr, string covertFile, int width, int height, SplitModel splitData, int display_mode, string fileName, int fileType, int playCount, int residenceTime, string SyncPath, int deviceRadius, int spacing, int startPoint)
        {
            string ffmpegExe = direct + "\\Resources\\CalbeTorDecode.exe";
            int covertWidth = width;
            int covertHeight = height;
            int rDiameter = 1024;//直径
            int rDiameterTemp = 1024;//直径


            // The canvas is a square whose side is the longer video side, so only the shorter axis
            // is padded. A 1920x1080 video gives a 1920 square with 420 rows above and below. The
            // side is never smaller than either dimension, so neither offset can go negative.
            int minWH = vfr.Width;
            if (vfr.Height > minWH) minWH = vfr.Height;
            int maxWidth = minWH;
            int maxHeight = minWH;

            int startWidth = (minWH - vfr.Width) / 2;
            int startHeight = (minWH - vfr.Height) / 2;
            if (startHeight < 0)
            {
                startHeight = 0;
                maxHeight = vfr.Height;
            }
            if (startWidth < 0)
            {
                startWidth = 0;
                maxWidth = vfr.Width;
            }

            //动态添加黑边,得到视频
            ffmpegexe.AddBlackVideo(ffmpegExe, filePath, maxWidth, maxHeight, startWidth, startHeight, covertFile);

            // A side above 1448 is rescaled to a 1024 square, and covertFile then names that
            // second file.
            if (maxWidth > 1448)
            {
                Console.WriteLine("大于1448");
                ffmpegexe.ChangeSizeVideo(ffmpegExe, covertFile, "1024:1024", covertFile + ".mp4");
                covertFile += ".mp4";
            }

            lab_Prog.Text = "0%";
            AddMediaOK = false;
            sendMediaCount = splitData.height * splitData.width;

            // Every device in this mode receives the same whole padded video, with no cropping.
            string newFile = covertFile;
            byte[] fileBytes = MRFile.GetFileData(newFile);
            // An empty or unreadable padded file stops here before any device is queued; no tile
            // is left for SendBuf to wait for.
            if (fileBytes == null || fileBytes.Length == 0)
            {
                // Clearing the count here lets SendBuf finish once it sees zero, even though
                // nothing is queued.
                sendMediaCount = 0;
                if (BaseData.sm.lang == 0)
                {
                    MessageBox.Show("System prompt: Video error!");
                }
                else
                {
                    MessageBox.Show("系统提示:视频错误!");
                }
                return;
            }

            //对画布进行切割,i=行Heigth,j=列Width
            for (int i = 0; i < splitData.height; i++)
            {
                for (int j = 0; j < splitData.width; j++)
                {
                    int album = i * splitData.width + j;
                    int _i = i;
                    int _j = j;
                    SplitItemModel item = splitData.items[_i, _j];
                    // Skipped tiles lower the count. Unlike the cropping paths, this loop runs
                    // directly on the calling thread, with no task.
                    if (item.sn == string.Empty)
                    {
                        Console.WriteLine("sn=null");
                        sendMediaCount -= 1;
                        continue;
                    }
                    //画布初始化
                    Console.WriteLine("i=" + _i + ",j=" + _j + " \r\n");
                    listMedia.Add(
                        new SendMediaModel()
                        {
                            Sn = item.sn,
                            File_Id = fileId,
                            File_type = fileType,
                            Play_count = playCount,
                            Residence_time = residenceTime,
                            Display_mode = display_mode,
                            File_name = fileName,
                            File_path = newFile,
                            Row = _i + 1,
                            Column = _j + 1,
                            Sm = splitData,
                            Send_count = 0
                        }
                    );
                    //进度条
                    double step1 = 100 * (i * splitData.width + j);
                    var step2 = splitData.height * splitData.width;
                    SetTextMessage(1, Convert.ToInt32((step1 / step2)));
                }
            }
            Console.WriteLine("SplitMain.listMedia.Add_OK");
        }

        /// <summary>
        /// 异形视频处理
        /// </summary>
        private void AsyVideoProcessing(int fileId, int spliceIndex, string filePath, VideoFileReader vfr, string covertFile, int width, int height, SplitModel splitData, int display_mode, string fileName, int fileType, int playCount, int residenceTime, string SyncPath, int deviceRadius, int spacing, int startPoint)
        {
            string ffmpegExe = direct + "\\Resources\\CalbeTorDecode.exe";
            int covertWidth = width;
            int covertHeight = height;
            int minWH = vfr.Width;
            if (vfr.Height > minWH) minWH = vfr.Height;
            int maxWidth = minWH;
            int maxHeight = minWH;

            int startWidth = (minWH - vfr.Width) / 2;
            int startHeight = (minWH - vfr.Height) / 2;
            if (startHeight < 0)
            {
                startHeight = 0;
                maxHeight = vfr.Height;
            }
            if (startWidth < 0)
            {
                startWidth = 0;
                maxWidth = vfr.Width;
            }

            // Nothing is padded or cut in this mode; each device is given a file of its own.
            lab_Prog.Text = "0%";
            AddMediaOK = false;
            sendMediaCount = splitData.height * splitData.width;

            //对画布进行切割,i=行Heigth,j=列Width
            for (int i = 0; i < splitData.height; i++)
            {
                for (int j = 0; j < splitData.width; j++)
                {
                    int album = i * splitData.width + j;
                    int _i = i;
                    int _j = j;
                    SplitItemModel item = splitData.items[_i, _j];
                    if (item.sn == string.Empty)
                    {
                        Console.WriteLine("sn=null");
                        sendMediaCount -= 1;
                        continue;
                    }

                    // Each device's file is the first listAsyFile entry whose sn matches. A
                    // missing entry, a blank path or an empty read skips the tile and lowers the
                    // count, so only devices with a readable file are queued.
                    asy_file file = listAsyFile.FirstOrDefault(x => x.sn == item.sn);
                    if (file == null || file.filePath == null || file.filePath.Trim() == string.Empty)
                    {
                        sendMediaCount -= 1;
                        continue;
                    }

                    string newFile = file.filePath;
                    Console.WriteLine(((i + 1) + "-" + j) + 1 + " " + newFile);
                    byte[] fileBytes = MRFile.GetFileData(newFile);
                    if (fileBytes == null || fileBytes.Length == 0)
                    {
                        sendMediaCount -= 1;
                        continue;
                    }

                    //画布初始化
                    Console.WriteLine("i=" + _i + ",j=" + _j + " \r\n");
                    // File_path is the device's own file, not covertFile.
                    listMedia.Add(
                        new SendMediaModel()
                        {
                            Sn = item.sn,
                            File_Id = fileId,
                            File_type = fileType,
                            Play_count = playCount,
                            Residence_time = residenceTime,
                            Display_mode = display_mode,
                            File_name = fileName,
                            File_path = newFile,
                            Row = _i + 1,
                            Column = _j + 1,
                            Sm = splitData,
                            Send_count = 0
                        }
                    );

                    //进度条
                    double step1 = 100 * (i * splitData.width + j);
                    var step2 = splitData.height * splitData.width;
                    SetTextMessage(1, Convert.ToInt32((step1 / step2)));
                }
            }
            Console.WriteLine("SplitMain.listMedia.Add_OK");
        }
        #endregion

        /// <summary>
        /// 在线传输设备
        /// </summary>
        /// <param name="fileid"></param>
        /// <returns></returns>
        public async Task<bool> SendBuf(int fileid)
        {
            // Waits two seconds before the first pass. If sendMediaCount is already zero or below
            // after that pass, the loop ends at once.
            await Task.Delay(2000);
            Console.WriteLine("SendBuf");
            List<SendMediaModel> listTemp = new List<SendMediaModel>();
            //创建一个文件来存储要发送图片数据及一些信息
            string pathDirectory = Directory.GetCurrentDirectory() + "/downloads/";
            // Polls listMedia every five seconds and leaves once sendMediaCount is zero or below.
            // Each pass iterates a ToList snapshot, so records can be removed from listMedia
            // during the pass.
            while (true)
            {
                Console.WriteLine("SendBuf.Count=" + listMedia.Count());
                if (listMedia != null && listMedia.Count() > 0)
                {
                    foreach (var item in listMedia.ToList())
                    {
                        if (item != null)
                        {
                            // A record whose file exists is staged. A staging exception or a
                            // missing file removes the record from listMedia, so it is not visited
                            // again.
                            if (File.Exists(item.File_path))
                            {
                                try
                                {
                                    int maxname = generateMedia(pathDirectory, item, fileid);
                                }
                                catch (Exception err)
                                {
                                    string s = err.Message;
                                    Console.WriteLine("发送出错：" + err.Message);
                                    // A tile that cannot be staged is dropped, so each is counted once.
                                    listMedia.Remove(item);
                                }
                            }
                            else
                            {
                                Console.WriteLine("文件不存在：" + item.File_path);
                                listMedia.Remove(item);
                            }
                        }
                        // Every visited record lowers the count once, whether or not staging
                        // succeeded, complementing the decrements the processing methods make for
                        // skipped tiles. Example: a two by two grid with one empty sn starts at 4,
                        // drops to 3, and three visited records bring it to 0.
                        sendMediaCount -= 1;
                        // Only staged items move to listTemp.
                        if (item.Send_count >= 1)
                        {
                            listTemp.Add(item);
                            listMedia.Remove(item);
                        }
                        // Half a second passes between records.
                        await Task.Delay(500);
                    }
                }
                if (sendMediaCount <= 0)
                {
                    break;
                }
                await Task.Delay(5000);
            }
            // After the loop, progress code 2 steps through 20, 60 and 100 around Md5 and down.
            // down receives only the staged records collected in listTemp. Thread.Sleep blocks
            // whichever thread is running this method for one second.
            SetTextMessage(2, 20);
            Md5();

            Console.WriteLine(DateTime.Now.ToString() + " MD5");
            SetTextMessage(2, 60);
            System.Threading.Thread.Sleep(1000);
            Console.WriteLine(DateTime.Now.ToString() + " MD5 DOWN");
            down(listTemp);

            SetTextMessage(2, 100);
            return true;
        }

        /// <summary>
        /// 生成文件
        /// </summary>
        /// <param name="pathDirectory"></param>
        /// <param name="item"></param>
        /// <param name="fileid"></param>
        /// <returns></returns>
        private int generateMedia(string pathDirectory, SendMediaModel item, int fileid)
        {
            bool Result = true;
            //生成保存所有图片数据的文件夹
            string dir = pathDirectory + "/" + item.Sn + "/";
            if (Directory.Exists(dir) == false)
            {
                Directory.CreateDirectory(dir);
            }

            string[] fs = Directory.GetFiles(dir);

            // Three outputs are written per device: the video named by fileid, its mask JSON, and
            // main.json. main.json has no file id in its name, so it is rewritten on every call
            // for that device.
            string newSaveFile = dir + fileid + ".mp4";
            string newSaveFileMSK = dir + fileid + ".msk.json";
            string main = dir + "main.json";
            split_msk split_msk = GetMsk(item);
            split_main split_main = GetMain(item);

            //新生成的文件
            if (File.Exists(newSaveFile)) File.Delete(newSaveFile);
            if (File.Exists(newSaveFileMSK)) File.Delete(newSaveFileMSK);
            if (File.Exists(main)) File.Delete(main);

            // File.Copy does not overwrite; the deletes just above are what let a repeated run
            // with the same fileid succeed.
            File.Copy(item.File_path, dir + fileid + ".mp4");
            File.WriteAllText(newSaveFileMSK, JsonConvert.SerializeObject(split_msk));
            File.WriteAllText(main, JsonConvert.SerializeObject(split_main));

            if (Result)
            {
                // Send_count rises only when every copy and write above succeeded; an exception
                // skips it and SendBuf drops the item.
                item.Send_count += 1;
            }
            return fileid;
        }
        /// <summary>
        /// Builds the mask record written as {fileid}.msk.json. It uses merge's level and position
        /// for the item's display mode, 1-based row and column, and split model.
        /// </summary>
        public split_msk GetMsk(SendMediaModel item)
        {
            split_msk split_msk = new split_msk();
            int level = merge.GetLevel(item.Display_mode, item.Row, item.Column, item.Sm);
            int position = merge.GetPosition(item.Display_mode, item.Row, item.Column, item.Sm);

            // Unpacks the low four bits of level, and below those of position, into separate
            // 0-or-1 fields: bit 0 top, bit 1 right, bit 2 bottom, bit 3 left. Example: level 5
            // (binary 0101) sets top and bottom to 1 and right and left to 0.
            split_msk.SharedPrefe_MERGE_layerTopMask = (level & 1) >> 0;
            split_msk.SharedPrefe_MERGE_layerRightMask = (level & 2) >> 1;
            split_msk.SharedPrefe_MERGE_layerBottomMask = (level & 4) >> 2;
            split_msk.SharedPrefe_MERGE_layerLeftMask = (level & 8) >> 3;

            split_msk.SharedPrefe_MERGE_siteTopMask = (position & 1) >> 0;
            split_msk.SharedPrefe_MERGE_siteRightMask = (position & 2) >> 1;
            split_msk.SharedPrefe_MERGE_siteBottomMask = (position & 4) >> 2;
            split_msk.SharedPrefe_MERGE_siteLeftMask = (position & 8) >> 3;
            return split_msk;
        }
        /// <summary>
        /// Builds main.json for one device: its sn as name, the split model's id as host id, its
        /// 1-based row and column, and the grid width and height as totals.
        /// </summary>
        public split_main GetMain(SendMediaModel item)
        {
            split_main split_main = new split_main();
            split_main.name = item.Sn;
            split_main.SharedPrefe_MERGE_HOST_ID = item.Sm.id;
            split_main.SharedPrefe_MERGE_IS_MASTER = 0;
            // The master flag is 1 only for the device matching the first entry of
            // BaseData.smList: its main_sn when that is non-empty, otherwise the sn at items[0,0].
            // That entry is checked regardless of item.Sm, and an empty list leaves every device
            // at 0.
            if (BaseData.smList.Count() > 0)
            {
                if (BaseData.smList[0].main_sn != string.Empty)
                {
                    if (BaseData.smList[0].main_sn == item.Sn)
                        split_main.SharedPrefe_MERGE_IS_MASTER = 1;
                }
                else
                {
                    if (BaseData.smList[0].items[0, 0].sn == item.Sn)
                    {
                        split_main.SharedPrefe_MERGE_IS_MASTER = 1;
                    }
                }
            }

            split_main.SharedPrefe_MERGE_COLUMN = item.Column;
            split_main.SharedPrefe_MERGE_ROW = item.Row;
            split_main.SharedPrefe_MERGE_TOTAL_COLUMN = item.Sm.width;
            split_main.SharedPrefe_MERGE_TOTAL_ROW = item.Sm.height;
            split_main.name = item.Sn;
            return split_main;
        }

        /// <summary>
        /// 上传添加多媒体
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="file_Id"></param>
        /// <param name="file_type"></param>
        /// <param name="play_count"></param>
        /// <param name="residence_time"></param>
        /// <param name="display_mode"></param>
        /// <param name="file_name"></param>
        /// <param name="file_path"></param>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <param name="sm"></param>
        /// <returns></returns>
        public async Task<bool> BundleUpAddMedia(string sn, int file_Id, int file_type, int play_count, int residence_time, int display_mode, string file_name, string file_path, int row, int column, SplitModel sm)
        {
            // Returns false without sending when sn is empty or when no client with that sn has an
            // open socket. id stays 0 and is sent as the destination and as the properties id.
            if (sn == string.Empty) return false;
            int id = 0;
            //发送传输命令
            //检查是否存在
            wsDeviceClient Device = wsDc.FirstOrDefault(p => p.Sn == sn && p.WsSocket?.State() == WebSocketState.Open);

            //获取设备存在
            if (Device == null) return false;

            // Two indexes are taken from the socket: pack_number, used in the properties and in
            // every data packet, and a second one for the header's order.
            int pack_number = Device.WsSocket.GetSendIndex();
            //切割包
            file_transfer ft = new file_transfer();
            ft.cmd = eMqCmd.wsTransferFiles;
            ft.destination = id;
            ft.order = Device.WsSocket.GetSendIndex();
            ft.pack_count = 1;
            ft.pack_order = 1;
            ft.source = 0;
            ft.version_code = 1;
            // level and position come from the same merge calls as GetMsk, so the header agrees
            // with a staged mask for the same row and column.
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

            Console.WriteLine("file_path=" + file_path);
            Console.WriteLine("--------- sn=" + sn + " row=" + row + " column=" + column + " level=" + ft.properties.level + " position=" + ft.properties.position);

            //发送传输通知
            bool Result = Device.WsSocket.SendMessage(JsonConvert.SerializeObject(ft));
            // The JSON header must go out before any data; if sending it fails, nothing else is
            // sent.
            if (Result == false) return Result;

            //砍切包
            byte[] fileBytes = MRFile.GetFileData(file_path);
            // A null read fails the transfer. An empty file yields zero packets and returns true
            // after sending only the header.
            if (fileBytes == null) return false;
            long packIndex = 0;
            //总包数
            int pack_count = (fileBytes.Length / 65535) + (fileBytes.Length % 65535 == 0 ? 0 : 1);
            long pl = 65535;
            for (var i = 0; i < pack_count; i++)
            {
                try
                {
                    //切割包最后一段判断
                    if (packIndex + 65535 > fileBytes.Length)
                    {
                        // Only the final packet is shorter; it takes what is left after packIndex.
                        pl = fileBytes.Length - packIndex;
                    }
                    byte[] buf = new byte[pl];

                    // packIndex is cast to int for BlockCopy. Each packet's length is at most
                    // 65535, so it fits the UInt16 passed below.
                    Buffer.BlockCopy(fileBytes, (int)packIndex, buf, 0, buf.Length);

                    //发送数据：payload_type payload_len v_payload
                    int sendCount = 0;
                    while (true)
                    {
                        sendCount++;
                        if (Device != null)
                        {
                            // Each packet carries the fixed first argument 170, pack_number cast
                            // to byte, the total count, its 0-based index, its length and bytes,
                            // and id. The byte cast keeps only the low 8 bits, so an index of 300
                            // goes out as 44.
                            Result = Device.WsSocket.SendByte(
                                merge.Ws_MediaData(
                                    170, (byte)pack_number, pack_count,
                                    i,
                                    (UInt16)buf.Length, buf,
                                    id)
                                );
                            if (Result == true) break;

                            // After a failed send, waits 100 ms and looks the device up again by
                            // sn, since its socket may have closed or been replaced. The else
                            // branch runs the same lookup when no device was found.
                            await Task.Delay(100);
                            Device = wsDc.FirstOrDefault(p => p.Sn == sn && p.WsSocket?.State() == WebSocketState.Open);
                            if (Device != null)
                            {
                                Console.WriteLine("重发 sn = " + sn + " State=" + Device.WsSocket.State().ToString());
                            }
                            else
                            {
                                Console.WriteLine("连接不存在或为空 sn = " + sn);
                            }
                        }
                        else
                        {
                            await Task.Delay(100);
                            Device = wsDc.FirstOrDefault(p => p.Sn == sn && p.WsSocket?.State() == WebSocketState.Open);
                            if (Device != null)
                            {
                                Console.WriteLine("重发 sn = " + sn + " State=" + Device.WsSocket.State().ToString());
                            }
                            else
                            {
                                Console.WriteLine("连接不存在或为空 sn = " + sn);
                            }
                        }
                        // Each packet gets up to 30 attempts, with 100 ms waits totalling about
                        // three seconds, before the whole transfer fails. A success on any attempt
                        // breaks out before this check is reached.
                        if (sendCount >= 30)
                        {
                            Console.WriteLine("~~~~~~~~~~~传输失败 sn = " + sn);
                            return false;
                        }
                    }

                    // The next packet starts where this one ended, and a 100 ms pause follows each
                    // packet.
                    packIndex = packIndex + pl;
                    await Task.Delay(100);
                }
                catch (Exception ee)
                {
                    // Any exception while slicing or sending ends the transfer with false, and the
                    // message is not reported.
                    string error = ee.Message;
                    return false;
                }
            }
            return true;
        }



    }
}
