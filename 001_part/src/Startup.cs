/*
 * Picks a notifier from the boolean argument and returns a callback that shares it: a string is
 * shown as a notification, and null disposes the notifier.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using SlackNotifier;

public class Startup
{
    public async Task<object> Invoke(object isWin10)
    {
        try
        {
            // If the argument is null or not a bool, the cast throws, so the caller gets the
            // exception text instead of a callback.
            var notifier = (bool)isWin10 ? (INotifier)new Win10Notifier() : new Win7Notifier();
            return new Func<object, Task<object>>(
                async (opts) =>
                {
                    if (opts == null)
                    {
                        notifier.Dispose();
                        return null;
                    }

                    return await notifier.ShowNotification((string)opts);
                }
            );
        }
        catch (Exception e)
        {
            return e.ToString();
        }
    }
}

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
            icon.ShowBalloonTip(5000, "", text, ToolTipIcon.None);
            return null;
        }

        public void Dispose()
        {
            icon.Dispose();
        }
    }

    public class Win10Notifier : Win7Notifier
    {
    }
}
