/*
 * Declares the delegate types that adapters and screens in this namespace use as callback
 * signatures. Most pass a selected row index, sometimes with strings or the sender object. The
 * file holds declarations only; which events use each delegate, and when they are raised, is
 * decided where those events are declared.
 */
using System.Collections.Generic;
using ZENDATRO.Phoenix.Object.Inspection;




namespace RemoteInspection.MonoAndroid
{
    public delegate void ViewInspectionAdapterCall(int SelectItemCount);
    public delegate void ViewRequestAdapterCall(int SelectItemCount, string Type);
    public delegate void ViewHazMatAdapterCall(int SelectItemCount);
    public delegate void ViewContactAdapterCall(int SelectItemCount, string Type);
    /// <summary>
    /// Unlike the others in this group, it passes the sending object along with the position.
    /// </summary>
    public delegate void ViewContactAdapter(int Position, object Sender);
    public delegate void CheckListAdapterCall(int SelectItemCount, string Type, string Value);
    public delegate void CheckListAdapterChecklistCall(int SelectItemCount, string ActionPrint, string ActionDesc, string ActionID, string ViolationID, string Status);
    /// <summary>
    /// Passes the sender together with a string value, so a handler can tell which control changed.
    /// </summary>
    public delegate void PromptAdapterCall(int SelectItemCount, string Type, object sender, string Value);
    

    public delegate void CheckListTextAdapterCall(int SelectItemCount, string Value);

    /// <summary>
    /// These QA form callbacks pass a BelriniaQAQnPrompt object rather than an index.
    /// </summary>
    public delegate void ViewQAFormAdapterCall(BelriniaQAQnPrompt BelriniaQAQnPrompt, string Type);
    public delegate void ViewQAFormSignatureAdapterCall(BelriniaQAQnPrompt BelriniaQAQnPrompt, string Type, object sender);
    public delegate void LHUAdapterChecklistCall(int SelectItemIndex, string CodedID, string CodedIDValue, string status);
    public delegate void Attachmentcontrol(int SelectItemCount);
    public delegate void ViewPrentRegcontrol(int SelectItemCount, int chkvalues);
    public delegate void ViewLinkPrentRegcontrol(int SelectItemCount, int chkvalues);
    public delegate void ViewOccPrentRegcontrol(int SelectItemCount, int chkvalues);
    public delegate void ViewOccLinkPrentRegcontrol(int SelectItemCount, int chkvalues);
    public delegate void preplanAttachmentcontrol(int SelectItemCount);
    public delegate void RecordsclickPrentRegcontrol(int valuesPosition);
    public delegate void RecordsOccPrentRegcontrol(int valuesPosition);
    public delegate void deleteMailId(int Position);
    /// <summary>
    /// Passes a whole list of prompts plus two separate sender objects and an int named IsMultiple.
    /// </summary>
    public delegate void ViewQAFormLookUPAdapterCall(List<BelriniaQAQnPrompt> objBelriniaQAQnPrompt, int Type, object sender, object Descsender,int IsMultiple);
    /// <summary>
    /// The position arrives wrapped in a PositionValue instead of as an int.
    /// </summary>
    public delegate void SendPositionEvent(PositionValue position);

}
