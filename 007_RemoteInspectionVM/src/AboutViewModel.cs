/*
 * Holds the text shown on an About screen and a command that leaves it. Every property setter
 * stores its value and then raises a change notification, so bound views refresh when a value is
 * assigned. The constructor gets the navigation service from the MvvmCross container and fills
 * both notice texts from fixed strings. The back command uses that service to open the settings
 * view model.
 */
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;

namespace RemoteInspection.VM
{
    public class AboutViewModel : BaseViewModel
    {
        #region public members

        private string _AppName = "Inspection App";
        /// <summary>
        /// The setter stores the value before raising the notification, so a view that reacts by
        /// reading the property gets the new value. The same order holds for every property below.
        /// </summary>
        public string AppName
        {
            get { return _AppName; }
            set
            {
                _AppName = value;
                RaisePropertyChanged(() => AppName);
            }
        }

        /// <summary>
        /// This field has no initializer, so it stays null until something assigns AppVersion.
        /// </summary>
        private string _AppVersion;
        public string AppVersion
        {
            get { return _AppVersion; }
            set
            {
                _AppVersion = value;
                RaisePropertyChanged(() => AppVersion);
            }
        }

        private string _CompanyAddressLine1 = "100 Sample Street,";
        public string CompanyAddressLine1
        {
            get { return _CompanyAddressLine1; }
            set
            {
                _CompanyAddressLine1 = value;
                RaisePropertyChanged(() => CompanyAddressLine1);
            }
        }

        private string _CompanyAddressLine2 = "Exampleville, ST 00000";
        public string CompanyAddressLine2
        {
            get { return _CompanyAddressLine2; }
            set
            {
                _CompanyAddressLine2 = value;
                RaisePropertyChanged(() => CompanyAddressLine2);
            }
        }
        
        private string _GenCopyRightTxt;
        public string GenCopyRightTxt
        {
            get { return _GenCopyRightTxt; }
            set
            {
                _GenCopyRightTxt = value;
                RaisePropertyChanged(() => GenCopyRightTxt);
            }
        }

        private string _ICCCopyRightTxt;
        public string ICCCopyRightTxt
        {
            get { return _ICCCopyRightTxt; }
            set
            {
                _ICCCopyRightTxt = value;
                RaisePropertyChanged(() => ICCCopyRightTxt);
            }
        }
        #endregion

        #region Private Members
        private readonly IMvxNavigationService _navigationService;
        #endregion

        #region Constructor
        /// <summary>
        /// The service must be resolved first because the back command depends on it. If the
        /// container cannot supply it, construction fails before the texts are set. The two
        /// assignments go through the property setters, so they raise change notifications during
        /// construction.
        /// </summary>
        public AboutViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            
            GenCopyRightTxt = GetGenCopyRightTxt();
            ICCCopyRightTxt = GetIccCopyRightTxt();
        }
        /// <summary>
        /// This returns the same verbatim string on every call. The empty-string initializer is
        /// always overwritten before the return.
        /// </summary>
        private string GetGenCopyRightTxt()
        {
            string lsText = string.Empty;

            lsText = @"Warning: This computer program is protected by copyright law and international treaties. Unauthorized reproduction or distribution of this program, or any portion of it,   may result in severe civil and criminal penalties, and will be prosecuted to the  maximum extent possible under the law.";

            return lsText;
        }

        /// <summary>
        /// Like the general notice, this builds a fixed verbatim string and returns it unchanged.
        /// </summary>
        private string GetIccCopyRightTxt()
        {
            string lsText = string.Empty;

            lsText = @"This software contains information which is proprietary to and copyrighted by or licensed to International Code Council, Inc.  The portions of information copyrighted by or licensed to the International Code Council, Inc., have been obtained and reproduced with permission. The acronym ICC® and the ICC logo are federally protected trademarks and service marks of ICC. All other code titles are the trademarks and services marks of the International Code Council, Inc.  ALL RIGHTS RESERVED.  Without advance written permission from the International Code Council, Inc., no part of the International Code Council, Inc.’s copyrighted or licensed material may be reproduced, distributed or transmitted in any form of by any means, including, without limitation, electronic, optical or mechanical means (by way of example and not limitation, photocopying, printing, or recording by or in an information storage retrieval system).  For information on permission to copy the International Code Council, Inc. materials, please contact: Publications, 200 Example Road, Sampletown, ST 00000.  Phone 1-800-555-0100.";

            return lsText;
        }
        #endregion

        #region Commands
        /// <summary>
        /// Each read of this property wraps back in a new MvxCommand, so two reads give two
        /// different command instances.
        /// </summary>
        public IMvxCommand cmdBack
        {
            get { return new MvxCommand(back); }
        }
       
        /// <summary>
        /// This opens the settings view model rather than closing the current one. The task
        /// returned by Navigate is discarded, so the method returns without waiting for navigation
        /// to finish. Only exceptions thrown while starting the call reach the catch, which ignores
        /// them.
        /// </summary>
        private void back()
        {
            try
            {
                _ = _navigationService.Navigate<SettingViewModel>();
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
