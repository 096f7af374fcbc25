/* Sets a path's tray records to always show (2). */
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Win32;

namespace SlackNotifier
{
    public class TrayStateChanger
    {
        public Task FixupSlackTrayItems(string path)
        {
            return Task.Run(() =>
            {
                var key = Registry.CurrentUser.OpenSubKey(@"Software\Classes\Local Settings\Software\Microsoft\Windows\CurrentVersion\TrayNotify", true);
                var streams = (byte[])key.GetValue("IconStreams");
                // A 20-byte header, then 1640-byte records: the path in ROT13 UTF-16LE in 528 bytes, then its setting.
                for (var at = 20; at < streams.Length; at += 1640)
                {
                    if (Encoding.Unicode.GetString(streams, at, 528).TrimEnd('\0') == string.Concat(path.Select(c => char.IsLetter(c) && c < 128 ? (char)(c + (c % 32 < 14 ? 13 : -13)) : c)))
                    {
                        streams[at + 528] = 2;
                    }
                }

                key.SetValue("IconStreams", streams);
                key.Close();
            });
        }
    }
}
