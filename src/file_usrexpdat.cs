/*
 * Checks a serial-number string against a company name and a user name. Sync splits the string
 * into hex fields and XORs them with a key built from both names. From the result it reads an
 * expiry date, a version number and a one-character special-license flag. CreateUserExpDateKey
 * picks one of ten table strings by m_KeyTableIndex, so Sync must set that index before it builds
 * the key. GetHRepr writes the fields stored by Sync back out as hyphen-separated hex pairs, so it
 * needs a successful Sync first.
 */
using System;
using System.Text;


namespace TimeTrackMobile
{

	internal class LUEDExcep : Exception {
		internal LUEDExcep() : base() {

		}
	}
	
	
	internal class LUEDExcepIllCall : LUEDExcep {
		public LUEDExcepIllCall() : base() {
			
		}
	}
	
	
	internal class LUEDExcepIllLic : LUEDExcep {
		public LUEDExcepIllLic() : base() {
			
		}
	}



	/// <summary>
	/// Liefert Infos zur registrierten Lizenz
	/// </summary>
	internal class LUED {
		// object state
		protected internal int [] m_Key;	// Array mit Gesamtkey
		protected internal int [] m_FieldVal;	// Array mit Feldinhalt
		protected internal int m_KeyTableIndex;	// 0..9: abhängig von key
		
		// static members
		protected internal static string m_df = "yyyyMMdd";
		protected internal static int m_len = 11;	// compare to "L"


		internal LUED() : base() {
		}
		
		
		/*
		 * Sync(...) prüft den vom Benutzer eingegebenen Seriennummer-
		 * Schlüssel. Die Zeichenkette wird dekodiert, um aus ihr einen
		 * Datumswert, eine Versionsnummer und eine Sonderlizenzkennung zu
		 * bestimmen. Der zur Dekodierung verwendete Schlüssel (m_Key) wird
		 * aus Firmenname und Anwendername erzeugt.
		 */

		internal bool Sync(string cmp, string usr, string stored, int ver, string verSP){
			bool bSpecLic = false;
			if(! HasData(cmp) || ! HasData(usr) || ! HasData(stored)){
				throw new LUEDExcepIllCall();
			}
			string str = stored;
		//var
			string [] _atmp;
			int _ic, i;
			System.Text.StringBuilder sb;
			int l;
			string s;
			DateTime dt;
			string sv;
			string strsv;
			bool bcond;
		//exec
			_atmp = str.Split('-');
			_ic = _atmp.Length;
			// The string must have exactly m_len + 1 hyphen-separated parts: one key-table index
			// followed by 11 encoded characters.
			if(_ic - 1 != m_len){
				throw new LUEDExcepIllCall();
			}
			// This is parsed outside the try block, so a non-hex first part throws the
			// conversion's own exception instead of an LUEDExcep.
			m_KeyTableIndex = Convert.ToInt32(_atmp[0], 16);
			if(m_KeyTableIndex < 0 || m_KeyTableIndex > 9){
				throw new LUEDExcepIllCall();
			}
			try{
				m_FieldVal = new int[m_len];
				for(i = 0;i < m_len; i++){
					m_FieldVal[i] = Convert.ToInt32(_atmp[i+1], 16);
				}
				// decodieren
				m_Key = CreateUserExpDateKey(cmp, usr);
				sb = new StringBuilder(m_len);
				for(l = 0;l < m_len; l++){
					// Each decoded character is the field XOR the key at the same position.
					// Characters 0-7 hold a yyyyMMdd date, 8-9 a decimal version and 10 the
					// special flag.
					sb.Append((char) (m_FieldVal[l] ^ m_Key[l]));
				}

				// decodieren
				s = sb.ToString(0, 8);
				dt = DateTime.ParseExact(s, m_df, null);

				// verlängern
				sv = sb.ToString(8, 2);

				// special
				strsv = sb.ToString(10, 1);
				// A "D" flag is accepted only when verSP is "S", while any other flag passes. Only
				// "D" makes Sync return true.
				bcond = (strsv == "D" && verSP  == "S") || (strsv != "D");
				bSpecLic = (strsv == "D") ? true : false;

				// Rejects a date already past, a version below ver (for example "05" with ver 6),
				// or a flag that is not allowed.
				if(dt < DateTime.Now || Convert.ToInt32(sv, 10) < ver || ! bcond){
					throw new LUEDExcepIllLic();
				}
			}catch(LUEDExcep x){
				// LUEDExcep types pass through, and any other failure, such as an unparsable date,
				// becomes LUEDExcepIllLic.
				throw x;
			}catch(Exception /*x*/){
				throw new LUEDExcepIllLic();
			}
			return bSpecLic;
		}
		
		internal string GetHRepr(){
			const string sConv = "0123456789ABCDEF";
			System.Text.StringBuilder sb = new System.Text.StringBuilder(m_len + 1);
			// The index goes out as two hex digits, so 7 becomes "07".
			sb.Append(sConv[(m_KeyTableIndex >> 4) & 0x0f]);
			sb.Append(sConv[m_KeyTableIndex & 0x0f]);

			for(int i = 0;i < m_len; i++){
				sb.Append('-');
				sb.Append(sConv[(m_FieldVal[i] >> 4) & 0x0f]);
				sb.Append(sConv[m_FieldVal[i] & 0x0f]);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Erzeugt einen Schlüssel aus den Zeichenketten des
		/// speziellen Firmen- und Anwendernamens.
		/// </summary>
		protected internal int [] CreateUserExpDateKey(string cmp, string usr){
			StringBuilder sbtmp = new StringBuilder(200);
			 int gi, lname;
			 gi = cmp.Length;
			 lname = usr.Length;
			// Alternates characters from the end of each name and continues with the longer name
			// once the shorter one runs out. For example, "ab" and "xyz" give "bzayx".
			while(gi > 0 || lname > 0){
				if(--gi >= 0){
					sbtmp.Append(cmp[gi]);
				}
				if(--lname >= 0){
					sbtmp.Append(usr[lname]);
				}
			}
	
			// Padding guarantees at least m_len characters for the XOR loop below.
			if(sbtmp.Length < m_len){
				sbtmp.Append("PLACEHOLDER-SALT");
			}
			
			const int gl_len = 29;
			string [] _atmp_zahlen = new string [10];
			_atmp_zahlen[0] = "PLACEHOLDER-KEY-TABLE-ENTRY-0";
			_atmp_zahlen[1] = "PLACEHOLDER-KEY-TABLE-ENTRY-1";
			_atmp_zahlen[2] = "PLACEHOLDER-KEY-TABLE-ENTRY-2";
			_atmp_zahlen[3] = "PLACEHOLDER-KEY-TABLE-ENTRY-3";
			_atmp_zahlen[4] = "PLACEHOLDER-KEY-TABLE-ENTRY-4";
			_atmp_zahlen[5] = "PLACEHOLDER-KEY-TABLE-ENTRY-5";
			_atmp_zahlen[6] = "PLACEHOLDER-KEY-TABLE-ENTRY-6";
			_atmp_zahlen[7] = "PLACEHOLDER-KEY-TABLE-ENTRY-7";
			_atmp_zahlen[8] = "PLACEHOLDER-KEY-TABLE-ENTRY-8";
			_atmp_zahlen[9] = "PLACEHOLDER-KEY-TABLE-ENTRY-9";

		//var
			string _akey = _atmp_zahlen[m_KeyTableIndex];
			int inm = sbtmp.Length;
			// The start position in the table string comes from the combined length, so a length
			// of 12 starts at 12. The step iadd is the digit-offset sum reduced and made
			// non-negative.
			int istart = inm % gl_len;
			int iadd = 0;
			for(int i = 0;i < inm; i++){
				iadd += sbtmp[i] - '0';
			}
			iadd %= 23;
			if(iadd < 0) iadd = -iadd;
			
			int [] _atmp = new int [m_len];
			for(int i = 0;i < m_len; i++){
				_atmp[i] = _akey[istart] ^ sbtmp[i];
				istart += iadd;
				// Wraps the position so that it stays below gl_len.
				if(istart >= gl_len) istart -= gl_len;
			}

			return _atmp;
		}
		
		/// <summary>
		/// Returns false for null, empty or all-space text. Other whitespace, such as tabs, counts
		/// as data.
		/// </summary>
		internal bool HasData(string text){
			bool bCond = (text != null);
			if(bCond){
				bCond = false;
				for(int i = 0, c = text.Length; i < c; i++){
					if(text[i] != ' '){
						bCond = true;
						break;
					}
				}
			}
			return bCond;
		}

	}
}
