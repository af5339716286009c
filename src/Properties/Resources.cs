/*
 * Gives the rest of the assembly typed, static access to the strings, bitmaps and the one icon
 * stored as embedded resources. Every getter passes a fixed key and the shared resourceCulture to
 * a single ResourceManager, which is built the first time any getter runs. String getters call
 * GetString, and image getters call GetObject and cast the result. Setting Culture changes the
 * culture used by every later lookup. Leaving it null lets the manager use the calling thread's
 * current UI culture. No getter stores its result, so each read goes back to the manager.
 */
namespace TimeTrackMobile.Properties {
    /// <summary>
    /// DebuggerNonUserCode makes debuggers with Just My Code enabled step over these members, so
    /// stepping into a getter returns to the caller. The constructor is internal and empty and
    /// every member is static, so an instance adds nothing beyond what the type already exposes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        /// <summary>
        /// Holds the manager shared by every getter. It stays null until ResourceManager is first
        /// read, and after that holds one instance for the rest of the process unless it is
        /// reassigned.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Culture passed to every lookup. It is null until Culture is assigned, and while it is
        /// null the manager resolves each call against the calling thread's CurrentUICulture.
        /// Because the field is static, a non-null value applies to lookups on all threads, not
        /// just the one that set it.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The suppression only silences the analyzer rule about uncalled private code for the
        /// constructor that follows. It has no effect at runtime and does not change who can create
        /// an instance.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        /// EditorBrowsable(Advanced) hides the property from code completion in editors set to hide
        /// advanced members. It does not limit access: any code in the assembly can still read it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            // Builds the manager on the first read, and every later read returns the stored
            // instance. Every getter in the class reaches the resources through here, so whichever
            // getter runs first pays for creating the manager.
            get {
                // ReferenceEquals is used for the null test, so no overloaded equality can affect
                // it. Creating a ResourceManager loads nothing yet. A wrong base name is therefore
                // not caught here; it shows up as a MissingManifestResourceException at the first
                // GetString or GetObject call.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the manifest name of the embedded resources, which
                    // is the root namespace plus folder plus file name, with no culture or
                    // extension. Passing typeof(Resources).Assembly makes the neutral resources
                    // come from this assembly and makes the manager look for satellite assemblies
                    // in culture-named folders beside it.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TimeTrackMobile.Properties.Resources", typeof(Resources).Assembly);
                    // The manager is built in a local and stored afterwards, so resourceMan never
                    // points at a half-built object. The check and the store share no lock. If two
                    // threads make the first call together, each can build a manager and the later
                    // store wins; both read the same resources, so callers get identical values.
                    resourceMan = temp;
                }
                // The manager keeps the resource sets it has loaded for each culture, so opening
                // the resources for a given culture happens once. Later lookups in that culture
                // reuse the loaded set.
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Reads and writes resourceCulture directly, with no validation and no notification to
        /// anything that has already read a value.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // A null result does not mean the invariant culture. It means each lookup follows
                // the calling thread's CurrentUICulture at the moment of that call.
                return resourceCulture;
            }
            // Assigning a culture affects every later lookup in the process, strings and images
            // alike, because all getters read this one static field. Values fetched earlier are
            // not refreshed. Example: with fr-FR assigned, a lookup tries the fr-FR satellite,
            // then fr, then the neutral resources in this assembly, and returns the first match.
            // Assigning null goes back to following the thread's UI culture.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Every string getter from here on follows one pattern: a literal key equal to the
        /// property name is passed, with resourceCulture, to GetString. Only the literal matters at
        /// runtime. Renaming the property alone leaves the lookup working, but changing the literal
        /// without renaming the resource entry makes the getter return null.
        /// </summary>
        internal static string buttBack {
            get {
                // GetString returns null when no culture in the fallback chain holds the key. It
                // throws InvalidOperationException when the entry exists but holds something other
                // than a string.
                return ResourceManager.GetString("buttBack", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys are compared case-sensitively, because the manager keeps the default IgnoreCase of
        /// false. The literal "buttCancel" would therefore not find an entry named "ButtCancel",
        /// and the getter would return null.
        /// </summary>
        internal static string buttCancel {
            get {
                return ResourceManager.GetString("buttCancel", resourceCulture);
            }
        }
        
        /// <summary>
        /// A separate entry from buttCancel. The two keys share no fallback between each other, so
        /// if buttCancel2 is missing the getter returns null rather than the buttCancel text.
        /// </summary>
        internal static string buttCancel2 {
            get {
                return ResourceManager.GetString("buttCancel2", resourceCulture);
            }
        }
        
        internal static string buttChange {
            get {
                return ResourceManager.GetString("buttChange", resourceCulture);
            }
        }
        
        internal static string buttClear {
            get {
                return ResourceManager.GetString("buttClear", resourceCulture);
            }
        }

        internal static string buttCopy {
            get {
                return ResourceManager.GetString("buttCopy", resourceCulture);
            }
        }

        internal static string buttCreate {
            get {
                return ResourceManager.GetString("buttCreate", resourceCulture);
            }
        }

        /// <summary>
        /// buttDefault and buttSetDefaults are independent keys with their own entries. Editing the
        /// text of one in the resource file leaves the other unchanged.
        /// </summary>
        internal static string buttDefault {
            get {
                return ResourceManager.GetString("buttDefault", resourceCulture);
            }
        }

        internal static string buttDel {
            get {
                return ResourceManager.GetString("buttDel", resourceCulture);
            }
        }

        /// <summary>
        /// buttDone, cbDone and fldDone are three distinct keys. Each must exist in the neutral
        /// resources; otherwise that getter yields null in any culture whose satellite also lacks
        /// it.
        /// </summary>
        internal static string buttDone {
            get {
                return ResourceManager.GetString("buttDone", resourceCulture);
            }
        }

        internal static string buttEdit {
            get {
                return ResourceManager.GetString("buttEdit", resourceCulture);
            }
        }

        internal static string buttExport {
            get {
                return ResourceManager.GetString("buttExport", resourceCulture);
            }
        }

        internal static string buttFilter {
            get {
                return ResourceManager.GetString("buttFilter", resourceCulture);
            }
        }

        /// <summary>
        /// buttFilter and buttFilterLong are looked up separately. Nothing here chooses between
        /// them by length or available space; the caller reads whichever property it wants.
        /// </summary>
        internal static string buttFilterLong {
            get {
                return ResourceManager.GetString("buttFilterLong", resourceCulture);
            }
        }

        internal static string buttFind {
            get {
                return ResourceManager.GetString("buttFind", resourceCulture);
            }
        }

        internal static string buttMemory {
            get {
                return ResourceManager.GetString("buttMemory", resourceCulture);
            }
        }

        internal static string buttNew {
            get {
                return ResourceManager.GetString("buttNew", resourceCulture);
            }
        }

        internal static string buttNewNormTrans {
            get {
                return ResourceManager.GetString("buttNewNormTrans", resourceCulture);
            }
        }

        internal static string buttNewPlanTrans {
            get {
                return ResourceManager.GetString("buttNewPlanTrans", resourceCulture);
            }
        }

        internal static string buttNext {
            get {
                return ResourceManager.GetString("buttNext", resourceCulture);
            }
        }

        /// <summary>
        /// buttNoFilter and miViewNoFilter are separate entries. A translation added for one does
        /// not cover the other.
        /// </summary>
        internal static string buttNoFilter {
            get {
                return ResourceManager.GetString("buttNoFilter", resourceCulture);
            }
        }

        internal static string buttNormTrans {
            get {
                return ResourceManager.GetString("buttNormTrans", resourceCulture);
            }
        }

        internal static string buttNow {
            get {
                return ResourceManager.GetString("buttNow", resourceCulture);
            }
        }

        /// <summary>
        /// buttNow and buttNowNew are two lookups with two keys. A missing buttNowNew returns null,
        /// not the buttNow text.
        /// </summary>
        internal static string buttNowNew {
            get {
                return ResourceManager.GetString("buttNowNew", resourceCulture);
            }
        }

        internal static string buttOK {
            get {
                return ResourceManager.GetString("buttOK", resourceCulture);
            }
        }

        /// <summary>
        /// buttOK2 is its own entry, not a variant that GetString derives from buttOK. Both must be
        /// present for both getters to return text.
        /// </summary>
        internal static string buttOK2 {
            get {
                return ResourceManager.GetString("buttOK2", resourceCulture);
            }
        }

        internal static string buttPlanTrans {
            get {
                return ResourceManager.GetString("buttPlanTrans", resourceCulture);
            }
        }

        internal static string buttRealToDeb {
            get {
                return ResourceManager.GetString("buttRealToDeb", resourceCulture);
            }
        }

        internal static string buttRename {
            get {
                return ResourceManager.GetString("buttRename", resourceCulture);
            }
        }

        internal static string buttReport {
            get {
                return ResourceManager.GetString("buttReport", resourceCulture);
            }
        }

        internal static string buttSave {
            get {
                return ResourceManager.GetString("buttSave", resourceCulture);
            }
        }

        internal static string buttSaveAll {
            get {
                return ResourceManager.GetString("buttSaveAll", resourceCulture);
            }
        }

        internal static string buttSetDefaults {
            get {
                return ResourceManager.GetString("buttSetDefaults", resourceCulture);
            }
        }

        internal static string buttTemplates {
            get {
                return ResourceManager.GetString("buttTemplates", resourceCulture);
            }
        }

        internal static string buttTLEdit {
            get {
                return ResourceManager.GetString("buttTLEdit", resourceCulture);
            }
        }

        /// <summary>
        /// The five buttType getters, A, C, D, F and T, are independent keys. Nothing in this class
        /// maps a letter to its getter, so code that picks one by letter must switch over the
        /// properties itself.
        /// </summary>
        internal static string buttTypeA {
            get {
                return ResourceManager.GetString("buttTypeA", resourceCulture);
            }
        }

        internal static string buttTypeC {
            get {
                return ResourceManager.GetString("buttTypeC", resourceCulture);
            }
        }

        internal static string buttTypeD {
            get {
                return ResourceManager.GetString("buttTypeD", resourceCulture);
            }
        }

        internal static string buttTypeF {
            get {
                return ResourceManager.GetString("buttTypeF", resourceCulture);
            }
        }

        internal static string buttTypeT {
            get {
                return ResourceManager.GetString("buttTypeT", resourceCulture);
            }
        }

        internal static string buttView {
            get {
                return ResourceManager.GetString("buttView", resourceCulture);
            }
        }

        /// <summary>
        /// Same lookup as the other string getters. The manager treats keys as opaque strings, so
        /// the prefix is part of the entry name and nothing more; the manager does not group keys
        /// by prefix.
        /// </summary>
        internal static string cbAddFieldNamesRecord {
            get {
                return ResourceManager.GetString("cbAddFieldNamesRecord", resourceCulture);
            }
        }

        internal static string cbAutoSetMeter {
            get {
                return ResourceManager.GetString("cbAutoSetMeter", resourceCulture);
            }
        }

        internal static string cbBreakLines {
            get {
                return ResourceManager.GetString("cbBreakLines", resourceCulture);
            }
        }

        /// <summary>
        /// cbCli, lblCli, lblCliWithSemi and lblMainCli are four separate keys with four separate
        /// entries. Changing one entry's text changes only the value that getter returns.
        /// </summary>
        internal static string cbCli {
            get {
                return ResourceManager.GetString("cbCli", resourceCulture);
            }
        }

        internal static string cbCopyChildTrans {
            get {
                return ResourceManager.GetString("cbCopyChildTrans", resourceCulture);
            }
        }

        internal static string cbCopyComment {
            get {
                return ResourceManager.GetString("cbCopyComment", resourceCulture);
            }
        }

        /// <summary>
        /// cbCostsPayedByUser and fldCostsPayedByUser share a suffix but are different keys. Each
        /// getter returns only its own entry, and a missing one yields null even if the other
        /// exists.
        /// </summary>
        internal static string cbCostsPayedByUser {
            get {
                return ResourceManager.GetString("cbCostsPayedByUser", resourceCulture);
            }
        }

        internal static string cbDate {
            get {
                return ResourceManager.GetString("cbDate", resourceCulture);
            }
        }

        internal static string cbDecTimes {
            get {
                return ResourceManager.GetString("cbDecTimes", resourceCulture);
            }
        }

        internal static string cbDone {
            get {
                return ResourceManager.GetString("cbDone", resourceCulture);
            }
        }

        internal static string cbInvoice {
            get {
                return ResourceManager.GetString("cbInvoice", resourceCulture);
            }
        }

        internal static string cbInvoiced {
            get {
                return ResourceManager.GetString("cbInvoiced", resourceCulture);
            }
        }

        /// <summary>
        /// cbIsDeb and cbIsNoDeb are looked up independently. A null from one says nothing about
        /// whether the other entry exists.
        /// </summary>
        internal static string cbIsDeb {
            get {
                return ResourceManager.GetString("cbIsDeb", resourceCulture);
            }
        }

        internal static string cbIsNoDeb {
            get {
                return ResourceManager.GetString("cbIsNoDeb", resourceCulture);
            }
        }

        internal static string cbNegative {
            get {
                return ResourceManager.GetString("cbNegative", resourceCulture);
            }
        }

        internal static string cbNoInvoice {
            get {
                return ResourceManager.GetString("cbNoInvoice", resourceCulture);
            }
        }

        internal static string cbNormTrans {
            get {
                return ResourceManager.GetString("cbNormTrans", resourceCulture);
            }
        }

        internal static string cbNormTransTempl {
            get {
                return ResourceManager.GetString("cbNormTransTempl", resourceCulture);
            }
        }

        /// <summary>
        /// cbNotDone is a separate key from cbDone. The getter returns whatever text the entry
        /// holds, and no negation or combination of values happens here.
        /// </summary>
        internal static string cbNotDone {
            get {
                return ResourceManager.GetString("cbNotDone", resourceCulture);
            }
        }

        internal static string cbNotInvoiced {
            get {
                return ResourceManager.GetString("cbNotInvoiced", resourceCulture);
            }
        }

        internal static string cbPlanTrans {
            get {
                return ResourceManager.GetString("cbPlanTrans", resourceCulture);
            }
        }

        internal static string cbPlanTransTempl {
            get {
                return ResourceManager.GetString("cbPlanTransTempl", resourceCulture);
            }
        }

        internal static string cbProj {
            get {
                return ResourceManager.GetString("cbProj", resourceCulture);
            }
        }

        internal static string cbSer {
            get {
                return ResourceManager.GetString("cbSer", resourceCulture);
            }
        }

        internal static string cbSerBusarea {
            get {
                return ResourceManager.GetString("cbSerBusarea", resourceCulture);
            }
        }

        internal static string cbSerType {
            get {
                return ResourceManager.GetString("cbSerType", resourceCulture);
            }
        }

        /// <summary>
        /// Image getters call GetObject instead of GetString because these entries are not strings,
        /// and they cast the result to Bitmap. A missing key gives null, and casting null succeeds,
        /// so callers receive null. An entry of another type throws InvalidCastException at the
        /// cast.
        /// </summary>
        internal static System.Drawing.Bitmap clock10 {
            get {
                // GetObject uses the same culture fallback as the string getters. An image placed
                // in a satellite for a given culture therefore replaces the neutral image for that
                // culture only.
                object obj = ResourceManager.GetObject("clock10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// clock20 is a separate entry from clock10, and neither getter falls back to the other
        /// when its key is missing.
        /// </summary>
        internal static System.Drawing.Bitmap clock20 {
            get {
                object obj = ResourceManager.GetObject("clock20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// These declarations sit among the cb keys after the image getters. Placement has no
        /// effect, since every lookup goes by key and not by position.
        /// </summary>
        internal static string cbShowCommandBar {
            get {
                return ResourceManager.GetString("cbShowCommandBar", resourceCulture);
            }
        }
        
        internal static string cbShowDayNames {
            get {
                return ResourceManager.GetString("cbShowDayNames", resourceCulture);
            }
        }
        
        internal static string cbShowEditForm {
            get {
                return ResourceManager.GetString("cbShowEditForm", resourceCulture);
            }
        }
        
        internal static string cbShowInfoBar {
            get {
                return ResourceManager.GetString("cbShowInfoBar", resourceCulture);
            }
        }

        /// <summary>
        /// Only returns text. Reading it sets no option and has no effect beyond the resource
        /// lookup.
        /// </summary>
        internal static string cbSyncUseSSL {
            get {
                return ResourceManager.GetString("cbSyncUseSSL", resourceCulture);
            }
        }

        internal static string cbTabOnUpDown {
            get {
                return ResourceManager.GetString("cbTabOnUpDown", resourceCulture);
            }
        }

        internal static string cbTimerOnNew {
            get {
                return ResourceManager.GetString("cbTimerOnNew", resourceCulture);
            }
        }

        /// <summary>
        /// Declared ahead of fldAllContacts, out of alphabetical order. Declaration order has no
        /// effect on any lookup.
        /// </summary>
        internal static string fldIntern {
            get {
                return ResourceManager.GetString("fldIntern", resourceCulture);
            }
        }

        internal static string fldAllContacts {
            get {
                return ResourceManager.GetString("fldAllContacts", resourceCulture);
            }
        }
        
        internal static string fldAlwaysSameTime {
            get {
                return ResourceManager.GetString("fldAlwaysSameTime", resourceCulture);
            }
        }
        
        internal static string fldAlwaysShowCosts {
            get {
                return ResourceManager.GetString("fldAlwaysShowCosts", resourceCulture);
            }
        }
        
        internal static string fldChecked {
            get {
                return ResourceManager.GetString("fldChecked", resourceCulture);
            }
        }
        
        internal static string fldContacts {
            get {
                return ResourceManager.GetString("fldContacts", resourceCulture);
            }
        }
        
        internal static string fldCostsPayedByUser {
            get {
                return ResourceManager.GetString("fldCostsPayedByUser", resourceCulture);
            }
        }
        
        internal static string fldDeb {
            get {
                return ResourceManager.GetString("fldDeb", resourceCulture);
            }
        }
        
        internal static string fldDebUserCost {
            get {
                return ResourceManager.GetString("fldDebUserCost", resourceCulture);
            }
        }

        /// <summary>
        /// fldDone and fldPlanDone are distinct keys. The getter returns the stored text unchanged,
        /// with no formatting or culture-specific conversion beyond picking the entry.
        /// </summary>
        internal static string fldDone {
            get {
                return ResourceManager.GetString("fldDone", resourceCulture);
            }
        }

        internal static string fldEnded {
            get {
                return ResourceManager.GetString("fldEnded", resourceCulture);
            }
        }

        internal static string fldInvoiced {
            get {
                return ResourceManager.GetString("fldInvoiced", resourceCulture);
            }
        }
        
        internal static string fldIsDeb {
            get {
                return ResourceManager.GetString("fldIsDeb", resourceCulture);
            }
        }
        
        internal static string fldIsTemplate {
            get {
                return ResourceManager.GetString("fldIsTemplate", resourceCulture);
            }
        }

        internal static string fldNormNoInvoice {
            get {
                return ResourceManager.GetString("fldNormNoInvoice", resourceCulture);
            }
        }
        
        internal static string fldPayedByUser {
            get {
                return ResourceManager.GetString("fldPayedByUser", resourceCulture);
            }
        }
        
        internal static string fldPlanDone {
            get {
                return ResourceManager.GetString("fldPlanDone", resourceCulture);
            }
        }

        internal static string fldSomeContacts {
            get {
                return ResourceManager.GetString("fldSomeContacts", resourceCulture);
            }
        }

        /// <summary>
        /// fldStarted, lblStarted, fldEnded and lblEnded are four independent entries. A satellite
        /// that holds only some of them returns neutral text for the rest.
        /// </summary>
        internal static string fldStarted {
            get {
                return ResourceManager.GetString("fldStarted", resourceCulture);
            }
        }
        
        internal static string fldUsePricelist {
            get {
                return ResourceManager.GetString("fldUsePricelist", resourceCulture);
            }
        }
        
        /// <summary>
        /// fldUser1 and fldUser2 are two keys that differ only in their final digit. No getter
        /// takes an index, so a caller choosing between them must name the property directly.
        /// </summary>
        internal static string fldUser1 {
            get {
                return ResourceManager.GetString("fldUser1", resourceCulture);
            }
        }
        
        internal static string fldUser2 {
            get {
                return ResourceManager.GetString("fldUser2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The frmcap getters follow the same GetString pattern. Text read from them is not
        /// refreshed if Culture changes later.
        /// </summary>
        internal static string frmcapFilter {
            get {
                return ResourceManager.GetString("frmcapFilter", resourceCulture);
            }
        }
        
        internal static string frmcapOptions {
            get {
                return ResourceManager.GetString("frmcapOptions", resourceCulture);
            }
        }

        internal static string frmcapSync {
            get {
                return ResourceManager.GetString("frmcapSync", resourceCulture);
            }
        }

        /// <summary>
        /// The getters with 16 and 32 suffixes come in pairs of separate entries. Nothing here
        /// picks a size from the screen, so the caller chooses the getter, and a missing size
        /// returns null rather than the other size.
        /// </summary>
        internal static System.Drawing.Bitmap greenarrowleft16 {
            get {
                object obj = ResourceManager.GetObject("greenarrowleft16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap greenarrowleft32 {
            get {
                object obj = ResourceManager.GetObject("greenarrowleft32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap greenarrowright16 {
            get {
                object obj = ResourceManager.GetObject("greenarrowright16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap greenarrowright32 {
            get {
                object obj = ResourceManager.GetObject("greenarrowright32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Returns the entry as one string exactly as stored, including any line breaks in it. This
        /// getter does no splitting or formatting.
        /// </summary>
        internal static string HelpTransList {
            get {
                return ResourceManager.GetString("HelpTransList", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key begins with capitals and must match the entry name in that same case. Otherwise
        /// GetString finds nothing and the getter returns null.
        /// </summary>
        internal static string INTIllegalSerType {
            get {
                return ResourceManager.GetString("INTIllegalSerType", resourceCulture);
            }
        }

        internal static string lblAdr1 {
            get {
                return ResourceManager.GetString("lblAdr1", resourceCulture);
            }
        }
        
        internal static string lblAdr2 {
            get {
                return ResourceManager.GetString("lblAdr2", resourceCulture);
            }
        }
        
        internal static string lblAlwaysSameTime {
            get {
                return ResourceManager.GetString("lblAlwaysSameTime", resourceCulture);
            }
        }
        
        internal static string lblAppearance {
            get {
                return ResourceManager.GetString("lblAppearance", resourceCulture);
            }
        }

        internal static string lblArrange {
            get {
                return ResourceManager.GetString("lblArrange", resourceCulture);
            }
        }

        internal static string lblAtt {
            get {
                return ResourceManager.GetString("lblAtt", resourceCulture);
            }
        }
        
        internal static string lblChildTrans {
            get {
                return ResourceManager.GetString("lblChildTrans", resourceCulture);
            }
        }
        
        internal static string lblCli {
            get {
                return ResourceManager.GetString("lblCli", resourceCulture);
            }
        }

        internal static string lblCliType {
            get {
                return ResourceManager.GetString("lblCliType", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblCli and lblCliWithSemi are separate entries. The suffixed one is not built by
        /// appending anything to lblCli; it is read as stored.
        /// </summary>
        internal static string lblCliWithSemi {
            get {
                return ResourceManager.GetString("lblCliWithSemi", resourceCulture);
            }
        }
        
        internal static string lblCode {
            get {
                return ResourceManager.GetString("lblCode", resourceCulture);
            }
        }
        
        internal static string lblColName {
            get {
                return ResourceManager.GetString("lblColName", resourceCulture);
            }
        }
        
        internal static string lblComment {
            get {
                return ResourceManager.GetString("lblComment", resourceCulture);
            }
        }
        
        internal static string lblCommentWithSemi {
            get {
                return ResourceManager.GetString("lblCommentWithSemi", resourceCulture);
            }
        }
        
        internal static string lblCommon {
            get {
                return ResourceManager.GetString("lblCommon", resourceCulture);
            }
        }
        
        internal static string lblCompany {
            get {
                return ResourceManager.GetString("lblCompany", resourceCulture);
            }
        }
        
        internal static string lblConfirmPW {
            get {
                return ResourceManager.GetString("lblConfirmPW", resourceCulture);
            }
        }
        
        internal static string lblCopyTransTitle {
            get {
                return ResourceManager.GetString("lblCopyTransTitle", resourceCulture);
            }
        }
        
        internal static string lblCostPerUnit {
            get {
                return ResourceManager.GetString("lblCostPerUnit", resourceCulture);
            }
        }
        
        internal static string lblCosts {
            get {
                return ResourceManager.GetString("lblCosts", resourceCulture);
            }
        }
        
        internal static string lblCountry {
            get {
                return ResourceManager.GetString("lblCountry", resourceCulture);
            }
        }
        
        internal static string lblCustNr {
            get {
                return ResourceManager.GetString("lblCustNr", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblDate and cbDate are independent keys. The getter returns text only and does no date
        /// formatting for the current culture.
        /// </summary>
        internal static string lblDate {
            get {
                return ResourceManager.GetString("lblDate", resourceCulture);
            }
        }
        
        internal static string lblDebQuantity {
            get {
                return ResourceManager.GetString("lblDebQuantity", resourceCulture);
            }
        }
        
        internal static string lblDep {
            get {
                return ResourceManager.GetString("lblDep", resourceCulture);
            }
        }
        
        internal static string lblDescription {
            get {
                return ResourceManager.GetString("lblDescription", resourceCulture);
            }
        }

        internal static string lblDiscount {
            get {
                return ResourceManager.GetString("lblDiscount", resourceCulture);
            }
        }

        internal static string lblEconomy {
            get {
                return ResourceManager.GetString("lblEconomy", resourceCulture);
            }
        }
        
        internal static string lblEditTransCap {
            get {
                return ResourceManager.GetString("lblEditTransCap", resourceCulture);
            }
        }

        internal static string lblEmail {
            get {
                return ResourceManager.GetString("lblEmail", resourceCulture);
            }
        }
        
        internal static string lblEmp {
            get {
                return ResourceManager.GetString("lblEmp", resourceCulture);
            }
        }
        
        internal static string lblEncloseFieldsIn {
            get {
                return ResourceManager.GetString("lblEncloseFieldsIn", resourceCulture);
            }
        }
        
        internal static string lblEnded {
            get {
                return ResourceManager.GetString("lblEnded", resourceCulture);
            }
        }
        
        internal static string lblExportWhatToDo {
            get {
                return ResourceManager.GetString("lblExportWhatToDo", resourceCulture);
            }
        }
        
        internal static string lblFax {
            get {
                return ResourceManager.GetString("lblFax", resourceCulture);
            }
        }
        
        internal static string lblFieldDelimiter {
            get {
                return ResourceManager.GetString("lblFieldDelimiter", resourceCulture);
            }
        }
        
        internal static string lblFields {
            get {
                return ResourceManager.GetString("lblFields", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblFind, buttFind and miFind are three entries, each looked up by its own literal.
        /// Adding a language means providing all three in that satellite to avoid neutral text for
        /// the missing ones.
        /// </summary>
        internal static string lblFind {
            get {
                return ResourceManager.GetString("lblFind", resourceCulture);
            }
        }
        
        internal static string lblFixCost {
            get {
                return ResourceManager.GetString("lblFixCost", resourceCulture);
            }
        }

        internal static string lblFontName {
            get {
                return ResourceManager.GetString("lblFontName", resourceCulture);
            }
        }
        
        internal static string lblFontSize {
            get {
                return ResourceManager.GetString("lblFontSize", resourceCulture);
            }
        }
        
        internal static string lblFooter {
            get {
                return ResourceManager.GetString("lblFooter", resourceCulture);
            }
        }

        internal static string lblFrom {
            get {
                return ResourceManager.GetString("lblFrom", resourceCulture);
            }
        }
        
        internal static string lblGroup {
            get {
                return ResourceManager.GetString("lblGroup", resourceCulture);
            }
        }
        
        internal static string lblGroups {
            get {
                return ResourceManager.GetString("lblGroups", resourceCulture);
            }
        }
        
        internal static string lblHistory {
            get {
                return ResourceManager.GetString("lblHistory", resourceCulture);
            }
        }
        
        internal static string lblHistoryWithSemi {
            get {
                return ResourceManager.GetString("lblHistoryWithSemi", resourceCulture);
            }
        }
        
        internal static string lblHomephone {
            get {
                return ResourceManager.GetString("lblHomephone", resourceCulture);
            }
        }
        
        internal static string lblHourlyRate {
            get {
                return ResourceManager.GetString("lblHourlyRate", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblHours1 and lblHoursLong are separate lookups. No choice between a short and a long
        /// form is made here.
        /// </summary>
        internal static string lblHours1 {
            get {
                return ResourceManager.GetString("lblHours1", resourceCulture);
            }
        }
        
        internal static string lblHoursLong {
            get {
                return ResourceManager.GetString("lblHoursLong", resourceCulture);
            }
        }
        
        internal static string lblHTMLicense {
            get {
                return ResourceManager.GetString("lblHTMLicense", resourceCulture);
            }
        }

        internal static string lblInit {
            get {
                return ResourceManager.GetString("lblInit", resourceCulture);
            }
        }
        
        internal static string lblLicenseHelp {
            get {
                return ResourceManager.GetString("lblLicenseHelp", resourceCulture);
            }
        }

        internal static string lblLongPressHlp {
            get {
                return ResourceManager.GetString("lblLongPressHlp", resourceCulture);
            }
        }
        
        internal static string lblMainCli {
            get {
                return ResourceManager.GetString("lblMainCli", resourceCulture);
            }
        }

        internal static string lblMeter {
            get {
                return ResourceManager.GetString("lblMeter", resourceCulture);
            }
        }
        
        internal static string lblMinutes1 {
            get {
                return ResourceManager.GetString("lblMinutes1", resourceCulture);
            }
        }
        
        internal static string lblMinutesLong {
            get {
                return ResourceManager.GetString("lblMinutesLong", resourceCulture);
            }
        }
        
        internal static string lblMobphone {
            get {
                return ResourceManager.GetString("lblMobphone", resourceCulture);
            }
        }
        
        internal static string lblMore {
            get {
                return ResourceManager.GetString("lblMore", resourceCulture);
            }
        }
        
        internal static string lblName {
            get {
                return ResourceManager.GetString("lblName", resourceCulture);
            }
        }
        
        internal static string lblNewHistory {
            get {
                return ResourceManager.GetString("lblNewHistory", resourceCulture);
            }
        }
        
        internal static string lblNewline {
            get {
                return ResourceManager.GetString("lblNewline", resourceCulture);
            }
        }
        
        internal static string lblNewSerText {
            get {
                return ResourceManager.GetString("lblNewSerText", resourceCulture);
            }
        }
        
        internal static string lblNewValue {
            get {
                return ResourceManager.GetString("lblNewValue", resourceCulture);
            }
        }
        
        internal static string lblNotes {
            get {
                return ResourceManager.GetString("lblNotes", resourceCulture);
            }
        }
        
        internal static string lblNr {
            get {
                return ResourceManager.GetString("lblNr", resourceCulture);
            }
        }
        
        internal static string lblOptionsNote {
            get {
                return ResourceManager.GetString("lblOptionsNote", resourceCulture);
            }
        }
        
        /// <summary>
        /// A separate key from lblOptionsNote. The two values are not concatenated or otherwise
        /// combined in this class.
        /// </summary>
        internal static string lblOptionsNote2 {
            get {
                return ResourceManager.GetString("lblOptionsNote2", resourceCulture);
            }
        }
        
        internal static string lblOtherCosts {
            get {
                return ResourceManager.GetString("lblOtherCosts", resourceCulture);
            }
        }
        
        internal static string lblPadr {
            get {
                return ResourceManager.GetString("lblPadr", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblPassword and lblConfirmPW only return stored text. No comparison or check of any
        /// entered value takes place in this class.
        /// </summary>
        internal static string lblPassword {
            get {
                return ResourceManager.GetString("lblPassword", resourceCulture);
            }
        }
        
        internal static string lblPause {
            get {
                return ResourceManager.GetString("lblPause", resourceCulture);
            }
        }
        
        internal static string lblPayTerms {
            get {
                return ResourceManager.GetString("lblPayTerms", resourceCulture);
            }
        }
        
        internal static string lblPerform {
            get {
                return ResourceManager.GetString("lblPerform", resourceCulture);
            }
        }
        
        internal static string lblPermissions {
            get {
                return ResourceManager.GetString("lblPermissions", resourceCulture);
            }
        }
        
        internal static string lblPerson {
            get {
                return ResourceManager.GetString("lblPerson", resourceCulture);
            }
        }
        
        internal static string lblPersons {
            get {
                return ResourceManager.GetString("lblPersons", resourceCulture);
            }
        }
        
        internal static string lblPersonWithSemi {
            get {
                return ResourceManager.GetString("lblPersonWithSemi", resourceCulture);
            }
        }

        internal static string lblPhone {
            get {
                return ResourceManager.GetString("lblPhone", resourceCulture);
            }
        }
        
        internal static string lblPhone2 {
            get {
                return ResourceManager.GetString("lblPhone2", resourceCulture);
            }
        }
        
        internal static string lblPlanTrans {
            get {
                return ResourceManager.GetString("lblPlanTrans", resourceCulture);
            }
        }
        
        internal static string lblPlanTransSing {
            get {
                return ResourceManager.GetString("lblPlanTransSing", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblPrice0 through lblPrice4 are five independent keys. There is no indexed accessor, so
        /// code that holds a number from 0 to 4 must map it to the matching property; for example,
        /// 3 needs lblPrice3, and no getter here computes that.
        /// </summary>
        internal static string lblPrice0 {
            get {
                return ResourceManager.GetString("lblPrice0", resourceCulture);
            }
        }
        
        internal static string lblPrice1 {
            get {
                return ResourceManager.GetString("lblPrice1", resourceCulture);
            }
        }
        
        internal static string lblPrice2 {
            get {
                return ResourceManager.GetString("lblPrice2", resourceCulture);
            }
        }
        
        internal static string lblPrice3 {
            get {
                return ResourceManager.GetString("lblPrice3", resourceCulture);
            }
        }
        
        internal static string lblPrice4 {
            get {
                return ResourceManager.GetString("lblPrice4", resourceCulture);
            }
        }
        
        internal static string lblPricelist {
            get {
                return ResourceManager.GetString("lblPricelist", resourceCulture);
            }
        }

        internal static string lblProj {
            get {
                return ResourceManager.GetString("lblProj", resourceCulture);
            }
        }
        
        internal static string lblProjCon {
            get {
                return ResourceManager.GetString("lblProjCon", resourceCulture);
            }
        }

        internal static string lblProjProjNr {
            get {
                return ResourceManager.GetString("lblProjProjNr", resourceCulture);
            }
        }
        
        internal static string lblProjType {
            get {
                return ResourceManager.GetString("lblProjType", resourceCulture);
            }
        }
        
        internal static string lblProjWithSemi {
            get {
                return ResourceManager.GetString("lblProjWithSemi", resourceCulture);
            }
        }
        
        internal static string lblQuick {
            get {
                return ResourceManager.GetString("lblQuick", resourceCulture);
            }
        }
        
        internal static string lblReal {
            get {
                return ResourceManager.GetString("lblReal", resourceCulture);
            }
        }
        
        internal static string lblRealtime {
            get {
                return ResourceManager.GetString("lblRealtime", resourceCulture);
            }
        }
        
        internal static string lblRecordDelimiter {
            get {
                return ResourceManager.GetString("lblRecordDelimiter", resourceCulture);
            }
        }
        
        internal static string lblRegister {
            get {
                return ResourceManager.GetString("lblRegister", resourceCulture);
            }
        }
        
        internal static string lblReportGroupBy {
            get {
                return ResourceManager.GetString("lblReportGroupBy", resourceCulture);
            }
        }
        
        internal static string lblReportName {
            get {
                return ResourceManager.GetString("lblReportName", resourceCulture);
            }
        }
        
        internal static string lblReportShow {
            get {
                return ResourceManager.GetString("lblReportShow", resourceCulture);
            }
        }
        
        internal static string lblReportTab {
            get {
                return ResourceManager.GetString("lblReportTab", resourceCulture);
            }
        }
        
        internal static string lblReportType {
            get {
                return ResourceManager.GetString("lblReportType", resourceCulture);
            }
        }

        internal static string lblResponsible {
            get {
                return ResourceManager.GetString("lblResponsible", resourceCulture);
            }
        }
        
        internal static string lblResult {
            get {
                return ResourceManager.GetString("lblResult", resourceCulture);
            }
        }
        
        internal static string lblSalary {
            get {
                return ResourceManager.GetString("lblSalary", resourceCulture);
            }
        }
        
        internal static string lblSelDatesTitle {
            get {
                return ResourceManager.GetString("lblSelDatesTitle", resourceCulture);
            }
        }

        internal static string lblSer {
            get {
                return ResourceManager.GetString("lblSer", resourceCulture);
            }
        }
        
        internal static string lblSerCostPerUnit {
            get {
                return ResourceManager.GetString("lblSerCostPerUnit", resourceCulture);
            }
        }
        
        internal static string lblSerCostTotal {
            get {
                return ResourceManager.GetString("lblSerCostTotal", resourceCulture);
            }
        }
        
        internal static string lblSerFixCost {
            get {
                return ResourceManager.GetString("lblSerFixCost", resourceCulture);
            }
        }
        
        internal static string lblSerSerNr {
            get {
                return ResourceManager.GetString("lblSerSerNr", resourceCulture);
            }
        }

        internal static string lblSettings {
            get {
                return ResourceManager.GetString("lblSettings", resourceCulture);
            }
        }
        
        internal static string lblShortestTime {
            get {
                return ResourceManager.GetString("lblShortestTime", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblStart, lblStartDate and lblStartTime are three entries. A satellite missing
        /// lblStartTime falls back to the neutral text for that key alone, while the other two
        /// still come from the satellite.
        /// </summary>
        internal static string lblStart {
            get {
                return ResourceManager.GetString("lblStart", resourceCulture);
            }
        }
        
        internal static string lblStartDate {
            get {
                return ResourceManager.GetString("lblStartDate", resourceCulture);
            }
        }
        
        internal static string lblStarted {
            get {
                return ResourceManager.GetString("lblStarted", resourceCulture);
            }
        }
        
        internal static string lblStartTime {
            get {
                return ResourceManager.GetString("lblStartTime", resourceCulture);
            }
        }
        
        internal static string lblState {
            get {
                return ResourceManager.GetString("lblState", resourceCulture);
            }
        }
        
        internal static string lblStop {
            get {
                return ResourceManager.GetString("lblStop", resourceCulture);
            }
        }
        
        internal static string lblStopDate {
            get {
                return ResourceManager.GetString("lblStopDate", resourceCulture);
            }
        }
        
        internal static string lblStopTime {
            get {
                return ResourceManager.GetString("lblStopTime", resourceCulture);
            }
        }
        
        internal static string lblSubTitle {
            get {
                return ResourceManager.GetString("lblSubTitle", resourceCulture);
            }
        }
        
        internal static string lblSum {
            get {
                return ResourceManager.GetString("lblSum", resourceCulture);
            }
        }
        
        internal static string lblSumAmount {
            get {
                return ResourceManager.GetString("lblSumAmount", resourceCulture);
            }
        }
        
        /// <summary>
        /// lblSumAmount2 is its own entry. It does not fall back to lblSumAmount when missing, and
        /// it returns null in that case.
        /// </summary>
        internal static string lblSumAmount2 {
            get {
                return ResourceManager.GetString("lblSumAmount2", resourceCulture);
            }
        }
        
        internal static string lblSync {
            get {
                return ResourceManager.GetString("lblSync", resourceCulture);
            }
        }

        /// <summary>
        /// lblSyncURL and lblUrl are separate keys. Each returns the stored text for that entry and
        /// nothing else.
        /// </summary>
        internal static string lblSyncURL {
            get {
                return ResourceManager.GetString("lblSyncURL", resourceCulture);
            }
        }

        internal static string lblTerm {
            get {
                return ResourceManager.GetString("lblTerm", resourceCulture);
            }
        }
        
        internal static string lblTerminology {
            get {
                return ResourceManager.GetString("lblTerminology", resourceCulture);
            }
        }
        
        internal static string lblTermValue {
            get {
                return ResourceManager.GetString("lblTermValue", resourceCulture);
            }
        }
        
        internal static string lblTitle {
            get {
                return ResourceManager.GetString("lblTitle", resourceCulture);
            }
        }

        internal static string lblTo {
            get {
                return ResourceManager.GetString("lblTo", resourceCulture);
            }
        }
        
        internal static string lblTotalCost {
            get {
                return ResourceManager.GetString("lblTotalCost", resourceCulture);
            }
        }
        
        internal static string lblTrans {
            get {
                return ResourceManager.GetString("lblTrans", resourceCulture);
            }
        }
        
        internal static string lblTransRound {
            get {
                return ResourceManager.GetString("lblTransRound", resourceCulture);
            }
        }

        internal static string lblType {
            get {
                return ResourceManager.GetString("lblType", resourceCulture);
            }
        }
        
        internal static string lblUnit {
            get {
                return ResourceManager.GetString("lblUnit", resourceCulture);
            }
        }
        
        internal static string lblUnitPrice {
            get {
                return ResourceManager.GetString("lblUnitPrice", resourceCulture);
            }
        }

        internal static string lblUrl {
            get {
                return ResourceManager.GetString("lblUrl", resourceCulture);
            }
        }

        /// <summary>
        /// lblUse1 and lblUse2 differ only in their final digit. Each must exist as its own entry
        /// for its getter to return text.
        /// </summary>
        internal static string lblUse1 {
            get {
                return ResourceManager.GetString("lblUse1", resourceCulture);
            }
        }
        
        internal static string lblUse2 {
            get {
                return ResourceManager.GetString("lblUse2", resourceCulture);
            }
        }
        
        internal static string lblUserCostPerHour {
            get {
                return ResourceManager.GetString("lblUserCostPerHour", resourceCulture);
            }
        }
        
        internal static string lblUserCostTotal {
            get {
                return ResourceManager.GetString("lblUserCostTotal", resourceCulture);
            }
        }
        
        internal static string lblUserFields {
            get {
                return ResourceManager.GetString("lblUserFields", resourceCulture);
            }
        }

        internal static string lblValue {
            get {
                return ResourceManager.GetString("lblValue", resourceCulture);
            }
        }
        
        internal static string lblVatNr {
            get {
                return ResourceManager.GetString("lblVatNr", resourceCulture);
            }
        }

        internal static string lblWorkTime {
            get {
                return ResourceManager.GetString("lblWorkTime", resourceCulture);
            }
        }
        
        internal static string lblZip {
            get {
                return ResourceManager.GetString("lblZip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The mi getters use the same GetString lookup with resourceCulture. A culture set after
        /// text has been read does not update text already handed out.
        /// </summary>
        internal static string miAbout {
            get {
                return ResourceManager.GetString("miAbout", resourceCulture);
            }
        }
        
        internal static string miBackup {
            get {
                return ResourceManager.GetString("miBackup", resourceCulture);
            }
        }
        
        internal static string miBuy {
            get {
                return ResourceManager.GetString("miBuy", resourceCulture);
            }
        }

        /// <summary>
        /// micCancel, buttCancel and buttCancel2 are three distinct keys. Translating one leaves
        /// the other two unchanged.
        /// </summary>
        internal static string micCancel {
            get {
                return ResourceManager.GetString("micCancel", resourceCulture);
            }
        }
        
        internal static string micEdit {
            get {
                return ResourceManager.GetString("micEdit", resourceCulture);
            }
        }
        
        internal static string micEmail {
            get {
                return ResourceManager.GetString("micEmail", resourceCulture);
            }
        }
        
        internal static string miClis {
            get {
                return ResourceManager.GetString("miClis", resourceCulture);
            }
        }

        internal static string micNewPlan {
            get {
                return ResourceManager.GetString("micNewPlan", resourceCulture);
            }
        }
        
        internal static string micNewTrans {
            get {
                return ResourceManager.GetString("micNewTrans", resourceCulture);
            }
        }

        internal static string miContact {
            get {
                return ResourceManager.GetString("miContact", resourceCulture);
            }
        }
        
        internal static string micPause {
            get {
                return ResourceManager.GetString("micPause", resourceCulture);
            }
        }
        
        internal static string micPhone {
            get {
                return ResourceManager.GetString("micPhone", resourceCulture);
            }
        }
        
        internal static string micPlanDone {
            get {
                return ResourceManager.GetString("micPlanDone", resourceCulture);
            }
        }
        
        internal static string micSMS {
            get {
                return ResourceManager.GetString("micSMS", resourceCulture);
            }
        }
        
        internal static string micWeb {
            get {
                return ResourceManager.GetString("micWeb", resourceCulture);
            }
        }
        
        internal static string micWork {
            get {
                return ResourceManager.GetString("micWork", resourceCulture);
            }
        }
        
        internal static string miDeleteListed {
            get {
                return ResourceManager.GetString("miDeleteListed", resourceCulture);
            }
        }

        internal static string miDeleteSel {
            get {
                return ResourceManager.GetString("miDeleteSel", resourceCulture);
            }
        }
        
        /// <summary>
        /// miEdit, micEdit and buttEdit each need their own entry in every satellite that should
        /// localize them. A satellite lacking one falls back to neutral text for that key only, so
        /// one language can show a mix of translated and neutral text.
        /// </summary>
        internal static string miEdit {
            get {
                return ResourceManager.GetString("miEdit", resourceCulture);
            }
        }
        
        internal static string miExit {
            get {
                return ResourceManager.GetString("miExit", resourceCulture);
            }
        }
        
        internal static string miExport {
            get {
                return ResourceManager.GetString("miExport", resourceCulture);
            }
        }

        internal static string miFile {
            get {
                return ResourceManager.GetString("miFile", resourceCulture);
            }
        }
        
        internal static string miFind {
            get {
                return ResourceManager.GetString("miFind", resourceCulture);
            }
        }

        internal static string miGroups {
            get {
                return ResourceManager.GetString("miGroups", resourceCulture);
            }
        }

        internal static string miHelp {
            get {
                return ResourceManager.GetString("miHelp", resourceCulture);
            }
        }
        
        internal static string miHome {
            get {
                return ResourceManager.GetString("miHome", resourceCulture);
            }
        }
        
        internal static string miLicense {
            get {
                return ResourceManager.GetString("miLicense", resourceCulture);
            }
        }
        
        internal static string miMarkAsInvoiced {
            get {
                return ResourceManager.GetString("miMarkAsInvoiced", resourceCulture);
            }
        }

        internal static string miOptions {
            get {
                return ResourceManager.GetString("miOptions", resourceCulture);
            }
        }

        internal static string miProjs {
            get {
                return ResourceManager.GetString("miProjs", resourceCulture);
            }
        }
        
        internal static string miReports {
            get {
                return ResourceManager.GetString("miReports", resourceCulture);
            }
        }

        internal static string miRestore {
            get {
                return ResourceManager.GetString("miRestore", resourceCulture);
            }
        }
        
        internal static string miSers {
            get {
                return ResourceManager.GetString("miSers", resourceCulture);
            }
        }
        
        internal static string miSync {
            get {
                return ResourceManager.GetString("miSync", resourceCulture);
            }
        }

        internal static string miTools {
            get {
                return ResourceManager.GetString("miTools", resourceCulture);
            }
        }
        
        internal static string miUser {
            get {
                return ResourceManager.GetString("miUser", resourceCulture);
            }
        }
        
        internal static string miUsers {
            get {
                return ResourceManager.GetString("miUsers", resourceCulture);
            }
        }

        internal static string miView {
            get {
                return ResourceManager.GetString("miView", resourceCulture);
            }
        }
        
        internal static string miViewNoFilter {
            get {
                return ResourceManager.GetString("miViewNoFilter", resourceCulture);
            }
        }
        
        internal static string miViewPlanTrans {
            get {
                return ResourceManager.GetString("miViewPlanTrans", resourceCulture);
            }
        }
        
        internal static string miViewPlanTransTempl {
            get {
                return ResourceManager.GetString("miViewPlanTransTempl", resourceCulture);
            }
        }
        
        internal static string miViewSetFilter {
            get {
                return ResourceManager.GetString("miViewSetFilter", resourceCulture);
            }
        }
        
        internal static string miViewTrans {
            get {
                return ResourceManager.GetString("miViewTrans", resourceCulture);
            }
        }
        
        internal static string miViewTransTempl {
            get {
                return ResourceManager.GetString("miViewTransTempl", resourceCulture);
            }
        }

        /// <summary>
        /// The only getter that casts to Icon rather than Bitmap. An entry stored as a bitmap under
        /// this key would make the cast throw InvalidCastException, and a missing key returns null.
        /// </summary>
        internal static System.Drawing.Icon newicon {
            get {
                object obj = ResourceManager.GetObject("newicon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap newstar16 {
            get {
                object obj = ResourceManager.GetObject("newstar16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap newstar32 {
            get {
                object obj = ResourceManager.GetObject("newstar32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nextarrow16 {
            get {
                object obj = ResourceManager.GetObject("nextarrow16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nextarrow32 {
            get {
                object obj = ResourceManager.GetObject("nextarrow32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pause16 {
            get {
                object obj = ResourceManager.GetObject("pause16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Entries with the _dis suffix are separate images, not produced from pause16 or pause32
        /// at runtime. If one is missing its getter returns null.
        /// </summary>
        internal static System.Drawing.Bitmap pause16_dis {
            get {
                object obj = ResourceManager.GetObject("pause16_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pause32 {
            get {
                object obj = ResourceManager.GetObject("pause32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pause32_dis {
            get {
                object obj = ResourceManager.GetObject("pause32_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap prevarrow16 {
            get {
                object obj = ResourceManager.GetObject("prevarrow16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap prevarrow32 {
            get {
                object obj = ResourceManager.GetObject("prevarrow32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap prop3_16 {
            get {
                object obj = ResourceManager.GetObject("prop3_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap prop3_32 {
            get {
                object obj = ResourceManager.GetObject("prop3_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string QCloseApp {
            get {
                return ResourceManager.GetString("QCloseApp", resourceCulture);
            }
        }
        
        /// <summary>
        /// rbAM and rbPM return whatever the resource entries hold. They are not taken from the
        /// culture's DateTimeFormat designators, so the text comes only from the resource files.
        /// </summary>
        internal static string rbAM {
            get {
                return ResourceManager.GetString("rbAM", resourceCulture);
            }
        }
        
        internal static string rbDelete {
            get {
                return ResourceManager.GetString("rbDelete", resourceCulture);
            }
        }
        
        internal static string rbDetailed {
            get {
                return ResourceManager.GetString("rbDetailed", resourceCulture);
            }
        }
        
        internal static string rbExportAll {
            get {
                return ResourceManager.GetString("rbExportAll", resourceCulture);
            }
        }
        
        internal static string rbExportInList {
            get {
                return ResourceManager.GetString("rbExportInList", resourceCulture);
            }
        }

        /// <summary>
        /// rbFullSync and rbQuickSync are two independent keys. Reading either only returns text
        /// and starts nothing.
        /// </summary>
        internal static string rbFullSync {
            get {
                return ResourceManager.GetString("rbFullSync", resourceCulture);
            }
        }

        internal static string rbMarkAsInvoiced {
            get {
                return ResourceManager.GetString("rbMarkAsInvoiced", resourceCulture);
            }
        }

        internal static string rbNothing {
            get {
                return ResourceManager.GetString("rbNothing", resourceCulture);
            }
        }

        internal static string rbPM {
            get {
                return ResourceManager.GetString("rbPM", resourceCulture);
            }
        }

        internal static string rbQuickSync {
            get {
                return ResourceManager.GetString("rbQuickSync", resourceCulture);
            }
        }

        internal static string rbSummed {
            get {
                return ResourceManager.GetString("rbSummed", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap text2_16 {
            get {
                object obj = ResourceManager.GetObject("text2_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap text2_32 {
            get {
                object obj = ResourceManager.GetObject("text2_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The ttctrl getters share the same pattern. A null return from GetString means no culture
        /// in the chain, including the neutral resources, holds the key.
        /// </summary>
        internal static string ttctrlDataRequired {
            get {
                return ResourceManager.GetString("ttctrlDataRequired", resourceCulture);
            }
        }
        
        internal static string ttctrlDataRequiredWithField {
            get {
                return ResourceManager.GetString("ttctrlDataRequiredWithField", resourceCulture);
            }
        }
        
        internal static string ttctrlDeleteFailed {
            get {
                return ResourceManager.GetString("ttctrlDeleteFailed", resourceCulture);
            }
        }
        
        internal static string ttctrlDeleteString {
            get {
                return ResourceManager.GetString("ttctrlDeleteString", resourceCulture);
            }
        }
        
        internal static string ttctrlInvalidDatasource {
            get {
                return ResourceManager.GetString("ttctrlInvalidDatasource", resourceCulture);
            }
        }
        
        /// <summary>
        /// ttctrlLoading and ttctrlstrLoading are distinct keys. Each returns only its own entry's
        /// text.
        /// </summary>
        internal static string ttctrlLoading {
            get {
                return ResourceManager.GetString("ttctrlLoading", resourceCulture);
            }
        }
        
        internal static string ttctrlMustBeUnique {
            get {
                return ResourceManager.GetString("ttctrlMustBeUnique", resourceCulture);
            }
        }
        
        internal static string ttctrlNothingIsSelected {
            get {
                return ResourceManager.GetString("ttctrlNothingIsSelected", resourceCulture);
            }
        }
        
        internal static string ttctrlQDelete {
            get {
                return ResourceManager.GetString("ttctrlQDelete", resourceCulture);
            }
        }
        
        internal static string ttctrlQNotFound {
            get {
                return ResourceManager.GetString("ttctrlQNotFound", resourceCulture);
            }
        }
        
        internal static string ttctrlstrAll {
            get {
                return ResourceManager.GetString("ttctrlstrAll", resourceCulture);
            }
        }
        
        internal static string ttctrlstrLoading {
            get {
                return ResourceManager.GetString("ttctrlstrLoading", resourceCulture);
            }
        }

        /// <summary>
        /// work16, work16_dis, work32 and work32_dis are four separate images. A caller that swaps
        /// between the plain and _dis versions must read both getters.
        /// </summary>
        internal static System.Drawing.Bitmap work16 {
            get {
                object obj = ResourceManager.GetObject("work16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap work16_dis {
            get {
                object obj = ResourceManager.GetObject("work16_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap work32 {
            get {
                object obj = ResourceManager.GetObject("work32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap work32_dis {
            get {
                object obj = ResourceManager.GetObject("work32_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The literal must match the entry name character for character. Changing the property
        /// name alone is harmless, but changing the literal alone makes this getter and its
        /// siblings return null.
        /// </summary>
        internal static System.Drawing.Bitmap yeallowdownarrow16 {
            get {
                object obj = ResourceManager.GetObject("yeallowdownarrow16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap yeallowdownarrow32 {
            get {
                object obj = ResourceManager.GetObject("yeallowdownarrow32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap yeallowuparrow16 {
            get {
                object obj = ResourceManager.GetObject("yeallowuparrow16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap yeallowuparrow32 {
            get {
                object obj = ResourceManager.GetObject("yeallowuparrow32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The sertype getters come in five pairs: Absence, Count, Distance, Fixed and Time, each
        /// with a Short companion, ten keys in all. Nothing here maps a type value to its pair, so
        /// callers select the property themselves.
        /// </summary>
        internal static string sertypeAbsence {
            get {
                return ResourceManager.GetString("sertypeAbsence", resourceCulture);
            }
        }

        /// <summary>
        /// A separate entry from sertypeAbsence. The shorter text is not derived from the longer
        /// one, and the getter returns null if this entry is missing.
        /// </summary>
        internal static string sertypeAbsenceShort {
            get {
                return ResourceManager.GetString("sertypeAbsenceShort", resourceCulture);
            }
        }

        internal static string sertypeCount {
            get {
                return ResourceManager.GetString("sertypeCount", resourceCulture);
            }
        }

        internal static string sertypeCountShort {
            get {
                return ResourceManager.GetString("sertypeCountShort", resourceCulture);
            }
        }

        internal static string sertypeDistance {
            get {
                return ResourceManager.GetString("sertypeDistance", resourceCulture);
            }
        }

        internal static string sertypeDistanceShort {
            get {
                return ResourceManager.GetString("sertypeDistanceShort", resourceCulture);
            }
        }

        internal static string sertypeFixed {
            get {
                return ResourceManager.GetString("sertypeFixed", resourceCulture);
            }
        }

        internal static string sertypeFixedShort {
            get {
                return ResourceManager.GetString("sertypeFixedShort", resourceCulture);
            }
        }

        internal static string sertypeTime {
            get {
                return ResourceManager.GetString("sertypeTime", resourceCulture);
            }
        }

        internal static string sertypeTimeShort {
            get {
                return ResourceManager.GetString("sertypeTimeShort", resourceCulture);
            }
        }

        /// <summary>
        /// The str getters use the same lookup. The returned text is used as stored, and nothing
        /// here inserts values into it.
        /// </summary>
        internal static string strAbout {
            get {
                return ResourceManager.GetString("strAbout", resourceCulture);
            }
        }
        
        internal static string strAttUserCBs {
            get {
                return ResourceManager.GetString("strAttUserCBs", resourceCulture);
            }
        }
        
        internal static string strAttUserFields {
            get {
                return ResourceManager.GetString("strAttUserFields", resourceCulture);
            }
        }
        
        /// <summary>
        /// strBackupFailed and strBackupOK return text only. Reading them reports nothing about any
        /// backup's outcome.
        /// </summary>
        internal static string strBackupFailed {
            get {
                return ResourceManager.GetString("strBackupFailed", resourceCulture);
            }
        }
        
        internal static string strBackupOK {
            get {
                return ResourceManager.GetString("strBackupOK", resourceCulture);
            }
        }
        
        internal static string strBuiltInNoDeleteAllowed {
            get {
                return ResourceManager.GetString("strBuiltInNoDeleteAllowed", resourceCulture);
            }
        }
        
        internal static string strCliUserCBs {
            get {
                return ResourceManager.GetString("strCliUserCBs", resourceCulture);
            }
        }
        
        internal static string strCliUserFields {
            get {
                return ResourceManager.GetString("strCliUserFields", resourceCulture);
            }
        }

        /// <summary>
        /// Five separate color keys: Black, Blue, Green, Red and White. Each returns a stored
        /// string, not a color value, and no conversion to a color happens here.
        /// </summary>
        internal static string strColorBlack {
            get {
                return ResourceManager.GetString("strColorBlack", resourceCulture);
            }
        }

        internal static string strColorBlue {
            get {
                return ResourceManager.GetString("strColorBlue", resourceCulture);
            }
        }
        
        internal static string strColorGreen {
            get {
                return ResourceManager.GetString("strColorGreen", resourceCulture);
            }
        }
        
        internal static string strColorRed {
            get {
                return ResourceManager.GetString("strColorRed", resourceCulture);
            }
        }
        
        internal static string strColorWhite {
            get {
                return ResourceManager.GetString("strColorWhite", resourceCulture);
            }
        }
        
        internal static string strCopyOrgFileFailed {
            get {
                return ResourceManager.GetString("strCopyOrgFileFailed", resourceCulture);
            }
        }
        
        internal static string strCopyOrgFileMissing {
            get {
                return ResourceManager.GetString("strCopyOrgFileMissing", resourceCulture);
            }
        }

        internal static string strDefaultReportName {
            get {
                return ResourceManager.GetString("strDefaultReportName", resourceCulture);
            }
        }
        
        internal static string strDefReportTitle {
            get {
                return ResourceManager.GetString("strDefReportTitle", resourceCulture);
            }
        }

        internal static string strDemo {
            get {
                return ResourceManager.GetString("strDemo", resourceCulture);
            }
        }
        
        internal static string strDemoBuy {
            get {
                return ResourceManager.GetString("strDemoBuy", resourceCulture);
            }
        }
        
        internal static string strDemoLimit {
            get {
                return ResourceManager.GetString("strDemoLimit", resourceCulture);
            }
        }
        
        internal static string strDemoUpgrade {
            get {
                return ResourceManager.GetString("strDemoUpgrade", resourceCulture);
            }
        }
        
        internal static string strError {
            get {
                return ResourceManager.GetString("strError", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned exactly as stored. No check of its contents is made here, and it is a separate
        /// key from strReportFileFilter.
        /// </summary>
        internal static string strExportFileFilter {
            get {
                return ResourceManager.GetString("strExportFileFilter", resourceCulture);
            }
        }
        
        internal static string strExportFileName {
            get {
                return ResourceManager.GetString("strExportFileName", resourceCulture);
            }
        }
        
        internal static string strExportSucceeded {
            get {
                return ResourceManager.GetString("strExportSucceeded", resourceCulture);
            }
        }

        internal static string strFindLead {
            get {
                return ResourceManager.GetString("strFindLead", resourceCulture);
            }
        }
        
        internal static string strIL {
            get {
                return ResourceManager.GetString("strIL", resourceCulture);
            }
        }
        
        internal static string strIllCall {
            get {
                return ResourceManager.GetString("strIllCall", resourceCulture);
            }
        }
        
        internal static string strIsTimeTrackDB {
            get {
                return ResourceManager.GetString("strIsTimeTrackDB", resourceCulture);
            }
        }
        
        internal static string strMemLoad {
            get {
                return ResourceManager.GetString("strMemLoad", resourceCulture);
            }
        }
        
        internal static string strMemPage {
            get {
                return ResourceManager.GetString("strMemPage", resourceCulture);
            }
        }
        
        internal static string strMemPhys {
            get {
                return ResourceManager.GetString("strMemPhys", resourceCulture);
            }
        }
        
        internal static string strMemVirt {
            get {
                return ResourceManager.GetString("strMemVirt", resourceCulture);
            }
        }
        
        internal static string strMustRestartApp {
            get {
                return ResourceManager.GetString("strMustRestartApp", resourceCulture);
            }
        }
        
        internal static string strNoPermisson {
            get {
                return ResourceManager.GetString("strNoPermisson", resourceCulture);
            }
        }
        
        internal static string strNoProjConDelete {
            get {
                return ResourceManager.GetString("strNoProjConDelete", resourceCulture);
            }
        }
        
        /// <summary>
        /// Six strNoTimer keys follow, each its own entry. The getters return text and check no
        /// timer condition themselves.
        /// </summary>
        internal static string strNoTimerFieldChangeNotAllowed {
            get {
                return ResourceManager.GetString("strNoTimerFieldChangeNotAllowed", resourceCulture);
            }
        }
        
        internal static string strNoTimerIsInvoiced {
            get {
                return ResourceManager.GetString("strNoTimerIsInvoiced", resourceCulture);
            }
        }
        
        internal static string strNoTimerPlanOrTemplate {
            get {
                return ResourceManager.GetString("strNoTimerPlanOrTemplate", resourceCulture);
            }
        }
        
        internal static string strNoTimerProjDone {
            get {
                return ResourceManager.GetString("strNoTimerProjDone", resourceCulture);
            }
        }
        
        internal static string strNoTimerSerType {
            get {
                return ResourceManager.GetString("strNoTimerSerType", resourceCulture);
            }
        }
        
        internal static string strNoTimerTimeToLate {
            get {
                return ResourceManager.GetString("strNoTimerTimeToLate", resourceCulture);
            }
        }
        
        internal static string strNoUrlEmailOrNumber {
            get {
                return ResourceManager.GetString("strNoUrlEmailOrNumber", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reached through the same manager as every other getter. The manager is created on first
        /// use if needed, like any other lookup.
        /// </summary>
        internal static string strOutOfMemory {
            get {
                return ResourceManager.GetString("strOutOfMemory", resourceCulture);
            }
        }
        
        /// <summary>
        /// strPixel1, strPixel16, strPixel2, strPixel4 and strPixel8 are five independent keys
        /// declared in that order. Declaration order has no effect, and no getter takes the number
        /// as an argument.
        /// </summary>
        internal static string strPixel1 {
            get {
                return ResourceManager.GetString("strPixel1", resourceCulture);
            }
        }
        
        internal static string strPixel16 {
            get {
                return ResourceManager.GetString("strPixel16", resourceCulture);
            }
        }
        
        internal static string strPixel2 {
            get {
                return ResourceManager.GetString("strPixel2", resourceCulture);
            }
        }
        
        internal static string strPixel4 {
            get {
                return ResourceManager.GetString("strPixel4", resourceCulture);
            }
        }
        
        internal static string strPixel8 {
            get {
                return ResourceManager.GetString("strPixel8", resourceCulture);
            }
        }
        
        internal static string strProjUserCBs {
            get {
                return ResourceManager.GetString("strProjUserCBs", resourceCulture);
            }
        }
        
        internal static string strProjUserFields {
            get {
                return ResourceManager.GetString("strProjUserFields", resourceCulture);
            }
        }
        
        internal static string strPWIllegal {
            get {
                return ResourceManager.GetString("strPWIllegal", resourceCulture);
            }
        }
        
        internal static string strPWLead {
            get {
                return ResourceManager.GetString("strPWLead", resourceCulture);
            }
        }
        
        internal static string strPWMismatch {
            get {
                return ResourceManager.GetString("strPWMismatch", resourceCulture);
            }
        }

        /// <summary>
        /// The strQ getters are six separate entries. Each returns stored text only, and no prompt
        /// is shown or answered by reading them.
        /// </summary>
        internal static string strQDeleteAllItems {
            get {
                return ResourceManager.GetString("strQDeleteAllItems", resourceCulture);
            }
        }
        
        internal static string strQDeleteItems {
            get {
                return ResourceManager.GetString("strQDeleteItems", resourceCulture);
            }
        }
        
        internal static string strQEditInvoiced {
            get {
                return ResourceManager.GetString("strQEditInvoiced", resourceCulture);
            }
        }
        
        internal static string strQMarkAsInvoiced {
            get {
                return ResourceManager.GetString("strQMarkAsInvoiced", resourceCulture);
            }
        }
        
        internal static string strQRestoreFile {
            get {
                return ResourceManager.GetString("strQRestoreFile", resourceCulture);
            }
        }
        
        internal static string strQRound {
            get {
                return ResourceManager.GetString("strQRound", resourceCulture);
            }
        }
        
        internal static string strRecordNotFound {
            get {
                return ResourceManager.GetString("strRecordNotFound", resourceCulture);
            }
        }
        
        internal static string strReportFileFilter {
            get {
                return ResourceManager.GetString("strReportFileFilter", resourceCulture);
            }
        }
        
        internal static string strReportFileName {
            get {
                return ResourceManager.GetString("strReportFileName", resourceCulture);
            }
        }
        
        /// <summary>
        /// strReportName, lblReportName and strDefaultReportName are three distinct keys. A value
        /// in one never stands in for another.
        /// </summary>
        internal static string strReportName {
            get {
                return ResourceManager.GetString("strReportName", resourceCulture);
            }
        }

        internal static string strReportNew {
            get {
                return ResourceManager.GetString("strReportNew", resourceCulture);
            }
        }
        
        internal static string strReportQDel {
            get {
                return ResourceManager.GetString("strReportQDel", resourceCulture);
            }
        }
        
        internal static string strReportQSave {
            get {
                return ResourceManager.GetString("strReportQSave", resourceCulture);
            }
        }

        internal static string strReportSaveFailed {
            get {
                return ResourceManager.GetString("strReportSaveFailed", resourceCulture);
            }
        }
        
        internal static string strReportUnknownCol {
            get {
                return ResourceManager.GetString("strReportUnknownCol", resourceCulture);
            }
        }
        
        internal static string strRestoreFailed {
            get {
                return ResourceManager.GetString("strRestoreFailed", resourceCulture);
            }
        }
        
        internal static string strRestoreOK {
            get {
                return ResourceManager.GetString("strRestoreOK", resourceCulture);
            }
        }
        
        internal static string strSearchEllipses {
            get {
                return ResourceManager.GetString("strSearchEllipses", resourceCulture);
            }
        }
        
        internal static string strSelectItem {
            get {
                return ResourceManager.GetString("strSelectItem", resourceCulture);
            }
        }
        
        internal static string strTimePeriod {
            get {
                return ResourceManager.GetString("strTimePeriod", resourceCulture);
            }
        }
        
        /// <summary>
        /// The six strTR getters (ThisDay, ThisMonth, ThisWeek, Tomorrow, Week and Yesterday)
        /// return text. No date or range is computed in this class.
        /// </summary>
        internal static string strTRThisDay {
            get {
                return ResourceManager.GetString("strTRThisDay", resourceCulture);
            }
        }
        
        internal static string strTRThisMonth {
            get {
                return ResourceManager.GetString("strTRThisMonth", resourceCulture);
            }
        }
        
        internal static string strTRThisWeek {
            get {
                return ResourceManager.GetString("strTRThisWeek", resourceCulture);
            }
        }
        
        internal static string strTRTomorrow {
            get {
                return ResourceManager.GetString("strTRTomorrow", resourceCulture);
            }
        }
        
        internal static string strTRWeek {
            get {
                return ResourceManager.GetString("strTRWeek", resourceCulture);
            }
        }
        
        internal static string strTRYesterday {
            get {
                return ResourceManager.GetString("strTRYesterday", resourceCulture);
            }
        }

        /// <summary>
        /// strTTStateNotRunning and strTTStatePaused are two separate entries. Nothing here tracks
        /// or reports any state.
        /// </summary>
        internal static string strTTStateNotRunning {
            get {
                return ResourceManager.GetString("strTTStateNotRunning", resourceCulture);
            }
        }
        
        internal static string strTTStatePaused {
            get {
                return ResourceManager.GetString("strTTStatePaused", resourceCulture);
            }
        }
        
        /// <summary>
        /// strUnknownCliOrAtt, strUnknownEmp, strUnknownProj and strUnknownSer are four keys,
        /// separate from strUserNotFound. Each returns null on its own if its entry is missing.
        /// </summary>
        internal static string strUnknownCliOrAtt {
            get {
                return ResourceManager.GetString("strUnknownCliOrAtt", resourceCulture);
            }
        }
        
        internal static string strUnknownEmp {
            get {
                return ResourceManager.GetString("strUnknownEmp", resourceCulture);
            }
        }
        
        internal static string strUnknownProj {
            get {
                return ResourceManager.GetString("strUnknownProj", resourceCulture);
            }
        }
        
        internal static string strUnknownSer {
            get {
                return ResourceManager.GetString("strUnknownSer", resourceCulture);
            }
        }
        
        /// <summary>
        /// Adding a resource needs both an entry in the resource file and a getter like this one
        /// whose literal matches the entry name. A getter without an entry compiles but returns
        /// null at runtime.
        /// </summary>
        internal static string strUserNotFound {
            get {
                return ResourceManager.GetString("strUserNotFound", resourceCulture);
            }
        }
    }
}
