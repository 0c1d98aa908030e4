/*
 * Describes database command parameters as plain objects and collects them in an ordered list.
 * DALParam holds a name, value, DALDBType, size, direction, nullability, precision, scale, source
 * column and DataRowVersion, set through overloaded constructors or the PARAM_ properties, and
 * Clone copies all of these settings into a new instance. DALParamList creates its inner List on
 * the first Add, and each Add overload builds a DALParam from its arguments and appends it, so
 * parameters keep the order they were added in. Before any Add the list reports a Count of -1 and
 * its indexer returns null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Belrinia.Global.Device.DAL
{
    /// <summary>
    /// Object representing a database parameter.
    /// </summary>
    public sealed class DALParam
    {
        /// <summary>
        /// Backing fields for the PARAM_ properties; outside the constructors they are read and
        /// written only through those properties.
        /// </summary>
        private string ParamName;
        private object ParamValue;
        private DALDBType ParamType;
        private int Size;
        private ParameterDirection ParamDirection;
        private bool isNullable;
        private byte Precision;
        private byte Scale;
        private string SourceColumn;
        private DataRowVersion DALDataRowVersion;

        /// <summary>
        /// The parameterless defaults differ from the other constructors: the value is an empty
        /// string rather than null, the parameter is nullable, and the row version is Default
        /// rather than Current. Clone starts from this constructor and then overwrites every field.
        /// </summary>
        public DALParam()
        {
            this.ParamName = "";
            this.ParamValue = "";
            this.ParamType = DALDBType.UnDefined;
            this.Size = 0;
            this.ParamDirection = ParameterDirection.Input;
            this.isNullable = true;
            this.Precision = 0;
            this.Scale = 0;
            this.SourceColumn = "";
            this.DALDataRowVersion = DataRowVersion.Default;
        }

        /// <summary>
        /// Name-and-value form, used by DALParamList.Add(string, object) and by the Add overloads
        /// that store DBNull. The type stays UnDefined, the direction is Input, the parameter is
        /// not nullable, and the row version is Current.
        /// </summary>
        public DALParam(string ParamName, object ParamValue)
        {
            try
            {
                this.ParamName = ParamName;
                this.ParamValue = ParamValue;
                this.ParamType = DALDBType.UnDefined;

                // No parameter of this constructor is named Size, so this assigns the field to
                // itself and PARAM_SIZE stays 0.
                this.Size = Size;
                this.ParamDirection = ParameterDirection.Input;
                this.isNullable = false;
                this.Precision = 0;
                this.Scale = 0;
                this.SourceColumn = "";
                this.DALDataRowVersion = DataRowVersion.Current;
            }
            catch (Exception ex)
            {
                throw new Exception("Error creating DAL parameter.", ex);
            }
        }

        /// <summary>
        /// Full form: the caller supplies every setting, including nullability and the source
        /// column with its DataRowVersion.
        /// </summary>
        public DALParam(string ParamName, object ParamValue, DALDBType ParamType, int Size, ParameterDirection ParamDirection, bool isNullable, byte Precision, byte Scale, string SourceColumn, DataRowVersion DALDataRowVersion)
        {
            try
            {
                this.ParamName = ParamName;
                this.ParamValue = ParamValue;
                this.ParamType = ParamType;

                this.Size = Size;
                this.ParamDirection = ParamDirection;
                this.isNullable = isNullable;
                this.Precision = Precision;
                this.Scale = Scale;
                this.SourceColumn = SourceColumn;
                this.DALDataRowVersion = DALDataRowVersion;
            }
            catch (Exception ex)
            {
                throw new Exception("Error creating DAL parameter.", ex);
            }
        }

        /// <summary>
        /// Typed form, used by DALParamList.Add when the null flag is false. The direction is Input
        /// and precision and scale are 0.
        /// </summary>
        public DALParam(string ParamName, object ParamValue, DALDBType ParamType, int Size)
        {
            try
            {
                this.ParamName = ParamName;
                this.ParamValue = ParamValue;
                this.ParamType = ParamType;

                this.Size = Size;
                this.ParamDirection = ParameterDirection.Input;
                this.isNullable = false;
                this.Precision = 0;
                this.Scale = 0;
                this.SourceColumn = "";
                this.DALDataRowVersion = DataRowVersion.Current;
            }
            catch (Exception ex)
            {
                throw new Exception("Error creating DAL parameter.", ex);
            }
        }

        /// <summary>
        /// Same as the typed form, except that the caller chooses the direction.
        /// </summary>
        public DALParam(string ParamName, object ParamValue, DALDBType ParamType, int Size, ParameterDirection ParamDirection)
        {
            try
            {
                this.ParamName = ParamName;
                this.ParamValue = ParamValue;
                this.ParamType = ParamType;

                this.Size = Size;
                this.ParamDirection = ParamDirection;
                this.isNullable = false;
                this.Precision = 0;
                this.Scale = 0;
                this.SourceColumn = "";
                this.DALDataRowVersion = DataRowVersion.Current;
            }
            catch (Exception ex)
            {
                throw new Exception("Error creating DAL parameter.", ex);
            }
        }

        /// <summary>
        /// Typed form with precision and scale for numeric types. The direction is Input.
        /// </summary>
        public DALParam(string ParamName, object ParamValue, DALDBType ParamType, int Size, byte Precision, byte Scale)
        {
            try
            {
                this.ParamName = ParamName;
                this.ParamValue = ParamValue;
                this.ParamType = ParamType;

                this.Size = Size;
                this.ParamDirection = ParameterDirection.Input;
                this.isNullable = false;
                this.Precision = Precision;
                this.Scale = Scale;
                this.SourceColumn = "";
                this.DALDataRowVersion = DataRowVersion.Current;
            }
            catch (Exception ex)
            {
                throw new Exception("Error creating DAL parameter.", ex);
            }
        }

        /// <summary>
        /// Typed form with direction, precision and scale. Nullability is fixed at false.
        /// </summary>
        public DALParam(string ParamName, object ParamValue, DALDBType ParamType, int Size, ParameterDirection ParamDirection, byte Precision, byte Scale)
        {
            try
            {
                this.ParamName = ParamName;
                this.ParamValue = ParamValue;
                this.ParamType = ParamType;

                this.Size = Size;
                this.ParamDirection = ParamDirection;
                this.isNullable = false;
                this.Precision = Precision;
                this.Scale = Scale;
                this.SourceColumn = "";
                this.DALDataRowVersion = DataRowVersion.Current;
            }
            catch (Exception ex)
            {
                throw new Exception("Error creating DAL parameter.", ex);
            }
        }

        /// <summary>
        /// Like the full form, but SourceColumn is empty and the row version is Current.
        /// </summary>
        public DALParam(string ParamName, object ParamValue, DALDBType ParamType, int Size, ParameterDirection ParamDirection,
            bool isNullable, byte Precision, byte Scale)
        {
            try
            {
                this.ParamName = ParamName;
                this.ParamValue = ParamValue;
                this.ParamType = ParamType;

                this.Size = Size;
                this.ParamDirection = ParamDirection;
                this.isNullable = isNullable;
                this.Precision = Precision;
                this.Scale = Scale;
                this.SourceColumn = "";
                this.DALDataRowVersion = DataRowVersion.Current;
            }
            catch (Exception ex)
            {
                throw new Exception("Error creating DAL parameter.", ex);
            }
        }

        /// <summary>
        /// Form for a parameter bound to a data row column. The name is reused as SourceColumn, and
        /// the caller chooses which DataRowVersion is read. ParamValue is not assigned here, so it
        /// stays null.
        /// </summary>
        public DALParam(string ParamName, DataRowVersion DALDataRowVersion)
        {
            try
            {
                this.ParamName = ParamName;
                this.SourceColumn = ParamName;
                this.ParamType = DALDBType.UnDefined;

                // Size refers to the field, as in the name-and-value constructor, so the size
                // stays 0.
                this.Size = Size;
                this.ParamDirection = ParameterDirection.Input;
                this.isNullable = false;
                this.Precision = 0;
                this.Scale = 0;

                this.DALDataRowVersion = DALDataRowVersion;
            }
            catch (Exception ex)
            {
                throw new Exception("Error creating DAL parameter.", ex);
            }
        }

        /// <summary>
        /// The PARAM_ properties pass values straight through with no checks; any value is stored
        /// as given, including null for the reference-typed ones.
        /// </summary>
        public string PARAM_NAME
        {
            get
            {
                return ParamName;
            }
            set
            {
                ParamName = value;
            }
        }

        public object PARAM_VALUE
        {
            get
            {
                return ParamValue;
            }
            set
            {
                ParamValue = value;
            }
        }

        public DALDBType PARAM_TYPE
        {
            get
            {
                return ParamType;
            }
            set
            {
                ParamType = value;
            }
        }

        public int PARAM_SIZE
        {
            get
            {
                return Size;
            }
            set
            {
                Size = value;
            }
        }

        public ParameterDirection PARAM_DIRECTION
        {
            get
            {
                return ParamDirection;
            }
            set
            {
                ParamDirection = value;
            }
        }

        public bool PARAM_NULLABLE
        {
            get
            {
                return isNullable;
            }
            set
            {
                isNullable = value;
            }
        }

        public byte PARAM_PRECISION
        {
            get
            {
                return Precision;
            }
            set
            {
                Precision = value;
            }
        }

        public byte PARAM_SCALE
        {
            get
            {
                return Scale;
            }
            set
            {
                Scale = value;
            }
        }

        public string PARAM_SOURCECOLUMN
        {
            get
            {
                return SourceColumn;
            }
            set
            {
                SourceColumn = value;
            }
        }

        public DataRowVersion PARAM_DATAROWVERSION
        {
            get
            {
                return DALDataRowVersion;
            }
            set
            {
                DALDataRowVersion = value;
            }
        }

        /// <summary>
        /// Builds a new DALParam with the parameterless constructor and copies all ten settings
        /// through the properties. PARAM_VALUE is copied as a reference, so a mutable value object
        /// is shared by the original and the clone.
        /// </summary>
        public DALParam Clone()
        {
            return new DALParam
            {
                PARAM_NAME = this.PARAM_NAME,
                PARAM_VALUE = this.PARAM_VALUE,
                PARAM_TYPE = this.PARAM_TYPE,
                PARAM_SIZE = this.PARAM_SIZE,
                PARAM_DIRECTION = this.PARAM_DIRECTION,
                PARAM_NULLABLE = this.PARAM_NULLABLE,
                PARAM_PRECISION = this.PARAM_PRECISION,
                PARAM_SCALE = this.PARAM_SCALE,
                PARAM_SOURCECOLUMN = this.PARAM_SOURCECOLUMN,
                PARAM_DATAROWVERSION = this.PARAM_DATAROWVERSION
            };
        }
    }

    /// <summary>
    /// Object representing a list of database parameters.
    /// </summary>
    public sealed class DALParamList
    {
        /// <summary>
        /// Created on the first Add rather than in the constructor. While it is null, Count returns
        /// -1 instead of 0.
        /// </summary>
        private List<DALParam> arrParams;

        /// <summary>
        /// Creates a DALParamList Object.
        /// </summary>
        public DALParamList()
        {

        }

        /// <summary>
        /// Adds a Parameter to a List of DALParam.
        /// </summary>
        /// <param name="objParam"></param>
        public void Add(DALParam objParam)
        {
            try
            {
                // Each Add overload repeats this lazy creation, because any one of them may be the
                // first call.
                if (arrParams == null)
                {
                    arrParams = new List<DALParam>();
                }
                arrParams.Add(objParam);
            }
            catch (Exception ex)
            {
                throw new Exception("Error while adding parameter.", ex);
            }
        }

        /// <summary>
        /// Adds a Parameter to a List of DALParam.
        /// </summary>
        /// <param name="strParamName"></param>
        /// <param name="objParamValue"></param>
        public void Add(string strParamName, object objParamValue)
        {
            try
            {
                if (arrParams == null)
                {
                    arrParams = new List<DALParam>();
                }

                arrParams.Add(new DALParam(strParamName, objParamValue));
            }
            catch (Exception ex)
            {
                throw new Exception("Error while adding parameter.", ex);
            }
        }

        /// <summary>
        /// Adds a Parameter to a List of DALParam.
        /// </summary>
        /// <param name="strParamName"></param>
        /// <param name="objParamValue"></param>
        public void Add(string strParamName, object objParamValue, bool objNullParamValue)
        {
            try
            {
                if (arrParams == null)
                {
                    arrParams = new List<DALParam>();
                }
                // A true flag discards the passed value and stores DBNull.Value, so Add("id", 5,
                // true) adds id with DBNull rather than 5.
                if (objNullParamValue)
                {
                    objParamValue = System.DBNull.Value;
                }
                else
                {
                    objParamValue = objParamValue;
                }

                arrParams.Add(new DALParam(strParamName, objParamValue));
            }
            catch (Exception ex)
            {
                throw new Exception("Error while adding parameter.", ex);
            }
        }

        /// <summary>
        /// Adds a Parameter to a List of DALParam.
        /// </summary>
        /// <param name="strParamName"></param>
        /// <param name="objDRV"></param>
        public void Add(string strParamName, DataRowVersion objDRV)
        {
            try
            {
                if (arrParams == null)
                {
                    arrParams = new List<DALParam>();
                }

                arrParams.Add(new DALParam(strParamName, objDRV));
            }
            catch (Exception ex)
            {
                throw new Exception("Error while adding parameter.", ex);
            }
        }

        /// <summary>
        /// Adds a Parameter to a List of DALParam.
        /// </summary>
        /// <param name="strParamName"></param>
        /// <param name="objParamValue"></param>
        /// <param name="objDBType"></param>
        public void Add(string strParamName, object objParamValue, DALDBType objDBType, int iSize)
        {
            // Delegates with the null flag set to false, so the typed constructor keeps the given
            // type and size.
            Add(strParamName, objParamValue, false, objDBType, iSize);
        }

        /// <summary>
        /// Adds a Parameter to a List of DALParam.
        /// </summary>
        /// <param name="strParamName"></param>
        /// <param name="objParamValue"></param>
        /// <param name="objNullParamValue"></param>
        /// <param name="objDBType"></param>
        public void Add(string strParamName, object objParamValue, bool objNullParamValue, DALDBType objDBType, int iSize)
        {
            try
            {
                if (arrParams == null)
                {
                    arrParams = new List<DALParam>();
                }

                // A true flag drops the type and size as well as the value. Add("n", "x", true, t,
                // 50) stores n as DBNull with type UnDefined and size 0, because only the
                // name-and-value constructor is used.
                if (objNullParamValue)
                {
                    arrParams.Add(new DALParam(strParamName, (object)System.DBNull.Value));
                }
                else
                {
                    arrParams.Add(new DALParam(strParamName, objParamValue, objDBType, iSize));
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error while adding parameter.", ex);
            }
        }

        /// <summary>
        /// Adds a Parameter to a List of DALParam.
        /// </summary>
        /// <param name="strParamName"></param>
        /// <param name="objParamValue"></param>
        /// <param name="objNullParamValue"></param>
        /// <param name="objDBType"></param>
        public void Add(string strParamName, object objParamValue, bool objNullParamValue, DALDBType objDBType)
        {
            // Callers that give no size get 0.
            Add(strParamName, objParamValue, objNullParamValue, objDBType, 0);
        }

        /// <summary>
        /// Gets a DALParam given an Index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public DALParam this[int index]
        {
            get
            {
                // Handles the list that has not been created yet, where Count is -1. Without this
                // check, arrParams.Count below would be read on a null list.
                if (this.Count == -1)
                {
                    return null;
                }
                // Out-of-range indexes return null rather than throwing. With two parameters,
                // index 2 and index -1 both give null, so callers must check the result for null.
                if ((index < 0) || (index >= arrParams.Count))
                {
                    return null;
                }
                else
                {
                    return arrParams[index];
                }
            }
        }

        /// <summary>
        /// Returns the number of DALParam in the DALParamList.
        /// </summary>
        public int Count
        {
            get
            {
                // A loop from 0 to Count runs no iterations in either case, but a test for Count
                // == 0 misses a list that has never been added to.
                if (arrParams != null)
                {
                    return arrParams.Count;
                }
                else
                {
                    return -1;
                }
            }
        }
    }
}
