/*
 * Awaits a tray fix-up for the given path and returns null on success, or the exception text
 * otherwise.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

public class Startup
{
    public async Task<object> Invoke(object path)
    {
        try
        {
            var tray = new SlackNotifier.TrayStateChanger();
            // A path that is not a string fails this cast and is reported through the catch below.
            await tray.FixupSlackTrayItems((string)path);
            return null;
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.ToString());

            return ex.ToString();
        }
    }
}

namespace SlackNotifier
{
    public class TrayStateChanger
    {
        public async Task FixupSlackTrayItems(string path)
        {
            var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Classes\Local Settings\Software\Microsoft\Windows\CurrentVersion\TrayNotify", true);
            var streams = (byte[])key.GetValue("IconStreams");
            // 1640-byte records after a 20-byte header: a path in ROT13 in 528 bytes, then 2 to always show.
            for (var at = 20; at < streams.Length; at += 1640)
            {
                if (System.Text.Encoding.Unicode.GetString(streams, at, 528).TrimEnd('\0') == string.Concat(path.Select(c => char.IsLetter(c) && c < 128 ? (char)(c % 32 < 14 ? c + 13 : c - 13) : c)))
                {
                    streams[at + 528] = 2;
                }
            }
            key.SetValue("IconStreams", streams);
            key.Close();
        }
    }
}
