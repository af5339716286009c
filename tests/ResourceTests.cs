/*
 * Checks the embedded resources: every static string, icon or image property of
 * Properties.Resources and Sync must return a non-empty value. Each key in GetStringKeys must
 * resolve through TTSystem.ResourceManager to text without "???". A second test sets the client
 * and transaction terms in the settings, checks that tokens such as |CLISING| are replaced by
 * them, and restores the old terms afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using Xunit;

namespace TimeTrackMobile.Tests
{
    // The embedded resources: every text and image the program reads is there.
    public class ResourceTests
    {
        // The keys that src/ names in GetString("...") calls, and the ones TransDataRow.cs
        // hands to GetString through a variable (the strNoTimer* messages).
        static readonly string[] GetStringKeys =
        {
            "HelpTransList", "buttDefault", "cbSerBusarea", "cbSerType", "lblAtt", "lblCli", "lblCliType",
            "lblCustNr", "lblMainCli", "lblNewSerText", "lblPersons", "lblPlanTransSing", "lblProj",
            "lblProjProjNr", "lblProjType", "lblSer", "lblSerCostPerUnit", "lblSerFixCost", "lblSerSerNr",
            "lblTrans", "lblUserFields", "miClis", "miProjs", "miSers", "miViewPlanTrans",
            "miViewPlanTransTempl", "miViewTrans", "miViewTransTempl", "micNewPlan", "micNewTrans",
            "micPlanDone", "sertypeAbsenceShort", "sertypeCountShort", "sertypeDistanceShort",
            "sertypeFixedShort", "sertypeTimeShort", "strAttUserCBs", "strAttUserFields", "strCliUserCBs",
            "strCliUserFields", "strNoProjConDelete", "strProjUserCBs", "strProjUserFields",
            "strQEditInvoiced", "strRecordNotFound", "strUnknownCliOrAtt", "strUnknownProj",
            "strUnknownSer", "strUserNotFound",
            "strNoTimerPlanOrTemplate", "strNoTimerIsInvoiced", "strNoTimerProjDone",
            "strNoTimerTimeToLate", "strNoTimerSerType",
        };

        [Fact]
        public void EveryResourceTheProgramReadsHasAValue()
        {
            TestHome.Fresh();
            int read = 0;
            // Non-public properties are included as well, so resources with internal accessors are
            // also checked.
            foreach (Type owner in new[] { typeof(Properties.Resources), typeof(Sync) })
            {
                foreach (PropertyInfo property in owner.GetProperties(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
                {
                    // These two are the accessors' infrastructure, not resources.
                    if (property.Name == "ResourceManager" || property.Name == "Culture")
                    {
                        continue;
                    }
                    object value = property.GetValue(null, null);
                    if (property.PropertyType == typeof(string))
                    {
                        Assert.False(string.IsNullOrEmpty((string) value), owner.Name + "." + property.Name);
                    }
                    else if (property.PropertyType == typeof(Icon))
                    {
                        Assert.True(value != null && ((Icon) value).Width > 0, owner.Name + "." + property.Name);
                    }
                    else
                    {
                        // Any other property type must be an Image of positive width; a null value
                        // fails here.
                        Assert.True(value is Image && ((Image) value).Width > 0, owner.Name + "." + property.Name);
                    }
                    read++;
                }
            }
            // Guards against reflection quietly finding too few properties, which would let the
            // loop pass while checking nothing.
            Assert.True(read > 400, "resource properties read: " + read);

            foreach (string key in GetStringKeys)
            {
                // These keys go through TTSystem's manager, which resolves term tokens, rather
                // than through the generated properties.
                string text = TTSystem.ResourceManager.GetString(key);
                Assert.False(string.IsNullOrEmpty(text), key);
                Assert.DoesNotContain("???", text);
            }

            // The images the forms' InitializeComponent reads through ComponentResourceManager.
            Assert.IsAssignableFrom<Image>(new ComponentResourceManager(typeof(FormAbout)).GetObject("pictureBox1.Image"));
            // The same manager serves both buttons' images.
            ComponentResourceManager trans = new ComponentResourceManager(typeof(FormEditTrans));
            Assert.IsAssignableFrom<Image>(trans.GetObject("buttPause.Image"));
            Assert.IsAssignableFrom<Image>(trans.GetObject("buttWork.Image"));
        }

        [Fact]
        public void TextsWithATermTokenShowTheTermOfTheSettings()
        {
            TestHome.Fresh();
            // The current terms are saved first so that the finally block restores them for later
            // tests.
            string clients = TTSystem.GetSettingAsString(TTSystem.PersistKeyEnum.KEY_CLISING);
            string trans = TTSystem.GetSettingAsString(TTSystem.PersistKeyEnum.KEY_TRANSSING);
            try
            {
                TTSystem.SetSetting(TTSystem.PersistKeyEnum.KEY_CLISING, "Customer");
                TTSystem.SetSetting(TTSystem.PersistKeyEnum.KEY_TRANSSING, "Job Entry");
                Assert.Contains("|CLISING|", Properties.Resources.lblCli);
                // lblCli holds the token alone, so the resolved text is the term itself.
                Assert.Equal("Customer", TTSystem.ResourceManager.GetString("lblCli"));
                // |TERM|- puts the term in lower case.
                Assert.Contains("|TRANSSING|-", Properties.Resources.micNewTrans);
                // The "-" suffix lower-cases the term, so "Job Entry" appears as "job entry".
                Assert.Equal(Properties.Resources.micNewTrans.Replace("|TRANSSING|-", "job entry"),
                    TTSystem.ResourceManager.GetString("micNewTrans"));
            }
            finally
            {
                TTSystem.SetSetting(TTSystem.PersistKeyEnum.KEY_CLISING, clients);
                TTSystem.SetSetting(TTSystem.PersistKeyEnum.KEY_TRANSSING, trans);
            }
        }
    }
}
