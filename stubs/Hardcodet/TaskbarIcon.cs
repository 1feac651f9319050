// Stand-in: the Hardcodet WPF tray icon library is not served by any registry here. This subclass
// of the served H.NotifyIcon.Wpf TaskbarIcon gives the program that type under the name it uses;
// the tray icon's work is done by H.NotifyIcon.
namespace Hardcodet.Wpf.TaskbarNotification
{
    public class TaskbarIcon : H.NotifyIcon.TaskbarIcon
    {
    }
}
