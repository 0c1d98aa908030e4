/*
 * Reads jurisdiction parameter data by passing each request to a new InsParameterDB and returning
 * its result unchanged: the parameter list, a custom label value, the default penalty values and
 * the map parameter value. Each method wraps the DB call in two try layers whose catch blocks only
 * rethrow, so any exception from InsParameterDB reaches the caller as the same object and type.
 * The class has no fields, so calls share no state and can come in any order.
 */
using System;
using Belrinia.Global.Device;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;

namespace RemoteInspection.BL
{
    public class InsParameterBL
    {
        /// <summary>
        /// This will get list of parameter.
        /// </summary>
        /// <param name="JurisID"></param>
        /// <returns></returns>
        public InsParameterList GetParameterList(int JurisID)
        {
            InsParameterList objInsParameterList = null;

            // The outer try repeats the inner one's catches and both rethrow, so nothing is
            // logged, wrapped or swallowed here. A null list from the DB layer comes back as null.
            try
            {
                InsParameterDB objInsParameterDB = new InsParameterDB();
                // ZENDATROException is caught before Exception because C# rejects a specific catch
                // placed after a more general one. Both branches rethrow the same object.
                try
                {
                    objInsParameterList = objInsParameterDB.GetParameterList(JurisID);
                }
                catch (ZENDATROException objK)
                {
                    throw objK;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objInsParameterDB = null;
                }
            }
            catch (ZENDATROException objK)
            {
                throw objK;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            return objInsParameterList;
        }

        /// <summary>
        /// Passes JurisID, ParamValue and CodeID straight to InsParameterDB.GetCustomLblValue.
        /// value starts as null and is replaced only when that call returns, since every catch
        /// rethrows.
        /// </summary>
        public string GetCustomLblValue(int JurisID, string ParamValue, long CodeID)
        {
            string value = null;

            try
            {
                InsParameterDB objInsParameterDB = new InsParameterDB();
                try
                {
                    value = objInsParameterDB.GetCustomLblValue(JurisID, ParamValue, CodeID);
                }
                catch (ZENDATROException objK)
                {
                    throw objK;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objInsParameterDB = null;
                }
            }
            catch (ZENDATROException objK)
            {
                throw objK;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }

            return value;
        }

        /// <summary>
        /// This will get Penalty fee, Penalty rate and On day value from Penalty table
        /// </summary>
        /// <param name="JurisID"></param>
        /// <returns></returns>
        public Tuple<string, string, string> GetDefaultPenaltyValue(int JurisID)
        {
            // No initial value is needed. The compiler accepts the return because the only path
            // that reaches it is the one where the DB call assigned value, and every catch block
            // throws.
            Tuple<string, string, string> value;

            try
            {
                InsParameterDB objInsParameterDB = new InsParameterDB();
                try
                {
                    // The tuple's three strings come from the DB layer as they are; this method
                    // neither parses nor checks them.
                    value = objInsParameterDB.GetDefaultPenaltyValue(JurisID);
                }
                catch (ZENDATROException objK)
                {
                    throw objK;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objInsParameterDB = null;
                }
            }
            catch (ZENDATROException objK)
            {
                throw objK;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }

            return value;
        }
        /// <summary>
        /// To Get Map Parameter Value From Table...
        /// </summary>
        public string GetMapParamValue()
        {
            // No jurisdiction or other key is passed from this layer, so the DB call alone decides
            // which value comes back.
            string value = null;

            try
            {
                InsParameterDB objInsParameterDB = new InsParameterDB();
                try
                {
                    value = objInsParameterDB.GetMapParamValue();
                }
                catch (ZENDATROException objK)
                {
                    throw objK;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objInsParameterDB = null;
                }
            }
            catch (ZENDATROException objK)
            {
                throw objK;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            return value;
        }
    }
}
