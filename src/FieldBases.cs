/*
 * Connects form controls to columns of an SQL Server Compact result set. Each field object keeps a
 * column ordinal and a control, reads from the schema whether that column accepts null, and on
 * Bind adds a binding from the control property named by BindProperty to that column of a
 * ResultSetView. Subclasses set format and parse handlers in their constructors, before Bind
 * attaches them, to convert between stored values and control text, clamp numbers to a range or
 * map a cleared date to DBNull. CheckRequired uses each subclass's ControlDBValAsString to refuse
 * an empty control for a non-null column. The culture and pattern settings are static and shared
 * by every field.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using System.Globalization;
using Microsoft.WindowsCE.Forms;

namespace TimeTrackMobile
{
	internal abstract class FieldBase
	{
		protected ushort m_Ordinal;
		protected Control m_Control;
		private bool m_AllowDBNull;
		/// <summary>
		/// The currency and date handlers read this at conversion time, so a change applies to
		/// existing bindings on their next format or parse.
		/// </summary>
		protected static CultureInfo m_CultureInfo = CultureInfo.CurrentCulture;
		protected ConvertEventHandler m_FormatHandler;
		protected ConvertEventHandler m_ParseHandler;

		internal static CultureInfo CultureInfo
		{
			get
			{
				return m_CultureInfo;
			}
			set
			{
				m_CultureInfo = value;
			}
		}

		/// <summary>
		/// Also routes the control's GotFocus to FormBase.Ctrl_GotFocus. The schema row at Ordinal
		/// supplies AllowDBNull, so Ordinal must be a valid column index of RS.
		/// </summary>
		protected FieldBase(ushort Ordinal, Control Control, SqlCeResultSet RS)
		{
			m_Ordinal = Ordinal;
			m_Control = Control;
			Control.GotFocus += new System.EventHandler(FormBase.Ctrl_GotFocus);
			m_FormatHandler = null;
			m_ParseHandler = null;
			DataTable dt = RS.GetSchemaTable();
			DataRow dr = dt.Rows[m_Ordinal];
			m_AllowDBNull = (bool)dr["AllowDBNull"];
		}

		protected static void SetCtrlMode(TextBox Control, InputMode Mode)
		{
			InputModeEditor.SetInputMode(Control, Mode);
		}

		/// <summary>
		/// Only the space character counts as blank: null, '' and '   ' give false, while ' a' or a
		/// lone tab give true.
		/// </summary>
		internal static bool HasData(string text)
		{
			bool result = (text != null);
			if (result)
			{
				result = false;
				int len = text.Length;
				for (int i = 0; i < len; i++)
				{
					if (text[i] != ' ')
					{
						result = true;
						break;
					}
				}
			}
			return result;
		}

		internal abstract string ControlDBValAsString();

		internal bool CheckRequired()
		{
			return CheckRequired(ControlDBValAsString());
		}

		protected bool CheckRequired(string controlText)
		{
			// A column that allows null always passes. Otherwise blank text shows a message naming
			// the control and moves focus to it.
			bool ret = (m_AllowDBNull ? true : HasData(controlText));
			if (!ret)
			{
				MessageBox.Show(string.Format(Properties.Resources.ttctrlDataRequiredWithField, m_Control.Name));
				m_Control.Focus();
			}
			return ret;
		}

		/// <summary>
		/// Name of the control property the binding targets; list, combo and picker fields override
		/// it.
		/// </summary>
		protected virtual string BindProperty()
		{
			return "Text";
		}

		/// <summary>
		/// Handlers must be set before this call, because they are attached only here.
		/// </summary>
		internal void Bind(ResultSetView RSView)
		{
			FieldBinding myFieldBinding = new FieldBinding(this, BindProperty(), RSView, RSView.Columns[m_Ordinal]);
			if (m_FormatHandler != null)
			{
				myFieldBinding.Format += m_FormatHandler;
			}
			if (m_ParseHandler != null)
			{
				myFieldBinding.Parse += m_ParseHandler;
			}
			m_Control.DataBindings.Add(myFieldBinding);
		}

		/// <summary>
		/// Clears every binding on the control, not only the one Bind added.
		/// </summary>
		internal void UnBind()
		{
			if (m_Control != null)
			{
				m_Control.DataBindings.Clear();
			}
		}
	}

	internal class FieldTextBoxOverrideMaxlength : FieldBase
	{
		internal FieldTextBoxOverrideMaxlength(ushort Ordinal, TextBox Control, int MaxLength, SqlCeResultSet ResultSet)
			: base(Ordinal, Control, ResultSet)
		{
			// The caller supplies the limit here, whereas FieldTextBox takes it from the column
			// metadata.
			Control.MaxLength = MaxLength;
			SetCtrlMode(Control, InputMode.Text);
		}

		#region override methodes

		internal override string ControlDBValAsString()
		{
			return m_Control.Text;
		}

		#endregion
	}

	internal class FieldTextBox : FieldTextBoxOverrideMaxlength
	{
		/// <summary>
		/// The column's metadata MaxLength, cast to int, becomes the text box limit.
		/// </summary>
		internal FieldTextBox(ushort Ordinal, TextBox Control, SqlCeResultSet ResultSet)
			: base(Ordinal, Control, (int)ResultSet.GetSqlMetaData(Ordinal).MaxLength, ResultSet)
		{
			SetCtrlMode(Control, InputMode.Text);
		}

		#region override methodes

		internal override string ControlDBValAsString()
		{
			return m_Control.Text;
		}

		#endregion
	}

	internal class FieldListBox : FieldBase
	{
		internal FieldListBox(ushort Ordinal, ListBox Control, SqlCeResultSet ResultSet)
			: base(Ordinal, Control, ResultSet) { }

		#region override methodes

		protected override string BindProperty()
		{
			return "SelectedIndex";
		}

		internal override string ControlDBValAsString()
		{
			return ((ListBox)m_Control).Text;
		}

		#endregion
	}

	internal class FieldComboListSelectedIndex : FieldBase
	{
		internal FieldComboListSelectedIndex(ushort Ordinal, ComboList Control, SqlCeResultSet ResultSet)
			: base(Ordinal, Control, ResultSet) { }

		#region override methodes

		protected override string BindProperty()
		{
			return "SelectedIndex";
		}

		internal override string ControlDBValAsString()
		{
			ComboList combo = (ComboList)m_Control;
			// No selection (-1) gives empty text, so a required column fails CheckRequired.
			if (combo.SelectedIndex >= 0)
				return combo.SelectedIndex.ToString();
			else
				return string.Empty;
		}

		#endregion
	}

	internal class FieldComboListSelectedValue : FieldBase
	{
		internal FieldComboListSelectedValue(ushort Ordinal, ComboList Control, SqlCeResultSet ResultSet)
			: base(Ordinal, Control, ResultSet) { }

		#region override methodes

		protected override string BindProperty()
		{
			return "SelectedValue";
		}

		internal override string ControlDBValAsString()
		{
			ComboList combo = (ComboList)m_Control;
			if (combo.SelectedValue != null)
				return combo.SelectedValue.ToString();
			else
				return string.Empty;
		}

		#endregion
	}

	internal class FieldComboListInt64Tag : FieldBase
	{
		internal FieldComboListInt64Tag(ushort Ordinal, ComboList Control, SqlCeResultSet ResultSet)
			: base(Ordinal, Control, ResultSet)
		{
			// Tag starts as a long of -1.
			Control.Tag = (long)(-1);
		}

		#region override methodes

		protected override string BindProperty()
		{
			return "DBKey";
		}

		internal override string ControlDBValAsString()
		{
			// Emptiness is judged by DBKey, but the text returned is the Tag value.
			if (((ComboList)m_Control).DBKey < 0)
				return string.Empty;
			else
				return m_Control.Tag.ToString();
		}

		#endregion
	}

	internal class FieldCurrency : FieldBase
	{
		/// <summary>
		/// Default standard currency format; the static setter changes the pattern for every
		/// currency field at once.
		/// </summary>
		protected static string m_CurrencyPattern = "c";
		/// <summary>
		/// A single handler is shared by all currency fields, since Format is static and reads only
		/// static settings.
		/// </summary>
		private static ConvertEventHandler m_StaticFormatHandler = new ConvertEventHandler(Format);

		internal static string CurrencyPattern
		{
			get
			{
				return m_CurrencyPattern;
			}
			set
			{
				m_CurrencyPattern = value;
			}
		}

		// Constructor.
		internal FieldCurrency(ushort Ordinal, TextBox Control, SqlCeResultSet ResultSet)
			: base(Ordinal, Control, ResultSet)
		{
			m_FormatHandler = m_StaticFormatHandler;
			m_ParseHandler = new ConvertEventHandler(Parse);
			SqlMetaData md = ResultSet.GetSqlMetaData(m_Ordinal);
			// The limit is the column precision plus three characters; precision 10 allows 13.
			Control.MaxLength = md.Precision + 3;
			SetCtrlMode(Control, InputMode.Numeric);
		}

		// This method formats the currency value.
		private static void Format(object sender, ConvertEventArgs cevent)
		{
			// The method converts only to string type. Test this using the DesiredType.
			if (cevent.DesiredType == typeof(string))
			{
				// Format only runs for string targets. A DBNull value shows as empty text.
				if (cevent.Value is DBNull)
				{
					cevent.Value = string.Empty;
					return;
				}
				// A non-null value is cast to decimal, converted to FixedDecimal and formatted
				// with the shared pattern and culture.
				FixedDecimal d = (FixedDecimal)(decimal)cevent.Value;
				cevent.Value = d.ToString(m_CurrencyPattern, m_CultureInfo.NumberFormat);
			}
		}

		/// <summary>
		/// Blank text, a non-decimal target or text that fails to parse all leave cevent.Value
		/// unchanged. Only FormatException is caught.
		/// </summary>
		private void Parse(object sender, ConvertEventArgs cevent)
		{
			try
			{
				string sval = cevent.Value.ToString();
				if (HasData(sval))
				{
					if (cevent.DesiredType == typeof(decimal))
					{
						cevent.Value = decimal.Parse(sval, NumberStyles.Currency, m_CultureInfo.NumberFormat);
					}
				}
			}
			catch (FormatException)
			{
			}
		}

		#region override methodes

		internal override string ControlDBValAsString()
		{
			return m_Control.Text;
		}

		#endregion
	}

	internal class FieldDecimalRange : FieldBase
	{
		private string m_Pattern;
		private int m_Min;
		private int m_Max;

		internal FieldDecimalRange(ushort Ordinal, TextBox Control, string Pattern, int Min, int Max, SqlCeResultSet ResultSet)
			: base(Ordinal, Control, ResultSet)
		{
			// Min equal to Max is allowed and pins every parsed value to that number.
			if (Max < Min)
				throw new ArgumentException("FieldDecimalRange: invalid range");
			m_Pattern = Pattern;
			m_Min = Min;
			m_Max = Max;
			m_FormatHandler = new ConvertEventHandler(Format);
			m_ParseHandler = new ConvertEventHandler(Parse);
			SqlMetaData md = ResultSet.GetSqlMetaData(m_Ordinal);
			Control.MaxLength = md.Precision + 3;
			SetCtrlMode(Control, InputMode.Numeric);
		}

		// Method to format the value from the database to the format in the textBox.
		private void Format(object sender, ConvertEventArgs cevent)
		{
			// The method converts only to string type. Test this using the DesiredType.
			if (cevent.DesiredType == typeof(string))
			{
				FixedDecimal d = (FixedDecimal)(decimal)cevent.Value;
				// Uses m_Pattern without passing the shared m_CultureInfo.
				cevent.Value = d.ToString(m_Pattern);
			}
		}

		// Method to parse the value from the textBox to the format in the database.
		private void Parse(object sender, ConvertEventArgs cevent)
		{
			// Try to convert to the inputted text to the correct format.
			try
			{
				// Blank text or a non-decimal target leaves dval at 0, which is then clamped like
				// any other value. With Min 1 and Max 10, blank stores 1 and '12.5' stores 10.
				string sval = cevent.Value.ToString();
				decimal dval = new decimal(0);

				if (HasData(sval))
				{
					if (cevent.DesiredType == typeof(decimal))
					{
						// A null provider makes decimal.Parse use the current culture, unlike
						// FieldCurrency, which passes m_CultureInfo.
						dval = decimal.Parse(sval, NumberStyles.Currency, null);
					}
				}
				// Validate the range and correct if necessary.
				if (dval > m_Max)
					dval = m_Max;
				else if (dval < m_Min)
					dval = m_Min;
				// Store the converted value.
				cevent.Value = dval;
			}
			catch (FormatException)
			{
				// If conversion did not succeed, don't change anything in the database.    
			}
		}

		#region override methodes

		internal override string ControlDBValAsString()
		{
			return m_Control.Text;
		}

		#endregion
	}

	internal class FieldIntRange : FieldBase
	{
		private int m_Min;
		private int m_Max;

		internal FieldIntRange(ushort Ordinal, TextBox Control, int Min, int Max, ushort MaxLength, SqlCeResultSet ResultSet)
			: base(Ordinal, Control, ResultSet)
		{
			if (Max < Min)
				throw new ArgumentException("FieldIntRange: invalid range");
			m_Min = Min;
			m_Max = Max;
			m_ParseHandler = new ConvertEventHandler(Parse);
			// A MaxLength of 0 falls back to the column's metadata length.
			Control.MaxLength = (MaxLength > 0 ? MaxLength : (int)ResultSet.GetSqlMetaData(m_Ordinal).MaxLength);
			SetCtrlMode(Control, InputMode.Numeric);
		}

		private void Parse(object sender, ConvertEventArgs cevent)
		{
			// Text that is not an integer leaves ival at 0 before clamping, and only
			// FormatException is caught. With Min 0 and Max 59, '75' stores 59 and 'abc' stores 0.
			int ival = 0;
			try
			{
				ival = Convert.ToInt32(cevent.Value.ToString());
			}
			catch (FormatException)
			{
			}
			// Validate the range and correct if necessary.
			if (ival > m_Max)
				ival = m_Max;
			else if (ival < m_Min)
				ival = m_Min;
			// Store the converted value.
			cevent.Value = ival;
		}

		#region override methodes

		internal override string ControlDBValAsString()
		{
			return m_Control.Text;
		}

		#endregion
	}

	internal class FieldDateTime : FieldBase
	{
		/// <summary>
		/// Format and Parse both use this pattern with m_CultureInfo, so shown text and parsed text
		/// stay in step. Changing it affects all date fields.
		/// </summary>
		protected static string m_DateTimePattern = "G";
		private static ConvertEventHandler m_StaticFormatHandler = new ConvertEventHandler(Format);
		private static ConvertEventHandler m_StaticParseHandler = new ConvertEventHandler(Parse);

		internal static string DateTimePattern
		{
			get
			{
				return m_DateTimePattern;
			}
			set
			{
				m_DateTimePattern = value;
			}
		}

		internal FieldDateTime(ushort Ordinal, LinkLabel Control, SqlCeResultSet ResultSet)
			: base(Ordinal, Control, ResultSet)
		{
			m_FormatHandler = m_StaticFormatHandler;
			m_ParseHandler = m_StaticParseHandler;
		}

		// This method changes the format of the datetime.
		private static void Format(object sender, ConvertEventArgs cevent)
		{
			// Converts the datetime to the formatted string.
			// Test if your are binding to a string type. Check the DesiredType using a
			// Type object.
			if (cevent.DesiredType == typeof(string))
			{
				try
				{
					cevent.Value = ((DateTime)cevent.Value).ToString(m_DateTimePattern, m_CultureInfo);
				}
				catch (InvalidCastException)
				{
					// A value that is not a DateTime, such as DBNull, shows as five spaces.
					// HasData treats these as blank, so a required column fails CheckRequired.
					cevent.Value = "     ";
				}
			}
		}

		// This method changes the value of the datetime.
		private static void Parse(object sender, ConvertEventArgs cevent)
		{
			// Converts the formatted string to a datetime value.
			// Test if your are binding to a DateTime type. Check the DesiredType using a
			// Type object.
			if (cevent.DesiredType == typeof(DateTime))
			{
				// Accepts only text in the exact pattern and culture Format produces. No exception
				// is caught here.
				cevent.Value = DateTime.ParseExact(cevent.Value.ToString(), m_DateTimePattern, m_CultureInfo);
			}
		}

		#region override methodes

		internal override string ControlDBValAsString()
		{
			return ((LinkLabel)m_Control).Text;
		}

		#endregion
	}

	internal class FieldNoDatePicker : FieldBase
	{
		internal FieldNoDatePicker(ushort Ordinal, NoDatePicker Control, SqlCeResultSet ResultSet)
			: base(Ordinal, Control, ResultSet)
		{
			m_FormatHandler = new ConvertEventHandler(Format);
			m_ParseHandler = new ConvertEventHandler(Parse);
		}

		private void Format(object sender, ConvertEventArgs cevent)
		{
			NoDatePicker npdp = (NoDatePicker)m_Control;
			// Passes the datetime on and marks the picker as checked.
			// Test if your are binding to a DateTime type. Check the DesiredType using a
			// Type object.
			try
			{
				if (cevent.DesiredType == typeof(DateTime))
				{
					// A DateTime value passes through and ticks the picker. A DBNull value fails
					// the cast, so the picker is unticked and shows the current time instead.
					cevent.Value = (DateTime)cevent.Value;
					npdp.Checked = true;
				}
			}
			catch (InvalidCastException)
			{
				npdp.Checked = false;
				cevent.Value = DateTime.Now;
			}
		}

		private void Parse(object sender, ConvertEventArgs cevent)
		{
			// Converts the picker's date to a datetime value or DBNull.
			// Test if your are binding to a DateTime type. Check the DesiredType using a
			// Type object.
			if (cevent.DesiredType == typeof(DateTime))
			{
				NoDatePicker npdp = (NoDatePicker)m_Control;
				if (npdp.Checked)
				{
					cevent.Value = npdp.Date;
				}
				else
				{
					// An unticked picker writes DBNull back to the column.
					cevent.Value = DBNull.Value;
				}
			}
		}

		internal override string ControlDBValAsString()
		{
			NoDatePicker npdp = (NoDatePicker)m_Control;
			// An unticked picker reads as empty, so a non-null column fails CheckRequired until a
			// date is chosen.
			if(npdp.Checked)
				return npdp.Date.ToString();
			else
				return string.Empty;
		}

		protected override string BindProperty()
		{
			return "Date";
		}
	}
}
