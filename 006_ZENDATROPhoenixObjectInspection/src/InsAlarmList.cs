/*
 * Keeps InsAlarm objects in a public List. Add drops null arguments, and the indexer gives null,
 * not an exception, for an index outside 0 to Count - 1.
 */
using System;
using System.Collections.Generic;
namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsAlarmList
    {
        public List<InsAlarm> objInsAlarmList;
        public InsAlarmList()
        {
            objInsAlarmList = new List<InsAlarm>();

        }
        public int Count
        {
            get
            {
                return objInsAlarmList.Count;
            }
        }
        public void Add(InsAlarm objInsAlarm)
        {
            try
            {
                if (objInsAlarm != null)
                {
                    objInsAlarmList.Add(objInsAlarm);
                }

            }
            catch (Exception ex)
            {
            }
        }
        public InsAlarm this[int index]
        {
            get
            {
                // Example: on an empty list, this[0] returns null because 0 is not below Count.
                if (Count == -1 || (index) < 0 || (index) >= (objInsAlarmList.Count))
                {
                    return null;
                }
                return (objInsAlarmList[index]);
            }
        }
    }
}
