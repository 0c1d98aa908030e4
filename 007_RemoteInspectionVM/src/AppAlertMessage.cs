/*
 * Holds the app's fixed user-facing texts as public string constants. They cover alert and
 * confirmation prompts, progress captions ending in an ellipsis, success and error notices, and
 * short activity-trail lines such as method started/completed pairs. Every member is a const
 * string, with no methods and no instance state, so code reads them by class name and nothing can
 * change them at run time. Some texts are fragments that form a sentence only when a value is
 * joined between them, and several carry blank gaps inside parentheses. Const values are embedded
 * into referencing code when that code is built, so an edited text reaches other assemblies only
 * after they are rebuilt.
 */
using System;
namespace RemoteInspection.VM
{ 
	/// <summary>
	/// Declared as a plain public class rather than a static one, so it can be instantiated, but an
	/// instance carries nothing. Const members belong to the type and are reached only as
	/// AppAlertMessage.NAME, never through an instance.
	/// </summary>
	public class AppAlertMessage
	{

		/// <summary>
		/// Alert texts like this one describe a rule but enforce nothing. Whatever check decides
		/// that an entry is missing lives outside this class, and the wording can change without
		/// affecting that check.
		/// </summary>
		public const string REQENTRY_MISSING = "Required entry missing!"; 
		public const string NETWORK_NOT_REACHABLE = "Network not reachable !";
		/// <summary>
		/// NETWORK_NOT_REACHABLE and NOTREACHABLE_NETWORK hold identical text, including the space
		/// before the exclamation mark. Equal string literals are interned, so the two compare
		/// equal both by == and by reference. They are still separate constants, so editing one
		/// leaves the other unchanged.
		/// </summary>
		public const string NOTREACHABLE_NETWORK = "Network not reachable !";
		/// <summary>
		/// The \n escape splits the alert into two lines. The second line starts with a space,
		/// because the text after the escape begins with one.
		/// </summary>
		public const string NETWORK_NOT_REACHABLE_LOGIN = "Network not reachable ! \n Failed trying login via Network.";
		/// <summary>
		/// Saving, updating, deleting and downloading each come as a three-text set: an in-progress
		/// caption ending in an ellipsis, a success notice and an error notice. The shared name
		/// prefix groups the three stages of one operation, so adding a new operation means adding
		/// all three.
		/// </summary>
		public const string SAVING_INPROGRESS = "Saving data is in progress...";
		public const string SAVING_SUCESS = "Data Saved sucessfully";
		public const string SAVING_ERROR = "Error saving data";
		public const string UPDATION_INPROGRESS = "Updation is in progress...";
		public const string UPDATION_SUCESS = "Updated Successfully";
		public const string UPDATION_ERROR = "Error updating data";
		public const string DELETING_INPROGRESS = "Deleting is in progress..."; 
		public const string DELETION_SUCESS = "Data deleted sucessfully";
		public const string DELETION_ERROR = "Error deleting data";
		public const string DOWNLOADING_INPROGRESS = "Downloading is in progress...";
		public const string DOWNLOADING_SUCESS = "Data downloaded sucessfully";
		public const string DOWNLOADING_ERROR = "Error downloading data";

		/// <summary>
		/// The uploading set follows the same in-progress, success and error pattern as the sets
		/// above it. Its success text uses different capitalisation from theirs, so it is not
		/// interchangeable with them in any exact string comparison.
		/// </summary>
		public const string UPLOADING_INPROGRESS = "Uploading is in progress...";
		public const string UPLOADING_SUCESS = "Uploaded Successfully";
		public const string UPLOADING_ERROR = "Error uploading data";
		/// <summary>
		/// The text pairs a not-found status with a hint about the configured service address. It
		/// does not contain the address itself, so any detail about which address failed has to be
		/// shown separately.
		/// </summary>
		public const string FILE_NOTFOUND = "File not fount(404), Given Webservice URL may be wrong";
		public const string TERMINAL_NOT_CONFIGURED = "Terminal not configured for this Machine";
		public const string SQL_MAX_POOLSIZEREACHED = "This may have occurred because all pooled connections were in use and max pool size was reached";
		public const string INVALID_USER_OR_PASS = "Authentication failed - wrong username or password.  ";
		/// <summary>
		/// FUTURE_DATE_NOT_ALLOWED and DATE_MUST_NOT_FUTURE only state a date rule. Nothing in this
		/// class compares dates, so a change to the allowed range elsewhere does not update these
		/// texts.
		/// </summary>
		public const string FUTURE_DATE_NOT_ALLOWED = "Start Date should not be greaterthan current date!";
		public const string LOADING_DATA = "Loading...";
		public const string ALL_DATA_UPLOADED_TO_SERVER = "All data uploaded to server";
		public const string SELECT_DATE = "Select a date";
		/// <summary>
		/// The displayed value is only the generic word "Downloading" with an ellipsis. None of the
		/// subject in the identifier appears in what the user sees.
		/// </summary>
		public const string INSVIOLHISTDTLS_PENALTYSTARTED = "Downloading...";
		/// <summary>
		/// Worded as a yes/no question, unlike the status texts around it. The reply to it is
		/// handled wherever it is shown, not here.
		/// </summary>
		public const string CHANGING_CYCLE_ALL_INSPECTION_SHEDULED = "Changing the cycle will change all the inspections that are scheduled. Do you want to continue?";
		public const string DATE_MUST_NOT_FUTURE = "Date should not be in future";  
		public const string MENU_SCREEN = "Menu Screen";

		/// <summary>
		/// A single literal with no line-break escapes, so any wrapping of this notice depends on
		/// the control that displays it.
		/// </summary>
		public const string ABOUT_MESSAGE1 = "Warning: This computer program is protected by copyright law and international treaties. Unauthorized reproduction or distribution of this program, or any portion of it,   may result in severe civil and criminal penalties, and will be prosecuted to the  maximum extent possible under the law.";

		/// <summary>
		/// Every operand of the + chain is a literal, so the whole expression is a constant
		/// expression and the field holds one joined string. Each piece ends in one or two spaces
		/// so that sentences do not run together at the joins. One piece contains a typographic
		/// apostrophe, so the source file's encoding must keep that character intact for the text
		/// to display as written.
		/// </summary>
		public const string ABOUT_MESSAGE2 = "This software contains information which is proprietary to and copyrighted by or licensed to International Code Council, Inc.  " +
		  "The portions of information copyrighted by or licensed to the International Code Council, Inc., have been obtained and reproduced with permission. The acronym ICC® and the ICC logo are federally protected trademarks and service marks of ICC. " +
		  "All other code titles are the trademarks and services marks of the International Code Council, Inc.  " +
		  "ALL RIGHTS RESERVED.  Without advance written permission from the International Code Council, Inc., no part of the International Code Council, Inc.’s copyrighted or licensed material may be reproduced, distributed or transmitted in any form of by any means, including, without limitation, electronic, optical or mechanical means (by way of example and not limitation, photocopying, printing, or recording by or in an information storage retrieval system).  For information on permission to copy the International Code Council, Inc. materials, please contact: Publications, 4051 West Flossmoor Road, Country Club Hills, IL 60478.  Phone 1-888-ICC-SAFE (422-7233).";

		/// <summary>
		/// Ends in a space so a detail can follow directly. For example, appending "bad input"
		/// gives "String Convertion Error bad input".
		/// </summary>
		public const string ERROR_STRING_CONVERSION = "String Convertion Error ";
		public const string URL_REQUIRED = "Service URL should not be empty...";

		public const string LOCAL_SESSION_MISSING = "No Local Session Found";
		public const string LOCAL_SESSION_CLEARED = "Local Session Cleared Successfully";
		/// <summary>
		/// LOCAL_DATA_CLEARED and LOCAL_DATA_NOTFOUND begin with a space, and the first also ends
		/// with one. Appended after another text, they need no separator. Shown alone, the padding
		/// is part of the displayed string.
		/// </summary>
		public const string LOCAL_DATA_CLEARED = " Local data cleared successfully. "; 
		public const string LOCAL_DATA_NOTFOUND = " No local data found.";
		public const string DB_CHANGED = "DB name changed!All local data cleared."; 
		/// <summary>
		/// Worded as a confirmation before local data is wiped. The wiping itself happens
		/// elsewhere, and this text holds no count of what will be lost.
		/// </summary>
		public const string ALERT_CLEAR_DATA = "This action will clear all the data stored locally. After this you need to download fresh const data from server. Are you sure do you want to continue?";
		public const string ALERT_CLEAR_SESSION = "This action will clear all the Session locally.  Are you sure do you want to continue?";
		public const string ALERT_INVALID_ADDRESS = "Enter a valid address to get Lat & Long";
		public const string ADDRESS_NOTFOUND = "Lat & Long for the give address could not be found";
		public const string DB_NOT_FOUND = "DB not found.";
		/// <summary>
		/// Carries the same warning as ALERT_CLEAR_DATA with different wording, and breaks the line
		/// with \n before the closing question. The two are separate literals, so the choice
		/// between them changes the layout of the prompt.
		/// </summary>
		public const string CLEAR_ALL_DATA_STORED_LOCALLY = "This action will clear all the data stored locally. After this ,you need to download fresh static data from server.\n Are you sure do you want to continue?";
		public const string LON_LAT_STATUS = "LonLat Status";
		public const string ADDRESS_SEARCH_NOT_FOUND = "Address you searching not found";
		public const string TRY_AGAIN = "Try again"; 
		/// <summary>
		/// The \n puts the question on its own line, the same layout used by
		/// CLEAR_ALL_DATA_STORED_LOCALLY.
		/// </summary>
		public const string CLEAR_INSPECTION_TYPE = "This action will clear Inspection type. After this you need to download fresh static data from server.\n Are you sure do you want to continue?"; 
		public const string SYSTEM_PARAM_NOT_FOUND = "System param not found.";

		/// <summary>
		/// The name inside this message is literal text, not read from any setting. The string is
		/// padded with a space at both ends.
		/// </summary>
		public const string URL_MISSING = " Kestrel FireURL is not set, Please check the setting screen ";
		public const string USERNAME_PWD_REQUIRED  = "User Name & Password required.";
		/// <summary>
		/// ERROR_LOGIN and ERROR_UPDATE end in a full stop and a space, so a reason can follow
		/// directly. For example, appending "Timeout" to ERROR_LOGIN gives "Error during login.
		/// Timeout".
		/// </summary>
		public const string ERROR_LOGIN = "Error during login. ";
		public const string ERROR_UPDATE = "Error during Update. ";
		public const string LOGIN_INPROGRESS = "Login in progress...";
		public const string CHECK_NW_LOGIN_AGAIN = "Check N/W connectivity and login again"; 


		/// <summary>
		/// These read as progress lines rather than alerts. Their names tie them to stages of a
		/// login through the web service and the local database, but as plain strings they have no
		/// link to the steps they describe.
		/// </summary>
		public const string LOGIN_SUCCESS_IN_WEBSERVICE = "Login successful in webservice";
		public const string VALIDATE_USERNAME_USING_PFID = "Validate username by using PFID";
		/// <summary>
		/// Ends in a colon with no space, so an appended value sits right against it. Appending
		/// "42" gives "Validate username process is done PFID is:42".
		/// </summary>
		public const string VALIDATE_USERNAME_DONE_PFID_IS = "Validate username process is done PFID is:";
		public const string UPDATE_VALUES_IN_LOCALDB_AFTER_LOGIN_SUCCES_WEBSERVICE = "Update the values in Local DB after login success in webservice";
		public const string UPDATE_PERSONNEL_SUCCESS = "Update personnel details successfully......";
		public const string INSERT_VALUES_IN_LOCALDB_AFTER_LOGIN_SUCCESS_WEBSERVICE = "Insert the values in local DB after login success in webservice";
		public const string LOGIN_SUCCESS = "Login success";
		public const string CALLING_LOGIN_IN_WEBSERVICE = "Calling login method in webservice";
		public const string CALLING_LOGIN_IN_LOCALDB = "Calling login method in localDB";

		/// <summary>
		/// VALIDATE_USERNAME and CUSTOM_CODE are short labels ending in a space, so a value can
		/// follow. Appending "abc" to CUSTOM_CODE gives "CusCode abc".
		/// </summary>
		public const string VALIDATE_USERNAME = "ValidateUserName ";
		public const string CUSTOM_CODE = "CusCode ";
		public const string ERROR_INSERT = "Error during Insert.";
		public const string INSERT_PERSONNEL_SUCCESSFUL = "Insert Personnel Details Successfully"; 

		public const string UNABLE_DOWNLOAD_SQLLITEFILE = "Unable to download Sqlite file..";
		/// <summary>
		/// Holds two escapes. \n breaks the line, and \\ becomes a single backslash, so the user
		/// sees "select\enter".
		/// </summary>
		public const string OPTIONTODOWNLOAD_ENTER = "No option selected/Entered to download! \n Please select\\enter an option";
		/// <summary>
		/// Ends in a colon and a space so an error detail can be appended. Appending "timeout"
		/// gives "DownloadSqlitefile error: timeout".
		/// </summary>
		public const string ERROR_DOWNLOAD_SQLLITEFILE = "DownloadSqlitefile error: ";
		public const string INSERT_LOCALDB = "Insert the values in Local DB after login success in LocalDB";

		public const string ERROR_INSERTLOCALDB = "Error during Personnel Details Insertion DB.";
		public const string DOWNLOAD_COMPLETED = "Synchronize DB with Server Completed Successfully ";

		public const string NOTAVAILABLE_DUE = "Due not available"; 

		/// <summary>
		/// Ends in a space, like the other prefix-style texts, so a value can be appended directly
		/// after it.
		/// </summary>
		public const string ENTER_VALIDREGNO = "Give a valid RegNo "; 



		/// <summary>
		/// ENTER_REG_OR_ADDRESS and REG_ADDRESS_MISSING both cover the case where neither search
		/// field was filled. Their wording differs, and each stands alone without a value.
		/// </summary>
		public const string ENTER_REG_OR_ADDRESS = "Enter either Reg# or Address.";
		public const string REG_ADDRESS_MISSING = "Both Fields Shouldn't be empty !";

		/// <summary>
		/// Padded with a space at both ends, so it can sit between other texts without adding
		/// separators.
		/// </summary>
		public const string NOTSYNCHRONIZED_DB = " DB is not Synchronized yet, Synchronize the DB with the Server immediately "; 
		/// <summary>
		/// Reads as a prefix ending in "Given ". Appending "Reg# 100" gives "No Registration Data
		/// Found for Given Reg# 100".
		/// </summary>
		public const string NOTFOUND_REGDATA = "No Registration Data Found for Given ";
		public const string NOTFOUND_INS_TO_DOWNLOAD = "No Inspections Completed  to Upload ! "; 
		public const string NOTUPLOADEDTOSERVER_RECORDSPROCESSED_ALREADY = "Data Uploaded to server sucessfully dues were not uploaded because records were already processed.";

		/// <summary>
		/// The parentheses hold a run of blank spaces and no number. A count appears only if it is
		/// put into that gap: replacing "(     )" with "(3)" gives "There are (3) completed
		/// inspection(s) and Registration changes ready to be uploaded".
		/// </summary>
		public const string REGCHANGES_TOBEUPLOADED = "There are (     ) completed inspection(s) and Registration changes ready to be uploaded";
		/// <summary>
		/// Same blank-gap layout as REGCHANGES_TOBEUPLOADED, but it mentions only inspections.
		/// </summary>
		public const string INSPECTIONS_TOBEUPLOADED = "There are (     ) completed inspection(s) ready to be uploaded";
		
		public const string EXCEPTCONTACTS_ALLDATA_UPLOADEDTOSERVER = "Except Contacts ,all Data Uploaded to server";


		/// <summary>
		/// The _1 and _2 texts are the two halves of one prompt, with a registration value placed
		/// between them. "Reg# " ends in a space, so "Reg# " + "100" + the second half gives "Reg#
		/// 100 were not uploaded because records were already processed,Do you want to continue?".
		/// </summary>
		public const string NOTUPLOADED_RECORDSPROCESSED_ALREADY_1 = "Reg# ";
		public const string NOTUPLOADED_RECORDSPROCESSED_ALREADY_2 = " were not uploaded because records were already processed,Do you want to continue?";

		/// <summary>
		/// Here the first half has no trailing space and the second half starts with one. "Reg#" +
		/// "100" + NOTUPLOADED_UPLOADFAILED_2 gives "Reg#100 upload Failed,Do you want to
		/// continue?".
		/// </summary>
		public const string NOTUPLOADED_UPLOADFAILED_1 = "Reg#";
		public const string NOTUPLOADED_UPLOADFAILED_2 = " upload Failed,Do you want to continue?";

		public const string INSDATA_UPLOADING__INPROGRESS = "Uploading inspection Data in progress...";
		public const string DO_LOGOUT = "Are you sure, Do you want to Logout ?";
		public const string INSDATA_DOWNLOADING_INPROGRESS = "Downloading inspection Data is in progress...";
		/// <summary>
		/// A confirmation that warns about losing local inspection data before a refresh. The text
		/// states the consequence only and performs no action.
		/// </summary>
		public const string UPDATE_STATICDATA = "Locally stored inspection data will be lost and static data will be refreshed from server, Are you sure, you want to proceed?";
		public const string INSPECTION_TYPE_CHANGE = "If you want to change the inspection type go to setting screen";
		public const string CLEAR_STATIC_FILE = "Clearing static file...";

		public const string ERROR_UPLOADING_PERMIT = "Error uploading permit Inspection";
		public const string ALL_DATA_UPLOAD_SUCCESS = "All data uploaded to server successfully. ";
		/// <summary>
		/// Ends in a colon after a space, the same prefix form as SELECTING_CONTACTS_ERROR and
		/// SELECTING_ATTACHMENTS_ERROR, so an error detail can follow it.
		/// </summary>
		public const string SELECT_REG_TOUPLOAD = "Error while selecting Registration to upload :";

		public const string UPLOADING_REG_FAILED = "Uploading Registration failed";
		public const string UPLOADING_ATTACHMENT_IMAGE = "Uploading attachment images ...";
		public const string INSIDE_CALLING_ATTACH_UPLOAD = "Inside calling attachment upload.....";
		public const string UPLOADING_ATTACHMENT_FAILED = "Uploading attachment failed";

		public const string EXCEPT_CONTACT_ALLDATA_UPLOADED_SUCCESS = "Except Contacts , All data uploaded to server successfully. ";


		/// <summary>
		/// REG_NUMBER has no trailing space, and UPLOAD_FAILED2 has a space at both ends. "Reg#" +
		/// "100" + UPLOAD_FAILED2 gives "Reg#100 Upload failed ". NOT_UPLOAD_RECORDS_PROECESSED2
		/// starts directly with "is", so any gap before it has to come from the piece placed before
		/// it.
		/// </summary>
		public const string REG_NUMBER = "Reg#";
		public const string UPLOAD_FAILED2 = " Upload failed ";
		public const string NOT_UPLOAD_RECORDS_PROECESSED2 = "is not uploaded because records were already processed.";

		/// <summary>
		/// Holds bare PascalCase identifiers rather than sentences. Because they are plain literals
		/// and not nameof expressions, renaming a method elsewhere leaves these values unchanged.
		/// </summary>
		public const string HANDLE_CLIENT_RES_FORUPLOAD_COMPLETED = "HandleClientSessionResponseForUploadCompleted";
		public const string CALL_UPLOAD_SERVICE = "CallUploadService";
		public const string CHK_REG_MODIFIED = "ChkIsRegistationModified";
		public const string GET_PACKETS_TOUPLOAD = "GetPacketsToUpLoad";
		public const string DEL_FROM_DB = "DeleteFromDB";
		public const string GET_REG_ID = "DoGetRegistrationByID";

		/// <summary>
		/// Begins with a space so it can follow a subject. "Contacts" + DOWNLOADED_SUCCESS gives
		/// "Contacts Downloaded successfully...".
		/// </summary>
		public const string DOWNLOADED_SUCCESS = " Downloaded successfully...";
		/// <summary>
		/// A start/completed pair for one method. Only the shared wording links the two texts.
		/// </summary>
		public const string UPDATEUSER_METHOD_CALLING = "UpdateUser Method calling...";
		public const string UPDATEUSER_METHOD_CALLING_COMPLETED = "UpdateUser Method calling is completed...";
		/// <summary>
		/// Like the identifiers above, RESET_DATA through GET_ALL_VIOL_IMG hold method-style names,
		/// except IMG_CONVERSION_ERROR. That one is an error prefix ending in a space.
		/// </summary>
		public const string RESET_DATA = "ResetData";
		public const string INSERT_RPT_DATA = "InsertRptData";
		public const string UPDATE_DEVICE_VIOL_ID = "UpdateDeviceViolationID";
		public const string IMG_CONVERSION_ERROR = "Image Conversion error ";
		public const string GET_ALL_VIOL_IMG = "GetAllViolationImages";
		/// <summary>
		/// Holds two blank gaps in parentheses, the first for inspections and the second for
		/// hydrant changes. The constant holds no numbers, so each gap has to be filled in its own
		/// position for distinct counts to read correctly.
		/// </summary>
		public const string INSPECTION_HYDRANT_READY_TO_UPLOADED = "There are (       ) completed Inspection(s) and (        ) Hydrant(s) changes ready to be uploaded";
		/// <summary>
		/// A single blank gap for the number of hydrants. Like the other gap texts, it shows empty
		/// parentheses if used as it is.
		/// </summary>
		public const string ASSIGN_INSPECTION_FOR_HYDRANTS = "You have assigned Inspection for (         ) Hydrants "; 
		/// <summary>
		/// Holds three blank gaps, in order for inspections, registration changes and images.
		/// Filling them out of order would attach the counts to the wrong nouns.
		/// </summary>
		public const string INSPECTION_REGISTRATION_READY_TO_UPLOADED = "There are (       ) completed Inspection(s) and (        ) Registration changes (         ) images ready to be uploaded";
		/// <summary>
		/// Two blank gaps, the first for registrations and the second for permits.
		/// </summary>
		public const string ASSIGN_INSPECTION_FOR_REG_AND_PERMITS = "You have assigned Inspection for (         ) Registrations and (         ) Permits"; 
		
		/// <summary>
		/// Matches DO_LOGOUT except for the capital L in "Logout". The two are distinct strings
		/// under ordinal comparison, though equal when compared case-insensitively.
		/// </summary>
		public const string SURE_WANT_TO_LOGOUT = "Are you sure, Do you want to logout ?";
		public const string TO_DATE_GREAT_THAN_FROM_DATE = "To date should be greater than from date!";

		/// <summary>
		/// THERE_STILL is the opening of a sentence whose ending is either UPLOAD_COUNT or
		/// PROGRESS_COUNT, with a count between them. For example, "There are still (" + "3" +
		/// UPLOAD_COUNT gives "There are still (3) done Inspections to be uploaded..." followed by
		/// a line break and the question.
		/// </summary>
		public const string THERE_STILL = "There are still (";
		public const string UPLOAD_COUNT = ") done Inspections to be uploaded. This action will erase all the inspected data.\n Are you sure, Do you want to continue ?";
		/// <summary>
		/// Begins with the closing parenthesis, so it reads correctly only after THERE_STILL or
		/// ALERT_ABATEALL_PART1 and a count. Its \n puts the question on a new line.
		/// </summary>
		public const string PROGRESS_COUNT = ") inprogress Inspections to be completed. This action will erase all the inprogress Inspection data.\n Are you sure, Do you want to continue ?";
		/// <summary>
		/// The loading and retrieving captions that follow are progress texts with no placeholder,
		/// and they can be shown as they are.
		/// </summary>
		public const string LOADING_DUE_INSPECTION = "Loading due inspection is in progress...";
		public const string LOADING_ALL_INSPECTION = "Loading all inspection is in progress...";
		public const string LOADING_ALL_REGISTRATIONS = "Loading all registration is in progress..."; 
		public const string LOADING_IN_PROGRESS = "Loading in progress...";
		public const string RETRIEVE_DUE_INS_PROGRESS = "Retrieving due Inspection is in progress...";
		public const string RETRIEVE_ALL_INS_PROGRESS = "Retrieving all Inspection is in progress...";
		public const string RETRIEVE_ALL_REG_PROGRESS = "Retrieving all Registration is in progress...";  
		public const string VIEW_INS = "View Inspection";

		//Activity item strings
		public const string SETGLOBAL_DATA_CALL = "SetGlobalData method is calling";
		public const string SETGLOBAL_DATA_CALL_COMPLETED = "SetGlobalData method calling completed";
		/// <summary>
		/// PERMIT_INS_COUNT, HYDRANT_INS_COUNT and BUILDING_INS_COUNT end in "is" with no space or
		/// colon, while INSDUE_LIST_COUNT ends in a colon. Any separator before an appended count
		/// therefore has to be part of the appended value.
		/// </summary>
		public const string PERMIT_INS_COUNT = "PermitInsCount is";
		public const string HYDRANT_INS_COUNT = "HydrantInsCount is";
		public const string BUILDING_INS_COUNT = "BuildingInsCount is";
		public const string INSDUE_LIST_COUNT = "InsDueList count is:";
		/// <summary>
		/// GetCounts and GetFireDeptName each have a calling/completed pair. The texts carry no
		/// timing or result, only the stage name.
		/// </summary>
		public const string GET_COUNT_CALLING = "GetCounts method calling";
		public const string GET_COUNT_CALLING_COMPLETED = "GetCounts method calling completed";
		public const string GET_FIRE_DEPTNAME_CALLING = "GetFireDeptName method calling";
		public const string GET_FIRE_DEPTNAME_CALLING_COMPLETED = "GetFireDeptName method calling completed";
		/// <summary>
		/// Worded as a prompt to pick at least one inspection. The check that none is selected sits
		/// wherever the text is used.
		/// </summary>
		public const string SELECT_INSPECTION = "No Inspection selected ! Pick minimum one to start"; 

		public const string DOWNLOADING_ALL_DUES = "Downloading All Dues";
		/// <summary>
		/// Holds a short alert title, not a message. Its value does not repeat the identifier's
		/// wording, so search by value when tracing where the title appears.
		/// </summary>
		public const string PHOENIX_ALERT = "Kestrel Alert";

		//ManualEdit Mode messages
		public const string CREATE_UPDATE_DUE_START = "Create update due started";
		/// <summary>
		/// CREATE_UPDATE_DUE_START and CREATE_UPDATE_DUE_END, and the _BL_START and _BL_END pair,
		/// bracket the start and end of one step. The remaining edit-mode texts stand alone.
		/// </summary>
		public const string CREATE_UPDATE_DUE_END = "Create update due ended";
		public const string UPDATE_DUE = "Update due";
		public const string EDIT_MOD_UPDATE = "Edit mod update";
		public const string EDIT_MOD_UPDATE_BL_START = "Edit mod update bl start";
		public const string EDIT_MOD_UPDATE_BL_END = "Edit mod update bl end";
		public const string EDIT_MOD_LOAD = "Edit mod load";
		public const string MANUAL_EDIT_MOD = "Manual edit mod "; 

		public const string SELECT_INS_SCREEN = "Select Inspection screen"; 
		/// <summary>
		/// Refers to a log file to be attached. The texts after it cover selecting, viewing and
		/// deleting logs, and sending them by email.
		/// </summary>
		public const string LOG_FILE_NOT_FOUND = "Log file not found for attachment";

		//LogFileHandler messages
		public const string SELECT_ANY_FILE_TO_ATTACH = "Please select any file to attach log file";
		public const string NO_EMAIL_ACCOUNT_TO_SEND = "No email account to send email";
		public const string SELECT_LOG_TO_VIEW = "Please select any logs to View";
		public const string SELECT_LOG_TO_DELETE = "Please select any log to perform deletion";

		/// <summary>
		/// The parameter number and the day count here are only text. This class holds no numeric
		/// constant for either, so a change to the actual default elsewhere would leave this
		/// message stating the old count. The \n splits it into two lines.
		/// </summary>
		public const string PARAM_DEFAULT_INSDAYS_NOTSET = "Parameter value/Default value not found for the System parameter 3112 in static file.\nReinspection date is defaulted to 28 Days. ";
		/// <summary>
		/// Two lines separated by \n, giving the missing-checklist notice and then where a
		/// checklist can be added.
		/// </summary>
		public const string PARAM_DEFAULT_CHECKLIST_MISSING = "No Checklist Available !\nAdd a Default checklist in System Parameter or checklist in Registraion ";

		//Violation related messages
		public const string LOADING_VIOLATION = "Loading violations...";
		public const string LOADING_ALL_VIOLATION = "Loading all violations...";

		/// <summary>
		/// The \n sets the quit question apart from the warning. ALL_CHANGE_WILL_REVERT carries
		/// similar wording without the question.
		/// </summary>
		public const string ALERT_QUIT_INSPECTION = "All changes made in this inspection will be reverted.\n Do you really want to quit?";
		/// <summary>
		/// Has the same text as THERE_STILL but is a separate constant. ALERT_ABATEALL_PART1 + "2"
		/// + ALERT_ABATEALL_PART2 gives "There are still (2) open violation exist." followed by a
		/// line break and the abate question.
		/// </summary>
		public const string ALERT_ABATEALL_PART1 = "There are still (";
		public const string ALERT_ABATEALL_PART2 =") open violation exist.\n Do you want to abate all now?";
		public const string PROCEEDING_TO_REPORT = "Proceeding to report...";
		public const string BINDING_VIOL_STARTED = "Binding of Violation started...";
		public const string UPDATING_INSPECTION = "Updating Inspection...";
		public const string PROCEEDING_TO_NO_VIOL_RPT = "Proceeding to No Violation report...";
		public const string BINDIND_ALL_VIOL = "Binding all violations...";
		public const string BINDIND_VIOL = "Binding violations...";
		public const string ALL_CHANGE_WILL_REVERT = "All changes made in this Inspection will be reverted";
		public const string NAVIGATING_ADDPEN = "Navigating to AddPenalty";

		//Inspection - PenaltyNViolation messages
		public const string REMOVEWS_METHOD_CALL = "RemoveWSEvents method is calling...";
		/// <summary>
		/// Entries in this group come in _CALL and _CALL_COMPLETED pairs that name the same method.
		/// Only the wording links each pair, so renaming one side does not rename the other.
		/// </summary>
		public const string REMOVEWS_METHOD_CALL_COMPLETED = "RemoveWSEvents method calling is completed...";
		public const string DODETAIL_FORM_CALL = "DoDetailForm method is calling...";
		public const string DODETAIL_FORM_CALL_COMPLETED = "DoDetailForm method calling is completed...";
		public const string GET_PARAMVALUE_CALL = "GetParamValue method is calling...";
		public const string GET_PARAMVALUE_CALL_COMPLETED = "GetParamValue method calling is completed...";
		public const string SET_SYSPARAM_CALL = "SetSystemParameter method is calling...";
		public const string SET_SYSPARAM_CALL_COMPLETED = "SetSystemParameter method calling is completed...";
		public const string CHK_INSPENALTY_CALL = "CheckInsptnPenalty method is calling...";
		public const string CHK_INSPENALTY_CALL_COMPLETED = "CheckInsptnPenalty method calling is completed...";
		public const string DOLOAD_PENALT_BTNTXT_CALL = "DoLoadPenltyBtnTxt method is calling...";
		public const string DOLOAD_PENALT_BTNTXT_CALL_COMPLETED = "DoLoadPenltyBtnTxt method calling is completed...";
		public const string BINDVIOLLIST_CALL = "BindViolationList method is calling...";
		public const string BINDVIOLLIST_CALL_COMPLETED = "BindViolationList method calling is completed...";
		public const string SELECT_INSTYPE_CALL = "SelectedInspectType method is calling...";
		public const string SELECT_INSTYPE_CALL_COMPLETED = "SelectedInspectType method calling is completed...";
		public const string DOCHKLIST_CALL = "DoCheckList method is calling...";
		public const string DOCHKLIST_CALL_COMPLETED = "DoCheckList method calling is completed...";
		public const string DOADD_INIT_PENALTY_CALL = "DoAddIniPenalty method is calling...";
		public const string DOADD_INIT_PENALTY_CALL_COMPLETED = "DoAddIniPenalty method calling is completed...";
		public const string DONOVIOL_EMAILRPT_CALL = "DoNoViolationEmailRpt method is calling...";
		public const string DONOVIOL_EMAILRPT_CALL_COMPLETED = "DoNoViolationEmailRpt method calling is completed...";
		/// <summary>
		/// Sits among the start/completed pairs but has no partner. It is a requirement text, not a
		/// trail line.
		/// </summary>
		public const string RE_INSPECTION_DTTM_REQ = "Re-Inspection dttm required...";
		public const string DOEMAIL_RPT_CALL = "DoEmailRpt method is calling...";
		public const string DOEMAIL_RPT_CALL_COMPLETED = "DoEmailRpt method calling is completed...";
		public const string CREATEINSHIS_CALL = "CreateInsHistroy method is calling...";
		public const string CREATEINSHIS_CALL_COMPLETED = "CreateInsHistroy method calling is completed...";
		public const string CREATEINSVIOL_HIS_LIST_CALL = "CreateInsViolationHistoryList method is calling...";
		public const string CREATEINSVIOL_HIS_LIST_CALL_COMPLETED = "CreateInsViolationHistoryList method calling is completed...";
		public const string UPDATEINSVIOL_CALL = "updateInsViolation method is calling...";
		public const string UPDATEINSVIOL_CALL_COMPLETED = "updateInsViolation  method calling is completed...";
		public const string DOQUITINS_CALL = "DoQuitInspection method is calling...";
		public const string DOQUITINS_CALL_COMPLETED = "DoQuitInspection method calling is completed...";
		public const string GETCHKLIST_CALL = "GetCheckList method is calling...";
		public const string GETCHKLIST_CALL_COMPLETED = "GetCheckList method calling is completed...";
		/// <summary>
		/// A short label rather than a sentence, with no partner text.
		/// </summary>
		public const string DEFAULT_CHK_LIST = "Default check list";
		public const string REVERTINVOICE_CALL = "RevertInVoice method is calling...";
		public const string REVERTINVOICE_CALL_COMPLETED = "RevertInVoice method calling is completed...";


		//Violation screen
		public const string REQ_FIELD_MISSING_TOPENALTY = "Required field missing ! \n Before proceeding to adding a penalty, Check the required field for Violation";
		/// <summary>
		/// VIOLATION_SAVED and VIOLATION_SAVE_ERROR end in a space, so a detail or another sentence
		/// can be appended directly.
		/// </summary>
		public const string VIOLATION_SAVED = "Violation saved successfully. "; 
		public const string VIOLATION_SAVE_ERROR = "Error saving violation. ";
		/// <summary>
		/// DELETE_VIOLATION and SAVE_AND_DUPLICATE use \n to put the closing question on its own
		/// line.
		/// </summary>
		public const string DELETE_VIOLATION = "This will delete this violation entry.\n Do you want to proceed?";
		public const string DUPLICATING_VIOLATION = "Duplicating violation is in progress...";
		public const string SAVE_AND_DUPLICATE = "This action will create duplicate entry.You need to change any one entry to save again.\n Do you want to duplicate?";
		public const string VIOL_CATEGORY_MISSING = "No Violation category(s) found in the given checklist";
		public const string FLOORS_NOT_REGISTERED = "No floors registered .... Please add floor in the RMS";
		/// <summary>
		/// States a deadline rule only. Nothing here compares dates, and the wording is independent
		/// of the check that uses it.
		/// </summary>
		public const string DEADLINE_DATE = "Deadline date shoud be greater that current date!";
		public const string VIOL_INSERT_SUCCESS = "Violation inserted successfully...";
		public const string ERROR_WHILE_INSERT_VIOL = "Error while inserting violation ";
		public const string SAVING_VIOL_IS_IN_PROGRESS = "Saving violation is in progress...";
		public const string NO_CAMERA = "No Camera";

		//CodeBook
		public const string DOLOAD_CODEBOOK_CALL = "DoLoadCodeBook method is calling...";
		public const string DOLOAD_CODEBOOK_CALL_COMPLETED = "DoLoadCodeBook method calling is completed...";
		public const string SEARCH_FIELD_EMPTY = "Search field is Empty!";
		public const string LOADING_CODEBOOK = "Loading CodeBook in Progress...";

		//InspectionEntry invoice insertion messages
		public const string INSERTING_INVOICE = "Inserting invoice  started";
		public const string INSERTING_INVOICE_SUCESS = "Inserting invoice sucessfull";
		public const string INSERTING_INVOICE_ERROR = "Error inserting invoice ";

		/// <summary>
		/// ADD_PENALTY ends in a space and EDIT_PENALTY does not. A value appended to ADD_PENALTY
		/// is already separated, while one appended to EDIT_PENALTY needs its own leading space.
		/// </summary>
		public const string ADD_PENALTY = "Add Penalty ";
		public const string EDIT_PENALTY = "Edit Penalty";
		/// <summary>
		/// ACTION_WILL_DELETE1 ends in a space and ACTION_WILL_DELETE2 begins with one. "This
		/// action will delete this " + "Initial" + ACTION_WILL_DELETE2 gives "This action will
		/// delete this Initial Penalty." followed by a line break and the question.
		/// </summary>
		public const string ACTION_WILL_DELETE1 = "This action will delete this ";
		public const string ACTION_WILL_DELETE2 = " Penalty.\n Do you want to proceed?";

		/// <summary>
		/// The invoice texts name the invoice table and the detail table. The failure texts report
		/// each table separately, as well as both together.
		/// </summary>
		public const string INVOICESTARTED_INVOICEDTL_INSERTING = "Inserting into Invoice  table and InvoiceDtl table started";
		public const string INVOICECOMPLETED_INVOICEDTL_INSERTING = "Inserting into Invoice table and InvoiceDtl table completed ";
		public const string INVOICEFAILED_INVOICEDTL_INSERTING = "Inserting into Invoice table and InvoiceDtl table failed";
		public const string PENALTYVALUES_SHOWING = "Showing penalty values Into penalty screen fails";
		public const string INVOICEFAILED_INSERTING = "Inserting into Invoice table failed";
		public const string INVOICEDTLFAILED_INSERTING = "Inserting into InvoiceDtls table failed";
		public const string INSPECTION_DUE_DATE = "Inspection due date";
		public const string DOWNLOADING_INS_RPT = "Download inspection report from server...";

		/// <summary>
		/// SELECTING_CONTACTS_ERROR and SELECTING_ATTACHMENTS_ERROR end in " :", the same prefix
		/// form as SELECT_REG_TOUPLOAD, so an error detail can follow.
		/// </summary>
		public const string SELECTING_CONTACTS_ERROR = "Error while selecting contacts to upload :";
		public const string SELECTING_ATTACHMENTS_ERROR = "Error while selecting attachments to upload :";
		/// <summary>
		/// Contacts, attachments, inspection, violation image and registration uploads each have an
		/// in-progress, success and error text, following the same three-stage pattern as the sets
		/// at the top.
		/// </summary>
		public const string UPLOADING_CONTACTS = "Uploading contacts to server...";
		public const string UPLOADING_CONTACTS_SUCESS = "Contact changes uploaded successfully";
		public const string UPLOADING_CONTACTS_ERROR = "Error while uploading contacts to server.";
		public const string UPLOADING_ATTACHMENTS = "Uploading attachments to server...";
		public const string UPLOADING_ATTACHMENTS_SUCESS = "Attachments uploaded successfully";
		public const string UPLOADING_ATTACHMENTS_ERROR = "Error while uploading attachments to server.";
		public const string UPLOADING_INSPECTION = "Uploading inspection to server...";
		public const string UPLOADING_INSPECTION_SUCESS = "Uploading inspection to server completed successfully";
		public const string UPLOADING_INSPECTION_ERROR = "Error while uploading inspection to server.";
		public const string UPLOADING_VIOLATION_IMG = "Uploading violation image to server...";
		public const string UPLOADING_VIOLATION_IMG_SUCESS = "Uploading violation image to server completed successfully";
		public const string UPLOADING_VIOLATION_IMG_ERROR = "Error while uploading violation image to server...";
		public const string UPLOADING_REGISTRATION = "Uploading registration changes...";
		public const string UPLOADING_REGISTRATION_SUCESS = "Uploading registration changes completed successfully.";
		public const string UPLOADING_REGISTRATION_ERROR = "Error while uploading registration changes";
		public const string UNABLE_TOPROCRPT = "Unable to process the report";
		public const string ERROR_UPLOADINGINSDATA = "Error while uploading inspection data!";
		public const string INSPECTION_FINALISE = "This process will finalize the inspection.\n Do you want to proceed ?";
		/// <summary>
		/// VIOLATIONS_LOADING matches LOADING_VIOLATION, and UPDATING_INPROGRESS matches
		/// UPDATION_INPROGRESS, word for word. Each is still its own constant.
		/// </summary>
		public const string VIOLATIONS_LOADING = "Loading violations...";
		public const string UPDATING_INPROGRESS = "Updation is in progress...";

		public const string VIOLLISTS_RETREIVING = "Retreiving list of Violations...";
		/// <summary>
		/// Another alert title rather than a message, like the short title constant above.
		/// </summary>
		public const string PHOENIX_REMOTEINS_ALERT ="Kestrel RemoteInspection Alert";
		public const string NETWORK_NOT_AVAIL = "Network not available";

		//UploadInspectiondata
		public const string NO_VIOLATION_FOUND = "No Violation found";
		public const string UPLOAD_REG_COMPLETED = "Uploading Registration completed ...";
		public const string UPLOADING_INS_DATA_SERVER = "Uploading Inspection data to server...";
		public const string DOWNLOADING_INS_REPORT_SERVER = "Downloading Inspection report from server..."; 
		public const string DOWNLOAD_INS_RPT_STARTED = " Download Inspection RPT started  ";
		public const string VIOLLISTSTARTED_RETREIVING = "Retreiving ViolationList started"; 
		public const string VIOLISTFINISHED_RETREIVING = "Retreiving ViolationList finished";
		public const string INPROGRESSINSPECTIONDATASTARTED_RETREIVING = "Retreiving InprogressInspectionData started";
		public const string INPROGRESSINSPECTIONDATAFINISHED_RETREIVING = "Retreiving InprogressInspectionData finished";
		public const string SIGNATURESTARTED_BINSAVING = "Saving signature as binary started";
		public const string SIGNATUREENDED_BINSAVING = "Saving signature as binary ended";
		/// <summary>
		/// Padded with a space in front and with " : " at the end, so an identifier appended to it
		/// reads as "Got Inspection HistoryID  : 15" after the leading space.
		/// </summary>
		public const string GOT_INS_HISTORYID = " Got Inspection HistoryID  : ";
		/// <summary>
		/// The count texts end in a colon, and the per-image texts end in "# ". "Successful upload
		/// image# " + "4" gives "Successful upload image# 4".
		/// </summary>
		public const string UNSUCCESS_IMG_UPLOAD_COUNT = "Unsuccessful image uploaded count is:";
		public const string UNSUCCES_IMG_UPLOAD1 = "Unsuccessful upload image# ";
		/// <summary>
		/// Ends in an arrow marker with no space, so an appended count sits right after it, for
		/// example "...image count ===&gt;7".
		/// </summary>
		public const string UPLOAD_VIOL_IMG_COUNT = "UploadedViolationImgCount image count ===>";
		public const string SUCCESS_IMG_UPLOAD_COUNT = "Successful image uploaded count is:";
		public const string SUCCESS_IMG_UPLOAD1 = "Successful upload image# ";
		public const string CONTACTS_UPLOAD_SUCCESS = "ContactsUpload is completed successfully...";
		public const string CONTACTS_UPLOAD_NOT_SUCCESS = "ContactsUpload is not completed successfully...";
		/// <summary>
		/// Upload trail lines for contacts, result packets and registration details, each with a
		/// success and a not-success form. ResetRegistration has a calling and a completed line.
		/// </summary>
		public const string INSPECTIONPACKET_UPLOAD_METHODCALLING = "InspectionPacket upload method is calling...";
		public const string INSRESPACKET_UPLOAD_SUCCESS = "InsResultPacket uploaded successfully completed";
		public const string INSRESPACKET_UPLOAD_NOT_SUCCESS = "InsResultPacket uploaded not successfully completed ";
		public const string UPLOAD_REGDTLS_METHOD = "UploadRegistrationDtls method is calling...";
		public const string RESETREG_METHOD_COMPLETED = "ResetRegistration method calling is completed...";
		public const string SAVESIG_METHOD_CALL = "SaveSignature method is calling...";
		public const string UPLOAD_REGDTLS_NOT_COMPLETED = "Uploading RegistrationDtls not completed successfully";
		public const string RESETREG_METHOD_CALL = "ResetRegistration method is calling...";



		//Generate Report
		public const string LOADING_REPORT_REPOSITORIES = "Loading Repositories...";
		public const string GENERATING_REPORT_PARAMS = "Generating  list of Parameters...";
		public const string GENERATING_REPORT_INPROGRESS = "Generating report...";
		public const string GENERATING_REPORT_COMPLETED = "Generating report Completed";
		public const string ERROR_GENERATING_REPORT = "Error generating report!";
		public const string SYNC_CONTACTS = "Synchronising Contacts ...";
		public const string DOWNLOAD_CONTACTS = "Downloading Contacts...";
		public const string CONTACT_SYNC_SUCCESS = "Contacts syncronised successfully.";
		public const string NO_REPORT_AVAIL = "No report available to open!";
		/// <summary>
		/// The \n puts the instruction to reselect the report on a second line.
		/// </summary>
		public const string PARAM_NOTSET_SELECT_PARAM_AGAIN = "Parameter not set for the report.\n Please select the report again to set parameters.";
		public const string INVALID_EMAIL_FORMAT = "Invalid Email format!";
		public const string EMAIL_ALREADY_EXIST = "Email id already Exist";
		public const string SELECT_OR_ADD_EMAIL = "Please select/Add email id";
		public const string EAMAIL_CONTACT_DELETE = "Email contact removed successfully";

		//Inspection parameter
		public const string INSERT_QAFORM_PROGRESS = "Inserting QA form in progress...";
		public const string ADD_UPDATE_ADDRESS_PROGRESS = "Adding/Updating Address flag in progress...";
		public const string NEW_ADDRESS_ADD_UPD_SUCCESS = "New Address flag added/updated successfully.";
		/// <summary>
		/// EMPTY_DELETE_ALERT and CLICK_ANYROW_TO_DELETE differ only in the capital D of
		/// "Deletion". Exact comparisons treat them as different strings.
		/// </summary>
		public const string EMPTY_DELETE_ALERT = "Please click any row to perform Deletion";
		public const string DELETE_ALERT = "Are you sure you want to delete Record?";
		public const string DUPLICATE_DATA_FOUND = "Duplication of data found";
		public const string DELETED_HAZMAT_SUCCESS = "Deleted Hazmat flag successfully";
		public const string CLICK_ANYROW_TO_DELETE = "Please click any row to perform deletion";
		/// <summary>
		/// The hazmat flag texts mirror the address flag texts: an in-progress caption, then a
		/// success notice for add/update or delete.
		/// </summary>
		public const string ADD_UPDATE_HAZMAT_FLAG_PROGRESS = "Adding/Updating Hazmat flag in progress...";
		public const string DELETE_HAZMAT_FLAG_PROGRESS = "Deleting Hazmat flag in progress...";

		public const string NEW_HAZMAT_FLAG_ADDED_SUCCESS = "New hazmat flag added/updated successfully.";
		/// <summary>
		/// Like DELETE_ALERT, it asks for confirmation before a record is removed, with different
		/// wording.
		/// </summary>
		public const string DELETE_SELECTED_RECORD = "Are you sure,Do you want delete the selected record ?";

		public const string LOAD_ADD_OCCUPANCY_PROGRESS = "Loading add occupancy name in progress...";
		public const string ERROR_WHILE_UPLOAD_OCCUPANCY_NAME = "Error while uploading added occupancy name";

		public const string OCCUPANCY_ADDED_SUCCESS = "Occupancy name added successfully";
		/// <summary>
		/// ENTERED_ADDRESS_HAS_PRIOR_REG and UPDATE_PARENTREG_ADDRESS_AS_BASE are yes/no questions
		/// about reusing existing registration data.
		/// </summary>
		public const string ENTERED_ADDRESS_HAS_PRIOR_REG = "Entered address has prior Registration would you like to inherit data such as property and system details?";
		public const string UPDATE_PARENTREG_ADDRESS_AS_BASE = "Do you want to update the parent Registration address as the base address ?";
		public const string ADD_OCCUPANCY = "Add Occupancy screen";
		public const string LOADING_ADDRESSFLAG_PROGRESS = "Loading Address flag in progress...";
		public const string LOADING_QA_FORM = "Loading QA Form in progress...";
		public const string UPLOADING_PERMIT = "Uploading permit...";
		public const string LOADING_PERMIT = "Loading permit inspection in progress...";


		//Permit
		public const string FAILED_RESON_MISSING = "Failed reason missing";


		public const string LOAD_INSPECTION_PROGRESS = "Loading Inspection in progress...";

		public const string SELECT_REASON_TOADD = "Select reason to add.";
		public const string ERROR_DURIN_PRINT_PERMIT = "Error during print permit";
		/// <summary>
		/// States a due-date rule only, with no comparison in this class.
		/// </summary>
		public const string NEXT_DUEDATE_NOT_LESS_CURRENT_DATE = "Next due date should not be less than current date!";
		/// <summary>
		/// Warns that choosing pass clears failure data before asking to continue. The reset itself
		/// is performed elsewhere.
		/// </summary>
		public const string IF_PASS_FAILED_DATA_RESET = "If you select pass,Failed data will be reset. Do you want to continue?";
		public const string LOCATION_UPDATE = "Do you want to update the current location for this registration ?";
		public const string PREPARE_REPORT = "Preparing Reports";


		/// <summary>
		/// Registration update, image download, closing and upload status texts. The success and
		/// failure pairs stand alone without values.
		/// </summary>
		public const string REGDTLS_UPDATING = "Updating registration Dtls...";
		public const string REGDTLS_UPDATED = "Registration Updated sucessfully...";
		public const string REG_IMG_DOWNLOAD_ERROR = "Unable to download image!";
		public const string REG_IMG_DOWNLOAD_INPROGRESS = "Downloading registration image...";
		public const string REG_NOT_MODIFIED = "Registration not modified";
		public const string ERROR_LINKED_REG_CLOSED = "Error checking linked Registration closed";
		public const string CLOSING_REG = "Closing Registration...";
		public const string UPLOADED_FAILED = "Uploaded failed";
		public const string UPLOADED_SUCCESS = "Uploaded successfully.";
		public const string REG_CLOSED_SUUCESS = "Registration closed successfully.";

		/// <summary>
		/// The linked registration texts run as a progress caption, a completion notice and a
		/// confirmation question about removing the link.
		/// </summary>
		public const string LINKED_REG_DISASSOCIATED_SERVER = "Linked Registrations are disassociated in server";
		public const string DISASSOCIATING_LINKED_REG_SERVER = "Disassociating linked Registration in server ...";
		public const string REMOVE_ASSOCIATED_LINKED_REG = "Are you sure,Do you want to remove the associated linked Registration?";
		public const string REMOVE_REGISTRATION = "Do you want to remove this registration?";
		public const string PHONE_NO_MISSING = "Phone number should not be empty!";
		public const string CONTACTS_NOT_AVAILABLE = "Contacts not available";
		public const string NAME_RELATION_MISSING = "Name relation should not be empty";
		public const string NAME_MISSING = "Name should not be empty";
		/// <summary>
		/// The ten-digit length appears only in the text. This class enforces nothing, so a length
		/// check elsewhere and this wording can drift apart.
		/// </summary>
		public const string PHONE_NO_LENGTH_ERROR = "Phone number should be 10 digits!";
		public const string PHONE_NO_EXISTS = "Phone number already exist!";
		/// <summary>
		/// PHONE_NO_SAME, ALT_PHONE_EXISTS and PHONE_NO_EXISTS state duplicate rules for the main
		/// and alternate numbers as wording only.
		/// </summary>
		public const string PHONE_NO_SAME = "Phone number & Alt Phone number should not same !";
		public const string ALT_PHONE_EXISTS = "Alternate Phone number already exist!";
		/// <summary>
		/// The three delete prompts use \n to separate the warning from the question.
		/// </summary>
		public const string DELETE_ALT_PHONE_NO = "The alternate phone number will be deleted.\n Do you want to Delete?";
		public const string DELETE_PHONE_NO = "The Phone number will be deleted.\n Do you want to Delete?";
		public const string DELETE_CONTACT = "The selected Contact and associated Phone numbers will be deleted.\n Do you want to Delete?";
		/// <summary>
		/// CONTACT_ASSOCIATED_PHONE_NO and ALTER_PHONE_NO end in a space, so a verb can follow.
		/// "Alternate Phone numbers " + "deleted" gives "Alternate Phone numbers deleted".
		/// </summary>
		public const string CONTACT_ASSOCIATED_PHONE_NO = "Contact and associated Phone numbers ";
		public const string ALTER_PHONE_NO = "Alternate Phone numbers ";

		public const string DOWNLOAD_IMG_SERVER = "Downloading Image from server";
		public const string LOADING_DTLS_PROGRESS = "Loading details in progress...";
		public const string LOADING_INS_HISTORY_PROGRESS = "Loading Inspection History in progress...";
		public const string DOWNLOADING_IMG_PROGRESS = "Downloading image in progress";

		//Remote Inspection
		public const string ATTACHMENT_NOT_RECEIVED = "Attachment file not Received";
		/// <summary>
		/// Attachment loading and downloading captions, plus ATTACHMENT_NOT_RECEIVED for the case
		/// where no file arrives.
		/// </summary>
		public const string ATTACHMENT_LOADING = "Loading attachment...";
		public const string ATTACHMENT_DOWNLOADING = "Downloading attachment...";
		
		public const string REMOTE_INS_DATA = "Remote Inspection data";
		public const string DOWNLOAD_ATTACH_PROGRESS = "Downloading Attachment in progress...";

		//Preplan
		public const string PREPLAN_NOT_RECEIVED = "Preplan not received from the server";
		/// <summary>
		/// The preplan texts cover loading, downloading, the download error, and
		/// PREPLAN_NOT_RECEIVED for a missing reply.
		/// </summary>
		public const string LOADING_PREPLAN_PROGRESS = "Loading Preplan in progress...";
		public const string DOWNLOADING_PREPLAN_PROGRESS = "Downloading Preplan in progress...";
		public const string ERROR_DOWNLOADING_PREPLAN = "Error downloading Preplan"; 

		//Location, memory warning
		public const string RECEIVED_MEMORY_WARNING = "Received memory warning";
		/// <summary>
		/// The location texts include LOCATION_NOT_SET_SHOW_DEFAULT, which reports that a default
		/// location is shown instead. That default is not held here.
		/// </summary>
		public const string UPDATING_LOCATION_INPROGRESS = "Updating registration location is in progress...";
		public const string UPDATING_LOCATION_SUCESS = "Updating registration location sucessfull...";
		public const string LOCATION_NOT_SET_SHOW_DEFAULT = "Location not set.Showing default Location.";


		/// <summary>
		/// The notes texts give a loading caption, a saving caption and an error for a failed save.
		/// </summary>
		public const string LOADING_NOTES = "Loading Notes...";
		public const string SAVING_NOTES = "Saving Notes...";
		public const string ERROR_SAVING_NOTES = "Error saving the Notes!";


		/// <summary>
		/// Each building feature that follows has a loading caption, an adding caption and an added
		/// notice. Some also have a list-loading caption, so a new feature added in the same
		/// pattern needs its own set.
		/// </summary>
		public const string ATRIUM_LOADING = "Loading Atrium in progress...";
		public const string ATRIUM_ADDING = "Adding Atrium in progress...";
		public const string ATRIUM_ADDED = "Atrium Added Successfully...";
		public const string LOADING_ATRIUMLIST = "Loading AtriumList...";


		public const string ELEVATORROOM_LOADING = "Loading Elevatorroom in progress...";
		public const string ELEVATORROOM_ADDING = "Adding Elevatorroom in progress...";
		public const string ELEVATORROOM_ADDED = "Elevatorroom Added Successfully...";
		public const string LOADING_ELEVATOR_ROOMLIST = "Loading ElevatorRoom list...";

		public const string ELEVATOR_LOADING = "Loading Elevator in progress...";
		public const string ELEVATOR_ADDING = "Adding Elevator in progress...";
		public const string ELEVATOR_ADDED = "Elevator Added Successfully...";
		public const string LOADING_ELEVATOR_LIST = "Loading Elevator list...";
		/// <summary>
		/// A test-date rule stated as text only, with the same wording style as
		/// FUTURE_DATE_NOT_ALLOWED.
		/// </summary>
		public const string LAST_TESTDATE_NOT_GREAT_CURRENT_DATE = "Last test date should not be greaterthan current date!";

		public const string FIREESCAPE_LOADING = "Loading FireEscape in progress...";
		public const string FIREESCAPE_ADDING = "Adding FireEscape in progress...";
		public const string FIREESCAPE_ADDED = "FireEscape Added Successfully...";
		public const string LOADING_FIREESCAPE_LIST = "Loading FireEscape list...";

		public const string FLOORS_LOADING = "Loading Floors in progress...";
		public const string FLOORS_ADDING = "Adding Floors in progress...";
		public const string FLOORS_ADDED = "Floors Added Successfully...";

		public const string LOCKBOX_LOADING = "Loading Lockbox in progress";
		public const string LOCKBOX_ADDING = "Adding LockBox in progress...";
		public const string LOCKBOX_ADDED = "LockBox Added Successfully...";
		public const string LOADING_LOCKBOX_LIST = "Loading LockBox list...";

		/// <summary>
		/// The occupancy set uses saving/saved rather than adding/added. It is otherwise the same
		/// three-stage pattern.
		/// </summary>
		public const string OCCUPANCY_LOADING = "Loading Occupancy list...";
		public const string OCCUPANCY_SAVING = "Saving Occupancy Inprogress...";
		public const string OCCUPANCY_SAVED = "Occupancy saved sucessfully.";

		public const string ALARM_LOADING = "Loading alarm in progress...";
		public const string ALARM_ADDING = "Adding alarm in progress...";
		public const string ALARM_ADDED = "Alarm added successfully...";

		public const string FIREPUMPS_LOADING = "Loading Firepump in progress...";
		public const string FIREPUMPS_ADDING = "Adding Firepump in progress...";
		public const string FIREPUMPS_ADDED = "Firepump Added sucessfully.";


		public const string GENERATORS_LOADING = "Loading Generator in progress...";
		public const string GENERATORS_ADDING = "Adding Generator in progress...";
		public const string GENERATORS_ADDED = "Generator Added Successfully...";


		public const string HOODSYSTEMS_LOADING = "Loading HoodSystems in progress...";
		public const string HOODSYSTEMS_ADDING = "Adding HoodSystems in progress...";
		public const string HOODSYSTEMS_ADDED = "HoodSystems Added Successfully...";


		public const string OTHERS_LOADING = "Loading Others in progress...";
		public const string OTHERS_ADDING = "Adding Others in progress...";
		public const string OTHERS_ADDED = "Others Added Successfully...";


		public const string SPRINKLERS_LOADING = "Loading Sprinklers in progress...";
		public const string SPRINKLERS_ADDING = "Adding Sprinklers in progress...";
		public const string SPRINKLERS_ADDED = "Sprinklers Added Successfully...";


		public const string STANDPIPES_LOADING = "Loading Standpipes in progress...";
		public const string STANDPIPES_ADDING = "Adding Standpipes in progress...";
		public const string STANDPIPES_ADDED = "Standpipes Added Successfully...";


		public const string UTILITY_LOADING = "Loading Utility in progress...";
		public const string UTILITY_ADDING = "Adding Utility in progress...";
		public const string UTILITY_ADDED = "Utility Added Successfully...";

		/// <summary>
		/// The hydrant texts cover the graph, saving and updating, location changes, uploads and
		/// date rules. CURRENT_LOCATION, HYDRANT_LOCATION and USER_LOCATION are short labels rather
		/// than messages.
		/// </summary>
		public const string LOADING_HYDRANT_GRAPH = "Loading Hydrant graph...";

		public const string HYDRANT_UPDATED_SUCCESS = "Hydrant updated successfully";
		public const string HYDRANT_SAVED_SUCCESS = "Hydrant saved successfully";
		public const string UPDATING_HYDRANT_LOCATION_PROGRESS = "Updating Hydrant location is in progress...";
		public const string ADDING_HYDRANT_LOCATION_PROGRESS = "Adding Hydrant location is in progress...";
		public const string UPDATING_HYDRANT_LOCATION_COMPLETED = "Updating Hydrant location completed...";
		public const string ADDING_HYDRANT_LOCATION_COMPLETED = "Inserted Hydrant location completed...";
		public const string HYDRANT_SPECIFICATION = "Hydrant Specification ";
		public const string COMPLETED_INS_DATA_NOT_AVAIL = " Completed Hydrant Inspection not available";
		public const string UPLOADING_NEWLY_ADDED_HYDRANT = "Uploading newly added Hydrant ...";
		public const string UPDATE_CURRENT_LOCATION_HYDRANT = "Do you want to update the current location for this Hydrant";
		public const string ADDRESS_NOT_FOUND_ENTER_VALID_ADDRESS = "Address not found ,please enter valid address";
		public const string CURRENT_LOCATION = "Current Location";
		public const string HYDRANT_LOCATION = "Hydrant Location";
		public const string USER_LOCATION = "User Location";
		public const string TEST_DATETIME_NOT_GREAT_CURRENTDATE = "Test date time should not be greater than current date!";
		public const string DATE_INSTALLED_NOT_GREAT_CURRENT_DATE = "Date installed should not be greater than current date!";
		public const string SAVE_AND_UPLOAD_HYDRANT_SPECIFICATION = "Do you want to Save and upload Hydrant specification?";
		public const string DELETE_SAVED_HYDRANT_DTLS = "Do you want to delete the saved Hydrant details";
		/// <summary>
		/// The parameter number appears only in the text. No constant here holds it, so changing
		/// which parameter is read elsewhere leaves this wording unchanged.
		/// </summary>
		public const string HYDRANT_SYSPARAM_NOTSET = "System Parameter 526 is not set, please set in RMS and try again ";
		/// <summary>
		/// States an ordering rule for the activity's from and to times, as text only.
		/// </summary>
		public const string ACTIVITY_DATE_SHOULDBE_GREAT = "Test Activity To Date and Time should be greater than From Date and Time";

		public const string LOADING_HYDRANT_INPROGRESS = "Loading hydrant in progress...";
		public const string LOADING_HYDRANT_COMPLETED = "Loading hydrant is completed";
		public const string LOADING_HYDRANT_INS_INPROGRESS = "Loading hydrant inspection is in progress...";
		public const string LOADING_HYDRANT_INS_COMPLETED = "Loading hydrant inspection is completed";

		public const string HYDRANT_INS_UPLOAD_INPROGRESS = "Uploading Hydrant inspection...";
		public const string HYDRANT_INS_UPLOAD_COMPLETED = "Uploading Hydrant inspection...";
		/// <summary>
		/// Begins with a space, so it can follow another text without a separator.
		/// </summary>
		public const string HYDRANT_INS_UPLOAD_ERROR = " Error uploading Hydrant inspection";
		public const string HYDRANT_SAVE_INPROGRESS = "Save Hydrant Inspection Inprogress...";
		public const string HYDRANT_SAVE_COMPLETED = "Saving Hydrant Inspection Completed";
		public const string TESTDATE_NOT_GREATTHAN_CURRENTDATE = "Test date should not be greater than current date!";

		/// <summary>
		/// DO_YOU_WANT_SAVE_START_NEW_INS and DO_YOU_WANT_SAVE_UPLOAD_INS are yes/no questions that
		/// offer two different follow-ups after a save.
		/// </summary>
		public const string DO_YOU_WANT_SAVE_START_NEW_INS = "Do you want to Save and start new Inspection?";
		public const string DO_YOU_WANT_SAVE_UPLOAD_INS = "Do you want to Save and upload Inspection?";


		/// <summary>
		/// The activity log texts cover loading, saving, updating and deleting, selection prompts
		/// and an empty-upload notice.
		/// </summary>
		public const string ACTIVITYLOG_LOADING = "Loading ActivityLog in progress.....";
		public const string ACTIVITYLOG_SAVING = "Saving ActivityLog in progress...";
		public const string ACTIVITYLOG_UPDATED = "Updated Activity Log Successfully";
		public const string ACTIVITYLOG_SAVED = "Saved Activity Log Successfully";
		public const string ACTIVITYLOG_DELETING = "Deleting ActivityLog in progress..";
		public const string ACTIVITYLOG_DELETED = "Deleted Activity Log Successfully";
		public const string ACTIVITYLOG_SELECT_TO_DELETE = "Please select any Activity to delete";
		public const string ACTIVITYLOG_NOTAVAILABLE_UPLOAD = "No Completed ActivityLog to Upload";
		public const string ACTIVITYLOG_SELECT_TO_PROCEED = "Please select any Activity to proceed";
		public const string ACTIVITY_START_DATE_NOT_GREATER_CURRENTDATE = "Activity start date should not be greater than current date!";
		/// <summary>
		/// ACTIVITY_END_DATE_NOT_LESSER_ACTIVITYDATE and ENTERED_ENDTIME_NOT_LESS_THAN_ACTIVITYTIME
		/// state the end-after-start rule for the date and the time separately. The comparisons
		/// themselves are made elsewhere.
		/// </summary>
		public const string ACTIVITY_END_DATE_NOT_LESSER_ACTIVITYDATE = "Activity end date should not be less than activity date!";

		public const string ACTIVITY_START_TIME_NOT_SET = "Activity start time not set";
		public const string ENTERED_ENDTIME_NOT_LESS_THAN_ACTIVITYTIME = "Entered end time should not be less than entered Activity time";

		public const string ACTIVITY_START_DATE_NOT_SET = "Activity start date is not set.";
		public const string DO_YOU_WANT_TO_DELETE_ACTIVITY = "Do you want to delete the selected activity?";
		/// <summary>
		/// Asks for confirmation before finalising and reminds the user to save first. The text
		/// holds no line break.
		/// </summary>
		public const string FINALISE_ACTIVITY = "This process will finalise the activity.If anything not saved,Please Save or do you want to proceed ?";

		public const string SELECT_TIME = "Select a time";
		/// <summary>
		/// HISTORYID_NOTFOUND and VIOLATIONHISTORY_NOTFOUND report empty results. The download
		/// pairs after them give a progress caption and a completion notice for each history.
		/// </summary>
		public const string HISTORYID_NOTFOUND = "No HistoryID found";
		public const string VIOLATIONHISTORY_NOTFOUND = "No ViolationHistory found";
		public const string INSPECTIONHISTORY_DOWNLOADING = "InspectionHistory Downloading is in progress...";
		public const string INSPECTIONHISTORY_DOWNLOADED = "InspectionHistory Download Completed...";
		public const string INSVIOLHISTDTLS_DOWNLOADING = "ViolationHistory Downloading is in progress...";
		public const string INSVIOLHISTDTLS_DOWNLOADED = "ViolationHistory Download Completed...";

		/// <summary>
		/// SELECT_ACTION_NATURE_BEFORE_DESCRIPTION and SELECT_LOCATION_BEFORE_VIOL_NATURE state a
		/// selection order of location, then nature/action, then description, as wording only.
		/// </summary>
		public const string SELECT_ACTION_NATURE_BEFORE_DESCRIPTION = "Please select an action/nature before giving description";
		public const string SELECT_LOCATION_BEFORE_VIOL_NATURE = "Please select a location before selecting Violation nature/action";
		public const string SELECT_FLOOR = "Please select a Floor !";
		public const string CODED_VALUE_NOT_AVAIL = "Coded value not available!";
	}
}
