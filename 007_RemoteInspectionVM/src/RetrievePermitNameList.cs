using System;
using System.Collections.Generic;
using System.Linq;

// RetrievePermitNameList class used to assign Contact Name and Contact ID to the permitObject which is used in the
// Permit creation Module
public class RetrievePermitNameList
{
    public List<RetrievePermitName> objRetrievePermitNameList;
    public RetrievePermitNameList() {
        objRetrievePermitNameList = new List<RetrievePermitName>();
    }

    //Function to add RetrievePermitName object ot RetrievePermitNameList		
    public void Add(RetrievePermitName objContactNameID)
    {
        try	{
            // Null entries are never stored, so the list holds only non-null items.
            if (objContactNameID != null) {
                objRetrievePermitNameList.Add(objContactNameID);
            }
        }
        catch (Exception) {
        }
    }

    //Function to remove RetrievePermitName object ot RetrievePermitNameList		
    public void Remove(RetrievePermitName objContactNameID) 
    {
        try {
            if (objContactNameID != null)
            {
                // Removes only the first entry equal to the argument; duplicates stay.
                objRetrievePermitNameList.Remove(objContactNameID);
            }
            }
        catch (Exception) {
        }
    }

    public int Count {
        get { return objRetrievePermitNameList.Count; }
    }

	// Indexer for the RetrievePermitName list
	public RetrievePermitName this[int index] 
	{
		// Out-of-range or negative positions return null instead of throwing, so callers must
		// check for null.
		get { return ((Count == -1) || (index < 0 || index >= objRetrievePermitNameList.Count)) ? null : objRetrievePermitNameList[index]; }
	}

    public bool ExistsMailId(string NameID){
        bool ExistsFlag = false;
        for (int iCt = 0; iCt < objRetrievePermitNameList.Count; iCt++) {
            // Entries with a null MailID are skipped; a null NameID argument throws here, since
            // this method has no null check or catch.
            if (objRetrievePermitNameList[iCt].MailID != null && objRetrievePermitNameList[iCt].MailID.ToUpper() == NameID.ToUpper()) {
                ExistsFlag = true;
				break;
            }
            else {
                ExistsFlag = false;
            }
        }
        return ExistsFlag;
    }
}
