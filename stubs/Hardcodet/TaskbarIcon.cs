// Stand-in: the Hardcodet WPF tray icon library is not served by any registry here. This subclass
// of the served H.NotifyIcon.Wpf TaskbarIcon gives the program that type under the name it uses;
// the tray icon's work is done by H.NotifyIcon.
// H.NotifyIcon shows an icon only once it is in a visual tree or force-created, while App creates
// its icon in code, so the constructor force-creates it (false keeps Windows' efficiency mode off).
namespace Hardcodet.Wpf.TaskbarNotification
{
    public class TaskbarIcon : H.NotifyIcon.TaskbarIcon
    {
        public TaskbarIcon()
        {
            ForceCreate(false);
        }
    }
}
