/*
 * ReporterException carries a caller-supplied message, and four subclasses each carry a fixed
 * message for one kind of reporter failure, so callers can catch them all through the base type or
 * one kind by its own type.
 */
using System;

namespace TimeTrackMobile
{
    class ReporterException : Exception
    {
        internal ReporterException(string Msg) : base(Msg)
        {
        }
    }

    /// <summary>
    /// Each subclass takes no arguments and passes its own fixed message to the base constructor.
    /// </summary>
    class ReporterProviderException : ReporterException
    {
        internal ReporterProviderException() :
                base("Name, report provider and/or columns are invalid.")
        {
        }
    }

    class ReporterIOException : ReporterException
    {
        internal ReporterIOException() :
                base("Reporter xml I/O error.")
        {

        }
    }

    class ReporterSelectException : ReporterException
    {
        internal ReporterSelectException() :
                base("Report SELECT command null or invalid.")
        {

        }
    }

    class ReporterStreamException : ReporterException
    {
        internal ReporterStreamException() :
                base("Output report stream is not writable.")
        {

        }
    }
}
