/*
 * Declares the callback delegate signatures (value changes, value checks and running-state
 * changes) and the I_Controller contract, which covers initialising, activating, deactivating,
 * validating and writing settings.
 */
namespace Net2MgrBase.Controller
{
    public delegate void BoolValueChangeHandler(object sender, bool valid);
    public delegate void IntValueChangeHandler(object sender, int value);

    /// <summary>
    /// Check handlers return bool, unlike the change handlers, so a subscriber's answer reaches the
    /// caller.
    /// </summary>
    public delegate bool CheckBoolValueHandler(object sender, bool value);
    public delegate bool CheckValueHandler(object sender, object value);
    public delegate void OnStateChange(object sender, bool isRunning);
    public interface I_Controller
    {
        void Init();
        void Activate();
        void DeActivate();
        bool IsValid();
        bool IsChanged();
        void WriteSettings();
        bool MustBeConcealed { get; set; }
    }
}
