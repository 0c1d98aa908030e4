namespace RemoteInspection.VM
{
	/// <summary>
	/// Fixed status texts and string-resource keys of the upload flow (MenuViewModel).
	/// BeenUploadSuccess is the key MvxStrings.Get looks up in the app's strings.
	/// </summary>
	public class AppConstants
	{
		public const string COMPLETE = "Completed";
		public const string BeenUploadSuccess = "HaveBeenUploadedSuccesfully";
	}
}
