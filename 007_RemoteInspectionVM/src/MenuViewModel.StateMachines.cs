/*
 * Drives four MenuViewModel operations through hand-written async-void state machines, each
 * holding the view model, an AsyncVoidMethodBuilder and a state number. Each MoveNext runs its
 * whole body in one pass with no await, so state moves straight from -1 to -2 and the builder
 * completes at once. Two machines hand work to BeginAsync. The packet-saving and permit-reset
 * machines update counters on the view model and queue the next upload call on the main thread, so
 * repeated runs step through registrations or permit IDs one at a time. Errors inside each body
 * are caught and shown or logged rather than passed to the builder.
 */
using MvvmCross;
using MvvmCross.ViewModels;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;
using System;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Timers;
using Path = System.IO.Path;

namespace RemoteInspection.VM
{
    public partial class MenuViewModel : BaseViewModel
    {
        [CompilerGenerated]
        [StructLayout(LayoutKind.Auto)]
        private struct LoadZoneListStateMachine : IAsyncStateMachine
        {
            /// <summary>
            /// Holds -1 before the first MoveNext and -2 once finished; no other value is set here.
            /// </summary>
            public int state;

            /// <summary>
            /// Completes the async-void operation; an exception given to SetException is raised on
            /// the captured synchronization context or the thread pool.
            /// </summary>
            public AsyncVoidMethodBuilder builder;

            public MenuViewModel viewModel;

            void IAsyncStateMachine.MoveNext()
            {
                MenuViewModel menuVM = viewModel;
                try
                {
                    // Only exceptions that escape the BeginAsync call itself reach this catch;
                    // they are logged and the machine still completes normally.
                    try
                    {
                        menuVM.BeginAsync(delegate
                        {
                            menuVM.CallGetzoneList();
                        });
                    }
                    catch (Exception ex)
                    {
                        ZENDATROLog.Error(ex);
                    }
                }
                catch (Exception exception)
                {
                    // Reached only if the handler itself throws, since the inner catch takes every
                    // exception from the body.
                    state = -2;
                    builder.SetException(exception);
                    return;
                }
                state = -2;
                builder.SetResult();
            }

            [DebuggerHidden]
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
                // Passes the boxed machine to the builder so that later steps run on that same
                // instance.
                builder.SetStateMachine(stateMachine);
            }
        }
        
        /// <summary>
        /// Starts SaveDownloadedPacketStateMachine with this view model, as its async method would.
        /// </summary>
        private void SaveDownloadedPacket()
        {
            // A state of -1 marks the machine as not started; Start calls MoveNext right away on
            // this thread, so the whole save finishes before this method returns.
            var stateMachine = new SaveDownloadedPacketStateMachine { builder = AsyncVoidMethodBuilder.Create(), viewModel = this, state = -1 };
            stateMachine.builder.Start(ref stateMachine);
        }

        [CompilerGenerated]
        [StructLayout(LayoutKind.Auto)]
        private struct SaveDownloadedPacketStateMachine : IAsyncStateMachine
        {
            public int state;

            public AsyncVoidMethodBuilder builder;

            public MenuViewModel viewModel;

            void IAsyncStateMachine.MoveNext()
            {
                MenuViewModel menuVM = viewModel;
                try
                {
                    try
                    {
                        // Chooses between reloading registration data after an upload and storing
                        // a newly downloaded inspection.
                        if (menuVM.boolDownloadRegDataAfterUpload)
                        {
                            try
                            {
                                // Uses the RegID of the first master record; an empty
                                // ListInsMaster throws here, and the error is only shown as an
                                // alert, without changing RegUploadedCount or queuing the next
                                // upload.
                                menuVM.objInspectionPacketBL.ManageDeleteRegistration(menuVM.objDownloadedInsPacket.ListInsMaster[0].RegID, IncludeRegData: true, menuVM.boolDownloadRegDataAfterUpload, AppGlobal.Is2018);
                                menuVM.InsertFreshRegDataToDB(ref menuVM.objDownloadedInsPacket, true, AppGlobal.IsHydrantInspection);
                                // Advances the registration counter before CallRegChangeUpload is
                                // queued on the main thread, which carries the sequence on.
                                menuVM.RegUploadedCount = (short)(menuVM.RegUploadedCount + 1);
                                menuVM.InvokeOnMainThread(delegate
                                {
                                    menuVM.CallRegChangeUpload();
                                }, true);
                            }
                            catch (Exception ex)
                            {
                                menuVM.PageNavagationAlert(ex.Message);
                            }
                        }
                        else
                        {                            
                            // Existing rows for the packet are removed before it is inserted
                            // again; if any step below throws, the remaining steps are skipped and
                            // the error text is shown instead.
                            menuVM.DeleteFromDB(ref menuVM.objDownloadedInsPacket);
                            // The message is built from the packet after DeleteFromDB, which
                            // receives the packet by reference.
                            menuVM.msg = menuVM.objDownloadedInsPacket.ListInsMaster[0].BusinessName + "\n" + menuVM.objDownloadedInsPacket.ListInsMaster[0].Location + "\n Downloaded Successfully...";
                            menuVM.InsertDataToDB(ref menuVM.objDownloadedInsPacket, true, AppGlobal.IsHydrantInspection);
                            menuVM.GetDueInsCounts();
                            menuVM.DownloadNotificationend();
                            menuVM.PageNavagationAlert(menuVM.msg);
                            menuVM.ResetFields();
                            menuVM.NotifyUI();
                        }
                    }
                    catch (Exception ex2)
                    {
                        menuVM.PageNavagationAlert(ex2.Message);
                    }
                }
                catch (Exception exception)
                {
                    state = -2;
                    builder.SetException(exception);
                    return;
                }
                state = -2;
                builder.SetResult();
            }

            [DebuggerHidden]
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
                builder.SetStateMachine(stateMachine);
            }
        }

        /// <summary>
        /// Starts ResetUploadedPermitStateMachine with this view model, as its async method would.
        /// </summary>
        private void ResetUploadedPermit()
        {
            // Like SaveDownloadedPacket, this runs the whole reset synchronously before returning.
            var stateMachine = new ResetUploadedPermitStateMachine { builder = AsyncVoidMethodBuilder.Create(), viewModel = this, state = -1 };
            stateMachine.builder.Start(ref stateMachine);
        }

        [CompilerGenerated]
        [StructLayout(LayoutKind.Auto)]
        private struct ResetUploadedPermitStateMachine : IAsyncStateMachine
        {
            public int state;

            public AsyncVoidMethodBuilder builder;

            public MenuViewModel viewModel;
            void IAsyncStateMachine.MoveNext()
            {
                MenuViewModel menuVM = viewModel;
                try
                {
                    try
                    {
                        // Lowers the completed count held as a string, e.g. "3" becomes "2", while
                        // "0" is left as is; a non-numeric value throws to the outer handler,
                        // which then skips the index step and the next upload.
                        if (menuVM.CompletedInspection != "0")
                        {
                            menuVM.CompletedInspection = (Convert.ToInt32(menuVM.CompletedInspection) - 1).ToString();
                        }
                        try
                        {
                            // UploadedPemitInsCount serves as the index into
                            // InspectedPermitRefIDs; a failing reset, including an index past the
                            // end, is reported and the sequence still moves on.
                            menuVM.ResetPermitData(menuVM.InspectedPermitRefIDs[menuVM.UploadedPemitInsCount]);
                        }
                        catch (Exception ex)
                        {
                            menuVM.ProcessUploadInpectionError(ex.Message);
                        }
                        // Incremented before CallPermitInspectionUpload is queued on the main
                        // thread.
                        menuVM.UploadedPemitInsCount = (short)(menuVM.UploadedPemitInsCount + 1);
                        menuVM.InvokeOnMainThread(delegate
                        {
                            menuVM.CallPermitInspectionUpload();
                        }, true);
                    }
                    catch (Exception ex2)
                    {
                        menuVM.ProcessUploadInpectionError(ex2.Message);
                    }
                }
                catch (Exception exception)
                {
                    state = -2;
                    builder.SetException(exception);
                    return;
                }
                state = -2;
                builder.SetResult();
            }

            [DebuggerHidden]
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
                builder.SetStateMachine(stateMachine);
            }
        }

        [CompilerGenerated]
        [StructLayout(LayoutKind.Auto)]
        private struct StartMainMethodsStateMachine : IAsyncStateMachine
        {
            public int state;

            public AsyncVoidMethodBuilder builder;

            public MenuViewModel viewModel;

            void IAsyncStateMachine.MoveNext()
            {
                MenuViewModel menuVM = viewModel;
                try
                {
                    try
                    {
                        // Hands CallingMainMethods2 to BeginAsync; an exception escaping this call
                        // is logged, shown as an alert and ends the upload notification.
                        menuVM.BeginAsync(delegate
                        {
                            menuVM.CallingMainMethods2();
                        });
                    }
                    catch (Exception ex)
                    {
                        ZENDATROLog.Error(ex);
                        menuVM.PageNavagationAlert(ex.Message);
                        menuVM.UploadNotificationEnd();
                    }
                }
                catch (Exception exception)
                {
                    state = -2;
                    builder.SetException(exception);
                    return;
                }
                state = -2;
                builder.SetResult();
            }

            [DebuggerHidden]
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
                builder.SetStateMachine(stateMachine);
            }
        }
    }
}
