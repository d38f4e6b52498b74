/*
 * Turns a folder of numbered JPEG posters into an MP4 by running ffmpeg.exe as a child process,
 * with optional background music, then an optional second ffmpeg pass that overlays scrolling
 * caption text. Build runs the steps in order and blocks on each run. Success is judged only by
 * whether pop.mp4 exists afterwards, and any exception becomes a failed BaseResult carrying its
 * message.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;

namespace JalriMex.BLL
{
    /// <summary>
    /// 视频制作
    /// </summary>
    public class MakeVideoBLL : IMakeVideoBLL
    {
        public BaseResult Build(Hashtable ht)
        {
            var rt = new BaseResult();
            try
            {
                // A missing key throws here, and width, height and rate must be boxed ints or
                // their casts throw; the catch below reports either case.
                string image = ht["image"].ToString();//海报文件夹
                string video = ht["video"].ToString();//视频文件夹
                string audio = ht["audio"].ToString();//背景音乐
                string text = ht["text"].ToString();//文字
                string length = ht["length"].ToString();//时间
                string switch_rate = ht["switch_rate"].ToString();//切换时间
                int width = (int)ht["width"];
                int height = (int)ht["height"];
                int rate = (int)ht["rate"];
                string ffmpeg = DirUtil.FFmpegDir + "ffmpeg.exe";

                if (!Directory.Exists(image))
                    throw new Exception("海报文件不存在");
                if (!string.IsNullOrEmpty(audio) && !File.Exists(audio))
                    throw new Exception("背景音乐不存在");

                // Plain concatenation, so the video folder value must already end with a path
                // separator.
                string temp_video = video + "temp.mp4";
                string pro_video = video + "pop.mp4";
                // Old outputs are deleted first so the final existence check cannot pick up a file
                // from an earlier run.
                if (File.Exists(temp_video))
                {
                    File.Delete(temp_video);
                }
                if (File.Exists(pro_video))
                {
                    File.Delete(pro_video);
                }
                // ffmpeg image2 pattern: %d matches integer-numbered files such as 1.jpg and
                // 2.jpg.
                string image_jpg = Path.Combine(image, "%d.jpg");

                var files = Directory.GetFiles(image);
                if (string.IsNullOrEmpty(text))
                {
                    // With no caption there is no second pass, so the first pass writes straight
                    // to the final file.
                    temp_video = pro_video;
                }
                using (Process p = new Process())
                {
                    // -r (1/switch_rate) shows each image for switch_rate seconds, -loop 1 repeats
                    // the sequence, and -t caps the output at length seconds; -an drops audio.
                    string arg = string.Format("-y -loop 1 -f image2 -r (1/{0}) -i \"{1}\" -vf \"scale={2}:{3}:flags=lanczos\" -c:v libx264 -pix_fmt yuv420p -r {4} -t {5} -an \"{6}\"",
                                                switch_rate, image_jpg, width, height, rate, length, temp_video);
                    if (!string.IsNullOrEmpty(audio))
                    {
                        // The music is encoded as AAC, and -shortest ends the output with the
                        // shorter stream, still capped by -t.
                        arg = string.Format("-y -loop 1 -f image2 -r (1/{0}) -i \"{1}\" -i \"{2}\" -vf \"scale={3}:{4}:flags=lanczos\" -c:v libx264 -pix_fmt yuv420p -r {5} -c:a aac -shortest -t {6} \"{7}\"",
                                               switch_rate, image_jpg, audio, width, height, rate, length, temp_video);
                    }
                    ProcessStartInfo s = new ProcessStartInfo(ffmpeg)
                    {
                        WindowStyle = ProcessWindowStyle.Hidden,
                        Arguments = arg
                    };
                    p.StartInfo = s;
                    p.Start();
                    // The exit code is not read, so a failed run shows up only as a missing output
                    // file.
                    p.WaitForExit();
                }
                //字幕
                if (!string.IsNullOrEmpty(text))
                {
                    using (Process p = new Process())
                    {
                        ProcessStartInfo s = new ProcessStartInfo(ffmpeg)
                        {
                            WindowStyle = ProcessWindowStyle.Hidden
                        };
                        var arg = "-y ";
                        arg += "-i \"" + temp_video + "\" ";
                        // x scrolls right at 100 px/s and wraps: with w=1920 and text_w=400, x is
                        // 360 at t=0 and 40 at t=20 (2760 mod 2320 = 440, minus 400); y sits the
                        // text on the bottom edge.
                        arg += "-vf \"drawtext=text='" + EscapeText(text) + "':fontcolor=blue:fontsize=60:x='mod((w-text_w)/2 + 100*t, w+text_w)-text_w':y = (h - text_h)  \" ";
                        arg += "-c:v libx264 -preset fast -c:a copy ";
                        arg += "\"" + pro_video + "\"  ";
                        s.Arguments = arg;
                        p.StartInfo = s;
                        p.Start();
                        p.WaitForExit();
                    }
                    File.Delete(temp_video);
                }
                //返回结果
                if (File.Exists(pro_video))
                {
                    rt.Success = true;
                    rt.Message.Clear();
                    rt.Message.Add("视频制作完成");
                    return rt;
                }
            }
            catch (Exception ex)
            {
                rt.Success = false;
                rt.Message.Clear();
                rt.Message.Add(ex.Message ?? "");
                return rt;
            }

            rt.Success = false;
            rt.Message.Clear();
            rt.Message.Add("视频制作失败");
            return rt;
        }

        /// <summary>
        /// 替换字幕中会破坏命令参数的引号
        /// </summary>
        private static string EscapeText(string value)
        {
            // A straight quote would close the single-quoted drawtext text or the double-quoted
            // -vf argument, so each becomes ” or ’.
            return value.Replace("\"", "”").Replace("'", "’");
        }
    }
}
