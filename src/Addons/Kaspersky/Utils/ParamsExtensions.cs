/*
 * Provides typed read and write helpers over interop parameter sets, values and arrays. Each
 * accessor validates its arguments, looks up the named value through GetValueSafely and checks its
 * runtime value type before converting it. Every intermediate wrapper is disposed in a using
 * block. A missing value makes getters return null or 0 and setters do nothing, while a value of
 * another type throws. The Safely setters turn any exception, argument errors included, into a
 * false result.
 */
namespace ELLEDEX.Monitor.Addons.Kaspersky.Utils
{
    using System;
    using System.Collections.Generic;

    using ELLEDEX.Monitor.Addons.Kaspersky.Interop;
    using ValueType = ELLEDEX.Monitor.Addons.Kaspersky.Interop.Types.Profile.ValueType;

    public static class ParamsExtensions
    {
        /// <summary>
        /// Returns 0 both for a missing value and for a stored zero, so callers cannot tell the two
        /// apart; a value that is not an int throws.
        /// </summary>
        public static int GetIntValue(this ManagedParams that, string valueName)
        {
            if (that == null)
            {
                throw new ArgumentNullException("that", "Invalid managed params.");
            }

            if (string.IsNullOrWhiteSpace(valueName))
            {
                throw new ArgumentNullException("valueName", "Invalid value to get from managed params.");
            }

            // The looked-up value and the converted wrapper are both disposed before returning,
            // and only the plain int leaves the method.
            using (var value = that.GetValueSafely(valueName))
            {
                if (value == null)
                {
                    return 0;
                }

                if (value.GetValueType() != ValueType.ValueInt)
                {
                    throw new Exception(string.Format("{0} is not a int value.", valueName));
                }

                using (var intValue = value.ToIntType())
                {
                    return intValue.Get();
                }
            }
        }

        public static string GetStringValue(this ManagedParams that, string valueName)
        {
            if (that == null)
            {
                throw new ArgumentNullException("that", "Invalid managed params.");
            }

            if (string.IsNullOrWhiteSpace(valueName))
            {
                throw new ArgumentNullException("valueName", "Invalid value to get from managed params.");
            }

            using (var value = that.GetValueSafely(valueName))
            {
                if (value == null)
                {
                    return null;
                }

                if (value.GetValueType() != ValueType.ValueString)
                {
                    throw new Exception(string.Format("{0} is not a string value.", valueName));
                }

                using (var stringValue = value.ToStringType())
                {
                    return stringValue.Get();
                }
            }
        }

        public static ManagedArrayValue GetArrayValue(this ManagedParams that, string valueName)
        {
            if (that == null)
            {
                throw new ArgumentNullException("that", "Invalid managed params.");
            }

            if (string.IsNullOrWhiteSpace(valueName))
            {
                throw new ArgumentNullException("valueName", "Invalid value to get from managed params.");
            }

            using (var value = that.GetValueSafely(valueName))
            {
                if (value == null)
                {
                    return null;
                }

                if (value.GetValueType() != ValueType.ValueArray)
                {
                    throw new Exception(string.Format("{0} is not an array value.", valueName));
                }

                // Unlike the other getters, this one does not dispose the converted array wrapper;
                // it hands the wrapper to the caller.
                return value.ToArrayType();
            }
        }

        public static DateTime? GetDateTimeValue(this ManagedParams that, string valueName)
        {
            if (that == null)
            {
                throw new ArgumentNullException("that", "Invalid managed params.");
            }

            if (string.IsNullOrWhiteSpace(valueName))
            {
                throw new ArgumentNullException("valueName", "Invalid value to get from managed params.");
            }

            using (var value = that.GetValueSafely(valueName))
            {
                if (value == null)
                {
                    return null;
                }

                if (value.GetValueType() != ValueType.ValueDateTime)
                {
                    throw new Exception(string.Format("{0} is not a date time value.", valueName));
                }

                using (var dateTimeValue = value.ToDateTimeType())
                {
                    return dateTimeValue.Get() as DateTime?;
                }
            }
        }

        /// <summary>
        /// Returns the nested parameter set stored under valueName, or null when no value by that
        /// name exists.
        /// </summary>
        public static ManagedParams GetParamsValue(this ManagedParams that, string valueName)
        {
            if (that == null)
            {
                throw new ArgumentNullException("that", "Invalid managed params.");
            }

            if (string.IsNullOrWhiteSpace(valueName))
            {
                throw new ArgumentNullException("valueName", "Invalid value to get from managed params.");
            }

            using (var value = that.GetValueSafely(valueName))
            {
                if (value == null)
                {
                    return null;
                }

                if (value.GetValueType() != ValueType.ValueParams)
                {
                    throw new Exception(string.Format("{0} is not a params value.", valueName));
                }

                using (var paramsValue = value.ToParamsType())
                {
                    return paramsValue.GetValue();
                }
            }
        }

        /// <summary>
        /// Writes only into a value that already exists with int type. A missing name is silently
        /// ignored and nothing is created.
        /// </summary>
        public static void SetIntValue(this ManagedParams that, string valueName, int value)
        {
            if (that == null)
            {
                throw new ArgumentNullException("that", "Invalid managed params.");
            }

            if (string.IsNullOrWhiteSpace(valueName))
            {
                throw new ArgumentNullException("valueName", "Invalid value to get from managed params.");
            }

            using (var _value = that.GetValueSafely(valueName))
            {
                if (_value == null)
                {
                    return;
                }

                if (_value.GetValueType() != ValueType.ValueInt)
                {
                    throw new Exception(string.Format("{0} is not a int value.", valueName));
                }

                using (var intValue = _value.ToIntType())
                {
                    intValue.Set(value);
                }
            }
        }

        /// <summary>
        /// Returns false on any exception, including null arguments or a wrong value type. A
        /// missing value still returns true, because SetIntValue then does nothing.
        /// </summary>
        public static bool SetIntValueSafely(this ManagedParams that, string valueName, int value)
        {
            try
            {
                SetIntValue(that, valueName, value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Overwrites elements 0 to value.Count-1 one by one with SetAt, and later elements keep
        /// their old contents. For an existing array of 5 and a list of 2, indices 0 and 1 change
        /// and indices 2 to 4 stay.
        /// </summary>
        public static void SetArrayValue(this ManagedParams that, string valueName, List<ManagedValue> value)
        {
            if (that == null)
            {
                throw new ArgumentNullException("that", "Invalid managed params.");
            }

            if (string.IsNullOrWhiteSpace(valueName))
            {
                throw new ArgumentNullException("valueName", "Invalid value to get from managed params.");
            }

            using (var _value = that.GetValueSafely(valueName))
            {
                if (_value == null)
                {
                    return;
                }

                if (_value.GetValueType() != ValueType.ValueArray)
                {
                    throw new Exception(string.Format("{0} is not a array value.", valueName));
                }

                using (var arrayValue = _value.ToArrayType())
                {
                    for (int i = 0; i < value.Count; i++)
                    {
                        arrayValue.SetAt(i, value[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false on any exception, which includes a null list, because SetArrayValue reads
        /// value.Count.
        /// </summary>
        public static bool SetArrayValueSafely(this ManagedParams that, string valueName, List<ManagedValue> value)
        {
            try
            {
                SetArrayValue(that, valueName, value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Follows the same rules as SetIntValue: only an existing string value is written, and a
        /// missing one is ignored.
        /// </summary>
        public static void SetStringValue(this ManagedParams that, string valueName, string value)
        {
            if (that == null)
            {
                throw new ArgumentNullException("that", "Invalid managed params.");
            }

            if (string.IsNullOrWhiteSpace(valueName))
            {
                throw new ArgumentNullException("valueName", "Invalid value to get from managed params.");
            }

            using (var _value = that.GetValueSafely(valueName))
            {
                if (_value == null)
                {
                    return;
                }

                if (_value.GetValueType() != ValueType.ValueString)
                {
                    throw new Exception(string.Format("{0} is not a string value.", valueName));
                }

                using (var stringValue = _value.ToStringType())
                {
                    stringValue.Set(value);
                }
            }
        }

        public static bool SetStringValueSafely(this ManagedParams that, string valueName, string value)
        {
            try
            {
                SetStringValue(that, valueName, value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Converts a single value that is itself a parameter set; a value of any other type throws
        /// instead of returning null.
        /// </summary>
        public static ManagedParams GetParamsValue(this ManagedValue that)
        {
            if (that == null)
            {
                throw new ArgumentNullException("that", "Invalid managed value.");
            }

            if (that.GetValueType() != ValueType.ValueParams)
            {
                throw new Exception("Managed value is not a valid params value.");
            }

            using (var paramsValue = that.ToParamsType())
            {
                return paramsValue?.GetValue();
            }
        }

        /// <summary>
        /// Valid indices run from 0 to GetSize()-1. With size 3, index 3 fails the second check and
        /// -1 fails the first; with size 0, every index fails.
        /// </summary>
        public static ManagedParams GetParamsValue(this ManagedArrayValue that, int index)
        {
            if (that == null)
            {
                throw new ArgumentNullException("that", "Invalid managed array value.");
            }

            if (index < 0)
            {
                throw new IndexOutOfRangeException("Index cannot be negative.");
            }

            if (index > that.GetSize() - 1)
            {
                throw new IndexOutOfRangeException("Index cannot be greater than array size.");
            }

            // An element whose type is not params throws, naming the index in the message.
            using (var value = that.GetAt(index))
            {
                if (value.GetValueType() != ValueType.ValueParams)
                {
                    throw new Exception(string.Format("Value at index {0} is not a valid params value.", index));
                }

                using (var paramsValue = value.ToParamsType())
                {
                    return paramsValue.GetValue();
                }
            }
        }
    }
}
