/*
 * Declares the callback signatures used by the view model. Most take no arguments; the session
 * check instead reports an active flag with any exception raised, and the login-page handler
 * receives an exception. The file also defines the PenaltyMode enum.
 */
using System;

namespace RemoteInspection.VM
{
    #region Public Delegates
    public delegate void BelriniaProcessStatusDelegate();

    /// <summary>
    /// Check if the session is active or not. 
    /// </summary>
    /// <param name="IsActive">Whether the session is active</param>
    /// <param name="objErr">Exception raised while checking, if any</param>
    public delegate void IsSessionActiveDelegate(bool IsActive, Exception objErr);

    public delegate void BelriniaNotification();
    #endregion Public Delegates

    #region FIDonow  Delegates
    public delegate void GotoLoginPageHandler(Exception objErr);
    public delegate void ViolationDataInsert();

    /// <summary>
    /// Values are explicit, with a jump from 7 to 11 and three negative members, so an integer cast
    /// to this enum must match these exact numbers; any other integer still casts without error but
    /// matches no member.
    /// </summary>
    public enum PenaltyMode
    {
        InitalAdd = 1,
        InitalEdit = 2,
        AdditionalAdd = 3,
        AdditionalEdit = 4,
        KAdd = 5,
        KChange = 6,
        Inquiry = 7,
        ReInspection = 11,
        ManualInspection = -1,
        ReinspectionWithInsType = -2,
        PeriodicandOthers = -5
    }
    #endregion FIDonow  Delegates

    #region Android Delegate..........

    public delegate void SystemsDataReceived();
    public delegate void RegistrationDataReceived();
    public delegate void RemoteCheckListCategory();
    #endregion  Android Delegate..........
}
