/*
 * Collects InsParameter objects and resolves a parameter ID to a string, falling back to the
 * parameter's default when its own value is null or empty.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsParameterList
    {
        public List<InsParameter> objInsParameterList;

        public InsParameterList()
        {
            objInsParameterList = new List<InsParameter>();
        }

        public int Count
        {
            get { return objInsParameterList.Count; }
        }

        public void Add(InsParameter objInsParameter)
        {
            try
            {
                if (objInsParameter != null)
                {
                    objInsParameterList.Add(objInsParameter);
                }
            }
            catch (Exception)
            {

            }
        }

        public InsParameter this[int index]
        {
            get
            {
                if (Count == -1 || index < 0 || index >= objInsParameterList.Count)
                {
                    return null;
                }

                return objInsParameterList[index];
            }
        }

        /// <summary>
        /// Scans in list order and stops at the first matching ParamID, so with duplicate IDs the
        /// earlier entry wins. Example: for an entry with ParamID 7, ParamValue "" and DefaultValue
        /// "30", GetValue(7) returns "30"; with ParamValue "45" it returns "45". An ID not in the
        /// list returns null.
        /// </summary>
        public string GetValue(int ParamID)
        {
            for (int i = 0; i < objInsParameterList.Count; i++)
            {
                if (this[i].ParamID == ParamID)
                {
                    if (string.IsNullOrEmpty(this[i].ParamValue))
                    {
                        return this[i].DefaultValue;
                    }
                    return this[i].ParamValue;
                }
            }
            return null;
        }
    }
}
