/*
 * Declares callback types, each a void delegate that takes one System.Tuple holding a bool, an
 * Exception and a result value. Every delegate except DBCheckAsyncCompleteDelegate types its
 * result as object, so a handler must cast Item3 to the type it expects.
 * DBCheckAsyncCompleteDelegate types its result as string instead. No methods or state live here:
 * other code creates instances of these types and invokes them with a tuple.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace RemoteInspection.WSInterface
{
    /// <summary>
    /// This is the only delegate whose third item is a string, so handlers read args.Item3 without
    /// a cast. A method written for the object-typed delegates will not bind here, because
    /// Tuple&lt;bool, Exception, string&gt; does not convert to Tuple&lt;bool, Exception,
    /// object&gt;.
    /// </summary>
    public delegate void DBCheckAsyncCompleteDelegate(System.Tuple<bool, System.Exception, string> args);

    /// <summary>
    /// This and the delegates below share one signature but are distinct types. An instance of one
    /// cannot be assigned to a variable of another unless it is wrapped, e.g. new
    /// frwsAsyncCompletedDelegate(d.Invoke). A method group converts to any of them.
    /// </summary>
    public delegate void frwsAddressFlagSearchCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    /// <summary>
    /// The argument is an immutable Tuple and the return type is void, so a handler cannot pass
    /// anything back to the invoker through the call.
    /// </summary>
    public delegate void frwsAsyncCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsAttachmentDownLoadCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsAttachmentUploadCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsContactUploadCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsCopyRegistrationEntrydtlsCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsDownloadGcContactsCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsDownloadGcPermitContactsCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    /// <summary>
    /// When handlers are combined with +=, each runs in turn on the same tuple instance. An
    /// exception thrown by one handler stops the handlers after it from running.
    /// </summary>
    public delegate void frwsDueAsyncCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsGcContactNameSearchCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsGetDeviceAttachmentCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsGetZENDATROImageDataByImgIDCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsGetPFDetailsCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsGetPFDetailsUpdateCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    /// <summary>
    /// Item3 is typed object, so casting it with (T) throws InvalidCastException if the invoker
    /// stored another type, while "as T" yields null instead.
    /// </summary>
    public delegate void frwsGetPermitReportCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsHazmatFlagSearchCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsHydrantInspectionUploadCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsHydrantUploadAndDownloadDueCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsHydrantUploadCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    /// <summary>
    /// args is a reference, so a handler that reads args.Item1 throws NullReferenceException if the
    /// invoker passes null instead of a tuple.
    /// </summary>
    public delegate void frwsInsertDeviceActivityLogCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsInspectionHistoryCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsIsLinkRegClosedCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsIsRptParamExistCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsNotesDownloadCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsPermitInspectionHistoryCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsPermitInspectionUploadCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsRegistrationDtlsUploadCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsReportDownLoadCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsRetreiveViolationHistdtlsCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsRetrieveInsViolationPenaltyCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsSaveRegistrationCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsSendReportMailCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsUpdatePFLocationCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsUploadCompletedInspectionAsyncDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsUploadGCAddressFlagAsyncDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsUploadGCAddressFlagCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsUploadHazmatFlagAsyncDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsValidateAddressCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsValidateNameSearchCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsVerifyGccontactAddressCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsViolationImageDownLoadCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    public delegate void frwsViolationImageUploadCompletedDelegate(System.Tuple<bool, System.Exception, object> args);

    /// <summary>
    /// Item2 is typed Exception, so any exception subtype can be stored there and read without a
    /// cast.
    /// </summary>
    public delegate void swsAsyncCompleteDelegate(System.Tuple<bool, System.Exception, object> args);

    /// <summary>
    /// A field of this or any delegate type here is null until a handler is attached. Calling it
    /// directly then throws NullReferenceException, while ?.Invoke skips the call.
    /// </summary>
    public delegate void swsIsInSessionAsyncCompleteDelegate(System.Tuple<bool, System.Exception, object> args);

}
