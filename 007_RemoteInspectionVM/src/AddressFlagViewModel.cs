/*
 * Loads and shows the address flags for the registration held in
 * AppGlobal.SelectedRegistrationData, using GcAddrFlagBL with that record's street, premise,
 * apartment, jurisdiction and registration ids, and stores the result in objGcAddrFlagList. UI
 * code learns of progress through parameterless events, each raised on the main thread. Failures
 * are routed to PageNavagationAlert, which puts the message in NavagationErrorMsg before raising
 * evtPageNavagationAlert. Three commands move to other view models, and CreateTxtDtlObject turns a
 * flag into a text detail record stamped with the current logon.
 */
using System;
using System.Runtime.CompilerServices;
using RemoteInspection.BL;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using ZENDATRO.Global.Helper;
using MvvmCross;
using RemoteInspection.WSInterface;


namespace RemoteInspection.VM
{
    public class AddressFlagViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once in the constructor and used by the three navigation handlers.
        /// </summary>
        readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Holds the result of the latest load; a failed load leaves the previous value in place,
        /// and DestoryObjects clears it.
        /// </summary>
        public GcAddrFlagList objGcAddrFlagList;

        /// <summary>
        /// Created anew by each FnGridAddFlag call and set back to null in its finally block.
        /// </summary>
        GcAddrFlagBL objGcAddrFlagBLBL;
        GcAddrFlagBL objGcAddrFlagBL;
        TxtDtlBL objTxtDtlBL;
        TxtDtl objTxtDtl;
        FireRemoteService objFIREWSInt;

        /// <summary>
        /// Define address flag events
        /// </summary>
        public event BelriniaNotification evtAddressFlagStarted;
        public event BelriniaNotification evtAddressFlagFinished;
        public event BelriniaNotification evtGcAddrFlagDataReceived;
        public event BelriniaNotification evtPageNavagationAlert;
        /// <summary>
        /// Holds the text that event handlers read: the last error message, or the progress text
        /// set by NotifyAddressFlagStart.
        /// </summary>
        public string NavagationErrorMsg = "";



        public AddressFlagViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
        }



        /// <summary>
        /// Only the list, the data-received and alert subscriptions, the message and one business
        /// object are cleared, so evtAddressFlagStarted and evtAddressFlagFinished handlers stay
        /// attached.
        /// </summary>
        public void DestoryObjects()
        {
            try
            {
                objGcAddrFlagList = null;   
                evtGcAddrFlagDataReceived = null;
                evtPageNavagationAlert = null;
                NavagationErrorMsg = null;
                objGcAddrFlagBLBL = null;


            }
            catch (Exception ex)
            {
                this.PageNavagationAlert(ex.Message);
            }

        }


        /// <summary>
        /// Each read of these properties builds a new MvxCommand around the handler.
        /// </summary>
        public IMvxCommand cmdStartInsClicked => new MvxCommand(DoStartInspection);


        public IMvxCommand cmdAddFlagsClicked => new MvxCommand(DoAddFlagsClicked);


        public IMvxCommand cmdDoBackClicked => new MvxCommand(DoBackClicked);




        /// <summary>
        /// Links the record to the flag through RefID = AddrFlagID with the address-flag record
        /// type, and takes creator, modifier and jurisdiction from AppGlobal.objCurLogOn. If a step
        /// throws, the alert is raised and the caller gets null, or a partly filled object when the
        /// failure comes after construction.
        /// </summary>
        public TxtDtl CreateTxtDtlObject(GcAddrFlag objGcAddrFlag)
        {
            TxtDtl objTxtDtl = null;
            try
            {
                objTxtDtl = new TxtDtl();
                objTxtDtl.CreatedDttm = System.DateTime.Now;
                objTxtDtl.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objTxtDtl.IsDeviceDB = (short)1;
                objTxtDtl.JurisID = AppGlobal.objCurLogOn.iJurisID;
                objTxtDtl.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                objTxtDtl.Rectype = (short)REC_TYPE.TXT_DTL_GC_ADDR_FLAG;
                objTxtDtl.RefID = objGcAddrFlag.AddrFlagID;
                objTxtDtl.RefSeqNo = (short)-1;
                objTxtDtl.SeqNo = (short)0;
                objTxtDtl.Txt = objGcAddrFlag.Txt;
                // The flag text is HTML encoded and put inside a paragraph tag.
                // A null Txt gives "<p></p>".
                objTxtDtl.TxtHtml = "<p>" + System.Net.WebUtility.HtmlEncode(objGcAddrFlag.Txt) + "</p>";
            }
            catch (Exception ex)
            {
                this.PageNavagationAlert(ex.Message);
            }
            return objTxtDtl;
        }





        /// <summary>
        /// Passes FnGridAddFlag to the base class's BeginAsync. This catch only sees exceptions
        /// from that call itself, since FnGridAddFlag handles its own errors.
        /// </summary>
        public async void GetAddressFlagList()
        {
            try
            {
                BeginAsync(() =>
                {
                    FnGridAddFlag();
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }


        /// <summary>
        /// On success the list is replaced and evtAddressFlagFinished is raised. On failure only
        /// the alert is raised, so a finish handler never runs for a failed load.
        /// </summary>
        private async void FnGridAddFlag()
        {
            objGcAddrFlagBLBL = new GcAddrFlagBL();
            try
            {
                objGcAddrFlagList = objGcAddrFlagBLBL.SelectGcAddrFlagList(
                 AppGlobal.SelectedRegistrationData.StreetID,
                 AppGlobal.SelectedRegistrationData.Premise,
                 AppGlobal.SelectedRegistrationData.AptNo,
                 AppGlobal.SelectedRegistrationData.JurisID,
                 AppGlobal.SelectedRegistrationData.RegID

               );
                // Raised only after the assignment above, so finish handlers can read
                // objGcAddrFlagList.
                NotifyAddAddressFlagFinish();

            }
            catch (Exception ex)
            {


                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objGcAddrFlagBLBL = null;
            }

        }


        /// <summary>
        /// Runs the same query synchronously and raises no completion event, so callers read
        /// objGcAddrFlagList once it returns. The inner catch covers the query, and the outer catch
        /// covers building the business object.
        /// </summary>
        public void GetAllAddressFlagList()
        {
            try
            {
                
                objGcAddrFlagBL = new GcAddrFlagBL();
                try
                {
                    objGcAddrFlagList = objGcAddrFlagBL.SelectGcAddrFlagList(
                     AppGlobal.SelectedRegistrationData.StreetID,
                     AppGlobal.SelectedRegistrationData.Premise,
                     AppGlobal.SelectedRegistrationData.AptNo,
                     AppGlobal.SelectedRegistrationData.JurisID,
                     AppGlobal.SelectedRegistrationData.RegID
                   
                   );
                }
                catch (Exception ex)
                {
                    PageNavagationAlert(ex.Message);
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objGcAddrFlagBL = null;
            }
        }




        public void DoStartInspection()
        {
            try
            {
                _navigationService.Navigate<SelectInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }


        public void DoAddFlagsClicked()
        {
            try
            {
                _navigationService.Navigate<AddAddressFlagViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }


        public void DoBackClicked()
        {
            try
            {
                _navigationService.Navigate<ViewInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }




        private void NotifyToUI()
        {
            InvokeOnMainThread(() =>
            {

                // The null check runs when the lambda runs on the main thread, not when it is
                // queued.
                if (evtGcAddrFlagDataReceived != null)
                {
                    evtGcAddrFlagDataReceived();
                }
            });
        }


        /// <summary>
        /// Stores and logs the message before queuing the event, so a handler of
        /// evtPageNavagationAlert finds it in NavagationErrorMsg.
        /// </summary>
        public void PageNavagationAlert(string ShowMsg)
        {
            this.NavagationErrorMsg = ShowMsg;
            Belrinia.Global.Device.State.ZENDATROLog.Debug(ShowMsg);
            InvokeOnMainThread(() =>
            {
                if (evtPageNavagationAlert != null)
                {
                    evtPageNavagationAlert();
                }
            });
        }



        public void NotifyAddressFlagStart()
        {
            try
            {
                // Handlers of evtAddressFlagStarted can show this text, which replaces any earlier
                // error message.
                this.NavagationErrorMsg = "Loading Address Flag in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtAddressFlagStarted != null)
                    {
                        evtAddressFlagStarted();
                    }
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }


        /// <summary>
        /// Used by FnGridAddFlag after a successful load to tell the UI that objGcAddrFlagList is
        /// ready.
        /// </summary>
        public void NotifyAddAddressFlagFinish()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtAddressFlagFinished != null)
                    {
                        evtAddressFlagFinished();
                    }
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }




    }//end of class































}//end of namespace
