/*
 * Describes the att table for the shared TableBase machinery: SQL text for listing all rows or the
 * rows of one cli_nr, for fetching one list row by nr, for inserting a blank row tied to a cli_nr,
 * and for drop-down items. The LIST_ constants are column positions in the list query, and the
 * EDIT_ constants index the full edit result set. ListCreateDataRow builds list rows from the list
 * query, and ListUpdateDataRow refreshes a row after editing by mapping EDIT_ columns onto LIST_
 * cells. Each SQL builder clears and reuses the inherited m_tmpstr.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace TimeTrackMobile
{
    internal class TableAtt : TableBase
    {
        /// <summary>
        /// These positions follow the column order of m_ListSelectCommandBase: name is 0 and
        /// country is 7. nr, at 8, is the key that ListCreateDataRow reads.
        /// </summary>
        internal const ushort LIST_NAME = 0;
        internal const ushort LIST_PHONE = 1;
        internal const ushort LIST_MOBPHONE = 2;
        internal const ushort LIST_PHONE2 = 3;
        internal const ushort LIST_ADR1 = 4;
        internal const ushort LIST_ADR2 = 5;
        internal const ushort LIST_PADR = 6;
        internal const ushort LIST_COUNTRY = 7;

        /// <summary>
        /// Each value is the previous one plus one, so the ordinals must follow the column order of
        /// the edit result set: NR is 0, CODE is 4, C_EXTRA9 is 14, NAME is 17, PHONE is 28,
        /// MOBPHONE is 31 and EXTRA is 47. Inserting a constant shifts every later ordinal.
        /// </summary>
        internal const ushort EDIT_NR = 0;
        internal const ushort EDIT_TS = EDIT_NR + 1;
        internal const ushort EDIT_REC_STATE = EDIT_TS + 1;
        internal const ushort EDIT_SRVNR = EDIT_REC_STATE + 1;
        internal const ushort EDIT_CODE = EDIT_SRVNR + 1;
        internal const ushort EDIT_C_EXTRA0 = EDIT_CODE + 1;
        internal const ushort EDIT_C_EXTRA1 = EDIT_C_EXTRA0 + 1;
        internal const ushort EDIT_C_EXTRA2 = EDIT_C_EXTRA1 + 1;
        internal const ushort EDIT_C_EXTRA3 = EDIT_C_EXTRA2 + 1;
        internal const ushort EDIT_C_EXTRA4 = EDIT_C_EXTRA3 + 1;
        internal const ushort EDIT_C_EXTRA5 = EDIT_C_EXTRA4 + 1;
        internal const ushort EDIT_C_EXTRA6 = EDIT_C_EXTRA5 + 1;
        internal const ushort EDIT_C_EXTRA7 = EDIT_C_EXTRA6 + 1;
        internal const ushort EDIT_C_EXTRA8 = EDIT_C_EXTRA7 + 1;
        internal const ushort EDIT_C_EXTRA9 = EDIT_C_EXTRA8 + 1;
        internal const ushort EDIT_ATTNR = EDIT_C_EXTRA9 + 1;
        internal const ushort EDIT_CLI_NR = EDIT_ATTNR + 1;
        internal const ushort EDIT_NAME = EDIT_CLI_NR + 1;
        internal const ushort EDIT_TITLE = EDIT_NAME + 1;
        internal const ushort EDIT_DEP = EDIT_TITLE + 1;
        internal const ushort EDIT_ADR1 = EDIT_DEP + 1;
        internal const ushort EDIT_ADR2 = EDIT_ADR1 + 1;
        internal const ushort EDIT_PADR = EDIT_ADR2 + 1;
        internal const ushort EDIT_STATE = EDIT_PADR + 1;
        internal const ushort EDIT_ZIP = EDIT_STATE + 1;
        internal const ushort EDIT_COUNTRY = EDIT_ZIP + 1;
        internal const ushort EDIT_EMAIL = EDIT_COUNTRY + 1;
        internal const ushort EDIT_URL = EDIT_EMAIL + 1;
        internal const ushort EDIT_PHONE = EDIT_URL + 1;
        internal const ushort EDIT_PHONE2 = EDIT_PHONE + 1;
        internal const ushort EDIT_FAX = EDIT_PHONE2 + 1;
        internal const ushort EDIT_MOBPHONE = EDIT_FAX + 1;
        internal const ushort EDIT_USER0 = EDIT_MOBPHONE + 1;
        internal const ushort EDIT_USER1 = EDIT_USER0 + 1;
        internal const ushort EDIT_USER2 = EDIT_USER1 + 1;
        internal const ushort EDIT_USER3 = EDIT_USER2 + 1;
        internal const ushort EDIT_USER4 = EDIT_USER3 + 1;
        internal const ushort EDIT_USER5 = EDIT_USER4 + 1;
        internal const ushort EDIT_USER6 = EDIT_USER5 + 1;
        internal const ushort EDIT_USERCODE = EDIT_USER6 + 1;
        internal const ushort EDIT_COMMENT = EDIT_USERCODE + 1;
        internal const ushort EDIT_MODIFIEDBY = EDIT_COMMENT + 1;
        internal const ushort EDIT_DISABLED = EDIT_MODIFIEDBY + 1;
        internal const ushort EDIT_INVOICEATTENTION = EDIT_DISABLED + 1;
        internal const ushort EDIT_DOC1 = EDIT_INVOICEATTENTION + 1;
        internal const ushort EDIT_DOC2 = EDIT_DOC1 + 1;
        internal const ushort EDIT_DOC3 = EDIT_DOC2 + 1;
        internal const ushort EDIT_EXTRA = EDIT_DOC3 + 1;

        /// <summary>
        /// Edit column ordinals by name (the EDIT_ values above).
        /// </summary>
        internal static class COL
        {
            /// <summary>
            /// Resolves to EDIT_NAME, which is 17.
            /// </summary>
            internal const ushort Caption = EDIT_NAME;
        }

        /// <summary>
        /// These match the column order of DBListItemSelectCommand, with nr at 0 and name at 1.
        /// </summary>
        internal const ushort DBLISTITEM_ATT_NR = 0;
        internal const ushort DBLISTITEM_ATT_NAME = 1;

        /// <summary>
        /// nr must stay last because ListCreateDataRow takes the key from the final column; the
        /// eight columns before it line up with LIST_NAME through LIST_COUNTRY.
        /// </summary>
        string m_ListSelectCommandBase = "SELECT name, phone, mobphone, phone2, adr1, adr2, padr, country, nr FROM att";

        internal TableAtt() : base(@"att")
        {
            this.Caption = Properties.Resources.lblAtt;
        }

        #region Listing
        internal override void ListCreateDrawRows(RecordList recordList)
        {
            const ushort listRowHeight = 30;
            const ushort baseWidth = 460;
            const ushort subWidth = 500;
            const ushort localizeableWidth = 490;

            // Four draw rows of two cells each lay out the eight list columns in pairs:
            // name/phone, mobphone/phone2, adr1/adr2 and padr/country. Only the first row passes
            // true to AddDrawRow, and only its first cell passes 10 instead of listRowHeight.
            RecordList.DrawRow row = recordList.AddDrawRow(true, 2); // number of cells refer to the dataRow
            row.AddCell(new RecordList.DrawCellTableColumn(LIST_NAME, 10, baseWidth));
            row.AddCell(new RecordList.DrawCellTableColumn(LIST_PHONE, subWidth, localizeableWidth));

            row = recordList.AddDrawRow(false, 2); // number of cells refer to the dataRow
            row.AddCell(new RecordList.DrawCellTableColumn(LIST_MOBPHONE, listRowHeight, baseWidth));
            row.AddCell(new RecordList.DrawCellTableColumn(LIST_PHONE2, subWidth, localizeableWidth));

            row = recordList.AddDrawRow(false, 2); // number of cells refer to the dataRow
            row.AddCell(new RecordList.DrawCellTableColumn(LIST_ADR1, listRowHeight, baseWidth));
            row.AddCell(new RecordList.DrawCellTableColumn(LIST_ADR2, subWidth, localizeableWidth));

            row = recordList.AddDrawRow(false, 2); // number of cells refer to the dataRow
            row.AddCell(new RecordList.DrawCellTableColumn(LIST_PADR, listRowHeight, baseWidth));
            row.AddCell(new RecordList.DrawCellTableColumn(LIST_COUNTRY, subWidth, localizeableWidth));
        }

        /// <summary>
        /// Create select command to list table.
        /// </summary>
        internal override string ListSelTextCmd(long GroupPK)
        {
            m_tmpstr.Length = 0;
            m_tmpstr.Append(m_ListSelectCommandBase);
            // A negative GroupPK lists every row. GroupPK 5 gives "SELECT name, ..., nr FROM att
            // WHERE cli_nr=5 ORDER BY name".
            if (GroupPK >= 0)
                m_tmpstr.AppendFormat(" WHERE cli_nr={0}", GroupPK);
            m_tmpstr.Append(" ORDER BY name");
            return (m_tmpstr.ToString());
        }

        /// <summary>
        /// "name" and PK must come as fixed columns respectivly 0 and last, rest is inbetweem
        /// </summary>
        internal override string ListSelectCommandPK(long PrimaryKey)
        {
            m_tmpstr.Length = 0;
            // PrimaryKey 42 gives the base select followed by " WHERE nr=42", with no ordering
            // since at most one row matches.
            m_tmpstr.AppendFormat("{0} WHERE nr={1}", m_ListSelectCommandBase, PrimaryKey);
            return (m_tmpstr.ToString());
        }

        internal override string InsertCommand()
        {
            m_tmpstr.Length = 0;
            // With no DefaultValues the result is an empty string. Otherwise DefaultValues[0] must
            // be a boxed long, or the unboxing cast throws InvalidCastException. For example, {7L}
            // gives "INSERT INTO att (name, cli_nr) VALUES('',7)".
            if (DefaultValues != null)
            {
                m_tmpstr.AppendFormat("INSERT INTO {0} (name, cli_nr) VALUES('',{1})",
                    m_Name, (long)DefaultValues[0]);
            }
            return (m_tmpstr.ToString());
        }
        #endregion // Listing

        /// <summary>
        /// Create a list row from the listed columns; the last column holds the PK.
        /// </summary>
        internal override RecordList.DataRow ListCreateDataRow(RecordList recordList, SqlCeResultSet ResultSet)
        {
            // With the nine list columns FieldCount is 9, so qtyCols is 8: column 8 supplies the
            // key, and the loop copies columns 0 to 7. A DBNull value becomes an empty string
            // through ToString.
            int qtyCols = ResultSet.FieldCount - 1;
            RecordList.DataRow dataRow = new RecordList.DataRow(recordList, qtyCols, ResultSet.GetInt64(qtyCols));
            for (int colNr = 0; colNr <= LIST_COUNTRY; colNr++)
                dataRow[colNr] = new RecordList.DataCell(ResultSet.GetValue(colNr).ToString());
            return (dataRow);
        }

        internal override void ListUpdateDataRow(RecordList.DataRow dataRow, SqlCeResultSet editRS)
        {
            // Each edit ordinal is copied into its list cell, for example EDIT_PHONE (28) into
            // LIST_PHONE (1).
            dataRow[LIST_NAME].Str = editRS[EDIT_NAME].ToString();
            dataRow[LIST_PHONE].Str = editRS[EDIT_PHONE].ToString();
            dataRow[LIST_MOBPHONE].Str = editRS[EDIT_MOBPHONE].ToString();
            dataRow[LIST_PHONE2].Str = editRS[EDIT_PHONE2].ToString();
            dataRow[LIST_ADR1].Str = editRS[EDIT_ADR1].ToString();
            dataRow[LIST_ADR2].Str = editRS[EDIT_ADR2].ToString();
            dataRow[LIST_PADR].Str = editRS[EDIT_PADR].ToString();
            dataRow[LIST_COUNTRY].Str = editRS[EDIT_COUNTRY].ToString();
        }

        #region Record Editing
        protected override FormEditBase GetForm(SqlCeResultSet ResultSet)
        {
            // The form is created once per table object and then reused; TableBase.DisposeForm
            // sets m_Form back to null, so the next call builds a fresh form.
            if(m_Form == null) {
                m_Form = new FormEditAtt(ResultSet);
            }
            return m_Form;
        }

        /// <summary>
        /// Convert att nr to a database value; null or a negative nr gives DBNull.
        /// </summary>
        internal static object GetAttNrDBValue(object attNr)
        {
            // Only a value of type long is checked for sign. -1L gives DBNull and 12L is returned
            // as it is, while an int -1 is returned unchanged.
            if(attNr == null || Convert.IsDBNull(attNr) || (attNr.GetType() == typeof(long) && (long)attNr < 0)) {
                return DBNull.Value;
            }
            else {
                return attNr;
            }
        }
        #endregion // Record Editing

        #region DBListItems
        internal string DBListItemSelectCommand(long CliNr)
        {
            m_tmpstr.Length = 0;
            // CliNr 3 gives "SELECT nr, name FROM att WHERE cli_nr=3 ORDER BY name".
            m_tmpstr.AppendFormat("SELECT nr, name FROM {0} WHERE cli_nr={1} ORDER BY name", m_Name, CliNr);
            return (m_tmpstr.ToString());
        }
        #endregion // DBListItems
    }
}
