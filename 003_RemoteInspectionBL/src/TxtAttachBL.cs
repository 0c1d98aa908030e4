/*
 * Passes text attachment records between callers and TxtAttachDB. It covers inserts, updates and
 * deletes, a delete-then-insert for server attachments, and device-side update and delete. It also
 * provides list and ID lookups and returns attachment and violation image content as strings. Most
 * writes create a DALUtil, hand it to the data layer by reference and close it in finally only
 * when UseGlobalConnection is true, while reads create just a TxtAttachDB. Exceptions are rethrown
 * as the same object, either through separate ZENDATROException and Exception catches or through
 * one Exception catch.
 */
using System;
using RemoteInspection.DB;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;

namespace RemoteInspection.BL
{
    public class TxtAttachBL
    {
        /// <summary>
        /// The DALUtil is created before the outer try, so a failure constructing it propagates
        /// directly rather than through the catch blocks.
        /// </summary>
        public void Insert(ZENDATRO.Phoenix.Object.Inspection.TxtAttach objTxtAttach)
        {
            DALUtil objDALUtil = new DALUtil();
            try
            {
                TxtAttachDB objTxtAttachDB = new TxtAttachDB();

                try
                {
                    objTxtAttachDB.Insert(ref objDALUtil, objTxtAttach);
                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    // Clears local references only; the caller's attachment object is untouched.
                    objTxtAttach = null;
                    objTxtAttachDB = null;
                
                }
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }


        /// <summary>
        /// Replaces a server attachment. The row for objTxtAttach.TxtAttachID is deleted and the
        /// attachment is then inserted, both through the same DALUtil variable, so the insert uses
        /// whatever DALUtil the delete left in it.
        /// </summary>
        public void InsertServerAttachment(ZENDATRO.Phoenix.Object.Inspection.TxtAttach objTxtAttach)
        {
            
            try
            {
                

                DALUtil objDALUtil = new DALUtil();
                TxtAttachDB objTxtAttachDB = new TxtAttachDB();

                try
                {
                    // Delete runs first; if it throws, InsertServerAttachment is never reached.
                    // objTxtAttach must be non-null, since TxtAttachID is read before either call.
                    objTxtAttachDB.Delete (ref objDALUtil, objTxtAttach.TxtAttachID);
                    objTxtAttachDB.InsertServerAttachment(ref objDALUtil, objTxtAttach);

                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objTxtAttach = null;
                    objTxtAttachDB = null;
                    // Checked once, after both calls; the null check covers a ref argument the
                    // data layer may have cleared, and Close runs only under UseGlobalConnection.
                    if (objDALUtil != null)
                    {
                        if (objDALUtil.UseGlobalConnection == true)
                            objDALUtil.Close();
                    }
                }

            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        /// <summary>
        /// Updates one attachment through a new DALUtil, with the same conditional close as
        /// InsertServerAttachment.
        /// </summary>
        public void Update(ZENDATRO.Phoenix.Object.Inspection.TxtAttach objTxtAttach)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                TxtAttachDB objTxtAttachDB = new TxtAttachDB();

                try
                {
                    objTxtAttachDB.Update(ref objDALUtil, objTxtAttach);


                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objTxtAttach = null;
                    objTxtAttachDB = null;
                    if (objDALUtil != null)
                    {
                        if (objDALUtil.UseGlobalConnection == true)
                            objDALUtil.Close();
                    }
                }


            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        /// <summary>
        /// Deletes by TxtAttachID through TxtAttachDB.Delete. DeleteByAttachID takes the same kind
        /// of key but calls a different data-layer method and has no finally block.
        /// </summary>
        public void Delete(long TxtAttachID)
        {

            try
            {

                DALUtil objDALUtil = new DALUtil();
                TxtAttachDB objTxtAttachDB = new TxtAttachDB();

                try
                {
                    objTxtAttachDB.Delete(ref objDALUtil,TxtAttachID);
                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {

                    objTxtAttachDB = null;
                    if (objDALUtil != null)
                    {
                        if (objDALUtil.UseGlobalConnection == true)
                            objDALUtil.Close();
                    }
                }


            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        /// <summary>
        /// Returns the attachment for TxtAttachID, or null if the data layer returns null, since
        /// objTxtAttach starts as null.
        /// </summary>
        public TxtAttach Select(long TxtAttachID)
        {
            TxtAttach objTxtAttach = null; ;
            try
            {
                TxtAttachDB objTxtAttachDB = new TxtAttachDB();
                try
                {
                    objTxtAttach = objTxtAttachDB.Select(TxtAttachID);


                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {

                    objTxtAttachDB = null;

                }


            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            return objTxtAttach;
        }

        /// <summary>
        /// Lists attachments for RegID within JurisID exactly as TxtAttachDB.GetAttachementList
        /// returns them.
        /// </summary>
        public TxtAttachList GetAttachementList(long RegID, int JurisID)
        {
            TxtAttachList objTxtAttachList = null;

            try
            {
                TxtAttachDB objTxtAttachDB = new TxtAttachDB();
                try
                {
                    objTxtAttachList = objTxtAttachDB.GetAttachementList(RegID, JurisID);
                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objTxtAttachDB = null;
                  

                }
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            return objTxtAttachList;

        }

        /// <summary>
        /// Overload that passes IsDeviceDB through unchanged as a third argument; this layer does
        /// not interpret the flag.
        /// </summary>
        public TxtAttachList GetAttachementList(long RegID, int JurisID,int IsDeviceDB)
        {
            TxtAttachList objTxtAttachList = null;

            try
            {
                TxtAttachDB objTxtAttachDB = new TxtAttachDB();
                try
                {
                    objTxtAttachList = objTxtAttachDB.GetAttachementList(RegID, JurisID, IsDeviceDB);
                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objTxtAttachDB = null;


                }
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            return objTxtAttachList;

        }


        /// <summary>
        /// Returns the TxtAttachID the data layer finds for RefID. The initial 0 is returned only
        /// if TxtAttachDB.GetTxtID itself returns 0, because any failure is rethrown rather than
        /// falling through to the return.
        /// </summary>
        public Int64 GetTxtID(long RefID)
        {
            Int64 TxtAttachID=0 ;

            try
            {
                TxtAttachDB objTxtAttachDB = new TxtAttachDB();
                try
                {
                    TxtAttachID = objTxtAttachDB.GetTxtID(RefID);
                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objTxtAttachDB = null;


                }
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            return TxtAttachID;
        }
        /// <summary>
        /// Returns the data layer's short directly from inside the try; the finally block still
        /// runs before the value reaches the caller.
        /// </summary>
        public short GetSeqNo(long RefID)
        {
            try
            {
                TxtAttachDB objTxtAttachDB = new TxtAttachDB();
                try
                {
                    return objTxtAttachDB.GetSeqNo(RefID);
                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objTxtAttachDB = null;


                }
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            
        }

        /// <summary>
        /// Returns the content string for TxtAttachID exactly as TxtAttachDB.DoGetAttachmentFile
        /// produces it; no conversion happens here, and a null from the data layer is returned as
        /// null.
        /// </summary>
        public string DoGetAttachmentFile(long TxtAttachID)
        {
            string strBase64File = null;

            try
            {
                TxtAttachDB objTxtAttachDB = new TxtAttachDB();
                try
                {
                    strBase64File = objTxtAttachDB.DoGetAttachmentFile(TxtAttachID);
                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objTxtAttachDB = null;


                }
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            return strBase64File;

        }



        /// <summary>
        /// Same shape as the two-argument GetAttachementList, but calls TxtAttachDB.GetPreplanList
        /// for RegID and JurisID.
        /// </summary>
        public TxtAttachList GetPreplanList(long RegID, int JurisID)
        {
            TxtAttachList objTxtAttachList = null;

            try
            {
                TxtAttachDB objTxtAttachDB = new TxtAttachDB();
                try
                {
                    objTxtAttachList = objTxtAttachDB.GetPreplanList(RegID, JurisID);
                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objTxtAttachDB = null;


                }
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            return objTxtAttachList;

        }

        /// <summary>
        /// Same DALUtil handling as Update, but calls TxtAttachDB.DeviceUpdate.
        /// </summary>
        public void DeviceUpdate(ZENDATRO.Phoenix.Object.Inspection.TxtAttach objTxtAttach)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                TxtAttachDB objTxtAttachDB = new TxtAttachDB();

                try
                {
                    objTxtAttachDB.DeviceUpdate(ref objDALUtil, objTxtAttach);


                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objTxtAttachDB = null;
                    if (objDALUtil != null)
                    {
                        if (objDALUtil.UseGlobalConnection == true)
                            objDALUtil.Close();
                    }
                }


            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }


        /// <summary>
        /// Returns the image content string for ViolationID from TxtAttachDB.DoGetViolationImage,
        /// unchanged.
        /// </summary>
        public string DoGetViolationImage(long ViolationID)
        {
            string strBase64File = null;

            try
            {
                TxtAttachDB objTxtAttachDB = new TxtAttachDB();
                try
                {
                    strBase64File = objTxtAttachDB.DoGetViolationImage(ViolationID);
                }
                catch (ZENDATROException objZENDATROEx)
                {
                    throw objZENDATROEx;
                }
                catch (Exception objEx)
                {
                    throw objEx;
                }
                finally
                {
                    objTxtAttachDB = null;


                }
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            return strBase64File;

        }

        /// <summary>
        /// Deletes device records keyed by ViolationID through a new DALUtil. With no finally
        /// block, nothing here inspects the DALUtil afterwards, and any exception,
        /// ZENDATROException included, passes through the single catch unchanged.
        /// </summary>
        public void DeviceDelete(long ViolationID)
        {

            try
            {
                TxtAttachDB objTxtAttachDB = new TxtAttachDB();
                DALUtil objDALUtil=new DALUtil ();
                objTxtAttachDB.DeviceDelete(ref objDALUtil,ViolationID);

            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        /// <summary>
        /// Same structure as DeviceDelete, calling TxtAttachDB.DeleteByAttachID with TxtAttachID.
        /// </summary>
        public void DeleteByAttachID(long TxtAttachID)
        {

            try
            {
                TxtAttachDB objTxtAttachDB = new TxtAttachDB();
                DALUtil objDALUtil = new DALUtil();
                objTxtAttachDB.DeleteByAttachID(ref objDALUtil, TxtAttachID);

            }
            catch (Exception objEx)
            {
                throw objEx;
            }
        }

        /// <summary>
        /// Returns the data layer's answer as a bool; no record ID is passed from here, so any
        /// scoping of the check is decided inside TxtAttachDB.IsAttachmentAdded.
        /// </summary>
        public bool IsAttachmentAdded()
        {

            try
            {
                TxtAttachDB objTxtAttachDB = new TxtAttachDB();
                return objTxtAttachDB.IsAttachmentAdded();
           
            }
            catch (ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
           
        }
    }

   
    }
