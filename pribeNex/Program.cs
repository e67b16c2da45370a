/*
 * Waits until no process named talriNorVoiceTranslator is running, then checks whether the default
 * console playback and capture devices have "Hi-Fi Cable" in their friendly names. Each match adds
 * a tag. The tags are joined with '#', Base64-encoded as UTF-8, and passed as the only argument to
 * VirMic\AudioSwitch.exe under the current directory. The program is started through a hidden
 * cmd.exe, and nothing is launched if neither device matches.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Text;

using NAudio.CoreAudioApi;

namespace pribeNex
{
    class Program
    {
        static void Main(string[] args)
        {
            // 先等待iTourVoice退出 避免影响到其窗口焦点
            while (true)
            {
                Process[] processes = Process.GetProcessesByName("talriNorVoiceTranslator");
                if (processes != null && processes.Length > 0)
                {
                    // The check repeats every 30 seconds with no limit, so Main blocks for as long
                    // as such a process exists.
                    Task.Delay(TimeSpan.FromSeconds(30)).Wait();
                    continue;
                }
                break;
            }

            // 获取默认输出设备和录音设备 用于判断是否存在虚拟声卡
            string audioChangedVDeviceNames = null;
            using (var devEnum = new MMDeviceEnumerator())
            {
                var playbackDefault = devEnum.HasDefaultAudioEndpoint(DataFlow.Render, Role.Console) ? devEnum.GetDefaultAudioEndpoint(DataFlow.Render, Role.Console) : null;
                var captureDefault = devEnum.HasDefaultAudioEndpoint(DataFlow.Capture, Role.Console) ? devEnum.GetDefaultAudioEndpoint(DataFlow.Capture, Role.Console) : null;

                // 检查是否存在该虚拟设备名称 若无则结束流程
                if (playbackDefault != null && playbackDefault.FriendlyName.Contains("Hi-Fi Cable"))
                {
                    // Concatenating onto null yields just the literal, so the first append needs
                    // no initial value.
                    audioChangedVDeviceNames += "RandomSound#Hi-Fi Cable#";
                }
                if (captureDefault != null && captureDefault.FriendlyName.Contains("Hi-Fi Cable"))
                {
                    audioChangedVDeviceNames += "RandomMic#Hi-Fi Cable#";
                }

                // 如果都没找到虚拟声卡则直接结束
                if (string.IsNullOrEmpty(audioChangedVDeviceNames)) return;

                // 如果存在 则重新加载AudioSwitch
                audioChangedVDeviceNames = audioChangedVDeviceNames.TrimEnd(new char[] { '#' });
                string audioSwitchExePath = Environment.CurrentDirectory + "\\VirMic\\AudioSwitch.exe ";
                // With both devices matching, the encoded text is "RandomSound#Hi-Fi
                // Cable#RandomMic#Hi-Fi Cable" once the trailing '#' is trimmed.
                string audioChangedVNameBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(audioChangedVDeviceNames));

                var psi = new ProcessStartInfo
                {
                    FileName = "cmd.exe",
                    Arguments = "/C \"" + audioSwitchExePath + "\" " + audioChangedVNameBase64,
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    WindowStyle = ProcessWindowStyle.Normal
                };

                using (var proc = new Process())
                {
                    proc.StartInfo = psi;
                    // The launch is not awaited, so Main returns while the launched command may
                    // still be running.
                    proc.Start();
                }
            }
        }
    }
}
