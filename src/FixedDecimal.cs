/*
 * Wraps a decimal that is rounded to a shared number of places each time it is set, so every
 * constructor, cast and operator result is rounded. Scale is static and starts at 2. Changing it
 * affects later assignments in all instances but does not re-round values already stored. Implicit
 * casts from decimal, double and long let plain numbers mix with the operators. Parse falls back
 * to zero.
 */
using System;
using System.Globalization;

namespace TimeTrackMobile
{
    class FixedDecimal
    {
        // Instance

        private decimal m_Value;

        internal FixedDecimal()
        {
            Value = 0.00m;
        }

        internal FixedDecimal(decimal NewValue)
        {
            Value = NewValue;
        }

        internal FixedDecimal(double NewValue)
        {
            // A double that is NaN, infinite or out of decimal range throws OverflowException at
            // this cast, before any rounding.
            Value = (decimal)NewValue;
        }

        internal FixedDecimal(long NewValue)
        {
            Value = (decimal)NewValue;
        }

        /// <summary>
        /// Decimal.Round rounds midpoints to even, so at scale 2, 1.005 becomes 1.00 and 1.015
        /// becomes 1.02.
        /// </summary>
        static private int m_Scale = 2;

        internal decimal Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = Decimal.Round(value, m_Scale);
            }
        }

        internal static int Scale
        {
            get
            {
                return m_Scale;
            }
            set
            {
                m_Scale = value;
            }
        }

        // Operators

        public static FixedDecimal operator +(FixedDecimal d1, FixedDecimal d2)
        {
            // Each operator goes back through the implicit decimal cast, so the result is rounded
            // again at the current scale.
            return (FixedDecimal)(d1.Value + d2.Value);
        }

        public static FixedDecimal operator -(FixedDecimal d1, FixedDecimal d2)
        {
            return (FixedDecimal)(d1.Value - d2.Value);
        }

        public static FixedDecimal operator *(FixedDecimal d1, FixedDecimal d2)
        {
            // The product is exact first and rounded once: 1.25 * 1.25 = 1.5625 is stored as 1.56.
            return (FixedDecimal)(d1.Value * d2.Value);
        }

        public static FixedDecimal operator /(FixedDecimal d1, FixedDecimal d2)
        {
            // A divisor whose value is zero throws DivideByZeroException.
            return (FixedDecimal)(d1.Value / d2.Value);
        }

        // Local casts

        public static implicit operator FixedDecimal(decimal decval)
        {
            return (new FixedDecimal(decval));
        }

        public static implicit operator FixedDecimal(double dval)
        {
            return (new FixedDecimal(dval));
        }

        public static implicit operator FixedDecimal(long ival)
        {
            return (new FixedDecimal(ival));
        }

        // Cast to decimal

        public static implicit operator decimal(FixedDecimal fdval)
        {
            return (fdval.Value);
        }

        // Formatting and parsing

        public override string ToString()
        {
            // Round does not add trailing zeros: new FixedDecimal() shows 0.00, but 1.5m shows
            // 1.5.
            return m_Value.ToString();
        }

        internal string ToString(string format)
        {
            return m_Value.ToString(format);
        }

        internal string ToString(string format, IFormatProvider provider)
        {
            return m_Value.ToString(format, provider);
        }

        /// <summary>
        /// Returns zero when FieldBase.HasData rejects the text or when the text is not a number.
        /// Other errors from Decimal.Parse, such as OverflowException, are not caught.
        /// </summary>
        internal static FixedDecimal Parse(string s, NumberStyles style, IFormatProvider provider)
        {
            try
            {
                if (FieldBase.HasData(s))
                    return new FixedDecimal(Decimal.Parse(s, style, provider));
            }
            catch (FormatException)
            {
            }
            return (FixedDecimal)0.00m;
        }
    }
}
