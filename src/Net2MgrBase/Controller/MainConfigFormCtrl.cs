/*
 * Gives the main configuration controller a two-parameter form by fixing its third type argument
 * to CleanupProgressForm.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

using System.Net.NetworkInformation;
using Net2MgrBase.Resources;
using Net2Base.Generic;

using a;

using Net2MgrBase.Properties;
using App.MailSettings;

namespace Net2MgrBase.Controller
{
    /// <summary>
    /// Declares no members, so all behaviour comes from the three-parameter base.
    /// </summary>
    public class MainConfigFormCtrl<T, Y> : MainConfigFormCtrl<T, Y, CleanupProgressForm>
        where Y : Dialogs.ConfigOptions, new()
        where T : Dialogs.AppSettings, new()
    {
        
    }

}
