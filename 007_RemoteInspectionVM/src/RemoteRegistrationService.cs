namespace RemoteInspection.VM
{
    /// <summary>
    /// Registration upload service of the menu screen. This version sends the upload packets
    /// straight from the device database (InspectionPacketBL) and writes no packet files, so
    /// DeleteUploadPacketFiles finds none to delete.
    /// </summary>
    public class RemoteRegistrationService
    {
        public void DeleteUploadPacketFiles()
        {
        }
    }
}
