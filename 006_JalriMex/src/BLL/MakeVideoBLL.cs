/*
 * Turns a folder of numbered JPEG posters into an H.264 MP4 slideshow by running ffmpeg.exe as a
 * child process. It can also add a background audio track and then, in a second ffmpeg pass, burn
 * in a scrolling text caption. Build reads every input from the Hashtable, runs the passes in
 * order, blocks until each ffmpeg process exits, and judges success only by whether the final
 * pop.mp4 exists. QuoteArgument wraps each path and value placed on the ffmpeg command line.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace JalriMex.BLL
{
    public class MakeVideoBLL : IMakeVideoBLL
    {
        public BaseResult Build(Hashtable ht)
        {
            var result = new BaseResult();
            try
            {
                // Every key must be present: a missing key gives null and ToString throws. width,
                // height and rate must be boxed ints or the casts throw. Either error lands in the
                // catch and becomes the failure message.
                var image = ht["image"].ToString();
                var video = ht["video"].ToString();
                var audio = ht["audio"].ToString();
                var text = ht["text"].ToString();
                string length = ht["length"].ToString();
                string switch_rate = ht["switch_rate"].ToString();
                int width = (int)ht["width"]; int height = (int)ht["height"]; int rate = (int)ht["rate"];

                var ff = DirUtil.FFmpegDir + "ffmpeg.exe";
                if (!Directory.Exists(image))
                {
                    throw new Exception("海报文件不存在");
                }
                if (!string.IsNullOrEmpty(audio))
                {
                    if (!File.Exists(audio))
                        throw new Exception("背景音乐不存在");
                }
                // video is used as a path prefix, so a value ending in a separator puts temp.mp4
                // and pop.mp4 inside that folder. Stale copies are deleted first so the existence
                // check at the end cannot find an old result.
                string v1 = video + "temp.mp4";
                string v2 = video + "pop.mp4";
                if (File.Exists(v1))
                {
                    File.Delete(v1);
                }
                if (File.Exists(v2))
                {
                    File.Delete(v2);
                }
                // ffmpeg's image2 demuxer expands %d to 1.jpg, 2.jpg and so on, so the posters
                // must be numbered consecutively to be read as one sequence.
                var olp = Path.Combine(image, "%d.jpg");
                string[] images = Directory.GetFiles(image);
                if (string.IsNullOrEmpty(text))
                {
                    // Without a caption there is no second pass, so the first pass writes straight
                    // to the final pop.mp4.
                    v1 = v2;
                }
                using (Process process = new Process())
                {
                    // An input rate of 1/switch_rate shows each picture for switch_rate seconds,
                    // -loop 1 repeats the sequence, and -t caps the output at length seconds. For
                    // example, switch_rate 3, length 30 and five images play the set twice. The
                    // output is re-timed to rate frames per second and scaled to width by height.
                    string args2 = string.Format("-y -loop 1 -f image2 -r {0} -i {1} -vf \"scale={3}:{4}:flags=lanczos\" -c:v libx264 -pix_fmt yuv420p -r {5} -t {6} -an {7}", QuoteArgument("(1/" + switch_rate + ")"), QuoteArgument(olp), 0, width, height, rate, QuoteArgument(length), QuoteArgument(v1));
                    if (!string.IsNullOrEmpty(audio))
                    {
                        // With music, the audio is the second input and is encoded to AAC. The
                        // looped pictures never end on their own, so -shortest ends the file with
                        // the audio when the audio is shorter than length.
                        args2 = string.Format("-y -loop 1 -f image2 -r {0} -i {1} -i {2} -vf \"scale={3}:{4}:flags=lanczos\" -c:v libx264 -pix_fmt yuv420p -r {5} -c:a aac -shortest -t {6} {7}", QuoteArgument("(1/" + switch_rate + ")"), QuoteArgument(olp), QuoteArgument(audio), width, height, rate, QuoteArgument(length), QuoteArgument(v1));
                    }
                    ProcessStartInfo processStartInfo = new ProcessStartInfo(ff)
                    {
                        WindowStyle = ProcessWindowStyle.Hidden,
                        Arguments = args2
                    };
                    process.StartInfo = processStartInfo;
                    process.Start();
                    process.WaitForExit();
                }

                if (!string.IsNullOrEmpty(text))
                {
                    using (Process process = new Process())
                    {
                        ProcessStartInfo processStartInfo = new ProcessStartInfo(ff)
                        {
                            WindowStyle = ProcessWindowStyle.Hidden
                        };
                        // Straight quotes are swapped for typographic ones so the caption cannot
                        // end the single-quoted drawtext text early.
                        string drawText = text.Replace("\"", "”").Replace("'", "’");
                        string args2 = "-y ";
                        args2 += "-i " + QuoteArgument(v1) + " ";
                        // The x expression moves the caption right at 100 pixels per second and
                        // wraps over w+text_w. With w 1920 and text_w 400 it starts at 360,
                        // reaches 1920 (fully off the right edge), then jumps to -400, just off
                        // the left edge. y puts the text's bottom on the frame's bottom edge.
                        args2 += "-vf " + QuoteArgument("drawtext=text='" + drawText + "':fontcolor=blue:fontsize=60:x='mod((w-text_w)/2 + 100*t, w+text_w)-text_w':y = (h - text_h)  ") + " ";
                        // Video must be re-encoded because drawtext changes the pixels; any audio
                        // from the first pass is copied unchanged.
                        args2 += "-c:v libx264 -preset fast -c:a copy ";
                        args2 += QuoteArgument(v2) + "  ";
                        processStartInfo.Arguments = args2;
                        process.StartInfo = processStartInfo;
                        process.Start();
                        process.WaitForExit();
                    }
                    // The intermediate file is removed whether or not the second pass produced
                    // pop.mp4.
                    File.Delete(v1);
                }
                // ffmpeg's exit code is never read; the presence of the output file is the only
                // success test.
                if (File.Exists(v2))
                {
                    result.Success = true;
                    result.Message.Clear();
                    result.Message.Add("视频制作完成");
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(ex.Message ?? "");
                return result;
            }
            result.Success = false;
            result.Message.Clear();
            result.Message.Add("视频制作失败");
            return result;
        }

        /// <summary>
        /// Quotes one value for a Windows command line so it parses back to the same text. For
        /// example, C:\out\ becomes "C:\out\\" and a"b becomes "a\"b". Null becomes an empty quoted
        /// argument.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            var sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value ?? "")
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                // Pending backslashes are written unchanged before an ordinary character. Before a
                // quote, n backslashes become 2n+1: doubled to stand for themselves, plus one to
                // escape the quote.
                sb.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                sb.Append(c);
            }
            // Trailing backslashes are doubled so the closing quote is not escaped.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }
    }
}
