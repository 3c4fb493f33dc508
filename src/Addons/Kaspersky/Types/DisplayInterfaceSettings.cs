/*
 * Carries two flags: hide the product from Add/Remove Programs and hide its tray icon.
 */
namespace ELLEDEX.Monitor.Addons.Kaspersky.Types
{
    public class DisplayInterfaceSettings
    {
        public bool HideFromAddRemovePrograms;

        public bool HideTrayIcon;
    }
}
