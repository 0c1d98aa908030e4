/*
 * Loads a stored inspection report's file content for display and lets the user leave the viewer.
 * GetRptData reads the report in the background and, when AppGlobal.CurrentRptHistoryID is
 * positive, stores its RptFile in PDFRpt. It then raises evtReportDataReceived on the main thread
 * so the view can read PDFRpt. Home and back both open the inspections list, and any failure is
 * logged and raised through evtPageNavagationAlert.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;
using System;


namespace RemoteInspection.VM
{
    public class InsPdfViewerViewModel : BaseViewModel
    {
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Stays null until a report with a non-empty RptFile is loaded; a later lookup that finds
        /// nothing leaves the previous value in place.
        /// </summary>
        private string _PDFRpt;

        public event BelriniaNotification evtReportDataReceived;
        public event BelriniaNotification evtPageNavagationAlert;
        /// <summary>
        /// Filled by ErrorNavagation before evtPageNavagationAlert fires, so handlers can read the
        /// message.
        /// </summary>
        public string NavagationErrorMsg = "";

        InsReportBL objInsReportBL = new InsReportBL();
        InsReport objInsReport = new InsReport();

        public InsPdfViewerViewModel()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
        }

        public string PDFRpt
        {
            get { return _PDFRpt; }
            set
            {
                _PDFRpt = value;
            }
        }

        /// <summary>
        /// Each read of this property builds a new command instance.
        /// </summary>
        public IMvxCommand cmdHomeClicked
        {
            get
            {
                return new MvxCommand(DoHome);
            }
        }

        public IMvxCommand cmdBackClicked
        {
            get
            {
                return new MvxCommand(DoBack);
            }
        }

        public IMvxCommand cmdGetRptDataClicked
        {
            get
            {
                return new MvxCommand(GetRptData);
            }
        }

        public void DoHome()
        {
            try
            {
                // long.MinValue fails the positive check in GettingPDFReport, so later loads skip
                // the lookup until a new ID is set.
                AppGlobal.CurrentRptHistoryID = long.MinValue;

                _navigationService.Navigate<ViewInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        public void DoBack()
        {
            try
            {
                _navigationService.Navigate<ViewInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        public void ErrorNavagation(Exception ex)
        {
            NavagationErrorMsg = ex.Message;
            ZENDATROLog.Error(ex);

            try
            {
                // Raises the alert on the main thread even when the failure happened during the
                // background load.
                InvokeOnMainThread(() =>
                {
                    if (this.evtPageNavagationAlert != null)
                    {
                        this.evtPageNavagationAlert();
                    }
                });
            }
            catch (Exception ex1)
            {
                ZENDATROLog.Error(ex1);
            }
        }

        /// <summary>
        /// As an async void method, the caller cannot await it, so exceptions from the load or the
        /// notification are handled here.
        /// </summary>
        public async void GetRptData()
        {
            try
            {
                await BeginAsync(() =>
                {
                    GettingPDFReport();

                });
                
                // Runs after the background load finishes even when no report was found, so the
                // event can fire with PDFRpt unchanged.
                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }

        private void GettingPDFReport()
        {
            // A zero or negative ID, including long.MinValue from DoHome, means no report is
            // selected.
            if (AppGlobal.CurrentRptHistoryID > 0)
            {
                objInsReport = objInsReportBL.Select(AppGlobal.CurrentRptHistoryID);

                if (objInsReport != null && !string.IsNullOrEmpty(objInsReport.RptFile))
                {
                    PDFRpt = objInsReport.RptFile;
                }
            }
        }

        private void NotifyUIToRefresh()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (this.evtReportDataReceived != null)
                    {
                        this.evtReportDataReceived();
                    }
                });
            }
            catch (Exception ex)
            {
                ErrorNavagation(ex);
            }
        }
    }
}
