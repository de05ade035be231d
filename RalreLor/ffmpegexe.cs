/*
 * Encodes and filters video with FFmpeg in two ways. CatchImg runs an external ffmpeg executable
 * and reads its log, while the other static methods call libavformat, libavcodec and libavfilter
 * through FFmpeg.AutoGen. The three Write*frame loops share one shape: they read each packet from
 * an open input, decode video with one decoder context and audio with another, and pass each
 * decoded video frame through a filter graph built for that frame alone (pad, a parsed
 * description, or crop). WritePakectFrame1 then encodes and muxes the result. The caller must open
 * the input, for example with OpenInputFile, and set up the decoders, encoders and output context
 * first; the loops neither open nor close them.
 */
using System;
using System.Diagnostics;
using System.IO;
using RalreLor;
using FFmpeg.AutoGen;
namespace RalreLor
{
    public unsafe partial class ffmpegexe
    {
        const FFmpeg.AutoGen.AVPixelFormat STREAM_PIX_FMT = AVPixelFormat.AV_PIX_FMT_YUV420P;
        #region ffmpeg截图
        /// <summary>
        /// Runs ffmpeg to encode a span of endTime length, starting at startTime, as H.264 at 24
        /// fps with the given bitrate and size, writing it to imgFile. Returns the exception
        /// message if anything throws, imgFile if that file exists afterwards, and an empty string
        /// otherwise; time receives the clip length in seconds.
        /// </summary>
        public static string CatchImg(string ffmpeg,string fileName, string BitRate, string sizeOfImg, string startTime, string endTime, string imgFile, ref int time)
        {
            // ffmpeg's scale filter takes width:height, so "640*360" becomes "640:360".
            string widthAndHeight = sizeOfImg.Replace("*", ":");
            string fps = "24";
            try
            {
                string realTime = "";
                // -ss and -t follow -i, so they act on the output: ffmpeg skips to startTime and
                // then writes endTime worth of video, endTime being a length rather than an end
                // point. The paths are quoted so spaces in them survive, and setsar=1/1 forces
                // square pixels after scaling.
                string Args = " -i \"" + fileName + "\" -ss " + startTime + " -t " + endTime + " -r "+fps+"  -c:v libx264 -strict -2 -b " + BitRate + "  -vf scale='"+widthAndHeight+"',setsar=1/1  \"" + imgFile + "\"";

                Process myProcess = new Process();
                // .NET only allows stream redirection when shell execution is off.
                myProcess.StartInfo.UseShellExecute = false;       //是否使用操作系统shell启动 
                myProcess.StartInfo.RedirectStandardOutput = true; //接受来自调用程序的输出信息 
                myProcess.StartInfo.RedirectStandardError = true;     //由调用程序获取输出信息

                myProcess.StartInfo.FileName = ffmpeg;
                myProcess.StartInfo.CreateNoWindow = true;           //不显示程序窗口
                myProcess.StartInfo.Arguments = Args;//启动程序的参数 

                myProcess.Start();//启动程序      

                // ffmpeg writes its log, including the input's Duration line, to standard error.
                System.IO.StreamReader sr = myProcess.StandardError;
                myProcess.WaitForExit(1000);
                // ReadToEnd blocks until ffmpeg closes standard error, so the whole log is read
                // even when the one-second wait returns first.
                string outPut = sr.ReadToEnd();
                if (!string.IsNullOrEmpty(outPut))
                {
                    // Takes as many characters after "Duration: " as startTime has, so both
                    // strings share the hh:mm:ss width: startTime "00:00:05" and a log line
                    // "Duration: 00:01:30.50" yield "00:01:30".
                    outPut = outPut.Substring(outPut.IndexOf("Duration: ") + "Duration: ".Length, startTime.Length);
                    // Fixed-width digit strings compare in time order. With endTime "00:00:10",
                    // "00:01:30" compares greater and realTime becomes "00:00:10"; a source
                    // shorter than endTime is chosen instead when Compare returns -1.
                    int res = string.Compare(outPut, endTime);
                    if (res == -1)
                    {
                        realTime = outPut;
                    }
                    else 
                    {
                        realTime = endTime;
                    }
                    
                }
                myProcess.Close();
               
                // An empty log leaves realTime empty, so Convert.ToDateTime throws and control
                // goes to the catch. Otherwise "00:00:10" gives time = 0*3600 + 0*60 + 10 = 10.
                DateTime d = Convert.ToDateTime(realTime);
                time = d.Hour * 3600 + d.Minute * 60 + d.Second;
            }
            catch (Exception ex)
            {
                // Failure reaches the caller as the returned message; time keeps its previous
                // value if the throw came before it was set.
                return ex.Message;
            }
            // Success is judged by whether the output file exists, not by ffmpeg's exit code.
            if (File.Exists(imgFile) == true)
            {
                return imgFile;
            }
            else
                return "";
        }
        #endregion
        /// <summary>
        /// Bundles the state of one output stream: the muxer stream, its encoder context, working
        /// frames and packet, and scaling and resampling contexts. The loops in this file read st
        /// and enc from it and pass them to WritePakectFrame1.
        /// </summary>
        public struct OutputStream
        {
            public AVStream* st;
            public AVCodecContext* enc;


            public Int64 next_pts;
            public int samples_count;

            public AVFrame* frame;
            public AVFrame* tmp_frame;

            public AVPacket* tmp_pkt;

            public float t, tincr, tincr2;

            public SwsContext* sws_ctx;
            public SwrContext* swr_ctx;
        }
        /// <summary>
        /// Pairs an input video stream and an input audio stream with their index fields.
        /// </summary>
        public struct InputVideoAudioStream
        {
            public AVStream* inVideoStream;
            public AVStream* inAudioStream;

            public int videoIndex, audioIndex;
        }

        /// <summary>
        /// Encodes one frame with c and writes every packet it yields into fmt_ctx as stream st,
        /// reusing pkt for each one. Returns the negative code if the encoder rejects the frame, 1
        /// if the receive loop ended on AVERROR_EOF, and 0 if it ended on EAGAIN or on an encode or
        /// write error.
        /// </summary>
        public static int WritePakectFrame1(AVFormatContext* fmt_ctx, AVCodecContext* c, AVStream* st, AVFrame* frame, AVPacket* pkt)
        {
            // A null frame puts the encoder into draining mode, so the loop below collects its
            // buffered packets until AVERROR_EOF and the method returns 1.
            int ret = ffmpeg.avcodec_send_frame(c, frame);
            if (ret < 0)
            {
                Console.WriteLine(string.Format("Error sending a frame to the encoder: {0}", ret));
                return ret;
            }

            while (ret >= 0)
            {
                ret = ffmpeg.avcodec_receive_packet(c, pkt);
                // EAGAIN means the encoder needs another frame before it can emit more; both
                // EAGAIN and EOF end the loop without an error message.
                if (ret == ffmpeg.AVERROR(ffmpeg.EAGAIN) ||ret == ffmpeg.AVERROR_EOF)
                    break;
                else if (ret < 0)
                {
                    Console.WriteLine(string.Format("Error encoding a frame: {0}", ret));
                    break;
                }
                        
                // Packet times come out in the encoder's time base and must be in the stream's:
                // with 1/25 and 1/12800, pts 3 becomes 3 * 12800 / 25 = 1536.
                ffmpeg.av_packet_rescale_ts(pkt, c->time_base, st->time_base);
                // Tags the packet with the output stream's index so the muxer files it under the
                // right track.
                pkt->stream_index = st->index;
                // The muxer takes over the packet's reference and blanks pkt, so the next receive
                // can refill it.
                ret = ffmpeg.av_interleaved_write_frame(fmt_ctx, pkt);
                if (ret < 0)
                {
                    Console.WriteLine(string.Format("Error while writing output packet: {0}", ret));
                    break;
                }
            }
            return ret == ffmpeg.AVERROR_EOF ? 1 : 0;
        }

        /// <summary>
        /// Reads packets from src_fmt_ctx until av_read_frame fails. Video is decoded with ctx,
        /// placed on a disW x disH black canvas at (startW, startH) and encoded through ost;
        /// decoded audio frames go straight to aac_ost's encoder. Returns 1 only when the last
        /// video receive reported AVERROR_EOF, since flags starts at -1 and only the video path
        /// sets it.
        /// </summary>
        [Obsolete]
        public static int WriteBlackframe(AVFormatContext* src_fmt_ctx, AVCodecContext* ctx,int disW,int disH,int startW,int startH, AVCodecContext* aac_ctx, OutputStream* aac_ost, AVFormatContext* fmt_ctx, OutputStream* ost)
        {
            int frameRev = 0;
            int flags = -1;

            AVPacket pkt;
            // pkt lives on the stack, and av_read_frame fills it with a new reference on each
            // pass.
            ffmpeg.av_init_packet(&pkt);
            // enc_pkt serves video and enc_pkt1 serves audio; each is reused across frames and
            // freed after the loop.
            AVPacket* enc_pkt = ffmpeg.av_packet_alloc();
            AVPacket* enc_pkt1 = ffmpeg.av_packet_alloc();
            while (ffmpeg.av_read_frame(src_fmt_ctx, &pkt) >= 0)
            {

                // Streams are told apart by the source stream's codec type, so packets of any
                // other type are read and released without decoding.
                AVStream* inStream = src_fmt_ctx->streams[pkt.stream_index];

                if (inStream->codecpar->codec_type == AVMediaType.AVMEDIA_TYPE_VIDEO)
                {
                    AVFrame* pFrame = ffmpeg.av_frame_alloc();

                    AVFrame* outFrame = ffmpeg.av_frame_alloc();
                    outFrame->format = 0;
                    outFrame->width = disW;
                    outFrame->height = disH;
                    pFrame->format =0;
                    pFrame->width = startW;
                    pFrame->height = startH;
                    int ret = ffmpeg.avcodec_send_packet(ctx, &pkt);
                    // Every negative return, EAGAIN and AVERROR_EOF included, fails this test; the
                    // packet is released and the whole read loop stops, not just this packet.
                    if (!(ret >= 0 && ret != ffmpeg.AVERROR_EOF) || ret == ffmpeg.AVERROR(ffmpeg.EAGAIN))
                    {
                        Console.WriteLine("rev packet error.--->" + ret);
                        ffmpeg.av_frame_free(&pFrame);
                        ffmpeg.av_frame_free(&outFrame);
                        ffmpeg.av_packet_unref(&pkt);
                        break;
                    }
                    // Drains every frame the decoder has ready for this packet; one packet can
                    // yield zero or several frames.
                    while (ret >= 0)
                    {
                        ret = ffmpeg.avcodec_receive_frame(ctx, pFrame);
                        if (ret == ffmpeg.AVERROR(ffmpeg.EAGAIN) || ret == ffmpeg.AVERROR_EOF)
                        {
                            // Records why draining stopped; this value decides the method's
                            // return.
                            flags = ret;
                            break;
                        }
                        else if (ret < 0)
                        {
                            // A decode error ends draining for this packet only, and reading goes
                            // on with the next one.
                            Console.WriteLine("rev frame error.--->" + ret);
                           
                            break;
                        }

                       
                        ffmpeg.av_frame_make_writable(outFrame);
                        
                        // Builds and runs a pad graph for this single frame and leaves the result
                        // in outFrame.
                        AddBlackBackgroundAndScale(pFrame, outFrame, disW, disH, startW, startH);
                        int flag = WritePakectFrame1(fmt_ctx, ost->enc, ost->st, outFrame, enc_pkt);
                       
                        // Releases both frames' buffers so the next receive and filter pass start
                        // from blank frames.
                        ffmpeg.av_frame_unref(pFrame);
                        ffmpeg.av_frame_unref(outFrame);
                        
                    }
                    ffmpeg.av_frame_free(&pFrame);
                    ffmpeg.av_frame_free(&outFrame);
                    // Clears only the data pointer and size; the buffer reference in pkt is
                    // released by the av_packet_unref calls at the end of the iteration.
                    pkt.data = null;
                    pkt.size = 0;

                    enc_pkt->data = null;
                    enc_pkt->size = 0;
                }

                if (inStream->codecpar->codec_type == AVMediaType.AVMEDIA_TYPE_AUDIO)
                {
                    AVFrame* pFrame = ffmpeg.av_frame_alloc();
                    // Audio packets go to the separate aac_ctx decoder, and the same rule applies:
                    // any negative return stops the whole read loop.
                    int ret = ffmpeg.avcodec_send_packet(aac_ctx, &pkt);
                    if (!(ret >= 0 && ret != ffmpeg.AVERROR_EOF) || ret == ffmpeg.AVERROR(ffmpeg.EAGAIN))
                    {
                        Console.WriteLine("revtmp AUDIO error.--->" + ret);
                        ffmpeg.av_frame_free(&pFrame);
                        ffmpeg.av_packet_unref(&pkt);
                        break;
                    }
                    while (ret >= 0)
                    {

                        ret = ffmpeg.avcodec_receive_frame(aac_ctx, pFrame);
                        if (ret == ffmpeg.AVERROR_EOF || ret == ffmpeg.AVERROR(ffmpeg.EAGAIN))
                        {
                            ffmpeg.av_frame_unref(pFrame);
                            break;
                        }
                        else if (ret < 0)
                        {
                            Console.WriteLine("rev frame AUDIO error.--->" + ret);
                            ffmpeg.av_frame_unref(pFrame);
                            break;
                        }
                        // Decoded audio frames reach the output encoder unchanged, with no
                        // resampling, so the decoder's sample format, rate and frame size must
                        // suit aac_ost's encoder.
                        int videoFlag = WritePakectFrame1(fmt_ctx, aac_ost->enc, aac_ost->st, pFrame, enc_pkt1);
                        ffmpeg.av_frame_unref(pFrame);
                       
                    }
                    pkt.data = null;
                    pkt.size = 0;

                    enc_pkt1->data = null;
                    enc_pkt1->size = 0;
                    ffmpeg.av_frame_free(&pFrame);
                }
                // av_packet_unref on an already blank packet leaves it blank, so these calls
                // release whatever this iteration left before the next read.
                ffmpeg.av_packet_unref(enc_pkt);
                ffmpeg.av_packet_unref(&pkt);
                ffmpeg.av_packet_unref(enc_pkt);
                ffmpeg.av_packet_unref(&pkt);
                frameRev++;
            }
            // Only the encoder packets are freed here; the caller still owns the decoders,
            // encoders and format contexts.
            ffmpeg.av_packet_free(&enc_pkt);
            ffmpeg.av_packet_free(&enc_pkt1);

            return flags == ffmpeg.AVERROR_EOF ? 1 : 0;
        }
        //图片缩放
        public static void AddChangeSizeFrame(AVStream* pInputVideoStream, AVFrame* inputFrame, AVFrame* outputFrame, int targetWidth, int targetHeight, int startW, int startH, string scaleSpec)
        {
            // Builds a new graph for this one frame: a buffer source described by the frame's own
            // size and pixel format, the filters in scaleSpec, and a buffer sink. Nothing is
            // prepended to scaleSpec, so it must name its filter, for example "scale=1280:720".
            // The output size comes from that description.
            AVFilterGraph* filterGraph = ffmpeg.avfilter_graph_alloc();

            AVFilter* bufferSrc = ffmpeg.avfilter_get_by_name("buffer");
            AVFilter* bufferSink = ffmpeg.avfilter_get_by_name("buffersink");

            AVFilterContext* bufferSrcContext = ffmpeg.avfilter_graph_alloc_filter(filterGraph, bufferSrc, "in");
            AVFilterContext* bufferSinkContext = ffmpeg.avfilter_graph_alloc_filter(filterGraph, bufferSink, "out");

            // The source arguments are taken from the frame itself, so the graph matches whatever
            // size and format the decoder produced.
            string args = $"video_size={inputFrame->width}x{inputFrame->height}:pix_fmt={inputFrame->format}:time_base=1/1";
            ffmpeg.avfilter_init_str(bufferSrcContext, args);

            ffmpeg.avfilter_init_str(bufferSinkContext, null);

            AVFilterInOut* outputs = ffmpeg.avfilter_inout_alloc();
            AVFilterInOut* inputs = ffmpeg.avfilter_inout_alloc();

            // For the parser, the source's free output is labelled "in" and the sink's free input
            // "out", so scaleSpec is linked between them. The names are copied with av_strdup
            // because freeing the inout lists frees them too.
            outputs->name = ffmpeg.av_strdup("in");
            outputs->filter_ctx = bufferSrcContext;
            outputs->pad_idx = 0;
            outputs->next = null;

            inputs->name = ffmpeg.av_strdup("out");
            inputs->filter_ctx = bufferSinkContext;
            inputs->pad_idx = 0;
            inputs->next = null;
            // On a parse failure, the graph and both lists are freed and outputFrame is left as it
            // was.
            int ret = ffmpeg.avfilter_graph_parse_ptr(filterGraph, scaleSpec, &inputs, &outputs, null);
            if (ret < 0)
            {
                ffmpeg.avfilter_inout_free(&inputs);
                ffmpeg.avfilter_inout_free(&outputs);
                ffmpeg.avfilter_graph_free(&filterGraph);
                return;
            }

            // Configuration negotiates formats along the chain and has to run before frames are
            // pushed in.
            ffmpeg.avfilter_graph_config(filterGraph, null);
            // The source takes over inputFrame's buffers and resets it, so the caller's later
            // unref finds it blank.
            ffmpeg.av_buffersrc_add_frame(bufferSrcContext, inputFrame);

            // Moves the filtered frame into outputFrame before the graph and all its filters are
            // freed.
            ffmpeg.av_buffersink_get_frame(bufferSinkContext, outputFrame);
            ffmpeg.avfilter_graph_free(&filterGraph);


        }
        //图片裁剪
        public static void AddCropFrame(AVStream* pInputVideoStream, AVFrame* inputFrame, AVFrame* outputFrame, int targetWidth, int targetHeight, int startW, int startH, string whxy)
        {
            // Builds the same single-frame graph as AddChangeSizeFrame, but with the description
            // "crop=" plus whxy, and it also gives up when configuration fails.
            AVFilterGraph* filterGraph = ffmpeg.avfilter_graph_alloc();

            AVFilter* bufferSrc = ffmpeg.avfilter_get_by_name("buffer");
            AVFilter* bufferSink = ffmpeg.avfilter_get_by_name("buffersink");

            AVFilterContext* bufferSrcContext = ffmpeg.avfilter_graph_alloc_filter(filterGraph, bufferSrc, "in");
            AVFilterContext* bufferSinkContext = ffmpeg.avfilter_graph_alloc_filter(filterGraph, bufferSink, "out");

            string args = $"video_size={inputFrame->width}x{inputFrame->height}:pix_fmt={inputFrame->format}:time_base=1/1";
            ffmpeg.avfilter_init_str(bufferSrcContext, args);

            ffmpeg.avfilter_init_str(bufferSinkContext, null);

            AVFilterInOut* outputs = ffmpeg.avfilter_inout_alloc();
            AVFilterInOut* inputs = ffmpeg.avfilter_inout_alloc();

            outputs->name = ffmpeg.av_strdup("in");
            outputs->filter_ctx = bufferSrcContext;
            outputs->pad_idx = 0;
            outputs->next = null;

            inputs->name = ffmpeg.av_strdup("out");
            inputs->filter_ctx = bufferSinkContext;
            inputs->pad_idx = 0;
            inputs->next = null;
            // crop takes width:height:x:y, so whxy "640:360:100:50" cuts a 640x360 area whose
            // top-left corner is at (100, 50).
            string cropSpec = "crop=" + whxy;
            // The || short-circuits, so configuration runs only after parsing succeeds; either
            // failure frees everything and leaves outputFrame untouched.
            if (ffmpeg.avfilter_graph_parse_ptr(filterGraph, cropSpec, &inputs, &outputs, null) < 0 || ffmpeg.avfilter_graph_config(filterGraph, null) < 0)
            {
                ffmpeg.avfilter_inout_free(&inputs);
                ffmpeg.avfilter_inout_free(&outputs);
                ffmpeg.avfilter_graph_free(&filterGraph);
                return;
            }
            ffmpeg.av_buffersrc_add_frame(bufferSrcContext, inputFrame);

            ffmpeg.av_buffersink_get_frame(bufferSinkContext, outputFrame);
            ffmpeg.avfilter_graph_free(&filterGraph);


        }
        /// <summary>
        /// Runs the same read, decode and encode loop as WriteBlackframe, except that each decoded
        /// video frame goes through the filter description wh before encoding.
        /// </summary>
        [Obsolete]
        public static int WriteChangeSizeframe(AVFormatContext* src_fmt_ctx, AVCodecContext* ctx, int disW, int disH, int startW, int startH,string wh, AVCodecContext* aac_ctx, OutputStream* aac_ost, AVFormatContext* fmt_ctx, OutputStream* ost)
        {
            int frameRev = 0;
            int flags = -1;

            AVPacket pkt;
            ffmpeg.av_init_packet(&pkt);
            AVPacket* enc_pkt = ffmpeg.av_packet_alloc();
            AVPacket* enc_pkt1 = ffmpeg.av_packet_alloc();
            while (ffmpeg.av_read_frame(src_fmt_ctx, &pkt) >= 0)
            {

                AVStream* inStream = src_fmt_ctx->streams[pkt.stream_index];

                if (inStream->codecpar->codec_type == AVMediaType.AVMEDIA_TYPE_VIDEO)
                {
                    AVFrame* pFrame = ffmpeg.av_frame_alloc();

                    AVFrame* outFrame = ffmpeg.av_frame_alloc();
                    outFrame->format =0;
                    outFrame->width = disW;
                    outFrame->height = disH;
                    pFrame->format =0;
                    pFrame->width = startW;
                    pFrame->height = startH;
                    int ret = ffmpeg.avcodec_send_packet(ctx, &pkt);
                    if (!(ret >= 0 && ret != ffmpeg.AVERROR_EOF) || ret == ffmpeg.AVERROR(ffmpeg.EAGAIN))
                    {
                        Console.WriteLine("rev packet error.--->" + ret);
                        ffmpeg.av_frame_free(&pFrame);
                        ffmpeg.av_frame_free(&outFrame);
                        ffmpeg.av_packet_unref(&pkt);
                        break;
                    }
                    while (ret >= 0)
                    {
                        ret = ffmpeg.avcodec_receive_frame(ctx, pFrame);
                        if (ret == ffmpeg.AVERROR(ffmpeg.EAGAIN) || ret == ffmpeg.AVERROR_EOF)
                        {
                            flags = ret;
                            break;
                        }
                        else if (ret < 0)
                        {
                            Console.WriteLine("rev frame error.--->" + ret);
                            
                            break;
                        }

                       
                        ffmpeg.av_frame_make_writable(outFrame);
                        // The zeros fill startW and startH; the frame's new size comes from wh
                        // alone.
                        AddChangeSizeFrame(inStream, pFrame, outFrame, disW, disH, 0, 0, wh);
                        int flag = WritePakectFrame1(fmt_ctx, ost->enc, ost->st, outFrame, enc_pkt);
                        
                        ffmpeg.av_frame_unref(pFrame);
                        ffmpeg.av_frame_unref(outFrame);
                        
                    }
                    ffmpeg.av_frame_free(&pFrame);
                    ffmpeg.av_frame_free(&outFrame);
                    pkt.data = null;
                    pkt.size = 0;

                    enc_pkt->data = null;
                    enc_pkt->size = 0;
                }

                if (inStream->codecpar->codec_type == AVMediaType.AVMEDIA_TYPE_AUDIO)
                {
                    AVFrame* pFrame = ffmpeg.av_frame_alloc();
                    int ret = ffmpeg.avcodec_send_packet(aac_ctx, &pkt);
                    if (!(ret >= 0 && ret != ffmpeg.AVERROR_EOF) || ret == ffmpeg.AVERROR(ffmpeg.EAGAIN))
                    {
                        Console.WriteLine("revtmp AUDIO error.--->" + ret);
                        ffmpeg.av_frame_free(&pFrame);
                        ffmpeg.av_packet_unref(&pkt);
                        break;
                    }
                    while (ret >= 0)
                    {

                        ret = ffmpeg.avcodec_receive_frame(aac_ctx, pFrame);
                        if (ret == ffmpeg.AVERROR_EOF || ret == ffmpeg.AVERROR(ffmpeg.EAGAIN))
                        {
                            ffmpeg.av_frame_unref(pFrame);
                            break;
                        }
                        else if (ret < 0)
                        {
                            Console.WriteLine("rev frame AUDIO error.--->" + ret);
                            ffmpeg.av_frame_unref(pFrame);
                            break;
                        }
                        int videoFlag = WritePakectFrame1(fmt_ctx, aac_ost->enc, aac_ost->st, pFrame, enc_pkt1);
                        ffmpeg.av_frame_unref(pFrame);
                       
                    }
                    pkt.data = null;
                    pkt.size = 0;

                    enc_pkt1->data = null;
                    enc_pkt1->size = 0;
                    ffmpeg.av_frame_free(&pFrame);
                }
                ffmpeg.av_packet_unref(enc_pkt);
                ffmpeg.av_packet_unref(&pkt);
                ffmpeg.av_packet_unref(enc_pkt);
                ffmpeg.av_packet_unref(&pkt);
                frameRev++;
            }
            ffmpeg.av_packet_free(&enc_pkt);
            ffmpeg.av_packet_free(&enc_pkt1);

            return flags == ffmpeg.AVERROR_EOF ? 1 : 0;
        }
        /// <summary>
        /// Runs the same loop again, with each decoded video frame cropped by whxy before it is
        /// encoded through ost.
        /// </summary>
        [Obsolete]
        public static int WriteCropframe(AVFormatContext* src_fmt_ctx, AVCodecContext* ctx, int disW, int disH, int startW, int startH, string whxy, AVCodecContext* aac_ctx, OutputStream* aac_ost, AVFormatContext* fmt_ctx, OutputStream* ost)
        {
            int frameRev = 0;
            int flags = -1;

            AVPacket pkt;
            ffmpeg.av_init_packet(&pkt);
            AVPacket* enc_pkt = ffmpeg.av_packet_alloc();
            AVPacket* enc_pkt1 = ffmpeg.av_packet_alloc();
            while (ffmpeg.av_read_frame(src_fmt_ctx, &pkt) >= 0)
            {

                AVStream* inStream = src_fmt_ctx->streams[pkt.stream_index];

                if (inStream->codecpar->codec_type == AVMediaType.AVMEDIA_TYPE_VIDEO)
                {
                    AVFrame* pFrame = ffmpeg.av_frame_alloc();

                    AVFrame* outFrame = ffmpeg.av_frame_alloc();
                    outFrame->format = 0;
                    outFrame->width = disW;
                    outFrame->height = disH;
                    pFrame->format = 0;
                    pFrame->width = startW;
                    pFrame->height = startH;
                    int ret = ffmpeg.avcodec_send_packet(ctx, &pkt);
                    if (!(ret >= 0 && ret != ffmpeg.AVERROR_EOF) || ret == ffmpeg.AVERROR(ffmpeg.EAGAIN))
                    {
                        Console.WriteLine("rev packet error.--->" + ret);
                        ffmpeg.av_frame_free(&pFrame);
                        ffmpeg.av_frame_free(&outFrame);
                        ffmpeg.av_packet_unref(&pkt);
                        break;
                    }
                    while (ret >= 0)
                    {
                        ret = ffmpeg.avcodec_receive_frame(ctx, pFrame);
                        if (ret == ffmpeg.AVERROR(ffmpeg.EAGAIN) || ret == ffmpeg.AVERROR_EOF)
                        {
                            flags = ret;
                            break;
                        }
                        else if (ret < 0)
                        {
                            Console.WriteLine("rev frame error.--->" + ret);
                            
                            break;
                        }


                        ffmpeg.av_frame_make_writable(outFrame);
                        // Crops pFrame into outFrame using a graph built for this frame alone.
                        AddCropFrame(inStream, pFrame, outFrame, disW, disH, 0, 0, whxy);
                        int flag = WritePakectFrame1(fmt_ctx, ost->enc, ost->st, outFrame, enc_pkt);
                        
                        ffmpeg.av_frame_unref(pFrame);
                        ffmpeg.av_frame_unref(outFrame);
                        
                    }
                    ffmpeg.av_frame_free(&pFrame);
                    ffmpeg.av_frame_free(&outFrame);
                    pkt.data = null;
                    pkt.size = 0;

                    enc_pkt->data = null;
                    enc_pkt->size = 0;
                }

                if (inStream->codecpar->codec_type == AVMediaType.AVMEDIA_TYPE_AUDIO)
                {
                    AVFrame* pFrame = ffmpeg.av_frame_alloc();
                    int ret = ffmpeg.avcodec_send_packet(aac_ctx, &pkt);
                    if (!(ret >= 0 && ret != ffmpeg.AVERROR_EOF) || ret == ffmpeg.AVERROR(ffmpeg.EAGAIN))
                    {
                        Console.WriteLine("revtmp AUDIO error.--->" + ret);
                        ffmpeg.av_frame_free(&pFrame);
                        ffmpeg.av_packet_unref(&pkt);
                        break;
                    }
                    while (ret >= 0)
                    {

                        ret = ffmpeg.avcodec_receive_frame(aac_ctx, pFrame);
                        if (ret == ffmpeg.AVERROR_EOF || ret == ffmpeg.AVERROR(ffmpeg.EAGAIN))
                        {
                            ffmpeg.av_frame_unref(pFrame);
                            break;
                        }
                        else if (ret < 0)
                        {
                            Console.WriteLine("rev frame AUDIO error.--->" + ret);
                            ffmpeg.av_frame_unref(pFrame);
                            break;
                        }
                        int videoFlag = WritePakectFrame1(fmt_ctx, aac_ost->enc, aac_ost->st, pFrame, enc_pkt1);
                        ffmpeg.av_frame_unref(pFrame);
                        

                    }
                    pkt.data = null;
                    pkt.size = 0;

                    enc_pkt1->data = null;
                    enc_pkt1->size = 0;
          ffmpeg.av_frame_free(&pFrame);
}
                ffmpeg.av_packet_unref(enc_pkt);
                ffmpeg.av_packet_unref(&pkt);
                ffmpeg.av_packet_unref(enc_pkt);
                ffmpeg.av_packet_unref(&pkt);
                frameRev++;
            }
            ffmpeg.av_packet_free(&enc_pkt);
            ffmpeg.av_packet_free(&enc_pkt1);

            return flags == ffmpeg.AVERROR_EOF ? 1 : 0;
        }
        //添加黑边和缩放
        public static void AddBlackBackgroundAndScale(AVFrame* inputFrame, AVFrame* outputFrame, int targetWidth, int targetHeight, int startW, int startH)
        {
            // Creates buffer source, pad and buffer sink as separate filters and links them
            // directly rather than parsing a description. The pad filter keeps the picture's own
            // size and places it at (startW, startH) on a black targetWidth x targetHeight canvas,
            // so that canvas must hold the input at that offset.
            AVFilterGraph* filterGraph = ffmpeg.avfilter_graph_alloc();
            AVFilterContext* bufferSrcContext;
            AVFilter* bufferSrc = ffmpeg.avfilter_get_by_name("buffer");
            string args = $"video_size={inputFrame->width}x{inputFrame->height}:pix_fmt={inputFrame->format}:time_base=1/1";
            ffmpeg.avfilter_graph_create_filter(&bufferSrcContext, bufferSrc, "in", args, null, filterGraph);

            AVFilterContext* padContext;
            AVFilter* pad = ffmpeg.avfilter_get_by_name("pad");
            // For example, a 1280x720 frame with target 1920x1080 and offsets 320:180 ends up
            // centred, since (1920-1280)/2 = 320 and (1080-720)/2 = 180.
            string padSpec = $"{targetWidth}:{targetHeight}:{startW}:{startH}:black";
            ffmpeg.avfilter_graph_create_filter(&padContext, pad, "pad", padSpec, null, filterGraph);
            AVFilterContext* bufferSinkContext;
            AVFilter* bufferSink = ffmpeg.avfilter_get_by_name("buffersink");
            ffmpeg.avfilter_graph_create_filter(&bufferSinkContext, bufferSink, "out", null, null, filterGraph);

            // Pad 0 is each filter's single video pad, and the links must exist before
            // avfilter_graph_config negotiates formats.
            ffmpeg.avfilter_link(bufferSrcContext, 0, padContext, 0);
            ffmpeg.avfilter_link(padContext, 0, bufferSinkContext, 0);

            ffmpeg.avfilter_graph_config(filterGraph, null);
            // As in AddChangeSizeFrame, the source takes over the input frame's buffers, and the
            // sink moves the padded frame into outputFrame.
            ffmpeg.av_buffersrc_add_frame(bufferSrcContext, inputFrame);
            ffmpeg.av_buffersink_get_frame(bufferSinkContext, outputFrame);
            ffmpeg.avfilter_graph_free(&filterGraph);


        }
        /// <summary>
        /// Opens fileName as a container and probes its streams. Returns null if either step
        /// returns a nonzero code, closing the context when probing fails. On success the caller
        /// owns the context and must release it with avformat_close_input.
        /// </summary>
        [Obsolete]
        public static AVFormatContext* OpenInputFile(string fileName)
        {
            // ffmpeg.RootPath is the folder FFmpeg.AutoGen loads the native libraries from.
            Console.WriteLine("FFmpeg binaries found in: " + ffmpeg.RootPath);
            AVFormatContext* formatCtx = null;
            int averror;

            if ((averror = ffmpeg.avformat_open_input(&formatCtx, fileName, null, null)) != 0)
                return null;

            if ((averror = ffmpeg.avformat_find_stream_info(formatCtx, null)) != 0)
            {
                ffmpeg.avformat_close_input(&formatCtx);
                return null;
            }

            return formatCtx;

        }
    }
}
