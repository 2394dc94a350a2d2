/*
 * Stand-in for SQL Server Compact's command parameters and their collection (see SqlCeCommand for
 * how they are bound and carried back).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace System.Data.SqlServerCe
{
    public class SqlCeParameter
    {
        /// <summary>
        /// ParameterName is an internal read-only field here, unlike SQL Server Compact's
        /// parameter, where it is a public property that can be set.
        /// </summary>
        internal readonly string ParameterName;
        internal readonly SqlDbType SqlDbType;

        public SqlCeParameter(string name, SqlDbType type)
        {
            ParameterName = name;
            SqlDbType = type;
            Direction = ParameterDirection.Input;
        }

        /// <summary>
        /// The size is dropped in this stub, unlike SQL Server Compact's parameter, which keeps it
        /// in its Size property.
        /// </summary>
        public SqlCeParameter(string name, SqlDbType type, int size) : this(name, type)
        {
        }

        public ParameterDirection Direction { get; set; }

        public object Value { get; set; }

        internal object EngineValue()
        {
            if (Value == null || Value is DBNull)
            {
                return DBNull.Value;
            }
            switch (SqlDbType)
            {
                case SqlDbType.BigInt:
                case SqlDbType.Int:
                case SqlDbType.SmallInt:
                case SqlDbType.TinyInt:
                    try
                    {
                        return Convert.ToInt64(Value, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException e)
                    {
                        throw new SqlCeException("Failed to convert parameter value from a String to a Int64.", e);
                    }
                case SqlDbType.Binary:
                case SqlDbType.VarBinary:
                case SqlDbType.Image:
                    if (!(Value is byte[]))
                    {
                        throw new SqlCeException("Failed to convert parameter value from a " + Value.GetType().Name + " to a Byte[].", null);
                    }
                    return Value;
                default:
                    return Value;
            }
        }
    }

    public class SqlCeParameterCollection
    {
        internal readonly List<SqlCeParameter> Items = new List<SqlCeParameter>();

        public SqlCeParameter Add(string name, SqlDbType type)
        {
            return Add(new SqlCeParameter(name, type));
        }

        public SqlCeParameter Add(string name, SqlDbType type, int size)
        {
            return Add(new SqlCeParameter(name, type, size));
        }

        public SqlCeParameter Add(SqlCeParameter parameter)
        {
            Items.Add(parameter);
            return parameter;
        }

        public SqlCeParameter this[string name]
        {
            get
            {
                SqlCeParameter found = Items.Find(p => p.ParameterName == name);
                if (found == null)
                {
                    throw new IndexOutOfRangeException("No parameter named " + name + ".");
                }
                return found;
            }
        }

        internal int CarryOut(DataRow first, int count)
        {
            foreach (SqlCeParameter parameter in Items)
            {
                string column = parameter.ParameterName.TrimStart('@');
                if (parameter.Direction == ParameterDirection.ReturnValue)
                {
                    parameter.Value = count;
                }
                else if (parameter.Direction != ParameterDirection.Input && first != null && first.Table.Columns.Contains(column))
                {
                    parameter.Value = first[column];
                }
            }
            return count;
        }
    }
}
