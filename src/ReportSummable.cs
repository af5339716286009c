/*
 * ReportSummable is a running total of one of three kinds of value, long, TimeSpan or
 * FixedDecimal, chosen by the Type it is given. Only the field that matches m_Type carries
 * meaning. Assign and Add throw ArgumentException when the kinds do not match. Zero resets all
 * three fields, and Zero(Type) also switches the kind.
 */
using System;

namespace TimeTrackMobile
{
    class ReportSummable
    {
        private Type        m_Type;
        
        /// <summary>
        /// All three fields exist side by side, but Assign and Add change only the one that matches
        /// m_Type.
        /// </summary>
        private long        m_Int64;
        private TimeSpan    m_TimeSpan;
        private FixedDecimal  m_Decimal; 

        internal ReportSummable(Type type)
        {
            m_Type = type;
            m_Decimal = new FixedDecimal();
        }

        protected internal void Zero()
        {
            m_Int64 = 0;
            m_TimeSpan = TimeSpan.Zero;
            // The decimal field is reset through an explicit conversion from the decimal 0.00m.
            m_Decimal = (FixedDecimal)0.00m;
        }

        protected internal void Zero(Type type)
        {
            m_Type = type;
            Zero();
        }

        protected internal void Assign(long Other)
        {
            if (m_Type == typeof(long))
                m_Int64 = Other;
            else
                throw new ArgumentException();
        }

        protected internal void Assign(TimeSpan Other)
        {
            if (m_Type == typeof(TimeSpan))
                m_TimeSpan = Other;
            else
                throw new ArgumentException();
        }

        protected internal void Assign(FixedDecimal Other)
        {
            // A null FixedDecimal is rejected just like a value of the wrong type.
            if ((m_Type == typeof(FixedDecimal)) &&
                (Other != null))
                m_Decimal = Other;
            else
                throw new ArgumentException();
        }

        /// <summary>
        /// Both totals must have the same m_Type; for example, adding 30 minutes to 1 hour gives
        /// 1:30. A type outside the three, such as string, passes the check but adds nothing.
        /// </summary>
        protected internal void Add(ReportSummable Other)
        {
            if ((Other != null) &&
                (m_Type == Other.m_Type))
            {
                if (Other.m_Type == typeof(long))
                    m_Int64 += Other.m_Int64;
                else if (Other.m_Type == typeof(TimeSpan))
                    m_TimeSpan += Other.m_TimeSpan;
                else if (Other.m_Type == typeof(FixedDecimal))
                    m_Decimal += Other.m_Decimal;
            }
            else
                throw new ArgumentException();
        }

        public long ValAsInt64
        {
            get { return m_Int64; }
        }

        public TimeSpan ValAsTimeSpan
        {
            get { return m_TimeSpan; }
        }

        internal FixedDecimal ValAsDecimal
        {
            get { return m_Decimal; }
        }

    }
}
