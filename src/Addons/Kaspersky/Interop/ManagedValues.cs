/*
 * Six typed value wrappers derive from ManagedValue and share one disposal pattern. On an explicit
 * Dispose, each first runs its own InternalDispose and then, in a finally block, the base
 * Dispose(true), which releases the base pointer and clears it. With false, only the base is
 * called, and it releases nothing. Each class keeps its own private typed pointer next to the base
 * pointer.
 */
namespace ELLEDEX.Monitor.Addons.Kaspersky.Interop
{
    using System;
    using System.Runtime.ExceptionServices;

    public partial class ManagedParamsValue : ManagedValue, IDisposable
    {
        /// <summary>
        /// On .NET Framework this attribute lets this method's exception handling see
        /// corrupted-state exceptions, such as access violations raised in native code.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool isUserCall)
        {
            if (isUserCall)
            {
                try
                {
                    this.InternalDispose();
                }
                finally
                {
                    // Because this runs in finally, the base pointer is released even when
                    // InternalDispose throws; that exception still propagates afterwards.
                    base.Dispose(true);
                }
            }
            else
            {
                // A false call reaches only the base, which touches nothing native.
                base.Dispose(false);
            }
        }

        /// <summary>
        /// This has the same name as the base class's internal field. Inside this class the name
        /// means this typed pointer, while the base Dispose releases only its own field.
        /// </summary>
        private unsafe KLPAR.ParamsValue* m_unmanagedValue;
    }

    public partial class ManagedIntValue : ManagedValue, IDisposable
    {
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool isUserCall)
        {
            if (isUserCall)
            {
                try
                {
                    // Same order as in ManagedParamsValue: this class's own cleanup first, the
                    // base release last.
                    this.InternalDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private unsafe KLPAR.IntValue* m_unmanagedValue;
    }

    public partial class ManagedBoolValue : ManagedValue, IDisposable
    {
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool isUserCall)
        {
            if (isUserCall)
            {
                try
                {
                    this.InternalDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private unsafe KLPAR.BoolValue* m_unmanagedValue;
    }

    public partial class ManagedArrayValue : ManagedValue, IDisposable
    {
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool isUserCall)
        {
            if (isUserCall)
            {
                try
                {
                    this.InternalDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private unsafe KLPAR.ArrayValue* m_unmanagedValue;
    }

    public partial class ManagedStringValue :ManagedValue, IDisposable
    {
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool isUserCall)
        {
            if (isUserCall)
            {
                try
                {
                    this.InternalDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private unsafe KLPAR.StringValue* m_unmanagedValue;
    }

    public partial class ManagedDateTimeValue : ManagedValue, IDisposable
    {
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool isUserCall)
        {
            if (isUserCall)
            {
                try
                {
                    this.InternalDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// This typed pointer is kept apart from ManagedValue's field, as in the other wrappers.
        /// </summary>
        private unsafe KLPAR.DateTimeValue* m_unmanagedValue;
    }
}
