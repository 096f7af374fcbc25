/* Notifiers show each text as a balloon tip of their own tray icon. */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SlackNotifier
{
    public interface INotifier : IDisposable
    {
        Task<object> ShowNotification(string text);
    }

    public class Win7Notifier : INotifier
    {
        readonly NotifyIcon icon = new NotifyIcon { Icon = SystemIcons.Information, Visible = true };

        public async Task<object> ShowNotification(string text)
        {
            icon.ShowBalloonTip(5000, "", text, 0);
            return null;
        }

        public void Dispose()
        {
            icon.Dispose();
        }
    }

    // Windows 10 shows balloon tips as toasts, and WinRT toasts can't be reached from this build.
    public class Win10Notifier : Win7Notifier
    {
    }
}
