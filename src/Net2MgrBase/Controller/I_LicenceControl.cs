/*
 * Defines licence contracts: status queries (licensed, machine identifier, expiry, type name) and
 * a controller, bound to an AppSettings subclass, that raises licence-type changes.
 */
using System;

namespace Net2MgrBase.Controller
{
    public interface I_LicenceControl
    {
        /// <summary>
        /// Omitting the argument passes the default value of its type.
        /// </summary>
        bool IsLicensed(a.LicenceKind lt = default(a.LicenceKind));
        string GetMachineIdentifier();
        DateTime? GetLicenceExpirationDate();
        string GetLicenceTypeAsString();
    }
    public interface I_LicenceController<T> : I_Controller where T: Dialogs.AppSettings
    {
        event IntValueChangeHandler OnLicenceTypeChanged;
        a.LicenceKind LicenceType { get; }
        System.Drawing.Image ExportLicenceImageHigh { get; set; }

    }
}
