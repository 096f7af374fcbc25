/*
 * Awaits a tray fix-up for the given path and returns null on success, or the exception text
 * otherwise.
 */
using System;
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
