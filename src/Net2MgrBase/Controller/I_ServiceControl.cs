/*
 * Contract for controlling a service and its web server: install and running checks, start and
 * stop, and state-change callback registration.
 */
namespace Net2MgrBase.Controller
{
    public interface I_ServiceControl
    {
        bool IsServiceInstalled();
        bool IsServiceRunning();
        void StartService();
        void StopService();
        string GetFriendlyName();
        bool InitializeWebServer();
        bool IsWebServerInstalled();
        bool GetWebServerConfiguration();
        void AddStateChanged(OnStateChange handler);
    }
}
